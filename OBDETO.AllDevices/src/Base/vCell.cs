/*
 * Represents one cell of a row that is tied to a StructTreeNode, and tracks whether the cell is
 * visible, editable and supported by a firmware version. The constructor sets the starting flags
 * from whether the node has visibility or enable expressions. CalcBindings later replaces those
 * flags using data-point overrides and values the tree evaluates. Parent links combine each cell's
 * own flags with its parent's, and GetDisableReason reports which node's enable expression caused
 * a disabled state.
 */
using System.Collections.Generic;
using OBDETO.Data;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;

using CYDENOR.Common;

namespace OBDETO.AllDevices.Base
{
    public class vCell
    {
        public vCell(int rowId, int cmInfoId, int blockId, int rcType, System.Version fwVer, StructTreeNode node, string columnName)
        {
            RowId = rowId;
            CMInfoId = cmInfoId;
            BlockId = blockId;
            RCType = rcType;
            Node = node;
            ColumnName = columnName;
            
			// The id joins the row id and the column name, so each column of a row gets its own
			// id.
			Id = Helper.Fill("{0}.{1}", rowId, columnName);

            SetFwVer(fwVer);

            // A node without an expression starts visible or enabled; a node with one starts
            // hidden or disabled until CalcBindings evaluates it.
            SelfVisible = !Node.HasVisibleExpr;
            SelfEnable = !Node.HasEnableExpr;
        }

        public int RowId { get; private set; }

        public string ColumnName { get; private set; }
        public string Id { get; private set; }

        public int CMInfoId { get; private set; }
        public int BlockId { get; private set; }
        public int RCType { get; private set; }

        public StructTreeNode Node { get; private set; }

        public bool SelfVisible { get; protected set; }
        protected bool SelfEnable { get; set; }

        public System.Version FwVer { get; protected set; }
        public bool SupportedByFw { get; protected set; }

        public virtual void SetFwVer(System.Version fwVer)
        {
            FwVer = fwVer;
            if (Node != null)
            {
                // SupportedByFw keeps its previous value when Node is null.
                SupportedByFw = Node.IsSupported(fwVer);
            }
        }

        public bool Visible
        {
            // This recurses up the whole parent chain, so a hidden ancestor at any level hides
            // this cell.
            get { return Parent == null ? SelfVisible : SelfVisible && Parent.Visible; }
        }

        public bool Enable
        {
            // Unlike Visible, this checks only the immediate parent's own flag and not the
            // ancestors above it.
            get { return Parent == null ? SelfEnable : SelfEnable && Parent.SelfEnable; }
        }
        
        public List<vCell> DependentCells { get; private set; }

        public vCell Parent { get; set; }

        /// <summary>
        /// The list is created on the first add, so DependentCells stays null until then; repeated
        /// cells are ignored.
        /// </summary>
        public void AddDependent(vCell cell)
        {
            if (DependentCells == null)
            {
                DependentCells = new List<vCell>();
            }
            if (!DependentCells.Contains(cell))
            {
                DependentCells.Add(cell);
            }
        }

        public virtual void CalcBindings(StructTree tree, ICMSettings settings, CMFuncConf funcConf)
        {
            DataPointOverride ovr = null;
            if (funcConf != null)
                ovr = funcConf.GetOvr(Node);

            // When the node has no binding and no override applies, the flags set by the
            // constructor are kept.
            if (!Node.HasBinding && ovr == null)
                return;
            
            // visibility
            if (ovr != null && ovr.Hidden)
                SelfVisible = false;
            else
            {
                if (Node.HasVisibleExpr)
                    SelfVisible = tree.CalcNodeVisible(Node, settings, FwVer, funcConf, false);
                else
                    SelfVisible = true;
            }            

            // readonly
            if (ovr != null && ovr.Readonly)
                SelfEnable = false;
            else if (Node.HasEnableExpr)
                SelfEnable = tree.CalcNodeEnable(Node, settings, FwVer, funcConf);
            else
                SelfEnable = true;
        }

        /// <summary>
        /// The cell's own flag is checked before the parent's, matching the one-level check in
        /// Enable; null means the cell is enabled.
        /// </summary>
        public Expr GetDisableReason()
        {
            if (!SelfEnable)
                return Node.EnableExpr;
            if ((Parent != null) && (!Parent.SelfEnable))
                return Parent.Node.EnableExpr;
            return null;
        }

        public void Hide()
        {
            SelfVisible = false;
        }
                                                                    
        public override string ToString()
        {
            if (Node != null)
                return Helper.Fill("RCId={0}({1}), {2}", CMInfoId, RCType, Node);

            return base.ToString();
        }
    }
}
