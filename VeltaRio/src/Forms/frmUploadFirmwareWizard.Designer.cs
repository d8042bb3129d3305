namespace VeltaRio.Forms
{
    partial class frmUploadFirmwareWizard
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition3 = new DevExpress.XtraGrid.StyleFormatCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUploadFirmwareWizard));
            this.colIsCompatible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.pageWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.lcWelcome = new DevExpress.XtraLayout.LayoutControl();
            this.ctrlFwVerCurrent = new VeltaRio.Controls.ctrlFwVerCompare();
            this.ceIgnoreSysStateErrors = new DevExpress.XtraEditors.CheckEdit();
            this.lMessage = new DevExpress.XtraEditors.LabelControl();
            this.rgPackageSource = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgCurrentlyInstalled = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgFirmwareSource = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFirmwareSource = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciErrors = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIgnoreSysStateErrors = new DevExpress.XtraLayout.LayoutControlItem();
            this.esErrors = new DevExpress.XtraLayout.EmptySpaceItem();
            this.pageFromStorage = new DevExpress.XtraWizard.WizardPage();
            this.lcStorage = new DevExpress.XtraLayout.LayoutControl();
            this.lFromStorageErrors = new DevExpress.XtraEditors.LabelControl();
            this.rgUpdateType = new DevExpress.XtraEditors.RadioGroup();
            this.progressStorage = new DevExpress.XtraEditors.ProgressBarControl();
            this.gcFirmware = new DevExpress.XtraGrid.GridControl();
            this.gvFirmware = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMPMVer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPSMVer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDRVMVer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdateType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompatibleWithDeviceID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIOMver = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHostVer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommsVer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCPMVer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMenuVer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCMrevs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCMtypes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFirmwareGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStorageProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpdateType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFromStorageErrors = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageCompletion = new DevExpress.XtraWizard.CompletionWizardPage();
            this.lcReadToStart = new DevExpress.XtraLayout.LayoutControl();
            this.ctrlFwVerCompareFinal = new VeltaRio.Controls.ctrlFwVerCompare();
            this.ceIUnderstandRisk = new DevExpress.XtraEditors.CheckEdit();
            this.lPackInfoReady = new DevExpress.XtraEditors.LabelControl();
            this.lPackStatusWarn = new DevExpress.XtraEditors.LabelControl();
            this.ceReadAllSettings = new DevExpress.XtraEditors.CheckEdit();
            this.ceReadAllJournals = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackWarning = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciIUnderstandRisk = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageFromFile = new DevExpress.XtraWizard.WizardPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ceIgnoreFromFileErrors = new DevExpress.XtraEditors.CheckEdit();
            this.lFromFileErrors = new DevExpress.XtraEditors.LabelControl();
            this.tePackName = new DevExpress.XtraEditors.TextEdit();
            this.ctrlFwVerFile = new VeltaRio.Controls.ctrlFwVerCompare();
            this.lPackInfo = new DevExpress.XtraEditors.LabelControl();
            this.beFirmwarePackPath = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFwVerFile = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFromFileErrors = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIgnoreFromFileErrors = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageAdditional = new DevExpress.XtraWizard.WizardPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.lValuesToPatchInDsp = new DevExpress.XtraEditors.LabelControl();
            this.lRestoreConnStngsHeader = new DevExpress.XtraEditors.LabelControl();
            this.ceSkipRestoreConnStngs = new DevExpress.XtraEditors.CheckEdit();
            this.lAdditionalOptionsError = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciAdditionalOptionsError = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSkipRestoreConnStngs = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciValuesToPatchInDsp = new DevExpress.XtraLayout.LayoutControlItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.workerStorage = new System.ComponentModel.BackgroundWorker();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.timerCheckSysState = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.pageWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcWelcome)).BeginInit();
            this.lcWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceIgnoreSysStateErrors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgPackageSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCurrentlyInstalled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFirmwareSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirmwareSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIgnoreSysStateErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esErrors)).BeginInit();
            this.pageFromStorage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcStorage)).BeginInit();
            this.lcStorage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgUpdateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressStorage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFirmware)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFirmware)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirmwareGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorageProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFromStorageErrors)).BeginInit();
            this.pageCompletion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcReadToStart)).BeginInit();
            this.lcReadToStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceIUnderstandRisk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceReadAllSettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceReadAllJournals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIUnderstandRisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.pageFromFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceIgnoreFromFileErrors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePackName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beFirmwarePackPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFwVerFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFromFileErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIgnoreFromFileErrors)).BeginInit();
            this.pageAdditional.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceSkipRestoreConnStngs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAdditionalOptionsError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSkipRestoreConnStngs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValuesToPatchInDsp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            this.SuspendLayout();
            // 
            // colIsCompatible
            // 
            this.colIsCompatible.Caption = "Compatible";
            this.colIsCompatible.FieldName = "IsCompatible";
            this.colIsCompatible.Name = "colIsCompatible";
            this.colIsCompatible.OptionsColumn.FixedWidth = true;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.FixedWidth = true;
            this.colStatus.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 9;
            // 
            // wizardControl1
            // 
            this.wizardControl1.AllowTransitionAnimation = false;
            this.wizardControl1.Controls.Add(this.pageWelcome);
            this.wizardControl1.Controls.Add(this.pageFromStorage);
            this.wizardControl1.Controls.Add(this.pageCompletion);
            this.wizardControl1.Controls.Add(this.pageFromFile);
            this.wizardControl1.Controls.Add(this.pageAdditional);
            this.wizardControl1.FinishText = "Start";
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.pageWelcome,
            this.pageFromStorage,
            this.pageFromFile,
            this.pageAdditional,
            this.pageCompletion});
            this.wizardControl1.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl1_SelectedPageChanged);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.wizardControl1.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl1_CustomizeCommandButtons);
            // 
            // pageWelcome
            // 
            this.pageWelcome.Controls.Add(this.lcWelcome);
            this.pageWelcome.IntroductionText = "";
            this.pageWelcome.Name = "pageWelcome";
            this.pageWelcome.Size = new System.Drawing.Size(467, 425);
            this.pageWelcome.Text = "Firmware upload";
            // 
            // lcWelcome
            // 
            this.lcWelcome.AllowCustomizationMenu = false;
            this.lcWelcome.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcWelcome.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.lcWelcome.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcWelcome.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.lcWelcome.BackColor = System.Drawing.SystemColors.Control;
            this.lcWelcome.Controls.Add(this.ctrlFwVerCurrent);
            this.lcWelcome.Controls.Add(this.ceIgnoreSysStateErrors);
            this.lcWelcome.Controls.Add(this.lMessage);
            this.lcWelcome.Controls.Add(this.rgPackageSource);
            this.lcWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcWelcome.Location = new System.Drawing.Point(0, 0);
            this.lcWelcome.Name = "lcWelcome";
            this.lcWelcome.Root = this.layoutControlGroup1;
            this.lcWelcome.Size = new System.Drawing.Size(467, 425);
            this.lcWelcome.TabIndex = 2;
            this.lcWelcome.Text = "layoutControl1";
            // 
            // ctrlFwVerCurrent
            // 
            this.ctrlFwVerCurrent.Location = new System.Drawing.Point(4, 105);
            this.ctrlFwVerCurrent.Name = "ctrlFwVerCurrent";
            this.ctrlFwVerCurrent.Size = new System.Drawing.Size(460, 187);
            this.ctrlFwVerCurrent.TabIndex = 18;
            // 
            // ceIgnoreSysStateErrors
            // 
            this.ceIgnoreSysStateErrors.Location = new System.Drawing.Point(6, 57);
            this.ceIgnoreSysStateErrors.Name = "ceIgnoreSysStateErrors";
            this.ceIgnoreSysStateErrors.Properties.Caption = "Continue anyway";
            this.ceIgnoreSysStateErrors.Size = new System.Drawing.Size(456, 19);
            this.ceIgnoreSysStateErrors.StyleController = this.lcWelcome;
            this.ceIgnoreSysStateErrors.TabIndex = 13;
            this.ceIgnoreSysStateErrors.CheckedChanged += new System.EventHandler(this.ceIgnoreSysStateErrors_CheckedChanged);
            // 
            // lMessage
            // 
            this.lMessage.AllowHtmlString = true;
            this.lMessage.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lMessage.Appearance.Image = global::VeltaRio.Properties.Resources.error_16;
            this.lMessage.Appearance.Options.UseBackColor = true;
            this.lMessage.Appearance.Options.UseImage = true;
            this.lMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lMessage.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lMessage.Location = new System.Drawing.Point(6, 6);
            this.lMessage.Name = "lMessage";
            this.lMessage.Padding = new System.Windows.Forms.Padding(5);
            this.lMessage.Size = new System.Drawing.Size(456, 30);
            this.lMessage.StyleController = this.lcWelcome;
            this.lMessage.TabIndex = 12;
            this.lMessage.Text = "Errors";
            this.lMessage.Visible = false;
            // 
            // rgPackageSource
            // 
            this.rgPackageSource.EditValue = 2D;
            this.rgPackageSource.Location = new System.Drawing.Point(9, 331);
            this.rgPackageSource.Name = "rgPackageSource";
            this.rgPackageSource.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgPackageSource.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.18868F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rgPackageSource.Properties.Appearance.Options.UseBackColor = true;
            this.rgPackageSource.Properties.Appearance.Options.UseFont = true;
            this.rgPackageSource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgPackageSource.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2D, "Local file"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1D, "Storage")});
            this.rgPackageSource.Size = new System.Drawing.Size(450, 86);
            this.rgPackageSource.StyleController = this.lcWelcome;
            this.rgPackageSource.TabIndex = 9;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgCurrentlyInstalled,
            this.lcgFirmwareSource,
            this.lciErrors,
            this.lciIgnoreSysStateErrors,
            this.esErrors});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(467, 425);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgCurrentlyInstalled
            // 
            this.lcgCurrentlyInstalled.CustomizationFormText = "Currently installed";
            this.lcgCurrentlyInstalled.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleSeparator1,
            this.layoutControlItem1});
            this.lcgCurrentlyInstalled.Location = new System.Drawing.Point(0, 81);
            this.lcgCurrentlyInstalled.Name = "lcgCurrentlyInstalled";
            this.lcgCurrentlyInstalled.Size = new System.Drawing.Size(467, 215);
            this.lcgCurrentlyInstalled.Text = "Currently installed firmwares";
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(461, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ctrlFwVerCurrent;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 2);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 1);
            this.layoutControlItem1.Size = new System.Drawing.Size(461, 189);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lcgFirmwareSource
            // 
            this.lcgFirmwareSource.CustomizationFormText = "Firmware package source";
            this.lcgFirmwareSource.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFirmwareSource});
            this.lcgFirmwareSource.Location = new System.Drawing.Point(0, 296);
            this.lcgFirmwareSource.Name = "lcgFirmwareSource";
            this.lcgFirmwareSource.Size = new System.Drawing.Size(467, 129);
            this.lcgFirmwareSource.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.lcgFirmwareSource.Text = "Firmware package source";
            // 
            // lciFirmwareSource
            // 
            this.lciFirmwareSource.Control = this.rgPackageSource;
            this.lciFirmwareSource.CustomizationFormText = "Firmware package source";
            this.lciFirmwareSource.Location = new System.Drawing.Point(0, 0);
            this.lciFirmwareSource.Name = "lciFirmwareSource";
            this.lciFirmwareSource.Size = new System.Drawing.Size(461, 97);
            this.lciFirmwareSource.Text = "Firmware package source";
            this.lciFirmwareSource.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciFirmwareSource.TextSize = new System.Drawing.Size(0, 0);
            this.lciFirmwareSource.TextToControlDistance = 0;
            this.lciFirmwareSource.TextVisible = false;
            // 
            // lciErrors
            // 
            this.lciErrors.Control = this.lMessage;
            this.lciErrors.CustomizationFormText = "layoutControlItem6";
            this.lciErrors.Location = new System.Drawing.Point(0, 0);
            this.lciErrors.Name = "lciErrors";
            this.lciErrors.Size = new System.Drawing.Size(467, 41);
            this.lciErrors.Text = "lciErrors";
            this.lciErrors.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciErrors.TextSize = new System.Drawing.Size(0, 0);
            this.lciErrors.TextToControlDistance = 0;
            this.lciErrors.TextVisible = false;
            this.lciErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciIgnoreSysStateErrors
            // 
            this.lciIgnoreSysStateErrors.Control = this.ceIgnoreSysStateErrors;
            this.lciIgnoreSysStateErrors.CustomizationFormText = "layoutControlItem1";
            this.lciIgnoreSysStateErrors.Location = new System.Drawing.Point(0, 51);
            this.lciIgnoreSysStateErrors.Name = "lciIgnoreSysStateErrors";
            this.lciIgnoreSysStateErrors.Size = new System.Drawing.Size(467, 30);
            this.lciIgnoreSysStateErrors.Text = "lciIgnoreSysStateErrors";
            this.lciIgnoreSysStateErrors.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciIgnoreSysStateErrors.TextSize = new System.Drawing.Size(0, 0);
            this.lciIgnoreSysStateErrors.TextToControlDistance = 0;
            this.lciIgnoreSysStateErrors.TextVisible = false;
            this.lciIgnoreSysStateErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // esErrors
            // 
            this.esErrors.CustomizationFormText = "esErrors";
            this.esErrors.Location = new System.Drawing.Point(0, 41);
            this.esErrors.Name = "esErrors";
            this.esErrors.Size = new System.Drawing.Size(467, 10);
            this.esErrors.Text = "esErrors";
            this.esErrors.TextSize = new System.Drawing.Size(0, 0);
            this.esErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // pageFromStorage
            // 
            this.pageFromStorage.Controls.Add(this.lcStorage);
            this.pageFromStorage.DescriptionText = "Select firmware package file from the following list";
            this.pageFromStorage.Name = "pageFromStorage";
            this.pageFromStorage.Size = new System.Drawing.Size(652, 415);
            this.pageFromStorage.Text = "Firmware package storage";
            // 
            // lcStorage
            // 
            this.lcStorage.AllowCustomizationMenu = false;
            this.lcStorage.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcStorage.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.lcStorage.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcStorage.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.lcStorage.Controls.Add(this.lFromStorageErrors);
            this.lcStorage.Controls.Add(this.rgUpdateType);
            this.lcStorage.Controls.Add(this.progressStorage);
            this.lcStorage.Controls.Add(this.gcFirmware);
            this.lcStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcStorage.Location = new System.Drawing.Point(0, 0);
            this.lcStorage.Name = "lcStorage";
            this.lcStorage.Root = this.layoutControlGroup2;
            this.lcStorage.Size = new System.Drawing.Size(652, 415);
            this.lcStorage.TabIndex = 7;
            this.lcStorage.Text = "layoutControl2";
            // 
            // lFromStorageErrors
            // 
            this.lFromStorageErrors.AllowHtmlString = true;
            this.lFromStorageErrors.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lFromStorageErrors.Appearance.Image = global::VeltaRio.Properties.Resources.error_16;
            this.lFromStorageErrors.Appearance.Options.UseBackColor = true;
            this.lFromStorageErrors.Appearance.Options.UseImage = true;
            this.lFromStorageErrors.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lFromStorageErrors.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lFromStorageErrors.Location = new System.Drawing.Point(6, 360);
            this.lFromStorageErrors.Name = "lFromStorageErrors";
            this.lFromStorageErrors.Padding = new System.Windows.Forms.Padding(5);
            this.lFromStorageErrors.Size = new System.Drawing.Size(641, 30);
            this.lFromStorageErrors.StyleController = this.lcStorage;
            this.lFromStorageErrors.TabIndex = 5;
            this.lFromStorageErrors.Text = "Compatibility errors:";
            // 
            // rgUpdateType
            // 
            this.rgUpdateType.EditValue = 1D;
            this.rgUpdateType.Location = new System.Drawing.Point(55, 6);
            this.rgUpdateType.Name = "rgUpdateType";
            this.rgUpdateType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1D, "Upgrade"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2D, "Downgrade")});
            this.rgUpdateType.Size = new System.Drawing.Size(592, 29);
            this.rgUpdateType.StyleController = this.lcStorage;
            this.rgUpdateType.TabIndex = 11;
            this.rgUpdateType.SelectedIndexChanged += new System.EventHandler(this.rgUpdateType_SelectedIndexChanged);
            // 
            // progressStorage
            // 
            this.progressStorage.Location = new System.Drawing.Point(2, 397);
            this.progressStorage.Name = "progressStorage";
            this.progressStorage.Size = new System.Drawing.Size(649, 17);
            this.progressStorage.StyleController = this.lcStorage;
            this.progressStorage.TabIndex = 7;
            // 
            // gcFirmware
            // 
            this.gcFirmware.Location = new System.Drawing.Point(2, 42);
            this.gcFirmware.MainView = this.gvFirmware;
            this.gcFirmware.Name = "gcFirmware";
            this.gcFirmware.Size = new System.Drawing.Size(649, 311);
            this.gcFirmware.TabIndex = 6;
            this.gcFirmware.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFirmware});
            // 
            // gvFirmware
            // 
            this.gvFirmware.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPath,
            this.colFilename,
            this.colMPMVer,
            this.colPSMVer,
            this.colDRVMVer,
            this.colIsCompatible,
            this.colDate,
            this.colUpdateType,
            this.colStatus,
            this.colName,
            this.colCompatibleWithDeviceID,
            this.colVersion,
            this.colIOMver,
            this.colHostVer,
            this.colCommsVer,
            this.colCPMVer,
            this.colMenuVer,
            this.colCMrevs,
            this.colCMtypes});
            this.gvFirmware.CustomizationFormBounds = new System.Drawing.Rectangle(582, 455, 216, 201);
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.Silver;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colIsCompatible;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotEqual;
            styleFormatCondition1.Value1 = true;
            styleFormatCondition2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.Column = this.colStatus;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            styleFormatCondition3.Appearance.Options.UseForeColor = true;
            styleFormatCondition3.Column = this.colStatus;
            styleFormatCondition3.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition3.Value1 = "Test";
            this.gvFirmware.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2,
            styleFormatCondition3});
            this.gvFirmware.GridControl = this.gcFirmware;
            this.gvFirmware.Name = "gvFirmware";
            this.gvFirmware.OptionsBehavior.Editable = false;
            this.gvFirmware.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvFirmware.OptionsView.ShowAutoFilterRow = true;
            this.gvFirmware.OptionsView.ShowGroupPanel = false;
            this.gvFirmware.OptionsView.ShowVertLines = false;
            this.gvFirmware.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colVersion, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvFirmware.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gvFirmware.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvFirmware_CustomDrawCell);
            this.gvFirmware.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvFirmware_FocusedRowChanged);
            // 
            // colPath
            // 
            this.colPath.Caption = "Path";
            this.colPath.FieldName = "Path";
            this.colPath.Name = "colPath";
            // 
            // colFilename
            // 
            this.colFilename.Caption = "Filename";
            this.colFilename.FieldName = "Filename";
            this.colFilename.Name = "colFilename";
            this.colFilename.Width = 360;
            // 
            // colMPMVer
            // 
            this.colMPMVer.Caption = "MPM";
            this.colMPMVer.FieldName = "MPMver";
            this.colMPMVer.Name = "colMPMVer";
            this.colMPMVer.OptionsColumn.FixedWidth = true;
            this.colMPMVer.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colMPMVer.Visible = true;
            this.colMPMVer.VisibleIndex = 2;
            this.colMPMVer.Width = 60;
            // 
            // colPSMVer
            // 
            this.colPSMVer.Caption = "PSM";
            this.colPSMVer.FieldName = "PSMver";
            this.colPSMVer.MinWidth = 40;
            this.colPSMVer.Name = "colPSMVer";
            this.colPSMVer.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colPSMVer.Visible = true;
            this.colPSMVer.VisibleIndex = 3;
            this.colPSMVer.Width = 64;
            // 
            // colDRVMVer
            // 
            this.colDRVMVer.Caption = "DRVM";
            this.colDRVMVer.FieldName = "DRVMver";
            this.colDRVMVer.MinWidth = 40;
            this.colDRVMVer.Name = "colDRVMVer";
            this.colDRVMVer.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colDRVMVer.Visible = true;
            this.colDRVMVer.VisibleIndex = 4;
            this.colDRVMVer.Width = 64;
            // 
            // colDate
            // 
            this.colDate.Caption = "Date";
            this.colDate.FieldName = "Date";
            this.colDate.Name = "colDate";
            this.colDate.OptionsColumn.FixedWidth = true;
            this.colDate.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 8;
            this.colDate.Width = 85;
            // 
            // colUpdateType
            // 
            this.colUpdateType.Caption = "For";
            this.colUpdateType.FieldName = "UpdateType";
            this.colUpdateType.Name = "colUpdateType";
            this.colUpdateType.OptionsColumn.FixedWidth = true;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 137;
            // 
            // colCompatibleWithDeviceID
            // 
            this.colCompatibleWithDeviceID.Caption = "Compatible with DeviceID";
            this.colCompatibleWithDeviceID.FieldName = "CompatibleWithDeviceID";
            this.colCompatibleWithDeviceID.Name = "colCompatibleWithDeviceID";
            // 
            // colVersion
            // 
            this.colVersion.Caption = "Version";
            this.colVersion.FieldName = "Version";
            this.colVersion.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colVersion.Name = "colVersion";
            this.colVersion.OptionsColumn.FixedWidth = true;
            this.colVersion.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colVersion.Visible = true;
            this.colVersion.VisibleIndex = 0;
            // 
            // colIOMver
            // 
            this.colIOMver.Caption = "IOM";
            this.colIOMver.FieldName = "IOMver";
            this.colIOMver.Name = "colIOMver";
            this.colIOMver.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colIOMver.Visible = true;
            this.colIOMver.VisibleIndex = 5;
            this.colIOMver.Width = 30;
            // 
            // colHostVer
            // 
            this.colHostVer.Caption = "Host";
            this.colHostVer.FieldName = "HostVer";
            this.colHostVer.Name = "colHostVer";
            this.colHostVer.Width = 30;
            // 
            // colCommsVer
            // 
            this.colCommsVer.Caption = "Comms";
            this.colCommsVer.FieldName = "CommsVer";
            this.colCommsVer.Name = "colCommsVer";
            this.colCommsVer.Width = 46;
            // 
            // colCPMVer
            // 
            this.colCPMVer.Caption = "CPM";
            this.colCPMVer.FieldName = "CPMver";
            this.colCPMVer.Name = "colCPMVer";
            this.colCPMVer.Width = 30;
            // 
            // colMenuVer
            // 
            this.colMenuVer.Caption = "Menu";
            this.colMenuVer.FieldName = "MenuVer";
            this.colMenuVer.Name = "colMenuVer";
            this.colMenuVer.Width = 30;
            // 
            // colCMrevs
            // 
            this.colCMrevs.Caption = "CM Rev.";
            this.colCMrevs.FieldName = "CMrevsStr";
            this.colCMrevs.Name = "colCMrevs";
            this.colCMrevs.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colCMrevs.Visible = true;
            this.colCMrevs.VisibleIndex = 7;
            // 
            // colCMtypes
            // 
            this.colCMtypes.Caption = "CM type";
            this.colCMtypes.FieldName = "CMtypesStr";
            this.colCMtypes.Name = "colCMtypes";
            this.colCMtypes.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colCMtypes.Visible = true;
            this.colCMtypes.VisibleIndex = 6;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFirmwareGrid,
            this.lciStorageProgress,
            this.lciUpdateType,
            this.lciFromStorageErrors});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(652, 415);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lciFirmwareGrid
            // 
            this.lciFirmwareGrid.Control = this.gcFirmware;
            this.lciFirmwareGrid.CustomizationFormText = "layoutControlItem1";
            this.lciFirmwareGrid.Location = new System.Drawing.Point(0, 40);
            this.lciFirmwareGrid.Name = "lciFirmwareGrid";
            this.lciFirmwareGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciFirmwareGrid.Size = new System.Drawing.Size(652, 314);
            this.lciFirmwareGrid.Text = "lciFirmwareGrid";
            this.lciFirmwareGrid.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFirmwareGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciFirmwareGrid.TextToControlDistance = 0;
            this.lciFirmwareGrid.TextVisible = false;
            // 
            // lciStorageProgress
            // 
            this.lciStorageProgress.Control = this.progressStorage;
            this.lciStorageProgress.CustomizationFormText = "layoutControlItem2";
            this.lciStorageProgress.Location = new System.Drawing.Point(0, 395);
            this.lciStorageProgress.MaxSize = new System.Drawing.Size(0, 20);
            this.lciStorageProgress.MinSize = new System.Drawing.Size(53, 20);
            this.lciStorageProgress.Name = "lciStorageProgress";
            this.lciStorageProgress.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciStorageProgress.Size = new System.Drawing.Size(652, 20);
            this.lciStorageProgress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciStorageProgress.Text = "lciStorageProgress";
            this.lciStorageProgress.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciStorageProgress.TextSize = new System.Drawing.Size(0, 0);
            this.lciStorageProgress.TextToControlDistance = 0;
            this.lciStorageProgress.TextVisible = false;
            // 
            // lciUpdateType
            // 
            this.lciUpdateType.Control = this.rgUpdateType;
            this.lciUpdateType.CustomizationFormText = "layoutControlItem8";
            this.lciUpdateType.Location = new System.Drawing.Point(0, 0);
            this.lciUpdateType.MaxSize = new System.Drawing.Size(0, 40);
            this.lciUpdateType.MinSize = new System.Drawing.Size(12, 40);
            this.lciUpdateType.Name = "lciUpdateType";
            this.lciUpdateType.Size = new System.Drawing.Size(652, 40);
            this.lciUpdateType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciUpdateType.Text = "I want to";
            this.lciUpdateType.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciUpdateType.TextSize = new System.Drawing.Size(44, 0);
            // 
            // lciFromStorageErrors
            // 
            this.lciFromStorageErrors.Control = this.lFromStorageErrors;
            this.lciFromStorageErrors.CustomizationFormText = "lciFromStorageErrors";
            this.lciFromStorageErrors.Location = new System.Drawing.Point(0, 354);
            this.lciFromStorageErrors.Name = "lciFromStorageErrors";
            this.lciFromStorageErrors.Size = new System.Drawing.Size(652, 41);
            this.lciFromStorageErrors.Text = "lciFromStorageErrors";
            this.lciFromStorageErrors.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFromStorageErrors.TextSize = new System.Drawing.Size(0, 0);
            this.lciFromStorageErrors.TextToControlDistance = 0;
            this.lciFromStorageErrors.TextVisible = false;
            this.lciFromStorageErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // pageCompletion
            // 
            this.pageCompletion.Controls.Add(this.lcReadToStart);
            this.pageCompletion.FinishText = "Check the information below. If you agree, click \"Start\".";
            this.pageCompletion.Name = "pageCompletion";
            this.pageCompletion.ProceedText = "To start uploading process click Start";
            this.pageCompletion.Size = new System.Drawing.Size(467, 425);
            this.pageCompletion.Text = "Ready to start";
            // 
            // lcReadToStart
            // 
            this.lcReadToStart.AllowCustomizationMenu = false;
            this.lcReadToStart.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcReadToStart.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.lcReadToStart.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcReadToStart.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.lcReadToStart.Controls.Add(this.ctrlFwVerCompareFinal);
            this.lcReadToStart.Controls.Add(this.ceIUnderstandRisk);
            this.lcReadToStart.Controls.Add(this.lPackInfoReady);
            this.lcReadToStart.Controls.Add(this.lPackStatusWarn);
            this.lcReadToStart.Controls.Add(this.ceReadAllSettings);
            this.lcReadToStart.Controls.Add(this.ceReadAllJournals);
            this.lcReadToStart.Controls.Add(this.labelControl1);
            this.lcReadToStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcReadToStart.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.lcReadToStart.Location = new System.Drawing.Point(0, 0);
            this.lcReadToStart.Name = "lcReadToStart";
            this.lcReadToStart.Root = this.layoutControlGroup3;
            this.lcReadToStart.Size = new System.Drawing.Size(467, 425);
            this.lcReadToStart.TabIndex = 1;
            this.lcReadToStart.Text = "layoutControl1";
            // 
            // ctrlFwVerCompareFinal
            // 
            this.ctrlFwVerCompareFinal.Location = new System.Drawing.Point(7, 47);
            this.ctrlFwVerCompareFinal.Name = "ctrlFwVerCompareFinal";
            this.ctrlFwVerCompareFinal.Size = new System.Drawing.Size(454, 173);
            this.ctrlFwVerCompareFinal.TabIndex = 12;
            // 
            // ceIUnderstandRisk
            // 
            this.ceIUnderstandRisk.Location = new System.Drawing.Point(7, 312);
            this.ceIUnderstandRisk.Name = "ceIUnderstandRisk";
            this.ceIUnderstandRisk.Properties.AllowHtmlString = true;
            this.ceIUnderstandRisk.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.ceIUnderstandRisk.Properties.Appearance.Options.UseBackColor = true;
            this.ceIUnderstandRisk.Properties.AutoHeight = false;
            this.ceIUnderstandRisk.Properties.Caption = "<b>Yes, i understand the risk</b>";
            this.ceIUnderstandRisk.Size = new System.Drawing.Size(454, 30);
            this.ceIUnderstandRisk.StyleController = this.lcReadToStart;
            this.ceIUnderstandRisk.TabIndex = 11;
            this.ceIUnderstandRisk.CheckedChanged += new System.EventHandler(this.ceIUnderstandRisk_CheckedChanged);
            // 
            // lPackInfoReady
            // 
            this.lPackInfoReady.AllowHtmlString = true;
            this.lPackInfoReady.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lPackInfoReady.Location = new System.Drawing.Point(141, 253);
            this.lPackInfoReady.Name = "lPackInfoReady";
            this.lPackInfoReady.Size = new System.Drawing.Size(420, 16);
            this.lPackInfoReady.StyleController = this.lcReadToStart;
            this.lPackInfoReady.TabIndex = 10;
            this.lPackInfoReady.Text = "<color=green><size=+1>Release</size></color> <color=gray>build at</color>  20.02.2014";
            // 
            // lPackStatusWarn
            // 
            this.lPackStatusWarn.AllowHtmlString = true;
            this.lPackStatusWarn.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lPackStatusWarn.Appearance.Image = global::VeltaRio.Properties.Resources.error_16;
            this.lPackStatusWarn.Appearance.Options.UseBackColor = true;
            this.lPackStatusWarn.Appearance.Options.UseImage = true;
            this.lPackStatusWarn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lPackStatusWarn.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lPackStatusWarn.Location = new System.Drawing.Point(7, 231);
            this.lPackStatusWarn.Name = "lPackStatusWarn";
            this.lPackStatusWarn.Size = new System.Drawing.Size(454, 80);
            this.lPackStatusWarn.StyleController = this.lcReadToStart;
            this.lPackStatusWarn.TabIndex = 7;
            // 
            // ceReadAllSettings
            // 
            this.ceReadAllSettings.EditValue = true;
            this.ceReadAllSettings.Location = new System.Drawing.Point(7, 370);
            this.ceReadAllSettings.Name = "ceReadAllSettings";
            this.ceReadAllSettings.Properties.AllowHtmlString = true;
            this.ceReadAllSettings.Properties.Caption = "Read all <b>settings</b> from the recloser controller before an update  <color=gray>(recomended)</color>";
            this.ceReadAllSettings.Size = new System.Drawing.Size(454, 19);
            this.ceReadAllSettings.StyleController = this.lcReadToStart;
            this.ceReadAllSettings.TabIndex = 6;
            // 
            // ceReadAllJournals
            // 
            this.ceReadAllJournals.Location = new System.Drawing.Point(7, 400);
            this.ceReadAllJournals.Name = "ceReadAllJournals";
            this.ceReadAllJournals.Properties.AllowHtmlString = true;
            this.ceReadAllJournals.Properties.Caption = "Read all <b>journals</b> too";
            this.ceReadAllJournals.Size = new System.Drawing.Size(454, 19);
            this.ceReadAllJournals.StyleController = this.lcReadToStart;
            this.ceReadAllJournals.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Location = new System.Drawing.Point(7, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(289, 14);
            this.labelControl1.StyleController = this.lcReadToStart;
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Check the information below and,  if you agree,  click <b>Start</b> ";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.lPackInfoReady;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 246);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(565, 27);
            this.layoutControlItem7.Text = "Selected firmware package";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(129, 0);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.lciPackWarning,
            this.simpleSeparator2,
            this.lciIUnderstandRisk,
            this.layoutControlItem6});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Size = new System.Drawing.Size(467, 425);
            this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Text = "Root";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(465, 25);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ceReadAllJournals;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 393);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(465, 30);
            this.layoutControlItem4.Text = " ";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AllowHtmlStringInCaption = true;
            this.layoutControlItem5.Control = this.ceReadAllSettings;
            this.layoutControlItem5.CustomizationFormText = "<color=gray>recomended</color>";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 363);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(465, 30);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // lciPackWarning
            // 
            this.lciPackWarning.Control = this.lPackStatusWarn;
            this.lciPackWarning.CustomizationFormText = "layoutControlItem6";
            this.lciPackWarning.Location = new System.Drawing.Point(0, 224);
            this.lciPackWarning.MaxSize = new System.Drawing.Size(0, 86);
            this.lciPackWarning.MinSize = new System.Drawing.Size(21, 86);
            this.lciPackWarning.Name = "lciPackWarning";
            this.lciPackWarning.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 0);
            this.lciPackWarning.Size = new System.Drawing.Size(465, 86);
            this.lciPackWarning.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPackWarning.Text = "lciPackWarning";
            this.lciPackWarning.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciPackWarning.TextSize = new System.Drawing.Size(0, 0);
            this.lciPackWarning.TextToControlDistance = 0;
            this.lciPackWarning.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 361);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(465, 2);
            this.simpleSeparator2.Text = "simpleSeparator2";
            // 
            // lciIUnderstandRisk
            // 
            this.lciIUnderstandRisk.AllowHtmlStringInCaption = true;
            this.lciIUnderstandRisk.Control = this.ceIUnderstandRisk;
            this.lciIUnderstandRisk.CustomizationFormText = "layoutControlItem8";
            this.lciIUnderstandRisk.Location = new System.Drawing.Point(0, 310);
            this.lciIUnderstandRisk.MaxSize = new System.Drawing.Size(0, 51);
            this.lciIUnderstandRisk.MinSize = new System.Drawing.Size(176, 51);
            this.lciIUnderstandRisk.Name = "lciIUnderstandRisk";
            this.lciIUnderstandRisk.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 20);
            this.lciIUnderstandRisk.Size = new System.Drawing.Size(465, 51);
            this.lciIUnderstandRisk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciIUnderstandRisk.Text = "lciIUnderstandRisk";
            this.lciIUnderstandRisk.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciIUnderstandRisk.TextSize = new System.Drawing.Size(0, 0);
            this.lciIUnderstandRisk.TextToControlDistance = 0;
            this.lciIUnderstandRisk.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ctrlFwVerCompareFinal;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 20, 5);
            this.layoutControlItem6.Size = new System.Drawing.Size(465, 199);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // pageFromFile
            // 
            this.pageFromFile.Controls.Add(this.layoutControl1);
            this.pageFromFile.DescriptionText = "Select firmware package file from your hard drive";
            this.pageFromFile.Name = "pageFromFile";
            this.pageFromFile.Size = new System.Drawing.Size(652, 415);
            this.pageFromFile.Text = "Firmware package file";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.ceIgnoreFromFileErrors);
            this.layoutControl1.Controls.Add(this.lFromFileErrors);
            this.layoutControl1.Controls.Add(this.tePackName);
            this.layoutControl1.Controls.Add(this.ctrlFwVerFile);
            this.layoutControl1.Controls.Add(this.lPackInfo);
            this.layoutControl1.Controls.Add(this.beFirmwarePackPath);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup4;
            this.layoutControl1.Size = new System.Drawing.Size(652, 415);
            this.layoutControl1.TabIndex = 11;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ceIgnoreFromFileErrors
            // 
            this.ceIgnoreFromFileErrors.Location = new System.Drawing.Point(7, 390);
            this.ceIgnoreFromFileErrors.Name = "ceIgnoreFromFileErrors";
            this.ceIgnoreFromFileErrors.Properties.Caption = "Continue anyway";
            this.ceIgnoreFromFileErrors.Size = new System.Drawing.Size(639, 19);
            this.ceIgnoreFromFileErrors.StyleController = this.layoutControl1;
            this.ceIgnoreFromFileErrors.TabIndex = 11;
            this.ceIgnoreFromFileErrors.CheckedChanged += new System.EventHandler(this.ceIgnoreFromFileErrors_CheckedChanged);
            // 
            // lFromFileErrors
            // 
            this.lFromFileErrors.AllowHtmlString = true;
            this.lFromFileErrors.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lFromFileErrors.Appearance.Image = global::VeltaRio.Properties.Resources.error_16;
            this.lFromFileErrors.Appearance.Options.UseBackColor = true;
            this.lFromFileErrors.Appearance.Options.UseImage = true;
            this.lFromFileErrors.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lFromFileErrors.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lFromFileErrors.Location = new System.Drawing.Point(7, 354);
            this.lFromFileErrors.Name = "lFromFileErrors";
            this.lFromFileErrors.Padding = new System.Windows.Forms.Padding(5);
            this.lFromFileErrors.Size = new System.Drawing.Size(639, 30);
            this.lFromFileErrors.StyleController = this.layoutControl1;
            this.lFromFileErrors.TabIndex = 4;
            this.lFromFileErrors.Text = "Compatibility errors:";
            // 
            // tePackName
            // 
            this.tePackName.EditValue = "pack name";
            this.tePackName.Location = new System.Drawing.Point(7, 7);
            this.tePackName.Name = "tePackName";
            this.tePackName.Properties.AllowFocused = false;
            this.tePackName.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.tePackName.Properties.Appearance.Options.UseForeColor = true;
            this.tePackName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tePackName.Properties.ReadOnly = true;
            this.tePackName.Size = new System.Drawing.Size(639, 18);
            this.tePackName.StyleController = this.layoutControl1;
            this.tePackName.TabIndex = 5;
            // 
            // ctrlFwVerFile
            // 
            this.ctrlFwVerFile.Location = new System.Drawing.Point(7, 98);
            this.ctrlFwVerFile.Name = "ctrlFwVerFile";
            this.ctrlFwVerFile.Size = new System.Drawing.Size(639, 245);
            this.ctrlFwVerFile.TabIndex = 10;
            // 
            // lPackInfo
            // 
            this.lPackInfo.AllowHtmlString = true;
            this.lPackInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lPackInfo.Location = new System.Drawing.Point(7, 71);
            this.lPackInfo.Name = "lPackInfo";
            this.lPackInfo.Size = new System.Drawing.Size(639, 16);
            this.lPackInfo.StyleController = this.layoutControl1;
            this.lPackInfo.TabIndex = 9;
            this.lPackInfo.Text = "<color=green><size=+1>Release</size></color> <color=gray>build at</color>  20.02.2014";
            // 
            // beFirmwarePackPath
            // 
            this.beFirmwarePackPath.Location = new System.Drawing.Point(7, 36);
            this.beFirmwarePackPath.MaximumSize = new System.Drawing.Size(0, 30);
            this.beFirmwarePackPath.MinimumSize = new System.Drawing.Size(0, 24);
            this.beFirmwarePackPath.Name = "beFirmwarePackPath";
            this.beFirmwarePackPath.Properties.AutoHeight = false;
            this.beFirmwarePackPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 50, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 20, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beFirmwarePackPath.Properties.ReadOnly = true;
            this.beFirmwarePackPath.Size = new System.Drawing.Size(639, 24);
            this.beFirmwarePackPath.StyleController = this.layoutControl1;
            this.beFirmwarePackPath.TabIndex = 1;
            this.beFirmwarePackPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beFirmwarePackPath_ButtonClick);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem9,
            this.lciPackInfo,
            this.lciFwVerFile,
            this.lciFromFileErrors,
            this.lciIgnoreFromFileErrors});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(652, 415);
            this.layoutControlGroup4.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Text = "layoutControlGroup4";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.beFirmwarePackPath;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(650, 35);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.tePackName;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(650, 29);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // lciPackInfo
            // 
            this.lciPackInfo.Control = this.lPackInfo;
            this.lciPackInfo.CustomizationFormText = "PackInfo";
            this.lciPackInfo.Location = new System.Drawing.Point(0, 64);
            this.lciPackInfo.Name = "lciPackInfo";
            this.lciPackInfo.Size = new System.Drawing.Size(650, 27);
            this.lciPackInfo.Text = "lciPackInfo";
            this.lciPackInfo.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciPackInfo.TextSize = new System.Drawing.Size(0, 0);
            this.lciPackInfo.TextToControlDistance = 0;
            this.lciPackInfo.TextVisible = false;
            // 
            // lciFwVerFile
            // 
            this.lciFwVerFile.Control = this.ctrlFwVerFile;
            this.lciFwVerFile.CustomizationFormText = "layoutControlItem11";
            this.lciFwVerFile.Location = new System.Drawing.Point(0, 91);
            this.lciFwVerFile.Name = "lciFwVerFile";
            this.lciFwVerFile.Size = new System.Drawing.Size(650, 256);
            this.lciFwVerFile.Text = "lciFwVerFile";
            this.lciFwVerFile.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFwVerFile.TextSize = new System.Drawing.Size(0, 0);
            this.lciFwVerFile.TextToControlDistance = 0;
            this.lciFwVerFile.TextVisible = false;
            // 
            // lciFromFileErrors
            // 
            this.lciFromFileErrors.Control = this.lFromFileErrors;
            this.lciFromFileErrors.CustomizationFormText = "layoutControlItem12";
            this.lciFromFileErrors.Location = new System.Drawing.Point(0, 347);
            this.lciFromFileErrors.Name = "lciFromFileErrors";
            this.lciFromFileErrors.Size = new System.Drawing.Size(650, 41);
            this.lciFromFileErrors.Text = "lciFromFileErrors";
            this.lciFromFileErrors.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFromFileErrors.TextSize = new System.Drawing.Size(0, 0);
            this.lciFromFileErrors.TextToControlDistance = 0;
            this.lciFromFileErrors.TextVisible = false;
            this.lciFromFileErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciIgnoreFromFileErrors
            // 
            this.lciIgnoreFromFileErrors.Control = this.ceIgnoreFromFileErrors;
            this.lciIgnoreFromFileErrors.CustomizationFormText = "lciIgnorePackageErrors";
            this.lciIgnoreFromFileErrors.Location = new System.Drawing.Point(0, 388);
            this.lciIgnoreFromFileErrors.Name = "lciIgnoreFromFileErrors";
            this.lciIgnoreFromFileErrors.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 5);
            this.lciIgnoreFromFileErrors.Size = new System.Drawing.Size(650, 25);
            this.lciIgnoreFromFileErrors.Text = "lciIgnoreFromFileErrors";
            this.lciIgnoreFromFileErrors.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciIgnoreFromFileErrors.TextSize = new System.Drawing.Size(0, 0);
            this.lciIgnoreFromFileErrors.TextToControlDistance = 0;
            this.lciIgnoreFromFileErrors.TextVisible = false;
            this.lciIgnoreFromFileErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // pageAdditional
            // 
            this.pageAdditional.Controls.Add(this.layoutControl2);
            this.pageAdditional.DescriptionText = "";
            this.pageAdditional.Name = "pageAdditional";
            this.pageAdditional.Size = new System.Drawing.Size(652, 415);
            this.pageAdditional.Text = "Additional settings";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomizationMenu = false;
            this.layoutControl2.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl2.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl2.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl2.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl2.Controls.Add(this.lValuesToPatchInDsp);
            this.layoutControl2.Controls.Add(this.lRestoreConnStngsHeader);
            this.layoutControl2.Controls.Add(this.ceSkipRestoreConnStngs);
            this.layoutControl2.Controls.Add(this.lAdditionalOptionsError);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup5;
            this.layoutControl2.Size = new System.Drawing.Size(652, 415);
            this.layoutControl2.TabIndex = 3;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // lValuesToPatchInDsp
            // 
            this.lValuesToPatchInDsp.AllowHtmlString = true;
            this.lValuesToPatchInDsp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lValuesToPatchInDsp.Location = new System.Drawing.Point(7, 32);
            this.lValuesToPatchInDsp.Name = "lValuesToPatchInDsp";
            this.lValuesToPatchInDsp.Size = new System.Drawing.Size(639, 14);
            this.lValuesToPatchInDsp.StyleController = this.layoutControl2;
            this.lValuesToPatchInDsp.TabIndex = 5;
            this.lValuesToPatchInDsp.Text = "labelControl2";
            // 
            // lRestoreConnStngsHeader
            // 
            this.lRestoreConnStngsHeader.AllowHtmlString = true;
            this.lRestoreConnStngsHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lRestoreConnStngsHeader.Location = new System.Drawing.Point(7, 7);
            this.lRestoreConnStngsHeader.Name = "lRestoreConnStngsHeader";
            this.lRestoreConnStngsHeader.Size = new System.Drawing.Size(639, 14);
            this.lRestoreConnStngsHeader.StyleController = this.layoutControl2;
            this.lRestoreConnStngsHeader.TabIndex = 4;
            this.lRestoreConnStngsHeader.Text = "OBDETO will try to restore current connection settings in device memory.";
            // 
            // ceSkipRestoreConnStngs
            // 
            this.ceSkipRestoreConnStngs.Location = new System.Drawing.Point(7, 116);
            this.ceSkipRestoreConnStngs.Name = "ceSkipRestoreConnStngs";
            this.ceSkipRestoreConnStngs.Properties.Caption = "Skip";
            this.ceSkipRestoreConnStngs.Size = new System.Drawing.Size(639, 19);
            this.ceSkipRestoreConnStngs.StyleController = this.layoutControl2;
            this.ceSkipRestoreConnStngs.TabIndex = 0;
            this.ceSkipRestoreConnStngs.CheckedChanged += new System.EventHandler(this.ceSkipRestoreConnStngs_CheckedChanged);
            // 
            // lAdditionalOptionsError
            // 
            this.lAdditionalOptionsError.AllowHtmlString = true;
            this.lAdditionalOptionsError.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lAdditionalOptionsError.Appearance.Image = global::VeltaRio.Properties.Resources.error_16;
            this.lAdditionalOptionsError.Appearance.Options.UseBackColor = true;
            this.lAdditionalOptionsError.Appearance.Options.UseImage = true;
            this.lAdditionalOptionsError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lAdditionalOptionsError.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lAdditionalOptionsError.Location = new System.Drawing.Point(7, 57);
            this.lAdditionalOptionsError.Name = "lAdditionalOptionsError";
            this.lAdditionalOptionsError.Padding = new System.Windows.Forms.Padding(3);
            this.lAdditionalOptionsError.Size = new System.Drawing.Size(639, 48);
            this.lAdditionalOptionsError.StyleController = this.layoutControl2;
            this.lAdditionalOptionsError.TabIndex = 2;
            this.lAdditionalOptionsError.Text = "<color=red>Following settings cannot be restored:</color>\r\nEthernet IP: 192.168.0.1\r\nEthernet IP: 192.168.0.1\r\n\r\n";
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciAdditionalOptionsError,
            this.lciSkipRestoreConnStngs,
            this.layoutControlItem8,
            this.emptySpaceItem1,
            this.lciValuesToPatchInDsp});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Size = new System.Drawing.Size(652, 415);
            this.layoutControlGroup5.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Text = "Root";
            this.layoutControlGroup5.TextVisible = false;
            // 
            // lciAdditionalOptionsError
            // 
            this.lciAdditionalOptionsError.Control = this.lAdditionalOptionsError;
            this.lciAdditionalOptionsError.CustomizationFormText = "lciAdditionalOptionsError";
            this.lciAdditionalOptionsError.Location = new System.Drawing.Point(0, 50);
            this.lciAdditionalOptionsError.Name = "lciAdditionalOptionsError";
            this.lciAdditionalOptionsError.Size = new System.Drawing.Size(650, 59);
            this.lciAdditionalOptionsError.Text = "lciAdditionalOptionsError";
            this.lciAdditionalOptionsError.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciAdditionalOptionsError.TextSize = new System.Drawing.Size(0, 0);
            this.lciAdditionalOptionsError.TextToControlDistance = 0;
            this.lciAdditionalOptionsError.TextVisible = false;
            // 
            // lciSkipRestoreConnStngs
            // 
            this.lciSkipRestoreConnStngs.Control = this.ceSkipRestoreConnStngs;
            this.lciSkipRestoreConnStngs.CustomizationFormText = "layoutControlItem10";
            this.lciSkipRestoreConnStngs.Location = new System.Drawing.Point(0, 109);
            this.lciSkipRestoreConnStngs.Name = "lciSkipRestoreConnStngs";
            this.lciSkipRestoreConnStngs.Size = new System.Drawing.Size(650, 30);
            this.lciSkipRestoreConnStngs.Text = "lciSkipRestoreConnStngs";
            this.lciSkipRestoreConnStngs.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSkipRestoreConnStngs.TextSize = new System.Drawing.Size(0, 0);
            this.lciSkipRestoreConnStngs.TextToControlDistance = 0;
            this.lciSkipRestoreConnStngs.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lRestoreConnStngsHeader;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(650, 25);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 139);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(650, 274);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciValuesToPatchInDsp
            // 
            this.lciValuesToPatchInDsp.Control = this.lValuesToPatchInDsp;
            this.lciValuesToPatchInDsp.CustomizationFormText = "lciValuesToPatchInDsp";
            this.lciValuesToPatchInDsp.Location = new System.Drawing.Point(0, 25);
            this.lciValuesToPatchInDsp.Name = "lciValuesToPatchInDsp";
            this.lciValuesToPatchInDsp.Size = new System.Drawing.Size(650, 25);
            this.lciValuesToPatchInDsp.Text = "lciValuesToPatchInDsp";
            this.lciValuesToPatchInDsp.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciValuesToPatchInDsp.TextSize = new System.Drawing.Size(0, 0);
            this.lciValuesToPatchInDsp.TextToControlDistance = 0;
            this.lciValuesToPatchInDsp.TextVisible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Firmware files|*.bin";
            // 
            // workerStorage
            // 
            this.workerStorage.WorkerReportsProgress = true;
            this.workerStorage.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerStorage_DoWork);
            this.workerStorage.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.workerStorage_ProgressChanged);
            this.workerStorage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerStorage_RunWorkerCompleted);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "Currently installed";
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "lciCurrentlyInstalled";
            this.layoutControlGroup6.Size = new System.Drawing.Size(567, 136);
            this.layoutControlGroup6.Text = "Currently installed firmwares";
            // 
            // timerCheckSysState
            // 
            this.timerCheckSysState.Interval = 500;
            this.timerCheckSysState.Tick += new System.EventHandler(this.timerCheckSysState_Tick);
            // 
            // frmUploadFirmwareWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 560);
            this.Controls.Add(this.wizardControl1);
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, "6");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "frmUploadFirmwareWizard";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmware upload wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_FormClosing);
            this.Load += new System.EventHandler(this.frmLoad);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.pageWelcome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcWelcome)).EndInit();
            this.lcWelcome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceIgnoreSysStateErrors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgPackageSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCurrentlyInstalled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFirmwareSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirmwareSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIgnoreSysStateErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esErrors)).EndInit();
            this.pageFromStorage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcStorage)).EndInit();
            this.lcStorage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgUpdateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressStorage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFirmware)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFirmware)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirmwareGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorageProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFromStorageErrors)).EndInit();
            this.pageCompletion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcReadToStart)).EndInit();
            this.lcReadToStart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceIUnderstandRisk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceReadAllSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceReadAllJournals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIUnderstandRisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.pageFromFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceIgnoreFromFileErrors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePackName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beFirmwarePackPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFwVerFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFromFileErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIgnoreFromFileErrors)).EndInit();
            this.pageAdditional.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceSkipRestoreConnStngs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAdditionalOptionsError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSkipRestoreConnStngs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValuesToPatchInDsp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage pageWelcome;
        private DevExpress.XtraWizard.WizardPage pageFromStorage;
        private DevExpress.XtraWizard.CompletionWizardPage pageCompletion;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraLayout.LayoutControl lcWelcome;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.RadioGroup rgPackageSource;
        private DevExpress.XtraLayout.LayoutControlItem lciFirmwareSource;
        private DevExpress.XtraGrid.GridControl gcFirmware;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFirmware;
        private DevExpress.XtraWizard.WizardPage pageFromFile;
        private DevExpress.XtraEditors.ButtonEdit beFirmwarePackPath;
        private DevExpress.XtraLayout.LayoutControl lcStorage;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lciFirmwareGrid;
        private DevExpress.XtraEditors.ProgressBarControl progressStorage;
        private DevExpress.XtraLayout.LayoutControlItem lciStorageProgress;
        private System.ComponentModel.BackgroundWorker workerStorage;
        private DevExpress.XtraGrid.Columns.GridColumn colPath;
        private DevExpress.XtraGrid.Columns.GridColumn colFilename;
        private DevExpress.XtraGrid.Columns.GridColumn colMPMVer;
        private DevExpress.XtraGrid.Columns.GridColumn colPSMVer;
        private DevExpress.XtraGrid.Columns.GridColumn colDRVMVer;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCompatible;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCurrentlyInstalled;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFirmwareSource;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateType;
        private DevExpress.XtraWizard.WizardPage pageAdditional;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.LabelControl lFromFileErrors;
        private DevExpress.XtraLayout.LayoutControl lcReadToStart;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit ceReadAllJournals;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit ceReadAllSettings;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.TextEdit tePackName;
        private DevExpress.XtraEditors.LabelControl lPackInfo;
        private DevExpress.XtraEditors.LabelControl lPackStatusWarn;
        private DevExpress.XtraLayout.LayoutControlItem lciPackWarning;
        private DevExpress.XtraEditors.LabelControl lPackInfoReady;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit ceIUnderstandRisk;
        private DevExpress.XtraLayout.LayoutControlItem lciIUnderstandRisk;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraEditors.LabelControl lMessage;
        private DevExpress.XtraEditors.CheckEdit ceIgnoreSysStateErrors;
        private DevExpress.XtraLayout.LayoutControlItem lciIgnoreSysStateErrors;
        private DevExpress.XtraLayout.LayoutControlItem lciErrors;
        private DevExpress.XtraLayout.EmptySpaceItem esErrors;
        private DevExpress.XtraGrid.Columns.GridColumn colCompatibleWithDeviceID;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private VeltaRio.Controls.ctrlFwVerCompare ctrlFwVerCurrent;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private VeltaRio.Controls.ctrlFwVerCompare ctrlFwVerCompareFinal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private VeltaRio.Controls.ctrlFwVerCompare ctrlFwVerFile;
        private DevExpress.XtraGrid.Columns.GridColumn colVersion;
        private DevExpress.XtraGrid.Columns.GridColumn colIOMver;
        private DevExpress.XtraGrid.Columns.GridColumn colHostVer;
        private DevExpress.XtraGrid.Columns.GridColumn colCommsVer;
        private DevExpress.XtraGrid.Columns.GridColumn colCPMVer;
        private DevExpress.XtraGrid.Columns.GridColumn colMenuVer;
        private DevExpress.XtraGrid.Columns.GridColumn colCMrevs;
        private DevExpress.XtraGrid.Columns.GridColumn colCMtypes;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem lciPackInfo;
        private DevExpress.XtraLayout.LayoutControlItem lciFwVerFile;
        private DevExpress.XtraLayout.LayoutControlItem lciFromFileErrors;
        private System.Windows.Forms.Timer timerCheckSysState;
        private DevExpress.XtraEditors.CheckEdit ceIgnoreFromFileErrors;
        private DevExpress.XtraLayout.LayoutControlItem lciIgnoreFromFileErrors;
        private DevExpress.XtraEditors.RadioGroup rgUpdateType;
        private DevExpress.XtraLayout.LayoutControlItem lciUpdateType;
        private DevExpress.XtraEditors.LabelControl lFromStorageErrors;
        private DevExpress.XtraLayout.LayoutControlItem lciFromStorageErrors;
        private DevExpress.XtraEditors.CheckEdit ceSkipRestoreConnStngs;
        private DevExpress.XtraEditors.LabelControl lAdditionalOptionsError;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem lciAdditionalOptionsError;
        private DevExpress.XtraLayout.LayoutControlItem lciSkipRestoreConnStngs;
        private DevExpress.XtraEditors.LabelControl lRestoreConnStngsHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LabelControl lValuesToPatchInDsp;
        private DevExpress.XtraLayout.LayoutControlItem lciValuesToPatchInDsp;
    }
}
