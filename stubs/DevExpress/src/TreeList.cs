// Stand-in for DevExpress.XtraTreeList (TreeList, nodes, columns, events, hit info, node iterator,
// view info hooks) as 022 OBDETO.UI and 006 VeltaRio call it. TreeList hosts a TreeView with a column
// header strip; in bound mode it builds nodes from DataSource by KeyFieldName/ParentFieldName, each node
// shows its visible columns' display texts side by side, and the first column can be edited in place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public enum TreeListDragNodesMode { Standard, Advanced }
    public enum SummaryItemType { None, Sum, Min, Max, Count, Average, Custom }
    public enum HitInfoType { None, Empty, Cell, Button, Column, ColumnEdge, RowIndicator, SelectImage, StateImage, Row, Band, SummaryFooter, CheckBox, ColumnPanel, FilterPanel, AutoFilterRow, HScrollBar, VScrollBar, CustomizationForm }
    public enum TreeListMenuType { Column, Footer, Node, User, AutoFilter }
    public enum DragInsertPosition { None, AsChild, Before, After }
    public enum NodeChangeTypeEnum { Add, Remove, Expanded, Collapsed, CheckedState, Tag, ImageIndex, SelectImageIndex, StateImageIndex, User1 }

    public class TreeListOptionsBehavior
    {
        public bool AllowIndeterminateCheckState { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool DragNodes { get; set; }
        public bool Editable { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool PopulateServiceColumns { get; set; }
        public bool ResizeNodes { get; set; } = true;
        public bool ImmediateEditor { get; set; } = true;
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool KeepSelectedOnClick { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AutoNodeHeight { get; set; } = true;
        public bool CloseEditorOnLostFocus { get; set; } = true;
        public bool ExpandNodeOnDrag { get; set; } = true;
        public bool AllowCopyToClipboard { get; set; } = true;
        public bool AutoFocusNewNode { get; set; }
    }
    public class TreeListOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        internal Action Changed;
        private bool fShowCheckBoxes;
        /// <summary>The check boxes show or hide at once, as DevExpress does.</summary>
        public bool ShowCheckBoxes { get { return fShowCheckBoxes; } set { fShowCheckBoxes = value; Changed?.Invoke(); } }
        public bool ShowColumns { get; set; } = true;
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowSummaryFooter { get; set; }
        public bool ShowVertLines { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFilterPanelMode { get; set; }
    }
    public class TreeListOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool ShowAutoFilterRowItem { get; set; } = true; }
    public class TreeListOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; public bool MultiSelect { get; set; } public bool InvertSelection { get; set; } public bool UseIndicatorForSelection { get; set; } }
    public class TreeListOptionsCustomization { public bool AllowColumnMoving { get; set; } = true; public bool AllowColumnResizing { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowFilter { get; set; } = true; }
    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject TreeLine { get; } = new AppearanceObject();
    }

    // ---- events ----
    public class NodeEventArgs : EventArgs { public NodeEventArgs(TreeListNode node) { Node = node; } public TreeListNode Node { get; private set; } }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public class FocusedNodeChangedEventArgs : NodeEventArgs { public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; } public TreeListNode OldNode { get; private set; } }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public class CellValueChangedEventArgs : NodeEventArgs { public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; } public TreeListColumn Column { get; private set; } public object Value { get; private set; } public bool ChangedByUser { get { return true; } } }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class FilterNodeEventArgs : NodeEventArgs { public FilterNodeEventArgs(TreeListNode node) : base(node) { } public bool Handled { get; set; } }
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);
    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, object value1, object value2, TreeListColumn column, SortOrder order) { Node1 = node1; Node2 = node2; NodeValue1 = value1; NodeValue2 = value2; Column = column; SortOrder = order; }
        public TreeListNode Node1 { get; private set; }
        public TreeListNode Node2 { get; private set; }
        public object NodeValue1 { get; private set; }
        public object NodeValue2 { get; private set; }
        public TreeListColumn Column { get; private set; }
        public SortOrder SortOrder { get; private set; }
        public int Result { get; set; }
    }
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
    public class GetNodeDisplayValueEventArgs : NodeEventArgs { public GetNodeDisplayValueEventArgs(TreeListColumn column, TreeListNode node) : base(node) { Column = column; } public TreeListColumn Column { get; private set; } public object Value { get; set; } }
    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);
    public class GetSelectImageEventArgs : NodeEventArgs { public GetSelectImageEventArgs(TreeListNode node, int nodeImageIndex, bool focused) : base(node) { NodeImageIndex = nodeImageIndex; FocusedNode = focused; } public int NodeImageIndex { get; set; } public bool FocusedNode { get; private set; } }
    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);
    public class GetStateImageEventArgs : GetSelectImageEventArgs { public GetStateImageEventArgs(TreeListNode node, int index) : base(node, index, false) { } }
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs { public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) : base(node) { Column = column; Appearance = appearance; } public TreeListColumn Column { get; private set; } public AppearanceObject Appearance { get; private set; } }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
    public class GetCustomNodeCellEditEventArgs : NodeEventArgs { public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem item) : base(node) { Column = column; RepositoryItem = item; } public TreeListColumn Column { get; private set; } public RepositoryItem RepositoryItem { get; set; } }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
        public ObjectPainter Painter { get { return ObjectPainter.Default; } }
        public void DefaultDraw() { }
    }
    public class CustomDrawNodeCellEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string text) : base(cache, bounds, appearance) { Node = node; Column = column; CellText = text; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public string CellText { get; set; }
        public object CellValue { get { return Node?.GetValue(Column); } }
        public Rectangle EditViewInfo { get { return Bounds; } }
        public bool Focused { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public class CustomDrawFooterCellEventArgs : CustomDrawEventArgs
    {
        public CustomDrawFooterCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListColumn column, string text) : base(cache, bounds, appearance) { Column = column; Text = text; }
        public TreeListColumn Column { get; private set; }
        public string Text { get; set; }
        public ObjectInfoArgs ObjectArgs { get; } = new ObjectInfoArgs();
        public object ItemType { get; set; }
    }
    public delegate void CustomDrawFooterCellEventHandler(object sender, CustomDrawFooterCellEventArgs e);
    public class CheckNodeEventArgs : NodeEventArgs { public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : base(node) { PrevState = prevState; State = state; } public CheckState PrevState { get; private set; } public CheckState State { get; set; } public bool CanCheck { get; set; } = true; }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);
    public class BeforeDragNodeEventArgs : NodeEventArgs { public BeforeDragNodeEventArgs(TreeListNode node) : base(node) { } public bool CanDrag { get; set; } = true; }
    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);
    public class AfterDragNodeEventArgs : NodeEventArgs { public AfterDragNodeEventArgs(TreeListNode node, TreeListNode oldParent) : base(node) { OldParent = oldParent; } public TreeListNode OldParent { get; private set; } }
    public class CalcNodeDragImageIndexEventArgs : NodeEventArgs { public CalcNodeDragImageIndexEventArgs(TreeListNode node, Point pt, DragEventArgs dragArgs) : base(node) { PtClient = pt; DragArgs = dragArgs; } public int ImageIndex { get; set; } = -1; public Point PtClient { get; private set; } public DragEventArgs DragArgs { get; private set; } }
    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);
    public class TreeListMenuEventArgs : EventArgs
    {
        public TreeListMenuEventArgs(DevExpress.XtraTreeList.Menu.TreeListMenu menu, Point point, bool allow) { Menu = menu; Point = point; Allow = allow; }
        public DevExpress.XtraTreeList.Menu.TreeListMenu Menu { get; private set; }
        public Point Point { get; private set; }
        public bool Allow { get; set; }
        public TreeListMenuType MenuType { get; set; }
        public TreeListColumn Column { get; set; }
        public TreeListHitInfo HitInfo { get; set; }
    }
    public delegate void TreeListMenuEventHandler(object sender, TreeListMenuEventArgs e);

    /// <summary>What lies at a point of a tree list.</summary>
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; set; }
        public TreeListColumn Column { get; set; }
        public HitInfoType HitInfoType { get; set; }
        public Point MousePoint { get; set; }
        public Rectangle Bounds { get; set; }
        public bool InRow { get { return Node != null; } }
        public bool InRowCell { get { return Node != null && HitInfoType == HitInfoType.Cell; } }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly TreeList fTree;
        private readonly List<TreeListColumn> fList = new List<TreeListColumn>();
        internal TreeListColumnCollection(TreeList tree) { fTree = tree; }
        public TreeListColumn this[int index] { get { return index >= 0 && index < fList.Count ? fList[index] : null; } }
        public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public int Count { get { return fList.Count; } }
        public TreeListColumn ColumnByFieldName(string fieldName) { foreach (var c in fList) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c; return null; }
        public TreeListColumn ColumnByName(string name) { foreach (var c in fList) if (c.Name == name) return c; return null; }
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public void Add(TreeListColumn c) { c.TreeList = fTree; fList.Add(c); fTree.OnColumnsChanged(); }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) { c.TreeList = fTree; fList.Add(c); } fTree.OnColumnsChanged(); }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName }; Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public void Remove(TreeListColumn c) { fList.Remove(c); fTree.OnColumnsChanged(); }
        public void Clear() { fList.Clear(); fTree.OnColumnsChanged(); }
        public int IndexOf(TreeListColumn c) { return fList.IndexOf(c); }
        public IEnumerator<TreeListColumn> GetEnumerator() { return fList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return fList.GetEnumerator(); }
    }

    /// <summary>A tree of nodes with columns; see the file header.</summary>
    public class TreeList : DevExpress.XtraEditors.Container.EditorContainer
    {
        internal readonly TreeView View;
        private readonly Panel fHeader;
        private object fDataSource;
        private int fUpdate;
        private bool fSuppressFocus;
        private TreeListNode fFocused;
        private TreeListViewInfo fViewInfo;
        private int fNextId;
        internal readonly Dictionary<TreeNode, TreeListNode> Map = new Dictionary<TreeNode, TreeListNode>();
        public bool HasFocus { get { return ContainsFocus; } }

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            View = new TreeView { Dock = DockStyle.Fill, HideSelection = false, DrawMode = TreeViewDrawMode.OwnerDrawText, FullRowSelect = false, BorderStyle = System.Windows.Forms.BorderStyle.None, ShowLines = true };
            fHeader = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.Control };
            fHeader.Paint += Header_Paint;
            Controls.Add(View);
            Controls.Add(fHeader);
            View.DrawNode += View_DrawNode;
            View.AfterSelect += (s, e) => { if (!fSuppressFocus) SetFocusedCore(e.Node != null && Map.TryGetValue(e.Node, out var n) ? n : null); };
            View.BeforeExpand += (s, e) => { if (Map.TryGetValue(e.Node, out var n)) { var a = new BeforeExpandEventArgs(n); BeforeExpand?.Invoke(this, a); e.Cancel = !a.CanExpand; } };
            View.AfterExpand += (s, e) => { if (Map.TryGetValue(e.Node, out var n)) { n.ExpandedCore = true; AfterExpand?.Invoke(this, new NodeEventArgs(n)); } };
            View.AfterCollapse += (s, e) => { if (!fSuppressFocus && Map.TryGetValue(e.Node, out var n)) { n.ExpandedCore = false; AfterCollapse?.Invoke(this, new NodeEventArgs(n)); } };
            View.BeforeCheck += View_BeforeCheck;
            View.AfterCheck += View_AfterCheck;
            View.BeforeLabelEdit += View_BeforeLabelEdit;
            View.AfterLabelEdit += View_AfterLabelEdit;
            View.ItemDrag += View_ItemDrag;
            View.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right && Map.TryGetValue(e.Node, out var n)) FocusedNode = n; };
            // The view's mouse events reach the tree list's handlers in the tree list's own
            // coordinates (the rows start below the header), as CalcHitInfo takes them.
            View.MouseDown += (s, e) => OnMouseDown(ToOwn(e));
            View.MouseUp += (s, e) => OnMouseUp(ToOwn(e));
            View.MouseMove += (s, e) => { e = ToOwn(e); OnMouseMove(e); ToolTipController?.ProcessMouseMove(this, e.Location, CalcHitInfo(e.Location)); };
            View.MouseDoubleClick += (s, e) => OnMouseDoubleClick(ToOwn(e));
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            View.Click += (s, e) => OnClick(e);
            View.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled && e.KeyCode == Keys.F2) ShowEditor(); };
            View.KeyPress += (s, e) => OnKeyPress(e);
            View.KeyUp += (s, e) => OnKeyUp(e);
            View.DragOver += (s, e) => OnDragOver(e);
            View.DragDrop += (s, e) => OnDragDrop(e);
            View.DragEnter += (s, e) => OnDragEnter(e);
            View.DragLeave += (s, e) => OnDragLeave(e);
            View.GotFocus += (s, e) => OnGotFocus(e);
            View.LostFocus += (s, e) => OnLostFocus(e);
            fHeader.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) RaiseShowMenu(PointToClient(fHeader.PointToScreen(e.Location))); }; // the column header's menu, as DevExpress raises it
            View.Resize += (s, e) => { fHeader.Invalidate(); View.Invalidate(); };
            Size = new Size(200, 200);
            OptionsView.Changed = () => { if (View.CheckBoxes != OptionsView.ShowCheckBoxes) SyncView(); };
        }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public object DataSource { get { return fDataSource; } set { if (fDataSource is IBindingList o) o.ListChanged -= DataSource_ListChanged; fDataSource = value; if (value is IBindingList b) b.ListChanged += DataSource_ListChanged; RefreshDataSource(); } }
        // A bound list that is reset or gains or loses records (a BindingSource given a new list) rebuilds the nodes; a changed record's row is redrawn.
        private void DataSource_ListChanged(object sender, ListChangedEventArgs e) { if (e.ListChangedType != ListChangedType.ItemChanged) RefreshDataSource(); else if (Records() is IList l && e.NewIndex >= 0 && e.NewIndex < l.Count) Record_PropertyChanged(l[e.NewIndex], null); }
        // A record that tells of its changes redraws its row as well: Mono's BindingSource over a plain list raises no ItemChanged for them, as .NET's does for its current record.
        private void Record_PropertyChanged(object sender, PropertyChangedEventArgs e) { BeginInvokeSafe(() => { TreeListNode n = null; NodesIterator.DoOperation(x => { if (n == null && x.DataRecord == sender) n = x; }); RefreshNode(n); }); }
        public string DataMember { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object RootValue { get; set; } = 0;
        public string ImageIndexFieldName { get; set; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ToolTipController ToolTipController { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public object SelectImageList { get { return View.ImageList; } set { View.ImageList = value is ImageCollection ic ? ic.ImageList : value as ImageList; } }
        public object StateImageList { get; set; }
        public object ColumnsImageList { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public TreeListDragNodesMode DragNodesMode { get; set; }
        public int DragExpandDelay { get; set; }
        public int FixedLineWidth { get; set; } = 2;
        public int TreeLevelWidth { get; set; } = 18;
        public int RowHeight { get; set; } = -1;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
        public object MenuManager { get; set; }
        private TreeListColumn fFocusedColumn;
        public TreeListColumn FocusedColumn { get { return fFocusedColumn ?? FirstVisibleColumn(); } set { fFocusedColumn = value; } } // as in the original, the first visible column until another is focused
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public BaseEdit ActiveEditor { get { return null; } }
        public bool IsLoading { get { return fUpdate > 0; } }
        public int SortedColumnCount { get { int n = 0; foreach (var c in Columns) if (c.SortOrder != SortOrder.None) n++; return n; } }
        public TreeListNodesIterator NodesIterator { get { return new TreeListNodesIterator(this); } }
        public List<TreeListNode> Selection { get { var l = new List<TreeListNode>(); if (fFocused != null) l.Add(fFocused); return l; } }
        public int AllNodesCount { get { int n = 0; NodesIterator.DoOperation(x => n++); return n; } }
        public int VisibleNodesCount { get { return AllNodesCount; } }
        public int RowCount { get { return AllNodesCount; } }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event EventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FilterNodeEventHandler FilterNode;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;
        public event GetSelectImageEventHandler GetSelectImage;
        public event GetStateImageEventHandler GetStateImage;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEditForEditing;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawFooterCellEventHandler CustomDrawFooterCell;
        public event NodeEventHandler AfterCheckNode;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event BeforeDragNodeEventHandler BeforeDragNode;
        public event NodeEventHandler AfterDragNode;
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
        public event TreeListMenuEventHandler ShowTreeListMenu;
        public event TreeListMenuEventHandler PopupMenuShowing;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler EndSorting;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event BeforeExpandEventHandler BeforeExpand;
        public event NodeEventHandler NodeChanged;
        public event EventHandler TopVisibleNodeIndexChanged;
        public event EventHandler SelectionChanged;
        public event DragObjectOverEventHandler DragObjectOver;

        public override void BeginInit() { fUpdate++; }
        public override void EndInit() { if (fUpdate > 0) fUpdate--; if (fUpdate == 0) RefreshDataSource(); }
        public void BeginUpdate() { fUpdate++; View.BeginUpdate(); }
        public void EndUpdate() { if (fUpdate > 0) fUpdate--; View.EndUpdate(); if (fUpdate == 0) { SyncView(); } }
        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }
        public void LockReloadNodes() { fUpdate++; }
        public void UnlockReloadNodes() { if (fUpdate > 0) fUpdate--; if (fUpdate == 0) RefreshDataSource(); }
        public void BeginSort() { fUpdate++; }
        public void EndSort() { if (fUpdate > 0) fUpdate--; SyncView(); EndSorting?.Invoke(this, EventArgs.Empty); }
        internal void OnColumnsChanged() { fHeader.Invalidate(); if (fUpdate == 0 && IsHandleCreated) View.Invalidate(); }
        public void ForceInitialize() { RefreshDataSource(); }
        public void LayoutChanged() { SyncView(); }
        public override void Refresh() { base.Refresh(); View.Invalidate(); }

        // ---- data binding ----
        private IList Records()
        {
            var ds = fDataSource;
            if (ds is DataTable t) return ((IListSource)t).GetList();
            if (ds is DataSet set && !string.IsNullOrEmpty(DataMember)) return ((IListSource)set.Tables[DataMember]).GetList();
            if (ds is IListSource ls) return ls.GetList();
            return ds as IList;
        }
        internal object ReadField(object record, string field)
        {
            if (record == null || string.IsNullOrEmpty(field)) return null;
            if (record is DataRowView drv) return drv.Row.Table.Columns.Contains(field) && drv.Row.RowState != DataRowState.Deleted && drv.Row.RowState != DataRowState.Detached ? drv.Row[field] : null;
            if (record is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            var p = TypeDescriptor.GetProperties(record).Find(field, true);
            return p?.GetValue(record);
        }
        internal void WriteField(object record, string field, object value)
        {
            if (record == null || string.IsNullOrEmpty(field)) return;
            if (record is DataRowView drv) { if (drv.Row.Table.Columns.Contains(field)) drv.Row[field] = value ?? DBNull.Value; return; }
            if (record is DataRow dr) { if (dr.Table.Columns.Contains(field)) dr[field] = value ?? DBNull.Value; return; }
            var p = TypeDescriptor.GetProperties(record).Find(field, true);
            if (p != null && !p.IsReadOnly)
            {
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (value != null && !t.IsInstanceOfType(value)) { try { value = t.IsEnum ? Enum.Parse(t, value.ToString()) : Convert.ChangeType(value, t); } catch { } }
                p.SetValue(record, value);
            }
        }

        /// <summary>Rebuilds the nodes from DataSource (KeyFieldName/ParentFieldName), keeping expanded, checked and focused keys.</summary>
        public void RefreshDataSource()
        {
            if (fUpdate > 0) return;
            var recs = Records();
            if (recs != null && BindingContext?[fDataSource] is CurrencyManager rcm) rcm.Refresh(); // the source list may have changed without notice (rows removed): its current record follows
            if (recs == null) { if (fDataSource == null && Nodes.Count > 0 && Nodes[0].DataRecord == null) { SyncView(); return; } Nodes.ClearCore(); SyncView(); return; }
            var expanded = new HashSet<object>(); object focusedKey = fFocused != null ? fFocused.GetValue(KeyFieldName) : null;
            var checks = new Dictionary<object, CheckState>();
            NodesIterator.DoOperation(n => { var k = n.GetValue(KeyFieldName); if (k == null) return; if (n.Expanded) expanded.Add(k); if (n.CheckState != CheckState.Unchecked) checks[k] = n.CheckState; });
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
            Nodes.ClearCore();
            var byKey = new Dictionary<object, TreeListNode>();
            var all = new List<TreeListNode>();
            for (int i = 0; i < recs.Count; i++)
            {
                var rec = recs[i];
                var n = new TreeListNode(fNextId++, null) { DataRecord = rec, TreeListCore = this };
                if (rec is INotifyPropertyChanged pc) { pc.PropertyChanged -= Record_PropertyChanged; pc.PropertyChanged += Record_PropertyChanged; }
                var key = ReadField(rec, KeyFieldName);
                if (key != null && key != DBNull.Value && !byKey.ContainsKey(key)) byKey[key] = n;
                all.Add(n);
            }
            foreach (var n in all)
            {
                var pk = ReadField(n.DataRecord, ParentFieldName);
                TreeListNode parent;
                if (pk != null && pk != DBNull.Value && byKey.TryGetValue(pk, out parent) && parent != n) parent.Nodes.AddCore(n);
                else Nodes.AddCore(n);
            }
            foreach (var n in all) { var k = n.GetValue(KeyFieldName); n.ExpandedCore = k != null && expanded.Contains(k); CheckState c; if (k != null && checks.TryGetValue(k, out c)) n.CheckStateCore = c; }
            fFocused = null;
            SyncView();
            if (focusedKey != null) { var f = FindNodeByKeyID(focusedKey); if (f != null) FocusedNode = f; }
            if (fFocused == null && Nodes.Count > 0) FocusedNode = Nodes[0];
        }
        public void PopulateColumns()
        {
            var recs = Records();
            if (recs is ITypedList tl) foreach (PropertyDescriptor p in tl.GetItemProperties(null)) { if (!OptionsBehavior.PopulateServiceColumns && (p.Name == KeyFieldName || p.Name == ParentFieldName)) continue; Columns.AddVisible(p.Name); }
        }
        public object GetDataRecordByNode(TreeListNode node) { return node?.DataRecord; }
        public TreeListNode FindNodeByKeyID(object keyID)
        {
            TreeListNode found = null;
            NodesIterator.DoOperation(n => { if (found == null && Equals(Normalize(n.GetValue(KeyFieldName)), Normalize(keyID))) found = n; });
            return found;
        }
        private static object Normalize(object o) { if (o == null || o == DBNull.Value) return null; if (o is IConvertible && !(o is string) && !(o is Enum)) { try { return Convert.ToDecimal(o); } catch { } } return o; }
        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            TreeListNode found = null;
            NodesIterator.DoOperation(n => { if (found == null && Equals(n.GetValue(fieldName), value)) found = n; });
            return found;
        }
        public TreeListNode FindNodeByID(int id)
        {
            TreeListNode found = null;
            NodesIterator.DoOperation(n => { if (found == null && n.Id == id) found = n; });
            return found;
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var n = new TreeListNode(fNextId++, null) { TreeListCore = this, Tag = tag };
            if (nodeData is object[] values) for (int i = 0; i < values.Length && i < Columns.Count; i++) n.SetValueCore(Columns[i], values[i]);
            (parentNode != null ? parentNode.Nodes : Nodes).AddCore(n);
            if (fUpdate == 0) SyncView();
            return n;
        }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId)); }
        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            if (node.DataRecord is DataRowView drv) drv.Row.Delete();
            else if (node.DataRecord != null && Records() is IList l && !l.IsReadOnly && !l.IsFixedSize) l.Remove(node.DataRecord);
            (node.ParentNode != null ? node.ParentNode.Nodes : Nodes).RemoveCore(node);
            if (fUpdate == 0) SyncView();
        }
        public void ClearNodes() { Nodes.ClearCore(); SyncView(); }
        public void MoveNode(TreeListNode source, TreeListNode destination) { MoveNode(source, destination, false); }
        public bool MoveNode(TreeListNode source, TreeListNode destination, bool modifySource)
        {
            if (source == null) return false;
            var old = source.ParentNode;
            (old != null ? old.Nodes : Nodes).RemoveCore(source);
            (destination != null ? destination.Nodes : Nodes).AddCore(source);
            if (source.DataRecord != null) WriteField(source.DataRecord, ParentFieldName, destination != null ? destination.GetValue(KeyFieldName) : RootValue);
            SyncView();
            return true;
        }
        public void SetNodeIndex(TreeListNode node, int index)
        {
            if (node == null) return;
            var coll = node.ParentNode != null ? node.ParentNode.Nodes : Nodes;
            coll.RemoveCore(node); coll.InsertCore(Math.Max(0, Math.Min(index, coll.Count)), node);
            SyncView();
        }
        public int GetNodeIndex(TreeListNode node) { return node == null ? -1 : (node.ParentNode != null ? node.ParentNode.Nodes : Nodes).IndexOf(node); }

        // ---- view ----
        /// <summary>Shows the nodes that pass FilterNode in the TreeView, sorted by the sorted column.</summary>
        internal void SyncView()
        {
            if (fUpdate > 0) return;
            fSuppressFocus = true;
            try
            {
                View.BeginUpdate();
                View.CheckBoxes = OptionsView.ShowCheckBoxes;
                View.LabelEdit = false;
                View.ShowRootLines = OptionsView.ShowRoot;
                View.AllowDrop = OptionsBehavior.DragNodes || AllowDrop;
                fHeader.Visible = OptionsView.ShowColumns;
                if (RowHeight > 0) View.ItemHeight = RowHeight;
                View.Nodes.Clear();
                Map.Clear();
                Fill(View.Nodes, Nodes);
                View.EndUpdate();
                if (fFocused != null && fFocused.ViewNode != null) View.SelectedNode = fFocused.ViewNode;
            }
            finally { fSuppressFocus = false; }
            fHeader.Invalidate();
        }
        private void Fill(TreeNodeCollection target, TreeListNodes source)
        {
            var list = new List<TreeListNode>(source);
            var sortCol = SortColumn();
            if (sortCol != null) list.Sort((a, b) => CompareNodes(a, b, sortCol));
            foreach (var n in list)
            {
                n.ViewNode = null;
                if (OptionsBehavior.EnableFiltering || FilterNode != null)
                {
                    var fe = new FilterNodeEventArgs(n);
                    if (FilterNode != null) FilterNode(this, fe);
                }
                if (!n.VisibleCore) continue;
                var tn = new TreeNode(NodeText(n));
                tn.Checked = n.CheckState == CheckState.Checked;
                int img = SelectImageOf(n, false);
                tn.ImageIndex = img >= 0 ? img : (View.ImageList != null ? View.ImageList.Images.Count : 0);
                int simg = SelectImageOf(n, true);
                tn.SelectedImageIndex = simg >= 0 ? simg : tn.ImageIndex;
                var app = CellStyleOf(n, FirstVisibleColumn());
                if (app.Options.UseForeColor) tn.ForeColor = app.ForeColor;
                if (app.Options.UseBackColor) tn.BackColor = app.BackColor;
                if (app.Options.UseFont) tn.NodeFont = app.Font;
                n.ViewNode = tn;
                Map[tn] = n;
                target.Add(tn);
                Fill(tn.Nodes, n.Nodes);
                if (n.ExpandedCore) tn.Expand();
            }
        }
        private TreeListColumn SortColumn() { foreach (var c in Columns) if (c.SortOrder != SortOrder.None) return c; return null; }
        private int CompareNodes(TreeListNode a, TreeListNode b, TreeListColumn col)
        {
            object v1 = a.GetValue(col), v2 = b.GetValue(col);
            var e = new CompareNodeValuesEventArgs(a, b, v1, v2, col, col.SortOrder);
            int r;
            if (v1 is IComparable c1 && v2 != null && v1.GetType() == v2.GetType()) r = c1.CompareTo(v2); else r = string.Compare(Convert.ToString(v1), Convert.ToString(v2), StringComparison.CurrentCulture);
            e.Result = r;
            CompareNodeValues?.Invoke(this, e);
            return col.SortOrder == SortOrder.Descending ? -e.Result : e.Result;
        }
        internal TreeListColumn FirstVisibleColumn()
        {
            TreeListColumn best = null;
            foreach (var c in Columns) if (c.Visible && (best == null || c.VisibleIndex < best.VisibleIndex)) best = c;
            return best;
        }
        internal List<TreeListColumn> VisibleColumnsOrdered()
        {
            var l = new List<TreeListColumn>();
            foreach (var c in Columns) if (c.Visible) l.Add(c);
            l.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            return l;
        }
        public List<TreeListColumn> VisibleColumns { get { return VisibleColumnsOrdered(); } }
        internal string NodeText(TreeListNode n) { var c = FirstVisibleColumn(); return c == null ? Convert.ToString(n.Tag) : n.GetDisplayText(c); }
        internal string DisplayTextOf(TreeListNode n, TreeListColumn c)
        {
            object v = n.GetValue(c);
            var h = GetNodeDisplayValue;
            if (h != null) { var e = new GetNodeDisplayValueEventArgs(c, n) { Value = v }; h(this, e); v = e.Value; }
            var ri = CellEditOf(n, c, false);
            if (ri != null) return ri.GetDisplayText(c.Format.FormatString != "" ? c.Format : ri.DisplayFormat, v == DBNull.Value ? null : v);
            return c.Format.GetDisplayText(v == DBNull.Value ? null : v);
        }
        internal RepositoryItem CellEditOf(TreeListNode n, TreeListColumn c, bool forEditing)
        {
            var ri = c?.ColumnEdit;
            if (CustomNodeCellEdit != null || (forEditing && CustomNodeCellEditForEditing != null))
            {
                var e = new GetCustomNodeCellEditEventArgs(c, n, ri);
                CustomNodeCellEdit?.Invoke(this, e);
                if (forEditing) CustomNodeCellEditForEditing?.Invoke(this, e);
                ri = e.RepositoryItem;
            }
            return ri;
        }
        private AppearanceObject CellStyleOf(TreeListNode n, TreeListColumn c)
        {
            var app = new AppearanceObject();
            if (c != null) app.Assign(c.AppearanceCell);
            NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(c, n, app));
            return app;
        }
        private int SelectImageOf(TreeListNode n, bool focused)
        {
            int idx = focused ? n.SelectImageIndex : n.ImageIndex;
            RaiseGetSelectImage(n, focused, ref idx);
            return idx;
        }
        public int Public_GetSelectImageCore(TreeListNode n, bool focused) { return SelectImageOf(n, focused); }
        protected int GetImageIndexFromDataSource(TreeListNode node)
        {
            if (string.IsNullOrEmpty(ImageIndexFieldName)) return -1;
            var v = node.GetValue(ImageIndexFieldName);
            try { return v == null || v == DBNull.Value ? -1 : Convert.ToInt32(v); } catch { return -1; }
        }
        protected virtual void RaiseGetSelectImage(TreeListNode node, bool focused, ref int imageIndex)
        {
            var h = GetSelectImage;
            if (h != null) { var e = new GetSelectImageEventArgs(node, imageIndex, focused); h(this, e); imageIndex = e.NodeImageIndex; }
        }

        private int ColumnX(TreeListColumn col)
        {
            int x = 0;
            foreach (var c in VisibleColumnsOrdered()) { if (c == col) return x; x += WidthOf(c); }
            return x;
        }
        private TreeListColumn ColumnAt(int x) { foreach (var c in VisibleColumnsOrdered()) { if (x >= 0 && x < WidthOf(c)) return c; x -= WidthOf(c); } return null; }
        // OptionsView.AutoWidth: the columns fill the list's width, the fixed-width ones keeping theirs and the others sharing the rest by their widths.
        private int WidthOf(TreeListColumn col)
        {
            if (!OptionsView.AutoWidth || col.OptionsColumn.FixedWidth) return col.Width;
            int free = View.ClientSize.Width, sum = 0;
            foreach (var c in VisibleColumnsOrdered()) if (c.OptionsColumn.FixedWidth) free -= c.Width; else sum += c.Width;
            return sum > 0 ? Math.Max(col.MinWidth, free * col.Width / sum) : col.Width;
        }
        private void Header_Paint(object sender, PaintEventArgs e)
        {
            int x = 0;
            foreach (var c in VisibleColumnsOrdered())
            {
                var r = new Rectangle(x, 0, WidthOf(c), fHeader.Height - 1);
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Etched);
                TextRenderer.DrawText(e.Graphics, c.GetCaption(), Font, r, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                x += WidthOf(c);
            }
        }
        private void View_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (!Map.TryGetValue(e.Node, out var n) || e.Bounds.IsEmpty) { e.DrawDefault = true; return; }
            var cols = VisibleColumnsOrdered();
            var g = e.Graphics;
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            var font = View.Font; // a cell's font is its style at paint (NodeCellStyle), as the check state may have changed since the node was filled
            int first = cols.Count > 0 ? WidthOf(cols[0]) : 200;
            for (int i = 0; i < Math.Max(1, cols.Count); i++)
            {
                var c = cols.Count > 0 ? cols[i] : null;
                Rectangle r = i == 0 ? new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(20, first - e.Bounds.X), e.Bounds.Height) : new Rectangle(ColumnX(c), e.Bounds.Y, WidthOf(c), e.Bounds.Height);
                string text = c != null ? n.GetDisplayText(c) : e.Node.Text;
                var app = CellStyleOf(n, c);
                var cd = CustomDrawNodeCell;
                if (cd != null)
                {
                    var a = new CustomDrawNodeCellEventArgs(new GraphicsCache(g), r, app, n, c, text) { Focused = selected };
                    cd(this, a);
                    if (a.Handled) continue;
                    text = a.CellText;
                }
                Color back = selected && i == 0 ? SystemColors.Highlight : app.Options.UseBackColor ? app.BackColor : View.BackColor;
                Color fore = selected && i == 0 ? SystemColors.HighlightText : app.Options.UseForeColor ? app.ForeColor : View.ForeColor;
                using (var b = new SolidBrush(back)) g.FillRectangle(b, r);
                TextRenderer.DrawText(g, text ?? "", app.Options.UseFont ? app.Font : font, r, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        // ---- focus ----
        public TreeListNode FocusedNode
        {
            get { return fFocused; }
            set
            {
                if (value != null && value.ViewNode == null) { var p = value.ParentNode; while (p != null) { p.ExpandedCore = true; p = p.ParentNode; } if (fUpdate == 0) SyncView(); }
                if (value?.ViewNode != null) { fSuppressFocus = true; try { View.SelectedNode = value.ViewNode; } finally { fSuppressFocus = false; } }
                SetFocusedCore(value);
            }
        }
        private void SetFocusedCore(TreeListNode node)
        {
            if (node == fFocused) return;
            var old = fFocused;
            fFocused = node;
            if (node?.DataRecord != null && fDataSource != null && BindingContext?[fDataSource] is CurrencyManager cm && cm.List.IndexOf(node.DataRecord) is int i && i >= 0) cm.Position = i; // a bound tree moves its source's current record with the focus
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
        public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }
        public void SetFocusedNode(TreeListNode node, bool makeVisible) { FocusedNode = node; if (makeVisible) MakeNodeVisible(node); }
        public void MakeNodeVisible(TreeListNode node) { node?.ViewNode?.EnsureVisible(); }
        public void SelectNode(TreeListNode node) { FocusedNode = node; }
        public void UnselectNode(TreeListNode node) { }
        public void SelectAll() { }
        public int TopVisibleNodeIndex
        {
            get { var t = View.TopNode; if (t == null) return 0; int i = 0, r = 0; NodesIterator.DoOperation(n => { if (n.ViewNode == t) r = i; i++; }); return r; }
            set { int i = 0; NodesIterator.DoOperation(n => { if (i++ == value && n.ViewNode != null) { try { View.TopNode = n.ViewNode; } catch { } } }); TopVisibleNodeIndexChanged?.Invoke(this, EventArgs.Empty); }
        }
        public void ExpandAll() { NodesIterator.DoOperation(n => n.ExpandedCore = true); View.ExpandAll(); }
        public void CollapseAll() { NodesIterator.DoOperation(n => n.ExpandedCore = false); View.CollapseAll(); }
        public void FullExpand() { ExpandAll(); }
        public void FullCollapse() { CollapseAll(); }
        public void ClearSorting() { foreach (var c in Columns) c.SortOrderCore = SortOrder.None; SyncView(); }
        public void FilterNodes() { SyncView(); }
        public void RefreshNode(TreeListNode node) { if (node?.ViewNode != null) node.ViewNode.Text = NodeText(node); View.Invalidate(); }
        public void InvalidateNode(TreeListNode node) { RefreshNode(node); }
        public void InvalidateNodes() { View.Invalidate(); }
        public void BestFitColumns() { }
        public void CloseEditor() { if (View.SelectedNode != null && View.SelectedNode.IsEditing) View.SelectedNode.EndEdit(false); }
        public void PostEditor() { CloseEditor(); }
        public void HideEditor() { if (View.SelectedNode != null && View.SelectedNode.IsEditing) View.SelectedNode.EndEdit(true); }
        public void CancelCurrentEdit() { HideEditor(); }
        public void ShowEditor()
        {
            var col = FocusedColumn ?? FirstVisibleColumn();
            if (fFocused?.ViewNode == null || col == null || !OptionsBehavior.Editable || !col.OptionsColumn.AllowEdit || col.OptionsColumn.ReadOnly) return;
            var ce = new CancelEventArgs();
            ShowingEditor?.Invoke(this, ce);
            if (ce.Cancel) return;
            View.LabelEdit = true;
            fFocused.ViewNode.BeginEdit();
        }
        public List<TreeListNode> GetNodeList() { var l = new List<TreeListNode>(); NodesIterator.DoOperation(n => l.Add(n)); return l; }
        public TreeListNode GetNodeAt(Point pt) { var tn = View.GetNodeAt(pt); return tn != null && Map.TryGetValue(tn, out var n) ? n : null; }
        public TreeListNode GetNodeAt(int x, int y) { return GetNodeAt(new Point(x, y)); }
        public TreeListNode GetNodeByVisibleIndex(int index) { var l = GetNodeList(); return index >= 0 && index < l.Count ? l[index] : null; }
        public int GetVisibleIndexByNode(TreeListNode node) { return GetNodeList().IndexOf(node); }
        private MouseEventArgs ToOwn(MouseEventArgs e) { var p = PointToClient(View.PointToScreen(e.Location)); return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta); }
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var h = new TreeListHitInfo { MousePoint = pt };
            var vp = View.PointToClient(PointToScreen(pt));
            var t = View.HitTest(vp);
            if (t.Node != null && Map.TryGetValue(t.Node, out var n))
            {
                h.Node = n;
                h.Bounds = t.Node.Bounds;
                h.HitInfoType = t.Location == TreeViewHitTestLocations.StateImage ? HitInfoType.CheckBox : t.Location == TreeViewHitTestLocations.Image ? HitInfoType.SelectImage : t.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button : HitInfoType.Cell;
                h.Column = ColumnAt(vp.X) ?? FirstVisibleColumn();
            }
            else if (pt.Y < fHeader.Height && fHeader.Visible) { h.HitInfoType = HitInfoType.Column; h.Column = ColumnAt(pt.X); }
            else h.HitInfoType = HitInfoType.Empty;
            return h;
        }

        // ---- check boxes ----
        private bool fChecking;
        private void View_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (fChecking || fSuppressFocus || !Map.TryGetValue(e.Node, out var n)) return;
            var prev = n.CheckState;
            var next = prev == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            var a = RaiseBeforeCheckNode(n, prev, next);
            if (!a.CanCheck) { e.Cancel = true; return; }
            n.CheckStateCore = a.State;
        }
        private void View_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (fChecking || fSuppressFocus || !Map.TryGetValue(e.Node, out var n)) return;
            RaiseAfterCheckNode(n);
            fChecking = true;
            try { NodesIterator.DoOperation(x => { if (x.ViewNode != null) x.ViewNode.Checked = x.CheckState == CheckState.Checked; }); }
            finally { fChecking = false; }
        }
        internal void OnNodeCheckStateSet(TreeListNode n)
        {
            if (n.ViewNode == null || fChecking) return;
            fChecking = true;
            try { n.ViewNode.Checked = n.CheckState == CheckState.Checked; } finally { fChecking = false; }
        }
        protected virtual CheckNodeEventArgs RaiseBeforeCheckNode(TreeListNode node, CheckState prevState, CheckState state)
        {
            var e = new CheckNodeEventArgs(node, prevState, state);
            BeforeCheckNode?.Invoke(this, e);
            return e;
        }
        protected virtual void RaiseAfterCheckNode(TreeListNode node) { AfterCheckNode?.Invoke(this, new NodeEventArgs(node)); }
        public List<TreeListNode> GetAllCheckedNodes() { var l = new List<TreeListNode>(); NodesIterator.DoOperation(n => { if (n.Checked) l.Add(n); }); return l; }
        public void CheckAll() { NodesIterator.DoOperation(n => n.CheckState = CheckState.Checked); }
        public void UncheckAll() { NodesIterator.DoOperation(n => n.CheckState = CheckState.Unchecked); }

        // ---- in-place edit of the first column ----
        private void View_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (!View.LabelEdit) { e.CancelEdit = true; return; }
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }
        private void View_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            View.LabelEdit = false;
            if (!Map.TryGetValue(e.Node, out var n)) return;
            var col = FocusedColumn ?? FirstVisibleColumn();
            if (e.Label == null || col == null) { HiddenEditor?.Invoke(this, EventArgs.Empty); return; }
            var a = new BaseContainerValidateEditorEventArgs(e.Label);
            ValidatingEditor?.Invoke(this, a);
            if (!a.Valid)
            {
                e.CancelEdit = true;
                var ie = new InvalidValueExceptionEventArgs(a.ErrorText, null, a.Value);
                InvalidValueException?.Invoke(this, ie);
                if (!string.IsNullOrEmpty(a.ErrorText) && ie.ExceptionMode == ExceptionMode.DisplayError) MessageBox.Show(this, a.ErrorText);
                HiddenEditor?.Invoke(this, EventArgs.Empty);
                return;
            }
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(col, n, a.Value));
            n.SetValue(col, a.Value);
            e.CancelEdit = true;
            BeginInvokeSafe(() => { RefreshNode(n); });
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(col, n, a.Value));
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }
        private void BeginInvokeSafe(Action a) { if (IsHandleCreated) BeginInvoke(a); else a(); }

        // ---- drag and drop ----
        private void View_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (!OptionsBehavior.DragNodes || !(e.Item is TreeNode tn) || !Map.TryGetValue(tn, out var n)) return;
            var b = new BeforeDragNodeEventArgs(n);
            BeforeDragNode?.Invoke(this, b);
            if (!b.CanDrag) return;
            View.DoDragDrop(n, DragDropEffects.Move | DragDropEffects.Copy);
            AfterDragNode?.Invoke(this, new NodeEventArgs(n));
        }
        internal void RaiseCalcDragImage(TreeListNode n, Point pt, DragEventArgs e) { CalcNodeDragImageIndex?.Invoke(this, new CalcNodeDragImageIndexEventArgs(n, pt, e)); }
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            var n = GetNodeAt(View.PointToClient(new Point(e.X, e.Y)));
            if (n != null) RaiseCalcDragImage(n, PointToClient(new Point(e.X, e.Y)), e);
        }
        public static TreeListNode GetDragNode(IDataObject data) { return data?.GetData(typeof(TreeListNode)) as TreeListNode; }

        // ---- menu ----
        private void RaiseShowMenu(Point pt)
        {
            var h = ShowTreeListMenu ?? PopupMenuShowing;
            if (h == null) return;
            var hit = CalcHitInfo(pt);
            var menu = new DevExpress.XtraTreeList.Menu.TreeListColumnMenu(this) { Column = hit.Column };
            var a = new TreeListMenuEventArgs(menu, pt, true) { HitInfo = hit, Column = hit.Column, MenuType = TreeListMenuType.Column };
            ShowTreeListMenu?.Invoke(this, a);
            PopupMenuShowing?.Invoke(this, a);
            if (a.Allow && menu.Items.Count > 0) menu.Show(this, pt);
        }

        /// <summary>Drawing resources of the tree (drag images).</summary>
        public TreeListPainter Painter { get; } = new TreeListPainter();

        // ---- view info ----
        protected virtual TreeListViewInfo CreateViewInfo() { return new TreeListViewInfo(this); }
        public TreeListViewInfo ViewInfo { get { return fViewInfo ?? (fViewInfo = CreateViewInfo()); } }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); var vi = ViewInfo; SyncView(); }
        public new bool Focus() { return View.Focus(); }
        public new bool Focused { get { return View.Focused; } }
        public new event DragEventHandler DragOverEx;
    }

    public class DragObjectOverEventArgs : EventArgs
    {
        public DragObjectOverEventArgs(object dragObject, object dropInfo) { DragObject = dragObject; DropInfo = dropInfo; }
        public object DragObject { get; private set; }
        public object DropInfo { get; private set; }
        public bool CanDrop { get; set; } = true;
    }
    public delegate void DragObjectOverEventHandler(object sender, DragObjectOverEventArgs e);
    public class TreeListPainter
    {
        public ImageCollection NodeDragImages { get; } = new ImageCollection();
    }
    public class BeforeExpandEventArgs : NodeEventArgs { public BeforeExpandEventArgs(TreeListNode node) : base(node) { } public bool CanExpand { get; set; } = true; }
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class TreeListNodesIterator
    {
        private readonly TreeList fTree;
        internal TreeListNodesIterator(TreeList tree) { fTree = tree; }
        public void DoOperation(TreeListOperation operation) { DoLocalOperation(operation, fTree.Nodes); }
        public void DoOperation(TreeListOperationDelegate operation) { Walk(fTree.Nodes, n => operation(n)); }
        public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes)
        {
            foreach (var n in new List<TreeListNode>(nodes))
            {
                if (!operation.CanContinueIteration(n)) return;
                operation.Execute(n);
                if (operation.NeedsVisitChildren(n)) DoLocalOperation(operation, n.Nodes);
            }
            operation.FinalizeOperation();
        }
        public void DoLocalOperation(TreeListOperationDelegate operation, TreeListNodes nodes) { Walk(nodes, n => operation(n)); }
        private static void Walk(TreeListNodes nodes, Action<TreeListNode> op)
        {
            foreach (var n in new List<TreeListNode>(nodes)) { op(n); Walk(n.Nodes, op); }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public delegate void TreeListOperationDelegate(TreeListNode node);
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
        public virtual bool CanContinueIteration(TreeListNode node) { return true; }
        public virtual void FinalizeOperation() { }
    }
    public class TreeListOperationAccumulateNodes : TreeListOperation
    {
        public List<TreeListNode> Nodes { get; } = new List<TreeListNode>();
        public override void Execute(TreeListNode node) { Nodes.Add(node); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node: a data record (bound mode) or its own values (unbound mode).</summary>
    public class TreeListNode
    {
        private readonly Dictionary<object, object> fValues = new Dictionary<object, object>();
        private CheckState fCheck;
        private bool fVisible = true;
        internal TreeNode ViewNode;
        internal TreeList TreeListCore;
        internal bool ExpandedCore;
        internal object DataRecord;
        public TreeListNode(int id, TreeListNodes owner) { Id = id; Owner = owner; Nodes = new TreeListNodes(null, this); }
        public int Id { get; private set; }
        public TreeListNodes Owner { get; internal set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeList TreeList { get { return TreeListCore ?? ParentNode?.TreeList; } }
        public int Level { get { int l = 0; var p = ParentNode; while (p != null) { l++; p = p.ParentNode; } return l; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        public bool Selected { get { return Focused; } set { if (value) Focused = true; } }
        public bool Expanded
        {
            get { return ViewNode != null ? ViewNode.IsExpanded : ExpandedCore; }
            set { ExpandedCore = value; if (ViewNode != null) { if (value) ViewNode.Expand(); else ViewNode.Collapse(); } }
        }
        public bool Visible { get { return fVisible; } set { fVisible = value; } }
        internal bool VisibleCore { get { return fVisible; } }
        public bool Focused { get { return TreeList != null && TreeList.FocusedNode == this; } set { if (value && TreeList != null) TreeList.FocusedNode = this; } }
        public CheckState CheckState { get { return fCheck; } set { fCheck = value; TreeList?.OnNodeCheckStateSet(this); } }
        internal CheckState CheckStateCore { get { return fCheck; } set { fCheck = value; } }
        public bool Checked { get { return fCheck == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        public TreeListNode RootNode { get { var n = this; while (n.ParentNode != null) n = n.ParentNode; return n; } }
        public TreeListNode FirstNode { get { return Nodes.FirstNode; } }
        public TreeListNode LastNode { get { return Nodes.LastNode; } }
        public TreeListNode PrevNode { get { var c = OwnerCollection; int i = c.IndexOf(this); return i > 0 ? c[i - 1] : null; } }
        public TreeListNode NextNode { get { var c = OwnerCollection; int i = c.IndexOf(this); return i >= 0 && i + 1 < c.Count ? c[i + 1] : null; } }
        public TreeListNode PrevVisibleNode { get { return PrevNode; } }
        public TreeListNode NextVisibleNode { get { return NextNode; } }
        private TreeListNodes OwnerCollection { get { return ParentNode != null ? ParentNode.Nodes : TreeList.Nodes; } }
        public int Index { get { return OwnerCollection.IndexOf(this); } }
        public bool IsExpandedAll { get { return Expanded; } }

        public object GetValue(object column)
        {
            var tree = TreeList;
            if (column is TreeListColumn c)
            {
                if (DataRecord != null && tree != null && !string.IsNullOrEmpty(c.FieldName) && c.UnboundType == DevExpress.XtraTreeList.Data.UnboundColumnType.Bound) return tree.ReadField(DataRecord, c.FieldName);
                object v; if (fValues.TryGetValue(c, out v)) return v;
                if (c.FieldName != null && fValues.TryGetValue(c.FieldName, out v)) return v;
                return DataRecord != null && tree != null ? tree.ReadField(DataRecord, c.FieldName) : null;
            }
            if (column is string s)
            {
                if (DataRecord != null && tree != null) return tree.ReadField(DataRecord, s);
                var col = tree?.Columns.ColumnByFieldName(s);
                if (col != null) return GetValue(col);
                object v; return fValues.TryGetValue(s, out v) ? v : null;
            }
            if (column is int i) { var col = tree?.Columns[i]; return col != null ? GetValue(col) : null; }
            return null;
        }
        public void SetValue(object column, object value)
        {
            SetValueCore(column, value);
            var tree = TreeList;
            var col = column as TreeListColumn ?? (column is string s ? tree?.Columns.ColumnByFieldName(s) : column is int i ? tree?.Columns[i] : null);
            if (tree != null) tree.RefreshNode(this);
        }
        internal void SetValueCore(object column, object value)
        {
            var tree = TreeList;
            var c = column as TreeListColumn ?? (column is string s ? tree?.Columns.ColumnByFieldName(s) : column is int i ? tree?.Columns[i] : null);
            string field = c?.FieldName ?? column as string;
            if (DataRecord != null && tree != null && field != null && (c == null || c.UnboundType == DevExpress.XtraTreeList.Data.UnboundColumnType.Bound)) { tree.WriteField(DataRecord, field, value); return; }
            if (c != null) fValues[c] = value;
            if (field != null) fValues[field] = value;
        }
        public string GetDisplayText(object column)
        {
            var tree = TreeList;
            var c = column as TreeListColumn ?? (column is string s ? tree?.Columns.ColumnByFieldName(s) : column is int i ? tree?.Columns[i] : null);
            if (c == null || tree == null) return Convert.ToString(GetValue(column));
            return tree.DisplayTextOf(this, c);
        }
        public void ExpandAll() { Expanded = true; foreach (var n in Nodes) n.ExpandAll(); }
        public void CollapseAll() { Expanded = false; foreach (var n in Nodes) n.CollapseAll(); }
        public void Remove() { TreeList?.DeleteNode(this); }
        public bool HasAsParent(TreeListNode node) { var p = ParentNode; while (p != null) { if (p == node) return true; p = p.ParentNode; } return false; }
        public TreeListNode FindNode(Func<TreeListNode, bool> predicate) { foreach (var n in Nodes) { if (predicate(n)) return n; var r = n.FindNode(predicate); if (r != null) return r; } return null; }
        public override string ToString() { return TreeList != null ? TreeList.NodeText(this) : base.ToString(); }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>, IEnumerable
    {
        private readonly List<TreeListNode> fList = new List<TreeListNode>();
        private readonly TreeList fTree;
        private readonly TreeListNode fParent;
        public TreeListNodes(TreeList tree) : this(tree, null) { }
        internal TreeListNodes(TreeList tree, TreeListNode parent) { fTree = tree; fParent = parent; }
        public TreeList TreeList { get { return fTree ?? fParent?.TreeList; } }
        public TreeListNode ParentNode { get { return fParent; } }
        public TreeListNode this[int index] { get { return index >= 0 && index < fList.Count ? fList[index] : null; } }
        public int Count { get { return fList.Count; } }
        public TreeListNode FirstNode { get { return fList.Count > 0 ? fList[0] : null; } }
        public TreeListNode LastNode { get { return fList.Count > 0 ? fList[fList.Count - 1] : null; } }
        public TreeListNode FirstNodeEx { get { return FirstNode; } }
        internal void AddCore(TreeListNode n) { n.ParentNode = fParent; n.Owner = this; if (fTree != null) n.TreeListCore = fTree; fList.Add(n); }
        internal void InsertCore(int i, TreeListNode n) { n.ParentNode = fParent; n.Owner = this; fList.Insert(i, n); }
        internal void RemoveCore(TreeListNode n) { fList.Remove(n); }
        internal void ClearCore() { fList.Clear(); }
        public TreeListNode Add(object nodeData) { return TreeList?.AppendNode(nodeData, fParent); }
        public void Remove(TreeListNode node) { TreeList?.DeleteNode(node); }
        public void Clear() { foreach (var n in new List<TreeListNode>(fList)) RemoveCore(n); TreeList?.SyncView(); }
        public int IndexOf(TreeListNode node) { return fList.IndexOf(node); }
        public bool Contains(TreeListNode node) { return fList.Contains(node); }
        public IEnumerator<TreeListNode> GetEnumerator() { return fList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return fList.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
    public enum FixedStyle { None, Left, Right }
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
    }
    public class TreeListOptionsColumnFilter { public DevExpress.XtraGrid.Columns.AutoFilterCondition AutoFilterCondition { get; set; } public bool AllowFilter { get; set; } = true; }

    public class TreeListColumn : Component
    {
        private bool fVisible;
        private int fVisibleIndex = -1;
        private int fWidth = 75;
        private SortOrder fSort;
        public TreeList TreeList { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string CustomizationCaption { get; set; }
        public bool Visible { get { return fVisible; } set { fVisible = value; if (value && fVisibleIndex < 0) fVisibleIndex = 0; if (!value) fVisibleIndex = -1; TreeList?.OnColumnsChanged(); } }
        public int VisibleIndex { get { return fVisibleIndex; } set { fVisibleIndex = value; fVisible = value >= 0; TreeList?.OnColumnsChanged(); } }
        public int Width { get { return fWidth; } set { fWidth = value; TreeList?.OnColumnsChanged(); } }
        public int MinWidth { get; set; } = 20;
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FixedStyle Fixed { get; set; }
        public SortOrder SortOrder { get { return fSort; } set { fSort = value; if (TreeList != null) { TreeList.SyncView(); } } }
        internal SortOrder SortOrderCore { get { return fSort; } set { fSort = value; } }
        public int SortIndex { get; set; } = -1;
        public int ImageIndex { get; set; } = -1;
        public StringAlignment ImageAlignment { get; set; }
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public bool AllNodesSummary { get; set; }
        public DevExpress.XtraTreeList.SummaryItemType SummaryFooter { get; set; }
        public string SummaryFooterStrFormat { get; set; }
        public object Tag { get; set; }
        public int AbsoluteIndex { get { return TreeList != null ? TreeList.Columns.IndexOf(this) : -1; } }
        public string GetCaption() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }
        public string GetTextCaption() { return GetCaption(); }
        public void BestFit() { }
        public override string ToString() { return GetCaption(); }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class TreeListResourceInfo
    {
        public Size SelectImageSize { get; set; }
        public Size StateImageSize { get; set; }
    }
    /// <summary>Layout hooks of a TreeList (the TreeView does the drawing).</summary>
    public class TreeListViewInfo
    {
        public TreeListViewInfo(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; private set; }
        public TreeListResourceInfo RC { get; } = new TreeListResourceInfo();
        protected virtual Point GetDataBoundsLocation(TreeListNode node, int top) { return new Point(0, top); }
        public virtual void CalcViewInfo() { }
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    public class TreeListMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public TreeListMenu(TreeList tree) { TreeList = tree; }
        public TreeList TreeList { get; private set; }
        public new void Show(Control control, Point pt) { base.Show(control, pt); }
    }
    public class TreeListColumnMenu : TreeListMenu
    {
        public TreeListColumnMenu(TreeList tree) : base(tree) { }
        public TreeListColumn Column { get; set; }
    }
}
