/*
 * Shared base for UDDG signal tables. It builds blocks from the incoming-signals struct tree of
 * DevSeries and shows only nodes that carry a UDDG signal id. It adds three system columns,
 * IsBoolean, DS/DP and SignalId, and fills them per row from the tree node. ShowBooleansOnly, when
 * set, narrows both the DataView row filter and cell visibility to boolean or non-boolean signals.
 * Block visibility is recomputed from cell visibility before the base CalcRowVisible runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;

namespace OBDETO.UI.UDDG
{
    abstract class DTUddgSignal_Base : DTBase, IDTUddgSignal
    {
        public DTUddgSignal_Base(List<vCMInfo> rcs, MellaVan.Data.Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(rcs, meta, devMode, buildType, editMode)
        {
        }

        /// <summary>
        /// A null value means no restriction. True or false keeps only the signals whose IsBoolean
        /// equals it.
        /// </summary>
        public bool? ShowBooleansOnly { get; set; }

        public override MellaVan.Data.eSysStructs RootStructType { get { return MellaVan.Data.eSysStructs.Signals; } }

        public override eWellknownObjects Wko
        {
            get { return eWellknownObjects.UDDGSignal; }
        }

        public override OBDETO.Data.StructTree GetProfileTree(int rcType)
        {
            return OBDETO.Data.StructTreeCache.GetIncomingSignalsTree(DevSeries);
        }

        public override bool IsSysColumn(string columnName)
        {
            if (columnName == null)
                return false;
            // A null name returns false before the base check is reached.
            return base.IsSysColumn(columnName) || Helper.In(columnName, "IsBoolean", "DS/DP", "SignalId");
        }

        protected override void CreateSysColumns()
        {
            base.CreateSysColumns();
            Table.Columns.Add("IsBoolean", typeof(Boolean));
            Table.Columns.Add("DS/DP", typeof(String));
            Table.Columns.Add("SignalId", typeof(Int32));
        }

        protected override DataRow NewTableRow(vBlock block, MellaVan.Data.DAL.StructMember member, eLangs lang)
        {
            DataRow row = base.NewTableRow(block, member, lang);
            if (member is MellaVan.Data.Dto.StructTreeNode)
            {
                MellaVan.Data.Dto.StructTreeNode node = (MellaVan.Data.Dto.StructTreeNode)member;
                row["IsBoolean"] = node.IsBoolean;
                row["DS/DP"] = Helper.Fill("{0}.{1}", node.LastDS, node.LastDP);
                // A missing signal id is stored as DBNull because a DataRow cannot hold null. The
                // cast to Object gives both branches of the conditional a common type.
                row["SignalId"] = node.LastUDDGSignalId == null ? DBNull.Value : (Object)node.LastUDDGSignalId;
            }

            return row;
        }

        protected override void CreateOrModifyRow(vBlock block, MellaVan.Data.Dto.StructTreeNode rowNode, eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            // Outside DevMode, a One or Refresh change for a node without a UDDG signal id creates
            // or modifies nothing. DevMode and all other modification types always reach the base
            // method.
            if (Helper.In(mod, eCMModifyType.One, eCMModifyType.Refresh))
            {
                if (rowNode != null && !DevMode)
                {
                    if (!rowNode.LastUDDGSignalId.HasValue)
                        return;
                }
            }


            base.CreateOrModifyRow(block, rowNode, lang, cms, mod);
        }

        /// <summary>
        /// Builds the row-filter conditions in this order: the BlockId IN clause when it is not
        /// empty, RowVisible true, and, when ShowBooleansOnly is set, an IsBoolean match.
        /// </summary>
        protected override List<string> GetRowFilter(vBlock selectedBlock)
        {
            int[] blockIds = this.GetFilteredBlockIds(selectedBlock);
            List<string> ret = new List<string>();
            string inCond = GetIN("BlockId", blockIds);
            if (!Helper.IsEmpty(inCond))
                ret.Add(inCond);
            ret.Add(Helper.Fill("({0} = true)", "RowVisible"));
            if (this.ShowBooleansOnly.HasValue)
                ret.Add(Helper.Fill("({0} = {1})", "IsBoolean", this.ShowBooleansOnly));
            return ret;
        }

        /// <summary>
        /// Builds blocks level by level, starting at the shallowest, so each parent block already
        /// exists when its children look it up. A node deeper than minLevel whose parent block was
        /// not added is dropped, and so is its subtree. With no group nodes at all, Min throws
        /// InvalidOperationException.
        /// </summary>
        protected override void CreateBlocks(eLangs lang)
        {
            RootStructTree = OBDETO.Data.StructTreeCache.GetIncomingSignalsTree(DevSeries);
            MellaVan.Data.Dto.StructTreeNode[] groupsNodes = RootStructTree.Nodes.Where(o => o.IsTypeOfStruct && o.ParentNodeId != null).ToArray();
            int minLevel = groupsNodes.Min(o => o.Level);
            int maxLevel = groupsNodes.Max(o => o.Level);
            for (int level = minLevel; level <= maxLevel; level++)
                foreach (MellaVan.Data.Dto.StructTreeNode n in groupsNodes.Where(o => o.Level == level))
                {
                    if (NodeContainsSignals(RootStructTree, n))
                    {
                        vBlock parentBlock = Blocks.Where(o => o.Id == n.ParentNodeId).FirstOrDefault();
                        if (level <= minLevel || parentBlock != null)
                        {
                            vBlock b = new vBlock(n.NodeId, n, lang, parentBlock);
                            if (!NeedSkipBlock(b))
                                Blocks.Add(b);
                        }
                    }
                }
        }

        /// <summary>
        /// Recursive depth-first search that returns true as soon as any non-struct descendant has
        /// a LastUDDGSignalId. Example: a group whose only child is a subgroup with one
        /// signal-bearing leaf returns true through the recursive call. A non-struct node, a null
        /// child list, or a tree with no ids gives false.
        /// </summary>
        protected static bool NodeContainsSignals(OBDETO.Data.StructTree tree, MellaVan.Data.Dto.StructTreeNode node)
        {
            if (!node.IsTypeOfStruct)
                return false;
            List<MellaVan.Data.Dto.StructTreeNode> childs = tree.GetChilds(node, false);
            if (childs == null)
                return false;
            foreach (MellaVan.Data.Dto.StructTreeNode c in childs)
                if (c.IsTypeOfStruct)
                {
                    if (NodeContainsSignals(tree, c))
                        return true;
                }
                else
                {
                    if (c.LastUDDGSignalId != null)
                        return true;
                }
            return false;
        }

        /// <summary>
        /// The Units and Designation columns become visible only if some row of the selected block
        /// has a non-null value in them. The loop stops early once both are found. A null
        /// SelectedBlock leaves both hidden.
        /// </summary>
        protected override void CalcUnitsAndCodeColumnsVisibility()
        {
            this.UnitsVisible = false;
            DesignationVisible = false;
            if (SelectedBlock == null)
                return;
            foreach (DataRow r in Table.Rows)
            {
                if ((Int32)r["BlockId"] == SelectedBlock.Id)
                {
                    if (!UnitsVisible && r["Units"] != DBNull.Value)
                        UnitsVisible = true;
                    if (!DesignationVisible && r["Designation"] != DBNull.Value)
                        DesignationVisible = true;
                    if (UnitsVisible && DesignationVisible)
                        break;
                }
            }
        }

        public override void SetSelectedBlock(vBlock block)
        {
            base.SetSelectedBlock(block);
            // Recomputed on every selection change because the result depends on the rows of the
            // newly selected block.
            this.CalcUnitsAndCodeColumnsVisibility();
        }

        protected override void CreateOrModifySysBlockRows(eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
        }

        private Boolean IsCellVisible(vCell cell)
        {
            // A cell counts as visible only if it is visible, supported by the firmware, carries a
            // UDDG signal id, and, when ShowBooleansOnly is set, has IsBoolean equal to it.
            if (this.ShowBooleansOnly != null)
                return cell.Visible && cell.SupportedByFw && cell.Node.LastUDDGSignalId != null &&
                    cell.Node.IsBoolean == this.ShowBooleansOnly.Value;
            else
                return cell.Visible && cell.SupportedByFw && cell.Node.LastUDDGSignalId != null;
        }

        protected override bool IsCellBandVisible(vEditCell cell)
        {
            return IsCellVisible(cell);
        }

        /// <summary>
        /// Visits blocks from the deepest level up. A block whose visible-cell list is null keeps
        /// its previous SelfVisible. Row visibility is recalculated only after every block has been
        /// updated.
        /// </summary>
        public override void CalсBlocksVisibilityAndCounts(vEditCell changedCell = null)
        {
            foreach (vBlock b in Blocks.OrderByDescending(o => o.Level))
            {
                List<vCell> visibleCells = GetBlockVisibleCells(b);
                if (visibleCells != null)
                {
                    b.SelfVisible = visibleCells.Exists(o => IsCellVisible(o));
                }
            }
            this.CalcRowVisible();
        }
    }
}
