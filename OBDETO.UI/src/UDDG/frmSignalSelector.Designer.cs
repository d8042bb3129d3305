namespace OBDETO.UI.UDDG {
	partial class frmSignalSelector {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSignalSelector));
			this.barManager1 = new DevExpress.XtraBars.BarManager();
			this.barMain = new DevExpress.XtraBars.Bar();
			this.beiValueType = new DevExpress.XtraBars.BarEditItem();
			this.repoICBValueType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.imgsSignalType = new System.Windows.Forms.ImageList();
			this.beiUIFwVer = new DevExpress.XtraBars.BarEditItem();
			this.repoICB_UIFwVer = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.bciShowDSDP = new DevExpress.XtraBars.BarCheckItem();
			this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
			this.beiLang = new DevExpress.XtraBars.BarEditItem();
			this.repoICBLang = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.beiProgress = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.bsiProgressMessage = new DevExpress.XtraBars.BarStaticItem();
			this.worker = new System.ComponentModel.BackgroundWorker();
			this.toolTipController1 = new DevExpress.Utils.ToolTipController();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.bsBlocks = new System.Windows.Forms.BindingSource();
			this.tlBlocks = new DevExpress.XtraTreeList.TreeList();
			this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colStructTypeAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.lSignalError = new DevExpress.XtraEditors.LabelControl();
			this.bOK = new DevExpress.XtraEditors.SimpleButton();
			this.bCancel = new DevExpress.XtraEditors.SimpleButton();
			this.beSearch = new SearchBoxEdit();
			this.gcGrid = new OBDETO.UI.CYDENORXtraGrid.CydenorGridControl();
			this.bgvView = new OBDETO.UI.CYDENORXtraGrid.CydenorBandedGridView();
			this.bandInfo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bgcolBlockId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bgcolIsBoolean = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repoCEI_ValueType = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.bgcolName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bgcolDesignation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bgcolUnits = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bgcolDSDP = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bgcolSignalId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
			this.lcgCategory = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciBlocks = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciFilterBlockName = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.lciSignalError = new DevExpress.XtraLayout.LayoutControlItem();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoICBValueType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoICB_UIFwVer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoICBLang)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tlBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bgvView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCEI_ValueType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcgCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciFilterBlockName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSignalError)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager1
			// 
			this.barManager1.AllowCustomization = false;
			this.barManager1.AllowMoveBarOnToolbar = false;
			this.barManager1.AllowQuickCustomization = false;
			this.barManager1.AllowShowToolbarsPopup = false;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.barMain});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.beiLang,
			this.bbiExport,
			this.bciShowDSDP,
			this.beiProgress,
			this.bsiProgressMessage,
			this.beiUIFwVer,
			this.beiValueType});
			this.barManager1.MainMenu = this.barMain;
			this.barManager1.MaxItemId = 25;
			this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repoICBLang,
			this.repositoryItemProgressBar1,
			this.repoICB_UIFwVer,
			this.repoICBValueType});
			this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
			// 
			// barMain
			// 
			this.barMain.BarName = "Main menu";
			this.barMain.DockCol = 0;
			this.barMain.DockRow = 0;
			this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiValueType, "", false, true, true, 154),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiUIFwVer, "", true, true, true, 94),
			new DevExpress.XtraBars.LinkPersistInfo(this.bciShowDSDP),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiLang, "", true, true, true, 69)});
			this.barMain.OptionsBar.DrawDragBorder = false;
			this.barMain.OptionsBar.MultiLine = true;
			this.barMain.OptionsBar.UseWholeRow = true;
			this.barMain.Text = "Main menu";
			// 
			// beiValueType
			// 
			this.beiValueType.Caption = "Тype";
			this.beiValueType.Description = "Signal value type";
			this.beiValueType.Edit = this.repoICBValueType;
			this.beiValueType.Id = 24;
			this.beiValueType.Name = "beiValueType";
			this.beiValueType.OwnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.beiValueType.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
			this.beiValueType.UseOwnFont = true;
			this.beiValueType.EditValueChanged += new System.EventHandler(this.beiValueType_EditValueChanged);
			// 
			// repoICBValueType
			// 
			this.repoICBValueType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
			this.repoICBValueType.Name = "repoICBValueType";
			this.repoICBValueType.SmallImages = this.imgsSignalType;
			// 
			// imgsSignalType
			// 
			this.imgsSignalType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgsSignalType.ImageStream")));
			this.imgsSignalType.TransparentColor = System.Drawing.Color.Transparent;
			this.imgsSignalType.Images.SetKeyName(0, "sine_16.png");
			this.imgsSignalType.Images.SetKeyName(1, "binary_signal_16.png");
			// 
			// beiUIFwVer
			// 
			this.beiUIFwVer.Caption = "Firmware v.";
			this.beiUIFwVer.Edit = this.repoICB_UIFwVer;
			this.beiUIFwVer.Id = 23;
			this.beiUIFwVer.Name = "beiUIFwVer";
			this.beiUIFwVer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
			this.beiUIFwVer.EditValueChanged += new System.EventHandler(this.beiUIFwVer_EditValueChanged);
			// 
			// repoICB_UIFwVer
			// 
			this.repoICB_UIFwVer.AutoHeight = false;
			this.repoICB_UIFwVer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoICB_UIFwVer.Name = "repoICB_UIFwVer";
			// 
			// bciShowDSDP
			// 
			this.bciShowDSDP.Caption = "DS/DP";
			this.bciShowDSDP.Id = 5;
			this.bciShowDSDP.Name = "bciShowDSDP";
			this.bciShowDSDP.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowDSDP_CheckedChanged);
			// 
			// bbiExport
			// 
			this.bbiExport.Caption = "Export to Excel";
			this.bbiExport.Glyph = global::OBDETO.UI.Properties.Resources.doc_excel_csv;
			this.bbiExport.Hint = "Export to Microsoft excel";
			this.bbiExport.Id = 4;
			this.bbiExport.Name = "bbiExport";
			this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
			// 
			// beiLang
			// 
			this.beiLang.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.beiLang.Caption = "Language";
			this.beiLang.Edit = this.repoICBLang;
			this.beiLang.Id = 1;
			this.beiLang.Name = "beiLang";
			this.beiLang.EditValueChanged += new System.EventHandler(this.beiLang_EditValueChanged);
			// 
			// repoICBLang
			// 
			this.repoICBLang.AutoHeight = false;
			this.repoICBLang.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoICBLang.Name = "repoICBLang";
			// 
			// beiProgress
			// 
			this.beiProgress.Caption = "barEditItem1";
			this.beiProgress.Edit = this.repositoryItemProgressBar1;
			this.beiProgress.Id = 11;
			this.beiProgress.Name = "beiProgress";
			// 
			// repositoryItemProgressBar1
			// 
			this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
			// 
			// bsiProgressMessage
			// 
			this.bsiProgressMessage.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.bsiProgressMessage.Caption = "....";
			this.bsiProgressMessage.Id = 12;
			this.bsiProgressMessage.Name = "bsiProgressMessage";
			this.bsiProgressMessage.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// worker
			// 
			this.worker.WorkerReportsProgress = true;
			this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
			this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
			this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
			// 
			// toolTipController1
			// 
			this.toolTipController1.AutoPopDelay = 500000000;
			// 
			// bsBlocks
			// 
			this.bsBlocks.DataSource = typeof(OBDETO.AllDevices.Base.vBlock);
			this.bsBlocks.CurrentChanged += new System.EventHandler(this.bsBlocks_CurrentChanged);
			// 
			// tlBlocks
			// 
			this.tlBlocks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colName,
			this.colDescription,
			this.colAlias,
			this.colStructTypeAlias});
			this.tlBlocks.CustomizationFormBounds = new System.Drawing.Rectangle(90, 626, 216, 180);
			this.tlBlocks.DataSource = this.bsBlocks;
			this.tlBlocks.KeyFieldName = "Id";
			this.tlBlocks.Location = new System.Drawing.Point(9, 60);
			this.tlBlocks.MinimumSize = new System.Drawing.Size(200, 0);
			this.tlBlocks.Name = "tlBlocks";
			this.tlBlocks.OptionsBehavior.AutoPopulateColumns = false;
			this.tlBlocks.OptionsBehavior.Editable = false;
			this.tlBlocks.OptionsBehavior.EnableFiltering = true;
			this.tlBlocks.OptionsBehavior.PopulateServiceColumns = true;
			this.tlBlocks.OptionsMenu.EnableColumnMenu = false;
			this.tlBlocks.OptionsMenu.EnableFooterMenu = false;
			this.tlBlocks.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.tlBlocks.OptionsView.EnableAppearanceEvenRow = true;
			this.tlBlocks.OptionsView.EnableAppearanceOddRow = true;
			this.tlBlocks.OptionsView.ShowColumns = false;
			this.tlBlocks.OptionsView.ShowFocusedFrame = false;
			this.tlBlocks.OptionsView.ShowHorzLines = false;
			this.tlBlocks.OptionsView.ShowIndentAsRowStyle = true;
			this.tlBlocks.OptionsView.ShowIndicator = false;
			this.tlBlocks.OptionsView.ShowVertLines = false;
			this.tlBlocks.ParentFieldName = "ParentId";
			this.tlBlocks.Size = new System.Drawing.Size(290, 527);
			this.tlBlocks.TabIndex = 2;
			this.tlBlocks.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.tlBlocks_FilterNode);
			// 
			// colName
			// 
			this.colName.Caption = "Name";
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.Visible = true;
			this.colName.VisibleIndex = 0;
			this.colName.Width = 63;
			// 
			// colDescription
			// 
			this.colDescription.Caption = "Description";
			this.colDescription.FieldName = "Description";
			this.colDescription.Name = "colDescription";
			this.colDescription.Width = 63;
			// 
			// colAlias
			// 
			this.colAlias.Caption = "Alias";
			this.colAlias.FieldName = "Alias";
			this.colAlias.Name = "colAlias";
			this.colAlias.Width = 63;
			// 
			// colStructTypeAlias
			// 
			this.colStructTypeAlias.Caption = "StructTypeAlias";
			this.colStructTypeAlias.FieldName = "StructTypeAlias";
			this.colStructTypeAlias.Name = "colStructTypeAlias";
			this.colStructTypeAlias.OptionsColumn.ReadOnly = true;
			this.colStructTypeAlias.Width = 64;
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomizationMenu = false;
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
			this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this.layoutControl1.Controls.Add(this.lSignalError);
			this.layoutControl1.Controls.Add(this.bOK);
			this.layoutControl1.Controls.Add(this.bCancel);
			this.layoutControl1.Controls.Add(this.beSearch);
			this.layoutControl1.Controls.Add(this.gcGrid);
			this.layoutControl1.Controls.Add(this.tlBlocks);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 27);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(684, 633);
			this.layoutControl1.TabIndex = 8;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// lSignalError
			// 
			this.lSignalError.AllowHtmlString = true;
			this.lSignalError.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.lSignalError.Appearance.Image = global::OBDETO.UI.Properties.Resources.error_16;
			this.lSignalError.Appearance.Options.UseBackColor = true;
			this.lSignalError.Appearance.Options.UseImage = true;
			this.lSignalError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lSignalError.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lSignalError.Location = new System.Drawing.Point(319, 564);
			this.lSignalError.Name = "lSignalError";
			this.lSignalError.Padding = new System.Windows.Forms.Padding(3);
			this.lSignalError.Size = new System.Drawing.Size(360, 26);
			this.lSignalError.StyleController = this.layoutControl1;
			this.lSignalError.TabIndex = 6;
			this.lSignalError.Text = "labelControl1";
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(498, 603);
			this.bOK.MaximumSize = new System.Drawing.Size(80, 25);
			this.bOK.MinimumSize = new System.Drawing.Size(80, 25);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(80, 25);
			this.bOK.StyleController = this.layoutControl1;
			this.bOK.TabIndex = 5;
			this.bOK.Text = "OK";
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(589, 603);
			this.bCancel.MaximumSize = new System.Drawing.Size(90, 25);
			this.bCancel.MinimumSize = new System.Drawing.Size(90, 25);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(90, 25);
			this.bCancel.StyleController = this.layoutControl1;
			this.bCancel.TabIndex = 4;
			this.bCancel.Text = "Cancel";
			// 
			// beSearch
			// 
			this.beSearch.Location = new System.Drawing.Point(9, 27);
			this.beSearch.Name = "beSearch";
			this.beSearch.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
			this.beSearch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Italic);
			this.beSearch.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
			this.beSearch.Properties.Appearance.Options.UseBackColor = true;
			this.beSearch.Properties.Appearance.Options.UseFont = true;
			this.beSearch.Properties.Appearance.Options.UseForeColor = true;
			this.beSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
			this.beSearch.Properties.NullText = "Type to search...";
			this.beSearch.Size = new System.Drawing.Size(290, 20);
			this.beSearch.StyleController = this.layoutControl1;
			this.beSearch.TabIndex = 1;
			this.beSearch.EditValueChanged += new System.EventHandler(this.beSearch_EditValueChanged);
			// 
			// gcGrid
			// 
			this.gcGrid.Location = new System.Drawing.Point(319, 6);
			this.gcGrid.MainView = this.bgvView;
			this.gcGrid.Name = "gcGrid";
			this.gcGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repoCEI_ValueType});
			this.gcGrid.Size = new System.Drawing.Size(360, 552);
			this.gcGrid.TabIndex = 3;
			this.gcGrid.ToolTipController = this.toolTipController1;
			this.gcGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.bgvView});
			// 
			// bgvView
			// 
			this.bgvView.Appearance.BandPanel.Options.UseTextOptions = true;
			this.bgvView.Appearance.BandPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.bgvView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
			this.bgvView.Appearance.Empty.Options.UseBackColor = true;
			this.bgvView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
			this.bandInfo});
			this.bgvView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
			this.bgcolBlockId,
			this.bgcolName,
			this.bgcolDesignation,
			this.bgcolUnits,
			this.bgcolIsBoolean,
			this.bgcolDSDP,
			this.bgcolSignalId});
			this.bgvView.GridControl = this.gcGrid;
			this.bgvView.GroupFormat = "[#image]{1} {2}";
			this.bgvView.Name = "bgvView";
			this.bgvView.OptionsBehavior.AutoExpandAllGroups = true;
			this.bgvView.OptionsBehavior.AutoPopulateColumns = false;
			this.bgvView.OptionsBehavior.Editable = false;
			this.bgvView.OptionsCustomization.AllowColumnMoving = false;
			this.bgvView.OptionsCustomization.AllowGroup = false;
			this.bgvView.OptionsCustomization.ShowBandsInCustomizationForm = false;
			this.bgvView.OptionsDetail.AllowZoomDetail = false;
			this.bgvView.OptionsDetail.EnableMasterViewMode = false;
			this.bgvView.OptionsDetail.ShowDetailTabs = false;
			this.bgvView.OptionsDetail.SmartDetailExpand = false;
			this.bgvView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.bgvView.OptionsView.ShowAutoFilterRow = true;
			this.bgvView.OptionsView.ShowBands = false;
			this.bgvView.OptionsView.ShowGroupPanel = false;
			this.bgvView.OptionsView.ShowIndicator = false;
			this.bgvView.OptionsView.ShowVertLines = false;
			this.bgvView.RowHeight = 24;
			this.bgvView.RowIdFieldName = null;
			this.bgvView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.bgvView_RowCellStyle);
			this.bgvView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bgvView_FocusedRowChanged);
			this.bgvView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.bgvView_KeyUp);
			this.bgvView.DoubleClick += new System.EventHandler(this.bgvView_DoubleClick);
			// 
			// bandInfo
			// 
			this.bandInfo.Columns.Add(this.bgcolBlockId);
			this.bandInfo.Columns.Add(this.bgcolIsBoolean);
			this.bandInfo.Columns.Add(this.bgcolName);
			this.bandInfo.Columns.Add(this.bgcolDesignation);
			this.bandInfo.Columns.Add(this.bgcolUnits);
			this.bandInfo.Columns.Add(this.bgcolDSDP);
			this.bandInfo.Columns.Add(this.bgcolSignalId);
			this.bandInfo.Name = "bandInfo";
			this.bandInfo.OptionsBand.AllowHotTrack = false;
			this.bandInfo.OptionsBand.AllowMove = false;
			this.bandInfo.OptionsBand.AllowPress = false;
			this.bandInfo.OptionsBand.ShowCaption = false;
			this.bandInfo.OptionsBand.ShowInCustomizationForm = false;
			this.bandInfo.Width = 356;
			// 
			// bgcolBlockId
			// 
			this.bgcolBlockId.Caption = "BlockId";
			this.bgcolBlockId.FieldName = "BlockId";
			this.bgcolBlockId.Name = "bgcolBlockId";
			this.bgcolBlockId.OptionsColumn.AllowEdit = false;
			this.bgcolBlockId.OptionsColumn.AllowFocus = false;
			this.bgcolBlockId.OptionsColumn.AllowMove = false;
			this.bgcolBlockId.OptionsColumn.ReadOnly = true;
			// 
			// bgcolIsBoolean
			// 
			this.bgcolIsBoolean.Caption = "Type of value";
			this.bgcolIsBoolean.ColumnEdit = this.repoCEI_ValueType;
			this.bgcolIsBoolean.FieldName = "IsBoolean";
			this.bgcolIsBoolean.Name = "bgcolIsBoolean";
			this.bgcolIsBoolean.OptionsColumn.AllowFocus = false;
			this.bgcolIsBoolean.OptionsColumn.FixedWidth = true;
			this.bgcolIsBoolean.OptionsColumn.ShowCaption = false;
			this.bgcolIsBoolean.OptionsFilter.AllowAutoFilter = false;
			this.bgcolIsBoolean.OptionsFilter.AllowFilter = false;
			this.bgcolIsBoolean.Visible = true;
			this.bgcolIsBoolean.Width = 30;
			// 
			// repoCEI_ValueType
			// 
			this.repoCEI_ValueType.AllowFocused = false;
			this.repoCEI_ValueType.AutoHeight = false;
			this.repoCEI_ValueType.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this.repoCEI_ValueType.Name = "repoCEI_ValueType";
			this.repoCEI_ValueType.PictureChecked = global::OBDETO.UI.Properties.Resources.binary_signal_16;
			this.repoCEI_ValueType.PictureUnchecked = global::OBDETO.UI.Properties.Resources.sine_16;
			this.repoCEI_ValueType.ReadOnly = true;
			this.repoCEI_ValueType.UseParentBackground = true;
			// 
			// bgcolName
			// 
			this.bgcolName.Caption = "Incoming signal name";
			this.bgcolName.FieldName = "Name";
			this.bgcolName.MinWidth = 150;
			this.bgcolName.Name = "bgcolName";
			this.bgcolName.OptionsColumn.AllowFocus = false;
			this.bgcolName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this.bgcolName.Visible = true;
			this.bgcolName.Width = 157;
			// 
			// bgcolDesignation
			// 
			this.bgcolDesignation.Caption = "Code";
			this.bgcolDesignation.FieldName = "Designation";
			this.bgcolDesignation.Name = "bgcolDesignation";
			this.bgcolDesignation.OptionsColumn.AllowFocus = false;
			this.bgcolDesignation.OptionsColumn.FixedWidth = true;
			this.bgcolDesignation.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this.bgcolDesignation.Visible = true;
			this.bgcolDesignation.Width = 40;
			// 
			// bgcolUnits
			// 
			this.bgcolUnits.AppearanceCell.ForeColor = System.Drawing.Color.DimGray;
			this.bgcolUnits.AppearanceCell.Options.UseForeColor = true;
			this.bgcolUnits.Caption = "Units";
			this.bgcolUnits.FieldName = "Units";
			this.bgcolUnits.Name = "bgcolUnits";
			this.bgcolUnits.OptionsColumn.AllowFocus = false;
			this.bgcolUnits.OptionsColumn.FixedWidth = true;
			this.bgcolUnits.Visible = true;
			this.bgcolUnits.Width = 40;
			// 
			// bgcolDSDP
			// 
			this.bgcolDSDP.Caption = "DS/DP";
			this.bgcolDSDP.FieldName = "DS/DP";
			this.bgcolDSDP.Name = "bgcolDSDP";
			this.bgcolDSDP.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			this.bgcolDSDP.Visible = true;
			this.bgcolDSDP.Width = 62;
			// 
			// bgcolSignalId
			// 
			this.bgcolSignalId.Caption = "Signal Id";
			this.bgcolSignalId.FieldName = "SignalId";
			this.bgcolSignalId.Name = "bgcolSignalId";
			this.bgcolSignalId.Visible = true;
			this.bgcolSignalId.Width = 27;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlGroup1.CustomizationFormText = "Root";
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.splitterItem1,
			this.lcgCategory,
			this.lciGrid,
			this.layoutControlItem1,
			this.layoutControlItem2,
			this.simpleSeparator2,
			this.emptySpaceItem1,
			this.lciSignalError});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(684, 633);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "Root";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// splitterItem1
			// 
			this.splitterItem1.CustomizationFormText = "splitterItem1";
			this.splitterItem1.Location = new System.Drawing.Point(307, 0);
			this.splitterItem1.Name = "splitterItem1";
			this.splitterItem1.Size = new System.Drawing.Size(6, 595);
			// 
			// lcgCategory
			// 
			this.lcgCategory.CustomizationFormText = "Category";
			this.lcgCategory.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lciBlocks,
			this.lciFilterBlockName,
			this.simpleSeparator1});
			this.lcgCategory.Location = new System.Drawing.Point(0, 0);
			this.lcgCategory.Name = "lcgCategory";
			this.lcgCategory.Size = new System.Drawing.Size(307, 595);
			this.lcgCategory.Text = "Category";
			// 
			// lciBlocks
			// 
			this.lciBlocks.Control = this.tlBlocks;
			this.lciBlocks.CustomizationFormText = "Blocks";
			this.lciBlocks.Location = new System.Drawing.Point(0, 33);
			this.lciBlocks.Name = "lciBlocks";
			this.lciBlocks.Size = new System.Drawing.Size(301, 538);
			this.lciBlocks.Text = "lciBlocks";
			this.lciBlocks.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciBlocks.TextSize = new System.Drawing.Size(0, 0);
			this.lciBlocks.TextToControlDistance = 0;
			this.lciBlocks.TextVisible = false;
			// 
			// lciFilterBlockName
			// 
			this.lciFilterBlockName.Control = this.beSearch;
			this.lciFilterBlockName.CustomizationFormText = "lciFilterBlockName";
			this.lciFilterBlockName.Image = global::OBDETO.UI.Properties.Resources.search_16;
			this.lciFilterBlockName.Location = new System.Drawing.Point(0, 0);
			this.lciFilterBlockName.Name = "lciFilterBlockName";
			this.lciFilterBlockName.Size = new System.Drawing.Size(301, 31);
			this.lciFilterBlockName.Text = " ";
			this.lciFilterBlockName.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciFilterBlockName.TextSize = new System.Drawing.Size(0, 0);
			this.lciFilterBlockName.TextToControlDistance = 0;
			this.lciFilterBlockName.TextVisible = false;
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
			this.simpleSeparator1.Location = new System.Drawing.Point(0, 31);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new System.Drawing.Size(301, 2);
			this.simpleSeparator1.Text = "simpleSeparator1";
			// 
			// lciGrid
			// 
			this.lciGrid.Control = this.gcGrid;
			this.lciGrid.CustomizationFormText = "Grid";
			this.lciGrid.Location = new System.Drawing.Point(313, 0);
			this.lciGrid.Name = "lciGrid";
			this.lciGrid.Size = new System.Drawing.Size(371, 563);
			this.lciGrid.Text = "lciGrid";
			this.lciGrid.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciGrid.TextSize = new System.Drawing.Size(0, 0);
			this.lciGrid.TextToControlDistance = 0;
			this.lciGrid.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.bCancel;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(583, 597);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(101, 36);
			this.layoutControlItem1.Text = "layoutControlItem1";
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.bOK;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(492, 597);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(91, 36);
			this.layoutControlItem2.Text = "layoutControlItem2";
			this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextToControlDistance = 0;
			this.layoutControlItem2.TextVisible = false;
			// 
			// simpleSeparator2
			// 
			this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
			this.simpleSeparator2.Location = new System.Drawing.Point(0, 595);
			this.simpleSeparator2.Name = "simpleSeparator2";
			this.simpleSeparator2.Size = new System.Drawing.Size(684, 2);
			this.simpleSeparator2.Text = "simpleSeparator2";
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 597);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(492, 36);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// lciSignalError
			// 
			this.lciSignalError.Control = this.lSignalError;
			this.lciSignalError.CustomizationFormText = "layoutControlItem3";
			this.lciSignalError.Location = new System.Drawing.Point(313, 563);
			this.lciSignalError.Name = "lciSignalError";
			this.lciSignalError.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 5);
			this.lciSignalError.Size = new System.Drawing.Size(371, 32);
			this.lciSignalError.Text = "lciSignalError";
			this.lciSignalError.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciSignalError.TextSize = new System.Drawing.Size(0, 0);
			this.lciSignalError.TextToControlDistance = 0;
			this.lciSignalError.TextVisible = false;
			this.lciSignalError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// frmSignalSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(684, 660);
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.DoubleBuffered = true;
			this.HelpButton = true;
			this.helpProvider1.SetHelpKeyword(this, "66");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSignalSelector";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Incoming signal selector";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSignalSelector_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoICBValueType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoICB_UIFwVer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoICBLang)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tlBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bgvView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCEI_ValueType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcgCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciFilterBlockName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSignalError)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private System.ComponentModel.BackgroundWorker worker;
		private DevExpress.XtraBars.BarEditItem beiLang;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICBLang;
		private DevExpress.XtraBars.BarButtonItem bbiExport;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.BindingSource bsBlocks;
		private DevExpress.XtraBars.BarCheckItem bciShowDSDP;
		private DevExpress.XtraTreeList.TreeList tlBlocks;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colAlias;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colStructTypeAlias;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.Utils.ToolTipController toolTipController1;
		private DevExpress.XtraBars.BarEditItem beiProgress;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
		private DevExpress.XtraBars.BarStaticItem bsiProgressMessage;
		private DevExpress.XtraLayout.LayoutControlItem lciBlocks;
		private OBDETO.UI.CYDENORXtraGrid.CydenorGridControl gcGrid;
		private OBDETO.UI.CYDENORXtraGrid.CydenorBandedGridView bgvView;
		protected DevExpress.XtraBars.BarManager barManager1;
		private SearchBoxEdit beSearch;
		private DevExpress.XtraLayout.LayoutControlItem lciFilterBlockName;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
		protected DevExpress.XtraBars.Bar barMain;
		private DevExpress.XtraLayout.SplitterItem splitterItem1;
		private DevExpress.XtraLayout.LayoutControlGroup lcgCategory;
		private DevExpress.XtraLayout.LayoutControlItem lciGrid;
		private DevExpress.XtraBars.BarEditItem beiUIFwVer;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICB_UIFwVer;
		private DevExpress.XtraBars.BarEditItem beiValueType;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICBValueType;
		private DevExpress.XtraEditors.SimpleButton bOK;
		private DevExpress.XtraEditors.SimpleButton bCancel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandInfo;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcolBlockId;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcolIsBoolean;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcolName;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcolDesignation;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcolUnits;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcolDSDP;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcolSignalId;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoCEI_ValueType;
		private System.Windows.Forms.ImageList imgsSignalType;
		private DevExpress.XtraEditors.LabelControl lSignalError;
		private DevExpress.XtraLayout.LayoutControlItem lciSignalError;
		private System.Windows.Forms.HelpProvider helpProvider1;
	}
}
