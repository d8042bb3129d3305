namespace OBDETO.UI.SessLog
{
	partial class frmConnectionHistory
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnectionHistory));
			this.colIsError = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoICEisError = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.gcConnLog = new DevExpress.XtraGrid.GridControl();
			this.bsConnLog = new System.Windows.Forms.BindingSource();
			this.gvConnLog = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colConLogTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colProviderVer = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colConverterVer = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRecType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWko = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colExceptionMessage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.imagesColumns = new DevExpress.Utils.ImageCollection();
			this.gcSession = new DevExpress.XtraGrid.GridControl();
			this.bsSessions = new System.Windows.Forms.BindingSource();
			this.gvSession = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colSessionId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colConnType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDuration = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFirmwareVerStr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFirmwareVer = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDeviceId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDevSeries = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRecloser = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFeeder = new DevExpress.XtraGrid.Columns.GridColumn();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
			this.worker = new System.ComponentModel.BackgroundWorker();
			this.barManager1 = new DevExpress.XtraBars.BarManager();
			this.barMain = new DevExpress.XtraBars.Bar();
			this.beiReclosers = new DevExpress.XtraBars.BarEditItem();
			this.repoReclosers = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.bbiEraseAll = new DevExpress.XtraBars.BarButtonItem();
			this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
			this.barStatus = new DevExpress.XtraBars.Bar();
			this.beiProgress = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.bsiProgressMessage = new DevExpress.XtraBars.BarStaticItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.repoICEisError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcConnLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsConnLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvConnLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcSession)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSessions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSession)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoReclosers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// colIsError
			// 
			this.colIsError.ColumnEdit = this.repoICEisError;
			this.colIsError.FieldName = "IsError";
			this.colIsError.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colIsError.ImageIndex = 1;
			this.colIsError.MinWidth = 30;
			this.colIsError.Name = "colIsError";
			this.colIsError.OptionsColumn.AllowMove = false;
			this.colIsError.OptionsColumn.AllowSize = false;
			this.colIsError.OptionsColumn.FixedWidth = true;
			this.colIsError.Visible = true;
			this.colIsError.VisibleIndex = 1;
			this.colIsError.Width = 40;
			// 
			// repoICEisError
			// 
			this.repoICEisError.AutoHeight = false;
			this.repoICEisError.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this.repoICEisError.Name = "repoICEisError";
			this.repoICEisError.PictureChecked = global::OBDETO.UI.Properties.Resources.error_16;
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomizationMenu = false;
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
			this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this.layoutControl1.Controls.Add(this.gcConnLog);
			this.layoutControl1.Controls.Add(this.gcSession);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 27);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(938, 610);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// gcConnLog
			// 
			this.gcConnLog.DataSource = this.bsConnLog;
			this.gcConnLog.Location = new System.Drawing.Point(453, 7);
			this.gcConnLog.MainView = this.gvConnLog;
			this.gcConnLog.Name = "gcConnLog";
			this.gcConnLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoICEisError});
			this.gcConnLog.Size = new System.Drawing.Size(479, 597);
			this.gcConnLog.TabIndex = 5;
			this.gcConnLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvConnLog});
			// 
			// bsConnLog
			// 
			this.bsConnLog.DataSource = typeof(OBDETO.Data.ConnectionLog.ConnLogRec);
			// 
			// gvConnLog
			// 
			this.gvConnLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colConLogTime,
            this.colProviderVer,
            this.colConverterVer,
            this.colRecType,
            this.colWko,
            this.colExceptionMessage,
            this.colIsError,
            this.colMessage});
			this.gvConnLog.CustomizationFormBounds = new System.Drawing.Rectangle(976, 594, 216, 201);
			styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
			styleFormatCondition1.Appearance.Options.UseBackColor = true;
			styleFormatCondition1.ApplyToRow = true;
			styleFormatCondition1.Column = this.colIsError;
			styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			styleFormatCondition1.Value1 = true;
			this.gvConnLog.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
			this.gvConnLog.GridControl = this.gcConnLog;
			this.gvConnLog.Images = this.imagesColumns;
			this.gvConnLog.Name = "gvConnLog";
			this.gvConnLog.OptionsBehavior.AutoPopulateColumns = false;
			this.gvConnLog.OptionsBehavior.Editable = false;
			this.gvConnLog.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			this.gvConnLog.OptionsView.EnableAppearanceEvenRow = true;
			this.gvConnLog.OptionsView.EnableAppearanceOddRow = true;
			this.gvConnLog.OptionsView.ShowAutoFilterRow = true;
			this.gvConnLog.OptionsView.ShowGroupPanel = false;
			this.gvConnLog.OptionsView.ShowIndicator = false;
			this.gvConnLog.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colConLogTime, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gvConnLog.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
			// 
			// colConLogTime
			// 
			this.colConLogTime.Caption = "Time";
			this.colConLogTime.DisplayFormat.FormatString = "G";
			this.colConLogTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colConLogTime.FieldName = "Time";
			this.colConLogTime.Name = "colConLogTime";
			this.colConLogTime.OptionsColumn.FixedWidth = true;
			this.colConLogTime.Visible = true;
			this.colConLogTime.VisibleIndex = 0;
			this.colConLogTime.Width = 130;
			// 
			// colProviderVer
			// 
			this.colProviderVer.Caption = "Provider v.";
			this.colProviderVer.FieldName = "ProviderVer";
			this.colProviderVer.Name = "colProviderVer";
			this.colProviderVer.Width = 58;
			// 
			// colConverterVer
			// 
			this.colConverterVer.Caption = "Converter v.";
			this.colConverterVer.FieldName = "ConverterVer";
			this.colConverterVer.Name = "colConverterVer";
			this.colConverterVer.Width = 58;
			// 
			// colRecType
			// 
			this.colRecType.Caption = "Type";
			this.colRecType.FieldName = "RecType";
			this.colRecType.Name = "colRecType";
			this.colRecType.Width = 58;
			// 
			// colWko
			// 
			this.colWko.Caption = "Wko";
			this.colWko.FieldName = "Wko";
			this.colWko.Name = "colWko";
			this.colWko.Width = 58;
			// 
			// colExceptionMessage
			// 
			this.colExceptionMessage.Caption = "Exception";
			this.colExceptionMessage.FieldName = "ExceptionMessage";
			this.colExceptionMessage.Name = "colExceptionMessage";
			this.colExceptionMessage.Width = 258;
			// 
			// colMessage
			// 
			this.colMessage.Caption = "Message";
			this.colMessage.FieldName = "Message";
			this.colMessage.Name = "colMessage";
			this.colMessage.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this.colMessage.Visible = true;
			this.colMessage.VisibleIndex = 2;
			this.colMessage.Width = 238;
			// 
			// imagesColumns
			// 
			this.imagesColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imagesColumns.ImageStream")));
			// 
			// gcSession
			// 
			this.gcSession.DataSource = this.bsSessions;
			this.gcSession.Location = new System.Drawing.Point(7, 7);
			this.gcSession.MainView = this.gvSession;
			this.gcSession.Name = "gcSession";
			this.gcSession.Size = new System.Drawing.Size(429, 597);
			this.gcSession.TabIndex = 4;
			this.gcSession.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSession});
			// 
			// bsSessions
			// 
			this.bsSessions.DataSource = typeof(ConnSessionInfo);
			this.bsSessions.CurrentChanged += new System.EventHandler(this.bsSessions_CurrentChanged);
			// 
			// gvSession
			// 
			this.gvSession.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSessionId,
            this.colConnType,
            this.colTime,
            this.colDuration,
            this.colFirmwareVerStr,
            this.colFirmwareVer,
            this.colDeviceId,
            this.colDevSeries,
            this.colRecloser,
            this.colFeeder});
			this.gvSession.CustomizationFormBounds = new System.Drawing.Rectangle(498, 617, 216, 201);
			this.gvSession.GridControl = this.gcSession;
			this.gvSession.Name = "gvSession";
			this.gvSession.OptionsBehavior.AutoPopulateColumns = false;
			this.gvSession.OptionsBehavior.Editable = false;
			this.gvSession.OptionsView.ShowAutoFilterRow = true;
			this.gvSession.OptionsView.ShowGroupPanel = false;
			this.gvSession.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTime, DevExpress.Data.ColumnSortOrder.Descending)});
			this.gvSession.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
			this.gvSession.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvSession_CustomDrawCell);
			// 
			// colSessionId
			// 
			this.colSessionId.Caption = "Sess id";
			this.colSessionId.FieldName = "SessionId";
			this.colSessionId.Name = "colSessionId";
			// 
			// colConnType
			// 
			this.colConnType.Caption = "via";
			this.colConnType.FieldName = "ConnType";
			this.colConnType.Name = "colConnType";
			this.colConnType.Visible = true;
			this.colConnType.VisibleIndex = 3;
			this.colConnType.Width = 80;
			// 
			// colTime
			// 
			this.colTime.Caption = "Time";
			this.colTime.DisplayFormat.FormatString = "G";
			this.colTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colTime.FieldName = "Time";
			this.colTime.Name = "colTime";
			this.colTime.OptionsColumn.FixedWidth = true;
			this.colTime.Visible = true;
			this.colTime.VisibleIndex = 0;
			this.colTime.Width = 120;
			// 
			// colDuration
			// 
			this.colDuration.Caption = "Duration";
			this.colDuration.FieldName = "Duration";
			this.colDuration.Name = "colDuration";
			this.colDuration.Visible = true;
			this.colDuration.VisibleIndex = 5;
			this.colDuration.Width = 100;
			// 
			// colFirmwareVerStr
			// 
			this.colFirmwareVerStr.Caption = "Firmware ver string";
			this.colFirmwareVerStr.FieldName = "FirmwareVerStr";
			this.colFirmwareVerStr.Name = "colFirmwareVerStr";
			// 
			// colFirmwareVer
			// 
			this.colFirmwareVer.Caption = "Firmware v.";
			this.colFirmwareVer.FieldName = "FirmwareVer";
			this.colFirmwareVer.Name = "colFirmwareVer";
			this.colFirmwareVer.Visible = true;
			this.colFirmwareVer.VisibleIndex = 4;
			this.colFirmwareVer.Width = 100;
			// 
			// colDeviceId
			// 
			this.colDeviceId.Caption = "Device Id";
			this.colDeviceId.FieldName = "DeviceId";
			this.colDeviceId.Name = "colDeviceId";
			// 
			// colDevSeries
			// 
			this.colDevSeries.Caption = "Dev series";
			this.colDevSeries.FieldName = "DevSeries";
			this.colDevSeries.Name = "colDevSeries";
			// 
			// colRecloser
			// 
			this.colRecloser.Caption = "Recloser";
			this.colRecloser.FieldName = "RecloserId";
			this.colRecloser.Name = "colRecloser";
			this.colRecloser.Visible = true;
			this.colRecloser.VisibleIndex = 2;
			// 
			// colFeeder
			// 
			this.colFeeder.Caption = "Feeder";
			this.colFeeder.FieldName = "FeederId";
			this.colFeeder.Name = "colFeeder";
			this.colFeeder.Visible = true;
			this.colFeeder.VisibleIndex = 1;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.splitterItem1});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(938, 610);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "Root";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.gcConnLog;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(446, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(490, 608);
			this.layoutControlItem2.Text = "layoutControlItem2";
			this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextToControlDistance = 0;
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.gcSession;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(440, 608);
			this.layoutControlItem1.Text = "layoutControlItem1";
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.layoutControlItem1.TextVisible = false;
			// 
			// splitterItem1
			// 
			this.splitterItem1.CustomizationFormText = "splitterItem1";
			this.splitterItem1.Location = new System.Drawing.Point(440, 0);
			this.splitterItem1.Name = "splitterItem1";
			this.splitterItem1.Size = new System.Drawing.Size(6, 608);
			// 
			// worker
			// 
			this.worker.WorkerReportsProgress = true;
			this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
			this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
			this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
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
            this.beiProgress,
            this.barStaticItem1,
            this.bsiProgressMessage,
            this.beiReclosers,
            this.bbiExport,
            this.bbiRefresh,
            this.bbiEraseAll});
			this.barManager1.MainMenu = this.barMain;
			this.barManager1.MaxItemId = 7;
			this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiReclosers, "", false, true, true, 182),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEraseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport)});
			this.barMain.OptionsBar.DrawDragBorder = false;
			this.barMain.OptionsBar.MultiLine = true;
			this.barMain.OptionsBar.UseWholeRow = true;
			this.barMain.Text = "Main menu";
			// 
			// beiReclosers
			// 
			this.beiReclosers.Edit = this.repoReclosers;
			this.beiReclosers.Glyph = global::OBDETO.UI.Properties.Resources.recloser_filter;
			this.beiReclosers.Id = 3;
			this.beiReclosers.Name = "beiReclosers";
			this.beiReclosers.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// repoReclosers
			// 
			this.repoReclosers.AutoHeight = false;
			this.repoReclosers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 24, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, ((System.Drawing.Image)(null))),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.repoReclosers.Name = "repoReclosers";
			this.repoReclosers.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.repoReclosers.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoReclosers_ButtonClick);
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
			// bbiEraseAll
			// 
			this.bbiEraseAll.Caption = "Erase all";
			this.bbiEraseAll.Glyph = global::OBDETO.UI.Properties.Resources.delete_16_2;
			this.bbiEraseAll.Id = 6;
			this.bbiEraseAll.Name = "bbiEraseAll";
			this.bbiEraseAll.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.bbiEraseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEraseAll_ItemClick);
			// 
			// bbiExport
			// 
			this.bbiExport.Caption = "Export";
			this.bbiExport.Glyph = global::OBDETO.UI.Properties.Resources.export_16;
			this.bbiExport.Id = 4;
			this.bbiExport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E));
			this.bbiExport.Name = "bbiExport";
			this.bbiExport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
			// 
			// barStatus
			// 
			this.barStatus.BarName = "Status bar";
			this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.barStatus.DockCol = 0;
			this.barStatus.DockRow = 0;
			this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiProgress, "", false, true, true, 79),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiProgressMessage)});
			this.barStatus.OptionsBar.AllowQuickCustomization = false;
			this.barStatus.OptionsBar.DrawDragBorder = false;
			this.barStatus.OptionsBar.UseWholeRow = true;
			this.barStatus.Text = "Status bar";
			// 
			// beiProgress
			// 
			this.beiProgress.Caption = "barEditItem1";
			this.beiProgress.Edit = this.repositoryItemProgressBar1;
			this.beiProgress.Id = 0;
			this.beiProgress.Name = "beiProgress";
			// 
			// repositoryItemProgressBar1
			// 
			this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
			// 
			// bsiProgressMessage
			// 
			this.bsiProgressMessage.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.bsiProgressMessage.Id = 2;
			this.bsiProgressMessage.Name = "bsiProgressMessage";
			this.bsiProgressMessage.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barStaticItem1
			// 
			this.barStaticItem1.Caption = "barStaticItem1";
			this.barStaticItem1.Id = 1;
			this.barStaticItem1.Name = "barStaticItem1";
			this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// frmConnectionHistory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(938, 660);
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmConnectionHistory";
			this.Text = "Connection history";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConnectionHistory_FormClosing);
			this.Shown += new System.EventHandler(this.frmConnectionHistory_Shown);
			((System.ComponentModel.ISupportInitialize)(this.repoICEisError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcConnLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsConnLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvConnLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcSession)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSessions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSession)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoReclosers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraGrid.GridControl gcSession;
		private DevExpress.XtraGrid.Views.Grid.GridView gvSession;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraGrid.GridControl gcConnLog;
		private DevExpress.XtraGrid.Views.Grid.GridView gvConnLog;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.SplitterItem splitterItem1;
		private System.Windows.Forms.BindingSource bsSessions;
		private DevExpress.XtraGrid.Columns.GridColumn colSessionId;
		private DevExpress.XtraGrid.Columns.GridColumn colConnType;
		private DevExpress.XtraGrid.Columns.GridColumn colTime;
		private DevExpress.XtraGrid.Columns.GridColumn colDuration;
		private DevExpress.XtraGrid.Columns.GridColumn colFirmwareVerStr;
		private DevExpress.XtraGrid.Columns.GridColumn colFirmwareVer;
		private DevExpress.XtraGrid.Columns.GridColumn colDeviceId;
		private DevExpress.XtraGrid.Columns.GridColumn colDevSeries;
		private DevExpress.XtraGrid.Columns.GridColumn colRecloser;
		private DevExpress.XtraGrid.Columns.GridColumn colFeeder;
		private System.ComponentModel.BackgroundWorker worker;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar barMain;
		private DevExpress.XtraBars.Bar barStatus;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarEditItem beiProgress;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
		private DevExpress.XtraBars.BarStaticItem bsiProgressMessage;
		private DevExpress.XtraBars.BarStaticItem barStaticItem1;
		private DevExpress.XtraBars.BarEditItem beiReclosers;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoReclosers;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private DevExpress.XtraBars.BarButtonItem bbiExport;
		private DevExpress.XtraBars.BarButtonItem bbiRefresh;
		private DevExpress.XtraBars.BarButtonItem bbiEraseAll;
		private System.Windows.Forms.BindingSource bsConnLog;
		private DevExpress.XtraGrid.Columns.GridColumn colProviderVer;
		private DevExpress.XtraGrid.Columns.GridColumn colConverterVer;
		private DevExpress.XtraGrid.Columns.GridColumn colConLogTime;
		private DevExpress.XtraGrid.Columns.GridColumn colRecType;
		private DevExpress.XtraGrid.Columns.GridColumn colWko;
		private DevExpress.XtraGrid.Columns.GridColumn colExceptionMessage;
		private DevExpress.XtraGrid.Columns.GridColumn colIsError;
		private DevExpress.XtraGrid.Columns.GridColumn colMessage;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoICEisError;
		private DevExpress.Utils.ImageCollection imagesColumns;
	}
}
