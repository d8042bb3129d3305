/*
 * Builds the block list for a COM port settings view and hands back the edited port settings.
 * CreateBlocks loads the preloaded COMPort structure tree for the series of the first entry in
 * CMs. It then turns the tree's struct nodes into blocks one level at a time, attaching each block
 * to its parent. GetResult returns a clone of that entry's data. Row filtering and system-block
 * changes are left empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.UI.COMPort
{
    internal class DTComPortCfg : DTBase
    {
        public DTComPortCfg(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType)
            : base(rcs, meta, devMode, buildType, eStngsEditMode.None)
        {
        }

        public override void ShowSelectedBlockRows()
        {
            // Passes no selected block, and GetRowFilter below supplies an empty filter list.
            base.ShowBlockRows(null);
        }

        protected override List<string> GetRowFilter(vBlock selectedBlock)
        {
            return new List<string>();
        }

        protected override void CreateOrModifySysBlockRows(eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
        }

        #region IDT implementation

        public override eDevSeries DevSeries
        {
            // Reads the series from the first entry, so CMs must hold at least one entry before
            // this is used.
            get { return CMs[0].Recloser.Series; }
        }

        public override eSysStructs RootStructType
        {
            get { return eSysStructs.COMPort; }
        }

        public override eWellknownObjects Wko
        {
            get { return 0; }
        }
        
        public override StructTree GetProfileTree(int rcType)
        {
            return RootStructTree;
        }

        protected override int ExportRootLevel
        {
            get { return 0; }
        }

        protected override void CreateBlocks(eLangs lang)
        {
            RootStructTree = StructTreeCache.GetPreloded(RootStructType, DevSeries);

            var fnodes = RootStructTree.Nodes.Where(o => o.IsTypeOfStruct).ToList();
            // Min and Max throw on an empty sequence, so the tree must contain at least one struct
            // node.
            int lowLevel = fnodes.Select(o => o.Level).Min();
            int topLevel = fnodes.Select(o => o.Level).Max();


            // Walking from the lowest level upward adds each parent to Blocks before its children
            // search for it.
            for (int level = lowLevel; level <= topLevel; level++)
                foreach (var node in fnodes.Where(o => o.Level == level))
                {
                    var parentBlock = Blocks.FirstOrDefault(o => o.Id == node.ParentNodeId);
                    // A node whose parent block is missing is dropped, so skipping spreads down
                    // the tree. If a level-1 block fails NeedSkipBlock, its level-2 children find
                    // no parent here and are skipped, and so are their children.
                    if (level > lowLevel && parentBlock == null)
                        continue;

                    vBlock b = new vBlock(node.NodeId, node, lang, parentBlock);

                    if(!NeedSkipBlock(b))
                        Blocks.Add(b);
                }
        }
        #endregion

        public CMComPortSettings GetResult()
        {
            // Gives null when Data is not CMComPortSettings; otherwise it returns a clone rather
            // than the held object.
            return (CMs[0].Data as CMComPortSettings)?.Clone();
        }
    }
}
