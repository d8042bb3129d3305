namespace OBDETO.UI.Log
{
    partial class frmEventLogEx
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && LogInfos != null)
            {
                foreach (var info in LogInfos)
                {
                    info.Value.Dispose();
                }
                LogInfos.Clear();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEventLogEx));
            this.gcFltProf = new DevExpress.XtraGrid.GridControl();
            this.gvFltProf = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandSysFltProf = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.beiDateRange = new DevExpress.XtraBars.BarEditItem();
            this.repoICBDateRange = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.beiInterval = new DevExpress.XtraBars.BarEditItem();
            this.repoInterval = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.beiReclosers = new DevExpress.XtraBars.BarEditItem();
            this.repoReclosers = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bciScrollToLastLine = new DevExpress.XtraBars.BarCheckItem();
            this.bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.bbiGraph = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEraseAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.bciDisableFilterByEvent = new DevExpress.XtraBars.BarCheckItem();
            this.bciHidePassiveColsFP = new DevExpress.XtraBars.BarCheckItem();
            this.bsiProgressMessage = new DevExpress.XtraBars.BarStaticItem();
            this.beiMarquee = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.bciPinWindow = new DevExpress.XtraBars.BarCheckItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.beiRecloserType = new DevExpress.XtraBars.BarEditItem();
            this.repoICBRecloserType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.beiFwVer = new DevExpress.XtraBars.BarEditItem();
            this.repoICBFwVer = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.bsiTimeDelta = new DevExpress.XtraBars.BarStaticItem();
            this.bsiRecordCount = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager();
            this.imgsJournalType = new System.Windows.Forms.ImageList();
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gcEvents = new DevExpress.XtraGrid.GridControl();
            this.gvEvents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repoShowOsc = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoNoButtons = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.beiProgress = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.timer1 = new System.Windows.Forms.Timer();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabLogs = new DevExpress.XtraTab.XtraTabControl();
            this.tpFltProf = new DevExpress.XtraTab.XtraTabPage();
            this.tpFltProfGraph = new DevExpress.XtraTab.XtraTabPage();
            this.splitcontFPGraph = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcSeries = new DevExpress.XtraGrid.GridControl();
            this.bsSeries = new System.Windows.Forms.BindingSource();
            this.gvSeries = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHighPrecision = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlipY = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imgsColumns = new DevExpress.Utils.ImageCollection();
            this.ctrlLogChart1 = new ctrlLogChart();
            this.tpLdProf = new DevExpress.XtraTab.XtraTabPage();
            this.gcLdProf = new DevExpress.XtraGrid.GridControl();
            this.gvLdProf = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandSysLdProf = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.tpMalfLog = new DevExpress.XtraTab.XtraTabPage();
            this.gcMalfLog = new DevExpress.XtraGrid.GridControl();
            this.gvMalfLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tpChangeLog = new DevExpress.XtraTab.XtraTabPage();
            this.gcChangeLog = new DevExpress.XtraGrid.GridControl();
            this.gvChangeLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tpCommsLog = new DevExpress.XtraTab.XtraTabPage();
            this.gcCommsLog = new DevExpress.XtraGrid.GridControl();
            this.gvCommsLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.worker = new MyBackgroundWorker();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.gcFltProf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFltProf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBDateRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoReclosers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBRecloserType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBFwVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoShowOsc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoNoButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabLogs)).BeginInit();
            this.tabLogs.SuspendLayout();
            this.tpFltProf.SuspendLayout();
            this.tpFltProfGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitcontFPGraph)).BeginInit();
            this.splitcontFPGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).BeginInit();
            this.tpLdProf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLdProf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLdProf)).BeginInit();
            this.tpMalfLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMalfLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMalfLog)).BeginInit();
            this.tpChangeLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcChangeLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChangeLog)).BeginInit();
            this.tpCommsLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCommsLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCommsLog)).BeginInit();
            this.SuspendLayout();
            // 
            // gcFltProf
            // 
            this.gcFltProf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.gcFltProf, "70");
            this.helpProvider1.SetHelpNavigator(this.gcFltProf, System.Windows.Forms.HelpNavigator.TopicId);
            this.gcFltProf.Location = new System.Drawing.Point(0, 0);
            this.gcFltProf.MainView = this.gvFltProf;
            this.gcFltProf.Name = "gcFltProf";
            this.helpProvider1.SetShowHelp(this.gcFltProf, true);
            this.gcFltProf.Size = new System.Drawing.Size(766, 562);
            this.gcFltProf.TabIndex = 0;
            this.gcFltProf.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFltProf});
            // 
            // gvFltProf
            // 
            this.gvFltProf.Appearance.BandPanel.Font = new System.Drawing.Font("Tahoma", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gvFltProf.Appearance.BandPanel.Options.UseFont = true;
            this.gvFltProf.Appearance.BandPanel.Options.UseTextOptions = true;
            this.gvFltProf.Appearance.BandPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvFltProf.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandSysFltProf});
            this.gvFltProf.BestFitMaxRowCount = 20;
            this.gvFltProf.GridControl = this.gcFltProf;
            this.gvFltProf.Name = "gvFltProf";
            this.gvFltProf.OptionsBehavior.Editable = false;
            this.gvFltProf.OptionsDetail.AllowZoomDetail = false;
            this.gvFltProf.OptionsDetail.EnableMasterViewMode = false;
            this.gvFltProf.OptionsDetail.ShowDetailTabs = false;
            this.gvFltProf.OptionsDetail.SmartDetailExpand = false;
            this.gvFltProf.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvFltProf.OptionsSelection.MultiSelect = true;
            this.gvFltProf.OptionsView.ColumnAutoWidth = false;
            this.gvFltProf.OptionsView.EnableAppearanceEvenRow = true;
            this.gvFltProf.OptionsView.EnableAppearanceOddRow = true;
            this.gvFltProf.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gvFltProf.OptionsView.RowAutoHeight = true;
            this.gvFltProf.OptionsView.ShowAutoFilterRow = true;
            this.gvFltProf.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gvFltProf.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gvFltProf.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
            // 
            // bandSysFltProf
            // 
            this.bandSysFltProf.Caption = "System";
            this.bandSysFltProf.Name = "bandSysFltProf";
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
            this.bbiRefresh,
            this.beiProgress,
            this.bbiExport,
            this.beiMarquee,
            this.bsiProgressMessage,
            this.bbiEraseAll,
            this.bciPinWindow,
            this.bciScrollToLastLine,
            this.bsiRecordCount,
            this.bsiTimeDelta,
            this.beiFwVer,
            this.beiRecloserType,
            this.bbiGraph,
            this.beiDateRange,
            this.beiInterval,
            this.beiReclosers,
            this.bciDisableFilterByEvent,
            this.bciHidePassiveColsFP});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 34;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.repositoryItemMarqueeProgressBar1,
            this.repoICBFwVer,
            this.repoICBRecloserType,
            this.repoICBDateRange,
            this.repoInterval,
            this.repoReclosers});
            this.barManager1.StatusBar = this.bar3;
            this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiDateRange, "", false, true, true, 170),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiInterval, "", false, true, true, 184),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiReclosers, "", false, true, true, 187),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciScrollToLastLine, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiGraph, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEraseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciDisableFilterByEvent),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciHidePassiveColsFP),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiProgressMessage),
            new DevExpress.XtraBars.LinkPersistInfo(this.beiMarquee),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciPinWindow)});
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // beiDateRange
            // 
            this.beiDateRange.Caption = "Date range";
            this.beiDateRange.Edit = this.repoICBDateRange;
            this.beiDateRange.Id = 27;
            this.beiDateRange.Name = "beiDateRange";
            this.beiDateRange.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.beiDateRange.EditValueChanged += new System.EventHandler(this.beiDateRange_EditValueChanged);
            // 
            // repoICBDateRange
            // 
            this.repoICBDateRange.AutoHeight = false;
            this.repoICBDateRange.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repoICBDateRange.Name = "repoICBDateRange";
            // 
            // beiInterval
            // 
            this.beiInterval.Caption = "barEditItem1";
            this.beiInterval.Edit = this.repoInterval;
            this.beiInterval.Id = 29;
            this.beiInterval.Name = "beiInterval";
            // 
            // repoInterval
            // 
            this.repoInterval.AllowFocused = false;
            this.repoInterval.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 20, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::OBDETO.UI.Properties.Resources.calendar_16)});
            this.repoInterval.Name = "repoInterval";
            this.repoInterval.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // beiReclosers
            // 
            this.beiReclosers.Edit = this.repoReclosers;
            this.beiReclosers.Glyph = global::OBDETO.UI.Properties.Resources.recloser_filter;
            this.beiReclosers.Id = 30;
            this.beiReclosers.Name = "beiReclosers";
            this.beiReclosers.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // repoReclosers
            // 
            this.repoReclosers.AllowFocused = false;
            this.repoReclosers.AutoHeight = false;
            this.repoReclosers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 24, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.repoReclosers.Name = "repoReclosers";
            this.repoReclosers.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repoReclosers.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoReclosers_ButtonClick);
            // 
            // bciScrollToLastLine
            // 
            this.bciScrollToLastLine.Caption = "Auto scroll";
            this.bciScrollToLastLine.Checked = true;
            this.bciScrollToLastLine.Glyph = global::OBDETO.UI.Properties.Resources.autoscroll_16;
            this.bciScrollToLastLine.Id = 21;
            this.bciScrollToLastLine.Name = "bciScrollToLastLine";
            // 
            // bbiRefresh
            // 
            this.bbiRefresh.Caption = "Refresh";
            this.bbiRefresh.Glyph = global::OBDETO.UI.Properties.Resources.refresh2;
            this.bbiRefresh.Id = 5;
            this.bbiRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.bbiRefresh.Name = "bbiRefresh";
            this.bbiRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRefresh_ItemClick);
            // 
            // bbiGraph
            // 
            this.bbiGraph.Caption = "Graph";
            this.bbiGraph.Glyph = global::OBDETO.UI.Properties.Resources.chart_24x16;
            this.bbiGraph.Id = 26;
            this.bbiGraph.Name = "bbiGraph";
            this.bbiGraph.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiGraph_ItemClick);
            // 
            // bbiEraseAll
            // 
            this.bbiEraseAll.Caption = "Erase all";
            this.bbiEraseAll.Glyph = global::OBDETO.UI.Properties.Resources.delete_16_2;
            this.bbiEraseAll.Id = 17;
            this.bbiEraseAll.Name = "bbiEraseAll";
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export";
            this.bbiExport.Glyph = global::OBDETO.UI.Properties.Resources.export_16;
            this.bbiExport.Hint = "Export";
            this.bbiExport.Id = 9;
            this.bbiExport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E));
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            // 
            // bciDisableFilterByEvent
            // 
            this.bciDisableFilterByEvent.Caption = "Unlink";
            this.bciDisableFilterByEvent.Id = 32;
            this.bciDisableFilterByEvent.Name = "bciDisableFilterByEvent";
            this.bciDisableFilterByEvent.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciDisableFilterByEvent_CheckedChanged);
            // 
            // bciHidePassiveColsFP
            // 
            this.bciHidePassiveColsFP.Caption = "Hide passive";
            this.bciHidePassiveColsFP.Id = 33;
            this.bciHidePassiveColsFP.Name = "bciHidePassiveColsFP";
            this.bciHidePassiveColsFP.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciHidePassiveColsFP_CheckedChanged);
            // 
            // bsiProgressMessage
            // 
            this.bsiProgressMessage.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiProgressMessage.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bsiProgressMessage.Caption = "barStaticItem1";
            this.bsiProgressMessage.Id = 16;
            this.bsiProgressMessage.Name = "bsiProgressMessage";
            this.bsiProgressMessage.TextAlignment = System.Drawing.StringAlignment.Near;
            this.bsiProgressMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // beiMarquee
            // 
            this.beiMarquee.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.beiMarquee.Caption = "barEditItem1";
            this.beiMarquee.Edit = this.repositoryItemMarqueeProgressBar1;
            this.beiMarquee.Id = 15;
            this.beiMarquee.Name = "beiMarquee";
            this.beiMarquee.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.AllowFocused = false;
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // bciPinWindow
            // 
            this.bciPinWindow.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bciPinWindow.Caption = "Pin window";
            this.bciPinWindow.Glyph = global::OBDETO.UI.Properties.Resources.pin_16;
            this.bciPinWindow.Id = 20;
            this.bciPinWindow.Name = "bciPinWindow";
            this.bciPinWindow.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciPinWindow_CheckedChanged);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiRecloserType, "", true, true, true, 148),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiFwVer, "", true, true, true, 103),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiTimeDelta, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiRecordCount)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // beiRecloserType
            // 
            this.beiRecloserType.Caption = "Recloser type";
            this.beiRecloserType.Edit = this.repoICBRecloserType;
            this.beiRecloserType.Id = 25;
            this.beiRecloserType.Name = "beiRecloserType";
            this.beiRecloserType.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.beiRecloserType.EditValueChanged += new System.EventHandler(this.beiRecloserType_EditValueChanged);
            // 
            // repoICBRecloserType
            // 
            this.repoICBRecloserType.AutoHeight = false;
            this.repoICBRecloserType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoICBRecloserType.Name = "repoICBRecloserType";
            // 
            // beiFwVer
            // 
            this.beiFwVer.Caption = "Firmware";
            this.beiFwVer.Edit = this.repoICBFwVer;
            this.beiFwVer.Id = 24;
            this.beiFwVer.Name = "beiFwVer";
            this.beiFwVer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.beiFwVer.EditValueChanged += new System.EventHandler(this.beiFwVer_EditValueChanged);
            // 
            // repoICBFwVer
            // 
            this.repoICBFwVer.AutoHeight = false;
            this.repoICBFwVer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoICBFwVer.Name = "repoICBFwVer";
            // 
            // bsiTimeDelta
            // 
            this.bsiTimeDelta.Id = 23;
            this.bsiTimeDelta.Name = "bsiTimeDelta";
            this.bsiTimeDelta.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiRecordCount
            // 
            this.bsiRecordCount.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiRecordCount.Id = 22;
            this.bsiRecordCount.Name = "bsiRecordCount";
            this.bsiRecordCount.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // dockManager1
            // 
            this.dockManager1.AutoHideSpeed = 1000;
            this.dockManager1.DockingOptions.FloatOnDblClick = false;
            this.dockManager1.DockingOptions.HideImmediatelyOnAutoHide = true;
            this.dockManager1.DockingOptions.ShowCaptionImage = true;
            this.dockManager1.DockingOptions.ShowCloseButton = false;
            this.dockManager1.DockingOptions.ShowMaximizeButton = false;
            this.dockManager1.Form = this;
            this.dockManager1.Images = this.imgsJournalType;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // imgsJournalType
            // 
            this.imgsJournalType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgsJournalType.ImageStream")));
            this.imgsJournalType.TransparentColor = System.Drawing.Color.Transparent;
            this.imgsJournalType.Images.SetKeyName(0, "EventLog");
            this.imgsJournalType.Images.SetKeyName(1, "FaultProfile");
            this.imgsJournalType.Images.SetKeyName(2, "LoadProfile");
            this.imgsJournalType.Images.SetKeyName(3, "ChangeLog");
            this.imgsJournalType.Images.SetKeyName(4, "MalfunctionLog");
            this.imgsJournalType.Images.SetKeyName(5, "CommsLog");
            this.imgsJournalType.Images.SetKeyName(6, "SystemStatus");
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel1.ID = new System.Guid("440fa71a-66f1-4f54-ab07-05ec220158c5");
            this.dockPanel1.ImageIndex = 0;
            this.dockPanel1.Location = new System.Drawing.Point(0, 62);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Options.AllowDockFill = false;
            this.dockPanel1.Options.AllowFloating = false;
            this.dockPanel1.Size = new System.Drawing.Size(303, 595);
            this.dockPanel1.Text = "Events";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.layoutControl1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 25);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(297, 567);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.gcEvents);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(297, 567);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gcEvents
            // 
            this.helpProvider1.SetHelpKeyword(this.gcEvents, "72");
            this.helpProvider1.SetHelpNavigator(this.gcEvents, System.Windows.Forms.HelpNavigator.TopicId);
            this.gcEvents.Location = new System.Drawing.Point(3, 3);
            this.gcEvents.MainView = this.gvEvents;
            this.gcEvents.Name = "gcEvents";
            this.gcEvents.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoShowOsc,
            this.repoNoButtons});
            this.helpProvider1.SetShowHelp(this.gcEvents, true);
            this.gcEvents.Size = new System.Drawing.Size(292, 562);
            this.gcEvents.TabIndex = 4;
            this.gcEvents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEvents});
            // 
            // gvEvents
            // 
            this.gvEvents.BestFitMaxRowCount = 20;
            this.gvEvents.GridControl = this.gcEvents;
            this.gvEvents.Name = "gvEvents";
            this.gvEvents.OptionsDetail.AllowZoomDetail = false;
            this.gvEvents.OptionsDetail.EnableMasterViewMode = false;
            this.gvEvents.OptionsDetail.ShowDetailTabs = false;
            this.gvEvents.OptionsDetail.SmartDetailExpand = false;
            this.gvEvents.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvEvents.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gvEvents.OptionsView.ShowAutoFilterRow = true;
            this.gvEvents.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gvEvents.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvEventLog_RowCellStyle);
            this.gvEvents.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvEventLog_CustomRowCellEdit);
            this.gvEvents.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvEvents_FocusedRowChanged);
            // 
            // repoShowOsc
            // 
            this.repoShowOsc.AutoHeight = false;
            this.repoShowOsc.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoShowOsc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 24, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.repoShowOsc.Name = "repoShowOsc";
            this.repoShowOsc.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repoShowOsc.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoShowOsc_ButtonClick);
            // 
            // repoNoButtons
            // 
            this.repoNoButtons.AllowFocused = false;
            this.repoNoButtons.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repoNoButtons.AutoHeight = false;
            this.repoNoButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoNoButtons.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoNoButtons.Name = "repoNoButtons";
            this.repoNoButtons.ReadOnly = true;
            this.repoNoButtons.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(297, 567);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gcEvents;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem1.Size = new System.Drawing.Size(295, 565);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // beiProgress
            // 
            this.beiProgress.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.beiProgress.Caption = "barEditItem1";
            this.beiProgress.Edit = this.repositoryItemProgressBar1;
            this.beiProgress.Id = 6;
            this.beiProgress.Name = "beiProgress";
            this.beiProgress.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabLogs
            // 
            this.tabLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLogs.Images = this.imgsJournalType;
            this.tabLogs.Location = new System.Drawing.Point(303, 62);
            this.tabLogs.MinimumSize = new System.Drawing.Size(200, 200);
            this.tabLogs.Name = "tabLogs";
            this.tabLogs.SelectedTabPage = this.tpFltProf;
            this.tabLogs.Size = new System.Drawing.Size(775, 595);
            this.tabLogs.TabIndex = 4;
            this.tabLogs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpFltProf,
            this.tpFltProfGraph,
            this.tpLdProf,
            this.tpMalfLog,
            this.tpChangeLog,
            this.tpCommsLog});
            this.tabLogs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabLogs_SelectedPageChanged);
            // 
            // tpFltProf
            // 
            this.tpFltProf.Controls.Add(this.gcFltProf);
            this.tpFltProf.ImageIndex = 1;
            this.tpFltProf.Name = "tpFltProf";
            this.tpFltProf.Size = new System.Drawing.Size(766, 562);
            this.tpFltProf.Text = "Faults";
            // 
            // tpFltProfGraph
            // 
            this.tpFltProfGraph.Controls.Add(this.splitcontFPGraph);
            this.tpFltProfGraph.ImageIndex = 1;
            this.tpFltProfGraph.Name = "tpFltProfGraph";
            this.tpFltProfGraph.PageEnabled = false;
            this.tpFltProfGraph.PageVisible = false;
            this.tpFltProfGraph.Size = new System.Drawing.Size(766, 562);
            this.tpFltProfGraph.Text = "Fault graph";
            // 
            // splitcontFPGraph
            // 
            this.splitcontFPGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitcontFPGraph.Location = new System.Drawing.Point(0, 0);
            this.splitcontFPGraph.Name = "splitcontFPGraph";
            this.splitcontFPGraph.Panel1.Controls.Add(this.gcSeries);
            this.splitcontFPGraph.Panel1.Text = "Panel1";
            this.splitcontFPGraph.Panel2.Controls.Add(this.ctrlLogChart1);
            this.splitcontFPGraph.Panel2.Text = "Panel2";
            this.splitcontFPGraph.Size = new System.Drawing.Size(766, 562);
            this.splitcontFPGraph.SplitterPosition = 146;
            this.splitcontFPGraph.TabIndex = 0;
            this.splitcontFPGraph.Text = "splitContainerControl1";
            // 
            // gcSeries
            // 
            this.gcSeries.DataSource = this.bsSeries;
            this.gcSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSeries.Location = new System.Drawing.Point(0, 0);
            this.gcSeries.MainView = this.gvSeries;
            this.gcSeries.Name = "gcSeries";
            this.gcSeries.Size = new System.Drawing.Size(142, 558);
            this.gcSeries.TabIndex = 1;
            this.gcSeries.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSeries});
            // 
            // bsSeries
            // 
            this.bsSeries.DataSource = typeof(LogSeries);
            // 
            // gvSeries
            // 
            this.gvSeries.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVisible,
            this.colName,
            this.colPosition,
            this.colHighPrecision,
            this.colFlipY,
            this.colColor,
            this.colHeight});
            this.gvSeries.GridControl = this.gcSeries;
            this.gvSeries.Images = this.imgsColumns;
            this.gvSeries.Name = "gvSeries";
            this.gvSeries.OptionsBehavior.AutoPopulateColumns = false;
            this.gvSeries.OptionsCustomization.AllowColumnMoving = false;
            this.gvSeries.OptionsCustomization.AllowColumnResizing = false;
            this.gvSeries.OptionsCustomization.AllowGroup = false;
            this.gvSeries.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSeries.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSeries.OptionsView.ShowGroupPanel = false;
            this.gvSeries.OptionsView.ShowIndicator = false;
            this.gvSeries.OptionsView.ShowVertLines = false;
            this.gvSeries.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPosition, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colVisible
            // 
            this.colVisible.Caption = "Visible";
            this.colVisible.FieldName = "Visible";
            this.colVisible.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colVisible.ImageIndex = 0;
            this.colVisible.Name = "colVisible";
            this.colVisible.OptionsColumn.AllowMove = false;
            this.colVisible.OptionsColumn.AllowSize = false;
            this.colVisible.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colVisible.OptionsColumn.FixedWidth = true;
            this.colVisible.OptionsColumn.ShowCaption = false;
            this.colVisible.OptionsFilter.AllowAutoFilter = false;
            this.colVisible.OptionsFilter.AllowFilter = false;
            this.colVisible.Visible = true;
            this.colVisible.VisibleIndex = 0;
            this.colVisible.Width = 35;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsColumn.ShowCaption = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 83;
            // 
            // colPosition
            // 
            this.colPosition.Caption = "Position";
            this.colPosition.FieldName = "Position";
            this.colPosition.Name = "colPosition";
            this.colPosition.OptionsColumn.AllowEdit = false;
            this.colPosition.OptionsColumn.AllowFocus = false;
            this.colPosition.OptionsColumn.ReadOnly = true;
            // 
            // colHighPrecision
            // 
            this.colHighPrecision.Caption = "HighPrecision";
            this.colHighPrecision.FieldName = "HighPrecision";
            this.colHighPrecision.Name = "colHighPrecision";
            // 
            // colFlipY
            // 
            this.colFlipY.Caption = "FlipY";
            this.colFlipY.FieldName = "FlipY";
            this.colFlipY.Name = "colFlipY";
            this.colFlipY.OptionsColumn.ReadOnly = true;
            // 
            // colColor
            // 
            this.colColor.Caption = "Color";
            this.colColor.FieldName = "Color";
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
            this.colColor.VisibleIndex = 2;
            this.colColor.Width = 30;
            // 
            // colHeight
            // 
            this.colHeight.Caption = "Height";
            this.colHeight.FieldName = "Height";
            this.colHeight.Name = "colHeight";
            this.colHeight.OptionsColumn.ReadOnly = true;
            // 
            // imgsColumns
            // 
            this.imgsColumns.ImageSize = new System.Drawing.Size(12, 12);
            this.imgsColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsColumns.ImageStream")));
            // 
            // ctrlLogChart1
            // 
            this.ctrlLogChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlLogChart1.Location = new System.Drawing.Point(0, 0);
            this.ctrlLogChart1.Name = "ctrlLogChart1";
            this.ctrlLogChart1.Size = new System.Drawing.Size(610, 558);
            this.ctrlLogChart1.TabIndex = 1;
            // 
            // tpLdProf
            // 
            this.tpLdProf.Controls.Add(this.gcLdProf);
            this.tpLdProf.ImageIndex = 2;
            this.tpLdProf.Name = "tpLdProf";
            this.tpLdProf.Size = new System.Drawing.Size(766, 562);
            this.tpLdProf.Text = "Load profile";
            // 
            // gcLdProf
            // 
            this.gcLdProf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.gcLdProf, "71");
            this.helpProvider1.SetHelpNavigator(this.gcLdProf, System.Windows.Forms.HelpNavigator.TopicId);
            this.gcLdProf.Location = new System.Drawing.Point(0, 0);
            this.gcLdProf.MainView = this.gvLdProf;
            this.gcLdProf.Name = "gcLdProf";
            this.helpProvider1.SetShowHelp(this.gcLdProf, true);
            this.gcLdProf.Size = new System.Drawing.Size(766, 562);
            this.gcLdProf.TabIndex = 1;
            this.gcLdProf.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLdProf});
            // 
            // gvLdProf
            // 
            this.gvLdProf.Appearance.BandPanel.Font = new System.Drawing.Font("Tahoma", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gvLdProf.Appearance.BandPanel.Options.UseFont = true;
            this.gvLdProf.Appearance.BandPanel.Options.UseTextOptions = true;
            this.gvLdProf.Appearance.BandPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvLdProf.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandSysLdProf});
            this.gvLdProf.BestFitMaxRowCount = 20;
            this.gvLdProf.GridControl = this.gcLdProf;
            this.gvLdProf.Name = "gvLdProf";
            this.gvLdProf.OptionsBehavior.Editable = false;
            this.gvLdProf.OptionsDetail.AllowZoomDetail = false;
            this.gvLdProf.OptionsDetail.EnableMasterViewMode = false;
            this.gvLdProf.OptionsDetail.ShowDetailTabs = false;
            this.gvLdProf.OptionsDetail.SmartDetailExpand = false;
            this.gvLdProf.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvLdProf.OptionsSelection.MultiSelect = true;
            this.gvLdProf.OptionsView.ColumnAutoWidth = false;
            this.gvLdProf.OptionsView.EnableAppearanceEvenRow = true;
            this.gvLdProf.OptionsView.EnableAppearanceOddRow = true;
            this.gvLdProf.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gvLdProf.OptionsView.RowAutoHeight = true;
            this.gvLdProf.OptionsView.ShowAutoFilterRow = true;
            this.gvLdProf.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gvLdProf.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gvLdProf.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
            // 
            // bandSysLdProf
            // 
            this.bandSysLdProf.Caption = "System";
            this.bandSysLdProf.Name = "bandSysLdProf";
            // 
            // tpMalfLog
            // 
            this.tpMalfLog.Controls.Add(this.gcMalfLog);
            this.tpMalfLog.ImageIndex = 4;
            this.tpMalfLog.Name = "tpMalfLog";
            this.tpMalfLog.Size = new System.Drawing.Size(766, 562);
            this.tpMalfLog.Text = "Malfunctions";
            // 
            // gcMalfLog
            // 
            this.gcMalfLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.gcMalfLog, "73");
            this.helpProvider1.SetHelpNavigator(this.gcMalfLog, System.Windows.Forms.HelpNavigator.TopicId);
            this.gcMalfLog.Location = new System.Drawing.Point(0, 0);
            this.gcMalfLog.MainView = this.gvMalfLog;
            this.gcMalfLog.Name = "gcMalfLog";
            this.helpProvider1.SetShowHelp(this.gcMalfLog, true);
            this.gcMalfLog.Size = new System.Drawing.Size(766, 562);
            this.gcMalfLog.TabIndex = 1;
            this.gcMalfLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMalfLog});
            // 
            // gvMalfLog
            // 
            this.gvMalfLog.BestFitMaxRowCount = 20;
            this.gvMalfLog.GridControl = this.gcMalfLog;
            this.gvMalfLog.Name = "gvMalfLog";
            this.gvMalfLog.OptionsBehavior.Editable = false;
            this.gvMalfLog.OptionsDetail.AllowZoomDetail = false;
            this.gvMalfLog.OptionsDetail.EnableMasterViewMode = false;
            this.gvMalfLog.OptionsDetail.ShowDetailTabs = false;
            this.gvMalfLog.OptionsDetail.SmartDetailExpand = false;
            this.gvMalfLog.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMalfLog.OptionsSelection.MultiSelect = true;
            this.gvMalfLog.OptionsView.EnableAppearanceEvenRow = true;
            this.gvMalfLog.OptionsView.EnableAppearanceOddRow = true;
            this.gvMalfLog.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gvMalfLog.OptionsView.RowAutoHeight = true;
            this.gvMalfLog.OptionsView.ShowAutoFilterRow = true;
            this.gvMalfLog.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gvMalfLog.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gvMalfLog.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
            // 
            // tpChangeLog
            // 
            this.tpChangeLog.Controls.Add(this.gcChangeLog);
            this.tpChangeLog.ImageIndex = 3;
            this.tpChangeLog.Name = "tpChangeLog";
            this.tpChangeLog.Size = new System.Drawing.Size(766, 562);
            this.tpChangeLog.Text = "Changes";
            // 
            // gcChangeLog
            // 
            this.gcChangeLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.gcChangeLog, "74");
            this.helpProvider1.SetHelpNavigator(this.gcChangeLog, System.Windows.Forms.HelpNavigator.TopicId);
            this.gcChangeLog.Location = new System.Drawing.Point(0, 0);
            this.gcChangeLog.MainView = this.gvChangeLog;
            this.gcChangeLog.Name = "gcChangeLog";
            this.helpProvider1.SetShowHelp(this.gcChangeLog, true);
            this.gcChangeLog.Size = new System.Drawing.Size(766, 562);
            this.gcChangeLog.TabIndex = 2;
            this.gcChangeLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvChangeLog});
            // 
            // gvChangeLog
            // 
            this.gvChangeLog.BestFitMaxRowCount = 20;
            this.gvChangeLog.GridControl = this.gcChangeLog;
            this.gvChangeLog.Name = "gvChangeLog";
            this.gvChangeLog.OptionsBehavior.Editable = false;
            this.gvChangeLog.OptionsDetail.AllowZoomDetail = false;
            this.gvChangeLog.OptionsDetail.EnableMasterViewMode = false;
            this.gvChangeLog.OptionsDetail.ShowDetailTabs = false;
            this.gvChangeLog.OptionsDetail.SmartDetailExpand = false;
            this.gvChangeLog.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvChangeLog.OptionsSelection.MultiSelect = true;
            this.gvChangeLog.OptionsView.EnableAppearanceEvenRow = true;
            this.gvChangeLog.OptionsView.EnableAppearanceOddRow = true;
            this.gvChangeLog.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gvChangeLog.OptionsView.RowAutoHeight = true;
            this.gvChangeLog.OptionsView.ShowAutoFilterRow = true;
            this.gvChangeLog.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gvChangeLog.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gvChangeLog.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
            // 
            // tpCommsLog
            // 
            this.tpCommsLog.Controls.Add(this.gcCommsLog);
            this.tpCommsLog.ImageIndex = 5;
            this.tpCommsLog.Name = "tpCommsLog";
            this.tpCommsLog.Size = new System.Drawing.Size(766, 562);
            this.tpCommsLog.Text = "Communication log";
            // 
            // gcCommsLog
            // 
            this.gcCommsLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.gcCommsLog, "75");
            this.helpProvider1.SetHelpNavigator(this.gcCommsLog, System.Windows.Forms.HelpNavigator.TopicId);
            this.gcCommsLog.Location = new System.Drawing.Point(0, 0);
            this.gcCommsLog.MainView = this.gvCommsLog;
            this.gcCommsLog.Name = "gcCommsLog";
            this.helpProvider1.SetShowHelp(this.gcCommsLog, true);
            this.gcCommsLog.Size = new System.Drawing.Size(766, 562);
            this.gcCommsLog.TabIndex = 2;
            this.gcCommsLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCommsLog});
            // 
            // gvCommsLog
            // 
            this.gvCommsLog.BestFitMaxRowCount = 20;
            this.gvCommsLog.GridControl = this.gcCommsLog;
            this.gvCommsLog.Name = "gvCommsLog";
            this.gvCommsLog.OptionsBehavior.Editable = false;
            this.gvCommsLog.OptionsDetail.AllowZoomDetail = false;
            this.gvCommsLog.OptionsDetail.EnableMasterViewMode = false;
            this.gvCommsLog.OptionsDetail.ShowDetailTabs = false;
            this.gvCommsLog.OptionsDetail.SmartDetailExpand = false;
            this.gvCommsLog.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvCommsLog.OptionsSelection.MultiSelect = true;
            this.gvCommsLog.OptionsView.EnableAppearanceEvenRow = true;
            this.gvCommsLog.OptionsView.EnableAppearanceOddRow = true;
            this.gvCommsLog.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gvCommsLog.OptionsView.RowAutoHeight = true;
            this.gvCommsLog.OptionsView.ShowAutoFilterRow = true;
            this.gvCommsLog.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gvCommsLog.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gvCommsLog.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // frmEventLogEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1078, 684);
            this.Controls.Add(this.tabLogs);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.helpProvider1.SetHelpKeyword(this, "26");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Name = "frmEventLogEx";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Extended log viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmClosing);
            this.Load += new System.EventHandler(this.frmLoad);
            ((System.ComponentModel.ISupportInitialize)(this.gcFltProf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFltProf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBDateRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoReclosers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBRecloserType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBFwVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoShowOsc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoNoButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabLogs)).EndInit();
            this.tabLogs.ResumeLayout(false);
            this.tpFltProf.ResumeLayout(false);
            this.tpFltProfGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitcontFPGraph)).EndInit();
            this.splitcontFPGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).EndInit();
            this.tpLdProf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcLdProf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLdProf)).EndInit();
            this.tpMalfLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMalfLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMalfLog)).EndInit();
            this.tpChangeLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcChangeLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChangeLog)).EndInit();
            this.tpCommsLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcCommsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCommsLog)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcFltProf;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbiRefresh;
        private DevExpress.XtraBars.BarEditItem beiProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraBars.BarButtonItem bbiExport;
        private DevExpress.XtraBars.BarEditItem beiMarquee;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarStaticItem bsiProgressMessage;
        private DevExpress.XtraBars.BarButtonItem bbiEraseAll;
        private DevExpress.XtraBars.BarCheckItem bciPinWindow;
        private DevExpress.XtraBars.BarCheckItem bciScrollToLastLine;
        private DevExpress.XtraBars.BarStaticItem bsiRecordCount;
        private DevExpress.XtraBars.BarStaticItem bsiTimeDelta;
        private DevExpress.XtraBars.BarEditItem beiRecloserType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICBRecloserType;
        private DevExpress.XtraBars.BarEditItem beiFwVer;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICBFwVer;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gvFltProf;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandSysFltProf;
        private DevExpress.XtraBars.BarButtonItem bbiGraph;
        private DevExpress.XtraBars.BarEditItem beiDateRange;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICBDateRange;
        private DevExpress.XtraBars.BarEditItem beiInterval;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoInterval;
        private DevExpress.XtraBars.BarEditItem beiReclosers;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoReclosers;
        private DevExpress.XtraTab.XtraTabControl tabLogs;
        private DevExpress.XtraTab.XtraTabPage tpFltProf;
        private DevExpress.XtraTab.XtraTabPage tpMalfLog;
        private DevExpress.XtraGrid.GridControl gcMalfLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMalfLog;
        private DevExpress.XtraTab.XtraTabPage tpChangeLog;
        private DevExpress.XtraTab.XtraTabPage tpCommsLog;
        private DevExpress.XtraTab.XtraTabPage tpLdProf;
        private DevExpress.XtraGrid.GridControl gcLdProf;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gvLdProf;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandSysLdProf;
        private DevExpress.XtraGrid.GridControl gcChangeLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvChangeLog;
        private DevExpress.XtraGrid.GridControl gcCommsLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCommsLog;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gcEvents;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEvents;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoShowOsc;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoNoButtons;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.ImageList imgsJournalType;
        private MyBackgroundWorker worker;
        private DevExpress.XtraBars.BarCheckItem bciDisableFilterByEvent;
        private DevExpress.XtraBars.BarCheckItem bciHidePassiveColsFP;
        private DevExpress.XtraTab.XtraTabPage tpFltProfGraph;
        private DevExpress.XtraEditors.SplitContainerControl splitcontFPGraph;
        private DevExpress.XtraGrid.GridControl gcSeries;
        private System.Windows.Forms.BindingSource bsSeries;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSeries;
        private DevExpress.XtraGrid.Columns.GridColumn colVisible;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colPosition;
        private DevExpress.XtraGrid.Columns.GridColumn colHighPrecision;
        private DevExpress.XtraGrid.Columns.GridColumn colFlipY;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colHeight;
        private DevExpress.Utils.ImageCollection imgsColumns;
        private ctrlLogChart ctrlLogChart1;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
