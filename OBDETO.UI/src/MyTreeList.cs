/*
 * Extends the DevExpress tree list so that checkbox states stay consistent across the hierarchy. A
 * change to one node's check state is copied down to all its descendants. Each ancestor is then
 * recomputed from its children, so a parent shows Checked, Unchecked or Indeterminate. Helper
 * methods collect the field values of checked or expanded nodes, and check or expand nodes by a
 * list of ids. The tree also supplies its own view info, which calls back into
 * Public_GetSelectImage to decide how far node text is indented.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace OBDETO.UI
{
    public class MyTreeList : TreeList
    {
        public MyTreeList()
        {
        }
        #region Public

        /// <summary>
        /// Returns MyTreeListViewInfo so that layout can ask this tree which image a node will
        /// actually show.
        /// </summary>
        protected override TreeListViewInfo CreateViewInfo()
        {
            var viewInfo = new MyTreeListViewInfo(this);
            return viewInfo;
        }
        #endregion Public

        /// <summary>
        /// Resolves the image index in three steps. It first tries the data source and swallows any
        /// exception, which leaves -1. If that gives -1, it falls back to SelectImageIndex for a
        /// focused node or ImageIndex otherwise. Finally, event handlers may still replace the
        /// value through the ref argument.
        /// </summary>
        internal int Public_GetSelectImage(TreeListNode node, bool focused)
        {
            var imageIndex = -1;
            try
            {
                imageIndex = this.GetImageIndexFromDataSource(node);
            }
            catch(Exception)
            {}


            if (imageIndex == -1)
            {
                imageIndex = focused ? node.SelectImageIndex : node.ImageIndex;
            }
            RaiseGetSelectImage(node, focused, ref imageIndex);
            return imageIndex;
        }

        /// <summary>
        /// Assigns the state to every descendant, depth first. It does nothing for a null node or a
        /// leaf, and it does not touch the node itself.
        /// </summary>
        private void SetChildsState(TreeListNode node, CheckState state)
        {
            if (node == null || !node.HasChildren)
                return;
            foreach (TreeListNode child in node.Nodes)
            {
                child.CheckState = state;
                if (child.HasChildren)
                    SetChildsState(child, state);
            }
        }

        /// <summary>
        /// A parent is Checked only when every child is Checked, and any Indeterminate child makes
        /// it Indeterminate. Example: 3 children, 1 Checked, 1 Indeterminate and 1 Unchecked gives
        /// Indeterminate. A leaf keeps its own state.
        /// </summary>
        private CheckState CalcNodeCheckState(TreeListNode node)
        {
            if (node.HasChildren)
            {
                var checkedCount = 0;
                foreach (TreeListNode child in node.Nodes)
                {
                    if (child.CheckState == CheckState.Checked)
                        checkedCount++;
                    else if (child.CheckState == CheckState.Indeterminate)
                        return CheckState.Indeterminate;
                }
                if (checkedCount == node.Nodes.Count)
                   return CheckState.Checked;
                if (checkedCount == 0)
                   return CheckState.Unchecked;
                return CheckState.Indeterminate;
            }
            return node.CheckState;
        }

        /// <summary>
        /// Walks from the given node up to the root, recomputing each level from its children. The
        /// order matters: each parent reads the state its child just received. For example,
        /// checking the last unchecked leaf makes its parent Checked, and the grandparent then
        /// counts that parent as Checked.
        /// </summary>
        private void UpdateParentState(TreeListNode node)
        {
            if(node==null)
                return;
            node.CheckState = CalcNodeCheckState(node);
            UpdateParentState(node.ParentNode);
        }

        /// <summary>
        /// Appends values depth first into result. When fieldName is null, it reads the tree's
        /// KeyFieldName. Each value is cast to T.
        /// </summary>
        public void GetCheckedNodes<T>(TreeListNodes nodes, List<T> result, bool strict, string fieldName = null)
        {
            if (nodes == null)
                return;
            foreach (TreeListNode child in nodes)
            {
                // An unchecked node is skipped together with its whole subtree, because the
                // recursion below is never reached for it.
                if (child.CheckState != CheckState.Checked && child.CheckState != CheckState.Indeterminate)
                    continue;
                // Node with CheckState == CheckState.Indeterminate is selected only if strict = false.
                if (child.CheckState == CheckState.Checked || (!strict && child.CheckState == CheckState.Indeterminate))
                    result.Add((T)child.GetValue(fieldName ?? child.TreeList.KeyFieldName));
                // In strict mode an Indeterminate node is not added itself, but its children are
                // still visited.
                if (child.HasChildren)
                    GetCheckedNodes(child.Nodes, result, strict, fieldName);
            }
        }

        /// <summary>
        /// Sets the state on every node in the subtree without recomputing parents. Callers pass
        /// the root Nodes, so no parent is left out of date.
        /// </summary>
        private void SetNodesCheckState(TreeListNodes nodes, CheckState checkState)
        {
            if (nodes == null)
                return;
            foreach (TreeListNode child in nodes)
            {
                child.CheckState = checkState;
                if (child.HasChildren)
                    SetNodesCheckState(child.Nodes, checkState);
            }
        }

        public void CheckAll()
        {
            // Does nothing when checkboxes are hidden.
            if (OptionsView.ShowCheckBoxes)
                SetNodesCheckState(Nodes, CheckState.Checked);
        }

        public void UncheckAll()
        {
            if (OptionsView.ShowCheckBoxes)
                SetNodesCheckState(Nodes, CheckState.Unchecked);
        }

        /// <summary>
        /// A collapsed node is skipped along with all its descendants, even if some of them are
        /// expanded.
        /// </summary>
        public void GetExpandedNodes<T>(TreeListNodes nodes, List<T> result, string fieldName = null)
        {
            if (nodes == null)
                return;
            foreach (TreeListNode child in nodes)
            {
                if (!child.Expanded)
                    continue;
                result.Add((T)child.GetValue(fieldName ?? child.TreeList.KeyFieldName));
                if (child.HasChildren)
                    GetExpandedNodes(child.Nodes, result, fieldName);
            }
        }

        protected override CheckNodeEventArgs RaiseBeforeCheckNode(TreeListNode node, CheckState prevState, CheckState state)
        {
            // With indeterminate states allowed, a click would cycle into Indeterminate. This maps
            // it instead: Unchecked becomes Checked and Checked becomes Unchecked, so a user click
            // toggles between those two. If the previous state was Indeterminate, the request is
            // passed on unchanged.
            if (OptionsBehavior.AllowIndeterminateCheckState && state == CheckState.Indeterminate)
            {
                if (prevState == CheckState.Unchecked)
                {
                    state = CheckState.Checked;
                }
                else if (prevState == CheckState.Checked)
                {
                    state = CheckState.Unchecked;
                }
            }
            return base.RaiseBeforeCheckNode(node, prevState, state);
        }

        protected override void RaiseAfterCheckNode(TreeListNode node)
        {
            if (OptionsBehavior.AllowIndeterminateCheckState)
            {
                // Cascades down and then up inside one BeginUpdate/EndUpdate block, so the tree
                // repaints once. The base event fires afterwards, so handlers see the final
                // states.
                BeginUpdate();
                SetChildsState(node, node.CheckState);
                UpdateParentState(node.ParentNode);
                EndUpdate();
            }
            base.RaiseAfterCheckNode(node);
        }

        public void CheckNodes<T>(IEnumerable<T> nodeIds, CheckState state = CheckState.Checked, string fieldName = null)
        {
            // Ids with no matching node are ignored. The cascade runs whether or not
            // AllowIndeterminateCheckState is set. A later id can overwrite the descendant states
            // set by an earlier one.
            BeginUpdate();
            TreeListNode node;
            foreach (T objId in nodeIds)
            {
                node = fieldName == null ? FindNodeByKeyID(objId) : FindNodeByFieldValue(fieldName, objId);
                if (node != null)
                {
                    node.CheckState = state;
                    SetChildsState(node, node.CheckState);
                    UpdateParentState(node.ParentNode);
                }
            }
            EndUpdate();
        }

        public void ExpandNodes<T>(IEnumerable<T> nodeIds, bool expanded, string fieldName = null)
        {
            BeginUpdate();
            TreeListNode node;
            foreach (T objId in nodeIds)
            {
                // With fieldName null, the lookup uses the key field; otherwise it matches on that
                // field's value.
                node = fieldName == null ? FindNodeByKeyID(objId) : FindNodeByFieldValue(fieldName, objId);
                if (node != null)
                {
                    node.Expanded = expanded;
                }
            }
            EndUpdate();
        }

    }
}
