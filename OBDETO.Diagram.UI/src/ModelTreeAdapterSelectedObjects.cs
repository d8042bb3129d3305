/*
 * Presents a TreeView's current selection as a collection of model objects, where the selected
 * node's Tag is the item. The tree holds at most one selected node, so the collection holds zero
 * or one item. Adding, clearing and removing change the tree's selection directly. Only the tree
 * reference is stored, so every member reads the live selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

using OBDETO.Diagram.Advanced;

namespace OBDETO.Diagram.UI
{
	internal class ModelTreeAdapterSelectedObjects : ICollection<IModelObject>
	{
		TreeView _treeView;

		public ModelTreeAdapterSelectedObjects(TreeView treeView)
		{
			_treeView = treeView;
		}

		#region ICollection<IModelObject> Members

		public void Add(IModelObject item)
		{
			TreeNode nodeToSelect = null;
			// Only root-level nodes are searched, matching Tag by reference; if none matches,
			// nodeToSelect stays null and the selection is cleared.
			foreach (TreeNode node in _treeView.Nodes)
			{
				if (node.Tag == item)
				{
					nodeToSelect = node;
					break;
				}
			}

			_treeView.SelectedNode = nodeToSelect;
		}

		public void Clear()
		{
			_treeView.SelectedNode = null;
		}

		public bool Contains(IModelObject item)
		{
			// An item is contained only when it is the same reference as the selected node's Tag.
			return _treeView.SelectedNode != null && _treeView.SelectedNode.Tag == item;
		}

		public void CopyTo(IModelObject[] array, int arrayIndex)
		{
			if (arrayIndex >= array.Length)
			{
				throw new ArgumentOutOfRangeException("arrayIndex");
			}

			// At most one element is written: the selected node's Tag, placed at arrayIndex.
			array[arrayIndex] = (IModelObject)_treeView.SelectedNode.Tag;
		}

		public int Count
		{
			get 
			{
				if (_treeView.SelectedNode == null)
				{
					return 0;
				}
				else
				{
					return 1;
				}
			}
		}

		public bool IsReadOnly
		{
			get { return true; }
		}

		public bool Remove(IModelObject item)
		{
			// The item argument is not checked, so any selection is cleared and true is returned;
			// false means nothing was selected.
			bool retVal = false;

			if (_treeView.SelectedNode != null)
			{
				_treeView.SelectedNode = null;
				retVal = true;
			}

			return retVal;
		}

		#endregion

		#region IEnumerable<IModelObject> Members

		public IEnumerator<IModelObject> GetEnumerator()
		{
			// Yields zero or one item, in step with Count.
			if (_treeView.SelectedNode != null)
			{
				yield return (IModelObject)_treeView.SelectedNode.Tag;
			}
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			if (_treeView.SelectedNode != null)
			{
				yield return (IModelObject)_treeView.SelectedNode.Tag;
			}
		}

		#endregion
	}
}
