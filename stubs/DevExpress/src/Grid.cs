// Stand-in for DevExpress.XtraGrid (GridControl, GridView, BandedGridView, columns, bands, events,
// hit info, view-info/painter/registrator hooks) as 022 OBDETO.UI, 006 VeltaRio and 004 Psi call it.
// GridControl hosts a DataGridView bound to DataSource; the view's columns become DataGridView columns,
// cells show the column/cell editor's display text and are edited with an in-place BaseEdit made from
// the column's (or CustomRowCellEdit's) repository item. Own code written from the callers.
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
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.Utils.Registrator;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }

    public class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object val1) { Condition = condition; Column = column; Tag = tag; Value1 = val1; }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object val1, object val2, bool applyToRow) : this(condition, column, tag, val1) { Value2 = val2; ApplyToRow = applyToRow; }
        public FormatConditionEnum Condition { get; set; }
        public GridColumn Column { get; set; }
        public object Tag { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        public string Expression { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        internal bool Matches(object v)
        {
            int c;
            try { c = v is IComparable a && Value1 != null ? a.CompareTo(Convert.ChangeType(Value1, v.GetType())) : (Equals(v, Value1) ? 0 : 1); } catch { c = Equals(v, Value1) ? 0 : 1; }
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return c == 0;
                case FormatConditionEnum.NotEqual: return c != 0;
                case FormatConditionEnum.Greater: return c > 0;
                case FormatConditionEnum.GreaterOrEqual: return c >= 0;
                case FormatConditionEnum.Less: return c < 0;
                case FormatConditionEnum.LessOrEqual: return c <= 0;
                default: return false;
            }
        }
    }
    public class StyleFormatConditionCollection : List<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] items) { base.AddRange(items); }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string format) { SummaryType = type; FieldName = fieldName; DisplayFormat = format; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
    }
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn showInColumn, string format) : base(type, fieldName, format) { ShowInGroupColumnFooter = showInColumn; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
    public class GridGroupSummaryItemCollection : List<GridGroupSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i as GridGroupSummaryItem ?? new GridGroupSummaryItem { FieldName = i.FieldName, SummaryType = i.SummaryType }); }
    }

    public class NavigatorButton { public bool Visible { get; set; } = true; public bool Enabled { get; set; } = true; }
    public class NavigatorButtons
    {
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
    }
    public class ControlNavigator { public NavigatorButtons Buttons { get; } = new NavigatorButtons(); public string TextStringFormat { get; set; } }

    public class ViewCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views) { base.AddRange(views); }
    }

    /// <summary>A grid: a DataGridView shown by the main view.</summary>
    public class GridControl : DevExpress.XtraEditors.Container.EditorContainer
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = -999997;
        internal readonly DataGridView Dgv;
        private object fDataSource;
        private BaseView fMainView;
        private InfoCollection fAvailable;

        public GridControl()
        {
            Dgv = new DataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.CellSelect, EditMode = DataGridViewEditMode.EditProgrammatically,
                BackgroundColor = SystemColors.Window, BorderStyle = System.Windows.Forms.BorderStyle.None,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
            };
            Dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Controls.Add(Dgv);
            Size = new Size(400, 200);
        }
        public object DataSource
        {
            get { return fDataSource; }
            set { fDataSource = value; (fMainView as ColumnView)?.OnDataSourceChanged(); DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        }
        public new event EventHandler DataSourceChanged;
        public string DataMember { get; set; }
        public BaseView MainView
        {
            get { if (fMainView == null) { MainView = CreateDefaultView(); } return fMainView; }
            set { if (fMainView == value) return; fMainView?.Detach(); fMainView = value; if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.Attach(); } }
        }
        public BaseView DefaultView { get { return MainView; } }
        public BaseView FocusedView { get { return MainView; } set { } }
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public ViewCollection Views { get { return ViewCollection; } }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public bool UseEmbeddedNavigator { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
        public object LevelTree { get; } = new object();
        public DataGridView InnerGrid { get { return Dgv; } }

        protected virtual BaseView CreateDefaultView() { return CreateView("GridView"); }
        protected virtual void RegisterAvailableViewsCore(InfoCollection collection)
        {
            collection.Add(new GridInfoRegistrator());
            collection.Add(new BandedGridInfoRegistrator());
        }
        public InfoCollection AvailableViews { get { if (fAvailable == null) { fAvailable = new InfoCollection(); RegisterAvailableViewsCore(fAvailable); } return fAvailable; } }
        public BaseView CreateView(string name)
        {
            var r = AvailableViews[name];
            return r != null ? r.CreateView(this) : new GridView(this);
        }
        public void RefreshDataSource() { (fMainView as ColumnView)?.OnDataSourceChanged(); }
        public void BeginUpdate() { (fMainView as ColumnView)?.BeginUpdate(); }
        public void EndUpdate() { (fMainView as ColumnView)?.EndUpdate(); }
        public void ForceInitialize() { (fMainView as ColumnView)?.Rebuild(); }
        public override void BeginInit() { }
        public override void EndInit() { (fMainView as ColumnView)?.Rebuild(); }
        public BaseView GetViewAt(Point pt) { return MainView; }
        public void ShowPrintPreview() { }
        public void ExportToXls(string path) { }
        public void ExportToXlsx(string path) { }
        public void ExportToCsv(string path) { }
        public bool IsFocused { get { return ContainsFocus; } }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    /// <summary>Names a view kind and makes its view and view info.</summary>
    public class BaseInfoRegistrator
    {
        public virtual string ViewName { get { return "BaseView"; } }
        public virtual BaseView CreateView(GridControl grid) { return new GridView(grid); }
        public virtual DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo CreateViewInfo(BaseView view) { return new GridViewInfo(view as GridView); }
        public virtual DevExpress.XtraGrid.Views.Base.Handler.BaseViewHandler CreateHandler(BaseView view) { return null; }
        public virtual DevExpress.XtraGrid.Drawing.BaseViewPainter CreatePainter(BaseView view) { return null; }
    }
    public class GridInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName { get { return "GridView"; } }
    }
}

namespace DevExpress.Utils.Registrator
{
    /// <summary>The view registrators of a grid.</summary>
    public class InfoCollection : List<DevExpress.XtraGrid.Registrator.BaseInfoRegistrator>
    {
        public DevExpress.XtraGrid.Registrator.BaseInfoRegistrator this[string name] { get { foreach (var r in this) if (r.ViewName == name) return r; return null; } }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
    }
    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    /// <summary>A column of a grid view: a field of the bound rows.</summary>
    public class GridColumn : Component
    {
        private bool fVisible;
        private int fVisibleIndex = -1;
        private int fWidth = 75;
        private string fCaption;
        private ColumnSortOrder fSortOrder;
        internal DataGridViewColumn DgvColumn;
        public GridColumn() { }
        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get; set; }
        public string Caption { get { return fCaption; } set { fCaption = value; View?.OnColumnsChanged(); } }
        public string CustomizationCaption { get; set; }
        public bool Visible { get { return fVisible; } set { if (fVisible == value) return; fVisible = value; if (value && fVisibleIndex < 0) fVisibleIndex = View != null ? View.NextVisibleIndex() : 0; if (!value) fVisibleIndex = -1; View?.OnColumnsChanged(); } }
        public int VisibleIndex { get { return fVisibleIndex; } set { fVisibleIndex = value; fVisible = value >= 0; View?.OnColumnsChanged(); } }
        public int Width { get { return DgvColumn != null ? DgvColumn.Width : fWidth; } set { fWidth = value; if (DgvColumn != null) DgvColumn.Width = Math.Max(DgvColumn.MinimumWidth, value); } }
        public int VisibleWidth { get { return Width; } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public RepositoryItem RealColumnEdit { get { return ColumnEdit; } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FixedStyle Fixed { get; set; }
        public ColumnSortOrder SortOrder { get { return fSortOrder; } set { fSortOrder = value; View?.ApplySort(); } }
        public int SortIndex { get; set; } = -1;
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public int GroupIndex { get; set; } = -1;
        public ColumnGroupInterval GroupInterval { get; set; }
        public int ImageIndex { get; set; } = -1;
        public StringAlignment ImageAlignment { get; set; }
        public string ToolTip { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public object Tag { get; set; }
        public int AbsoluteIndex { get { return View != null ? View.Columns.IndexOf(this) : -1; } }
        public int ColumnHandle { get { return AbsoluteIndex; } }
        public Type ColumnType { get { return View?.GetFieldType(FieldName) ?? typeof(object); } }
        public string GetCaption() { return string.IsNullOrEmpty(fCaption) ? FieldName : fCaption; }
        public void Group() { GroupIndex = 0; }
        public void UnGroup() { GroupIndex = -1; }
        public string GetTextCaption() { return GetCaption(); }
        public void BestFit() { DgvColumn?.DataGridView?.AutoResizeColumn(DgvColumn.Index); }
        private ColumnFilterInfo fFilter = ColumnFilterInfo.Empty;
        public ColumnFilterInfo FilterInfo { get { return fFilter; } set { fFilter = value ?? ColumnFilterInfo.Empty; View?.ApplyFilter(); } }
        public void ClearFilter() { FilterInfo = null; }
        public override string ToString() { return GetCaption(); }
    }
    public class GridColumnSummaryItem : DevExpress.XtraGrid.GridSummaryItem { }

    public class GridColumnCollection : IEnumerable<GridColumn>, IEnumerable
    {
        protected readonly ColumnView Owner;
        protected readonly List<GridColumn> List = new List<GridColumn>();
        public GridColumnCollection(ColumnView view) { Owner = view; }
        public GridColumn this[int index] { get { return index >= 0 && index < List.Count ? List[index] : null; } }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public int Count { get { return List.Count; } }
        public GridColumn ColumnByFieldName(string fieldName) { foreach (var c in List) if (c.FieldName == fieldName) return c; return null; }
        public GridColumn ColumnByName(string name) { foreach (var c in List) if (c.Name == name) return c; return null; }
        public void Add(GridColumn column) { column.View = Owner; List.Add(column); Owner?.OnColumnsChanged(); }
        public GridColumn Add() { var c = Owner.CreateColumnCore(); Add(c); return c; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.View = Owner; List.Add(c); } Owner?.OnColumnsChanged(); }
        public GridColumn AddField(string fieldName) { var c = Owner.CreateColumnCore(); c.FieldName = fieldName; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void Insert(int index, GridColumn column) { column.View = Owner; List.Insert(index, column); Owner?.OnColumnsChanged(); }
        public void Remove(GridColumn column) { List.Remove(column); Owner?.OnColumnsChanged(); }
        public void RemoveAt(int index) { List.RemoveAt(index); Owner?.OnColumnsChanged(); }
        public void Clear() { List.Clear(); Owner?.OnColumnsChanged(); }
        public bool Contains(GridColumn c) { return List.Contains(c); }
        public int IndexOf(GridColumn c) { return List.IndexOf(c); }
        public IEnumerator<GridColumn> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
    }

    public enum ColumnFilterType { None, Value, Custom, AutoFilter }
    /// <summary>A column filter: a condition string such as "[Field] == 'x'".</summary>
    public class ColumnFilterInfo
    {
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();
        public ColumnFilterInfo() { Type = ColumnFilterType.None; }
        public ColumnFilterInfo(string filterString) { Type = ColumnFilterType.Custom; FilterString = filterString; }
        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString) { Type = type; Value = value; FilterString = filterString; }
        public ColumnFilterType Type { get; private set; }
        public object Value { get; private set; }
        public string FilterString { get; private set; }
        public override string ToString() { return FilterString; }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }
    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        internal ColumnView Owner;
        public GridColumnSortInfoCollection() { }
        public void AddRange(GridColumnSortInfo[] infos) { base.AddRange(infos); Owner?.ApplySort(); }
        public new void Add(GridColumnSortInfo info) { base.Add(info); Owner?.ApplySort(); }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { Clear(); AddRange(infos); }
        public GridColumnSortInfo this[GridColumn column] { get { foreach (var s in this) if (s.Column == column) return s; return null; } }
    }
    public class GridColumnReadOnlyCollection : List<GridColumn> { }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public class GridColumnCollection : DevExpress.XtraGrid.Columns.GridColumnCollection { public GridColumnCollection(ColumnView v) : base(v) { } }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum GridAnimationType { Default, AnimateAllContent, AnimateFocusedItem, NeverAnimate }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; private set; }
        public GridColumn FocusedColumn { get; private set; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText, int listSourceRowIndex) { RowHandle = rowHandle; Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public int RowHandle { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public bool IsForGroupRow { get { return false; } }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
        public void DefaultDraw() { }
    }
    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText, GridCellInfo cell)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; Cell = cell; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public object Cell { get; private set; }
        public ObjectPainter Painter { get { return ObjectPainter.Default; } }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, ObjectInfoArgs info) : base(cache, bounds, appearance) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; private set; }
        public ObjectInfoArgs Info { get; private set; }
        public ObjectPainter Painter { get; internal set; } = ObjectPainter.Default;
    }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
    public class DragObjectDropEventArgs : EventArgs
    {
        public DragObjectDropEventArgs(object dragObject, object dropInfo) { DragObject = dragObject; DropInfo = dropInfo; }
        public object DragObject { get; private set; }
        public object DropInfo { get; private set; }
    }
    public delegate void DragObjectDropEventHandler(object sender, DragObjectDropEventArgs e);
    public class DragObjectOverEventArgs : DragObjectDropEventArgs
    {
        public DragObjectOverEventArgs(object dragObject, object dropInfo) : base(dragObject, dropInfo) { }
        public bool CanDrop { get; set; } = true;
    }
    public delegate void DragObjectOverEventHandler(object sender, DragObjectOverEventArgs e);
    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; private set; }
    }
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, ColumnSortOrder order) { Column = column; Value1 = value1; Value2 = value2; SortOrder = order; }
        public GridColumn Column { get; private set; }
        public object Value1 { get; private set; }
        public object Value2 { get; private set; }
        public int ListSourceRowIndex1 { get; set; }
        public int ListSourceRowIndex2 { get; set; }
        public ColumnSortOrder SortOrder { get; private set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    /// <summary>Base of the grid views.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl fGrid;
        private DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo fViewInfo;
        protected BaseView() { }
        public GridControl GridControl { get { return fGrid; } set { if (fGrid == value) return; fGrid = value; } }
        public string Name { get; set; }
        public string LevelName { get; set; }
        public object Tag { get; set; }
        protected virtual string ViewName { get { return "BaseView"; } }
        public string BaseInfoName { get { return ViewName; } }
        protected DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo ViewInfo
        {
            get
            {
                if (fViewInfo == null)
                {
                    var r = fGrid?.AvailableViews[ViewName];
                    fViewInfo = r != null ? r.CreateViewInfo(this) : new GridViewInfo(this as GridView);
                }
                return fViewInfo;
            }
        }
        public DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo GetViewInfo() { ViewInfo.CalcViewInfo(); return ViewInfo; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        internal virtual void Attach() { }
        internal virtual void Detach() { }
        public virtual void LayoutChanged() { }
        public virtual void Invalidate() { fGrid?.Dgv.Invalidate(); }
        public virtual void Refresh() { Invalidate(); }
        public bool IsFocusedView { get { return true; } }
        public void Focus() { fGrid?.Dgv.Focus(); }
        public bool IsVisible { get { return fGrid != null && fGrid.Visible; } }
        public virtual void SaveLayoutToStream(System.IO.Stream stream) { }
        public virtual void RestoreLayoutFromStream(System.IO.Stream stream) { }
        public virtual void SaveLayoutToXml(string path) { }
        public virtual void RestoreLayoutFromXml(string path) { }
        public virtual void SaveLayoutToRegistry(string path) { }
        public virtual void RestoreLayoutFromRegistry(string path) { }
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        protected internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        protected internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        protected internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        protected internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        protected internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        protected internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        protected internal void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public bool AllowFixedGroups { get; set; }
        public bool SmartVertScrollBar { get; set; } = true;
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
    }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    /// <summary>
    /// Cells that read a bound column's property by name from the row's own object, as the real grid does from the list's
    /// element type: a row whose object lacks the property shows an empty cell. (Mono's DataGridView looks the property up
    /// by index in the property list of the list's first item, which fails on lists mixing a type and its subclasses.)
    /// </summary>
    internal static class ItemCell
    {
        internal static bool TryGetValue(DataGridViewCell cell, int rowIndex, out object value)
        {
            value = null;
            var g = cell.DataGridView;
            var field = cell.OwningColumn?.DataPropertyName;
            if (g == null || g.DataSource == null || string.IsNullOrEmpty(field) || rowIndex < 0 || rowIndex >= g.Rows.Count) return false;
            var item = (cell.OwningRow ?? g.Rows[rowIndex]).DataBoundItem;
            if (item == null) return false;
            value = TypeDescriptor.GetProperties(item)[field]?.GetValue(item);
            return true;
        }
    }
    internal class ItemTextBoxCell : DataGridViewTextBoxCell
    {
        protected override object GetValue(int rowIndex) { object v; return ItemCell.TryGetValue(this, rowIndex, out v) ? v : base.GetValue(rowIndex); }
        internal void Paint(DataGridViewCellPaintingEventArgs e, string text) { Paint(e.Graphics, e.ClipBounds, e.CellBounds, e.RowIndex, e.State, e.Value, text, e.ErrorText, e.CellStyle, e.AdvancedBorderStyle, e.PaintParts); }
    }
    internal class ItemCheckBoxCell : DataGridViewCheckBoxCell
    {
        protected override object GetValue(int rowIndex) { object v; return ItemCell.TryGetValue(this, rowIndex, out v) ? v : base.GetValue(rowIndex); }
    }
    internal class ItemImageCell : DataGridViewImageCell
    {
        protected override object GetValue(int rowIndex) { object v; return ItemCell.TryGetValue(this, rowIndex, out v) ? v : base.GetValue(rowIndex); }
    }

    /// <summary>A view with columns over the rows of the grid's DataSource.</summary>
    public abstract class ColumnView : BaseView
    {
        private int fUpdate;
        private int fLastFocusedRow = GridControl.InvalidRowHandle;
        private GridColumn fLastFocusedColumn;
        private bool fDirty = true;
        internal bool Rebuilding;
        internal BaseEdit InplaceEditor;
        internal int EditRow; internal GridColumn EditColumn;
        protected ColumnView() { SortInfo = new GridColumnSortInfoCollection { Owner = this }; }
        protected ColumnView(GridControl grid) : this() { GridControl = grid; }
        public abstract GridColumnCollection Columns { get; }
        internal protected virtual GridColumn CreateColumnCore() { return new GridColumn(); }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public string ActiveFilterString { get; set; }
        public bool ActiveFilterEnabled { get; set; } = true;
        public object Images { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event SelectionChangedEventHandler SelectionChanged;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event ValidateRowEventHandler ValidateRow;
        public event EventHandler DataSourceChanged;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler EndSorting;
        public event CustomColumnSortEventHandler CustomColumnSort;

        internal DataGridView Dgv { get { return GridControl?.Dgv; } }
        internal int NextVisibleIndex() { int m = -1; foreach (GridColumn c in Columns) m = Math.Max(m, c.VisibleIndex); return m + 1; }
        internal Type GetFieldType(string field)
        {
            if (GridControl?.DataSource is DataTable t && t.Columns.Contains(field)) return t.Columns[field].DataType;
            if (GridControl?.DataSource is DataView v && v.Table.Columns.Contains(field)) return v.Table.Columns[field].DataType;
            return GridControl?.DataSource == null || field == null ? null : ListBindingHelper.GetListItemProperties(GridControl.DataSource).Find(field, false)?.PropertyType; // a list's item property
        }

        public void BeginUpdate() { fUpdate++; }
        public void EndUpdate() { if (fUpdate > 0) fUpdate--; if (fUpdate == 0) Rebuild(); }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }
        public void BeginSort() { BeginUpdate(); }
        public void EndSort() { EndUpdate(); EndSorting?.Invoke(this, EventArgs.Empty); }
        public override void BeginInit() { fUpdate++; }
        public override void EndInit() { if (fUpdate > 0) fUpdate--; if (fUpdate == 0) Rebuild(); }
        internal void OnColumnsChanged() { fDirty = true; if (fUpdate == 0) Rebuild(); }
        internal void OnDataSourceChanged() { fDirty = true; if (fUpdate == 0) Rebuild(); DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        public void RefreshData() { Rebuild(); Dgv?.Invalidate(); }
        public override void LayoutChanged() { Rebuild(); }
        public void PopulateColumns(object dataSource)
        {
            var t = dataSource as DataTable ?? (dataSource as DataView)?.Table;
            if (t == null) return;
            BeginUpdate();
            foreach (DataColumn c in t.Columns) if (Columns.ColumnByFieldName(c.ColumnName) == null) { var col = Columns.AddVisible(c.ColumnName); (this as BandedGridView)?.Bands[0]?.Columns.Add((BandedGridColumn)col); } // a banded view puts new columns in its first band
            EndUpdate();
        }
        public void PopulateColumns()
        {
            var t = GridControl?.DataSource as DataTable ?? (GridControl?.DataSource as DataView)?.Table;
            if (t == null) return;
            BeginUpdate();
            foreach (DataColumn c in t.Columns) if (Columns.ColumnByFieldName(c.ColumnName) == null) { var col = Columns.AddVisible(c.ColumnName); (this as BandedGridView)?.Bands[0]?.Columns.Add((BandedGridColumn)col); } // a banded view puts new columns in its first band
            EndUpdate();
        }

        private bool fAttached;
        internal bool IsMain { get { return GridControl != null && GridControl.MainView == this; } }
        internal override void Attach()
        {
            var g = Dgv;
            if (g == null) return;
            if (fAttached) { Rebuild(); return; }
            fAttached = true;
            g.CellFormatting += Dgv_CellFormatting;
            g.CellPainting += Dgv_CellPainting;
            g.RowPostPaint += Dgv_RowPostPaint;
            g.CellDoubleClick += Dgv_CellDoubleClick;
            g.CellMouseClick += Dgv_CellMouseClick;
            g.CurrentCellChanged += Dgv_CurrentCellChanged;
            g.SelectionChanged += (s, e) => { if (IsMain && !Rebuilding) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); };
            g.MouseDown += (s, e) => { if (IsMain) RaiseMouseDown(e); };
            g.MouseUp += (s, e) => { if (IsMain) RaiseMouseUp(e); };
            g.MouseMove += Dgv_MouseMove;
            g.DoubleClick += (s, e) => { if (IsMain) RaiseDoubleClick(e); };
            g.Click += (s, e) => { if (IsMain) RaiseClick(e); };
            g.KeyDown += Dgv_KeyDown;
            g.KeyPress += (s, e) => { if (IsMain) RaiseKeyPress(e); };
            g.Scroll += (s, e) => CloseEditor();
            g.DataError += (s, e) => e.ThrowException = false;
            g.ColumnHeaderMouseClick += Dgv_ColumnHeaderMouseClick;
            Rebuild();
        }

        private void Dgv_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsMain) return;
            RaiseMouseMove(e);
            var tc = GridControl.ToolTipController;
            if (tc != null) tc.ProcessMouseMove(GridControl, e.Location, CalcHitInfoCore(e.Location));
        }

        /// <summary>Rebuilds the DataGridView columns from the visible columns and binds the data.</summary>
        internal void Rebuild()
        {
            var g = Dgv;
            if (g == null || Rebuilding) return;
            if (GridControl.MainView != this) return;
            Rebuilding = true;
            try
            {
                CloseEditor();
                int focused = FocusedRowHandle;
                if (fDirty || g.Columns.Count == 0)
                {
                    if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumnsSilently();
                    if (g.HorizontalScrollingOffset > 0) SetCurrent(Math.Max(0, focused), 0); // Mono's DataGridView keeps its first shown column over a Clear (its OnPaint then reads past fewer columns): the grid is scrolled back first
                    g.Columns.Clear();
                    foreach (var c in GetVisibleColumnsOrdered())
                    {
                        DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit || c.ColumnEdit == null && c.ColumnType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn { CellTemplate = new ItemCheckBoxCell() }
                            : c.ColumnEdit is RepositoryItemPictureEdit ? new DataGridViewImageColumn { CellTemplate = new ItemImageCell(), DefaultCellStyle = { NullValue = null } } // the picture itself
                            : new DataGridViewTextBoxColumn { CellTemplate = new ItemTextBoxCell() };
                        dc.DataPropertyName = c.FieldName;
                        dc.HeaderText = (this as DevExpress.XtraGrid.Views.Grid.GridView)?.OptionsView.AllowHtmlDrawHeaders == true ? System.Text.RegularExpressions.Regex.Replace(HeaderTextOf(c), "<[^<>]*>", "") : HeaderTextOf(c); // HTML-style markup (<b>, <color=..>) is drawn as its plain text
                        dc.Name = c.Name ?? c.FieldName;
                        dc.Tag = c;
                        dc.MinimumWidth = Math.Max(2, c.MinWidth);
                        dc.Width = Math.Max(dc.MinimumWidth, c.Width > 0 ? c.Width : 75);
                        dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                        dc.Frozen = false;
                        dc.ReadOnly = true;
                        if (c.AppearanceCell.Options.UseFont) dc.DefaultCellStyle.Font = c.AppearanceCell.Font;
                        if (c.AppearanceCell.Options.UseForeColor) dc.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
                        if (c.AppearanceCell.Options.UseBackColor) dc.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
                        if (c.AppearanceCell.Options.UseTextOptions)
                            dc.DefaultCellStyle.Alignment = c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
                        c.DgvColumn = dc;
                        g.Columns.Add(dc);
                    }
                    // a header of several lines (a band's caption over its first column's, a caption wrapped in its column's width) is as high as its lines, as the band row over the column headers
                    var font = g.ColumnHeadersDefaultCellStyle.Font ?? g.Font;
                    int high = font.Height;
                    foreach (DataGridViewColumn o in g.Columns) high = Math.Max(high, TextRenderer.MeasureText(o.HeaderText, font, new Size(o.Width - 6, 0), TextFormatFlags.WordBreak).Height);
                    if (high > font.Height) { g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; g.ColumnHeadersHeight = high + 8; }
                    fDirty = false;
                }
                var src = GridControl.DataSource;
                object bind = src is DataTable t ? t.DefaultView : src;
                if (!ReferenceEquals(g.DataSource, bind)) { g.DataSource = null; HookListPosition(bind); g.DataSource = bind; }
                ApplySortCore();
                ApplyFilterCore();
                ApplyOptions();
                if (focused >= 0 && focused < g.Rows.Count && g.Columns.Count > 0) SetCurrent(focused, g.CurrentCell?.ColumnIndex ?? FirstVisibleCol());
            }
            finally { Rebuilding = false; }
        }
        private int FirstVisibleCol() { return 0; }
        // A BindingSource over a plain list (no change notices) can move its position to a row the grid
        // has not read yet (list.Add, then MoveLast): the grid re-reads the list first, as the real grid
        // does, where the DataGridView alone would throw (handled before the DataGridView's own handler).
        private CurrencyManager fHookedCm;
        private void HookListPosition(object bind)
        {
            var cm = (bind as ICurrencyManagerProvider)?.CurrencyManager;
            if (cm == null || ReferenceEquals(cm, fHookedCm)) return;
            if (fHookedCm != null) { fHookedCm.PositionChanged -= OnListPositionChanged; fHookedCm.ListChanged -= OnListReplaced; }
            fHookedCm = cm;
            cm.PositionChanged += OnListPositionChanged;
            cm.ListChanged += OnListReplaced; // runs before the DataGridView's own handler
        }
        // A BindingSource given a new, shorter list still points past its rows when it tells the DataGridView
        // (which would raise SelectionChanged, and read the current row, at that position); the real grid keeps
        // its focused row within the new list: the position is brought back into the list first.
        private void OnListReplaced(object sender, ListChangedEventArgs e)
        {
            var cm = (CurrencyManager)sender;
            if (cm.Count > 0 && cm.Position >= cm.Count) cm.Refresh();
        }
        private void OnListPositionChanged(object sender, EventArgs e)
        {
            var g = Dgv;
            var cm = (CurrencyManager)sender;
            if (g == null || !ReferenceEquals(cm, fHookedCm) || cm.Position < g.Rows.Count) return;
            var bind = g.DataSource;
            // The first item of an empty list moves the position before the list's notice of it reaches the DataGridView
            // (Mono's CurrencyManager), which then adds its row itself: read now, the item would get a second, unbound row.
            // An empty grid takes the position without a row, so it re-reads the list a moment later if no notice brought the row.
            if (g.Rows.Count == 0 && g.IsHandleCreated) { g.BeginInvoke((Action)(() => { if (ReferenceEquals(g.DataSource, bind) && g.Rows.Count < cm.Count) { g.DataSource = null; g.DataSource = bind; } })); return; }
            g.DataSource = null;
            g.DataSource = bind;
        }
        private void PopulateColumnsSilently()
        {
            var t = GridControl?.DataSource as DataTable ?? (GridControl?.DataSource as DataView)?.Table;
            if (t == null) return;
            int i = 0;
            foreach (DataColumn dc in t.Columns) { var c = CreateColumnCore(); c.FieldName = dc.ColumnName; c.View = this; Columns.AddRange(new[] { c }); c.VisibleIndex = i++; }
            fDirty = true;
        }
        protected virtual string HeaderTextOf(GridColumn c) { return c.OptionsColumn.ShowCaption ? c.GetCaption() : ""; }
        protected internal virtual List<GridColumn> GetVisibleColumnsOrdered()
        {
            var l = new List<GridColumn>();
            foreach (GridColumn c in Columns) if (c.Visible && c.VisibleIndex >= 0) l.Add(c);
            l.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            return l;
        }
        protected virtual void ApplyOptions()
        {
            var g = Dgv;
            g.ReadOnly = true;
            g.MultiSelect = this is GridView gv && gv.OptionsSelection.MultiSelect;
        }
        internal void ApplySort() { if (fUpdate == 0) ApplySortCore(); }
        internal void ApplyFilter() { if (fUpdate == 0 && Dgv != null) { ApplyFilterCore(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); } }
        /// <summary>Shows only the rows that meet every column filter ("[F] == v" conditions joined by "and").</summary>
        private void ApplyFilterCore()
        {
            var g = Dgv;
            if (g == null) return;
            var conds = new List<Tuple<string, string>>();
            foreach (GridColumn c in Columns)
            {
                var f = c.FilterInfo?.FilterString;
                if (string.IsNullOrEmpty(f)) continue;
                foreach (var part in System.Text.RegularExpressions.Regex.Split(f, @"\s+and\s+", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    var m = System.Text.RegularExpressions.Regex.Match(part.Trim(), @"^\[(?<f>[^\]]+)\]\s*(==|=)\s*(?<v>.+)$");
                    if (m.Success) conds.Add(Tuple.Create(m.Groups["f"].Value, m.Groups["v"].Value.Trim().Trim('\'')));
                }
            }
            var cm = g.DataSource != null && g.BindingContext != null ? (CurrencyManager)g.BindingContext[g.DataSource] : null;
            try
            {
                cm?.SuspendBinding();
                for (int i = 0; i < g.Rows.Count; i++)
                {
                    bool vis = true;
                    foreach (var cond in conds)
                    {
                        var v = GetRowCellValue(i, cond.Item1);
                        if (!string.Equals(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), cond.Item2, StringComparison.OrdinalIgnoreCase)) { vis = false; break; }
                    }
                    if (g.Rows[i].Visible != vis) { if (!vis && g.CurrentCell != null && g.CurrentCell.RowIndex == i) g.CurrentCell = null; g.Rows[i].Visible = vis; }
                }
            }
            catch (InvalidOperationException) { }
            finally { cm?.ResumeBinding(); }
        }
        private void ApplySortCore()
        {
            var view = Dgv?.DataSource as DataView;
            if (view == null) return;
            var parts = new List<string>();
            foreach (var s in SortInfo) if (s.Column != null && s.SortOrder != ColumnSortOrder.None && view.Table.Columns.Contains(s.Column.FieldName)) parts.Add("[" + s.Column.FieldName + "]" + (s.SortOrder == ColumnSortOrder.Descending ? " DESC" : ""));
            foreach (GridColumn c in Columns) if (c.SortOrder != ColumnSortOrder.None && SortInfo[c] == null && view.Table.Columns.Contains(c.FieldName)) parts.Add("[" + c.FieldName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : ""));
            var sort = string.Join(", ", parts.ToArray());
            if (view.Sort != sort) { try { view.Sort = sort; } catch (Exception) { } }
        }
        private void Dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!IsMain) return;
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
            var c = Dgv.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            if (this is GridView gv && !gv.OptionsCustomization.AllowSort) return;
            SortInfo.Clear();
            var order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (GridColumn o in Columns) if (o != c) o.SortOrder = ColumnSortOrder.None;
            c.SortOrder = order;
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        // ---- rows and values ----
        public int RowCount { get { return Dgv?.Rows.Count ?? 0; } }
        public int DataRowCount { get { return RowCount; } }
        public bool IsDataRow(int rowHandle) { return rowHandle >= 0; }
        public bool IsFilterRow(int rowHandle) { return rowHandle == GridControl.AutoFilterRowHandle; }
        public bool IsGroupRow(int rowHandle) { return rowHandle < 0 && rowHandle > GridControl.AutoFilterRowHandle; }
        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }
        public virtual object GetRow(int rowHandle)
        {
            var g = Dgv;
            if (g == null || rowHandle < 0 || rowHandle >= g.Rows.Count) return null;
            return g.Rows[rowHandle].DataBoundItem;
        }
        public DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as DataRowView)?.Row ?? GetRow(rowHandle) as DataRow; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }
        public int GetDataSourceRowIndex(int rowHandle)
        {
            var r = GetRow(rowHandle);
            if (r is DataRowView drv) return drv.Row.Table.Rows.IndexOf(drv.Row);
            if (GridControl?.DataSource is IList l) return l.IndexOf(r);
            return rowHandle;
        }
        public int GetRowHandle(int dataSourceIndex)
        {
            var g = Dgv;
            if (g == null) return GridControl.InvalidRowHandle;
            for (int i = 0; i < g.Rows.Count; i++) if (GetDataSourceRowIndex(i) == dataSourceIndex) return i;
            return GridControl.InvalidRowHandle;
        }
        public int GetVisibleRowHandle(int rowVisibleIndex) { return rowVisibleIndex; }
        public int GetVisibleIndex(int rowHandle) { return rowHandle; }
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) { return GetListSourceRowCellValue(listSourceRowIndex, column?.FieldName); }
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName)
        {
            var src = GridControl?.DataSource;
            var t = src as DataTable ?? (src as DataView)?.Table;
            if (t != null) return listSourceRowIndex >= 0 && listSourceRowIndex < t.Rows.Count && t.Columns.Contains(fieldName) ? t.Rows[listSourceRowIndex][fieldName] : null;
            if (src is IList l && listSourceRowIndex >= 0 && listSourceRowIndex < l.Count) return ValueOf(l[listSourceRowIndex], fieldName);
            return null;
        }
        private static object ValueOf(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            var p = TypeDescriptor.GetProperties(row)[field];
            return p?.GetValue(row);
        }
        private static void SetValueOf(object row, string field, object value)
        {
            if (row == null || string.IsNullOrEmpty(field)) return;
            if (row is DataRowView drv) { if (!drv.Row.Table.Columns.Contains(field)) return; drv.Row[field] = value ?? DBNull.Value; return; }
            if (row is DataRow dr) { if (dr.Table.Columns.Contains(field)) dr[field] = value ?? DBNull.Value; return; }
            var p = TypeDescriptor.GetProperties(row)[field];
            if (p != null && !p.IsReadOnly) p.SetValue(row, value is IConvertible && p.PropertyType != value.GetType() && !(p.PropertyType.IsAssignableFrom(value.GetType())) ? Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType) : value);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var v = ValueOf(GetRow(rowHandle), fieldName);
            return v == DBNull.Value ? v : v;
        }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) { return DisplayTextOf(rowHandle, column, GetRowCellValue(rowHandle, column)); }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName)); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(FocusedRowHandle, column); }
        public object GetFocusedValue() { return GetFocusedRowCellValue(FocusedColumn); }
        public string GetFocusedDisplayText() { return GetFocusedRowCellDisplayText(FocusedColumn); }
        Tuple<int, GridColumn> fChangingCell;
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return;
            var row = GetRow(rowHandle);
            if (row == null) return;
            var cell = Tuple.Create(rowHandle, column);
            // a CellValueChanging handler that sets the cell being changed gets no second event for it (DevExpress raises it for an editor's change)
            if (!cell.Equals(fChangingCell)) { var outer = fChangingCell; fChangingCell = cell; try { CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value)); } finally { fChangingCell = outer; } }
            SetValueOf(row, column.FieldName, value);
            Dgv?.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }, value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }
        public void SetFocusedValue(object value) { SetFocusedRowCellValue(FocusedColumn, value); }
        public bool UpdateCurrentRow() { CloseEditor(); return true; }
        public void InvalidateColumnHeader(GridColumn column) { Dgv?.Invalidate(); }
        public void RefreshRow(int rowHandle) { if (rowHandle >= 0 && rowHandle < RowCount) Dgv?.InvalidateRow(rowHandle); }
        public void RefreshRowCell(int rowHandle, GridColumn column) { RefreshRow(rowHandle); }
        public void InvalidateRow(int rowHandle) { RefreshRow(rowHandle); }
        public void InvalidateRowCell(int rowHandle, GridColumn column) { RefreshRow(rowHandle); }
        public int LocateByValue(string fieldName, object value) { return LocateByValue(0, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }, value); }
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int i = Math.Max(0, startRowHandle); i < RowCount; i++) if (Equals(GetRowCellValue(i, column), value)) return i;
            return GridControl.InvalidRowHandle;
        }
        public void DeleteRow(int rowHandle)
        {
            var r = GetRow(rowHandle);
            if (r is DataRowView drv) drv.Row.Delete(); else if (GridControl?.DataSource is IList l && r != null) l.Remove(r);
            RefreshData();
        }
        public void DeleteSelectedRows() { foreach (var h in GetSelectedRows()) DeleteRow(h); }
        public void AddNewRow() { }
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }
        public void MoveNext() { FocusedRowHandle = FocusedRowHandle + 1; }
        public void MovePrev() { FocusedRowHandle = FocusedRowHandle - 1; }
        public void MakeRowVisible(int rowHandle) { if (rowHandle >= 0 && rowHandle < RowCount) try { Dgv.FirstDisplayedScrollingRowIndex = rowHandle; } catch { } }
        public void MakeRowVisible(int rowHandle, bool invalidate) { MakeRowVisible(rowHandle); }

        // ---- focus and selection ----
        public int FocusedRowHandle
        {
            get { var c = Dgv?.CurrentCell; return c != null ? c.RowIndex : GridControl.InvalidRowHandle; }
            set
            {
                var g = Dgv;
                if (g == null || value < 0 || value >= g.Rows.Count) return;
                SetCurrent(value, g.CurrentCell?.ColumnIndex ?? 0);
            }
        }
        public GridColumn FocusedColumn
        {
            get { var c = Dgv?.CurrentCell; return c != null ? Dgv.Columns[c.ColumnIndex].Tag as GridColumn : null; }
            set { var g = Dgv; if (g == null || value?.DgvColumn == null || value.DgvColumn.Index < 0) return; SetCurrent(Math.Max(0, FocusedRowHandle), value.DgvColumn.Index); }
        }
        private void SetCurrent(int row, int col)
        {
            var g = Dgv;
            if (g == null || row < 0 || row >= g.Rows.Count || g.Columns.Count == 0) return;
            col = Math.Max(0, Math.Min(col, g.Columns.Count - 1));
            try { if (g.Columns[col].Visible) g.CurrentCell = g.Rows[row].Cells[col]; } catch (InvalidOperationException) { }
        }
        private void Dgv_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!IsMain) return;
            if (Rebuilding) return;
            // Enter or Tab in the editor moves the grid's cell (DataGridView takes them as dialog keys): the editor closes, posting its value
            if (InplaceEditor != null && (FocusedRowHandle != EditRow || FocusedColumn != EditColumn)) { var had = InplaceEditor.ContainsFocus; CloseEditor(); if (had) Dgv.Focus(); }
            int now = FocusedRowHandle;
            if (now != fLastFocusedRow) { var prev = fLastFocusedRow; fLastFocusedRow = now; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now)); }
            var col = FocusedColumn;
            if (col != fLastFocusedColumn) { var prev = fLastFocusedColumn; fLastFocusedColumn = col; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, col)); }
        }
        public int[] GetSelectedRows()
        {
            var g = Dgv;
            var l = new List<int>();
            if (g == null) return l.ToArray();
            foreach (DataGridViewCell c in g.SelectedCells) if (!l.Contains(c.RowIndex)) l.Add(c.RowIndex);
            foreach (DataGridViewRow r in g.SelectedRows) if (!l.Contains(r.Index)) l.Add(r.Index);
            if (l.Count == 0 && FocusedRowHandle >= 0) l.Add(FocusedRowHandle);
            l.Sort();
            return l.ToArray();
        }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public void SelectRow(int rowHandle) { var g = Dgv; if (g != null && rowHandle >= 0 && rowHandle < g.Rows.Count) foreach (DataGridViewCell c in g.Rows[rowHandle].Cells) c.Selected = true; }
        public void UnselectRow(int rowHandle) { var g = Dgv; if (g != null && rowHandle >= 0 && rowHandle < g.Rows.Count) foreach (DataGridViewCell c in g.Rows[rowHandle].Cells) c.Selected = false; }
        public void SelectAll() { Dgv?.SelectAll(); }
        public void ClearSelection() { Dgv?.ClearSelection(); }
        public bool IsRowSelected(int rowHandle) { return Array.IndexOf(GetSelectedRows(), rowHandle) >= 0; }
        public int TopRowIndex { get { return Dgv?.FirstDisplayedScrollingRowIndex ?? 0; } set { try { if (value >= 0 && value < RowCount) Dgv.FirstDisplayedScrollingRowIndex = value; } catch { } } }

        // ---- display ----
        /// <summary>The repository item that shows/edits a cell: CustomRowCellEdit's choice, else the column's.</summary>
        protected internal virtual RepositoryItem GetCellRepositoryItem(int rowHandle, GridColumn column, bool forEditing) { return column?.ColumnEdit; }
        internal string DisplayTextOf(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return value == null ? "" : Convert.ToString(value);
            var ri = GetCellRepositoryItem(rowHandle, column, false);
            string text;
            if (ri != null) text = ri.GetDisplayText(column.DisplayFormat.FormatString != "" ? column.DisplayFormat : ri.DisplayFormat, value == DBNull.Value ? null : value);
            else text = column.DisplayFormat.GetDisplayText(value == DBNull.Value ? null : value);
            var h = CustomColumnDisplayText;
            if (h != null) { var e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text, GetDataSourceRowIndex(rowHandle)); h(this, e); text = e.DisplayText; }
            return text;
        }
        protected virtual void OnCellStyle(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            foreach (var fc in FormatConditions)
            {
                if (!fc.Enabled) continue;
                if (fc.Column != null && (fc.ApplyToRow || fc.Column == column) && fc.Matches(GetRowCellValue(rowHandle, fc.Column))) appearance.Assign(fc.Appearance);
            }
        }
        private void Dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!IsMain) return;
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = Dgv.Columns[e.ColumnIndex].Tag as GridColumn;
            if (col == null) return;
            if (!(Dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn || Dgv.Columns[e.ColumnIndex] is DataGridViewImageColumn))
            {
                object v = GetRowCellValue(e.RowIndex, col);
                e.Value = DisplayTextOf(e.RowIndex, col, v);
                e.FormattingApplied = true;
            }
            var app = new AppearanceObject();
            OnCellStyle(e.RowIndex, col, app);
            if (app.Options.UseBackColor && !app.BackColor.IsEmpty) e.CellStyle.BackColor = app.BackColor;
            if (app.Options.UseForeColor && !app.ForeColor.IsEmpty) e.CellStyle.ForeColor = app.ForeColor;
            if (app.Options.UseFont) e.CellStyle.Font = app.Font;
        }
        protected virtual bool RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { return false; }
        protected virtual bool HasCustomDrawCell { get { return false; } }
        private void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!IsMain) return;
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = Dgv.Columns[e.ColumnIndex].Tag as GridColumn;
            if (col == null) return;
            var app = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
            var cell = new GridCellInfo(null, col, e.CellBounds) { RowHandle = e.RowIndex, CellValue = GetRowCellValue(e.RowIndex, col),
                ViewInfo = GetCellRepositoryItem(e.RowIndex, col, false)?.CreateViewInfo() ?? new DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo(null) }; // the cell's editor's view info
            var a = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, app, e.RowIndex, col, cell.CellValue, Convert.ToString(e.FormattedValue), cell);
            if (HasCustomDrawCell) e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
            if (RaiseCustomDrawCell(a))
            {
                if (a.Handled) e.Handled = true;
                else { e.CellStyle.BackColor = app.BackColor; e.CellStyle.ForeColor = app.ForeColor; if (app.Options.UseFont) e.CellStyle.Font = app.Font; }
                if (!a.Handled && a.DisplayText != Convert.ToString(e.FormattedValue) && Dgv.Rows.SharedRow(e.RowIndex).Cells[e.ColumnIndex] is ItemTextBoxCell tc) { tc.Paint(e, a.DisplayText); e.Handled = true; } // the text the handler gives
            }
        }
        protected virtual void RaiseCustomDrawRowIndicator(RowIndicatorCustomDrawEventArgs e) { }
        private void Dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!IsMain) return;
            var g = Dgv;
            if (!g.RowHeadersVisible) return;
            var r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, g.RowHeadersWidth, e.RowBounds.Height);
            var info = new IndicatorObjectInfoArgs { Bounds = r, Kind = IndicatorKind.Row, Cache = new GraphicsCache(e.Graphics) };
            var a = new RowIndicatorCustomDrawEventArgs(info.Cache, r, info.Appearance, e.RowIndex, info);
            RaiseCustomDrawRowIndicator(a);
            if (!string.IsNullOrEmpty(info.DisplayText))
                TextRenderer.DrawText(e.Graphics, info.DisplayText, g.Font, r, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        // ---- editing ----
        public BaseEdit ActiveEditor { get { return InplaceEditor; } }
        public object EditingValue { get { return InplaceEditor?.EditValue; } set { if (InplaceEditor != null) InplaceEditor.EditValue = value; } }
        public bool IsEditing { get { return InplaceEditor != null; } }
        protected virtual bool CanEdit(GridColumn col)
        {
            if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly) return false;
            return col.OptionsColumn.AllowEdit && !col.OptionsColumn.ReadOnly;
        }
        private void Dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!IsMain) return;
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var opens = InplaceEditor == null;
            ShowEditor();
            if (opens && InplaceEditor is CheckEdit chk && !chk.Properties.ReadOnly) chk.Toggle(); // the click that opens a check box ticks it, as DevExpress does
        }
        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { }
        private void Dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (!IsMain) return;
            RaiseKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter) { ShowEditor(); e.Handled = true; }
        }
        /// <summary>Opens an in-place editor (made from the cell's repository item) over the focused cell.</summary>
        public void ShowEditor()
        {
            var g = Dgv;
            var col = FocusedColumn;
            int row = FocusedRowHandle;
            if (g == null || col == null || row < 0 || InplaceEditor != null) return;
            if (!CanEdit(col)) return;
            var ce = new CancelEventArgs();
            ShowingEditor?.Invoke(this, ce);
            if (ce.Cancel) return;
            var ri = GetCellRepositoryItem(row, col, true);
            if (ri != null && ri.ReadOnly && !(ri is RepositoryItemButtonEdit)) return;
            BaseEdit editor = ri != null ? ri.CreateEditor() : col.ColumnType == typeof(bool) ? (BaseEdit)new CheckEdit { Text = "" } : new TextEdit(); // a bool column's default editor is a check box
            var v = GetRowCellValue(row, col);
            editor.EditValue = v == DBNull.Value ? null : v;
            editor.IsModified = false;
            editor.InplaceType = true;
            var rect = g.GetCellDisplayRectangle(g.CurrentCell.ColumnIndex, row, false);
            editor.Bounds = rect;
            InplaceEditor = editor; EditRow = row; EditColumn = col;
            g.Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { CloseEditor(); g.Focus(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { HideEditor(); g.Focus(); e.Handled = true; }
            };
            editor.Leave += (s, e) => { if (InplaceEditor == editor) CloseEditor(); };
            if (editor is CheckEdit chk) chk.EditValueChanged += (s, e) => PostEditor();
            if (editor is ComboBoxEdit cb) cb.SelectedIndexChanged += (s, e) => PostEditor();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>Writes the in-place editor's value (its typed text taken by DoValidate) to the cell.</summary>
        public bool PostEditor()
        {
            var editor = InplaceEditor;
            if (editor == null) return true;
            if (!editor.DoValidate()) return false;
            if (!editor.IsModified) return true;
            var a = new BaseContainerValidateEditorEventArgs(editor.EditValue);
            ValidatingEditor?.Invoke(this, a);
            if (!a.Valid)
            {
                var ie = new InvalidValueExceptionEventArgs(a.ErrorText, null, a.Value);
                InvalidValueException?.Invoke(this, ie);
                return false;
            }
            editor.IsModified = false;
            object value = a.Value;
            var ft = GetFieldType(EditColumn.FieldName);
            if (value != null && ft != null && ft != typeof(object) && !ft.IsInstanceOfType(value)) { try { value = Convert.ChangeType(value, ft); } catch { } }
            SetRowCellValue(EditRow, EditColumn, value);
            return true;
        }
        public void CloseEditor()
        {
            if (InplaceEditor == null) return;
            PostEditor();
            HideEditor();
        }
        public void HideEditor()
        {
            var editor = InplaceEditor;
            if (editor == null) return;
            InplaceEditor = null;
            editor.Parent?.Controls.Remove(editor);
            editor.Dispose();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        // ---- hit testing ----
        internal virtual GridHitInfo CalcHitInfoCore(Point pt)
        {
            var h = CreateHitInfo();
            h.HitPoint = pt;
            var g = Dgv;
            if (g == null) return h;
            var t = g.HitTest(pt.X, pt.Y);
            h.View = this;
            if (t.Type == DataGridViewHitTestType.Cell) { h.RowHandle = t.RowIndex; h.Column = g.Columns[t.ColumnIndex].Tag as GridColumn; h.HitTest = GridHitTest.RowCell; }
            else if (t.Type == DataGridViewHitTestType.ColumnHeader) { h.Column = t.ColumnIndex >= 0 ? g.Columns[t.ColumnIndex].Tag as GridColumn : null; h.HitTest = GridHitTest.Column; h.RowHandle = GridControl.InvalidRowHandle; }
            else if (t.Type == DataGridViewHitTestType.RowHeader) { h.RowHandle = t.RowIndex; h.HitTest = GridHitTest.RowIndicator; }
            else { h.RowHandle = GridControl.InvalidRowHandle; h.HitTest = GridHitTest.EmptyRow; }
            return h;
        }
        protected virtual GridHitInfo CreateHitInfo() { return new GridHitInfo(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view) { View = view; }
        public BaseView View { get; private set; }
        public virtual void CalcViewInfo() { }
        public bool IsReady { get { return true; } }
    }
}

namespace DevExpress.XtraGrid.Views.Base.Handler
{
    public class BaseViewHandler
    {
        public BaseViewHandler(BaseView view) { View = view; }
        public BaseView View { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    public class BaseViewPainter
    {
        public BaseViewPainter(BaseView view) { View = view; }
        public BaseView View { get; private set; }
    }
    public class GridGroupRowPainter : ObjectPainter
    {
        public void DrawGroupRowBackground(DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info) { }
        public Rectangle GetGroupClientBounds(DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info) { return info.Bounds; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    public class GridPainter : DevExpress.XtraGrid.Drawing.BaseViewPainter
    {
        public GridPainter(GridView view) : base(view) { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Handler
{
    public class GridHandler : DevExpress.XtraGrid.Views.Base.Handler.BaseViewHandler
    {
        public GridHandler(GridView view) : base(view) { }
    }
}
