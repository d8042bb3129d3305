// Stand-in for DevExpress.XtraGrid.Views.Grid / .BandedGrid / their ViewInfo and Menu namespaces:
// GridView and BandedGridView over the GridControl's DataGridView (see Grid.cs), options, events,
// hit info and the view-info classes that 022's custom grids subclass (kept as plain data).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum GridMenuType { Column, Group, Footer, Row, User, Summary, AutoFilter }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsView
    {
        public GridAnimationType AnimationType { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DevExpress.XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowPreviewLines { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool ShowBands { get; set; } = true;
        public bool ShowFilterPanel { get; set; }
        public DefaultBoolean ShowFilterPanelMode { get; set; }
        public bool ShowButtonMode { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool AllowHtmlDrawGroups { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
    }
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; public bool ShowGroupSortSummaryItems { get; set; } = true; }
    public class GridOptionsDetail { public bool AllowZoomDetail { get; set; } = true; public bool EnableMasterViewMode { get; set; } = true; public bool ShowDetailTabs { get; set; } = true; public bool SmartDetailExpand { get; set; } = true; public bool EnableDetailToolTip { get; set; } }
    public class GridOptionsCustomization { public bool AllowColumnMoving { get; set; } = true; public bool AllowColumnResizing { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowGroup { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowBandMoving { get; set; } = true; public bool AllowBandResizing { get; set; } = true; public bool AllowQuickHideColumns { get; set; } = true; public bool AllowRowSizing { get; set; } public bool ShowBandsInCustomizationForm { get; set; } = true; }
    public class GridOptionsFilter { public bool UseNewCustomFilterDialog { get; set; } public bool AllowColumnMRUFilterList { get; set; } = true; public bool AllowFilterEditor { get; set; } = true; public bool AllowMRUFilterList { get; set; } = true; public bool AllowFilterIncrementalSearch { get; set; } = true; }
    public class GridOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; public bool MultiSelect { get; set; } public GridMultiSelectMode MultiSelectMode { get; set; } public bool EnableAppearanceHideSelection { get; set; } = true; public bool InvertSelection { get; set; } }
    public class GridOptionsHint { public bool ShowCellHints { get; set; } = true; public bool ShowColumnHeaderHints { get; set; } = true; }

    public class GridViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, GridRowCellState state, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; State = state; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public GridRowCellState State { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public object CellValue { get; internal set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    [Flags] public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, GridFocused = 4, FocusedCell = 8, Dirty = 16, FocusedAndGridFocused = 5 }
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance, GridRowCellState state) { RowHandle = rowHandle; Appearance = appearance; State = state; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public GridRowCellState State { get; private set; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
        public object CellValue { get; internal set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public class RowIndicatorCustomDrawEventArgs : RowObjectCustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, IndicatorObjectInfoArgs info) : base(cache, bounds, appearance, rowHandle, info) { }
        public new IndicatorObjectInfoArgs Info { get { return (IndicatorObjectInfoArgs)base.Info; } }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, GridColumn column, DevExpress.XtraGrid.Drawing.GridColumnInfoArgs info) : base(cache, info?.Bounds ?? Rectangle.Empty, new AppearanceObject()) { Column = column; Info = info; }
        public GridColumn Column { get; private set; }
        public DevExpress.XtraGrid.Drawing.GridColumnInfoArgs Info { get; private set; }
        public ObjectPainter Painter { get { return ObjectPainter.Default; } }
    }
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
    public class CustomDrawFooterCellEventArgs : CustomDrawEventArgs
    {
        public CustomDrawFooterCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) : base(cache, bounds, appearance) { }
        public GridColumn Column { get; set; }
        public object Info { get; set; }
    }
    public class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
        public int RowHandle { get; private set; }
        public int RowHeight { get; set; }
    }
    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);
    public class GridMenuEventArgs : EventArgs
    {
        public GridMenuEventArgs(DevExpress.XtraGrid.Menu.GridViewMenu menu, GridHitInfo hitInfo) : this(GridMenuType.Column, menu, hitInfo, true) { }
        public GridMenuEventArgs(GridMenuType menuType, DevExpress.XtraGrid.Menu.GridViewMenu menu, GridHitInfo hitInfo, bool allow) { MenuType = menuType; Menu = menu; HitInfo = hitInfo; Allow = allow; }
        public GridMenuType MenuType { get; private set; }
        public DevExpress.XtraGrid.Menu.GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; private set; }
        public bool Allow { get; set; }
        public Point Point { get { return HitInfo?.HitPoint ?? Point.Empty; } }
    }
    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, GridMenuEventArgs e);
    public class CalcPreviewTextEventArgs : EventArgs { public int RowHandle { get; set; } public string PreviewText { get; set; } }

    /// <summary>Rows and columns of the grid: a grid view over the GridControl's DataGridView.</summary>
    public class GridView : ColumnView
    {
        private readonly GridColumnCollection fColumns;
        public GridView() : this(null) { }
        public GridView(GridControl grid) : base(grid) { fColumns = CreateColumnCollection(); }
        protected virtual GridColumnCollection CreateColumnCollection() { return new GridColumnCollection(this); }
        public override GridColumnCollection Columns { get { return fColumns; } }
        protected override string ViewName { get { return "GridView"; } }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances PaintAppearance { get { return Appearance; } }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int RowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public int BestFitMaxRowCount { get; set; } = -1;
        public Rectangle CustomizationFormBounds { get; set; }
        public string GroupFormat { get; set; }
        public int GroupCount { get; set; }
        public DevExpress.XtraGrid.GridGroupSummaryItemCollection GroupSummary { get; } = new DevExpress.XtraGrid.GridGroupSummaryItemCollection();
        public List<object> GroupSummarySortInfo { get; } = new List<object>();
        public int FixedLineWidth { get; set; } = 2;
        public int RowSeparatorHeight { get; set; }
        public string ViewCaption { get; set; }
        public string PreviewFieldName { get; set; }
        public GridColumnReadOnlyCollection VisibleColumns { get { var l = new GridColumnReadOnlyCollection(); l.AddRange(GetVisibleColumnsOrdered()); return l; } }
        public GridColumnReadOnlyCollection GroupedColumns { get { return new GridColumnReadOnlyCollection(); } }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowHeightEventHandler CalcRowHeight;
        public event GridMenuEventHandler ShowGridMenu;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler EndGrouping;
        public event EventHandler StartGrouping;
        public event DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler DragObjectDrop;
        public event DevExpress.XtraGrid.Views.Base.DragObjectOverEventHandler DragObjectOver;
        public event EventHandler TopRowChanged;
        public event CustomColumnSortEventHandler CustomColumnGroup;

        private bool fGvAttached;
        internal override void Attach()
        {
            base.Attach();
            var g = Dgv;
            if (g == null || fGvAttached) return;
            fGvAttached = true;
            g.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right || !IsMain) return;
                var hit = CalcHitInfo(e.Location);
                // as DevExpress raises them: a column header's menu is a GridViewColumnMenu of its column, a band header's
                // is a User menu without one (its handler gives it), any other a row's (empty) menu
                var type = hit.InColumn ? GridMenuType.Column : hit.InBandPanel ? GridMenuType.User : GridMenuType.Row;
                var menu = type == GridMenuType.Column ? new DevExpress.XtraGrid.Menu.GridViewColumnMenu(this) { Column = hit.Column } : type == GridMenuType.Row ? new DevExpress.XtraGrid.Menu.GridViewMenu(this) : null;
                var a = new GridMenuEventArgs(type, menu, hit, true);
                ShowGridMenu?.Invoke(this, a);
                PopupMenuShowing?.Invoke(this, a);
                if (a.Allow && a.Menu != null && a.Menu.Items.Count > 0) a.Menu.Show(g, e.Location);
            };
            g.ColumnWidthChanged += (s, e) => { if (IsMain && !Rebuilding && e.Column.Tag is GridColumn c) ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(c)); };
            g.Scroll += (s, e) => { if (IsMain && e.ScrollOrientation == ScrollOrientation.VerticalScroll) TopRowChanged?.Invoke(this, EventArgs.Empty); };
        }
        protected override void ApplyOptions()
        {
            base.ApplyOptions();
            var g = Dgv;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            if (IndicatorWidth > 0) g.RowHeadersWidth = Math.Max(4, IndicatorWidth);
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            if (RowHeight > 0) g.RowTemplate.Height = RowHeight;
            g.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            g.AllowUserToOrderColumns = false;
            g.CellBorderStyle = OptionsView.ShowHorzLines && OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (OptionsView.RowAutoHeight) g.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            if (Appearance.Empty.Options.UseBackColor && Appearance.Empty.BackColor.A == 255) g.BackgroundColor = Appearance.Empty.BackColor;
            if (OptionsView.EnableAppearanceOddRow && Appearance.OddRow.Options.UseBackColor) g.AlternatingRowsDefaultCellStyle.BackColor = Appearance.OddRow.BackColor;
            if (Appearance.Row.Options.UseBackColor) g.RowsDefaultCellStyle.BackColor = Appearance.Row.BackColor;
            if (OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect) g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            if (FocusRectStyle == DrawFocusRectStyle.RowFocus || FocusRectStyle == DrawFocusRectStyle.RowFullFocus) g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        protected internal override RepositoryItem GetCellRepositoryItem(int rowHandle, GridColumn column, bool forEditing)
        {
            var ri = column?.ColumnEdit;
            if (CustomRowCellEdit != null || (forEditing && CustomRowCellEditForEditing != null))
            {
                var e = new CustomRowCellEditEventArgs(rowHandle, column, ri) { CellValue = GetRowCellValue(rowHandle, column) };
                CustomRowCellEdit?.Invoke(this, e);
                if (forEditing) CustomRowCellEditForEditing?.Invoke(this, e);
                ri = e.RepositoryItem;
            }
            return ri;
        }
        protected override void OnCellStyle(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            if (Appearance.Row.Options.UseBackColor || Appearance.Row.Options.UseForeColor) appearance.Assign(Appearance.Row);
            base.OnCellStyle(rowHandle, column, appearance);
            var state = rowHandle == FocusedRowHandle ? GridRowCellState.Focused : GridRowCellState.Default;
            RowStyle?.Invoke(this, new RowStyleEventArgs(rowHandle, appearance, state));
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, state, appearance) { CellValue = GetRowCellValue(rowHandle, column) });
        }
        protected override bool RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { if (CustomDrawCell == null) return false; CustomDrawCell(this, e); return true; }
        protected override bool HasCustomDrawCell { get { return CustomDrawCell != null; } }
        protected override void RaiseCustomDrawRowIndicator(RowIndicatorCustomDrawEventArgs e) { CustomDrawRowIndicator?.Invoke(this, e); }

        public GridHitInfo CalcHitInfo(Point pt) { return CalcHitInfoCore(pt); }
        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfoCore(new Point(x, y)); }
        protected override GridHitInfo CreateHitInfo() { return new GridHitInfo(); }
        public void BestFitColumns() { Dgv?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); }
        public void BestFitColumns(bool useRowCount) { BestFitColumns(); }
        public void InvalidateRows() { Dgv?.Invalidate(); }
        public new GridViewInfo GetViewInfo() { return base.GetViewInfo() as GridViewInfo; }
        public string GetGroupRowDisplayText(int rowHandle) { return ""; }
        public int GetChildRowHandle(int rowHandle, int childIndex) { return GridControl.InvalidRowHandle; }
        public int GetChildRowCount(int rowHandle) { return 0; }
        public int GetParentRowHandle(int rowHandle) { return GridControl.InvalidRowHandle; }
        public bool GetRowExpanded(int rowHandle) { return false; }
        public void SetRowExpanded(int rowHandle, bool expanded) { }
        public void ShowCustomization() { }
        public void HideCustomization() { }
        public void ClearSorting() { SortInfo.Clear(); foreach (GridColumn c in Columns) c.SortOrder = ColumnSortOrder.None; }
        public void ClearGrouping() { }
        public void ExpandMasterRow(int rowHandle) { }
        public void CollapseMasterRow(int rowHandle) { }
        public void CopyToClipboard() { var d = Dgv?.GetClipboardContent(); if (d != null) Clipboard.SetDataObject(d); }
        public void ShowFilterEditor(GridColumn column) { }
        public void FocusInvalidRow() { }
        internal void RaiseEndGrouping() { EndGrouping?.Invoke(this, EventArgs.Empty); }
        internal void RaiseDragObjectDrop(DevExpress.XtraGrid.Views.Base.DragObjectDropEventArgs e) { DragObjectDrop?.Invoke(this, e); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnButton, ColumnFilterButton, ColumnPanel, RowCell, RowIndicator, RowGroupButton, Row, RowPreview, RowDetail, RowDetailIndicator, EmptyRow, GroupPanel, GroupPanelColumn, Footer, CellButton, CustomizationForm, FilterPanel, VScrollBar, HScrollBar, MasterTabPageHeader, Band, BandPanel, BandEdge, BandButton, BandCustomizationForm }

    /// <summary>What lies at a point of a grid view.</summary>
    public class GridHitInfo
    {
        public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        public BaseView View { get; set; }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InDataRow { get { return InRow && RowHandle >= 0; } }
        public bool InGroupRow { get { return false; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
        public bool InColumnPanel { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel; } }
        public bool InFilterPanel { get { return HitTest == GridHitTest.FilterPanel; } }
        public bool InGroupPanel { get { return HitTest == GridHitTest.GroupPanel; } }
        public bool InFooter { get { return HitTest == GridHitTest.Footer; } }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
        public bool InBandPanel { get { return HitTest == GridHitTest.Band || HitTest == GridHitTest.BandPanel; } }
        public bool InIndicator { get { return HitTest == GridHitTest.RowIndicator; } }
    }

    public enum GridColumnInfoType { Column, Indicator, EmptyColumn, MoreButton, BehindColumn, SeparatorColumn }

    /// <summary>Layout data of a grid's rows and cells (kept for the custom view-info subclasses).</summary>
    public class GridCellInfo
    {
        public static readonly GridCellInfo EmptyCellInfo = new GridCellInfo(null, (GridDataRowInfo)null, Rectangle.Empty);
        public GridCellInfo(DevExpress.XtraGrid.Drawing.GridColumnInfoArgs columnInfo, GridDataRowInfo rowInfo, Rectangle bounds) { ColumnInfo = columnInfo; RowInfo = rowInfo; Bounds = bounds; }
        public GridCellInfo(DevExpress.XtraGrid.Drawing.GridColumnInfoArgs columnInfo, GridColumn column, Rectangle bounds) { ColumnInfo = columnInfo; fColumn = column; Bounds = bounds; }
        private GridColumn fColumn;
        public Rectangle Bounds { get; set; }
        public Rectangle CellValueRect;
        public Rectangle CellButtonRect;
        public GridDataRowInfo RowInfo { get; set; }
        public DevExpress.XtraGrid.Drawing.GridColumnInfoArgs ColumnInfo { get; set; }
        public GridColumn Column { get { return fColumn ?? ColumnInfo?.Column; } }
        public object CellValue { get; set; }
        public int RowHandle { get { return RowInfo?.RowHandle ?? fRowHandle; } set { fRowHandle = value; } }
        private int fRowHandle = GridControl.InvalidRowHandle;
        public bool IsDataCell { get { return Column != null && RowHandle >= 0; } }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo ViewInfo { get; set; }
        public GridRowCellState State { get; set; }
        public object Editor { get; set; }
    }
    public class GridMergedCellInfo : GridCellInfo
    {
        public GridMergedCellInfo(DevExpress.XtraGrid.Drawing.GridColumnInfoArgs ci, GridDataRowInfo ri, Rectangle bounds) : base(ci, ri, bounds) { }
    }
    public class GridCellInfoCollection : List<GridCellInfo> { }
    public class GridRowInfo
    {
        public int RowHandle { get; set; }
        public Rectangle Bounds { get; set; }
        public Rectangle IndentRect { get; set; }
        public Rectangle PreviewBounds { get; set; }
        public object RowKey { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        public bool IsSpecialRow { get; set; }
        public bool MasterRowExpanded { get; set; }
        public int RowLineHeight { get; set; } = 18;
        public int VisibleIndex { get; set; }
    }
    public class GridGroupRowInfo : DevExpress.Utils.Drawing.ObjectInfoArgs
    {
        public string GroupText { get; set; }
        public bool IsGroupRow { get { return true; } }
        public Rectangle ButtonBounds { get; set; }
        public int RowHandle { get; set; }
        public bool GroupExpanded { get; set; }
        public GridColumn Column { get; set; }
    }
    public class GridDataRowInfo : GridRowInfo
    {
        public GridCellInfoCollection Cells { get; } = new GridCellInfoCollection();
    }
    public class GridColumnsInfo : List<DevExpress.XtraGrid.Drawing.GridColumnInfoArgs>
    {
        public DevExpress.XtraGrid.Drawing.GridColumnInfoArgs this[GridColumn column] { get { return FindColumnInfo(column); } }
        public DevExpress.XtraGrid.Drawing.GridColumnInfoArgs FindColumnInfo(GridColumn column) { foreach (var c in this) if (c.Column == column) return c; return null; }
    }
    public class ViewRects
    {
        public Rectangle Bounds { get; set; }
        public Rectangle Client { get; set; }
        public Rectangle Rows { get; set; }
        public Rectangle ColumnPanel { get; set; }
        public Rectangle BandPanel { get; set; }
        public Rectangle IndicatorBounds { get; set; }
        public int RowsTotalHeight { get; set; }
        public Rectangle Footer { get; set; }
    }

    /// <summary>View info of a GridView (layout data only: the DataGridView does the drawing).</summary>
    public class GridViewInfo : DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo
    {
        public GridViewInfo(GridView gridView) : base(gridView) { }
        public new GridView View { get { return (GridView)base.View; } }
        public GridColumnsInfo ColumnsInfo { get; } = new GridColumnsInfo();
        public List<GridRowInfo> RowsInfo { get; } = new List<GridRowInfo>();
        public ViewRects ViewRects { get; } = new ViewRects();
        public GridViewAppearances PaintAppearance { get { return View?.Appearance ?? new GridViewAppearances(); } }
        public bool HasFixedLeft { get { return false; } }
        public bool HasFixedRight { get { return false; } }
        public GridColumn FixedRightColumn { get { return null; } }
        public bool ShowDetailButtons { get { return false; } }
        public Size DetailButtonSize { get { return new Size(11, 11); } }
        public int ColumnRowHeight { get { return 20; } }
        public virtual GridHitInfo CalcHitInfo(Point pt) { return View?.CalcHitInfo(pt) ?? new GridHitInfo(); }
        public GridCellInfo GetGridCellInfo(GridHitInfo hit) { return hit == null || hit.Column == null ? null : new GridCellInfo(null, hit.Column, Rectangle.Empty) { RowHandle = hit.RowHandle, CellValue = View.GetRowCellValue(hit.RowHandle, hit.Column) }; }
        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column) { return column == null ? null : new GridCellInfo(null, column, Rectangle.Empty) { RowHandle = rowHandle, CellValue = View.GetRowCellValue(rowHandle, column) }; }
        public GridDataRowInfo GetGridRowInfo(int rowHandle) { return new GridDataRowInfo { RowHandle = rowHandle, RowKey = View?.GetRow(rowHandle) }; }
        protected virtual GridCellInfo CreateCellInfo(GridDataRowInfo ri, DevExpress.XtraGrid.Drawing.GridColumnInfoArgs ci) { return new GridCellInfo(ci, ri, Rectangle.Empty); }
        protected virtual void CalcRowCellsDrawInfo(GridDataRowInfo ri, GridColumnsInfo columnsInfo) { }
        protected virtual void CalcRowCellDrawInfo(GridDataRowInfo ri, DevExpress.XtraGrid.Drawing.GridColumnInfoArgs ci, GridCellInfo cell, DevExpress.XtraGrid.Drawing.GridColumnInfoArgs nextColumn, bool calcEditInfo) { }
        protected virtual void CalcRowCellDrawInfoCore(GridDataRowInfo ri, DevExpress.XtraGrid.Drawing.GridColumnInfoArgs ci, GridCellInfo cell, DevExpress.XtraGrid.Drawing.GridColumnInfoArgs nextColumn, bool calcEditInfo) { }
        protected bool IsFixedLeft(DevExpress.XtraGrid.Drawing.GridColumnInfoArgs ci) { return ci?.Column?.Fixed == FixedStyle.Left; }
        protected bool IsFixedRight(DevExpress.XtraGrid.Drawing.GridColumnInfoArgs ci) { return ci?.Column?.Fixed == FixedStyle.Right; }
        protected Rectangle UpdateFixedRange(Rectangle r, DevExpress.XtraGrid.Drawing.GridColumnInfoArgs ci) { return r; }
        protected void AddVCellLine(GridCellInfo cell, Rectangle r, AppearanceObject appearance) { }
        protected void AddHCellLine(GridCellInfo cell, Rectangle r, AppearanceObject appearance) { }
        protected void CreateCellEditViewInfo(GridCellInfo cell, bool calc) { }
        /// <summary>Lays out the column headers and the rows area as the DataGridView shows them.</summary>
        public override void CalcViewInfo()
        {
            ColumnsInfo.Clear();
            var g = View?.GridControl?.InnerGrid;
            if (g == null) return;
            foreach (var c in View.GetVisibleColumnsOrdered())
            {
                var dc = c.DgvColumn?.DataGridView == g ? c.DgvColumn : null;
                ColumnsInfo.Add(new DevExpress.XtraGrid.Drawing.GridColumnInfoArgs(c) { Caption = c.GetTextCaption(), Bounds = dc != null && g.ColumnHeadersVisible ? g.GetCellDisplayRectangle(dc.Index, -1, false) : Rectangle.Empty });
            }
            int top = g.ColumnHeadersVisible ? g.ColumnHeadersHeight : 0;
            ViewRects.Bounds = ViewRects.Client = g.ClientRectangle;
            ViewRects.ColumnPanel = new Rectangle(0, 0, g.ClientSize.Width, top);
            ViewRects.Rows = new Rectangle(0, top, g.ClientSize.Width, Math.Max(0, g.ClientSize.Height - top));
            ViewRects.RowsTotalHeight = g.Rows.GetRowsHeight(DataGridViewElementStates.Displayed);
        }
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    public class GridColumnInfoArgsInfo
    {
        public int StartRow { get; set; }
        public int RowCount { get; set; } = 1;
        public int CellIndex { get; set; }
        public bool AllowRightBorder { get; set; } = true;
        public bool AllowBottomBorder { get; set; } = true;
        public bool BottomColumn { get; set; } = true;
    }
    /// <summary>Header/cell column layout data.</summary>
    public class GridColumnInfoArgs : DevExpress.Utils.Drawing.HeaderObjectInfoArgs
    {
        public GridColumnInfoArgs(GridColumn column) { Column = column; }
        public GridColumnInfoArgs(GraphicsCache cache, GridColumn column) : this(column) { Cache = cache; }
        public GridColumn Column { get; private set; }
        public GridColumnInfoType Type { get; set; }
        public GridColumnInfoArgsInfo Info { get; } = new GridColumnInfoArgsInfo();
        public bool CustomizationForm { get; set; }
    }
    public class GridBandInfoArgs : DevExpress.Utils.Drawing.HeaderObjectInfoArgs
    {
        public GridBandInfoArgs(GridBand band) { Band = band; }
        public GridBand Band { get; private set; }
        public GridBandInfoCollection Children { get; } = new GridBandInfoCollection();
    }
    public class GridBandInfoCollection : List<GridBandInfoArgs>
    {
        public GridBandInfoArgs this[GridBand band] { get { foreach (var b in this) if (b.Band == band) return b; return null; } }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>The grid's context menu.</summary>
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; private set; }
        public void Init(GridHitInfo hitInfo) { }
        public void Init(GridColumn column) { if (this is GridViewColumnMenu cm) cm.Column = column; }
        public void Show(Point pt) { if (View?.GridControl != null) Show(View.GridControl.InnerGrid, pt); }
        public new void Show(Control control, Point pt) { base.Show(control, pt); }
        public void Remove(DXMenuItem item) { Items.Remove(item); }
    }
    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view) : base(view) { }
        public GridColumn Column { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridInfoRegistrator : DevExpress.XtraGrid.Registrator.GridInfoRegistrator
    {
        public override string ViewName { get { return "BandedGridView"; } }
        public override DevExpress.XtraGrid.Views.Base.BaseView CreateView(DevExpress.XtraGrid.GridControl grid) { return new BandedGridView(grid); }
        public override DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo CreateViewInfo(DevExpress.XtraGrid.Views.Base.BaseView view) { return new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridViewInfo(view as BandedGridView); }
    }

    public class OptionsBand
    {
        public bool AllowHotTrack { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowPress { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool AllowHide { get; set; } = true;
    }

    /// <summary>A column group with a caption over its columns.</summary>
    public class GridBand : Component
    {
        private bool fVisible = true;
        private string fCaption;
        public GridBand() { Columns = new GridBandColumnCollection(this); Children = new GridBandCollection(null, this); }
        public BandedGridView View { get; internal set; }
        public GridBand ParentBand { get; internal set; }
        public string Name { get; set; } = "";
        public string Caption { get { return fCaption; } set { fCaption = value; View?.OnColumnsChanged(); } }
        public string CustomizationCaption { get; set; }
        public GridBandColumnCollection Columns { get; private set; }
        public GridBandCollection Children { get; private set; }
        public bool Visible { get { return fVisible; } set { fVisible = value; View?.OnColumnsChanged(); } }
        public int VisibleIndex { get { return View != null ? View.Bands.IndexOf(this) : -1; } set { } }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int RowCount { get; set; } = 1;
        public int BandLevel { get { int l = 0; var p = ParentBand; while (p != null) { l++; p = p.ParentBand; } return l; } }
        public bool ReallyVisible { get { var b = this; while (b != null) { if (!b.Visible) return false; b = b.ParentBand; } return true; } }
        public DevExpress.XtraGrid.Columns.FixedStyle Fixed { get; set; }
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public StringAlignment ImageAlignment { get; set; }
        public string ToolTip { get; set; }
        public bool HasChildren { get { return Children.Count > 0; } }
        public int Index { get { return View != null ? View.Bands.IndexOf(this) : -1; } }
        public GridBand RootBand { get { var b = this; while (b.ParentBand != null) b = b.ParentBand; return b; } }
        public string GetTextCaption() { return Caption; }
        public void Dispose(bool d) { }
    }

    public class GridBandColumnCollection : IEnumerable<BandedGridColumn>
    {
        private readonly GridBand fBand;
        private readonly List<BandedGridColumn> fList = new List<BandedGridColumn>();
        internal GridBandColumnCollection(GridBand band) { fBand = band; }
        public BandedGridColumn this[int index] { get { return fList[index]; } }
        public int Count { get { return fList.Count; } }
        public void Add(BandedGridColumn column) { if (column.OwnerBand != null && column.OwnerBand != fBand) column.OwnerBand.Columns.Remove(column); column.OwnerBand = fBand; if (!fList.Contains(column)) fList.Add(column); fBand.View?.OnColumnsChanged(); }
        public void Insert(int index, BandedGridColumn column) { column.OwnerBand = fBand; fList.Remove(column); fList.Insert(Math.Min(index, fList.Count), column); fBand.View?.OnColumnsChanged(); }
        public void Remove(BandedGridColumn column) { fList.Remove(column); if (column.OwnerBand == fBand) column.OwnerBand = null; fBand.View?.OnColumnsChanged(); }
        public void Clear() { foreach (var c in fList) c.OwnerBand = null; fList.Clear(); fBand.View?.OnColumnsChanged(); }
        public int IndexOf(BandedGridColumn c) { return fList.IndexOf(c); }
        public bool Contains(BandedGridColumn c) { return fList.Contains(c); }
        public int VisibleColumnCount { get { int n = 0; foreach (var c in fList) if (c.Visible) n++; return n; } }
        public IEnumerator<BandedGridColumn> GetEnumerator() { return fList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return fList.GetEnumerator(); }
    }

    public class GridBandCollection : IEnumerable<GridBand>
    {
        private readonly BandedGridView fView;
        private readonly GridBand fParent;
        private readonly List<GridBand> fList = new List<GridBand>();
        public GridBandCollection(BandedGridView view, GridBand parent) { fView = view; fParent = parent; }
        public GridBand this[int index] { get { return index >= 0 && index < fList.Count ? fList[index] : null; } }
        public GridBand this[string name] { get { foreach (var b in fList) if (b.Name == name) return b; return null; } }
        public int Count { get { return fList.Count; } }
        public int VisibleBandCount { get { int n = 0; foreach (var b in fList) if (b.Visible) n++; return n; } }
        private BandedGridView View { get { return fView ?? fParent?.View; } }
        public GridBand Add() { var b = new GridBand(); Add(b); return b; }
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; Add(b); return b; }
        public void Add(GridBand band) { band.View = View; band.ParentBand = fParent; fList.Add(band); View?.OnColumnsChanged(); }
        public void AddRange(GridBand[] bands) { foreach (var b in bands) { b.View = View; b.ParentBand = fParent; fList.Add(b); foreach (var c in b.Columns) c.View = View; } View?.OnColumnsChanged(); }
        public void Insert(int index, GridBand band) { band.View = View; band.ParentBand = fParent; fList.Insert(Math.Min(index, fList.Count), band); View?.OnColumnsChanged(); }
        public void Remove(GridBand band) { fList.Remove(band); View?.OnColumnsChanged(); }
        public void RemoveAt(int index) { fList.RemoveAt(index); View?.OnColumnsChanged(); }
        public void Clear() { fList.Clear(); View?.OnColumnsChanged(); }
        public int IndexOf(GridBand band) { return fList.IndexOf(band); }
        public bool Contains(GridBand band) { return fList.Contains(band); }
        public GridBand FirstVisibleBand { get { foreach (var b in fList) if (b.Visible) return b; return null; } }
        public GridBand LastVisibleBand { get { for (int i = fList.Count - 1; i >= 0; i--) if (fList[i].Visible) return fList[i]; return null; } }
        public IEnumerator<GridBand> GetEnumerator() { return fList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return fList.GetEnumerator(); }
        internal void Sync(BandedGridView v) { foreach (var b in fList) { b.View = v; b.Children.Sync(v); } }
    }

    public class BandedGridColumn : GridColumn
    {
        private GridBand fOwnerBand;
        public GridBand OwnerBand { get { return fOwnerBand; } set { if (fOwnerBand == value) return; var old = fOwnerBand; fOwnerBand = value; if (old != null && old.Columns.Contains(this)) old.Columns.Remove(this); if (value != null && !value.Columns.Contains(this)) value.Columns.Add(this); } }
        public int RowIndex { get; set; }
        public int RowCount { get; set; } = 1;
        public bool AutoFillDown { get; set; }
        public int ColVIndex { get { return fOwnerBand != null ? fOwnerBand.Columns.IndexOf(this) : -1; } set { } }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        public BandedGridColumnCollection(ColumnView view) : base(view) { }
        public new BandedGridColumn this[int index] { get { return (BandedGridColumn)base[index]; } }
        public new BandedGridColumn this[string fieldName] { get { return (BandedGridColumn)base[fieldName]; } }
        public new BandedGridColumn ColumnByFieldName(string fieldName) { return (BandedGridColumn)base.ColumnByFieldName(fieldName); }
        public new BandedGridColumn ColumnByName(string name) { return (BandedGridColumn)base.ColumnByName(name); }
        public void AddRange(BandedGridColumn[] columns) { base.AddRange(columns); }
        public new BandedGridColumn AddField(string fieldName) { return (BandedGridColumn)base.AddField(fieldName); }
        public new BandedGridColumn AddVisible(string fieldName) { return (BandedGridColumn)base.AddVisible(fieldName); }
        public new BandedGridColumn AddVisible(string fieldName, string caption) { return (BandedGridColumn)base.AddVisible(fieldName, caption); }
        public new IEnumerator<BandedGridColumn> GetEnumerator() { foreach (GridColumn c in List) yield return (BandedGridColumn)c; }
    }

    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(GridBand band) { Band = band; }
        public GridBand Band { get; private set; }
    }
    public delegate void BandEventHandler(object sender, BandEventArgs e);
    public class BandHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public BandHeaderCustomDrawEventArgs(GraphicsCache cache, GridBand band, DevExpress.XtraGrid.Drawing.GridBandInfoArgs info) : base(cache, info?.Bounds ?? Rectangle.Empty, new AppearanceObject()) { Band = band; Info = info; }
        public GridBand Band { get; private set; }
        public DevExpress.XtraGrid.Drawing.GridBandInfoArgs Info { get; private set; }
        public ObjectPainter Painter { get { return ObjectPainter.Default; } }
    }
    public delegate void BandHeaderCustomDrawEventHandler(object sender, BandHeaderCustomDrawEventArgs e);

    /// <summary>A grid view whose columns sit in bands; the band caption heads its first column.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() : this(null) { }
        public BandedGridView(GridControl grid) : base(grid) { Bands = new GridBandCollection(this, null); }
        protected override GridColumnCollection CreateColumnCollection() { return new BandedGridColumnCollection(this); }
        protected internal override GridColumn CreateColumnCore() { return new BandedGridColumn(); }
        public new BandedGridColumnCollection Columns { get { return (BandedGridColumnCollection)base.Columns; } }
        protected override string ViewName { get { return "BandedGridView"; } }
        public GridBandCollection Bands { get; private set; }
        public int MinBandPanelRowCount { get; set; } = 1;
        public int BandPanelRowHeight { get; set; } = -1;
        public bool HasFixedLeft { get { foreach (var b in Bands) if (b.Fixed == FixedStyle.Left) return true; return false; } }
        public GridBand FixedLeftBand { get { foreach (var b in Bands) if (b.Fixed == FixedStyle.Left) return b; return null; } }
        public event BandHeaderCustomDrawEventHandler CustomDrawBandHeader;
        public event BandEventHandler BandWidthChanged;
        public void InvalidateBandHeader(GridBand band) { Dgv?.Invalidate(); }
        public new BandedGridHitInfo CalcHitInfo(Point pt) { return (BandedGridHitInfo)CalcHitInfoCore(pt); }
        public new BandedGridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }
        protected override GridHitInfo CreateHitInfo() { return new BandedGridHitInfo(); }
        // the top line of a header under its band's caption is the band's header, as the band panel over DevExpress's column headers
        internal override GridHitInfo CalcHitInfoCore(Point pt)
        {
            var h = (BandedGridHitInfo)base.CalcHitInfoCore(pt);
            var band = h.Column?.OwnerBand;
            if (h.InColumn && band != null && band.OptionsBand.ShowCaption && !string.IsNullOrEmpty(band.Caption) && pt.Y < (Dgv.ColumnHeadersDefaultCellStyle.Font ?? Dgv.Font).Height + 4) { h.Column = null; h.Band = band; h.HitTest = BandedGridHitTest.Band; }
            return h;
        }
        public new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridViewInfo GetViewInfo() { return base.GetViewInfo() as DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridViewInfo; }

        protected internal override List<GridColumn> GetVisibleColumnsOrdered()
        {
            Bands.Sync(this);
            var l = new List<GridColumn>();
            foreach (var b in Bands) Collect(b, l);
            return l;
        }
        private static void Collect(GridBand b, List<GridColumn> l)
        {
            if (!b.Visible) return;
            foreach (var c in b.Columns) if (c.Visible) l.Add(c);
            foreach (var ch in b.Children) Collect(ch, l);
        }
        protected override string HeaderTextOf(GridColumn c)
        {
            var text = base.HeaderTextOf(c);
            var bc = c as BandedGridColumn;
            var band = bc?.OwnerBand;
            if (band != null && band.OptionsBand.ShowCaption && !string.IsNullOrEmpty(band.Caption) && band.Columns.Count > 0)
            {
                BandedGridColumn first = null;
                foreach (var x in band.Columns) if (x.Visible) { first = x; break; }
                if (first == bc) return band.Caption + (string.IsNullOrEmpty(text) ? "" : Environment.NewLine + text);
            }
            return text;
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class BandedGridPainterInfo { public int CurrentSizerPos { get { return -1; } } }
    public enum BandedGridHitTest { None, Column, ColumnEdge, ColumnButton, ColumnFilterButton, ColumnPanel, RowCell, RowIndicator, RowGroupButton, Row, RowPreview, RowDetail, RowDetailIndicator, EmptyRow, GroupPanel, GroupPanelColumn, Footer, CellButton, CustomizationForm, FilterPanel, VScrollBar, HScrollBar, MasterTabPageHeader, Band, BandPanel, BandEdge, BandButton, BandCustomizationForm }
    public class BandedGridHitInfo : GridHitInfo
    {
        public new BandedGridHitTest HitTest { get { return (BandedGridHitTest)(int)base.HitTest; } set { base.HitTest = (GridHitTest)(int)value; } }
        public new BandedGridColumn Column { get { return base.Column as BandedGridColumn; } set { base.Column = value; } }
        private GridBand fBand;
        public GridBand Band { get { return fBand ?? (Column as BandedGridColumn)?.OwnerBand; } set { fBand = value; } }
    }
    public class BandedGridViewInfo : GridViewInfo
    {
        public BandedGridViewInfo(BandedGridView view) : base(view) { }
        public new BandedGridView View { get { return (BandedGridView)base.View; } }
        public DevExpress.XtraGrid.Drawing.GridBandInfoCollection BandsInfo { get; } = new DevExpress.XtraGrid.Drawing.GridBandInfoCollection();
        public GridBand FixedLeftBand { get { return View?.FixedLeftBand; } }
        public BandedGridPainterInfo Painter { get; } = new BandedGridPainterInfo();
        public new BandedGridHitInfo CalcHitInfo(Point pt) { return View?.CalcHitInfo(pt) ?? new BandedGridHitInfo(); }
        /// <summary>Each visible band, nested ones among their parent's children, over the headers of its columns.</summary>
        public override void CalcViewInfo()
        {
            base.CalcViewInfo();
            BandsInfo.Clear();
            if (View != null) foreach (var b in View.Bands) if (b.Visible) BandsInfo.Add(BandInfo(b));
        }
        private DevExpress.XtraGrid.Drawing.GridBandInfoArgs BandInfo(GridBand band)
        {
            var bi = new DevExpress.XtraGrid.Drawing.GridBandInfoArgs(band) { Caption = band.Caption };
            var r = Rectangle.Empty;
            foreach (var c in band.Columns) { var ci = ColumnsInfo[c]; if (ci != null && !ci.Bounds.IsEmpty) r = r.IsEmpty ? ci.Bounds : Rectangle.Union(r, ci.Bounds); }
            foreach (var ch in band.Children) if (ch.Visible) { var ci = BandInfo(ch); bi.Children.Add(ci); if (!ci.Bounds.IsEmpty) r = r.IsEmpty ? ci.Bounds : Rectangle.Union(r, ci.Bounds); }
            bi.Bounds = r;
            return bi;
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.Drawing
{
    public class BandedGridPainter : DevExpress.XtraGrid.Views.Grid.Drawing.GridPainter
    {
        public BandedGridPainter(BandedGridView view) : base(view) { }
    }
}
