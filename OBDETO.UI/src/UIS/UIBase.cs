using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using System.Windows.Forms;
using System.Xml.Serialization;
using OBDETO.Localization;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Serializing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Customization;
using OBDETO.AllDevices.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraCharts;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWizard;

namespace OBDETO.UI.UIS
{
    /// <summary>
    /// Holds state for XML serialization; the ShouldSerialize methods below let XmlSerializer leave
    /// out the array properties when they have no content.
    /// </summary>
    [Serializable]
    public class UisCMsSelectorForm
    {
        public UisForm Wnd { get; set; }
        public int[] CheckedCMids { get; set; }
        public int[] ExpandedNodeIds { get; set; }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeCheckedCMids by naming convention and writes the
        /// property only when this returns true, i.e. when Helper.IsEmpty does not report the array
        /// as empty.
        /// </summary>
        public bool ShouldSerializeCheckedCMids() { return !Helper.IsEmpty(CheckedCMids); }
        public bool ShouldSerializeExpandedNodeIds() { return !Helper.IsEmpty(ExpandedNodeIds); }
    }	

    /// <summary>
    /// XmlInclude names each derived editor type so XmlSerializer can write and read subclass
    /// instances through a UisEditorForm-typed reference.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(UisProtConfEditor))]
    [XmlInclude(typeof(UisSignalSelector))]
    [XmlInclude(typeof(UisProtEditor))]
    [XmlInclude(typeof(UisCommsEditor))]
    [XmlInclude(typeof(UisEnergyMeterEditor))]
    [XmlInclude(typeof(UisUDDGEditor))]
    [XmlInclude(typeof(UisSysStateViewer))]
    [XmlInclude(typeof(UisSysEditor))]
    public class UisEditorForm
    {
        public UisForm Wnd { get; set; }
        public int TreeWidth { get; set; }
        public List<string> ExpandedBlocks { get; set; }
        public string SelectedBlock { get; set; }
        public List<string> VisibleCMs { get; set; }
        public int? CMBand_Current_Width { get; set; }
        public int? CMBand_LastRead_Width { get; set; }
        public List<UisColumn> InfoColumns { get; set; }

        /// <summary>
        /// Callback for the tree's node iterator: records the path of each expanded node whose
        /// record is a vBlock. ExpandedBlocks must already be non-null, which SaveTree ensures
        /// before iterating.
        /// </summary>
        void SaveNodeExpandState(TreeListNode node)
        {
            if (node.Expanded)
            {
                vBlock o = node.TreeList.GetDataRecordByNode(node) as vBlock;
                if (o != null)
                {
                    ExpandedBlocks.Add(o.GetPath());
                }
            }
        }

        /// <summary>
        /// Sets a node's expanded state from whether its vBlock path is in ExpandedBlocks, so
        /// ExpandedBlocks must be set before calling. Nodes whose record is not a vBlock are left
        /// unchanged.
        /// </summary>
        internal void LoadNodeExpandState(TreeListNode node)
        {
            vBlock o = node.TreeList.GetDataRecordByNode(node) as vBlock;
            if (o != null)
            {
                string path = o.GetPath();
                if (ExpandedBlocks.Contains(path))
                {
                    node.Expanded = true;
                }
                else node.Expanded = false;
            }
        }

        public void SaveTree(TreeList tree)
        {
            // Reuses or creates the list so each save holds only the current tree's expanded
            // paths.
            if (ExpandedBlocks == null) ExpandedBlocks = new List<string>();
            else ExpandedBlocks.Clear();
            tree.NodesIterator.DoOperation(SaveNodeExpandState);
            // Cleared first so a stale path is not kept when no node is focused or the focused
            // record is not a vBlock.
            this.SelectedBlock = null;
            if (tree.FocusedNode != null)
            {
                vBlock bl = tree.GetDataRecordByNode(tree.FocusedNode) as vBlock;
                if (bl != null)
                {
                    SelectedBlock = bl.GetPath();
                }
            }
        }
    }

    [Serializable()]
    public class UisProtConfEditor : UisEditorForm
    {
    }
}
