/*
 * Shows a tree of BaseNode records bound through bsDBNodes, filled by one of several Init methods.
 * Each Init method builds a List<BaseNode>, and the tree list nests the records by vId and
 * vParentId. A change of the binding source's current item raises OnSelectedNodeChanged, and a
 * checkbox change raises OnCheckStateChanged. Tree-list handlers pick an icon from node type and
 * detached state, sort folders first, hide rows outside an optional vId filter and grey out
 * unchecked rows; the Check, Expand and Get helpers need a data source assigned first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CYDENOR.Common;
using OBDETO;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace OBDETO.UI
{
    public partial class ctrlNodeSelector : UserControl
    {
        #region events

        public event EventHandler OnSelectedNodeChanged;
        public event EventHandler OnCheckStateChanged;

        private void RaiseOnSelectedNodeChanged()
        {
            // Skips raising when nobody subscribed or the binding source has no data source
            // assigned.
            if ((OnSelectedNodeChanged != null) && (bsDBNodes.DataSource != null))
            {
                OnSelectedNodeChanged(this, EventArgs.Empty);
            }
        }

        private void RaiseOnCheckStateChanged()
        {
            if ((OnCheckStateChanged != null) && (bsDBNodes.DataSource != null))
            {
                OnCheckStateChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Constants

        /// <summary>
        /// Field matched against the int ids passed to CheckNodes, ExpandNodes and
        /// GetExpandedNodeIds; the tree hierarchy itself is keyed by vId instead.
        /// </summary>
        private const string FIELD_Id = "Id";

        #endregion

        #region Fields

        private eLangs Lang;

        /// <summary>
        /// The cached italic font and the base font it was made from; the pair lets GetItalicFont
        /// reuse one Font instead of allocating one per painted cell.
        /// </summary>
        private Font italicBaseFont;
        private Font italicFont;

        #endregion

        #region Properties

        /// <summary>
        /// Null when the list is empty or the current item is not a BaseNode.
        /// </summary>
        public BaseNode SelectedNode
        {
            get { return bsDBNodes.Current as BaseNode; }
        }

        /// <summary>
        /// Null means no filtering: tlNodes_FilterNode then leaves every row to the tree list's
        /// default filtering.
        /// </summary>
        private string[] vIdsFilter { get; set; }

        #endregion

        #region Constructor

        public ctrlNodeSelector()
        {
            InitializeComponent();
            // The cached italic font is not in the components container, so it is released here
            // together with the control.
            this.Disposed += (s, ev) => { if (italicFont != null) italicFont.Dispose(); };
        }

        /// <summary>
        /// Reuses the cached italic when the requested base equals the one it was made from, or
        /// when the caller passes the cached italic itself (an appearance already switched to it).
        /// Example: a first call with an 8pt font creates the italic, a second 8pt call reuses it,
        /// and a 9pt call replaces it.
        /// </summary>
        private Font GetItalicFont(Font baseFont)
        {
            if (italicFont == null || (baseFont != italicFont && !baseFont.Equals(italicBaseFont)))
            {
                // The previous italic is released before being replaced, so at most one is held at
                // a time.
                if (italicFont != null) italicFont.Dispose();
                italicBaseFont = baseFont;
                italicFont = new Font(baseFont, FontStyle.Italic);
            }
            return italicFont;
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Chooses which node type InitAsSingleNodeSelector keeps as the selectable leaf.
        /// </summary>
        private enum eNodeType
        {
            Feeder,
            Recloser,
        }

        /// <summary>
        /// Candidates come from selectedParent.GetChilds(true) when a parent is given, otherwise
        /// from tree.Nodes without detached ones; a candidate survives only if it is the target
        /// type or has a target-type item among its GetChilds(true). Example: in Feeder mode a
        /// folder whose GetChilds(true) holds no FeederNode is dropped.
        /// </summary>
        private void InitAsSingleNodeSelector(FeederTree tree, eNodeType selType, eLangs lang, BaseNode selectedParent)
        {
            this.Lang = lang;
            LocalizeControls(lang);

            List<BaseNode> i_Nodes = new List<BaseNode>();

            if (selType == eNodeType.Feeder)
            {
                BaseNode[] i_Childs = null;
                // selectedParent itself is not added, only items returned by its GetChilds(true).
                if (selectedParent != null)
                {
                    i_Childs = selectedParent.GetChilds(true).Where(o => ((o is DatabaseNode) || (o is FolderNode) || (o is FeederNode))).ToArray();
                }
                else
                {
                    // Detached nodes are excluded only on this whole-tree path, not under a given
                    // parent.
                    i_Childs = tree.Nodes.Where(o => ((o is DatabaseNode) || (o is FolderNode) || (o is FeederNode)) && !o.IsDetached).ToArray();
                }

                foreach (BaseNode i_Childe in i_Childs)
                {
                    if (i_Childe is FeederNode || i_Childe.GetChilds(true).FirstOrDefault(o => o is FeederNode) != null)
                    {
                        i_Nodes.Add(i_Childe);
                    }
                }
            }
            else if (selType == eNodeType.Recloser)
            {
                BaseNode[] i_Childs = null;
                if (selectedParent != null)
                {
                    // Feeders are listed here because a recloser's parent chain may pass through
                    // them; they are kept only if they contain a recloser.
                    i_Childs = selectedParent.GetChilds(true).Where(o => ((o is DatabaseNode) || (o is FolderNode) || (o is FeederNode) || (o is RecloserNode))).ToArray();
                }
                else
                {
                    i_Childs = tree.Nodes.Where(o => ((o is DatabaseNode) || (o is FolderNode) || (o is FeederNode) || (o is RecloserNode)) && !o.IsDetached).ToArray();
                }

                foreach (BaseNode i_Childe in i_Childs)
                {
                    if (i_Childe is RecloserNode || i_Childe.GetChilds(true).FirstOrDefault(o => o is RecloserNode) != null)
                    {
                        i_Nodes.Add(i_Childe);
                    }
                }
            }

            // Assigning the list rebuilds the tree from vId/vParentId; ExpandAll then shows every
            // kept path at once.
            bsDBNodes.DataSource = i_Nodes;
            tlNodes.ExpandAll();
        }

        public void InitAsSingleFeederSelector(FeederTree tree, eLangs lang, BaseNode selectedParent)
        {
            InitAsSingleNodeSelector(tree, eNodeType.Feeder, lang, selectedParent);
        }

        public void InitAsSingleRecloserSelector(FeederTree tree, eLangs lang, BaseNode selectedParent)
        {
            InitAsSingleNodeSelector(tree, eNodeType.Recloser, lang, selectedParent);
        }

        /// <summary>
        /// Lists the nodes that FeederDatabase says can contain the imported root's type, plus
        /// every ancestor of each, so the tree list has the parents it needs to nest them. A
        /// DatabaseNode root gathers no candidates.
        /// </summary>
        public void InitAsImportDestinationSelector(BaseNode impRootNode, BaseNode dstNode, FeederTree tree, eLangs lang)
        {
            this.Lang = lang;
            LocalizeControls(lang);

            BaseNode[] i_Nodes = null;
            if (impRootNode is DatabaseNode)
            {
            }
            else if (impRootNode is FolderNode)
            {
                i_Nodes = tree.Nodes.Where(o => FeederDatabase.CanContainsFolder(o)).ToArray();
            }
            else if (impRootNode is FeederNode)
            {
                i_Nodes = tree.Nodes.Where(o => FeederDatabase.CanContainsFeeder(o)).ToArray();
            }
            else if (impRootNode is RecloserNode)
            {
                i_Nodes = tree.Nodes.Where(o => FeederDatabase.CanContainsRecloser(o)).ToArray();
            }

            List<BaseNode> i_Nodes1 = new List<BaseNode>();
            if (Helper.IsNotEmpty(i_Nodes))
            {
                foreach (BaseNode i_Node in i_Nodes)
                {
                    BaseNode i_Parent;
                    // Walks up to the top, adding each ancestor; a folder under database D adds D,
                    // and a second folder under D adds D again.
                    for (i_Parent = i_Node.GetParent(); i_Parent != null; i_Parent = i_Parent.GetParent())
                    {
                        i_Nodes1.Add(i_Parent);
                    }
                }
                i_Nodes1.AddRange(i_Nodes);
                // Shared ancestors are added once per descendant; Distinct keeps one copy of each.
                i_Nodes1 = i_Nodes1.Distinct().ToList();
            }

            bsDBNodes.DataSource = i_Nodes1;

            if (dstNode != null && dstNode.Db != null)
            {
                // Preselects the root node of the destination's database, found by its index in
                // the built list.
                BaseNode i_SelNode = dstNode.Db.GetRootNode();
                if (i_SelNode != null)
                {
                    bsDBNodes.Position = i_Nodes1.IndexOf(i_SelNode);
                }
            }
        }

        /// <summary>
        /// Keeps RC5 reclosers that are associated with a device, and every database, folder or
        /// feeder with such a recloser among its GetChilds(true); detached nodes are not excluded
        /// and the tree is not expanded here.
        /// </summary>
        public void InitAsSingleRC5SelectorForLinuxUpdate(FeederTree tree, eLangs lang)
        {
            this.Lang = lang;
            LocalizeControls(lang);

            List<BaseNode> i_Nodes = new List<BaseNode>();

            foreach (BaseNode i_Child in tree.Nodes)
            {
                if (((i_Child is RecloserNode) && ((i_Child as RecloserNode).Series == eDevSeries.eRC5) && (i_Child as RecloserNode).IsDevAssociated))
                {
                    i_Nodes.Add(i_Child);
                }
                else if ((i_Child is DatabaseNode) || (i_Child is FolderNode) || (i_Child is FeederNode))
                {
                    if (i_Child.GetChilds(true).Any(o => (o is RecloserNode) && ((o as RecloserNode).Series == eDevSeries.eRC5) && ((o as RecloserNode).IsDevAssociated)))
                    {
                        i_Nodes.Add(i_Child);
                    }
                }
            }

            bsDBNodes.DataSource = i_Nodes;
        }

        /// <summary>
        /// The root and all items from its GetChilds(true) are listed, shown with checkboxes, all
        /// checked and expanded; a null root gives an empty tree.
        /// </summary>
        public void InitAsMultiSelector(BaseNode rootNode, eLangs lang)
        {
            this.Lang = lang;
            LocalizeControls(lang);

            List<BaseNode> i_Nodes = new List<BaseNode>();
            if (rootNode != null)
            {
                i_Nodes.Add(rootNode);

                BaseNode[] i_Childs = rootNode.GetChilds(true);
                if (Helper.IsNotEmpty(i_Childs))
                {
                    i_Nodes.AddRange(i_Childs);
                }
            }

            bsDBNodes.DataSource = i_Nodes;

            tlNodes.OptionsView.ShowCheckBoxes = true;
            tlNodes.CheckAll();
            tlNodes.ExpandAll();
        }

        /// <summary>
        /// The root is always listed; other nodes are kept only if they are reclosers or contain
        /// one. Checkboxes are shown but left unchecked, so CheckNodes is expected to set the state
        /// afterwards.
        /// </summary>
        public void InitAsRecloserMultiSelector(BaseNode rootNode, eLangs lang)
        {
            this.Lang = lang;
            LocalizeControls(lang);

            List<BaseNode> i_Nodes = new List<BaseNode>();

            i_Nodes.Add(rootNode);
            var e = rootNode.GetChilds(true).Where(o => (o is DatabaseNode) || (o is FolderNode) || (o is FeederNode) || (o is RecloserNode));
            foreach (var i_Node in e)
            {
                if (i_Node is RecloserNode || i_Node.GetChilds(true).FirstOrDefault(o => o is RecloserNode) != null)
                {
                    i_Nodes.Add(i_Node);
                }
            }

            bsDBNodes.DataSource = i_Nodes;
            tlNodes.OptionsView.ShowCheckBoxes = true;
        }

        public void CheckNodes(int[] nodeIds)
        {
            // An empty id list means everything is checked, not nothing.
            if (Helper.IsEmpty(nodeIds))
            {
                tlNodes.CheckAll();
            }
            else
            {
                // Clearing first makes the given ids the exact checked set rather than additions
                // to it.
                tlNodes.UncheckAll();
                tlNodes.CheckNodes(nodeIds, CheckState.Checked, FIELD_Id);
            }
        }

        public void ExpandNodes(int[] nodeIds)
        {
            // With no saved ids only the first top-level node is opened.
            if (Helper.IsEmpty<int>(nodeIds))
            {
                tlNodes.Nodes.FirstNode.Expanded = true;
            }
            else
            {
                tlNodes.ExpandNodes(nodeIds, true, FIELD_Id);
            }
        }

        public void ExpandRootNodes()
        {
            // BeginUpdate/EndUpdate batch the expansions into one repaint.
            tlNodes.BeginUpdate();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode i_Node in tlNodes.Nodes)
            {
                i_Node.Expanded = true;
            }
            tlNodes.EndUpdate();
        }

        /// <summary>
        /// The tree list reports checked rows by vId; they are mapped back to the BaseNode objects
        /// in the bound list, so the result follows list order, not tree order.
        /// </summary>
        public BaseNode[] GetCheckedNodes()
        {
            List<String> i_Checked_vIds = new List<string>();
            tlNodes.GetCheckedNodes(tlNodes.Nodes, i_Checked_vIds, false, null);
            // Every Init method assigns a List<BaseNode>, which this cast relies on.
            BaseNode[] i_Result = (bsDBNodes.DataSource as List<BaseNode>).Where(o => i_Checked_vIds.Contains(o.vId)).ToArray();
            return i_Result;
        }
        public RecloserNode[] GetCheckedReclosers()
        {
            return GetCheckedNodes().Where(o => o is RecloserNode).Select(o => o as RecloserNode).ToArray();
        }

        /// <summary>
        /// Produces the Id values that ExpandNodes accepts, so expansion state can be saved and
        /// restored.
        /// </summary>
        public int[] GetExpandedNodeIds()
        {
            List<Int32> i_NodeIds = new List<int>();
            tlNodes.GetExpandedNodes<Int32>(tlNodes.Nodes, i_NodeIds, FIELD_Id);
            return i_NodeIds.ToArray();
        }

        /// <summary>
        /// Stores the vIds, re-runs tlNodes_FilterNode on every row, and expands so matches are
        /// visible; passing null turns filtering off.
        /// </summary>
        public void SetFilter(string[] vIds)
        {
            vIdsFilter = vIds;
            tlNodes.FilterNodes();
            tlNodes.ExpandAll();
        }

        #endregion

        #region Control events

        private void tlNodes_KeyDown(object sender, KeyEventArgs e)
        {
            if (!tlNodes.Focused)
            {
                return;
            }

            // Enter with no modifier toggles expansion of a node that has children; leaves and
            // modified keys are ignored.
            if ((tlNodes.FocusedNode != null) && (e.KeyCode == Keys.Return) && (!e.Control && !e.Alt && !e.Shift) && tlNodes.FocusedNode.HasChildren)
            {
                bool b = tlNodes.FocusedNode.Expanded;
                tlNodes.FocusedNode.Expanded = !b;
            }
        }

        /// <summary>
        /// Indexes point into the designer's imageList2: 6 to 9 are the file icons, and the
        /// detached variants sit 10 higher at 16 to 19. An unknown extension returns -1, which
        /// shows no icon.
        /// </summary>
        private int GetFileNodeImageIndex(FileNode node)
        {
            switch (node.Ext.ToLower())
            {
                case ".doc":
                case ".docx":
                    return node.IsDetached ? 16 : 6;
                case ".txt":
                    return node.IsDetached ? 17 : 7;
                case ".xls":
                case ".xlsx":
                    return node.IsDetached ? 18 : 8;
                case ".pdf":
                    return node.IsDetached ? 19 : 9;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Icons come from imageList2, the tree's SelectImageList; each detached node gets the
        /// disabled variant of its type's icon.
        /// </summary>
        private void tlNodes_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e)
        {
            BaseNode i_Node = tlNodes.GetDataRecordByNode(e.Node) as BaseNode;
            if (i_Node is DatabaseNode)
            {
                DatabaseNode i_DBNode = i_Node as DatabaseNode;
                e.NodeImageIndex = i_DBNode.IsDetached ? 11 : 0;
            }
            else if (i_Node is FolderNode)
            {
                // The open-folder icon is used only when the folder is expanded and actually has
                // children.
                if (e.Node.Expanded && e.Node.HasChildren)
                {
                    e.NodeImageIndex = i_Node.IsDetached ? 13 : 2;
                }
                else
                {
                    e.NodeImageIndex = i_Node.IsDetached ? 12 : 1;
                }
            }
            else if (i_Node is FeederNode)
            {
                e.NodeImageIndex = i_Node.IsDetached ? 14 : 3;
            }
            else if (i_Node is RecloserNode)
            {
                if (i_Node.IsDetached)
                {
                    e.NodeImageIndex = 15;
                }
                else
                {
                    RecloserNode i_Recloser = i_Node as RecloserNode;
                    // An attached recloser shows 5 when online and 4 when offline.
                    e.NodeImageIndex = i_Recloser.Online ? 5 : 4;
                }
            }
            else if (i_Node is FileNode)
            {
                e.NodeImageIndex = GetFileNodeImageIndex(i_Node.To<FileNode>());
            }
            else if (i_Node is NotFoundDatabaseNode)
            {
                e.NodeImageIndex = 10;
            }
            else
            {
                e.NodeImageIndex = -1;
            }
        }

        /// <summary>
        /// Folders rank before non-folders in both sort directions, because the result is flipped
        /// with the sort order. When both or neither are folders, Result is left unset and the
        /// default comparison applies, which with the designer settings is Position ascending.
        /// </summary>
        private void tlNodes_CompareNodeValues(object sender, DevExpress.XtraTreeList.CompareNodeValuesEventArgs e)
        {
            BaseNode n1 = tlNodes.GetDataRecordByNode(e.Node1) as BaseNode;
            BaseNode n2 = tlNodes.GetDataRecordByNode(e.Node2) as BaseNode;

            bool b1 = n1 is FolderNode;
            bool b2 = n2 is FolderNode;

            if (b1 && !b2)
            {
                e.Result = e.SortOrder == SortOrder.Ascending ? -1 : 1;
            }
            else if (!b1 && b2)
            {
                e.Result = e.SortOrder == SortOrder.Ascending ? 1 : -1;
            }
        }

        private void tlNodes_FilterNode(object sender, DevExpress.XtraTreeList.FilterNodeEventArgs e)
        {
            BaseNode n = tlNodes.GetDataRecordByNode(e.Node) as BaseNode;
            // With no filter set, or a row not backed by a BaseNode, the default filtering is left
            // in place.
            if (n!=null && vIdsFilter != null)
            {
                // A row stays visible if its own vId is listed or any item from its
                // GetChilds(true) is, so the parents of a match stay shown.
                bool b = vIdsFilter.Contains(n.vId);
                if (!b)
                {
                    BaseNode[] childs = n.GetChilds(true);
                    b = childs.FirstOrDefault(o => vIdsFilter.Contains(o.vId)) != null;
                }
                e.Node.Visible = b;
                // Handled stops the tree list from overriding the visibility set above.
                e.Handled = true;
            }
        }

        private void tlNodes_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (e.Node != null)
            {
                // The checked row is focused first, so it is also the focused one when
                // OnCheckStateChanged subscribers run.
                e.Node.TreeList.FocusedNode = e.Node;
            }
            RaiseOnCheckStateChanged();
        }

        private void tlNodes_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Column == colName || e.Column == colDevSeries)
            {
                // Grey italic marks unchecked rows only while checkboxes are shown; the single
                // selectors keep normal styling.
                if (tlNodes.OptionsView.ShowCheckBoxes && e.Node.CheckState == System.Windows.Forms.CheckState.Unchecked)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.LightGray;
                    e.Appearance.Font = GetItalicFont(e.Appearance.Font);
                }
            }
        }

        private void tlNodes_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e)
        {

            if (e.Node != null && e.Column != null)
            {
                // Only the Series column is overridden: reclosers show their Series enum name,
                // other nodes keep the bound value.
                if (e.Column.In(colDevSeries))
                {
                    BaseNode n = tlNodes.GetDataRecordByNode(e.Node) as BaseNode;
                    if (e.Column == colDevSeries && n is RecloserNode)
                    {
                        RecloserNode i_Reclo = n as RecloserNode;
                        e.Value = i_Reclo.Series.ToString();
                       
                    }
                }
            }
        }

        /// <summary>
        /// Forwards changes of the binding source's current item, which SelectedNode reads.
        /// </summary>
        private void bsDBNodes_CurrentChanged(object sender, EventArgs e)
        {
            RaiseOnSelectedNodeChanged();
        }

        #endregion

        #region Localization

        /// <summary>
        /// Column captions are set from the localization table for the given language on every Init
        /// call.
        /// </summary>
        protected void LocalizeControls(eLangs lang)
        {
            colName.Caption = T.Name.Get(lang, false);
            colDevSeries.Caption = T.S563.Get(lang, false);
            colDescription.Caption = T.Description.Get(lang, false);
        }

        #endregion
    }
}
