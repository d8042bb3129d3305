namespace OBDETO.UI
{
    partial class frmCMSettingsImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCMSettingsImport));
            this.tabsStngs = new DevExpress.XtraTab.XtraTabControl();
            this.imgsSettingTypes = new System.Windows.Forms.ImageList(this.components);
            this.tpComms = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlCommsEditor1 = new OBDETO.UI.Comms.ctrlCommsEditor();
            this.tpSys = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlSysEditor1 = new OBDETO.UI.Sys.ctrlSysEditor();
            this.tpProt = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlProtEditor1 = new OBDETO.UI.Prot.ctrlProtEditor();
            this.tpUDDG = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlUDDGEditor1 = new OBDETO.UI.UDDG.ctrlUDDGEditor();
            this.tpInfo = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.teExportedVer = new DevExpress.XtraEditors.TextEdit();
            this.teMetabaseVer = new DevExpress.XtraEditors.TextEdit();
            this.teRecloserType = new DevExpress.XtraEditors.TextEdit();
            this.teFirmwareVer = new DevExpress.XtraEditors.TextEdit();
            this.teFeederName = new DevExpress.XtraEditors.TextEdit();
            this.teRecloserName = new DevExpress.XtraEditors.TextEdit();
            this.teDeviceSeries = new DevExpress.XtraEditors.TextEdit();
            this.teCreationTime = new DevExpress.XtraEditors.TextEdit();
            this.teFormatVer = new DevExpress.XtraEditors.TextEdit();
            this.bePath = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDevSeries = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDataSource = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciRecloserName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFeederName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFirmwareVer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRecloserType = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciCreationTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFormatVer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciExporterVer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMetabaseVer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.bUnselectAll = new DevExpress.XtraEditors.SimpleButton();
            this.bSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSelectAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUnselectAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.worker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.tabsStngs)).BeginInit();
            this.tabsStngs.SuspendLayout();
            this.tpComms.SuspendLayout();
            this.tpSys.SuspendLayout();
            this.tpProt.SuspendLayout();
            this.tpUDDG.SuspendLayout();
            this.tpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teExportedVer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMetabaseVer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRecloserType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFirmwareVer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFeederName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRecloserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCreationTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFormatVer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRecloserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeederName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirmwareVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRecloserType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFormatVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExporterVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMetabaseVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUnselectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // tabsStngs
            // 
            this.tabsStngs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabsStngs.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabsStngs.Images = this.imgsSettingTypes;
            this.tabsStngs.Location = new System.Drawing.Point(6, 6);
            this.tabsStngs.Name = "tabsStngs";
            this.tabsStngs.SelectedTabPage = this.tpComms;
            this.tabsStngs.Size = new System.Drawing.Size(773, 498);
            this.tabsStngs.TabIndex = 0;
            this.tabsStngs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpSys,
            this.tpProt,
            this.tpComms,
            this.tpUDDG,
            this.tpInfo});
            this.tabsStngs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabsStngs_SelectedPageChanged);
            // 
            // imgsSettingTypes
            // 
            this.imgsSettingTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgsSettingTypes.ImageStream")));
            this.imgsSettingTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.imgsSettingTypes.Images.SetKeyName(0, "SystemSettings.png");
            this.imgsSettingTypes.Images.SetKeyName(1, "ProtectionSettings.1.png");
            this.imgsSettingTypes.Images.SetKeyName(2, "CommsSettings.png");
            this.imgsSettingTypes.Images.SetKeyName(3, "UDDGSettings");
            this.imgsSettingTypes.Images.SetKeyName(4, "Group1");
            this.imgsSettingTypes.Images.SetKeyName(5, "Group2");
            this.imgsSettingTypes.Images.SetKeyName(6, "Group3");
            this.imgsSettingTypes.Images.SetKeyName(7, "Group4");
            // 
            // tpComms
            // 
            this.tpComms.Controls.Add(this.ctrlCommsEditor1);
            this.tpComms.ImageIndex = 2;
            this.tpComms.Name = "tpComms";
            this.tpComms.Size = new System.Drawing.Size(764, 465);
            this.tpComms.Text = "Communication settings";
            // 
            // ctrlCommsEditor1
            // 
            this.ctrlCommsEditor1.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.ctrlCommsEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCommsEditor1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCommsEditor1.Name = "ctrlCommsEditor1";
            this.ctrlCommsEditor1.ShowDSDP = false;
            this.ctrlCommsEditor1.ShowExtendedToolTips = true;
            this.ctrlCommsEditor1.Size = new System.Drawing.Size(764, 465);
            this.ctrlCommsEditor1.TabIndex = 0;
            this.ctrlCommsEditor1.BlockCheckStateChanged += new System.EventHandler(this.ctrlEditor_BlockCheckStateChanged);
            // 
            // tpSys
            // 
            this.tpSys.Controls.Add(this.ctrlSysEditor1);
            this.tpSys.ImageIndex = 0;
            this.tpSys.Name = "tpSys";
            this.tpSys.Size = new System.Drawing.Size(764, 465);
            this.tpSys.Text = "System settings";
            // 
            // ctrlSysEditor1
            // 
            this.ctrlSysEditor1.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.ctrlSysEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSysEditor1.Location = new System.Drawing.Point(0, 0);
            this.ctrlSysEditor1.Name = "ctrlSysEditor1";
            this.ctrlSysEditor1.ShowDSDP = false;
            this.ctrlSysEditor1.ShowExtendedToolTips = true;
            this.ctrlSysEditor1.Size = new System.Drawing.Size(764, 465);
            this.ctrlSysEditor1.TabIndex = 0;
            this.ctrlSysEditor1.BlockCheckStateChanged += new System.EventHandler(this.ctrlEditor_BlockCheckStateChanged);
            // 
            // tpProt
            // 
            this.tpProt.Controls.Add(this.ctrlProtEditor1);
            this.tpProt.ImageIndex = 1;
            this.tpProt.Name = "tpProt";
            this.tpProt.Size = new System.Drawing.Size(764, 465);
            this.tpProt.Text = "Protection settings";
            // 
            // ctrlProtEditor1
            // 
            this.ctrlProtEditor1.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.ctrlProtEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProtEditor1.Location = new System.Drawing.Point(0, 0);
            this.ctrlProtEditor1.Name = "ctrlProtEditor1";
            this.ctrlProtEditor1.ShowDSDP = false;
            this.ctrlProtEditor1.ShowExtendedToolTips = true;
            this.ctrlProtEditor1.Size = new System.Drawing.Size(764, 465);
            this.ctrlProtEditor1.TabIndex = 0;
            this.ctrlProtEditor1.BlockCheckStateChanged += new System.EventHandler(this.ctrlEditor_BlockCheckStateChanged);
            // 
            // tpUDDG
            // 
            this.tpUDDG.Controls.Add(this.ctrlUDDGEditor1);
            this.tpUDDG.ImageIndex = 3;
            this.tpUDDG.Name = "tpUDDG";
            this.tpUDDG.Size = new System.Drawing.Size(764, 465);
            this.tpUDDG.Text = "UDDG settings";
            // 
            // ctrlUDDGEditor1
            // 
            this.ctrlUDDGEditor1.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.ctrlUDDGEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlUDDGEditor1.Location = new System.Drawing.Point(0, 0);
            this.ctrlUDDGEditor1.Name = "ctrlUDDGEditor1";
            this.ctrlUDDGEditor1.ShowDSDP = false;
            this.ctrlUDDGEditor1.ShowExtendedToolTips = true;
            this.ctrlUDDGEditor1.Size = new System.Drawing.Size(764, 465);
            this.ctrlUDDGEditor1.TabIndex = 0;
            this.ctrlUDDGEditor1.BlockCheckStateChanged += new System.EventHandler(this.ctrlEditor_BlockCheckStateChanged);
            // 
            // tpInfo
            // 
            this.tpInfo.Controls.Add(this.layoutControl2);
            this.tpInfo.Name = "tpInfo";
            this.tpInfo.Size = new System.Drawing.Size(764, 465);
            this.tpInfo.Text = "Import file info";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomizationMenu = false;
            this.layoutControl2.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl2.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl2.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl2.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl2.Controls.Add(this.teExportedVer);
            this.layoutControl2.Controls.Add(this.teMetabaseVer);
            this.layoutControl2.Controls.Add(this.teRecloserType);
            this.layoutControl2.Controls.Add(this.teFirmwareVer);
            this.layoutControl2.Controls.Add(this.teFeederName);
            this.layoutControl2.Controls.Add(this.teRecloserName);
            this.layoutControl2.Controls.Add(this.teDeviceSeries);
            this.layoutControl2.Controls.Add(this.teCreationTime);
            this.layoutControl2.Controls.Add(this.teFormatVer);
            this.layoutControl2.Controls.Add(this.bePath);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(764, 465);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // teExportedVer
            // 
            this.teExportedVer.Location = new System.Drawing.Point(82, 164);
            this.teExportedVer.MaximumSize = new System.Drawing.Size(100, 0);
            this.teExportedVer.Name = "teExportedVer";
            this.teExportedVer.Properties.ReadOnly = true;
            this.teExportedVer.Size = new System.Drawing.Size(100, 20);
            this.teExportedVer.StyleController = this.layoutControl2;
            this.teExportedVer.TabIndex = 13;
            // 
            // teMetabaseVer
            // 
            this.teMetabaseVer.Location = new System.Drawing.Point(82, 133);
            this.teMetabaseVer.MaximumSize = new System.Drawing.Size(100, 0);
            this.teMetabaseVer.Name = "teMetabaseVer";
            this.teMetabaseVer.Properties.ReadOnly = true;
            this.teMetabaseVer.Size = new System.Drawing.Size(100, 20);
            this.teMetabaseVer.StyleController = this.layoutControl2;
            this.teMetabaseVer.TabIndex = 12;
            // 
            // teRecloserType
            // 
            this.teRecloserType.Location = new System.Drawing.Point(82, 102);
            this.teRecloserType.MaximumSize = new System.Drawing.Size(150, 0);
            this.teRecloserType.Name = "teRecloserType";
            this.teRecloserType.Properties.ReadOnly = true;
            this.teRecloserType.Size = new System.Drawing.Size(150, 20);
            this.teRecloserType.StyleController = this.layoutControl2;
            this.teRecloserType.TabIndex = 11;
            // 
            // teFirmwareVer
            // 
            this.teFirmwareVer.Location = new System.Drawing.Point(85, 278);
            this.teFirmwareVer.MaximumSize = new System.Drawing.Size(100, 0);
            this.teFirmwareVer.Name = "teFirmwareVer";
            this.teFirmwareVer.Properties.ReadOnly = true;
            this.teFirmwareVer.Size = new System.Drawing.Size(100, 20);
            this.teFirmwareVer.StyleController = this.layoutControl2;
            this.teFirmwareVer.TabIndex = 10;
            // 
            // teFeederName
            // 
            this.teFeederName.Location = new System.Drawing.Point(85, 309);
            this.teFeederName.MaximumSize = new System.Drawing.Size(350, 0);
            this.teFeederName.Name = "teFeederName";
            this.teFeederName.Properties.ReadOnly = true;
            this.teFeederName.Size = new System.Drawing.Size(350, 20);
            this.teFeederName.StyleController = this.layoutControl2;
            this.teFeederName.TabIndex = 9;
            // 
            // teRecloserName
            // 
            this.teRecloserName.Location = new System.Drawing.Point(85, 247);
            this.teRecloserName.MaximumSize = new System.Drawing.Size(300, 0);
            this.teRecloserName.Name = "teRecloserName";
            this.teRecloserName.Properties.ReadOnly = true;
            this.teRecloserName.Size = new System.Drawing.Size(300, 20);
            this.teRecloserName.StyleController = this.layoutControl2;
            this.teRecloserName.TabIndex = 8;
            // 
            // teDeviceSeries
            // 
            this.teDeviceSeries.Location = new System.Drawing.Point(82, 71);
            this.teDeviceSeries.MaximumSize = new System.Drawing.Size(100, 0);
            this.teDeviceSeries.Name = "teDeviceSeries";
            this.teDeviceSeries.Properties.ReadOnly = true;
            this.teDeviceSeries.Size = new System.Drawing.Size(100, 20);
            this.teDeviceSeries.StyleController = this.layoutControl2;
            this.teDeviceSeries.TabIndex = 7;
            // 
            // teCreationTime
            // 
            this.teCreationTime.Location = new System.Drawing.Point(82, 40);
            this.teCreationTime.MaximumSize = new System.Drawing.Size(250, 0);
            this.teCreationTime.Name = "teCreationTime";
            this.teCreationTime.Properties.ReadOnly = true;
            this.teCreationTime.Size = new System.Drawing.Size(250, 20);
            this.teCreationTime.StyleController = this.layoutControl2;
            this.teCreationTime.TabIndex = 6;
            // 
            // teFormatVer
            // 
            this.teFormatVer.Location = new System.Drawing.Point(82, 195);
            this.teFormatVer.MaximumSize = new System.Drawing.Size(50, 0);
            this.teFormatVer.Name = "teFormatVer";
            this.teFormatVer.Properties.ReadOnly = true;
            this.teFormatVer.Size = new System.Drawing.Size(50, 20);
            this.teFormatVer.StyleController = this.layoutControl2;
            this.teFormatVer.TabIndex = 5;
            // 
            // bePath
            // 
            this.bePath.Location = new System.Drawing.Point(82, 7);
            this.bePath.Name = "bePath";
            this.bePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePath.Properties.ReadOnly = true;
            this.bePath.Size = new System.Drawing.Size(676, 20);
            this.bePath.StyleController = this.layoutControl2;
            this.bePath.TabIndex = 4;
            this.bePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bePath_ButtonClick);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Root";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDevSeries,
            this.lcgDataSource,
            this.lciRecloserType,
            this.emptySpaceItem2,
            this.lciPath,
            this.simpleSeparator2,
            this.lciCreationTime,
            this.lciFormatVer,
            this.lciExporterVer,
            this.lciMetabaseVer});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(764, 465);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Text = "Root";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lciDevSeries
            // 
            this.lciDevSeries.Control = this.teDeviceSeries;
            this.lciDevSeries.CustomizationFormText = "Device series";
            this.lciDevSeries.Location = new System.Drawing.Point(0, 64);
            this.lciDevSeries.MaxSize = new System.Drawing.Size(186, 31);
            this.lciDevSeries.MinSize = new System.Drawing.Size(106, 31);
            this.lciDevSeries.Name = "lciDevSeries";
            this.lciDevSeries.Size = new System.Drawing.Size(762, 31);
            this.lciDevSeries.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDevSeries.Text = "Device series";
            this.lciDevSeries.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDevSeries.TextSize = new System.Drawing.Size(70, 20);
            // 
            // lcgDataSource
            // 
            this.lcgDataSource.CustomizationFormText = "Data source information (imported from)";
            this.lcgDataSource.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRecloserName,
            this.lciFeederName,
            this.lciFirmwareVer});
            this.lcgDataSource.Location = new System.Drawing.Point(0, 219);
            this.lcgDataSource.Name = "lcgDataSource";
            this.lcgDataSource.Size = new System.Drawing.Size(762, 117);
            this.lcgDataSource.Text = "Data source (exported from)";
            // 
            // lciRecloserName
            // 
            this.lciRecloserName.Control = this.teRecloserName;
            this.lciRecloserName.CustomizationFormText = "Recloser";
            this.lciRecloserName.Location = new System.Drawing.Point(0, 0);
            this.lciRecloserName.MaxSize = new System.Drawing.Size(386, 31);
            this.lciRecloserName.MinSize = new System.Drawing.Size(106, 31);
            this.lciRecloserName.Name = "lciRecloserName";
            this.lciRecloserName.Size = new System.Drawing.Size(756, 31);
            this.lciRecloserName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRecloserName.Text = "Recloser";
            this.lciRecloserName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciRecloserName.TextSize = new System.Drawing.Size(70, 20);
            // 
            // lciFeederName
            // 
            this.lciFeederName.Control = this.teFeederName;
            this.lciFeederName.CustomizationFormText = "Feeder";
            this.lciFeederName.Location = new System.Drawing.Point(0, 62);
            this.lciFeederName.MaxSize = new System.Drawing.Size(436, 31);
            this.lciFeederName.MinSize = new System.Drawing.Size(106, 31);
            this.lciFeederName.Name = "lciFeederName";
            this.lciFeederName.Size = new System.Drawing.Size(756, 31);
            this.lciFeederName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFeederName.Text = "Feeder";
            this.lciFeederName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFeederName.TextSize = new System.Drawing.Size(70, 20);
            // 
            // lciFirmwareVer
            // 
            this.lciFirmwareVer.Control = this.teFirmwareVer;
            this.lciFirmwareVer.CustomizationFormText = "Firmware ver.";
            this.lciFirmwareVer.Location = new System.Drawing.Point(0, 31);
            this.lciFirmwareVer.MaxSize = new System.Drawing.Size(186, 31);
            this.lciFirmwareVer.MinSize = new System.Drawing.Size(106, 31);
            this.lciFirmwareVer.Name = "lciFirmwareVer";
            this.lciFirmwareVer.Size = new System.Drawing.Size(756, 31);
            this.lciFirmwareVer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFirmwareVer.Text = "Firmware ver.";
            this.lciFirmwareVer.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFirmwareVer.TextSize = new System.Drawing.Size(70, 20);
            // 
            // lciRecloserType
            // 
            this.lciRecloserType.Control = this.teRecloserType;
            this.lciRecloserType.CustomizationFormText = "Recloser type";
            this.lciRecloserType.Location = new System.Drawing.Point(0, 95);
            this.lciRecloserType.MaxSize = new System.Drawing.Size(236, 31);
            this.lciRecloserType.MinSize = new System.Drawing.Size(106, 31);
            this.lciRecloserType.Name = "lciRecloserType";
            this.lciRecloserType.Size = new System.Drawing.Size(762, 31);
            this.lciRecloserType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRecloserType.Text = "Recloser type";
            this.lciRecloserType.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciRecloserType.TextSize = new System.Drawing.Size(70, 20);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 336);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(762, 127);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciPath
            // 
            this.lciPath.Control = this.bePath;
            this.lciPath.CustomizationFormText = "Import file path";
            this.lciPath.Location = new System.Drawing.Point(0, 0);
            this.lciPath.MaxSize = new System.Drawing.Size(0, 31);
            this.lciPath.MinSize = new System.Drawing.Size(136, 31);
            this.lciPath.Name = "lciPath";
            this.lciPath.Size = new System.Drawing.Size(762, 31);
            this.lciPath.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPath.Text = "File path";
            this.lciPath.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciPath.TextSize = new System.Drawing.Size(70, 20);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 31);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(762, 2);
            this.simpleSeparator2.Text = "simpleSeparator2";
            // 
            // lciCreationTime
            // 
            this.lciCreationTime.Control = this.teCreationTime;
            this.lciCreationTime.CustomizationFormText = "Creation time";
            this.lciCreationTime.Location = new System.Drawing.Point(0, 33);
            this.lciCreationTime.MaxSize = new System.Drawing.Size(336, 31);
            this.lciCreationTime.MinSize = new System.Drawing.Size(106, 31);
            this.lciCreationTime.Name = "lciCreationTime";
            this.lciCreationTime.Size = new System.Drawing.Size(762, 31);
            this.lciCreationTime.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCreationTime.Text = "Creation time";
            this.lciCreationTime.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCreationTime.TextSize = new System.Drawing.Size(70, 20);
            // 
            // lciFormatVer
            // 
            this.lciFormatVer.Control = this.teFormatVer;
            this.lciFormatVer.CustomizationFormText = "Format ver.";
            this.lciFormatVer.Location = new System.Drawing.Point(0, 188);
            this.lciFormatVer.MaxSize = new System.Drawing.Size(136, 31);
            this.lciFormatVer.MinSize = new System.Drawing.Size(106, 31);
            this.lciFormatVer.Name = "lciFormatVer";
            this.lciFormatVer.Size = new System.Drawing.Size(762, 31);
            this.lciFormatVer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFormatVer.Text = "Format ver.";
            this.lciFormatVer.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFormatVer.TextSize = new System.Drawing.Size(70, 20);
            // 
            // lciExporterVer
            // 
            this.lciExporterVer.Control = this.teExportedVer;
            this.lciExporterVer.CustomizationFormText = "Exporter ver.";
            this.lciExporterVer.Location = new System.Drawing.Point(0, 157);
            this.lciExporterVer.MaxSize = new System.Drawing.Size(186, 31);
            this.lciExporterVer.MinSize = new System.Drawing.Size(106, 31);
            this.lciExporterVer.Name = "lciExporterVer";
            this.lciExporterVer.Size = new System.Drawing.Size(762, 31);
            this.lciExporterVer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciExporterVer.Text = "Exporter ver.";
            this.lciExporterVer.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciExporterVer.TextSize = new System.Drawing.Size(70, 20);
            // 
            // lciMetabaseVer
            // 
            this.lciMetabaseVer.Control = this.teMetabaseVer;
            this.lciMetabaseVer.CustomizationFormText = "Metabase ver.";
            this.lciMetabaseVer.Location = new System.Drawing.Point(0, 126);
            this.lciMetabaseVer.MaxSize = new System.Drawing.Size(186, 31);
            this.lciMetabaseVer.MinSize = new System.Drawing.Size(106, 31);
            this.lciMetabaseVer.Name = "lciMetabaseVer";
            this.lciMetabaseVer.Size = new System.Drawing.Size(762, 31);
            this.lciMetabaseVer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMetabaseVer.Text = "Metabase ver.";
            this.lciMetabaseVer.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMetabaseVer.TextSize = new System.Drawing.Size(70, 20);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.progressBarControl1);
            this.layoutControl1.Controls.Add(this.bUnselectAll);
            this.layoutControl1.Controls.Add(this.bSelectAll);
            this.layoutControl1.Controls.Add(this.bOK);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Controls.Add(this.tabsStngs);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(784, 560);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(6, 510);
            this.progressBarControl1.MaximumSize = new System.Drawing.Size(0, 10);
            this.progressBarControl1.MinimumSize = new System.Drawing.Size(0, 10);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(773, 10);
            this.progressBarControl1.StyleController = this.layoutControl1;
            this.progressBarControl1.TabIndex = 8;
            // 
            // bUnselectAll
            // 
            this.bUnselectAll.Location = new System.Drawing.Point(117, 530);
            this.bUnselectAll.MaximumSize = new System.Drawing.Size(80, 25);
            this.bUnselectAll.MinimumSize = new System.Drawing.Size(80, 0);
            this.bUnselectAll.Name = "bUnselectAll";
            this.bUnselectAll.Size = new System.Drawing.Size(80, 25);
            this.bUnselectAll.StyleController = this.layoutControl1;
            this.bUnselectAll.TabIndex = 7;
            this.bUnselectAll.Text = "Clear";
            this.bUnselectAll.Click += new System.EventHandler(this.bUnselectAll_Click);
            // 
            // bSelectAll
            // 
            this.bSelectAll.Location = new System.Drawing.Point(6, 530);
            this.bSelectAll.MaximumSize = new System.Drawing.Size(100, 25);
            this.bSelectAll.MinimumSize = new System.Drawing.Size(100, 25);
            this.bSelectAll.Name = "bSelectAll";
            this.bSelectAll.Size = new System.Drawing.Size(100, 25);
            this.bSelectAll.StyleController = this.layoutControl1;
            this.bSelectAll.TabIndex = 6;
            this.bSelectAll.Text = "Select all";
            this.bSelectAll.Click += new System.EventHandler(this.bSelectAll_Click);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(598, 530);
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
            this.bCancel.Location = new System.Drawing.Point(689, 530);
            this.bCancel.MaximumSize = new System.Drawing.Size(90, 25);
            this.bCancel.MinimumSize = new System.Drawing.Size(90, 25);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(90, 25);
            this.bCancel.StyleController = this.layoutControl1;
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.lciSelectAll,
            this.lciUnselectAll,
            this.emptySpaceItem1,
            this.simpleSeparator1,
            this.lciProgress});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(784, 560);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tabsStngs;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(784, 509);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.bCancel;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(683, 524);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(101, 36);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.bOK;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(592, 524);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(91, 36);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // lciSelectAll
            // 
            this.lciSelectAll.Control = this.bSelectAll;
            this.lciSelectAll.CustomizationFormText = "layoutControlItem4";
            this.lciSelectAll.Location = new System.Drawing.Point(0, 524);
            this.lciSelectAll.Name = "lciSelectAll";
            this.lciSelectAll.Size = new System.Drawing.Size(111, 36);
            this.lciSelectAll.Text = "lciSelectAll";
            this.lciSelectAll.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSelectAll.TextSize = new System.Drawing.Size(0, 0);
            this.lciSelectAll.TextToControlDistance = 0;
            this.lciSelectAll.TextVisible = false;
            // 
            // lciUnselectAll
            // 
            this.lciUnselectAll.Control = this.bUnselectAll;
            this.lciUnselectAll.CustomizationFormText = "layoutControlItem5";
            this.lciUnselectAll.Location = new System.Drawing.Point(111, 524);
            this.lciUnselectAll.Name = "lciUnselectAll";
            this.lciUnselectAll.Size = new System.Drawing.Size(91, 36);
            this.lciUnselectAll.Text = "lciUnselectAll";
            this.lciUnselectAll.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciUnselectAll.TextSize = new System.Drawing.Size(0, 0);
            this.lciUnselectAll.TextToControlDistance = 0;
            this.lciUnselectAll.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(202, 524);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(390, 36);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 522);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(784, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // lciProgress
            // 
            this.lciProgress.Control = this.progressBarControl1;
            this.lciProgress.CustomizationFormText = "lciProgress";
            this.lciProgress.Location = new System.Drawing.Point(0, 509);
            this.lciProgress.Name = "lciProgress";
            this.lciProgress.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 2);
            this.lciProgress.Size = new System.Drawing.Size(784, 13);
            this.lciProgress.Text = "lciProgress";
            this.lciProgress.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciProgress.TextSize = new System.Drawing.Size(0, 0);
            this.lciProgress.TextToControlDistance = 0;
            this.lciProgress.TextVisible = false;
            this.lciProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // frmCMSettingsImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(784, 560);
            this.Controls.Add(this.layoutControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCMSettingsImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import settings";
            this.Shown += new System.EventHandler(this.frmCMExportViewer_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tabsStngs)).EndInit();
            this.tabsStngs.ResumeLayout(false);
            this.tpComms.ResumeLayout(false);
            this.tpSys.ResumeLayout(false);
            this.tpProt.ResumeLayout(false);
            this.tpUDDG.ResumeLayout(false);
            this.tpInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teExportedVer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMetabaseVer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRecloserType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFirmwareVer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFeederName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRecloserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCreationTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFormatVer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRecloserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeederName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirmwareVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRecloserType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFormatVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExporterVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMetabaseVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUnselectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabsStngs;
        private DevExpress.XtraTab.XtraTabPage tpComms;
        private DevExpress.XtraTab.XtraTabPage tpSys;
        private DevExpress.XtraTab.XtraTabPage tpProt;
        private DevExpress.XtraTab.XtraTabPage tpUDDG;
        private OBDETO.UI.Comms.ctrlCommsEditor ctrlCommsEditor1;
        private OBDETO.UI.Sys.ctrlSysEditor ctrlSysEditor1;
        private OBDETO.UI.Prot.ctrlProtEditor ctrlProtEditor1;
        private OBDETO.UI.UDDG.ctrlUDDGEditor ctrlUDDGEditor1;
        private System.Windows.Forms.ImageList imgsSettingTypes;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton bOK;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton bSelectAll;
        private DevExpress.XtraLayout.LayoutControlItem lciSelectAll;
        private DevExpress.XtraEditors.SimpleButton bUnselectAll;
        private DevExpress.XtraLayout.LayoutControlItem lciUnselectAll;
        private DevExpress.XtraTab.XtraTabPage tpInfo;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.ButtonEdit bePath;
        private DevExpress.XtraLayout.LayoutControlItem lciPath;
        private DevExpress.XtraEditors.TextEdit teRecloserName;
        private DevExpress.XtraEditors.TextEdit teDeviceSeries;
        private DevExpress.XtraEditors.TextEdit teCreationTime;
        private DevExpress.XtraEditors.TextEdit teFormatVer;
        private DevExpress.XtraLayout.LayoutControlItem lciFormatVer;
        private DevExpress.XtraLayout.LayoutControlItem lciCreationTime;
        private DevExpress.XtraLayout.LayoutControlItem lciDevSeries;
        private DevExpress.XtraLayout.LayoutControlItem lciRecloserName;
        private DevExpress.XtraEditors.TextEdit teFeederName;
        private DevExpress.XtraLayout.LayoutControlItem lciFeederName;
        private DevExpress.XtraEditors.TextEdit teFirmwareVer;
        private DevExpress.XtraLayout.LayoutControlItem lciFirmwareVer;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDataSource;
        private DevExpress.XtraEditors.TextEdit teRecloserType;
        private DevExpress.XtraLayout.LayoutControlItem lciRecloserType;
        private DevExpress.XtraEditors.TextEdit teExportedVer;
        private DevExpress.XtraEditors.TextEdit teMetabaseVer;
        private DevExpress.XtraLayout.LayoutControlItem lciMetabaseVer;
        private DevExpress.XtraLayout.LayoutControlItem lciExporterVer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private System.ComponentModel.BackgroundWorker worker;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraLayout.LayoutControlItem lciProgress;
    }
}
