namespace OBDETO.UI.Log
{
    partial class frmJournal
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcLog = new DevExpress.XtraGrid.GridControl();
            this.gvLog = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandSystem = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.repoShowOsc = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barMain = new DevExpress.XtraBars.Bar();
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
            this.bciGroupByFault = new DevExpress.XtraBars.BarCheckItem();
            this.bsiProgressMessage = new DevExpress.XtraBars.BarStaticItem();
            this.beiMarquee = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.bciPinWindow = new DevExpress.XtraBars.BarCheckItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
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
            this.beiProgress = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.worker = new MyBackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.gcLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoShowOsc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBDateRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoReclosers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBRecloserType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBFwVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // gcLog
            // 
            this.gcLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLog.Location = new System.Drawing.Point(0, 27);
            this.gcLog.MainView = this.gvLog;
            this.gcLog.Name = "gcLog";
            this.gcLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoShowOsc,
            this.repositoryItemButtonEdit2,
            this.repositoryItemHyperLinkEdit1});
            this.gcLog.Size = new System.Drawing.Size(1248, 630);
            this.gcLog.TabIndex = 0;
            this.gcLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLog});
            this.gcLog.Paint += new System.Windows.Forms.PaintEventHandler(this.gcLog_Paint);
            // 
            // gvLog
            // 
            this.gvLog.Appearance.BandPanel.Font = new System.Drawing.Font("Tahoma", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gvLog.Appearance.BandPanel.Options.UseFont = true;
            this.gvLog.Appearance.BandPanel.Options.UseTextOptions = true;
            this.gvLog.Appearance.BandPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvLog.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandSystem});
            this.gvLog.BestFitMaxRowCount = 20;
            this.gvLog.GridControl = this.gcLog;
            this.gvLog.GroupFormat = "[#image]{1} {2}";
            this.gvLog.Name = "gvLog";
            this.gvLog.OptionsBehavior.Editable = false;
            this.gvLog.OptionsDetail.AllowZoomDetail = false;
            this.gvLog.OptionsDetail.EnableMasterViewMode = false;
            this.gvLog.OptionsDetail.ShowDetailTabs = false;
            this.gvLog.OptionsDetail.SmartDetailExpand = false;
            this.gvLog.OptionsSelection.MultiSelect = true;
            this.gvLog.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvLog.OptionsView.ColumnAutoWidth = false;
            this.gvLog.OptionsView.EnableAppearanceEvenRow = true;
            this.gvLog.OptionsView.EnableAppearanceOddRow = true;
            this.gvLog.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gvLog.OptionsView.RowAutoHeight = true;
            this.gvLog.OptionsView.ShowAutoFilterRow = true;
            this.gvLog.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.gvLog_DragObjectDrop);
            this.gvLog.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvLog_CustomDrawRowIndicator);
            this.gvLog.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvLog_RowCellStyle);
            this.gvLog.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvLog_CustomRowCellEdit);
            this.gvLog.EndGrouping += new System.EventHandler(this.gvLog_EndGrouping);
            this.gvLog.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvLog_FocusedRowChanged);
            this.gvLog.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvLog_CustomColumnDisplayText);
            this.gvLog.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvLog_MouseMove);
            // 
            // bandSystem
            // 
            this.bandSystem.Caption = "System";
            this.bandSystem.Name = "bandSystem";
            // 
            // repoShowOsc
            // 
            this.repoShowOsc.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoShowOsc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoShowOsc.Name = "repoShowOsc";
            this.repoShowOsc.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AllowFocused = false;
            this.repositoryItemButtonEdit2.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.repositoryItemButtonEdit2.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.ReadOnly = true;
            this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Caption = "Osc";
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            this.repositoryItemHyperLinkEdit1.SingleClick = true;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain,
            this.barStatus});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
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
            this.bciGroupByFault});
            this.barManager1.MainMenu = this.barMain;
            this.barManager1.MaxItemId = 32;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.repositoryItemMarqueeProgressBar1,
            this.repoICBFwVer,
            this.repoICBRecloserType,
            this.repoICBDateRange,
            this.repoInterval,
            this.repoReclosers});
            this.barManager1.StatusBar = this.barStatus;
            this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiDateRange, "", false, true, true, 170),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiInterval, "", false, true, true, 184),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiReclosers, "", false, true, true, 187),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciScrollToLastLine, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiGraph, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEraseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciGroupByFault, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiProgressMessage),
            new DevExpress.XtraBars.LinkPersistInfo(this.beiMarquee),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciPinWindow)});
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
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
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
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
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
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
            this.bbiRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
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
            this.bbiEraseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEraseAll_ItemClick);
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export";
            this.bbiExport.Glyph = global::OBDETO.UI.Properties.Resources.export_16;
            this.bbiExport.Hint = "Export";
            this.bbiExport.Id = 9;
            this.bbiExport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control));
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            // 
            // bciGroupByFault
            // 
            this.bciGroupByFault.Caption = "Faults";
            this.bciGroupByFault.Glyph = global::OBDETO.UI.Properties.Resources.group_by_fault_16;
            this.bciGroupByFault.Id = 31;
            this.bciGroupByFault.Name = "bciGroupByFault";
            this.bciGroupByFault.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciGroupByFault_CheckedChanged);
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
            // barStatus
            // 
            this.barStatus.BarName = "Status bar";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiRecloserType, "", true, true, true, 148),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiFwVer, "", true, true, true, 103),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiTimeDelta, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiRecordCount)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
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
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmJournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1248, 684);
            this.Controls.Add(this.gcLog);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.helpProvider1.SetHelpKeyword(this, "36");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Name = "frmJournal";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_Closing);
            this.Load += new System.EventHandler(this.frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoShowOsc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBDateRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoReclosers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBRecloserType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBFwVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcLog;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbiRefresh;
        private DevExpress.XtraBars.BarEditItem beiProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private MyBackgroundWorker worker;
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
        
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gvLog;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandSystem;
        private DevExpress.XtraBars.BarButtonItem bbiGraph;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoShowOsc;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraBars.BarEditItem beiDateRange;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICBDateRange;
        private DevExpress.XtraBars.BarEditItem beiInterval;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoInterval;
        private DevExpress.XtraBars.BarEditItem beiReclosers;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoReclosers;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraBars.BarCheckItem bciGroupByFault;
    }
}
