/*
 * Serializable snapshot of the samples library window: window settings, tree width, and the tree's
 * expanded and focused node keys. SaveTree records this state from a TreeList and ApplyTree
 * restores it. Nodes are matched by the string value of the tree's key field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace OBDETO.UI.UIS
{
	[Serializable]
	public class UisSamplesLibraryForm
	{
		public UisForm Wnd { get; set; }		// settings of widnow it self
		public int TreeWidth { get; set; }

		public List<string> ExpandedNodeIds { get; set; }
		public string SelectedNodeId { get; set; }

		#region tree state

		void SaveNodeExpandState(TreeListNode node)
		{
			if (node.Expanded)
			{
				// Only string keys are recorded; expanded nodes with a null or non-string key are
				// skipped.
				string nodeId = node.GetValue(node.TreeList.KeyFieldName) as string;
				if (nodeId != null)
					this.ExpandedNodeIds.Add(nodeId);
			}
		}

		void LoadNodeExpandState(TreeListNode node)
		{
			string nodeId = node.GetValue(node.TreeList.KeyFieldName) as string;
			if (nodeId != null)
				if (this.ExpandedNodeIds.Contains(nodeId))
					node.Expanded = true;
		}


		public void ApplyTree(TreeList tree)
		{
			tree.BeginUpdate();
			tree.CollapseAll();
			// An empty or missing list falls back to expanding just the top-level nodes, so a tree
			// saved with nothing expanded reopens with its roots expanded rather than fully
			// collapsed.
			if ((ExpandedNodeIds != null) && (ExpandedNodeIds.Count > 0))
				tree.NodesIterator.DoOperation(LoadNodeExpandState);
			else
				foreach (TreeListNode root in tree.Nodes)	// root samples only
					root.Expanded = true;

			// selected node - find it and select it
			if (!Helper.IsEmpty(SelectedNodeId))
			{
				TreeListNode selectedNode = tree.FindNodeByKeyID(SelectedNodeId);
				if (selectedNode != null)
					tree.SetFocusedNode(selectedNode);
			}
			tree.EndUpdate();
		}

		public void SaveTree(TreeList tree)
		{
			if (ExpandedNodeIds == null)
				ExpandedNodeIds = new List<string>();
			else
				ExpandedNodeIds.Clear();
			tree.NodesIterator.DoOperation(SaveNodeExpandState);

			SelectedNodeId = tree.FocusedNode == null ? null : tree.FocusedNode.GetValue(tree.KeyFieldName) as string;
		}
		#endregion
	}
}
