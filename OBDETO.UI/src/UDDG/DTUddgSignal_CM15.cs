/*
 * CM15 variant that fixes DevSeries to CM15. It builds blocks the same way as the base, except
 * that group nodes marked Hidden are skipped unless DevMode is on.
 */
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;

namespace OBDETO.UI.UDDG
{
    sealed class DTUddgSignal_CM15 : DTUddgSignal_Base
    {
        public DTUddgSignal_CM15(List<vCMInfo> rcs, MellaVan.Data.Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(rcs, meta, devMode, buildType, editMode)
        {
        }

        public override eDevSeries DevSeries { get { return eDevSeries.CM15; } }

        protected override void CreateBlocks(eLangs lang)
        {
            RootStructTree = OBDETO.Data.StructTreeCache.GetIncomingSignalsTree(DevSeries);
            // The Hidden condition reduces to "not Hidden, or DevMode". In DevMode every group
            // node is kept.
            MellaVan.Data.Dto.StructTreeNode[] groupsNodes = RootStructTree.Nodes.Where(o => o.IsTypeOfStruct && o.ParentNodeId != null && (!o.Hidden || (o.Hidden && DevMode))).ToArray();
            int minLevel = groupsNodes.Min(o => o.Level);
            int maxLevel = groupsNodes.Max(o => o.Level);
            for (int level = minLevel; level <= maxLevel; level++)
                foreach (MellaVan.Data.Dto.StructTreeNode n in groupsNodes.Where(o => o.Level == level))
                {
                    if (NodeContainsSignals(RootStructTree, n))
                    {
                        vBlock parentBlock = Blocks.Where(o => o.Id == n.ParentNodeId).FirstOrDefault();
                        // Children of an excluded hidden group find no parent block here, so they
                        // are dropped unless they sit at minLevel.
                        if (level <= minLevel || parentBlock != null)
                        {
                            vBlock b = new vBlock(n.NodeId, n, lang, parentBlock);
                            if (!NeedSkipBlock(b))
                                Blocks.Add(b);
                        }
                    }
                }
        }
    }
}
