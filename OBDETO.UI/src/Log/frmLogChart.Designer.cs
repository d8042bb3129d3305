#pragma warning disable 1591

namespace OBDETO.UI.Log {
    partial class frmLogChart {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogChart));
            this.ctrlLogChart1 = new OBDETO.UI.Log.ctrlLogChart();
            this.bShowPaneLeft = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bsiAddToGroup = new DevExpress.XtraBars.BarSubItem();
            this.bbiAddToNewGroup = new DevExpress.XtraBars.BarButtonItem();
            this.barlistGroups = new DevExpress.XtraBars.BarListItem();
            this.bbiResetGroup = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRenameGroup = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.bciShowHotTrackedY = new DevExpress.XtraBars.BarCheckItem();
            this.bciRangeBreaks = new DevExpress.XtraBars.BarCheckItem();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dpanelSeries = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gcSeries = new DevExpress.XtraGrid.GridControl();
            this.bsSeries = new System.Windows.Forms.BindingSource(this.components);
            this.gvSeries = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecloser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFeeder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoICB_Groups = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colFieldIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imgsColumns = new DevExpress.Utils.ImageCollection(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.dpanelArrangement = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.tlSeries = new DevExpress.XtraTreeList.TreeList();
            this.tcolName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcolRecloser = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcolFeeder = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcolBand = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcolColor = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcolMinHeight = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcolPosition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bsGroups = new System.Windows.Forms.BindingSource(this.components);
            this.bbiCheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUncheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiNewGroup = new DevExpress.XtraBars.BarButtonItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.popupGridMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupTreeMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.dpanelSeries.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICB_Groups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).BeginInit();
            this.dpanelArrangement.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupTreeMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlLogChart1
            // 
            this.ctrlLogChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlLogChart1.Location = new System.Drawing.Point(274, 27);
            this.ctrlLogChart1.Name = "ctrlLogChart1";
            this.ctrlLogChart1.Size = new System.Drawing.Size(510, 511);
            this.ctrlLogChart1.TabIndex = 0;
            // 
            // bShowPaneLeft
            // 
            this.bShowPaneLeft.AllowFocus = false;
            this.bShowPaneLeft.Image = global::OBDETO.UI.Properties.Resources.show_left_arrow_8;
            this.bShowPaneLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.bShowPaneLeft.Location = new System.Drawing.Point(207, -21);
            this.bShowPaneLeft.Margin = new System.Windows.Forms.Padding(1);
            this.bShowPaneLeft.MaximumSize = new System.Drawing.Size(14, 0);
            this.bShowPaneLeft.Name = "bShowPaneLeft";
            this.bShowPaneLeft.Size = new System.Drawing.Size(14, 0);
            this.bShowPaneLeft.TabIndex = 7;
            this.bShowPaneLeft.TabStop = false;
            this.bShowPaneLeft.ToolTip = "Show navigation panel";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiExport,
            this.bbiCheckAll,
            this.bbiUncheckAll,
            this.bbiDelete,
            this.bbiAddToNewGroup,
            this.bsiAddToGroup,
            this.barlistGroups,
            this.bbiResetGroup,
            this.bbiMoveUp,
            this.bbiMoveDown,
            this.bbiRenameGroup,
            this.bbiNewGroup,
            this.bciShowHotTrackedY,
            this.bciRangeBreaks});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 21;
            this.barManager1.StatusBar = this.bar3;
            this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
            this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiAddToGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiResetGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRenameGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciShowHotTrackedY, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciRangeBreaks),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport, true)});
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // bsiAddToGroup
            // 
            this.bsiAddToGroup.Caption = "Set group...";
            this.bsiAddToGroup.Id = 10;
            this.bsiAddToGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddToNewGroup, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barlistGroups, true)});
            this.bsiAddToGroup.Name = "bsiAddToGroup";
            // 
            // bbiAddToNewGroup
            // 
            this.bbiAddToNewGroup.Caption = "Add to new group";
            this.bbiAddToNewGroup.Id = 9;
            this.bbiAddToNewGroup.Name = "bbiAddToNewGroup";
            this.bbiAddToNewGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddToNewGroup_ItemClick);
            // 
            // barlistGroups
            // 
            this.barlistGroups.Caption = "barListItem1";
            this.barlistGroups.Id = 11;
            this.barlistGroups.Name = "barlistGroups";
            this.barlistGroups.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barlistGroups_ListItemClick);
            // 
            // bbiResetGroup
            // 
            this.bbiResetGroup.Caption = "Clear group";
            this.bbiResetGroup.Id = 13;
            this.bbiResetGroup.Name = "bbiResetGroup";
            this.bbiResetGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiResetGroup_ItemClick);
            // 
            // bbiRenameGroup
            // 
            this.bbiRenameGroup.Caption = "Rename";
            this.bbiRenameGroup.Glyph = global::OBDETO.UI.Properties.Resources.rename_16;
            this.bbiRenameGroup.Id = 16;
            this.bbiRenameGroup.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F2)));
            this.bbiRenameGroup.Name = "bbiRenameGroup";
            this.bbiRenameGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRenameGroup_ItemClick);
            // 
            // bbiMoveUp
            // 
            this.bbiMoveUp.Caption = "Move up";
            this.bbiMoveUp.Glyph = global::OBDETO.UI.Properties.Resources.move_node_up_16;
            this.bbiMoveUp.Id = 14;
            this.bbiMoveUp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
            this.bbiMoveUp.Name = "bbiMoveUp";
            this.bbiMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMoveUp_ItemClick);
            // 
            // bbiMoveDown
            // 
            this.bbiMoveDown.Caption = "Move down";
            this.bbiMoveDown.Glyph = global::OBDETO.UI.Properties.Resources.node_down_16;
            this.bbiMoveDown.Id = 15;
            this.bbiMoveDown.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
            this.bbiMoveDown.Name = "bbiMoveDown";
            this.bbiMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMoveDown_ItemClick);
            // 
            // bciShowHotTrackedY
            // 
            this.bciShowHotTrackedY.Caption = "Y hover";
            this.bciShowHotTrackedY.Glyph = global::OBDETO.UI.Properties.Resources.y_hottrack;
            this.bciShowHotTrackedY.Id = 19;
            this.bciShowHotTrackedY.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control))));
            this.bciShowHotTrackedY.Name = "bciShowHotTrackedY";
            this.bciShowHotTrackedY.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowHotTrackedY_CheckedChanged);
            // 
            // bciRangeBreaks
            // 
            this.bciRangeBreaks.Caption = "Breaks";
            this.bciRangeBreaks.Glyph = global::OBDETO.UI.Properties.Resources.show_breaks;
            this.bciRangeBreaks.Id = 20;
            this.bciRangeBreaks.Name = "bciRangeBreaks";
            this.bciRangeBreaks.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciRangeBreaks_CheckedChanged);
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export";
            this.bbiExport.Glyph = global::OBDETO.UI.Properties.Resources.export_16;
            this.bbiExport.Id = 1;
            this.bbiExport.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control))));
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            this.bar3.Visible = false;
            // 
            // dockManager1
            // 
            this.dockManager1.DockingOptions.CloseActiveTabOnly = false;
            this.dockManager1.DockingOptions.FloatOnDblClick = false;
            this.dockManager1.DockingOptions.HideImmediatelyOnAutoHide = true;
            this.dockManager1.DockingOptions.ShowAutoHideButton = false;
            this.dockManager1.DockingOptions.ShowCloseButton = false;
            this.dockManager1.DockingOptions.ShowMaximizeButton = false;
            this.dockManager1.DockModeVS2005FadeFramesCount = 0;
            this.dockManager1.DockModeVS2005FadeSpeed = 0;
            this.dockManager1.Form = this;
            this.dockManager1.LayoutVersion = "2";
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1});
            this.dockManager1.SerializationOptions.RestoreDockPanelsText = false;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManager1.BeforeLoadLayout += new DevExpress.Utils.LayoutAllowEventHandler(this.dockManager1_BeforeLoadLayout);
            this.dockManager1.Sizing += new DevExpress.XtraBars.Docking.SizingEventHandler(this.dockManager1_Sizing);
            // 
            // panelContainer1
            // 
            this.panelContainer1.Controls.Add(this.dpanelSeries);
            this.panelContainer1.Controls.Add(this.dpanelArrangement);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainer1.DockVertical = DevExpress.Utils.DefaultBoolean.False;
            this.panelContainer1.ID = new System.Guid("cd7eb431-c78b-470d-84ba-5fa99f78ce66");
            this.panelContainer1.Location = new System.Drawing.Point(0, 27);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.Size = new System.Drawing.Size(274, 511);
            this.panelContainer1.Text = "panelContainer1";
            // 
            // dpanelSeries
            // 
            this.dpanelSeries.Controls.Add(this.dockPanel1_Container);
            this.dpanelSeries.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpanelSeries.DockVertical = DevExpress.Utils.DefaultBoolean.False;
            this.dpanelSeries.ID = new System.Guid("fa879231-87cf-423e-bd31-e33db73eb3a7");
            this.dpanelSeries.Location = new System.Drawing.Point(0, 0);
            this.dpanelSeries.Name = "dpanelSeries";
            this.dpanelSeries.Size = new System.Drawing.Size(274, 356);
            this.dpanelSeries.Text = "Series";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.gcSeries);
            this.dockPanel1_Container.Controls.Add(this.bShowPaneLeft);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 25);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(268, 328);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // gcSeries
            // 
            this.gcSeries.DataSource = this.bsSeries;
            this.gcSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSeries.Location = new System.Drawing.Point(0, 0);
            this.gcSeries.MainView = this.gvSeries;
            this.gcSeries.Name = "gcSeries";
            this.gcSeries.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoICB_Groups});
            this.gcSeries.Size = new System.Drawing.Size(268, 328);
            this.gcSeries.TabIndex = 0;
            this.gcSeries.ToolTipController = this.toolTipController1;
            this.gcSeries.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSeries});
            this.gcSeries.Enter += new System.EventHandler(this.gcSeries_Enter);
            this.gcSeries.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gcSeries_MouseClick);
            // 
            // bsSeries
            // 
            this.bsSeries.DataSource = typeof(OBDETO.UI.Log.LogSeries);
            // 
            // gvSeries
            // 
            this.gvSeries.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVisible,
            this.colRecloser,
            this.colFeeder,
            this.colBand,
            this.colName,
            this.colColor,
            this.colHeight,
            this.colGroup,
            this.colFieldIndex});
            this.gvSeries.GridControl = this.gcSeries;
            this.gvSeries.GroupCount = 1;
            this.gvSeries.GroupFormat = "[#image]{1} {2}";
            this.gvSeries.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Visible", null, "  : {0}")});
            this.gvSeries.Images = this.imgsColumns;
            this.gvSeries.Name = "gvSeries";
            this.gvSeries.OptionsBehavior.AutoPopulateColumns = false;
            this.gvSeries.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSeries.OptionsSelection.MultiSelect = true;
            this.gvSeries.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSeries.OptionsView.ShowAutoFilterRow = true;
            this.gvSeries.OptionsView.ShowIndicator = false;
            this.gvSeries.OptionsView.ShowVertLines = false;
            this.gvSeries.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colBand, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colFieldIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvSeries.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvSeries_CustomDrawCell);
            this.gvSeries.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gvSeries_CustomDrawGroupRow);
            this.gvSeries.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvSeries_RowCellStyle);
            this.gvSeries.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvSeries_ShowingEditor);
            this.gvSeries.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvSeries_FocusedRowChanged);
            this.gvSeries.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvSeries_CellValueChanged);
            this.gvSeries.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvSeries_CellValueChanging);
            this.gvSeries.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvSeries_MouseDown);
            // 
            // colVisible
            // 
            this.colVisible.Caption = "Visible";
            this.colVisible.FieldName = "Visible";
            this.colVisible.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colVisible.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colVisible.ImageIndex = 0;
            this.colVisible.Name = "colVisible";
            this.colVisible.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colVisible.OptionsColumn.AllowMove = false;
            this.colVisible.OptionsColumn.AllowSize = false;
            this.colVisible.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colVisible.OptionsColumn.FixedWidth = true;
            this.colVisible.OptionsColumn.ShowCaption = false;
            this.colVisible.OptionsFilter.AllowFilter = false;
            this.colVisible.Visible = true;
            this.colVisible.VisibleIndex = 0;
            this.colVisible.Width = 35;
            // 
            // colRecloser
            // 
            this.colRecloser.Caption = "Recloser";
            this.colRecloser.FieldName = "RecloserName";
            this.colRecloser.Name = "colRecloser";
            this.colRecloser.OptionsColumn.AllowEdit = false;
            this.colRecloser.OptionsColumn.AllowFocus = false;
            this.colRecloser.OptionsColumn.ReadOnly = true;
            this.colRecloser.Visible = true;
            this.colRecloser.VisibleIndex = 2;
            // 
            // colFeeder
            // 
            this.colFeeder.Caption = "Feeder";
            this.colFeeder.FieldName = "FeederName";
            this.colFeeder.Name = "colFeeder";
            this.colFeeder.OptionsColumn.AllowEdit = false;
            this.colFeeder.OptionsColumn.AllowFocus = false;
            this.colFeeder.OptionsColumn.ReadOnly = true;
            this.colFeeder.Visible = true;
            this.colFeeder.VisibleIndex = 1;
            // 
            // colBand
            // 
            this.colBand.Caption = "Category";
            this.colBand.FieldName = "BandName";
            this.colBand.Name = "colBand";
            this.colBand.OptionsColumn.AllowEdit = false;
            this.colBand.OptionsColumn.AllowFocus = false;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 40;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 3;
            this.colName.Width = 83;
            // 
            // colColor
            // 
            this.colColor.Caption = "Color";
            this.colColor.FieldName = "Color";
            this.colColor.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colColor.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowEdit = false;
            this.colColor.OptionsColumn.AllowFocus = false;
            this.colColor.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colColor.OptionsColumn.AllowIncrementalSearch = false;
            this.colColor.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colColor.OptionsColumn.AllowMove = false;
            this.colColor.OptionsColumn.AllowSize = false;
            this.colColor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colColor.OptionsColumn.FixedWidth = true;
            this.colColor.OptionsColumn.ReadOnly = true;
            this.colColor.OptionsColumn.ShowCaption = false;
            this.colColor.OptionsFilter.AllowAutoFilter = false;
            this.colColor.OptionsFilter.AllowFilter = false;
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 5;
            this.colColor.Width = 30;
            // 
            // colHeight
            // 
            this.colHeight.Caption = "Height";
            this.colHeight.FieldName = "Height";
            this.colHeight.Name = "colHeight";
            this.colHeight.OptionsColumn.ReadOnly = true;
            // 
            // colGroup
            // 
            this.colGroup.Caption = "Group";
            this.colGroup.ColumnEdit = this.repoICB_Groups;
            this.colGroup.FieldName = "GroupAlias";
            this.colGroup.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colGroup.Name = "colGroup";
            this.colGroup.Visible = true;
            this.colGroup.VisibleIndex = 4;
            // 
            // repoICB_Groups
            // 
            this.repoICB_Groups.AutoHeight = false;
            this.repoICB_Groups.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoICB_Groups.Name = "repoICB_Groups";
            // 
            // colFieldIndex
            // 
            this.colFieldIndex.Caption = "Index";
            this.colFieldIndex.FieldName = "FieldIndex";
            this.colFieldIndex.Name = "colFieldIndex";
            this.colFieldIndex.OptionsColumn.AllowEdit = false;
            this.colFieldIndex.OptionsColumn.AllowFocus = false;
            this.colFieldIndex.OptionsColumn.ReadOnly = true;
            // 
            // imgsColumns
            // 
            this.imgsColumns.ImageSize = new System.Drawing.Size(12, 12);
            this.imgsColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsColumns.ImageStream")));
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.Grid_ToolTipController_GetActiveObjectInfo);
            // 
            // dpanelArrangement
            // 
            this.dpanelArrangement.Controls.Add(this.controlContainer1);
            this.dpanelArrangement.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpanelArrangement.FloatVertical = true;
            this.dpanelArrangement.ID = new System.Guid("85d178c9-30ac-41a5-940d-fc75025aa560");
            this.dpanelArrangement.Location = new System.Drawing.Point(0, 356);
            this.dpanelArrangement.Name = "dpanelArrangement";
            this.dpanelArrangement.Size = new System.Drawing.Size(274, 155);
            this.dpanelArrangement.Text = "Order and grouping";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.tlSeries);
            this.controlContainer1.Location = new System.Drawing.Point(3, 25);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(268, 127);
            this.controlContainer1.TabIndex = 0;
            // 
            // tlSeries
            // 
            this.tlSeries.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tcolName,
            this.tcolRecloser,
            this.tcolFeeder,
            this.tcolBand,
            this.tcolColor,
            this.tcolMinHeight,
            this.tcolPosition});
            this.tlSeries.ColumnsImageList = this.imgsColumns;
            this.tlSeries.DataSource = this.bsGroups;
            this.tlSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlSeries.KeyFieldName = "Alias";
            this.tlSeries.Location = new System.Drawing.Point(0, 0);
            this.tlSeries.Name = "tlSeries";
            this.tlSeries.OptionsBehavior.AutoPopulateColumns = false;
            this.tlSeries.OptionsBehavior.DragNodes = true;
            this.tlSeries.OptionsBehavior.Editable = false;
            this.tlSeries.OptionsBehavior.EnableFiltering = true;
            this.tlSeries.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlSeries.OptionsView.EnableAppearanceEvenRow = true;
            this.tlSeries.OptionsView.ShowIndicator = false;
            this.tlSeries.OptionsView.ShowVertLines = false;
            this.tlSeries.ParentFieldName = "GroupAlias";
            this.tlSeries.Size = new System.Drawing.Size(268, 127);
            this.tlSeries.TabIndex = 0;
            this.tlSeries.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tlSeries_NodeCellStyle);
            this.tlSeries.AfterDragNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlSeries_AfterDragNode);
            this.tlSeries.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlSeries_FocusedNodeChanged);
            this.tlSeries.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.tlSeries_CompareNodeValues);
            this.tlSeries.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.tlSeries_ValidatingEditor);
            this.tlSeries.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.tlSeries_CalcNodeDragImageIndex);
            this.tlSeries.HiddenEditor += new System.EventHandler(this.tlSeries_HiddenEditor);
            this.tlSeries.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlSeries_CustomDrawNodeCell);
            this.tlSeries.ShowTreeListMenu += new DevExpress.XtraTreeList.TreeListMenuEventHandler(this.tlSeries_ShowTreeListMenu);
            this.tlSeries.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tlSeries_CellValueChanged);
            this.tlSeries.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.tlSeries_FilterNode);
            this.tlSeries.DragDrop += new System.Windows.Forms.DragEventHandler(this.tlSeries_DragDrop);
            this.tlSeries.DragOver += new System.Windows.Forms.DragEventHandler(this.tlSeries_DragOver);
            this.tlSeries.Enter += new System.EventHandler(this.tlSeries_Enter);
            this.tlSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tlSeries_KeyDown);
            this.tlSeries.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlSeries_MouseDown);
            this.tlSeries.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tlSeries_MouseUp);
            // 
            // tcolName
            // 
            this.tcolName.Caption = "Name";
            this.tcolName.FieldName = "Name";
            this.tcolName.Name = "tcolName";
            this.tcolName.OptionsColumn.AllowMove = false;
            this.tcolName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tcolName.OptionsColumn.AllowSort = false;
            this.tcolName.OptionsColumn.ShowInCustomizationForm = false;
            this.tcolName.Visible = true;
            this.tcolName.VisibleIndex = 0;
            this.tcolName.Width = 38;
            // 
            // tcolRecloser
            // 
            this.tcolRecloser.Caption = "Recloser";
            this.tcolRecloser.FieldName = "RecloserName";
            this.tcolRecloser.Name = "tcolRecloser";
            this.tcolRecloser.OptionsColumn.ReadOnly = true;
            this.tcolRecloser.Width = 53;
            // 
            // tcolFeeder
            // 
            this.tcolFeeder.Caption = "Feeder";
            this.tcolFeeder.FieldName = "FeederName";
            this.tcolFeeder.Name = "tcolFeeder";
            this.tcolFeeder.OptionsColumn.ReadOnly = true;
            this.tcolFeeder.Width = 69;
            // 
            // tcolBand
            // 
            this.tcolBand.Caption = "Band";
            this.tcolBand.FieldName = "BandName";
            this.tcolBand.Name = "tcolBand";
            this.tcolBand.OptionsColumn.ReadOnly = true;
            this.tcolBand.Width = 53;
            // 
            // tcolColor
            // 
            this.tcolColor.Caption = "Color";
            this.tcolColor.FieldName = "Color";
            this.tcolColor.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Right;
            this.tcolColor.Name = "tcolColor";
            this.tcolColor.OptionsColumn.AllowEdit = false;
            this.tcolColor.OptionsColumn.AllowFocus = false;
            this.tcolColor.OptionsColumn.AllowMove = false;
            this.tcolColor.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tcolColor.OptionsColumn.AllowSize = false;
            this.tcolColor.OptionsColumn.AllowSort = false;
            this.tcolColor.OptionsColumn.FixedWidth = true;
            this.tcolColor.OptionsColumn.ReadOnly = true;
            this.tcolColor.OptionsColumn.ShowInCustomizationForm = false;
            this.tcolColor.Visible = true;
            this.tcolColor.VisibleIndex = 1;
            this.tcolColor.Width = 30;
            // 
            // tcolMinHeight
            // 
            this.tcolMinHeight.Caption = "MinHeight";
            this.tcolMinHeight.FieldName = "MinHeight";
            this.tcolMinHeight.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tcolMinHeight.Name = "tcolMinHeight";
            this.tcolMinHeight.OptionsColumn.ReadOnly = true;
            this.tcolMinHeight.Width = 20;
            // 
            // tcolPosition
            // 
            this.tcolPosition.Caption = "Pos";
            this.tcolPosition.FieldName = "Position";
            this.tcolPosition.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tcolPosition.Name = "tcolPosition";
            this.tcolPosition.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            // 
            // bsGroups
            // 
            this.bsGroups.DataSource = typeof(OBDETO.UI.Log.LogSeries);
            this.bsGroups.CurrentChanged += new System.EventHandler(this.bsGroups_CurrentChanged);
            // 
            // bbiCheckAll
            // 
            this.bbiCheckAll.Caption = "Check all";
            this.bbiCheckAll.Id = 5;
            this.bbiCheckAll.Name = "bbiCheckAll";
            this.bbiCheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCheckAll_ItemClick);
            // 
            // bbiUncheckAll
            // 
            this.bbiUncheckAll.Caption = "Uncheck all";
            this.bbiUncheckAll.Id = 6;
            this.bbiUncheckAll.Name = "bbiUncheckAll";
            this.bbiUncheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUncheckAll_ItemClick);
            // 
            // bbiDelete
            // 
            this.bbiDelete.Caption = "Hide";
            this.bbiDelete.Glyph = global::OBDETO.UI.Properties.Resources.delete_16;
            this.bbiDelete.Id = 8;
            this.bbiDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Delete)));
            this.bbiDelete.Name = "bbiDelete";
            this.bbiDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
            // 
            // bbiNewGroup
            // 
            this.bbiNewGroup.Caption = "New group...";
            this.bbiNewGroup.Id = 18;
            this.bbiNewGroup.Name = "bbiNewGroup";
            this.bbiNewGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNewGroup_ItemClick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.SupportMultiDottedExtensions = true;
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // popupGridMenu
            // 
            this.popupGridMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCheckAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUncheckAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiAddToGroup, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiResetGroup)});
            this.popupGridMenu.Manager = this.barManager1;
            this.popupGridMenu.Name = "popupGridMenu";
            this.popupGridMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupGridMenu_BeforePopup);
            // 
            // popupTreeMenu
            // 
            this.popupTreeMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNewGroup, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRenameGroup, true)});
            this.popupTreeMenu.Manager = this.barManager1;
            this.popupTreeMenu.Name = "popupTreeMenu";
            // 
            // frmLogChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 560);
            this.Controls.Add(this.ctrlLogChart1);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.helpProvider1.SetHelpKeyword(this, "39");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLogChart";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log chart";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLogChart_FormClosing);
            this.Load += new System.EventHandler(this.frmLogChart_Load);
            this.Shown += new System.EventHandler(this.frmLogChart_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.dpanelSeries.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICB_Groups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).EndInit();
            this.dpanelArrangement.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupTreeMenu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ctrlLogChart ctrlLogChart1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop; 
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;      
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dpanelSeries;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.SimpleButton bShowPaneLeft;
        private DevExpress.XtraGrid.GridControl gcSeries;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSeries;
        private System.Windows.Forms.BindingSource bsSeries;
        private DevExpress.XtraGrid.Columns.GridColumn colVisible;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colHeight;
        private DevExpress.Utils.ImageCollection imgsColumns;
        private DevExpress.XtraBars.BarButtonItem bbiExport;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecloser;
        private DevExpress.XtraGrid.Columns.GridColumn colFeeder;
        private System.ComponentModel.BackgroundWorker worker;
        private DevExpress.XtraGrid.Columns.GridColumn colBand;
        private DevExpress.XtraBars.BarButtonItem bbiCheckAll;
        private DevExpress.XtraBars.BarButtonItem bbiUncheckAll;
        private DevExpress.XtraBars.PopupMenu popupGridMenu;
        private DevExpress.XtraBars.Docking.DockPanel dpanelArrangement;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraTreeList.TreeList tlSeries;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcolName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcolRecloser;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcolFeeder;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcolBand;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcolColor;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcolMinHeight;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.BarButtonItem bbiDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colGroup;
        private System.Windows.Forms.BindingSource bsGroups;
        private DevExpress.XtraBars.BarButtonItem bbiAddToNewGroup;
        private DevExpress.XtraBars.BarSubItem bsiAddToGroup;
        private DevExpress.XtraBars.BarListItem barlistGroups;
        private DevExpress.XtraBars.BarButtonItem bbiResetGroup;
        private DevExpress.XtraBars.BarButtonItem bbiMoveUp;
        private DevExpress.XtraBars.BarButtonItem bbiMoveDown;
        private DevExpress.XtraBars.BarButtonItem bbiRenameGroup;
        private DevExpress.XtraBars.PopupMenu popupTreeMenu;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcolPosition;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICB_Groups;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldIndex;
        private DevExpress.XtraBars.BarButtonItem bbiNewGroup;
        private DevExpress.XtraBars.BarCheckItem bciShowHotTrackedY;
        private DevExpress.XtraBars.BarCheckItem bciRangeBreaks;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
