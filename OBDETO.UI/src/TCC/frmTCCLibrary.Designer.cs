namespace OBDETO.UI.TCC
{
    partial class frmTCCLibrary
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTCCLibrary));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.ConstantLine constantLine1 = new DevExpress.XtraCharts.ConstantLine();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOverlappingOptions pointOverlappingOptions1 = new DevExpress.XtraCharts.PointOverlappingOptions();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView2 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            this.colRefCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsTCCPoint = new System.Windows.Forms.BindingSource();
            this.repoRefCount = new RepositoryItemHyperLinkEdit2();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ctrlNodeSelector1 = new ctrlNodeSelector();
            this.llCallEditor = new System.Windows.Forms.LinkLabel();
            this.ctrlTCCParams_Tabular1 = new ctrlTCCParams_Tabular();
            this.lValidationError = new DevExpress.XtraEditors.LabelControl();
            this.ctrlTCCParams_Basic1 = new ctrlTCCParams_Basic();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.bCancelEdit = new DevExpress.XtraEditors.SimpleButton();
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ctrlTCCParams_ANSI_IEC1 = new ctrlTCCParams_ANSI_IEC();
            this.ctrlTCCParams_TELI1 = new ctrlTCCParams_TELI();
            this.gcTCCLibs = new DevExpress.XtraGrid.GridControl();
            this.bsTCCLibs = new System.Windows.Forms.BindingSource();
            this.gvTCCLibs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChangeDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStorageType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoStorageType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imgsStorageType = new DevExpress.Utils.ImageCollection();
            this.imgsColumns = new DevExpress.Utils.ImageCollection();
            this.repoPutInStorageBtn = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.lcgBasic = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBasic = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValidationError = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgANSI_IEC = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciANSI_IEC = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgTELI = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTELI = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgPoints = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPoints = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgLibraries = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLibraries = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgEditButtons = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciEmptyEdit = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciSave = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancelEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.sepEdit = new DevExpress.XtraLayout.SimpleSeparator();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.lcgSelectorButtons = new DevExpress.XtraLayout.LayoutControlGroup();
            this.sepSelector = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciEmptySelector = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCallEditor = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgReferences = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciReferences = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.beiTCCType = new DevExpress.XtraBars.BarEditItem();
            this.repoTCCType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.bbiCreate = new DevExpress.XtraBars.BarButtonItem();
            this.bbiClone = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEdit = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiImport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiResetZoom = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.bsiZoomFactor = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.bsiX = new DevExpress.XtraBars.BarStaticItem();
            this.bsiY = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiIncludeToStorage = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuLibs = new DevExpress.XtraBars.PopupMenu();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.bsTCCPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoRefCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTCCLibs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTCCLibs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTCCLibs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoStorageType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsStorageType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPutInStorageBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointOverlappingOptions1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBasic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBasic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidationError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgANSI_IEC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciANSI_IEC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTELI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTELI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLibraries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLibraries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgEditButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmptyEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancelEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sepEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSelectorButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sepSelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmptySelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCallEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgReferences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReferences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTCCType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLibs)).BeginInit();
            this.SuspendLayout();
            // 
            // colRefCount
            // 
            this.colRefCount.Caption = "References";
            this.colRefCount.FieldName = "RefCount";
            this.colRefCount.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colRefCount.ImageIndex = 0;
            this.colRefCount.Name = "colRefCount";
            this.colRefCount.OptionsColumn.FixedWidth = true;
            this.colRefCount.ToolTip = "Reference count. Shows the number of reclosers that reference this library";
            this.colRefCount.Visible = true;
            this.colRefCount.VisibleIndex = 4;
            this.colRefCount.Width = 30;
            // 
            // bsTCCPoint
            // 
            this.bsTCCPoint.DataSource = typeof(OBDETO.Data.TCC.TCCPoint);
            // 
            // repoRefCount
            // 
            this.repoRefCount.AllowFocused = false;
            this.repoRefCount.AutoHeight = false;
            this.repoRefCount.Name = "repoRefCount";
            this.repoRefCount.SingleClick = true;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.AutoScroll = false;
            this.layoutControl1.Controls.Add(this.ctrlNodeSelector1);
            this.layoutControl1.Controls.Add(this.llCallEditor);
            this.layoutControl1.Controls.Add(this.ctrlTCCParams_Tabular1);
            this.layoutControl1.Controls.Add(this.lValidationError);
            this.layoutControl1.Controls.Add(this.ctrlTCCParams_Basic1);
            this.layoutControl1.Controls.Add(this.bSave);
            this.layoutControl1.Controls.Add(this.bCancelEdit);
            this.layoutControl1.Controls.Add(this.bOK);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Controls.Add(this.ctrlTCCParams_ANSI_IEC1);
            this.layoutControl1.Controls.Add(this.ctrlTCCParams_TELI1);
            this.layoutControl1.Controls.Add(this.gcTCCLibs);
            this.layoutControl1.Controls.Add(this.chartControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 27);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.ItemBorderColor = System.Drawing.Color.White;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(784, 606);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            this.layoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged);
            // 
            // ctrlNodeSelector1
            // 
            this.ctrlNodeSelector1.Location = new System.Drawing.Point(3, 445);
            this.ctrlNodeSelector1.MinimumSize = new System.Drawing.Size(0, 100);
            this.ctrlNodeSelector1.Name = "ctrlNodeSelector1";
            this.ctrlNodeSelector1.Size = new System.Drawing.Size(292, 100);
            this.ctrlNodeSelector1.TabIndex = 55;
            // 
            // llCallEditor
            // 
            this.llCallEditor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llCallEditor.Location = new System.Drawing.Point(7, 586);
            this.llCallEditor.MinimumSize = new System.Drawing.Size(150, 0);
            this.llCallEditor.Name = "llCallEditor";
            this.llCallEditor.Size = new System.Drawing.Size(150, 25);
            this.llCallEditor.TabIndex = 54;
            this.llCallEditor.TabStop = true;
            this.llCallEditor.Text = "Library editor";
            this.llCallEditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llCallEditor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCallEditor_LinkClicked);
            // 
            // ctrlTCCParams_Tabular1
            // 
            this.ctrlTCCParams_Tabular1.Location = new System.Drawing.Point(3, 526);
            this.ctrlTCCParams_Tabular1.MinimumSize = new System.Drawing.Size(0, 200);
            this.ctrlTCCParams_Tabular1.Name = "ctrlTCCParams_Tabular1";
            this.ctrlTCCParams_Tabular1.ReadOnly = true;
            this.ctrlTCCParams_Tabular1.Size = new System.Drawing.Size(287, 200);
            this.ctrlTCCParams_Tabular1.TabIndex = 52;
            this.ctrlTCCParams_Tabular1.PointsChanged += new System.EventHandler(this.ctrlTCCParams_Tabular1_PointsChanged);
            this.ctrlTCCParams_Tabular1.SelectedPointChanged += new System.EventHandler(this.ctrlTCCParams_Tabular1_SelectedPointChanged);
            // 
            // lValidationError
            // 
            this.lValidationError.AllowHtmlString = true;
            this.lValidationError.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lValidationError.Appearance.Image = global::OBDETO.UI.Properties.Resources.error_16;
            this.lValidationError.Appearance.Options.UseBackColor = true;
            this.lValidationError.Appearance.Options.UseImage = true;
            this.lValidationError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lValidationError.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lValidationError.LineLocation = DevExpress.XtraEditors.LineLocation.Left;
            this.lValidationError.LineVisible = true;
            this.lValidationError.Location = new System.Drawing.Point(7, 552);
            this.lValidationError.Name = "lValidationError";
            this.lValidationError.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.lValidationError.Size = new System.Drawing.Size(284, 25);
            this.lValidationError.StyleController = this.layoutControl1;
            this.lValidationError.TabIndex = 51;
            this.lValidationError.Text = "Library with the same parameters already exists. ";
            // 
            // ctrlTCCParams_Basic1
            // 
            this.ctrlTCCParams_Basic1.Description = "";
            this.ctrlTCCParams_Basic1.LibName = "";
            this.ctrlTCCParams_Basic1.Library = null;
            this.ctrlTCCParams_Basic1.Location = new System.Drawing.Point(7, 417);
            this.ctrlTCCParams_Basic1.Name = "ctrlTCCParams_Basic1";
            this.ctrlTCCParams_Basic1.ReadOnly = false;
            this.ctrlTCCParams_Basic1.Size = new System.Drawing.Size(284, 124);
            this.ctrlTCCParams_Basic1.Standart = "";
            this.ctrlTCCParams_Basic1.TabIndex = 50;
            this.ctrlTCCParams_Basic1.Type = OBDETO.Data.TCC.eTCCTypes.UserDefined;
            // 
            // bSave
            // 
            this.bSave.Image = global::OBDETO.UI.Properties.Resources.save_16;
            this.bSave.Location = new System.Drawing.Point(80, 559);
            this.bSave.MaximumSize = new System.Drawing.Size(100, 25);
            this.bSave.MinimumSize = new System.Drawing.Size(90, 25);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(100, 25);
            this.bSave.StyleController = this.layoutControl1;
            this.bSave.TabIndex = 49;
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancelEdit
            // 
            this.bCancelEdit.Location = new System.Drawing.Point(191, 559);
            this.bCancelEdit.MaximumSize = new System.Drawing.Size(100, 25);
            this.bCancelEdit.MinimumSize = new System.Drawing.Size(90, 25);
            this.bCancelEdit.Name = "bCancelEdit";
            this.bCancelEdit.Size = new System.Drawing.Size(100, 25);
            this.bCancelEdit.StyleController = this.layoutControl1;
            this.bCancelEdit.TabIndex = 48;
            this.bCancelEdit.Text = "Cancel";
            this.bCancelEdit.Click += new System.EventHandler(this.bCancelEdit_Click);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(591, 586);
            this.bOK.MaximumSize = new System.Drawing.Size(80, 25);
            this.bOK.MinimumSize = new System.Drawing.Size(80, 25);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(80, 25);
            this.bOK.StyleController = this.layoutControl1;
            this.bOK.TabIndex = 47;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(682, 586);
            this.bCancel.MinimumSize = new System.Drawing.Size(90, 25);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(90, 25);
            this.bCancel.StyleController = this.layoutControl1;
            this.bCancel.TabIndex = 46;
            this.bCancel.Text = "Cancel";
            // 
            // ctrlTCCParams_ANSI_IEC1
            // 
            this.ctrlTCCParams_ANSI_IEC1.Location = new System.Drawing.Point(7, 476);
            this.ctrlTCCParams_ANSI_IEC1.Name = "ctrlTCCParams_ANSI_IEC1";
            this.ctrlTCCParams_ANSI_IEC1.ReadOnly = true;
            this.ctrlTCCParams_ANSI_IEC1.Size = new System.Drawing.Size(300, 169);
            this.ctrlTCCParams_ANSI_IEC1.TabIndex = 45;
            this.ctrlTCCParams_ANSI_IEC1.EditValueChanged += new System.EventHandler(this.ctrlTCCParams_ANSI_IEC1_EditValueChanged);
            // 
            // ctrlTCCParams_TELI1
            // 
            this.ctrlTCCParams_TELI1.Location = new System.Drawing.Point(7, 503);
            this.ctrlTCCParams_TELI1.Name = "ctrlTCCParams_TELI1";
            this.ctrlTCCParams_TELI1.ReadOnly = true;
            this.ctrlTCCParams_TELI1.Size = new System.Drawing.Size(350, 100);
            this.ctrlTCCParams_TELI1.TabIndex = 44;
            this.ctrlTCCParams_TELI1.EditValueChanged += new System.EventHandler(this.ctrlTCCParams_TELI1_EditValueChanged);
            // 
            // gcTCCLibs
            // 
            this.gcTCCLibs.DataSource = this.bsTCCLibs;
            this.gcTCCLibs.Location = new System.Drawing.Point(10, 28);
            this.gcTCCLibs.MainView = this.gvTCCLibs;
            this.gcTCCLibs.MaximumSize = new System.Drawing.Size(500, 0);
            this.gcTCCLibs.MinimumSize = new System.Drawing.Size(0, 150);
            this.gcTCCLibs.Name = "gcTCCLibs";
            this.gcTCCLibs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoStorageType,
            this.repoRefCount,
            this.repoPutInStorageBtn});
            this.gcTCCLibs.Size = new System.Drawing.Size(284, 374);
            this.gcTCCLibs.TabIndex = 43;
            this.gcTCCLibs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTCCLibs});
            // 
            // bsTCCLibs
            // 
            this.bsTCCLibs.DataSource = typeof(OBDETO.Data.TCC.TCCLibrary);
            this.bsTCCLibs.CurrentChanged += new System.EventHandler(this.bsTCCLibs_CurrentChanged);
            // 
            // gvTCCLibs
            // 
            this.gvTCCLibs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colCreationDate,
            this.colChangeDate,
            this.colDescription,
            this.colStandard,
            this.colType,
            this.colStorageType,
            this.colRefCount});
            this.gvTCCLibs.CustomizationFormBounds = new System.Drawing.Rectangle(737, 623, 216, 201);
            styleFormatCondition1.Appearance.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold);
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.Column = this.colRefCount;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
            styleFormatCondition1.Value1 = 0D;
            this.gvTCCLibs.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.gvTCCLibs.GridControl = this.gcTCCLibs;
            this.gvTCCLibs.Images = this.imgsColumns;
            this.gvTCCLibs.Name = "gvTCCLibs";
            this.gvTCCLibs.OptionsBehavior.AutoPopulateColumns = false;
            this.gvTCCLibs.OptionsBehavior.Editable = false;
            this.gvTCCLibs.OptionsCustomization.AllowColumnMoving = false;
            this.gvTCCLibs.OptionsDetail.EnableMasterViewMode = false;
            this.gvTCCLibs.OptionsDetail.ShowDetailTabs = false;
            this.gvTCCLibs.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTCCLibs.OptionsSelection.MultiSelect = true;
            this.gvTCCLibs.OptionsView.ShowAutoFilterRow = true;
            this.gvTCCLibs.OptionsView.ShowGroupPanel = false;
            this.gvTCCLibs.OptionsView.ShowIndicator = false;
            this.gvTCCLibs.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvTCCLibs.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvTCCLibs_CustomDrawCell);
            this.gvTCCLibs.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvTCCLibs_CustomRowCellEdit);
            this.gvTCCLibs.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvTCCLibs_SelectionChanged);
            this.gvTCCLibs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvTCCLibs_MouseDown);
            this.gvTCCLibs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvTCCLibs_MouseUp);
            this.gvTCCLibs.DoubleClick += new System.EventHandler(this.gvTCCLibs_DoubleClick);
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 67;
            // 
            // colCreationDate
            // 
            this.colCreationDate.Caption = "CreationDate";
            this.colCreationDate.FieldName = "CreationDate";
            this.colCreationDate.Name = "colCreationDate";
            // 
            // colChangeDate
            // 
            this.colChangeDate.Caption = "ChangeDate";
            this.colChangeDate.FieldName = "ChangeDate";
            this.colChangeDate.Name = "colChangeDate";
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 67;
            // 
            // colStandard
            // 
            this.colStandard.Caption = "Standard";
            this.colStandard.FieldName = "Standard";
            this.colStandard.Name = "colStandard";
            this.colStandard.Visible = true;
            this.colStandard.VisibleIndex = 3;
            this.colStandard.Width = 73;
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.FixedWidth = true;
            this.colType.OptionsColumn.ReadOnly = true;
            this.colType.Width = 60;
            // 
            // colStorageType
            // 
            this.colStorageType.Caption = "Storage type";
            this.colStorageType.ColumnEdit = this.repoStorageType;
            this.colStorageType.FieldName = "StorageType";
            this.colStorageType.Name = "colStorageType";
            this.colStorageType.OptionsColumn.AllowFocus = false;
            this.colStorageType.OptionsColumn.AllowMove = false;
            this.colStorageType.OptionsColumn.AllowSize = false;
            this.colStorageType.OptionsColumn.FixedWidth = true;
            this.colStorageType.Visible = true;
            this.colStorageType.VisibleIndex = 0;
            this.colStorageType.Width = 25;
            // 
            // repoStorageType
            // 
            this.repoStorageType.AllowFocused = false;
            this.repoStorageType.AutoHeight = false;
            this.repoStorageType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoStorageType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoStorageType.Name = "repoStorageType";
            this.repoStorageType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repoStorageType.SmallImages = this.imgsStorageType;
            // 
            // imgsStorageType
            // 
            this.imgsStorageType.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsStorageType.ImageStream")));
            // 
            // imgsColumns
            // 
            this.imgsColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsColumns.ImageStream")));
            // 
            // repoPutInStorageBtn
            // 
            this.repoPutInStorageBtn.AutoHeight = false;
            this.repoPutInStorageBtn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Put in storage", 100, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Put in storage. This will allow to refer to this library from other reclosers.")});
            this.repoPutInStorageBtn.Name = "repoPutInStorageBtn";
            this.repoPutInStorageBtn.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // chartControl1
            // 
            constantLine1.AxisValueSerializable = "2";
            constantLine1.Color = System.Drawing.Color.Fuchsia;
            constantLine1.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
            constantLine1.LineStyle.Thickness = 2;
            constantLine1.Name = "ConstantLine1";
            constantLine1.ShowBehind = true;
            constantLine1.ShowInLegend = false;
            constantLine1.Title.Antialiasing = true;
            constantLine1.Title.Text = "Guide line";
            constantLine1.Title.TextColor = System.Drawing.Color.DarkGray;
            xyDiagram1.AxisX.ConstantLines.AddRange(new DevExpress.XtraCharts.ConstantLine[] {
            constantLine1});
            xyDiagram1.AxisX.GridLines.MinorLineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            xyDiagram1.AxisX.GridLines.MinorVisible = true;
            xyDiagram1.AxisX.GridLines.Visible = true;
            xyDiagram1.AxisX.Logarithmic = true;
            xyDiagram1.AxisX.MinorCount = 8;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram1.AxisX.Title.Text = "I / Ias";
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.GridLines.MinorLineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            xyDiagram1.AxisY.GridLines.MinorVisible = true;
            xyDiagram1.AxisY.Logarithmic = true;
            xyDiagram1.AxisY.MinorCount = 8;
            xyDiagram1.AxisY.Range.Auto = false;
            xyDiagram1.AxisY.Range.MaxValueSerializable = "120";
            xyDiagram1.AxisY.Range.MinValueSerializable = "0";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram1.AxisY.Title.Text = "T (sec.)";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.EnableScrolling = true;
            xyDiagram1.EnableZooming = true;
            this.chartControl1.Diagram = xyDiagram1;
            this.chartControl1.Legend.Visible = false;
            this.chartControl1.Location = new System.Drawing.Point(314, 7);
            this.chartControl1.Name = "chartControl1";
            series1.ArgumentDataMember = "I";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series1.DataSource = this.bsTCCPoint;
            pointSeriesLabel1.LineLength = 25;
            pointSeriesLabel1.LineVisible = true;
            pointOverlappingOptions1.ResolveOverlapping = true;
            pointSeriesLabel1.OverlappingOptions = pointOverlappingOptions1;
            pointSeriesLabel1.OverlappingOptionsTypeName = "PointOverlappingOptions";
            series1.Label = pointSeriesLabel1;
            series1.Name = "Series1";
            series1.ValueDataMembersSerializable = "T";
            splineSeriesView1.Color = System.Drawing.Color.Green;
            splineSeriesView1.LineMarkerOptions.Size = 5;
            series1.View = splineSeriesView1;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            pointSeriesLabel2.LineVisible = true;
            pointSeriesLabel2.OverlappingOptionsTypeName = "PointOverlappingOptions";
            this.chartControl1.SeriesTemplate.Label = pointSeriesLabel2;
            this.chartControl1.SeriesTemplate.View = splineSeriesView2;
            this.chartControl1.Size = new System.Drawing.Size(464, 566);
            this.chartControl1.TabIndex = 2;
            chartTitle1.Alignment = System.Drawing.StringAlignment.Far;
            chartTitle1.Dock = DevExpress.XtraCharts.ChartTitleDockStyle.Bottom;
            chartTitle1.Font = new System.Drawing.Font("Tahoma", 10F);
            chartTitle1.Text = "I / I<size=-2>as</size>";
            chartTitle1.TextColor = System.Drawing.Color.Gray;
            chartTitle2.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle2.Font = new System.Drawing.Font("Tahoma", 10F);
            chartTitle2.Text = "Time, <color=green>s.</color>";
            chartTitle2.TextColor = System.Drawing.Color.Gray;
            this.chartControl1.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1,
            chartTitle2});
            this.chartControl1.ObjectSelected += new DevExpress.XtraCharts.HotTrackEventHandler(this.chartControl_ObjectSelected);
            this.chartControl1.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chartControl1_CustomDrawSeriesPoint);
            this.chartControl1.Zoom += new DevExpress.XtraCharts.ChartZoomEventHandler(this.chartControl1_Zoom);
            this.chartControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartControl_MouseDown);
            this.chartControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartControl_MouseMove);
            this.chartControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartControl_MouseUp);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciChart,
            this.splitterItem1,
            this.lcgBasic,
            this.lcgANSI_IEC,
            this.lcgTELI,
            this.lcgPoints,
            this.lcgLibraries,
            this.lcgEditButtons,
            this.splitterItem2,
            this.lcgSelectorButtons,
            this.lcgReferences});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(784, 606);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciChart
            // 
            this.lciChart.Control = this.chartControl1;
            this.lciChart.CustomizationFormText = "layoutControlItem1";
            this.lciChart.Location = new System.Drawing.Point(307, 0);
            this.lciChart.Name = "lciChart";
            this.lciChart.Size = new System.Drawing.Size(475, 577);
            this.lciChart.Text = "lciChart";
            this.lciChart.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciChart.TextToControlDistance = 0;
            this.lciChart.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.ContentVisible = false;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(301, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(6, 577);
            // 
            // lcgBasic
            // 
            this.lcgBasic.CustomizationFormText = "Basic";
            this.lcgBasic.ExpandButtonVisible = true;
            this.lcgBasic.Expanded = false;
            this.lcgBasic.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBasic,
            this.lciValidationError,
            this.emptySpaceItem1});
            this.lcgBasic.Location = new System.Drawing.Point(0, 415);
            this.lcgBasic.Name = "lcgBasic";
            this.lcgBasic.Size = new System.Drawing.Size(301, 27);
            this.lcgBasic.Text = "Basic";
            // 
            // lciBasic
            // 
            this.lciBasic.Control = this.ctrlTCCParams_Basic1;
            this.lciBasic.CustomizationFormText = "lciBasic";
            this.lciBasic.Location = new System.Drawing.Point(0, 0);
            this.lciBasic.Name = "lciBasic";
            this.lciBasic.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.lciBasic.Size = new System.Drawing.Size(295, 125);
            this.lciBasic.Text = "lciBasic";
            this.lciBasic.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciBasic.TextSize = new System.Drawing.Size(0, 0);
            this.lciBasic.TextToControlDistance = 0;
            this.lciBasic.TextVisible = false;
            // 
            // lciValidationError
            // 
            this.lciValidationError.Control = this.lValidationError;
            this.lciValidationError.CustomizationFormText = "lciValidationError";
            this.lciValidationError.Location = new System.Drawing.Point(0, 135);
            this.lciValidationError.Name = "lciValidationError";
            this.lciValidationError.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 1);
            this.lciValidationError.Size = new System.Drawing.Size(295, 27);
            this.lciValidationError.Text = "lciValidationError";
            this.lciValidationError.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciValidationError.TextSize = new System.Drawing.Size(0, 0);
            this.lciValidationError.TextToControlDistance = 0;
            this.lciValidationError.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 125);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.emptySpaceItem1.Size = new System.Drawing.Size(295, 10);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgANSI_IEC
            // 
            this.lcgANSI_IEC.CustomizationFormText = "ANSI/IEC";
            this.lcgANSI_IEC.ExpandButtonVisible = true;
            this.lcgANSI_IEC.Expanded = false;
            this.lcgANSI_IEC.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciANSI_IEC});
            this.lcgANSI_IEC.Location = new System.Drawing.Point(0, 469);
            this.lcgANSI_IEC.Name = "lcgANSI_IEC";
            this.lcgANSI_IEC.Size = new System.Drawing.Size(301, 27);
            this.lcgANSI_IEC.Text = "ANSI/IEC Parameters";
            // 
            // lciANSI_IEC
            // 
            this.lciANSI_IEC.Control = this.ctrlTCCParams_ANSI_IEC1;
            this.lciANSI_IEC.CustomizationFormText = "lciANSI_IEC";
            this.lciANSI_IEC.Location = new System.Drawing.Point(0, 0);
            this.lciANSI_IEC.Name = "lciANSI_IEC";
            this.lciANSI_IEC.Size = new System.Drawing.Size(311, 180);
            this.lciANSI_IEC.Text = "lciANSI_IEC";
            this.lciANSI_IEC.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciANSI_IEC.TextSize = new System.Drawing.Size(0, 0);
            this.lciANSI_IEC.TextToControlDistance = 0;
            this.lciANSI_IEC.TextVisible = false;
            // 
            // lcgTELI
            // 
            this.lcgTELI.CustomizationFormText = "CYDENOR I";
            this.lcgTELI.ExpandButtonVisible = true;
            this.lcgTELI.Expanded = false;
            this.lcgTELI.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTELI});
            this.lcgTELI.Location = new System.Drawing.Point(0, 496);
            this.lcgTELI.Name = "lcgTELI";
            this.lcgTELI.Size = new System.Drawing.Size(301, 27);
            this.lcgTELI.Text = "CYDENOR I Parameters";
            // 
            // lciTELI
            // 
            this.lciTELI.Control = this.ctrlTCCParams_TELI1;
            this.lciTELI.CustomizationFormText = "lciTELI";
            this.lciTELI.Location = new System.Drawing.Point(0, 0);
            this.lciTELI.Name = "lciTELI";
            this.lciTELI.Size = new System.Drawing.Size(361, 111);
            this.lciTELI.Text = "lciTELI";
            this.lciTELI.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciTELI.TextSize = new System.Drawing.Size(0, 0);
            this.lciTELI.TextToControlDistance = 0;
            this.lciTELI.TextVisible = false;
            // 
            // lcgPoints
            // 
            this.lcgPoints.CustomizationFormText = "Points";
            this.lcgPoints.ExpandButtonVisible = true;
            this.lcgPoints.Expanded = false;
            this.lcgPoints.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPoints});
            this.lcgPoints.Location = new System.Drawing.Point(0, 523);
            this.lcgPoints.Name = "lcgPoints";
            this.lcgPoints.Size = new System.Drawing.Size(301, 27);
            this.lcgPoints.Text = "Points";
            // 
            // lciPoints
            // 
            this.lciPoints.Control = this.ctrlTCCParams_Tabular1;
            this.lciPoints.CustomizationFormText = "layoutControlItem1";
            this.lciPoints.Location = new System.Drawing.Point(0, 0);
            this.lciPoints.Name = "lciPoints";
            this.lciPoints.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciPoints.Size = new System.Drawing.Size(290, 203);
            this.lciPoints.Text = "lciPoints";
            this.lciPoints.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciPoints.TextSize = new System.Drawing.Size(0, 0);
            this.lciPoints.TextToControlDistance = 0;
            this.lciPoints.TextVisible = false;
            // 
            // lcgLibraries
            // 
            this.lcgLibraries.CustomizationFormText = "Libraries";
            this.lcgLibraries.ExpandButtonVisible = true;
            this.lcgLibraries.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLibraries});
            this.lcgLibraries.Location = new System.Drawing.Point(0, 0);
            this.lcgLibraries.Name = "lcgLibraries";
            this.lcgLibraries.Size = new System.Drawing.Size(301, 409);
            this.lcgLibraries.Text = "Libraries";
            // 
            // lciLibraries
            // 
            this.lciLibraries.Control = this.gcTCCLibs;
            this.lciLibraries.CustomizationFormText = "lciLibraries";
            this.lciLibraries.Location = new System.Drawing.Point(0, 0);
            this.lciLibraries.Name = "lciLibraries";
            this.lciLibraries.Size = new System.Drawing.Size(295, 385);
            this.lciLibraries.Text = "lciLibraries";
            this.lciLibraries.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciLibraries.TextSize = new System.Drawing.Size(0, 0);
            this.lciLibraries.TextToControlDistance = 0;
            this.lciLibraries.TextVisible = false;
            // 
            // lcgEditButtons
            // 
            this.lcgEditButtons.CustomizationFormText = "EditButtons";
            this.lcgEditButtons.ExpandButtonVisible = true;
            this.lcgEditButtons.Expanded = false;
            this.lcgEditButtons.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciEmptyEdit,
            this.lciSave,
            this.lciCancelEdit,
            this.sepEdit});
            this.lcgEditButtons.Location = new System.Drawing.Point(0, 550);
            this.lcgEditButtons.Name = "lcgEditButtons";
            this.lcgEditButtons.Size = new System.Drawing.Size(301, 27);
            this.lcgEditButtons.Text = "Edit Buttons";
            // 
            // lciEmptyEdit
            // 
            this.lciEmptyEdit.CustomizationFormText = "lciEmptyEdit";
            this.lciEmptyEdit.Location = new System.Drawing.Point(0, 2);
            this.lciEmptyEdit.Name = "lciEmptyEdit";
            this.lciEmptyEdit.Size = new System.Drawing.Size(73, 36);
            this.lciEmptyEdit.Text = "lciEmptyEdit";
            this.lciEmptyEdit.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciSave
            // 
            this.lciSave.Control = this.bSave;
            this.lciSave.CustomizationFormText = "lciSave";
            this.lciSave.Location = new System.Drawing.Point(73, 2);
            this.lciSave.Name = "lciSave";
            this.lciSave.Size = new System.Drawing.Size(111, 36);
            this.lciSave.Text = "lciSave";
            this.lciSave.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSave.TextSize = new System.Drawing.Size(0, 0);
            this.lciSave.TextToControlDistance = 0;
            this.lciSave.TextVisible = false;
            // 
            // lciCancelEdit
            // 
            this.lciCancelEdit.Control = this.bCancelEdit;
            this.lciCancelEdit.CustomizationFormText = "lciCancelEdit";
            this.lciCancelEdit.Location = new System.Drawing.Point(184, 2);
            this.lciCancelEdit.Name = "lciCancelEdit";
            this.lciCancelEdit.Size = new System.Drawing.Size(111, 36);
            this.lciCancelEdit.Text = "lciCancelEdit";
            this.lciCancelEdit.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCancelEdit.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancelEdit.TextToControlDistance = 0;
            this.lciCancelEdit.TextVisible = false;
            this.lciCancelEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInRuntime;
            // 
            // sepEdit
            // 
            this.sepEdit.CustomizationFormText = "sepEdit";
            this.sepEdit.Location = new System.Drawing.Point(0, 0);
            this.sepEdit.Name = "sepEdit";
            this.sepEdit.Size = new System.Drawing.Size(295, 2);
            this.sepEdit.Text = "sepEdit";
            // 
            // splitterItem2
            // 
            this.splitterItem2.ContentVisible = false;
            this.splitterItem2.CustomizationFormText = "splitterItem2";
            this.splitterItem2.Location = new System.Drawing.Point(0, 409);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(301, 6);
            // 
            // lcgSelectorButtons
            // 
            this.lcgSelectorButtons.CustomizationFormText = "Selector Buttons";
            this.lcgSelectorButtons.ExpandButtonVisible = true;
            this.lcgSelectorButtons.Expanded = false;
            this.lcgSelectorButtons.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.sepSelector,
            this.lciEmptySelector,
            this.lciOK,
            this.lciCancel,
            this.lciCallEditor});
            this.lcgSelectorButtons.Location = new System.Drawing.Point(0, 577);
            this.lcgSelectorButtons.Name = "lcgSelectorButtons";
            this.lcgSelectorButtons.Size = new System.Drawing.Size(782, 27);
            this.lcgSelectorButtons.Text = "Selector Buttons";
            // 
            // sepSelector
            // 
            this.sepSelector.CustomizationFormText = "sepSelector";
            this.sepSelector.Location = new System.Drawing.Point(0, 0);
            this.sepSelector.Name = "sepSelector";
            this.sepSelector.Size = new System.Drawing.Size(776, 2);
            this.sepSelector.Text = "sepSelector";
            // 
            // lciEmptySelector
            // 
            this.lciEmptySelector.CustomizationFormText = "lciEmpty";
            this.lciEmptySelector.Location = new System.Drawing.Point(161, 2);
            this.lciEmptySelector.Name = "lciEmptySelector";
            this.lciEmptySelector.Size = new System.Drawing.Size(423, 36);
            this.lciEmptySelector.Text = "lciEmptySelector";
            this.lciEmptySelector.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciOK
            // 
            this.lciOK.Control = this.bOK;
            this.lciOK.CustomizationFormText = "lciOK";
            this.lciOK.Location = new System.Drawing.Point(584, 2);
            this.lciOK.Name = "lciOK";
            this.lciOK.Size = new System.Drawing.Size(91, 36);
            this.lciOK.Text = "lciOK";
            this.lciOK.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciOK.TextSize = new System.Drawing.Size(0, 0);
            this.lciOK.TextToControlDistance = 0;
            this.lciOK.TextVisible = false;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.bCancel;
            this.lciCancel.CustomizationFormText = "lciCancel";
            this.lciCancel.Location = new System.Drawing.Point(675, 2);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Size = new System.Drawing.Size(101, 36);
            this.lciCancel.Text = "lciCancel";
            this.lciCancel.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextToControlDistance = 0;
            this.lciCancel.TextVisible = false;
            // 
            // lciCallEditor
            // 
            this.lciCallEditor.Control = this.llCallEditor;
            this.lciCallEditor.CustomizationFormText = "layoutControlItem2";
            this.lciCallEditor.Location = new System.Drawing.Point(0, 2);
            this.lciCallEditor.Name = "lciCallEditor";
            this.lciCallEditor.Size = new System.Drawing.Size(161, 36);
            this.lciCallEditor.Text = "lciCallEditor";
            this.lciCallEditor.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCallEditor.TextSize = new System.Drawing.Size(0, 0);
            this.lciCallEditor.TextToControlDistance = 0;
            this.lciCallEditor.TextVisible = false;
            // 
            // lcgReferences
            // 
            this.lcgReferences.CustomizationFormText = "References";
            this.lcgReferences.ExpandButtonVisible = true;
            this.lcgReferences.Expanded = false;
            this.lcgReferences.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciReferences});
            this.lcgReferences.Location = new System.Drawing.Point(0, 442);
            this.lcgReferences.Name = "lcgReferences";
            this.lcgReferences.Size = new System.Drawing.Size(301, 27);
            this.lcgReferences.Text = "References";
            // 
            // lciReferences
            // 
            this.lciReferences.Control = this.ctrlNodeSelector1;
            this.lciReferences.CustomizationFormText = "lciReferences";
            this.lciReferences.Location = new System.Drawing.Point(0, 0);
            this.lciReferences.Name = "lciReferences";
            this.lciReferences.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciReferences.Size = new System.Drawing.Size(295, 103);
            this.lciReferences.Text = "lciReferences";
            this.lciReferences.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciReferences.TextSize = new System.Drawing.Size(0, 0);
            this.lciReferences.TextToControlDistance = 0;
            this.lciReferences.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu,
            this.barStatus});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1,
            this.bsiX,
            this.bsiY,
            this.bbiResetZoom,
            this.bsiZoomFactor,
            this.beiTCCType,
            this.bbiCreate,
            this.bbiEdit,
            this.bbiClone,
            this.bbiDelete,
            this.bbiExport,
            this.bbiImport,
            this.bbiIncludeToStorage});
            this.barManager1.MainMenu = this.barMainMenu;
            this.barManager1.MaxItemId = 13;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoTCCType});
            this.barManager1.StatusBar = this.barStatus;
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiTCCType, "", false, true, true, 115),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCreate),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiClone),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiResetZoom)});
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Main menu";
            // 
            // beiTCCType
            // 
            this.beiTCCType.Caption = "TCC Type";
            this.beiTCCType.Edit = this.repoTCCType;
            this.beiTCCType.Id = 5;
            this.beiTCCType.Name = "beiTCCType";
            this.beiTCCType.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.beiTCCType.EditValueChanged += new System.EventHandler(this.beiTCCType_EditValueChanged);
            // 
            // repoTCCType
            // 
            this.repoTCCType.AutoHeight = false;
            this.repoTCCType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoTCCType.Name = "repoTCCType";
            // 
            // bbiCreate
            // 
            this.bbiCreate.Caption = "Create new";
            this.bbiCreate.Glyph = global::OBDETO.UI.Properties.Resources.add_file_16;
            this.bbiCreate.Id = 6;
            this.bbiCreate.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.bbiCreate.Name = "bbiCreate";
            this.bbiCreate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCreate_ItemClick);
            // 
            // bbiClone
            // 
            this.bbiClone.Caption = "Clone";
            this.bbiClone.Glyph = global::OBDETO.UI.Properties.Resources.copy_16;
            this.bbiClone.Id = 8;
            this.bbiClone.Name = "bbiClone";
            this.bbiClone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiClone_ItemClick);
            // 
            // bbiEdit
            // 
            this.bbiEdit.Caption = "Edit";
            this.bbiEdit.Glyph = global::OBDETO.UI.Properties.Resources.edit_16;
            this.bbiEdit.Id = 7;
            this.bbiEdit.Name = "bbiEdit";
            this.bbiEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEdit_ItemClick);
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export";
            this.bbiExport.Glyph = global::OBDETO.UI.Properties.Resources.export_16;
            this.bbiExport.Id = 10;
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            // 
            // bbiImport
            // 
            this.bbiImport.Caption = "Import";
            this.bbiImport.Glyph = global::OBDETO.UI.Properties.Resources.import_16;
            this.bbiImport.Id = 11;
            this.bbiImport.Name = "bbiImport";
            this.bbiImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiImport_ItemClick);
            // 
            // bbiDelete
            // 
            this.bbiDelete.Caption = "Delete";
            this.bbiDelete.Glyph = global::OBDETO.UI.Properties.Resources.delete_16;
            this.bbiDelete.Id = 9;
            this.bbiDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.bbiDelete.Name = "bbiDelete";
            this.bbiDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
            // 
            // bbiResetZoom
            // 
            this.bbiResetZoom.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbiResetZoom.Caption = "Zoom %100";
            this.bbiResetZoom.Id = 3;
            this.bbiResetZoom.Name = "bbiResetZoom";
            this.bbiResetZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiResetZoom_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Status bar";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiZoomFactor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiX),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiY)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
            // 
            // bsiZoomFactor
            // 
            this.bsiZoomFactor.Caption = "barStaticItem2";
            this.bsiZoomFactor.Id = 4;
            this.bsiZoomFactor.Name = "bsiZoomFactor";
            this.bsiZoomFactor.TextAlignment = System.Drawing.StringAlignment.Near;
            this.bsiZoomFactor.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem1.Id = 0;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem1.Width = 32;
            // 
            // bsiX
            // 
            this.bsiX.Caption = "x";
            this.bsiX.Id = 1;
            this.bsiX.Name = "bsiX";
            this.bsiX.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiY
            // 
            this.bsiY.Caption = "y";
            this.bsiY.Id = 2;
            this.bsiY.Name = "bsiY";
            this.bsiY.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bbiIncludeToStorage
            // 
            this.bbiIncludeToStorage.Caption = "Include to storage";
            this.bbiIncludeToStorage.Id = 12;
            this.bbiIncludeToStorage.Name = "bbiIncludeToStorage";
            this.bbiIncludeToStorage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiIncludeToStorage_ItemClick);
            // 
            // popupMenuLibs
            // 
            this.popupMenuLibs.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCreate),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiClone),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete, true)});
            this.popupMenuLibs.Manager = this.barManager1;
            this.popupMenuLibs.Name = "popupMenuLibs";
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // frmTCCLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(784, 660);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.helpProvider1.SetHelpKeyword(this, "47");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "frmTCCLibrary";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TCC libraries editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTCCLibrary_FormClosing);
            this.Shown += new System.EventHandler(this.frmTCCLibrary_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bsTCCPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoRefCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTCCLibs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTCCLibs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTCCLibs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoStorageType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsStorageType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPutInStorageBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointOverlappingOptions1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBasic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBasic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidationError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgANSI_IEC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciANSI_IEC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTELI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTELI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLibraries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLibraries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgEditButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmptyEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancelEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sepEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSelectorButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sepSelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmptySelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCallEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgReferences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReferences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTCCType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLibs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciChart;
        private System.Windows.Forms.BindingSource bsTCCPoint;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem bsiX;
        private DevExpress.XtraBars.BarStaticItem bsiY;
        private DevExpress.XtraBars.BarButtonItem bbiResetZoom;
        private DevExpress.XtraBars.BarStaticItem bsiZoomFactor;
        private DevExpress.XtraGrid.GridControl gcTCCLibs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTCCLibs;
        private DevExpress.XtraLayout.LayoutControlItem lciLibraries;
        private System.Windows.Forms.BindingSource bsTCCLibs;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCreationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colChangeDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colStandard;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraBars.BarEditItem beiTCCType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoTCCType;
        private DevExpress.XtraBars.BarButtonItem bbiCreate;
        private DevExpress.XtraBars.BarButtonItem bbiEdit;
        private DevExpress.XtraBars.BarButtonItem bbiClone;
        private DevExpress.XtraBars.BarButtonItem bbiDelete;
        private DevExpress.XtraBars.BarButtonItem bbiExport;
        private DevExpress.XtraBars.BarButtonItem bbiImport;
        private ctrlTCCParams_TELI ctrlTCCParams_TELI1;
        private ctrlTCCParams_ANSI_IEC ctrlTCCParams_ANSI_IEC1;
        private DevExpress.XtraLayout.LayoutControlItem lciTELI;
        private DevExpress.XtraLayout.LayoutControlItem lciANSI_IEC;
        private DevExpress.XtraEditors.SimpleButton bOK;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciOK;
        private DevExpress.XtraLayout.EmptySpaceItem lciEmptySelector;
        private DevExpress.XtraLayout.SimpleSeparator sepSelector;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private DevExpress.XtraEditors.SimpleButton bCancelEdit;
        private DevExpress.XtraLayout.LayoutControlItem lciCancelEdit;
        private DevExpress.XtraLayout.LayoutControlItem lciSave;
        private DevExpress.XtraLayout.EmptySpaceItem lciEmptyEdit;
        private DevExpress.XtraLayout.SimpleSeparator sepEdit;
        private ctrlTCCParams_Basic ctrlTCCParams_Basic1;
        private DevExpress.XtraLayout.LayoutControlItem lciBasic;
        private DevExpress.XtraBars.PopupMenu popupMenuLibs;
        private DevExpress.XtraGrid.Columns.GridColumn colStorageType;
        private System.ComponentModel.BackgroundWorker worker;
        private DevExpress.XtraLayout.LayoutControlGroup lcgBasic;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLibraries;
        private DevExpress.XtraLayout.LayoutControlGroup lcgANSI_IEC;
        private DevExpress.XtraLayout.LayoutControlGroup lcgTELI;
        private DevExpress.XtraLayout.LayoutControlGroup lcgPoints;
        private DevExpress.XtraLayout.LayoutControlGroup lcgEditButtons;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSelectorButtons;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.LabelControl lValidationError;
        private DevExpress.XtraLayout.LayoutControlItem lciValidationError;
        private ctrlTCCParams_Tabular ctrlTCCParams_Tabular1;
        private DevExpress.XtraLayout.LayoutControlItem lciPoints;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoStorageType;
        private DevExpress.Utils.ImageCollection imgsStorageType;
        private DevExpress.XtraBars.BarButtonItem bbiIncludeToStorage;
        private System.Windows.Forms.LinkLabel llCallEditor;
        private DevExpress.XtraLayout.LayoutControlItem lciCallEditor;
        private ctrlNodeSelector ctrlNodeSelector1;
        private DevExpress.XtraLayout.LayoutControlItem lciReferences;
        private DevExpress.XtraLayout.LayoutControlGroup lcgReferences;
        private DevExpress.XtraGrid.Columns.GridColumn colRefCount;
        private DevExpress.Utils.ImageCollection imgsColumns;
        private RepositoryItemHyperLinkEdit2 repoRefCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoPutInStorageBtn;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
