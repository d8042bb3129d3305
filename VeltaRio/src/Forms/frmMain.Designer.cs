using OBDETO.UI;

namespace VeltaRio.Forms
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tlNodes = new OBDETO.UI.MyTreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colErrorCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPosition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeviceID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFunctionality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDevSeries = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imagesColumns = new DevExpress.Utils.ImageCollection(this.components);
            this.bsDBNodes = new System.Windows.Forms.BindingSource(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.subFile = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.bbiNewDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAddExistingDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.bbiNewFeeder = new DevExpress.XtraBars.BarButtonItem();
            this.bbiNewRecloser = new DevExpress.XtraBars.BarButtonItem();
            this.bbiNewFolder = new DevExpress.XtraBars.BarButtonItem();
            this.bbiNewDocument = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAddExistingDocument = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExit = new DevExpress.XtraBars.BarButtonItem();
            this.subEdit = new DevExpress.XtraBars.BarSubItem();
            this.bbiCut = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCopy = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPaste = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRename = new DevExpress.XtraBars.BarButtonItem();
            this.bbiProperties = new DevExpress.XtraBars.BarButtonItem();
            this.subView = new DevExpress.XtraBars.BarSubItem();
            this.bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCompare = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAddToCompare = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRemoveFromCompare = new DevExpress.XtraBars.BarButtonItem();
            this.subTools = new DevExpress.XtraBars.BarSubItem();
            this.bbiTCCLibraryEditor = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUDDGLibraryEditor = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSysStatePresetLibrary = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTestSequenceGenerator = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRC5LinuxUpdater = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOptions = new DevExpress.XtraBars.BarButtonItem();
            this.subHelp = new DevExpress.XtraBars.BarSubItem();
            this.bbiOfflineHelp = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOnlineHelp = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUpdateCheck = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSupportedFirmwares = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.bbiShowLeftPane = new DevExpress.XtraBars.BarButtonItem();
            this.beiMarqueeProgress = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.bsiProgressMessage = new DevExpress.XtraBars.BarStaticItem();
            this.bsiProgressTime = new DevExpress.XtraBars.BarStaticItem();
            this.bbiShowUSB = new DevExpress.XtraBars.BarButtonItem();
            this.barStandart = new DevExpress.XtraBars.Bar();
            this.blciNew = new DevExpress.XtraBars.BarLinkContainerItem();
            this.bbiImport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.blciTools = new DevExpress.XtraBars.BarLinkContainerItem();
            this.blciHelp = new DevExpress.XtraBars.BarLinkContainerItem();
            this.beiLang = new DevExpress.XtraBars.BarEditItem();
            this.repo_icb_Langs = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dpanelLeftNav = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.lcTree = new DevExpress.XtraLayout.LayoutControl();
            this.beSearch = new OBDETO.UI.SearchBoxEdit();
            this.ctrlStartWork1 = new VeltaRio.Controls.ctrlStartWork();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciNoDatabases = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTree = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.subRecloser = new DevExpress.XtraBars.BarSubItem();
            this.subFeeder = new DevExpress.XtraBars.BarSubItem();
            this.subSettings = new DevExpress.XtraBars.BarSubItem();
            this.bbiAttachDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDeattachDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.imgSelect = new System.Windows.Forms.ImageList(this.components);
            this.ctrlDatabaseBoard1 = new VeltaRio.Controls.ctrlDatabaseBoard();
            this.ctrlFeederBoard1 = new VeltaRio.Controls.ctrlFeederBoard();
            this.ctrlRC5Board1 = new VeltaRio.Controls.ctrlRC5Board();
            this.ctrlFileNode1 = new VeltaRio.Controls.ctrlFileNode();
            this.ctrlNotFoundDatabaseBoard1 = new VeltaRio.Controls.ctrlNotFoundDatabaseBoard();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.timerLoader = new System.Windows.Forms.Timer(this.components);
            this.lcTabs = new DevExpress.XtraLayout.LayoutControl();
            this.bShowPaneLeft = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.pageEmpty = new DevExpress.XtraTab.XtraTabPage();
            this.pageDatabase = new DevExpress.XtraTab.XtraTabPage();
            this.pageNotFoundDatabase = new DevExpress.XtraTab.XtraTabPage();
            this.pageFolder = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlFolderNode1 = new VeltaRio.Controls.ctrlFolderNode();
            this.pageFile = new DevExpress.XtraTab.XtraTabPage();
            this.pageFeeder = new DevExpress.XtraTab.XtraTabPage();
            this.pageRC5Recloser = new DevExpress.XtraTab.XtraTabPage();
            this.pageCM15Recloser = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlCM15Board1 = new VeltaRio.Controls.ctrlCM15Board();
            this.hlUSBConnectRC5 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciUSBConnectionRC5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRightPart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciShowPaneLeft = new DevExpress.XtraLayout.LayoutControlItem();
            this.wrkConnDispatcher = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.tlNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDBNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repo_icb_Langs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dpanelLeftNav.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcTree)).BeginInit();
            this.lcTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNoDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTabs)).BeginInit();
            this.lcTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.pageDatabase.SuspendLayout();
            this.pageNotFoundDatabase.SuspendLayout();
            this.pageFolder.SuspendLayout();
            this.pageFile.SuspendLayout();
            this.pageFeeder.SuspendLayout();
            this.pageRC5Recloser.SuspendLayout();
            this.pageCM15Recloser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlUSBConnectRC5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUSBConnectionRC5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRightPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShowPaneLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // tlNodes
            // 
            this.tlNodes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlNodes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colErrorCount,
            this.colPosition,
            this.colCDate,
            this.colMDate,
            this.colDeviceID,
            this.colFunctionality,
            this.colDevSeries});
            this.tlNodes.ColumnsImageList = this.imagesColumns;
            this.tlNodes.CustomizationFormBounds = new System.Drawing.Rectangle(450, 512, 216, 180);
            this.tlNodes.DataSource = this.bsDBNodes;
            this.tlNodes.DragExpandDelay = 500;
            this.tlNodes.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Advanced;
            this.tlNodes.FixedLineWidth = 1;
            this.helpProvider1.SetHelpKeyword(this.tlNodes, "2");
            this.helpProvider1.SetHelpNavigator(this.tlNodes, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this.tlNodes, "");
            this.tlNodes.KeyFieldName = "vId";
            this.tlNodes.Location = new System.Drawing.Point(2, 359);
            this.tlNodes.MenuManager = this.barManager1;
            this.tlNodes.Name = "tlNodes";
            this.tlNodes.OptionsBehavior.AutoPopulateColumns = false;
            this.tlNodes.OptionsBehavior.Editable = false;
            this.tlNodes.OptionsBehavior.EnableFiltering = true;
            this.tlNodes.OptionsBehavior.PopulateServiceColumns = true;
            this.tlNodes.OptionsMenu.EnableFooterMenu = false;
            this.tlNodes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlNodes.OptionsView.ShowFocusedFrame = false;
            this.tlNodes.OptionsView.ShowHorzLines = false;
            this.tlNodes.OptionsView.ShowIndicator = false;
            this.tlNodes.OptionsView.ShowVertLines = false;
            this.tlNodes.ParentFieldName = "vParentId";
            this.tlNodes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.tlNodes.SelectImageList = this.imgSelect;
            this.helpProvider1.SetShowHelp(this.tlNodes, true);
            this.tlNodes.Size = new System.Drawing.Size(191, 291);
            this.tlNodes.TabIndex = 0;
            this.tlNodes.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tlNodes_GetSelectImage);
            this.tlNodes.CustomNodeCellEditForEditing += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.tlNodes_CustomNodeCellEditForEditing);
            this.tlNodes.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tlNodes_NodeCellStyle);
            this.tlNodes.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.tlNodes_GetNodeDisplayValue);
            this.tlNodes.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.tlNodes_BeforeDragNode);
            this.tlNodes.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.tlNodes_CompareNodeValues);
            this.tlNodes.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.tlNodes_ValidatingEditor);
            this.tlNodes.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.tlNodes_CalcNodeDragImageIndex);
            this.tlNodes.HiddenEditor += new System.EventHandler(this.tlNodes_HiddenEditor);
            this.tlNodes.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlNodes_CustomDrawNodeCell);
            this.tlNodes.ShowTreeListMenu += new DevExpress.XtraTreeList.TreeListMenuEventHandler(this.tlNodes_ShowTreeListMenu);
            this.tlNodes.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tlNodes_CellValueChanged);
            this.tlNodes.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.tlNodes_FilterNode);
            this.tlNodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tlNodes_KeyDown);
            this.tlNodes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tlNodes_MouseDoubleClick);
            this.tlNodes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlNodes_MouseDown);
            this.tlNodes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tlNodes_MouseUp);
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.ColumnEdit = this.repositoryItemTextEdit1;
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 35;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colName.OptionsColumn.ShowInCustomizationForm = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 90;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.MaxLength = 50;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colErrorCount
            // 
            this.colErrorCount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold);
            this.colErrorCount.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colErrorCount.AppearanceCell.Options.UseFont = true;
            this.colErrorCount.AppearanceCell.Options.UseForeColor = true;
            this.colErrorCount.Caption = "Errors";
            this.colErrorCount.FieldName = "ErrorCount";
            this.colErrorCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colErrorCount.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colErrorCount.ImageIndex = 1;
            this.colErrorCount.MinWidth = 30;
            this.colErrorCount.Name = "colErrorCount";
            this.colErrorCount.OptionsColumn.AllowEdit = false;
            this.colErrorCount.OptionsColumn.AllowFocus = false;
            this.colErrorCount.OptionsColumn.AllowMove = false;
            this.colErrorCount.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colErrorCount.OptionsColumn.AllowSort = false;
            this.colErrorCount.OptionsColumn.FixedWidth = true;
            this.colErrorCount.OptionsColumn.ReadOnly = true;
            this.colErrorCount.OptionsColumn.ShowInCustomizationForm = false;
            this.colErrorCount.Visible = true;
            this.colErrorCount.VisibleIndex = 1;
            this.colErrorCount.Width = 30;
            // 
            // colPosition
            // 
            this.colPosition.Caption = "Pos";
            this.colPosition.FieldName = "Position";
            this.colPosition.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPosition.Name = "colPosition";
            this.colPosition.OptionsColumn.AllowEdit = false;
            this.colPosition.OptionsColumn.AllowFocus = false;
            this.colPosition.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPosition.OptionsColumn.FixedWidth = true;
            this.colPosition.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.colPosition.Width = 40;
            // 
            // colCDate
            // 
            this.colCDate.Caption = "Created";
            this.colCDate.FieldName = "CDate";
            this.colCDate.Format.FormatString = "g";
            this.colCDate.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCDate.Name = "colCDate";
            this.colCDate.OptionsColumn.AllowEdit = false;
            this.colCDate.OptionsColumn.AllowFocus = false;
            this.colCDate.OptionsColumn.AllowMove = false;
            this.colCDate.OptionsColumn.ReadOnly = true;
            this.colCDate.Width = 45;
            // 
            // colMDate
            // 
            this.colMDate.Caption = "Modified";
            this.colMDate.FieldName = "MDate";
            this.colMDate.Format.FormatString = "g";
            this.colMDate.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colMDate.Name = "colMDate";
            this.colMDate.OptionsColumn.AllowEdit = false;
            this.colMDate.OptionsColumn.AllowFocus = false;
            this.colMDate.OptionsColumn.AllowMove = false;
            this.colMDate.OptionsColumn.ReadOnly = true;
            this.colMDate.Width = 45;
            // 
            // colDeviceID
            // 
            this.colDeviceID.Caption = "Device ID";
            this.colDeviceID.FieldName = "DeviceID";
            this.colDeviceID.MinWidth = 45;
            this.colDeviceID.Name = "colDeviceID";
            this.colDeviceID.OptionsColumn.AllowEdit = false;
            this.colDeviceID.OptionsColumn.AllowFocus = false;
            this.colDeviceID.OptionsColumn.AllowMove = false;
            this.colDeviceID.OptionsColumn.ReadOnly = true;
            this.colDeviceID.Width = 45;
            // 
            // colFunctionality
            // 
            this.colFunctionality.Caption = "Functionality";
            this.colFunctionality.FieldName = "Functionality";
            this.colFunctionality.Name = "colFunctionality";
            this.colFunctionality.OptionsColumn.AllowEdit = false;
            this.colFunctionality.OptionsColumn.AllowFocus = false;
            this.colFunctionality.OptionsColumn.AllowMove = false;
            this.colFunctionality.OptionsColumn.ReadOnly = true;
            // 
            // colDevSeries
            // 
            this.colDevSeries.Caption = "Series";
            this.colDevSeries.FieldName = "Series";
            this.colDevSeries.Name = "colDevSeries";
            this.colDevSeries.OptionsColumn.AllowEdit = false;
            this.colDevSeries.OptionsColumn.AllowFocus = false;
            this.colDevSeries.OptionsColumn.AllowMove = false;
            this.colDevSeries.OptionsColumn.ReadOnly = true;
            this.colDevSeries.Width = 50;
            // 
            // imagesColumns
            // 
            this.imagesColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imagesColumns.ImageStream")));
            // 
            // bsDBNodes
            // 
            this.bsDBNodes.DataSource = typeof(OBDETO.Data.Nodes.BaseNode);
            this.bsDBNodes.CurrentChanged += new System.EventHandler(this.bsDBNodes_CurrentChanged);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu,
            this.barStatus,
            this.barStandart});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Edit", new System.Guid("e8d1ad09-2d2e-4755-8904-dfead20f66d6")),
            new DevExpress.XtraBars.BarManagerCategory("New", new System.Guid("42dcca68-e2d6-464c-b4a0-4754e7d3063d")),
            new DevExpress.XtraBars.BarManagerCategory("View", new System.Guid("08bfc5d3-8f7b-4fb5-87a9-79cbacc980e4")),
            new DevExpress.XtraBars.BarManagerCategory("Help", new System.Guid("a1b36c94-846b-4e12-aecb-41d87b0b5e33")),
            new DevExpress.XtraBars.BarManagerCategory("Tools", new System.Guid("4e43248c-5640-4398-87b7-8bee19303be7")),
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("b4fe3e1b-14c8-4a2d-a7c9-ddababff07a6"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiRefresh,
            this.bbiDelete,
            this.bbiRename,
            this.bbiNewFolder,
            this.bbiNewDocument,
            this.bbiNewFeeder,
            this.bbiNewRecloser,
            this.bbiCopy,
            this.bbiPaste,
            this.bbiCut,
            this.bbiOptions,
            this.subFile,
            this.subHelp,
            this.subEdit,
            this.bbiExit,
            this.bbiAbout,
            this.barSubItem4,
            this.subView,
            this.bbiOfflineHelp,
            this.bbiOnlineHelp,
            this.bbiUpdateCheck,
            this.subTools,
            this.subRecloser,
            this.subFeeder,
            this.bbiOpenFile,
            this.subSettings,
            this.beiMarqueeProgress,
            this.bsiProgressTime,
            this.bsiProgressMessage,
            this.bbiProperties,
            this.beiLang,
            this.blciNew,
            this.bbiAddExistingDocument,
            this.bbiExport,
            this.bbiImport,
            this.bbiNewDatabase,
            this.bbiAddExistingDatabase,
            this.bbiShowUSB,
            this.bbiCompare,
            this.bbiAddToCompare,
            this.bbiRemoveFromCompare,
            this.bbiUDDGLibraryEditor,
            this.blciTools,
            this.bbiTCCLibraryEditor,
            this.bbiTestSequenceGenerator,
            this.bbiShowLeftPane,
            this.bbiSysStatePresetLibrary,
            this.blciHelp,
            this.bbiAttachDatabase,
            this.bbiDeattachDatabase,
            this.bbiMoveUp,
            this.bbiMoveDown,
            this.bbiSupportedFirmwares,
            this.bbiRC5LinuxUpdater});
            this.barManager1.MainMenu = this.barMainMenu;
            this.barManager1.MaxItemId = 71;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemMarqueeProgressBar1,
            this.repo_icb_Langs});
            this.barManager1.StatusBar = this.barStatus;
            this.barManager1.ToolTipController = this.toolTipController1;
            this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
            this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.subFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.subEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.subView),
            new DevExpress.XtraBars.LinkPersistInfo(this.subTools),
            new DevExpress.XtraBars.LinkPersistInfo(this.subHelp)});
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Main menu";
            this.barMainMenu.Visible = false;
            // 
            // subFile
            // 
            this.subFile.Caption = "File";
            this.subFile.CategoryGuid = new System.Guid("b4fe3e1b-14c8-4a2d-a7c9-ddababff07a6");
            this.subFile.Id = 11;
            this.subFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOpenFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExit, true)});
            this.subFile.Name = "subFile";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "New";
            this.barSubItem4.CategoryGuid = new System.Guid("42dcca68-e2d6-464c-b4a0-4754e7d3063d");
            this.barSubItem4.Id = 17;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNewDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddExistingDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbiNewFeeder, "Feeder", true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbiNewRecloser, "Recloser"),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbiNewFolder, "Folder", true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbiNewDocument, "Document"),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddExistingDocument)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // bbiNewDatabase
            // 
            this.bbiNewDatabase.Caption = "New Database";
            this.bbiNewDatabase.CategoryGuid = new System.Guid("42dcca68-e2d6-464c-b4a0-4754e7d3063d");
            this.bbiNewDatabase.Glyph = global::VeltaRio.Properties.Resources.add_database_16;
            this.bbiNewDatabase.Id = 48;
            this.bbiNewDatabase.Name = "bbiNewDatabase";
            this.bbiNewDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNewDatabase_ItemClick);
            // 
            // bbiAddExistingDatabase
            // 
            this.bbiAddExistingDatabase.Caption = "Add Existing Database...";
            this.bbiAddExistingDatabase.CategoryGuid = new System.Guid("42dcca68-e2d6-464c-b4a0-4754e7d3063d");
            this.bbiAddExistingDatabase.Glyph = global::VeltaRio.Properties.Resources.database_16;
            this.bbiAddExistingDatabase.Id = 49;
            this.bbiAddExistingDatabase.Name = "bbiAddExistingDatabase";
            this.bbiAddExistingDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddExistingDatabase_ItemClick);
            // 
            // bbiNewFeeder
            // 
            this.bbiNewFeeder.Caption = "Feeder";
            this.bbiNewFeeder.CategoryGuid = new System.Guid("42dcca68-e2d6-464c-b4a0-4754e7d3063d");
            this.bbiNewFeeder.Glyph = global::VeltaRio.Properties.Resources.add_feeder;
            this.bbiNewFeeder.Id = 5;
            this.bbiNewFeeder.Name = "bbiNewFeeder";
            this.bbiNewFeeder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNewFeeder_ItemClick);
            // 
            // bbiNewRecloser
            // 
            this.bbiNewRecloser.Caption = "Recloser";
            this.bbiNewRecloser.CategoryGuid = new System.Guid("42dcca68-e2d6-464c-b4a0-4754e7d3063d");
            this.bbiNewRecloser.Glyph = global::VeltaRio.Properties.Resources.add_rc5;
            this.bbiNewRecloser.Id = 6;
            this.bbiNewRecloser.Name = "bbiNewRecloser";
            this.bbiNewRecloser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNewRecloser_ItemClick);
            // 
            // bbiNewFolder
            // 
            this.bbiNewFolder.Caption = "Folder";
            this.bbiNewFolder.CategoryGuid = new System.Guid("42dcca68-e2d6-464c-b4a0-4754e7d3063d");
            this.bbiNewFolder.Glyph = global::VeltaRio.Properties.Resources.add_folder;
            this.bbiNewFolder.Id = 3;
            this.bbiNewFolder.Name = "bbiNewFolder";
            this.bbiNewFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNewFolder_ItemClick);
            // 
            // bbiNewDocument
            // 
            this.bbiNewDocument.Caption = "Document";
            this.bbiNewDocument.CategoryGuid = new System.Guid("42dcca68-e2d6-464c-b4a0-4754e7d3063d");
            this.bbiNewDocument.Glyph = global::VeltaRio.Properties.Resources.add_file;
            this.bbiNewDocument.Id = 4;
            this.bbiNewDocument.Name = "bbiNewDocument";
            this.bbiNewDocument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNewDocument_ItemClick);
            // 
            // bbiAddExistingDocument
            // 
            this.bbiAddExistingDocument.Caption = "Existing Document...";
            this.bbiAddExistingDocument.CategoryGuid = new System.Guid("42dcca68-e2d6-464c-b4a0-4754e7d3063d");
            this.bbiAddExistingDocument.Glyph = global::VeltaRio.Properties.Resources.document_16;
            this.bbiAddExistingDocument.Id = 45;
            this.bbiAddExistingDocument.Name = "bbiAddExistingDocument";
            this.bbiAddExistingDocument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddExistingDocument_ItemClick);
            // 
            // bbiOpenFile
            // 
            this.bbiOpenFile.Caption = "Open Document";
            this.bbiOpenFile.CategoryGuid = new System.Guid("b4fe3e1b-14c8-4a2d-a7c9-ddababff07a6");
            this.bbiOpenFile.Glyph = global::VeltaRio.Properties.Resources.edit_file_16;
            this.bbiOpenFile.Id = 27;
            this.bbiOpenFile.Name = "bbiOpenFile";
            this.bbiOpenFile.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiOpenFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpenFile_ItemClick);
            // 
            // bbiExit
            // 
            this.bbiExit.Caption = "Exit";
            this.bbiExit.CategoryGuid = new System.Guid("b4fe3e1b-14c8-4a2d-a7c9-ddababff07a6");
            this.bbiExit.Id = 14;
            this.bbiExit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt));
            this.bbiExit.Name = "bbiExit";
            this.bbiExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExit_ItemClick);
            // 
            // subEdit
            // 
            this.subEdit.Caption = "Edit";
            this.subEdit.CategoryGuid = new System.Guid("e8d1ad09-2d2e-4755-8904-dfead20f66d6");
            this.subEdit.Id = 13;
            this.subEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProperties, true)});
            this.subEdit.Name = "subEdit";
            // 
            // bbiCut
            // 
            this.bbiCut.Caption = "Cut";
            this.bbiCut.CategoryGuid = new System.Guid("e8d1ad09-2d2e-4755-8904-dfead20f66d6");
            this.bbiCut.Glyph = global::VeltaRio.Properties.Resources.cut;
            this.bbiCut.Id = 9;
            this.bbiCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control));
            this.bbiCut.Name = "bbiCut";
            this.bbiCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCut_ItemClick);
            // 
            // bbiCopy
            // 
            this.bbiCopy.Caption = "Copy";
            this.bbiCopy.CategoryGuid = new System.Guid("e8d1ad09-2d2e-4755-8904-dfead20f66d6");
            this.bbiCopy.Glyph = global::VeltaRio.Properties.Resources.copy;
            this.bbiCopy.Id = 7;
            this.bbiCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control));
            this.bbiCopy.Name = "bbiCopy";
            this.bbiCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCopy_ItemClick);
            // 
            // bbiPaste
            // 
            this.bbiPaste.Caption = "Paste";
            this.bbiPaste.CategoryGuid = new System.Guid("e8d1ad09-2d2e-4755-8904-dfead20f66d6");
            this.bbiPaste.Glyph = global::VeltaRio.Properties.Resources.paste_16;
            this.bbiPaste.Id = 8;
            this.bbiPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control));
            this.bbiPaste.Name = "bbiPaste";
            this.bbiPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPaste_ItemClick);
            // 
            // bbiDelete
            // 
            this.bbiDelete.Caption = "Delete";
            this.bbiDelete.CategoryGuid = new System.Guid("e8d1ad09-2d2e-4755-8904-dfead20f66d6");
            this.bbiDelete.Glyph = global::VeltaRio.Properties.Resources.delete_16;
            this.bbiDelete.Id = 1;
            this.bbiDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.bbiDelete.Name = "bbiDelete";
            this.bbiDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
            // 
            // bbiRename
            // 
            this.bbiRename.Caption = "Rename";
            this.bbiRename.CategoryGuid = new System.Guid("e8d1ad09-2d2e-4755-8904-dfead20f66d6");
            this.bbiRename.Glyph = global::VeltaRio.Properties.Resources.rename;
            this.bbiRename.Id = 2;
            this.bbiRename.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.bbiRename.Name = "bbiRename";
            this.bbiRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRename_ItemClick);
            // 
            // bbiProperties
            // 
            this.bbiProperties.Caption = "Properties";
            this.bbiProperties.CategoryGuid = new System.Guid("e8d1ad09-2d2e-4755-8904-dfead20f66d6");
            this.bbiProperties.Glyph = global::VeltaRio.Properties.Resources.edit_property_16;
            this.bbiProperties.Id = 40;
            this.bbiProperties.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.LButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.MButton));
            this.bbiProperties.Name = "bbiProperties";
            this.bbiProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiProperties_ItemClick);
            // 
            // subView
            // 
            this.subView.Caption = "View";
            this.subView.Id = 19;
            this.subView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCompare),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddToCompare),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRemoveFromCompare)});
            this.subView.Name = "subView";
            // 
            // bbiRefresh
            // 
            this.bbiRefresh.Caption = "Refresh";
            this.bbiRefresh.CategoryGuid = new System.Guid("08bfc5d3-8f7b-4fb5-87a9-79cbacc980e4");
            this.bbiRefresh.Glyph = global::VeltaRio.Properties.Resources.refresh2;
            this.bbiRefresh.Id = 0;
            this.bbiRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.bbiRefresh.Name = "bbiRefresh";
            this.bbiRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRefresh_ItemClick);
            // 
            // bbiCompare
            // 
            this.bbiCompare.Caption = "Compare";
            this.bbiCompare.CategoryGuid = new System.Guid("08bfc5d3-8f7b-4fb5-87a9-79cbacc980e4");
            this.bbiCompare.Glyph = global::VeltaRio.Properties.Resources.compare_16;
            this.bbiCompare.Id = 51;
            this.bbiCompare.Name = "bbiCompare";
            this.bbiCompare.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiCompare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCompare_ItemClick);
            // 
            // bbiAddToCompare
            // 
            this.bbiAddToCompare.Caption = "Add to compare";
            this.bbiAddToCompare.CategoryGuid = new System.Guid("08bfc5d3-8f7b-4fb5-87a9-79cbacc980e4");
            this.bbiAddToCompare.Glyph = global::VeltaRio.Properties.Resources.add_to_compare_16;
            this.bbiAddToCompare.Id = 52;
            this.bbiAddToCompare.Name = "bbiAddToCompare";
            this.bbiAddToCompare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddToCompare_ItemClick);
            // 
            // bbiRemoveFromCompare
            // 
            this.bbiRemoveFromCompare.Caption = "Remove from compare";
            this.bbiRemoveFromCompare.CategoryGuid = new System.Guid("08bfc5d3-8f7b-4fb5-87a9-79cbacc980e4");
            this.bbiRemoveFromCompare.Glyph = global::VeltaRio.Properties.Resources.remove_from_compare_16;
            this.bbiRemoveFromCompare.Id = 53;
            this.bbiRemoveFromCompare.Name = "bbiRemoveFromCompare";
            this.bbiRemoveFromCompare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRemoveFromCompare_ItemClick);
            // 
            // subTools
            // 
            this.subTools.Caption = "Tools";
            this.subTools.Id = 23;
            this.subTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTCCLibraryEditor, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUDDGLibraryEditor),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSysStatePresetLibrary),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTestSequenceGenerator, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRC5LinuxUpdater),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOptions, true)});
            this.subTools.Name = "subTools";
            // 
            // bbiTCCLibraryEditor
            // 
            this.bbiTCCLibraryEditor.Caption = "TCC library editor";
            this.bbiTCCLibraryEditor.CategoryGuid = new System.Guid("4e43248c-5640-4398-87b7-8bee19303be7");
            this.bbiTCCLibraryEditor.Id = 56;
            this.bbiTCCLibraryEditor.Name = "bbiTCCLibraryEditor";
            this.bbiTCCLibraryEditor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTCCLibraryEditor_ItemClick);
            // 
            // bbiUDDGLibraryEditor
            // 
            this.bbiUDDGLibraryEditor.Caption = "UDDG library editor";
            this.bbiUDDGLibraryEditor.CategoryGuid = new System.Guid("4e43248c-5640-4398-87b7-8bee19303be7");
            this.bbiUDDGLibraryEditor.Glyph = global::VeltaRio.Properties.Resources.uddg_library_16;
            this.bbiUDDGLibraryEditor.Id = 54;
            this.bbiUDDGLibraryEditor.Name = "bbiUDDGLibraryEditor";
            this.bbiUDDGLibraryEditor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUDDGLibraryEditor_ItemClick);
            // 
            // bbiSysStatePresetLibrary
            // 
            this.bbiSysStatePresetLibrary.Caption = "System status presets";
            this.bbiSysStatePresetLibrary.CategoryGuid = new System.Guid("4e43248c-5640-4398-87b7-8bee19303be7");
            this.bbiSysStatePresetLibrary.Glyph = global::VeltaRio.Properties.Resources.sysstate_library_16;
            this.bbiSysStatePresetLibrary.Id = 62;
            this.bbiSysStatePresetLibrary.Name = "bbiSysStatePresetLibrary";
            this.bbiSysStatePresetLibrary.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSysStatePresetLibrary_ItemClick);
            // 
            // bbiTestSequenceGenerator
            // 
            this.bbiTestSequenceGenerator.Caption = "Test sequence generator";
            this.bbiTestSequenceGenerator.CategoryGuid = new System.Guid("4e43248c-5640-4398-87b7-8bee19303be7");
            this.bbiTestSequenceGenerator.Glyph = global::VeltaRio.Properties.Resources.valvizo_16;
            this.bbiTestSequenceGenerator.Id = 58;
            this.bbiTestSequenceGenerator.Name = "bbiTestSequenceGenerator";
            this.bbiTestSequenceGenerator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTestSequenceGenerator_ItemClick);
            // 
            // bbiRC5LinuxUpdater
            // 
            this.bbiRC5LinuxUpdater.Caption = "RC5 Comms updater";
            this.bbiRC5LinuxUpdater.CategoryGuid = new System.Guid("4e43248c-5640-4398-87b7-8bee19303be7");
            this.bbiRC5LinuxUpdater.Glyph = global::VeltaRio.Properties.Resources.software_16;
            this.bbiRC5LinuxUpdater.Id = 70;
            this.bbiRC5LinuxUpdater.Name = "bbiRC5LinuxUpdater";
            this.bbiRC5LinuxUpdater.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRC5LinuxUpdater_ItemClick);
            // 
            // bbiOptions
            // 
            this.bbiOptions.Caption = "Options";
            this.bbiOptions.CategoryGuid = new System.Guid("4e43248c-5640-4398-87b7-8bee19303be7");
            this.bbiOptions.Glyph = global::VeltaRio.Properties.Resources.settings_16;
            this.bbiOptions.Id = 10;
            this.bbiOptions.Name = "bbiOptions";
            this.bbiOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOptions_ItemClick);
            // 
            // subHelp
            // 
            this.subHelp.Caption = "Help";
            this.subHelp.Id = 12;
            this.subHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOfflineHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOnlineHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUpdateCheck, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSupportedFirmwares, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAbout)});
            this.subHelp.Name = "subHelp";
            // 
            // bbiOfflineHelp
            // 
            this.bbiOfflineHelp.Caption = "Help";
            this.bbiOfflineHelp.CategoryGuid = new System.Guid("a1b36c94-846b-4e12-aecb-41d87b0b5e33");
            this.bbiOfflineHelp.Id = 20;
            this.bbiOfflineHelp.Name = "bbiOfflineHelp";
            this.bbiOfflineHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOfflineHelp_ItemClick);
            // 
            // bbiOnlineHelp
            // 
            this.bbiOnlineHelp.Caption = "Online Documentation";
            this.bbiOnlineHelp.CategoryGuid = new System.Guid("a1b36c94-846b-4e12-aecb-41d87b0b5e33");
            this.bbiOnlineHelp.Enabled = false;
            this.bbiOnlineHelp.Id = 21;
            this.bbiOnlineHelp.Name = "bbiOnlineHelp";
            this.bbiOnlineHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bbiUpdateCheck
            // 
            this.bbiUpdateCheck.Caption = "Check for Updates";
            this.bbiUpdateCheck.CategoryGuid = new System.Guid("a1b36c94-846b-4e12-aecb-41d87b0b5e33");
            this.bbiUpdateCheck.Enabled = false;
            this.bbiUpdateCheck.Id = 22;
            this.bbiUpdateCheck.Name = "bbiUpdateCheck";
            this.bbiUpdateCheck.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bbiSupportedFirmwares
            // 
            this.bbiSupportedFirmwares.Caption = "Supported firmwares";
            this.bbiSupportedFirmwares.CategoryGuid = new System.Guid("a1b36c94-846b-4e12-aecb-41d87b0b5e33");
            this.bbiSupportedFirmwares.Id = 68;
            this.bbiSupportedFirmwares.Name = "bbiSupportedFirmwares";
            this.bbiSupportedFirmwares.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSupportedFirmwares_ItemClick);
            // 
            // bbiAbout
            // 
            this.bbiAbout.Caption = "About";
            this.bbiAbout.CategoryGuid = new System.Guid("a1b36c94-846b-4e12-aecb-41d87b0b5e33");
            this.bbiAbout.Id = 16;
            this.bbiAbout.Name = "bbiAbout";
            this.bbiAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAbout_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Status bar";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiShowLeftPane),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiMarqueeProgress, "", false, true, true, 50),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiProgressMessage),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiProgressTime),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiShowUSB)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.DrawSizeGrip = true;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
            // 
            // bbiShowLeftPane
            // 
            this.bbiShowLeftPane.Caption = "Show navigation panel";
            this.bbiShowLeftPane.Glyph = global::VeltaRio.Properties.Resources.show_left_pane_16;
            this.bbiShowLeftPane.Id = 61;
            this.bbiShowLeftPane.Name = "bbiShowLeftPane";
            this.bbiShowLeftPane.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiShowLeftPane.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiShowLeftPane_ItemClick);
            // 
            // beiMarqueeProgress
            // 
            this.beiMarqueeProgress.Caption = "Progress";
            this.beiMarqueeProgress.Edit = this.repositoryItemMarqueeProgressBar1;
            this.beiMarqueeProgress.Id = 37;
            this.beiMarqueeProgress.Name = "beiMarqueeProgress";
            this.beiMarqueeProgress.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // bsiProgressMessage
            // 
            this.bsiProgressMessage.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.bsiProgressMessage.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bsiProgressMessage.Caption = "Progress message";
            this.bsiProgressMessage.Id = 39;
            this.bsiProgressMessage.Name = "bsiProgressMessage";
            this.bsiProgressMessage.TextAlignment = System.Drawing.StringAlignment.Near;
            this.bsiProgressMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bsiProgressMessage.Width = 32;
            // 
            // bsiProgressTime
            // 
            this.bsiProgressTime.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bsiProgressTime.Caption = "Load timer";
            this.bsiProgressTime.Id = 38;
            this.bsiProgressTime.Name = "bsiProgressTime";
            this.bsiProgressTime.TextAlignment = System.Drawing.StringAlignment.Near;
            this.bsiProgressTime.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bbiShowUSB
            // 
            this.bbiShowUSB.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbiShowUSB.Caption = "USB";
            this.bbiShowUSB.Glyph = global::VeltaRio.Properties.Resources.usb_connector_16;
            this.bbiShowUSB.Hint = "Show USB devices";
            this.bbiShowUSB.Id = 50;
            this.bbiShowUSB.Name = "bbiShowUSB";
            this.bbiShowUSB.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiShowUSB.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiShowUSB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiShowUSB_ItemClick);
            // 
            // barStandart
            // 
            this.barStandart.BarName = "Standart";
            this.barStandart.DockCol = 0;
            this.barStandart.DockRow = 1;
            this.barStandart.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barStandart.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.blciNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddToCompare, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRemoveFromCompare),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCompare),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.blciTools, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.blciHelp, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiLang, "", true, true, true, 66)});
            this.barStandart.OptionsBar.AllowQuickCustomization = false;
            this.barStandart.OptionsBar.DrawDragBorder = false;
            this.barStandart.OptionsBar.UseWholeRow = true;
            this.barStandart.Text = "Standart";
            // 
            // blciNew
            // 
            this.blciNew.Caption = "Add";
            this.blciNew.Glyph = global::VeltaRio.Properties.Resources.add_16;
            this.blciNew.Id = 44;
            this.blciNew.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNewDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddExistingDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNewFeeder, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNewRecloser),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNewFolder, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNewDocument),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddExistingDocument)});
            this.blciNew.Name = "blciNew";
            this.blciNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // bbiImport
            // 
            this.bbiImport.Caption = "Import";
            this.bbiImport.Glyph = global::VeltaRio.Properties.Resources.import_16;
            this.bbiImport.Id = 47;
            this.bbiImport.Name = "bbiImport";
            this.bbiImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiImport_ItemClick);
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export";
            this.bbiExport.Glyph = global::VeltaRio.Properties.Resources.export_16;
            this.bbiExport.Id = 46;
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            // 
            // bbiMoveUp
            // 
            this.bbiMoveUp.Caption = "Move up";
            this.bbiMoveUp.Glyph = global::VeltaRio.Properties.Resources.move_node_up_16;
            this.bbiMoveUp.Id = 66;
            this.bbiMoveUp.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.MButton));
            this.bbiMoveUp.Name = "bbiMoveUp";
            this.bbiMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMoveUp_ItemClick);
            // 
            // bbiMoveDown
            // 
            this.bbiMoveDown.Caption = "Move down";
            this.bbiMoveDown.Glyph = global::VeltaRio.Properties.Resources.node_down_16;
            this.bbiMoveDown.Id = 67;
            this.bbiMoveDown.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space));
            this.bbiMoveDown.Name = "bbiMoveDown";
            this.bbiMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMoveDown_ItemClick);
            // 
            // blciTools
            // 
            this.blciTools.Caption = "Tools";
            this.blciTools.CategoryGuid = new System.Guid("4e43248c-5640-4398-87b7-8bee19303be7");
            this.blciTools.Glyph = global::VeltaRio.Properties.Resources.tools_16;
            this.blciTools.Id = 55;
            this.blciTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTCCLibraryEditor),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUDDGLibraryEditor),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSysStatePresetLibrary),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTestSequenceGenerator, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRC5LinuxUpdater),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOptions, true)});
            this.blciTools.Name = "blciTools";
            this.blciTools.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // blciHelp
            // 
            this.blciHelp.Caption = "Help";
            this.blciHelp.Id = 63;
            this.blciHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOfflineHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOnlineHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUpdateCheck, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSupportedFirmwares, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAbout)});
            this.blciHelp.Name = "blciHelp";
            this.blciHelp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // beiLang
            // 
            this.beiLang.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.beiLang.Edit = this.repo_icb_Langs;
            this.beiLang.Id = 42;
            this.beiLang.Name = "beiLang";
            this.beiLang.EditValueChanged += new System.EventHandler(this.beiLang_EditValueChanged);
            // 
            // repo_icb_Langs
            // 
            this.repo_icb_Langs.AllowFocused = false;
            this.repo_icb_Langs.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repo_icb_Langs.Name = "repo_icb_Langs";
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dpanelLeftNav});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dpanelLeftNav
            // 
            this.dpanelLeftNav.Controls.Add(this.dockPanel1_Container);
            this.dpanelLeftNav.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dpanelLeftNav.FloatSize = new System.Drawing.Size(200, 506);
            this.helpProvider1.SetHelpKeyword(this.dpanelLeftNav, "2");
            this.helpProvider1.SetHelpNavigator(this.dpanelLeftNav, System.Windows.Forms.HelpNavigator.TopicId);
            this.dpanelLeftNav.ID = new System.Guid("20e14a27-0954-404b-91a5-f4163108cbdd");
            this.dpanelLeftNav.Location = new System.Drawing.Point(0, 54);
            this.dpanelLeftNav.Name = "dpanelLeftNav";
            this.dpanelLeftNav.Options.AllowDockBottom = false;
            this.dpanelLeftNav.Options.AllowDockFill = false;
            this.dpanelLeftNav.Options.AllowDockTop = false;
            this.dpanelLeftNav.Options.ShowMaximizeButton = false;
            this.helpProvider1.SetShowHelp(this.dpanelLeftNav, true);
            this.dpanelLeftNav.Size = new System.Drawing.Size(200, 679);
            this.dpanelLeftNav.Text = "Databases";
            this.dpanelLeftNav.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.dpanelLeftNav_VisibilityChanged);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.lcTree);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 25);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(194, 651);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // lcTree
            // 
            this.lcTree.AllowCustomizationMenu = false;
            this.lcTree.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcTree.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.lcTree.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcTree.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.lcTree.Controls.Add(this.beSearch);
            this.lcTree.Controls.Add(this.ctrlStartWork1);
            this.lcTree.Controls.Add(this.tlNodes);
            this.lcTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcTree.Location = new System.Drawing.Point(0, 0);
            this.lcTree.Name = "lcTree";
            this.lcTree.Root = this.layoutControlGroup2;
            this.lcTree.Size = new System.Drawing.Size(194, 651);
            this.lcTree.TabIndex = 0;
            this.lcTree.Text = "layoutControl2";
            // 
            // beSearch
            // 
            this.helpProvider1.SetHelpKeyword(this.beSearch, "27");
            this.helpProvider1.SetHelpNavigator(this.beSearch, System.Windows.Forms.HelpNavigator.TopicId);
            this.beSearch.Location = new System.Drawing.Point(7, 328);
            this.beSearch.Name = "beSearch";
            this.beSearch.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.beSearch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Italic);
            this.beSearch.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.beSearch.Properties.Appearance.Options.UseBackColor = true;
            this.beSearch.Properties.Appearance.Options.UseFont = true;
            this.beSearch.Properties.Appearance.Options.UseForeColor = true;
            this.beSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beSearch.Properties.NullText = "Type to search...";
            this.helpProvider1.SetShowHelp(this.beSearch, true);
            this.beSearch.Size = new System.Drawing.Size(181, 20);
            this.beSearch.StyleController = this.lcTree;
            this.beSearch.TabIndex = 8;
            this.beSearch.EditValueChanged += new System.EventHandler(this.beSearch_EditValueChanged);
            this.beSearch.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.beSearch_EditValueChanging);
            // 
            // ctrlStartWork1
            // 
            this.helpProvider1.SetHelpKeyword(this.ctrlStartWork1, "11");
            this.helpProvider1.SetHelpNavigator(this.ctrlStartWork1, System.Windows.Forms.HelpNavigator.TopicId);
            this.ctrlStartWork1.Location = new System.Drawing.Point(3, 3);
            this.ctrlStartWork1.Name = "ctrlStartWork1";
            this.helpProvider1.SetShowHelp(this.ctrlStartWork1, true);
            this.ctrlStartWork1.Size = new System.Drawing.Size(189, 318);
            this.ctrlStartWork1.TabIndex = 0;
            this.ctrlStartWork1.OnCommand += new VeltaRio.Controls.ctrlStartWork.OnStartWorkCommandHandler(this.ctrlStartWork1_OnCommand);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNoDatabases,
            this.lciSearch,
            this.lciTree,
            this.simpleSeparator1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(194, 651);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Text = "Root";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lciNoDatabases
            // 
            this.lciNoDatabases.Control = this.ctrlStartWork1;
            this.lciNoDatabases.CustomizationFormText = "lciNoDatabases";
            this.lciNoDatabases.Location = new System.Drawing.Point(0, 0);
            this.lciNoDatabases.Name = "lciNoDatabases";
            this.lciNoDatabases.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciNoDatabases.Size = new System.Drawing.Size(192, 321);
            this.lciNoDatabases.Text = "lciNoDatabases";
            this.lciNoDatabases.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciNoDatabases.TextSize = new System.Drawing.Size(0, 0);
            this.lciNoDatabases.TextToControlDistance = 0;
            this.lciNoDatabases.TextVisible = false;
            // 
            // lciSearch
            // 
            this.lciSearch.Control = this.beSearch;
            this.lciSearch.CustomizationFormText = "lciSearch";
            this.lciSearch.Location = new System.Drawing.Point(0, 321);
            this.lciSearch.Name = "lciSearch";
            this.lciSearch.Size = new System.Drawing.Size(192, 31);
            this.lciSearch.Text = "lciSearch";
            this.lciSearch.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSearch.TextSize = new System.Drawing.Size(0, 0);
            this.lciSearch.TextToControlDistance = 0;
            this.lciSearch.TextVisible = false;
            // 
            // lciTree
            // 
            this.lciTree.Control = this.tlNodes;
            this.lciTree.CustomizationFormText = "lciTree";
            this.lciTree.Location = new System.Drawing.Point(0, 354);
            this.lciTree.Name = "lciTree";
            this.lciTree.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this.lciTree.Size = new System.Drawing.Size(192, 295);
            this.lciTree.Text = "lciTree";
            this.lciTree.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciTree.TextSize = new System.Drawing.Size(0, 0);
            this.lciTree.TextToControlDistance = 0;
            this.lciTree.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 352);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(192, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // subRecloser
            // 
            this.subRecloser.Caption = "Recloser";
            this.subRecloser.Id = 24;
            this.subRecloser.Name = "subRecloser";
            this.subRecloser.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // subFeeder
            // 
            this.subFeeder.Caption = "Feeder";
            this.subFeeder.Id = 25;
            this.subFeeder.Name = "subFeeder";
            this.subFeeder.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // subSettings
            // 
            this.subSettings.Caption = "Settings";
            this.subSettings.Id = 33;
            this.subSettings.Name = "subSettings";
            // 
            // bbiAttachDatabase
            // 
            this.bbiAttachDatabase.Caption = "Enable database";
            this.bbiAttachDatabase.Id = 64;
            this.bbiAttachDatabase.Name = "bbiAttachDatabase";
            this.bbiAttachDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachDatabase_ItemClick);
            // 
            // bbiDeattachDatabase
            // 
            this.bbiDeattachDatabase.Caption = "Disable database";
            this.bbiDeattachDatabase.Id = 65;
            this.bbiDeattachDatabase.Name = "bbiDeattachDatabase";
            this.bbiDeattachDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDiattachDatabase_ItemClick);
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // toolTipController1
            // 
            this.toolTipController1.InitialDelay = 100;
            // 
            // imgSelect
            // 
            this.imgSelect.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSelect.ImageStream")));
            this.imgSelect.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSelect.Images.SetKeyName(0, "database_16.png");
            this.imgSelect.Images.SetKeyName(1, "folder_16px.png");
            this.imgSelect.Images.SetKeyName(2, "opened_folder_16px.png");
            this.imgSelect.Images.SetKeyName(3, "feeder.png");
            this.imgSelect.Images.SetKeyName(4, "RC5");
            this.imgSelect.Images.SetKeyName(5, "recloser_online");
            this.imgSelect.Images.SetKeyName(6, "Doc");
            this.imgSelect.Images.SetKeyName(7, "Txt");
            this.imgSelect.Images.SetKeyName(8, "Xls");
            this.imgSelect.Images.SetKeyName(9, "Pdf");
            this.imgSelect.Images.SetKeyName(10, "database_notexists");
            this.imgSelect.Images.SetKeyName(11, "database_detached_16.png");
            this.imgSelect.Images.SetKeyName(12, "folder_disabled_16.png");
            this.imgSelect.Images.SetKeyName(13, "folder_open_disabled_16.png");
            this.imgSelect.Images.SetKeyName(14, "feeder_disabled_16.png");
            this.imgSelect.Images.SetKeyName(15, "recloser_disabled_16.png");
            this.imgSelect.Images.SetKeyName(16, "file_word_disabled.png");
            this.imgSelect.Images.SetKeyName(17, "file_txt_disabled.png");
            this.imgSelect.Images.SetKeyName(18, "file_excel_disabled.png");
            this.imgSelect.Images.SetKeyName(19, "file_pdf_disabled.png");
            this.imgSelect.Images.SetKeyName(20, "db_online");
            this.imgSelect.Images.SetKeyName(21, "feeder_online");
            this.imgSelect.Images.SetKeyName(22, "folder_closed_online");
            this.imgSelect.Images.SetKeyName(23, "folder_opened_online");
            this.imgSelect.Images.SetKeyName(24, "Database");
            this.imgSelect.Images.SetKeyName(25, "Folder");
            this.imgSelect.Images.SetKeyName(26, "Folder_open");
            this.imgSelect.Images.SetKeyName(27, "Feeder");
            this.imgSelect.Images.SetKeyName(28, "RC5_online");
            // 
            // ctrlDatabaseBoard1
            // 
            this.ctrlDatabaseBoard1.Database = null;
            this.ctrlDatabaseBoard1.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider1.SetHelpKeyword(this.ctrlDatabaseBoard1, "2");
            this.helpProvider1.SetHelpNavigator(this.ctrlDatabaseBoard1, System.Windows.Forms.HelpNavigator.TopicId);
            this.ctrlDatabaseBoard1.Location = new System.Drawing.Point(0, 0);
            this.ctrlDatabaseBoard1.Name = "ctrlDatabaseBoard1";
            this.helpProvider1.SetShowHelp(this.ctrlDatabaseBoard1, true);
            this.ctrlDatabaseBoard1.Size = new System.Drawing.Size(400, 653);
            this.ctrlDatabaseBoard1.TabIndex = 0;
            this.ctrlDatabaseBoard1.OnDeatach += new VeltaRio.Controls.OnDbDeatachHandler(this.ctrlDatabaseBoard1_OnDeatach);
            this.ctrlDatabaseBoard1.OnNodePropEditor += new OBDETO.UI.CMBoard.OnNodePropEditorHandler(this.ctrlDatabaseBoard1_OnNodePropEditor);
            // 
            // ctrlFeederBoard1
            // 
            this.ctrlFeederBoard1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlFeederBoard1.Feeder = null;
            this.helpProvider1.SetHelpKeyword(this.ctrlFeederBoard1, "20");
            this.helpProvider1.SetHelpNavigator(this.ctrlFeederBoard1, System.Windows.Forms.HelpNavigator.TopicId);
            this.ctrlFeederBoard1.Location = new System.Drawing.Point(0, 0);
            this.ctrlFeederBoard1.Name = "ctrlFeederBoard1";
            this.helpProvider1.SetShowHelp(this.ctrlFeederBoard1, true);
            this.ctrlFeederBoard1.Size = new System.Drawing.Size(400, 653);
            this.ctrlFeederBoard1.TabIndex = 0;
            this.ctrlFeederBoard1.OnNodePropEditor += new OBDETO.UI.CMBoard.OnNodePropEditorHandler(this.ctrlFeederBoard1_OnNodePropEditor);
            this.ctrlFeederBoard1.OnShowDataViewer += new OBDETO.UI.OnShowDataViewerHandler(this.ctrlFeederBoard1_OnShowDataViewer);
            // 
            // ctrlRC5Board1
            // 
            this.ctrlRC5Board1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.ctrlRC5Board1, "5");
            this.helpProvider1.SetHelpNavigator(this.ctrlRC5Board1, System.Windows.Forms.HelpNavigator.TopicId);
            this.ctrlRC5Board1.Location = new System.Drawing.Point(0, 0);
            this.ctrlRC5Board1.Name = "ctrlRC5Board1";
            this.helpProvider1.SetShowHelp(this.ctrlRC5Board1, true);
            this.ctrlRC5Board1.Size = new System.Drawing.Size(825, 653);
            this.ctrlRC5Board1.TabIndex = 0;
            this.ctrlRC5Board1.OnConnectClick += new OBDETO.UI.CMBoard.OnConnectHandler(this.ctrlRC5Board_OnConnect);
            this.ctrlRC5Board1.OnNodePropEditor += new OBDETO.UI.CMBoard.OnNodePropEditorHandler(this.ctrlRC5Board1_OnNodePropEditor);
            // 
            // ctrlFileNode1
            // 
            this.ctrlFileNode1.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider1.SetHelpKeyword(this.ctrlFileNode1, "0");
            this.helpProvider1.SetHelpNavigator(this.ctrlFileNode1, System.Windows.Forms.HelpNavigator.TopicId);
            this.ctrlFileNode1.Location = new System.Drawing.Point(0, 0);
            this.ctrlFileNode1.Name = "ctrlFileNode1";
            this.helpProvider1.SetShowHelp(this.ctrlFileNode1, true);
            this.ctrlFileNode1.Size = new System.Drawing.Size(507, 653);
            this.ctrlFileNode1.TabIndex = 0;
            this.ctrlFileNode1.OnNodePropEditor += new OBDETO.UI.CMBoard.OnNodePropEditorHandler(this.ctrlFileNode1_OnNodePropEditor);
            this.ctrlFileNode1.OnShowDataViewer += new OBDETO.UI.CMBoard.OnShowFileViewerHandler(this.ctrlFileNode1_OnShowDataViewer);
            // 
            // ctrlNotFoundDatabaseBoard1
            // 
            this.ctrlNotFoundDatabaseBoard1.Database = null;
            this.ctrlNotFoundDatabaseBoard1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNotFoundDatabaseBoard1.Location = new System.Drawing.Point(0, 0);
            this.ctrlNotFoundDatabaseBoard1.Name = "ctrlNotFoundDatabaseBoard1";
            this.ctrlNotFoundDatabaseBoard1.Size = new System.Drawing.Size(400, 653);
            this.ctrlNotFoundDatabaseBoard1.TabIndex = 0;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbiNewFeeder, "New Feeder", true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbiNewRecloser, "New Recloser"),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbiNewFolder, "New Folder", true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.bbiNewDocument, "New Document"),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddExistingDocument),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNewDatabase, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddExistingDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAttachDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDeattachDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOpenFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddToCompare, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRemoveFromCompare),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProperties, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // timerLoader
            // 
            this.timerLoader.Tick += new System.EventHandler(this.timerLoader_Tick);
            // 
            // lcTabs
            // 
            this.lcTabs.AllowCustomizationMenu = false;
            this.lcTabs.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcTabs.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.lcTabs.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcTabs.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.lcTabs.Controls.Add(this.bShowPaneLeft);
            this.lcTabs.Controls.Add(this.xtraTabControl1);
            this.lcTabs.Controls.Add(this.hlUSBConnectRC5);
            this.lcTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcTabs.Location = new System.Drawing.Point(200, 54);
            this.lcTabs.Name = "lcTabs";
            this.lcTabs.Root = this.layoutControlGroup1;
            this.lcTabs.Size = new System.Drawing.Size(864, 679);
            this.lcTabs.TabIndex = 5;
            this.lcTabs.Text = "layoutControl1";
            // 
            // bShowPaneLeft
            // 
            this.bShowPaneLeft.AllowFocus = false;
            this.bShowPaneLeft.Image = global::VeltaRio.Properties.Resources.show_left_arrow_8;
            this.bShowPaneLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bShowPaneLeft.Location = new System.Drawing.Point(5, 4);
            this.bShowPaneLeft.Margin = new System.Windows.Forms.Padding(1);
            this.bShowPaneLeft.MaximumSize = new System.Drawing.Size(14, 0);
            this.bShowPaneLeft.Name = "bShowPaneLeft";
            this.bShowPaneLeft.Size = new System.Drawing.Size(14, 672);
            this.bShowPaneLeft.StyleController = this.lcTabs;
            this.bShowPaneLeft.TabIndex = 6;
            this.bShowPaneLeft.TabStop = false;
            this.bShowPaneLeft.ToolTip = "Show navigation panel";
            this.bShowPaneLeft.Click += new System.EventHandler(this.bShowPaneLeft_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            this.xtraTabControl1.Location = new System.Drawing.Point(24, 25);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.PaintStyleName = "Standard";
            this.xtraTabControl1.SelectedTabPage = this.pageEmpty;
            this.xtraTabControl1.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(845, 653);
            this.xtraTabControl1.TabIndex = 7;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageEmpty,
            this.pageDatabase,
            this.pageNotFoundDatabase,
            this.pageFolder,
            this.pageFile,
            this.pageFeeder,
            this.pageRC5Recloser,
            this.pageCM15Recloser});
            this.xtraTabControl1.TabStop = false;
            // 
            // pageEmpty
            // 
            this.pageEmpty.Name = "pageEmpty";
            this.pageEmpty.Size = new System.Drawing.Size(825, 653);
            this.pageEmpty.Text = "Empty";
            // 
            // pageDatabase
            // 
            this.pageDatabase.Controls.Add(this.ctrlDatabaseBoard1);
            this.pageDatabase.Name = "pageDatabase";
            this.pageDatabase.Size = new System.Drawing.Size(825, 653);
            this.pageDatabase.Text = "Database";
            // 
            // pageNotFoundDatabase
            // 
            this.pageNotFoundDatabase.Controls.Add(this.ctrlNotFoundDatabaseBoard1);
            this.pageNotFoundDatabase.Name = "pageNotFoundDatabase";
            this.pageNotFoundDatabase.Size = new System.Drawing.Size(825, 653);
            this.pageNotFoundDatabase.Text = "Database (not found)";
            // 
            // pageFolder
            // 
            this.pageFolder.Controls.Add(this.ctrlFolderNode1);
            this.pageFolder.Name = "pageFolder";
            this.pageFolder.Size = new System.Drawing.Size(825, 653);
            this.pageFolder.Text = "Folder";
            // 
            // ctrlFolderNode1
            // 
            this.ctrlFolderNode1.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider1.SetHelpKeyword(this.ctrlFolderNode1, "20");
            this.helpProvider1.SetHelpNavigator(this.ctrlFolderNode1, System.Windows.Forms.HelpNavigator.TopicId);
            this.ctrlFolderNode1.Location = new System.Drawing.Point(0, 0);
            this.ctrlFolderNode1.Name = "ctrlFolderNode1";
            this.helpProvider1.SetShowHelp(this.ctrlFolderNode1, true);
            this.ctrlFolderNode1.Size = new System.Drawing.Size(400, 653);
            this.ctrlFolderNode1.TabIndex = 0;
            this.ctrlFolderNode1.OnShowDataViewer += new OBDETO.UI.OnShowDataViewerHandler(this.ctrlFolderNode1_OnShowDataViewer);
            // 
            // pageFile
            // 
            this.pageFile.Controls.Add(this.ctrlFileNode1);
            this.pageFile.Name = "pageFile";
            this.pageFile.Size = new System.Drawing.Size(825, 653);
            this.pageFile.Text = "File";
            // 
            // pageFeeder
            // 
            this.pageFeeder.Controls.Add(this.ctrlFeederBoard1);
            this.pageFeeder.Name = "pageFeeder";
            this.pageFeeder.Size = new System.Drawing.Size(825, 653);
            this.pageFeeder.Text = "Feeder";
            // 
            // pageRC5Recloser
            // 
            this.pageRC5Recloser.Controls.Add(this.ctrlRC5Board1);
            this.pageRC5Recloser.Name = "pageRC5Recloser";
            this.pageRC5Recloser.Size = new System.Drawing.Size(825, 653);
            this.pageRC5Recloser.Text = "RC5 Recloser";
            // 
            // pageCM15Recloser
            // 
            this.pageCM15Recloser.Controls.Add(this.ctrlCM15Board1);
            this.pageCM15Recloser.Name = "pageCM15Recloser";
            this.pageCM15Recloser.Size = new System.Drawing.Size(825, 653);
            this.pageCM15Recloser.Text = "CM15 Recloser";
            // 
            // ctrlCM15Board1
            // 
            this.ctrlCM15Board1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.ctrlCM15Board1, "5");
            this.helpProvider1.SetHelpNavigator(this.ctrlCM15Board1, System.Windows.Forms.HelpNavigator.TopicId);
            this.ctrlCM15Board1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCM15Board1.Name = "ctrlCM15Board1";
            this.ctrlCM15Board1.SessManager = null;
            this.helpProvider1.SetShowHelp(this.ctrlCM15Board1, true);
            this.ctrlCM15Board1.Size = new System.Drawing.Size(825, 653);
            this.ctrlCM15Board1.TabIndex = 0;
            this.ctrlCM15Board1.OnNodePropEditor += new OBDETO.UI.CMBoard.OnNodePropEditorHandler(this.ctrlCM15Board1_OnNodePropEditor);
            // 
            // hlUSBConnectRC5
            // 
            this.hlUSBConnectRC5.EditValue = "Connect";
            this.helpProvider1.SetHelpKeyword(this.hlUSBConnectRC5, "12");
            this.helpProvider1.SetHelpNavigator(this.hlUSBConnectRC5, System.Windows.Forms.HelpNavigator.TopicId);
            this.hlUSBConnectRC5.Location = new System.Drawing.Point(421, 3);
            this.hlUSBConnectRC5.Name = "hlUSBConnectRC5";
            this.hlUSBConnectRC5.Properties.AllowFocused = false;
            this.hlUSBConnectRC5.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.hlUSBConnectRC5.Properties.Appearance.Options.UseBackColor = true;
            this.hlUSBConnectRC5.Properties.AutoHeight = false;
            this.hlUSBConnectRC5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlUSBConnectRC5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Connect", -1, true, false, true, DevExpress.XtraEditors.ImageLocation.MiddleLeft, global::VeltaRio.Properties.Resources.usb_connector_16)});
            this.hlUSBConnectRC5.Properties.Image = global::VeltaRio.Properties.Resources.usb_connector_16;
            this.hlUSBConnectRC5.Properties.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.hlUSBConnectRC5, true);
            this.hlUSBConnectRC5.Size = new System.Drawing.Size(447, 20);
            this.hlUSBConnectRC5.StyleController = this.lcTabs;
            this.hlUSBConnectRC5.TabIndex = 6;
            this.hlUSBConnectRC5.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.hlUSBConnectRC5_ButtonClick);
            this.hlUSBConnectRC5.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hlUSBConnectRC5_OpenLink);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciUSBConnectionRC5,
            this.lciRightPart,
            this.lciShowPaneLeft});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(864, 679);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciUSBConnectionRC5
            // 
            this.lciUSBConnectionRC5.AllowHtmlStringInCaption = true;
            this.lciUSBConnectionRC5.AppearanceItemCaption.BackColor = System.Drawing.SystemColors.Info;
            this.lciUSBConnectionRC5.AppearanceItemCaption.Options.UseBackColor = true;
            this.lciUSBConnectionRC5.Control = this.hlUSBConnectRC5;
            this.lciUSBConnectionRC5.CustomizationFormText = "RC5 USB connected";
            this.lciUSBConnectionRC5.Location = new System.Drawing.Point(21, 0);
            this.lciUSBConnectionRC5.MaxSize = new System.Drawing.Size(0, 23);
            this.lciUSBConnectionRC5.MinSize = new System.Drawing.Size(656, 23);
            this.lciUSBConnectionRC5.Name = "lciUSBConnectionRC5";
            this.lciUSBConnectionRC5.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciUSBConnectionRC5.Size = new System.Drawing.Size(847, 23);
            this.lciUSBConnectionRC5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciUSBConnectionRC5.Text = "  an <b>RC5</b> series recloser controller is plugged into the <b>USB</b> port of y" +
    "our computer   ";
            this.lciUSBConnectionRC5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciUSBConnectionRC5.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciUSBConnectionRC5.TextSize = new System.Drawing.Size(397, 20);
            this.lciUSBConnectionRC5.TextToControlDistance = 0;
            // 
            // lciRightPart
            // 
            this.lciRightPart.Control = this.xtraTabControl1;
            this.lciRightPart.CustomizationFormText = "lciRightPart";
            this.lciRightPart.Location = new System.Drawing.Point(21, 23);
            this.lciRightPart.Name = "lciRightPart";
            this.lciRightPart.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 0, 0, 0);
            this.lciRightPart.Size = new System.Drawing.Size(847, 654);
            this.lciRightPart.Text = "lciRightPart";
            this.lciRightPart.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciRightPart.TextSize = new System.Drawing.Size(0, 0);
            this.lciRightPart.TextToControlDistance = 0;
            this.lciRightPart.TextVisible = false;
            // 
            // lciShowPaneLeft
            // 
            this.lciShowPaneLeft.Control = this.bShowPaneLeft;
            this.lciShowPaneLeft.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lciShowPaneLeft.CustomizationFormText = ">";
            this.lciShowPaneLeft.Location = new System.Drawing.Point(0, 0);
            this.lciShowPaneLeft.Name = "lciShowPaneLeft";
            this.lciShowPaneLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.lciShowPaneLeft.Size = new System.Drawing.Size(21, 677);
            this.lciShowPaneLeft.Text = ">";
            this.lciShowPaneLeft.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciShowPaneLeft.TextSize = new System.Drawing.Size(0, 0);
            this.lciShowPaneLeft.TextToControlDistance = 0;
            this.lciShowPaneLeft.TextVisible = false;
            this.lciShowPaneLeft.TrimClientAreaToControl = false;
            // 
            // wrkConnDispatcher
            // 
            this.wrkConnDispatcher.WorkerReportsProgress = true;
            this.wrkConnDispatcher.WorkerSupportsCancellation = true;
            this.wrkConnDispatcher.DoWork += new System.ComponentModel.DoWorkEventHandler(this.wrkConnDispatcher_DoWork);
            this.wrkConnDispatcher.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.wrkConnDispatcher_ProgressChanged);
            this.wrkConnDispatcher.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.wrkConnDispatcher_RunWorkerCompleted);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.SupportMultiDottedExtensions = true;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 760);
            this.Controls.Add(this.lcTabs);
            this.Controls.Add(this.dpanelLeftNav);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.helpProvider1.SetHelpKeyword(this, "1");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmMain";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Explorer of Feeder Databases ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tlNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDBNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repo_icb_Langs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dpanelLeftNav.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcTree)).EndInit();
            this.lcTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNoDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTabs)).EndInit();
            this.lcTabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.pageDatabase.ResumeLayout(false);
            this.pageNotFoundDatabase.ResumeLayout(false);
            this.pageFolder.ResumeLayout(false);
            this.pageFile.ResumeLayout(false);
            this.pageFeeder.ResumeLayout(false);
            this.pageRC5Recloser.ResumeLayout(false);
            this.pageCM15Recloser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hlUSBConnectRC5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUSBConnectionRC5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRightPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShowPaneLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private OBDETO.UI.MyTreeList tlNodes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colErrorCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPosition;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCDate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMDate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFunctionality;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDevSeries;
        private DevExpress.Utils.ImageCollection imagesColumns;
        private System.Windows.Forms.BindingSource bsDBNodes;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.BarSubItem subFile;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarButtonItem bbiNewDatabase;
        private DevExpress.XtraBars.BarButtonItem bbiAddExistingDatabase;
        private DevExpress.XtraBars.BarButtonItem bbiNewFeeder;
        private DevExpress.XtraBars.BarButtonItem bbiNewRecloser;
        private DevExpress.XtraBars.BarButtonItem bbiNewFolder;
        private DevExpress.XtraBars.BarButtonItem bbiNewDocument;
        private DevExpress.XtraBars.BarButtonItem bbiAddExistingDocument;
        private DevExpress.XtraBars.BarButtonItem bbiOpenFile;
        private DevExpress.XtraBars.BarButtonItem bbiExit;
        private DevExpress.XtraBars.BarSubItem subEdit;
        private DevExpress.XtraBars.BarButtonItem bbiCut;
        private DevExpress.XtraBars.BarButtonItem bbiCopy;
        private DevExpress.XtraBars.BarButtonItem bbiPaste;
        private DevExpress.XtraBars.BarButtonItem bbiDelete;
        private DevExpress.XtraBars.BarButtonItem bbiRename;
        private DevExpress.XtraBars.BarButtonItem bbiProperties;
        private DevExpress.XtraBars.BarSubItem subView;
        private DevExpress.XtraBars.BarButtonItem bbiRefresh;
        private DevExpress.XtraBars.BarButtonItem bbiCompare;
        private DevExpress.XtraBars.BarButtonItem bbiAddToCompare;
        private DevExpress.XtraBars.BarButtonItem bbiRemoveFromCompare;
        private DevExpress.XtraBars.BarSubItem subTools;
        private DevExpress.XtraBars.BarButtonItem bbiTCCLibraryEditor;
        private DevExpress.XtraBars.BarButtonItem bbiUDDGLibraryEditor;
        private DevExpress.XtraBars.BarButtonItem bbiSysStatePresetLibrary;
        private DevExpress.XtraBars.BarButtonItem bbiTestSequenceGenerator;
        private DevExpress.XtraBars.BarButtonItem bbiRC5LinuxUpdater;
        private DevExpress.XtraBars.BarButtonItem bbiOptions;
        private DevExpress.XtraBars.BarSubItem subHelp;
        private DevExpress.XtraBars.BarButtonItem bbiOfflineHelp;
        private DevExpress.XtraBars.BarButtonItem bbiOnlineHelp;
        private DevExpress.XtraBars.BarButtonItem bbiUpdateCheck;
        private DevExpress.XtraBars.BarButtonItem bbiSupportedFirmwares;
        private DevExpress.XtraBars.BarButtonItem bbiAbout;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarButtonItem bbiShowLeftPane;
        private DevExpress.XtraBars.BarEditItem beiMarqueeProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarStaticItem bsiProgressMessage;
        private DevExpress.XtraBars.BarStaticItem bsiProgressTime;
        private DevExpress.XtraBars.BarButtonItem bbiShowUSB;
        private DevExpress.XtraBars.Bar barStandart;
        private DevExpress.XtraBars.BarLinkContainerItem blciNew;
        private DevExpress.XtraBars.BarButtonItem bbiImport;
        private DevExpress.XtraBars.BarButtonItem bbiExport;
        private DevExpress.XtraBars.BarButtonItem bbiMoveUp;
        private DevExpress.XtraBars.BarButtonItem bbiMoveDown;
        private DevExpress.XtraBars.BarLinkContainerItem blciTools;
        private DevExpress.XtraBars.BarLinkContainerItem blciHelp;
        private DevExpress.XtraBars.BarEditItem beiLang;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repo_icb_Langs;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dpanelLeftNav;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraLayout.LayoutControl lcTree;
        private OBDETO.UI.SearchBoxEdit beSearch;
        private VeltaRio.Controls.ctrlStartWork ctrlStartWork1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lciNoDatabases;
        private DevExpress.XtraLayout.LayoutControlItem lciSearch;
        private DevExpress.XtraLayout.LayoutControlItem lciTree;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraBars.BarSubItem subRecloser;
        private DevExpress.XtraBars.BarSubItem subFeeder;
        private DevExpress.XtraBars.BarSubItem subSettings;
        private DevExpress.XtraBars.BarButtonItem bbiAttachDatabase;
        private DevExpress.XtraBars.BarButtonItem bbiDeattachDatabase;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.ImageList imgSelect;
        private VeltaRio.Controls.ctrlDatabaseBoard ctrlDatabaseBoard1;
        private VeltaRio.Controls.ctrlFeederBoard ctrlFeederBoard1;
        private VeltaRio.Controls.ctrlRC5Board ctrlRC5Board1;
        private VeltaRio.Controls.ctrlFileNode ctrlFileNode1;
        private VeltaRio.Controls.ctrlNotFoundDatabaseBoard ctrlNotFoundDatabaseBoard1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private System.ComponentModel.BackgroundWorker worker;
        private System.Windows.Forms.Timer timerLoader;
        private DevExpress.XtraLayout.LayoutControl lcTabs;
        private DevExpress.XtraEditors.SimpleButton bShowPaneLeft;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage pageEmpty;
        private DevExpress.XtraTab.XtraTabPage pageDatabase;
        private DevExpress.XtraTab.XtraTabPage pageNotFoundDatabase;
        private DevExpress.XtraTab.XtraTabPage pageFolder;
        private VeltaRio.Controls.ctrlFolderNode ctrlFolderNode1;
        private DevExpress.XtraTab.XtraTabPage pageFile;
        private DevExpress.XtraTab.XtraTabPage pageFeeder;
        private DevExpress.XtraTab.XtraTabPage pageRC5Recloser;
        private DevExpress.XtraTab.XtraTabPage pageCM15Recloser;
        private VeltaRio.Controls.ctrlCM15Board ctrlCM15Board1;
        private DevExpress.XtraEditors.HyperLinkEdit hlUSBConnectRC5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciUSBConnectionRC5;
        private DevExpress.XtraLayout.LayoutControlItem lciRightPart;
        private DevExpress.XtraLayout.LayoutControlItem lciShowPaneLeft;
        private System.ComponentModel.BackgroundWorker wrkConnDispatcher;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
