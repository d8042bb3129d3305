namespace OBDETO.UI.Base
{
    partial class ctrlSettingsEditor : ctrlBandGridSettingsEditor
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSettingsEditor));
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barMain = new DevExpress.XtraBars.Bar();
            this.beiReclosers = new DevExpress.XtraBars.BarEditItem();
            this.repoCCBReclosers = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.bciDiffView = new DevExpress.XtraBars.BarCheckItem();
            this.bbiRefreshLastRead = new DevExpress.XtraBars.BarButtonItem();
            this.bciShowDSDP = new DevExpress.XtraBars.BarCheckItem();
            this.bciExtendedToolTips = new DevExpress.XtraBars.BarCheckItem();
            this.bbiResetToDefault = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUndoChange = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSetMax = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSetMin = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDocumentation = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUploadSettings = new DevExpress.XtraBars.BarButtonItem();
            this.bbiImport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExportToExcel = new DevExpress.XtraBars.BarButtonItem();
            this.bbiHistory = new DevExpress.XtraBars.BarButtonItem();
            this.beiLoading = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.beiLang = new DevExpress.XtraBars.BarEditItem();
            this.repoICBLang = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bsiProgressMessage = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.toolTipController_grid = new DevExpress.Utils.ToolTipController();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bsBlocks = new System.Windows.Forms.BindingSource();
            this.tlBlocks = new MyTreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colStructTypeAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colChangesCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colErrorsCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNotAsCMCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNotEditableErrorsCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imagesColumns = new DevExpress.Utils.ImageCollection();
            this.toolTipController_tree = new DevExpress.Utils.ToolTipController();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.bClearSorting = new DevExpress.XtraEditors.SimpleButton();
            this.beSearch = new SearchBoxEdit();
            this.gcGrid = new OBDETO.UI.CYDENORXtraGrid.CydenorGridControl();
            this.bgvView = new OBDETO.UI.CYDENORXtraGrid.CydenorBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.tcSubEditors = new DevExpress.XtraTab.XtraTabControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBlocks = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.lciSubEditors = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFilterBlockName = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciClearSorting = new DevExpress.XtraLayout.LayoutControlItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoCCBReclosers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBLang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcSubEditors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSubEditors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFilterBlockName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClearSorting)).BeginInit();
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
            this.bbiExportToExcel,
            this.bciShowDSDP,
            this.beiReclosers,
            this.bsiProgressMessage,
            this.bbiSave,
            this.bciDiffView,
            this.bbiResetToDefault,
            this.bbiUndoChange,
            this.bbiSetMax,
            this.bbiSetMin,
            this.bbiHistory,
            this.bbiDocumentation,
            this.bciExtendedToolTips,
            this.bbiExport,
            this.bbiImport,
            this.barButtonItem1,
            this.bbiRefreshLastRead,
            this.bbiUploadSettings,
            this.beiLoading});
            this.barManager1.MainMenu = this.barMain;
            this.barManager1.MaxItemId = 29;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMarqueeProgressBar1,
            this.repoICBLang,
            this.repositoryItemImageComboBox2,
            this.repositoryItemCheckedComboBoxEdit1,
            this.repoCCBReclosers,
            this.repositoryItemProgressBar1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemMarqueeProgressBar2});
            this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiReclosers, "", true, true, true, 187),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciDiffView, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRefreshLastRead),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciShowDSDP),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciExtendedToolTips),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiResetToDefault, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUndoChange),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSetMax),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSetMin),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDocumentation),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUploadSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExportToExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiHistory),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiLoading, "", false, true, true, 50),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiLang, "", true, true, true, 69)});
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // beiReclosers
            // 
            this.beiReclosers.Edit = this.repoCCBReclosers;
            this.beiReclosers.Glyph = global::OBDETO.UI.Properties.Resources.recloser_filter;
            this.beiReclosers.Id = 10;
            this.beiReclosers.Name = "beiReclosers";
            this.beiReclosers.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // repoCCBReclosers
            // 
            this.repoCCBReclosers.AllowFocused = false;
            this.repoCCBReclosers.AutoHeight = false;
            this.repoCCBReclosers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.repoCCBReclosers.Name = "repoCCBReclosers";
            this.repoCCBReclosers.PopupSizeable = false;
            this.repoCCBReclosers.ShowPopupCloseButton = false;
            // 
            // bciDiffView
            // 
            this.bciDiffView.Caption = "Differences";
            this.bciDiffView.Glyph = global::OBDETO.UI.Properties.Resources.differences;
            this.bciDiffView.Hint = "Show differences only (between reclosers)";
            this.bciDiffView.Id = 14;
            this.bciDiffView.Name = "bciDiffView";
            this.bciDiffView.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bciDiffView.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciDiffView_CheckedChanged);
            // 
            // bbiRefreshLastRead
            // 
            this.bbiRefreshLastRead.Caption = "Refresh last read";
            this.bbiRefreshLastRead.Enabled = false;
            this.bbiRefreshLastRead.Glyph = global::OBDETO.UI.Properties.Resources.refresh2;
            this.bbiRefreshLastRead.Id = 26;
            this.bbiRefreshLastRead.Name = "bbiRefreshLastRead";
            this.bbiRefreshLastRead.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiRefreshLastRead.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRefreshLastRead_ItemClick);
            // 
            // bciShowDSDP
            // 
            this.bciShowDSDP.Caption = "DS/DP";
            this.bciShowDSDP.Id = 5;
            this.bciShowDSDP.Name = "bciShowDSDP";
            this.bciShowDSDP.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowDSDP_CheckedChanged);
            // 
            // bciExtendedToolTips
            // 
            this.bciExtendedToolTips.Caption = "Cell tooltips";
            this.bciExtendedToolTips.Checked = true;
            this.bciExtendedToolTips.Glyph = global::OBDETO.UI.Properties.Resources.tooltip;
            this.bciExtendedToolTips.Hint = "Show extended grid cell tooltips. ";
            this.bciExtendedToolTips.Id = 22;
            this.bciExtendedToolTips.Name = "bciExtendedToolTips";
            this.bciExtendedToolTips.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bciExtendedToolTips.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciExtendedToolTips_CheckedChanged);
            // 
            // bbiResetToDefault
            // 
            this.bbiResetToDefault.Caption = "Reset to default";
            this.bbiResetToDefault.Enabled = false;
            this.bbiResetToDefault.Glyph = global::OBDETO.UI.Properties.Resources.restore_default_16;
            this.bbiResetToDefault.Hint = "Reset value of the selected cell to the factory default";
            this.bbiResetToDefault.Id = 16;
            this.bbiResetToDefault.Name = "bbiResetToDefault";
            this.bbiResetToDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiResetToDefault_ItemClick);
            // 
            // bbiUndoChange
            // 
            this.bbiUndoChange.Caption = "Undo change";
            this.bbiUndoChange.Enabled = false;
            this.bbiUndoChange.Glyph = global::OBDETO.UI.Properties.Resources.undo_16;
            this.bbiUndoChange.Hint = "Undo unsaved change of the selected cell";
            this.bbiUndoChange.Id = 17;
            this.bbiUndoChange.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.bbiUndoChange.Name = "bbiUndoChange";
            this.bbiUndoChange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUndoChange_ItemClick);
            // 
            // bbiSetMax
            // 
            this.bbiSetMax.Caption = "Set to highest";
            this.bbiSetMax.Enabled = false;
            this.bbiSetMax.Glyph = global::OBDETO.UI.Properties.Resources.high_16;
            this.bbiSetMax.Hint = "Set maximum allowed value into the selected cell";
            this.bbiSetMax.Id = 18;
            this.bbiSetMax.Name = "bbiSetMax";
            this.bbiSetMax.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSetMax_ItemClick);
            // 
            // bbiSetMin
            // 
            this.bbiSetMin.Caption = "Set to lower";
            this.bbiSetMin.Enabled = false;
            this.bbiSetMin.Glyph = global::OBDETO.UI.Properties.Resources.low_16;
            this.bbiSetMin.Hint = "Set minimum allowed value into the selected cell";
            this.bbiSetMin.Id = 19;
            this.bbiSetMin.Name = "bbiSetMin";
            this.bbiSetMin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSetMin_ItemClick);
            // 
            // bbiDocumentation
            // 
            this.bbiDocumentation.Caption = "Show documentation";
            this.bbiDocumentation.Enabled = false;
            this.bbiDocumentation.Glyph = global::OBDETO.UI.Properties.Resources.help_16;
            this.bbiDocumentation.Hint = "Show documentation for selected cell";
            this.bbiDocumentation.Id = 21;
            this.bbiDocumentation.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.bbiDocumentation.Name = "bbiDocumentation";
            this.bbiDocumentation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDocumentation_ItemClick);
            // 
            // bbiSave
            // 
            this.bbiSave.Caption = "Save";
            this.bbiSave.Glyph = global::OBDETO.UI.Properties.Resources.save_16;
            this.bbiSave.Hint = "Save changes";
            this.bbiSave.Id = 13;
            this.bbiSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.bbiSave.Name = "bbiSave";
            this.bbiSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSave_ItemClick);
            // 
            // bbiUploadSettings
            // 
            this.bbiUploadSettings.Caption = "Upload";
            this.bbiUploadSettings.Glyph = global::OBDETO.UI.Properties.Resources.upload_16;
            this.bbiUploadSettings.Id = 27;
            this.bbiUploadSettings.Name = "bbiUploadSettings";
            this.bbiUploadSettings.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiUploadSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUploadSettings_ItemClick);
            // 
            // bbiImport
            // 
            this.bbiImport.Caption = "Import";
            this.bbiImport.Glyph = global::OBDETO.UI.Properties.Resources.import_16;
            this.bbiImport.Id = 24;
            this.bbiImport.Name = "bbiImport";
            this.bbiImport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiImport_ItemClick);
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export";
            this.bbiExport.Glyph = global::OBDETO.UI.Properties.Resources.export_16;
            this.bbiExport.Id = 23;
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            // 
            // bbiExportToExcel
            // 
            this.bbiExportToExcel.Caption = "Export to Excel";
            this.bbiExportToExcel.Glyph = global::OBDETO.UI.Properties.Resources.doc_excel_csv;
            this.bbiExportToExcel.Hint = "Export to Microsoft excel";
            this.bbiExportToExcel.Id = 4;
            this.bbiExportToExcel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.bbiExportToExcel.Name = "bbiExportToExcel";
            this.bbiExportToExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExportToExcel_ItemClick);
            // 
            // bbiHistory
            // 
            this.bbiHistory.Caption = "History";
            this.bbiHistory.Glyph = global::OBDETO.UI.Properties.Resources.history_16;
            this.bbiHistory.Hint = "Show read/write history ";
            this.bbiHistory.Id = 20;
            this.bbiHistory.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.bbiHistory.Name = "bbiHistory";
            this.bbiHistory.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiHistory_ItemClick);
            // 
            // beiLoading
            // 
            this.beiLoading.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.beiLoading.Edit = this.repositoryItemMarqueeProgressBar2;
            this.beiLoading.Id = 28;
            this.beiLoading.Name = "beiLoading";
            this.beiLoading.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // repositoryItemMarqueeProgressBar2
            // 
            this.repositoryItemMarqueeProgressBar2.AllowFocused = false;
            this.repositoryItemMarqueeProgressBar2.Name = "repositoryItemMarqueeProgressBar2";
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
            // bsiProgressMessage
            // 
            this.bsiProgressMessage.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bsiProgressMessage.Caption = "....";
            this.bsiProgressMessage.Id = 12;
            this.bsiProgressMessage.Name = "bsiProgressMessage";
            this.bsiProgressMessage.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 25;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // repositoryItemImageComboBox2
            // 
            this.repositoryItemImageComboBox2.AutoHeight = false;
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // repositoryItemCheckedComboBoxEdit1
            // 
            this.repositoryItemCheckedComboBoxEdit1.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // toolTipController_grid
            // 
            this.toolTipController_grid.AutoPopDelay = 500000000;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // bsBlocks
            // 
            this.bsBlocks.DataSource = typeof(OBDETO.AllDevices.Base.vBlock);
            this.bsBlocks.CurrentChanged += new System.EventHandler(this.bsBlocks_CurrentChanged);
            // 
            // tlBlocks
            // 
            this.tlBlocks.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlBlocks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colDescription,
            this.colAlias,
            this.colStructTypeAlias,
            this.colChangesCount,
            this.colErrorsCount,
            this.colNotAsCMCount,
            this.colNotEditableErrorsCount});
            this.tlBlocks.ColumnsImageList = this.imagesColumns;
            this.tlBlocks.CustomizationFormBounds = new System.Drawing.Rectangle(90, 626, 216, 180);
            this.tlBlocks.DataSource = this.bsBlocks;
            this.tlBlocks.KeyFieldName = "Id";
            this.tlBlocks.Location = new System.Drawing.Point(7, 40);
            this.tlBlocks.MinimumSize = new System.Drawing.Size(100, 0);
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
            this.tlBlocks.OptionsView.ShowFocusedFrame = false;
            this.tlBlocks.OptionsView.ShowHorzLines = false;
            this.tlBlocks.OptionsView.ShowIndentAsRowStyle = true;
            this.tlBlocks.OptionsView.ShowIndicator = false;
            this.tlBlocks.OptionsView.ShowSummaryFooter = true;
            this.tlBlocks.OptionsView.ShowVertLines = false;
            this.tlBlocks.ParentFieldName = "ParentId";
            this.tlBlocks.Size = new System.Drawing.Size(200, 679);
            this.tlBlocks.TabIndex = 7;
            this.tlBlocks.ToolTipController = this.toolTipController_tree;
            this.tlBlocks.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tlBlocks_NodeCellStyle);
            this.tlBlocks.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.tlBlocks_GetNodeDisplayValue);
            this.tlBlocks.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlBlocks_AfterCheckNode);
            this.tlBlocks.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.tlBlocks_CompareNodeValues);
            this.tlBlocks.CustomDrawFooterCell += new DevExpress.XtraTreeList.CustomDrawFooterCellEventHandler(this.tlBlocks_CustomDrawFooterCell);
            this.tlBlocks.EndSorting += new System.EventHandler(this.tlBlocks_EndSorting);
            this.tlBlocks.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.tlBlocks_FilterNode);
            this.tlBlocks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tlBlocks_KeyDown);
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
            // colChangesCount
            // 
            this.colChangesCount.AllNodesSummary = true;
            this.colChangesCount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold);
            this.colChangesCount.AppearanceCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.colChangesCount.AppearanceCell.Options.UseFont = true;
            this.colChangesCount.Caption = "Unsaved";
            this.colChangesCount.FieldName = "ChangesCount";
            this.colChangesCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colChangesCount.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colChangesCount.ImageIndex = 0;
            this.colChangesCount.Name = "colChangesCount";
            this.colChangesCount.OptionsColumn.AllowEdit = false;
            this.colChangesCount.OptionsColumn.AllowFocus = false;
            this.colChangesCount.OptionsColumn.AllowMove = false;
            this.colChangesCount.OptionsColumn.FixedWidth = true;
            this.colChangesCount.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Max;
            this.colChangesCount.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.colChangesCount.Visible = true;
            this.colChangesCount.VisibleIndex = 1;
            this.colChangesCount.Width = 26;
            // 
            // colErrorsCount
            // 
            this.colErrorsCount.AllNodesSummary = true;
            this.colErrorsCount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold);
            this.colErrorsCount.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colErrorsCount.AppearanceCell.Options.UseFont = true;
            this.colErrorsCount.AppearanceCell.Options.UseForeColor = true;
            this.colErrorsCount.Caption = "Errors";
            this.colErrorsCount.FieldName = "ErrorsCount";
            this.colErrorsCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colErrorsCount.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colErrorsCount.ImageIndex = 1;
            this.colErrorsCount.Name = "colErrorsCount";
            this.colErrorsCount.OptionsColumn.AllowEdit = false;
            this.colErrorsCount.OptionsColumn.AllowFocus = false;
            this.colErrorsCount.OptionsColumn.AllowMove = false;
            this.colErrorsCount.OptionsColumn.FixedWidth = true;
            this.colErrorsCount.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Max;
            this.colErrorsCount.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.colErrorsCount.Visible = true;
            this.colErrorsCount.VisibleIndex = 2;
            this.colErrorsCount.Width = 30;
            // 
            // colNotAsCMCount
            // 
            this.colNotAsCMCount.AllNodesSummary = true;
            this.colNotAsCMCount.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.colNotAsCMCount.AppearanceCell.Options.UseForeColor = true;
            this.colNotAsCMCount.Caption = "Differ from CM";
            this.colNotAsCMCount.FieldName = "DifferFromCMCount";
            this.colNotAsCMCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNotAsCMCount.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colNotAsCMCount.ImageIndex = 2;
            this.colNotAsCMCount.Name = "colNotAsCMCount";
            this.colNotAsCMCount.OptionsColumn.AllowEdit = false;
            this.colNotAsCMCount.OptionsColumn.AllowFocus = false;
            this.colNotAsCMCount.OptionsColumn.AllowMove = false;
            this.colNotAsCMCount.OptionsColumn.FixedWidth = true;
            this.colNotAsCMCount.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Max;
            this.colNotAsCMCount.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.colNotAsCMCount.Visible = true;
            this.colNotAsCMCount.VisibleIndex = 3;
            this.colNotAsCMCount.Width = 30;
            // 
            // colNotEditableErrorsCount
            // 
            this.colNotEditableErrorsCount.AllNodesSummary = true;
            this.colNotEditableErrorsCount.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.colNotEditableErrorsCount.AppearanceCell.Options.UseForeColor = true;
            this.colNotEditableErrorsCount.Caption = "Errors in history data";
            this.colNotEditableErrorsCount.FieldName = "NotEditableErrorsCount";
            this.colNotEditableErrorsCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNotEditableErrorsCount.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colNotEditableErrorsCount.ImageIndex = 4;
            this.colNotEditableErrorsCount.Name = "colNotEditableErrorsCount";
            this.colNotEditableErrorsCount.OptionsColumn.AllowEdit = false;
            this.colNotEditableErrorsCount.OptionsColumn.AllowFocus = false;
            this.colNotEditableErrorsCount.OptionsColumn.AllowMove = false;
            this.colNotEditableErrorsCount.OptionsColumn.FixedWidth = true;
            this.colNotEditableErrorsCount.OptionsColumn.ReadOnly = true;
            this.colNotEditableErrorsCount.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Max;
            this.colNotEditableErrorsCount.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.colNotEditableErrorsCount.Visible = true;
            this.colNotEditableErrorsCount.VisibleIndex = 4;
            this.colNotEditableErrorsCount.Width = 28;
            // 
            // imagesColumns
            // 
            this.imagesColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imagesColumns.ImageStream")));
            // 
            // toolTipController_tree
            // 
            this.toolTipController_tree.AutoPopDelay = 500000000;
            this.toolTipController_tree.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_tree_GetActiveObjectInfo);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.bClearSorting);
            this.layoutControl1.Controls.Add(this.beSearch);
            this.layoutControl1.Controls.Add(this.gcGrid);
            this.layoutControl1.Controls.Add(this.tcSubEditors);
            this.layoutControl1.Controls.Add(this.tlBlocks);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 27);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1215, 725);
            this.layoutControl1.TabIndex = 8;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // bClearSorting
            // 
            this.bClearSorting.Image = global::OBDETO.UI.Properties.Resources.clear_sorting_16;
            this.bClearSorting.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bClearSorting.Location = new System.Drawing.Point(7, 5);
            this.bClearSorting.MaximumSize = new System.Drawing.Size(30, 24);
            this.bClearSorting.MinimumSize = new System.Drawing.Size(30, 24);
            this.bClearSorting.Name = "bClearSorting";
            this.bClearSorting.Size = new System.Drawing.Size(30, 24);
            this.bClearSorting.StyleController = this.layoutControl1;
            this.bClearSorting.TabIndex = 12;
            this.bClearSorting.Click += new System.EventHandler(this.bClearSorting_Click);
            // 
            // beSearch
            // 
            this.helpProvider1.SetHelpKeyword(this.beSearch, "27");
            this.helpProvider1.SetHelpNavigator(this.beSearch, System.Windows.Forms.HelpNavigator.TopicId);
            this.beSearch.Location = new System.Drawing.Point(48, 7);
            this.beSearch.Name = "beSearch";
            this.beSearch.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.beSearch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Italic);
            this.beSearch.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.beSearch.Properties.Appearance.Options.UseBackColor = true;
            this.beSearch.Properties.Appearance.Options.UseFont = true;
            this.beSearch.Properties.Appearance.Options.UseForeColor = true;
            this.beSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beSearch.Properties.NullText = "Type to search...";
            this.helpProvider1.SetShowHelp(this.beSearch, true);
            this.beSearch.Size = new System.Drawing.Size(159, 20);
            this.beSearch.StyleController = this.layoutControl1;
            this.beSearch.TabIndex = 10;
            this.beSearch.EditValueChanged += new System.EventHandler(this.beSearch_EditValueChanged);
            // 
            // gcGrid
            // 
            this.gcGrid.Location = new System.Drawing.Point(224, 7);
            this.gcGrid.MainView = this.bgvView;
            this.gcGrid.Name = "gcGrid";
            this.gcGrid.Size = new System.Drawing.Size(985, 391);
            this.gcGrid.TabIndex = 9;
            this.gcGrid.ToolTipController = this.toolTipController_grid;
            this.gcGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgvView});
            // 
            // bgvView
            // 
            this.bgvView.Appearance.BandPanel.Options.UseTextOptions = true;
            this.bgvView.Appearance.BandPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgvView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.bgvView.Appearance.Empty.Options.UseBackColor = true;
            this.bgvView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.bgvView.GridControl = this.gcGrid;
            this.bgvView.GroupFormat = "[#image]{1} {2}";
            this.bgvView.Images = this.imagesColumns;
            this.bgvView.Name = "bgvView";
            this.bgvView.OptionsBehavior.AutoExpandAllGroups = true;
            this.bgvView.OptionsBehavior.AutoPopulateColumns = false;
            this.bgvView.OptionsCustomization.AllowColumnMoving = false;
            this.bgvView.OptionsCustomization.AllowGroup = false;
            this.bgvView.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this.bgvView.OptionsDetail.AllowZoomDetail = false;
            this.bgvView.OptionsDetail.EnableMasterViewMode = false;
            this.bgvView.OptionsDetail.ShowDetailTabs = false;
            this.bgvView.OptionsDetail.SmartDetailExpand = false;
            this.bgvView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bgvView.OptionsView.AllowHtmlDrawHeaders = true;
            this.bgvView.OptionsView.ColumnAutoWidth = false;
            this.bgvView.OptionsView.ShowAutoFilterRow = true;
            this.bgvView.OptionsView.ShowGroupPanel = false;
            this.bgvView.OptionsView.ShowIndicator = false;
            this.bgvView.RowHeight = 24;
            this.bgvView.RowIdFieldName = null;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "<size=+1><b>gridBand1</b></size>";
            this.gridBand1.Name = "gridBand1";
            // 
            // tcSubEditors
            // 
            this.tcSubEditors.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tcSubEditors.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tcSubEditors.Location = new System.Drawing.Point(224, 409);
            this.tcSubEditors.Margin = new System.Windows.Forms.Padding(1);
            this.tcSubEditors.Name = "tcSubEditors";
            this.tcSubEditors.Size = new System.Drawing.Size(985, 310);
            this.tcSubEditors.TabIndex = 8;
            this.tcSubEditors.TabStop = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBlocks,
            this.splitterItem1,
            this.lciSubEditors,
            this.lciGrid,
            this.lciFilterBlockName,
            this.simpleSeparator1,
            this.lciClearSorting});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1215, 725);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciBlocks
            // 
            this.lciBlocks.Control = this.tlBlocks;
            this.lciBlocks.CustomizationFormText = "Blocks";
            this.lciBlocks.Location = new System.Drawing.Point(0, 33);
            this.lciBlocks.Name = "lciBlocks";
            this.lciBlocks.Size = new System.Drawing.Size(211, 690);
            this.lciBlocks.Text = "lciBlocks";
            this.lciBlocks.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciBlocks.TextSize = new System.Drawing.Size(0, 0);
            this.lciBlocks.TextToControlDistance = 0;
            this.lciBlocks.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(211, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(6, 723);
            // 
            // lciSubEditors
            // 
            this.lciSubEditors.Control = this.tcSubEditors;
            this.lciSubEditors.CustomizationFormText = "Points";
            this.lciSubEditors.Location = new System.Drawing.Point(217, 402);
            this.lciSubEditors.Name = "lciSubEditors";
            this.lciSubEditors.Size = new System.Drawing.Size(996, 321);
            this.lciSubEditors.Text = "lciSubEditors";
            this.lciSubEditors.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciSubEditors.TextSize = new System.Drawing.Size(0, 0);
            this.lciSubEditors.TextToControlDistance = 0;
            this.lciSubEditors.TextVisible = false;
            this.lciSubEditors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.gcGrid;
            this.lciGrid.CustomizationFormText = "Grid";
            this.lciGrid.Location = new System.Drawing.Point(217, 0);
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Size = new System.Drawing.Size(996, 402);
            this.lciGrid.Text = "lciGrid";
            this.lciGrid.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciGrid.TextToControlDistance = 0;
            this.lciGrid.TextVisible = false;
            // 
            // lciFilterBlockName
            // 
            this.lciFilterBlockName.Control = this.beSearch;
            this.lciFilterBlockName.CustomizationFormText = "lciFilterBlockName";
            this.lciFilterBlockName.Image = global::OBDETO.UI.Properties.Resources.search_16;
            this.lciFilterBlockName.Location = new System.Drawing.Point(41, 0);
            this.lciFilterBlockName.Name = "lciFilterBlockName";
            this.lciFilterBlockName.Size = new System.Drawing.Size(170, 31);
            this.lciFilterBlockName.Text = " ";
            this.lciFilterBlockName.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciFilterBlockName.TextSize = new System.Drawing.Size(0, 0);
            this.lciFilterBlockName.TextToControlDistance = 0;
            this.lciFilterBlockName.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 31);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(211, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // lciClearSorting
            // 
            this.lciClearSorting.Control = this.bClearSorting;
            this.lciClearSorting.CustomizationFormText = "layoutControlItem1";
            this.lciClearSorting.Location = new System.Drawing.Point(0, 0);
            this.lciClearSorting.Name = "lciClearSorting";
            this.lciClearSorting.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 3);
            this.lciClearSorting.Size = new System.Drawing.Size(41, 31);
            this.lciClearSorting.Text = "lciClearSorting";
            this.lciClearSorting.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciClearSorting.TextSize = new System.Drawing.Size(0, 0);
            this.lciClearSorting.TextToControlDistance = 0;
            this.lciClearSorting.TextVisible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ctrlSettingsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ctrlSettingsEditor";
            this.Size = new System.Drawing.Size(1215, 752);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoCCBReclosers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICBLang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcSubEditors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSubEditors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFilterBlockName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClearSorting)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
