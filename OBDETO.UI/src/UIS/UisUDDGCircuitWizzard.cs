/*
 * Records the state of a TreeList and later puts part of it back: Save stores each column's field,
 * position, width and sort order, plus the keys of expanded nodes and the focused node's key.
 * Apply re-expands the recorded nodes and refocuses the saved node. Nodes are matched by the
 * tree's key field read as a string, so the same key field must identify the same node between
 * Save and Apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress;
using DevExpress.Utils;
using DevExpress.Skins;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using OBDETO.UDDGShapes;
using OBDETO.UI;
using OBDETO.Data;

using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraCharts;
using System.Data;



namespace OBDETO.UI.UIS
{
    /// <summary>
    /// Состояние окна сессии чертежей
    /// </summary>
    [Serializable]
    public class UisUDDGCircuitWizzard
    {
        #region Props

        public UisForm Wnd { get; set; }

        public int TreeWidth { get; set; }

        /// <summary>
        /// Filled by Save. Apply reads it to decide which nodes to expand.
        /// </summary>
        public List<string> ExpandedNodeIds { get; set; }

        /// <summary>
        /// Save does not clear this when no node is focused, so a value from an earlier save
        /// survives in that case.
        /// </summary>
        public string SelectedNodeId { get; set; }

        public List<UisColumn> TreeColumns { get; set; }

        #endregion

        public void Save(TreeList tree)
        {


            // A new list on each call stops columns from piling up over repeated saves.
            TreeColumns = new List<UisColumn>();
            foreach (TreeListColumn col in tree.Columns)
            {
                UisColumn ucol = new UisColumn()
                {
                    FieldName = col.FieldName,
                    VisibleIndex = col.VisibleIndex,
                    Width = col.Width,
                    SortOrder = UiHelper.ToColumnSortOrder(col.SortOrder),
                };
                this.TreeColumns.Add(ucol);
            }

            // This must exist before the iterator runs, because SaveNodeExpandState appends to it.
            this.ExpandedNodeIds = new List<string>();
            tree.NodesIterator.DoOperation(SaveNodeExpandState);

            if (tree.FocusedNode != null)
            {
                // A key whose value is not a string comes back as null, so such a node's focus is
                // not recorded.
                this.SelectedNodeId = tree.FocusedNode.GetValue(tree.KeyFieldName) as string;
            }
        }

        public void Apply(TreeList tree)
        {
            // BeginUpdate holds back redraws until EndUpdate, so expanding many nodes repaints
            // once.
            tree.BeginUpdate();
            // The null check matters, because LoadNodeExpandState calls Contains on this list.
            if (this.ExpandedNodeIds != null && this.ExpandedNodeIds.Count > 0)
            {
                // Nodes are only expanded here, never collapsed. A node that is already open stays
                // open even if it is not in the list.
                tree.NodesIterator.DoOperation(LoadNodeExpandState);
            }

            if (this.SelectedNodeId != null)
            {
                // If no node has this key any more, the current focus is left unchanged.
                var node = tree.FindNodeByKeyID(this.SelectedNodeId);
                if (node != null)
                {
                    tree.SetFocusedNode(node);
                }
            }

            tree.EndUpdate();
        }

        private void SaveNodeExpandState(TreeListNode node)
        {
            if (node.Expanded)
            {
                // A non-string key (for example an int 5) becomes null through the "as string"
                // cast and is skipped.
                var id = node.GetValue(node.TreeList.KeyFieldName) as string;
                if (id != null)
                {
                    this.ExpandedNodeIds.Add(id);
                }
            }
        }

        private void LoadNodeExpandState(TreeListNode node)
        {
            var id = node.GetValue(node.TreeList.KeyFieldName) as string;
            // Contains scans the whole list, so the cost grows with the number of saved ids for
            // every visited node.
            if (id != null && this.ExpandedNodeIds.Contains(id))
            {
                node.Expanded = true;
            }
        }

    }

    /// <summary>
    /// Класс описывает состояние окна ПУиД
    /// </summary>
    [Serializable]
    public class UisProtEditor : UisEditorForm
    {



        /// <summary>
        /// Видимые группы
        /// </summary>
        public int[] VisibleGroups { get; set; }

        /// <summary>
        /// Видимые составы
        /// </summary>
        public int[] VisibleSides { get; set; }

        /// <summary>
        /// Треугольник выбора зоны
        /// </summary>
        public UisTCC TCC { get; set; }
    }

}
