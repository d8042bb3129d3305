/*
 * Builds the CM18 system-state grid from the preloaded SysState structure tree. In Normal and
 * RecloserCompare modes, the constructor takes UD names from the first recloser-kind settings that
 * have data. CreateBlocks adds blocks level by level, so every parent block exists before its
 * children look it up. The ProtConf subtree, PPoint structs and the root node are left out.
 */
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.SysState
{
    internal class DTSysState_CM18 : DTBase
    {

        public DTSysState_CM18(List<vCMInfo> cms, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(cms, meta, devMode, buildType, editMode)
        {
            if (cms.Count > 0)
            {
                if (editMode.In(eStngsEditMode.Normal, eStngsEditMode.RecloserCompare))
                {
                    var rc = cms.FirstOrDefault(o => o.Data != null && o.Data.Kind == OBDETO.Data.eCMSettingsKinds.Recloser);
                    if (rc != null)
                    {
                        // UD names are read only when the recloser has a Db.
                        if (rc.Recloser.Db != null) UDNames = rc.Data.GetUDNames(rc.Recloser);
                    }
                }
            }
        }

        public override eDevSeries DevSeries { get { return eDevSeries.CM18; } }

        public override eSysStructs RootStructType { get { return eSysStructs.SysState; } }

        public override CYDENOR.Common.eWellknownObjects Wko { get { return CYDENOR.Common.eWellknownObjects.SysState; } }

        /// <summary>
        /// rcType is ignored because every recloser type shares the same SysState tree.
        /// </summary>
        public override OBDETO.Data.StructTree GetProfileTree(int rcType)
        {
            return StructTreeCache.GetPreloded(eSysStructs.SysState, DevSeries);
        }

        /// <summary>
        /// The marker is "ProtConf.", so StartsWith excludes every node below ProtConf. The
        /// exact-path check excludes ProtConf itself.
        /// </summary>
        private static string MARKER_ProtConf = "{0}{1}".Fill("ProtConf", '.');


        protected override void CreateBlocks(CYDENOR.Common.eLangs lang)
        {
            RootStructTree = StructTreeCache.GetPreloded(this.RootStructType, this.DevSeries);

            // Keeps struct nodes that have a parent, are not PPoint structs, and are either
            // visible or shown in developer mode.
            StructTreeNode[] remainingNodes = RootStructTree.Nodes.Where(o => o.IsTypeOfStruct && !o.StructType.IsPPoint && o.ParentNodeId != null
             && (!o.Hidden || (o.Hidden && DevMode)) && o.Path != "ProtConf" && o.Path.StartsWith(MARKER_ProtConf) == false
            ).ToArray();

            var minLevel = remainingNodes.Select(o => o.Level).Min();
            var maxLevel = remainingNodes.Select(o => o.Level).Max();
            for (int level = minLevel; level <= maxLevel; level++)
            {
                foreach (var n in remainingNodes.Where(o => o.Level == level))
                {
                    vBlock parent = Blocks.FirstOrDefault(o => o.Id == n.ParentNodeId);
                    // Nodes at the lowest level are added with no parent. A deeper node is dropped
                    // when its parent was filtered or skipped, and so are all of its descendants.
                    if (level <= minLevel || parent != null)
                    {
                        // The block id is the node id, so a child's ParentNodeId matches its
                        // parent block's Id.
                        var block = new vBlock(n.NodeId, n, lang, parent, -1, -1);
                        if (!NeedSkipBlock(block)) Blocks.Add(block);
                    }
                }
            }
        }
    }

}
