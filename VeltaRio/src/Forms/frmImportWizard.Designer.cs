namespace VeltaRio.Forms
{
    partial class frmImportWizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportWizard));
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.pageWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.beSrcPath = new DevExpress.XtraEditors.ButtonEdit();
            this.ctrlNodesSelector_Import = new OBDETO.UI.ctrlNodeSelector();
            this.ctrlImportOptions = new VeltaRio.Controls.ctrlFileKindFilter();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciOptions = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSrcPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciMarquee = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciItemsToBeImported = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.pageDstNode = new DevExpress.XtraWizard.WizardPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.lDstNodeError = new DevExpress.XtraEditors.LabelControl();
            this.ctrlDstNodeSelector = new OBDETO.UI.ctrlNodeSelector();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDstNode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDstNodeError = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageDatabase = new DevExpress.XtraWizard.WizardPage();
            this.layoutDatabase = new DevExpress.XtraLayout.LayoutControl();
            this.lDstDbNameError = new DevExpress.XtraEditors.LabelControl();
            this.lDstDbDirError = new DevExpress.XtraEditors.LabelControl();
            this.beDstDbName = new DevExpress.XtraEditors.ButtonEdit();
            this.beDstDbDir = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDstDbDirError = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDstDbNameError = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageProgress = new DevExpress.XtraWizard.WizardPage();
            this.lProgressMessage = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.pageCompletition = new DevExpress.XtraWizard.CompletionWizardPage();
            this.meFinishText = new DevExpress.XtraEditors.MemoEdit();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.pageWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSrcPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSrcPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarquee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciItemsToBeImported)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            this.pageDstNode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDstNode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDstNodeError)).BeginInit();
            this.pageDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDatabase)).BeginInit();
            this.layoutDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beDstDbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDstDbDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDstDbDirError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDstDbNameError)).BeginInit();
            this.pageProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.pageCompletition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meFinishText.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.pageWelcome);
            this.wizardControl1.Controls.Add(this.pageDstNode);
            this.wizardControl1.Controls.Add(this.pageDatabase);
            this.wizardControl1.Controls.Add(this.pageProgress);
            this.wizardControl1.Controls.Add(this.pageCompletition);
            this.wizardControl1.HeaderImage = global::VeltaRio.Properties.Resources.import_80;
            this.wizardControl1.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.pageWelcome,
            this.pageDstNode,
            this.pageDatabase,
            this.pageProgress,
            this.pageCompletition});
            this.wizardControl1.ShowHeaderImage = true;
            this.wizardControl1.UseAcceptButton = false;
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizardControl1.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_CancelClick);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.wizardControl1.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl1_CustomizeCommandButtons);
            // 
            // pageWelcome
            // 
            this.pageWelcome.Controls.Add(this.layoutControl1);
            this.pageWelcome.Name = "pageWelcome";
            this.pageWelcome.Size = new System.Drawing.Size(417, 385);
            this.pageWelcome.Text = "Import data wizard";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.marqueeProgressBarControl1);
            this.layoutControl1.Controls.Add(this.beSrcPath);
            this.layoutControl1.Controls.Add(this.ctrlNodesSelector_Import);
            this.layoutControl1.Controls.Add(this.ctrlImportOptions);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(417, 385);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(7, 371);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.MarqueeAnimationSpeed = 30;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(404, 8);
            this.marqueeProgressBarControl1.StyleController = this.layoutControl1;
            this.marqueeProgressBarControl1.TabIndex = 5;
            // 
            // beSrcPath
            // 
            this.beSrcPath.Location = new System.Drawing.Point(7, 7);
            this.beSrcPath.Name = "beSrcPath";
            this.beSrcPath.Properties.AllowFocused = false;
            this.beSrcPath.Properties.AutoHeight = false;
            this.beSrcPath.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.beSrcPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beSrcPath.Properties.ReadOnly = true;
            this.beSrcPath.Size = new System.Drawing.Size(404, 20);
            this.beSrcPath.StyleController = this.layoutControl1;
            this.beSrcPath.TabIndex = 4;
            // 
            // ctrlNodesSelector_Import
            // 
            this.ctrlNodesSelector_Import.Location = new System.Drawing.Point(3, 36);
            this.ctrlNodesSelector_Import.Name = "ctrlNodesSelector_Import";
            this.ctrlNodesSelector_Import.Size = new System.Drawing.Size(412, 205);
            this.ctrlNodesSelector_Import.TabIndex = 0;
            this.ctrlNodesSelector_Import.OnCheckStateChanged += new System.EventHandler(this.ctrlNodesSelector_Import_OnCheckStateChanged);
            // 
            // ctrlImportOptions
            // 
            this.ctrlImportOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlImportOptions.Collector = null;
            this.ctrlImportOptions.Location = new System.Drawing.Point(7, 250);
            this.ctrlImportOptions.MinimumSize = new System.Drawing.Size(400, 110);
            this.ctrlImportOptions.Name = "ctrlImportOptions";
            this.ctrlImportOptions.Size = new System.Drawing.Size(404, 110);
            this.ctrlImportOptions.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciOptions,
            this.lciSrcPath,
            this.simpleSeparator2,
            this.lciMarquee,
            this.layoutControlGroup2,
            this.simpleSeparator1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(417, 385);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciOptions
            // 
            this.lciOptions.Control = this.ctrlImportOptions;
            this.lciOptions.CustomizationFormText = "lciItemsToBeImported";
            this.lciOptions.Location = new System.Drawing.Point(0, 243);
            this.lciOptions.Name = "lciOptions";
            this.lciOptions.Size = new System.Drawing.Size(415, 121);
            this.lciOptions.Text = "lciOptions";
            this.lciOptions.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciOptions.TextSize = new System.Drawing.Size(0, 0);
            this.lciOptions.TextToControlDistance = 0;
            this.lciOptions.TextVisible = false;
            // 
            // lciSrcPath
            // 
            this.lciSrcPath.Control = this.beSrcPath;
            this.lciSrcPath.CustomizationFormText = "lciSrcPath";
            this.lciSrcPath.Location = new System.Drawing.Point(0, 0);
            this.lciSrcPath.MinSize = new System.Drawing.Size(61, 31);
            this.lciSrcPath.Name = "lciSrcPath";
            this.lciSrcPath.Size = new System.Drawing.Size(415, 31);
            this.lciSrcPath.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciSrcPath.Text = "lciSrcPath";
            this.lciSrcPath.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSrcPath.TextSize = new System.Drawing.Size(0, 0);
            this.lciSrcPath.TextToControlDistance = 0;
            this.lciSrcPath.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 31);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(415, 2);
            this.simpleSeparator2.Text = "simpleSeparator2";
            // 
            // lciMarquee
            // 
            this.lciMarquee.Control = this.marqueeProgressBarControl1;
            this.lciMarquee.CustomizationFormText = "lciMarquee";
            this.lciMarquee.Location = new System.Drawing.Point(0, 364);
            this.lciMarquee.MinSize = new System.Drawing.Size(61, 19);
            this.lciMarquee.Name = "lciMarquee";
            this.lciMarquee.Size = new System.Drawing.Size(415, 19);
            this.lciMarquee.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMarquee.Text = "lciMarquee";
            this.lciMarquee.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMarquee.TextSize = new System.Drawing.Size(0, 0);
            this.lciMarquee.TextToControlDistance = 0;
            this.lciMarquee.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Items to be imported";
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciItemsToBeImported});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 33);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(415, 208);
            this.layoutControlGroup2.Text = "Items to be imported";
            // 
            // lciItemsToBeImported
            // 
            this.lciItemsToBeImported.Control = this.ctrlNodesSelector_Import;
            this.lciItemsToBeImported.CustomizationFormText = "layoutControlItem2";
            this.lciItemsToBeImported.Location = new System.Drawing.Point(0, 0);
            this.lciItemsToBeImported.MinSize = new System.Drawing.Size(103, 23);
            this.lciItemsToBeImported.Name = "lciItemsToBeImported";
            this.lciItemsToBeImported.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciItemsToBeImported.Size = new System.Drawing.Size(415, 208);
            this.lciItemsToBeImported.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciItemsToBeImported.Text = "lciItemsToBeImported";
            this.lciItemsToBeImported.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciItemsToBeImported.TextSize = new System.Drawing.Size(0, 0);
            this.lciItemsToBeImported.TextToControlDistance = 0;
            this.lciItemsToBeImported.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 241);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(415, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // pageDstNode
            // 
            this.pageDstNode.Controls.Add(this.layoutControl2);
            this.pageDstNode.DescriptionText = "Select the tree node that is shown below, to place the imported data into it";
            this.pageDstNode.Name = "pageDstNode";
            this.pageDstNode.Size = new System.Drawing.Size(602, 375);
            this.pageDstNode.Text = "Choose destination";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomizationMenu = false;
            this.layoutControl2.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl2.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl2.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl2.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl2.Controls.Add(this.lDstNodeError);
            this.layoutControl2.Controls.Add(this.ctrlDstNodeSelector);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup3;
            this.layoutControl2.Size = new System.Drawing.Size(602, 276);
            this.layoutControl2.TabIndex = 1;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // lDstNodeError
            // 
            this.lDstNodeError.AllowHtmlString = true;
            this.lDstNodeError.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lDstNodeError.Appearance.Options.UseBackColor = true;
            this.lDstNodeError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lDstNodeError.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            this.lDstNodeError.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lDstNodeError.LineVisible = true;
            this.lDstNodeError.Location = new System.Drawing.Point(7, 253);
            this.lDstNodeError.Name = "lDstNodeError";
            this.lDstNodeError.Size = new System.Drawing.Size(589, 17);
            this.lDstNodeError.StyleController = this.layoutControl2;
            this.lDstNodeError.TabIndex = 4;
            this.lDstNodeError.Text = "The destination node <b>{0}</b> you specified earlier, can not contain imported data. Please choose another one";
            // 
            // ctrlDstNodeSelector
            // 
            this.ctrlDstNodeSelector.Location = new System.Drawing.Point(7, 7);
            this.ctrlDstNodeSelector.Name = "ctrlDstNodeSelector";
            this.ctrlDstNodeSelector.Size = new System.Drawing.Size(589, 244);
            this.ctrlDstNodeSelector.TabIndex = 0;
            this.ctrlDstNodeSelector.OnSelectedNodeChanged += new System.EventHandler(this.ctrlDstNodeSelector_OnSelectedNodeChanged);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDstNode,
            this.lciDstNodeError});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Size = new System.Drawing.Size(602, 276);
            this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Text = "Root";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // lciDstNode
            // 
            this.lciDstNode.Control = this.ctrlDstNodeSelector;
            this.lciDstNode.CustomizationFormText = "layoutControlItem4";
            this.lciDstNode.Location = new System.Drawing.Point(0, 0);
            this.lciDstNode.Name = "lciDstNode";
            this.lciDstNode.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 1);
            this.lciDstNode.Size = new System.Drawing.Size(600, 251);
            this.lciDstNode.Text = "lciDstNode";
            this.lciDstNode.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDstNode.TextSize = new System.Drawing.Size(0, 0);
            this.lciDstNode.TextToControlDistance = 0;
            this.lciDstNode.TextVisible = false;
            // 
            // lciDstNodeError
            // 
            this.lciDstNodeError.Control = this.lDstNodeError;
            this.lciDstNodeError.CustomizationFormText = "layoutControlItem5";
            this.lciDstNodeError.Location = new System.Drawing.Point(0, 251);
            this.lciDstNodeError.Name = "lciDstNodeError";
            this.lciDstNodeError.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 5);
            this.lciDstNodeError.Size = new System.Drawing.Size(600, 23);
            this.lciDstNodeError.Text = "lciDstNodeError";
            this.lciDstNodeError.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDstNodeError.TextSize = new System.Drawing.Size(0, 0);
            this.lciDstNodeError.TextToControlDistance = 0;
            this.lciDstNodeError.TextVisible = false;
            // 
            // pageDatabase
            // 
            this.pageDatabase.Controls.Add(this.layoutDatabase);
            this.pageDatabase.DescriptionText = "Please, specify imported database properties";
            this.pageDatabase.Name = "pageDatabase";
            this.pageDatabase.Size = new System.Drawing.Size(602, 375);
            this.pageDatabase.Text = "Database properties";
            // 
            // layoutDatabase
            // 
            this.layoutDatabase.AllowCustomizationMenu = false;
            this.layoutDatabase.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutDatabase.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutDatabase.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutDatabase.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutDatabase.Controls.Add(this.lDstDbNameError);
            this.layoutDatabase.Controls.Add(this.lDstDbDirError);
            this.layoutDatabase.Controls.Add(this.beDstDbName);
            this.layoutDatabase.Controls.Add(this.beDstDbDir);
            this.layoutDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutDatabase.Location = new System.Drawing.Point(0, 0);
            this.layoutDatabase.Name = "layoutDatabase";
            this.layoutDatabase.Root = this.layoutControlGroup4;
            this.layoutDatabase.Size = new System.Drawing.Size(602, 375);
            this.layoutDatabase.TabIndex = 8;
            this.layoutDatabase.Text = "layoutControl3";
            // 
            // lDstDbNameError
            // 
            this.lDstDbNameError.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lDstDbNameError.Appearance.Image = global::VeltaRio.Properties.Resources.cancel_16;
            this.lDstDbNameError.Appearance.Options.UseBackColor = true;
            this.lDstDbNameError.Appearance.Options.UseImage = true;
            this.lDstDbNameError.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lDstDbNameError.Location = new System.Drawing.Point(86, 92);
            this.lDstDbNameError.Name = "lDstDbNameError";
            this.lDstDbNameError.Size = new System.Drawing.Size(84, 20);
            this.lDstDbNameError.StyleController = this.layoutDatabase;
            this.lDstDbNameError.TabIndex = 9;
            this.lDstDbNameError.Text = "labelControl1";
            // 
            // lDstDbDirError
            // 
            this.lDstDbDirError.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lDstDbDirError.Appearance.Image = global::VeltaRio.Properties.Resources.cancel_16;
            this.lDstDbDirError.Appearance.Options.UseBackColor = true;
            this.lDstDbDirError.Appearance.Options.UseImage = true;
            this.lDstDbDirError.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lDstDbDirError.Location = new System.Drawing.Point(9, 192);
            this.lDstDbDirError.Name = "lDstDbDirError";
            this.lDstDbDirError.Size = new System.Drawing.Size(84, 20);
            this.lDstDbDirError.StyleController = this.layoutDatabase;
            this.lDstDbDirError.TabIndex = 8;
            this.lDstDbDirError.Text = "labelControl1";
            // 
            // beDstDbName
            // 
            this.beDstDbName.Location = new System.Drawing.Point(86, 61);
            this.beDstDbName.Name = "beDstDbName";
            this.beDstDbName.Properties.AutoHeight = false;
            this.beDstDbName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 20, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beDstDbName.Size = new System.Drawing.Size(316, 25);
            this.beDstDbName.StyleController = this.layoutDatabase;
            this.beDstDbName.TabIndex = 7;
            this.beDstDbName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beDstDbName_ButtonClick);
            this.beDstDbName.EditValueChanged += new System.EventHandler(this.beDstDbName_EditValueChanged);
            // 
            // beDstDbDir
            // 
            this.beDstDbDir.Location = new System.Drawing.Point(9, 162);
            this.beDstDbDir.Name = "beDstDbDir";
            this.beDstDbDir.Properties.Appearance.Options.UseTextOptions = true;
            this.beDstDbDir.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
            this.beDstDbDir.Properties.AutoHeight = false;
            this.beDstDbDir.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.beDstDbDir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 35, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beDstDbDir.Properties.ReadOnly = true;
            this.beDstDbDir.Size = new System.Drawing.Size(585, 24);
            this.beDstDbDir.StyleController = this.layoutDatabase;
            this.beDstDbDir.TabIndex = 6;
            this.beDstDbDir.ToolTip = "Folder, where database will be stored";
            this.beDstDbDir.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beDstDbDir_ButtonClick);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlGroup5,
            this.layoutControlItem1,
            this.lciDstDbNameError});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Size = new System.Drawing.Size(602, 375);
            this.layoutControlGroup4.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Text = "Root";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 220);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(602, 155);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(602, 55);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "Destination folder";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.lciDstDbDirError});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 117);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(602, 103);
            this.layoutControlGroup5.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 20, 2);
            this.layoutControlGroup5.Text = "Database folder";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.beDstDbDir;
            this.layoutControlItem2.CustomizationFormText = "Database folder";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 35);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(61, 35);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(596, 35);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Folder to store imported data";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciDstDbDirError
            // 
            this.lciDstDbDirError.Control = this.lDstDbDirError;
            this.lciDstDbDirError.CustomizationFormText = "layoutControlItem3";
            this.lciDstDbDirError.Location = new System.Drawing.Point(0, 35);
            this.lciDstDbDirError.Name = "lciDstDbDirError";
            this.lciDstDbDirError.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 5);
            this.lciDstDbDirError.Size = new System.Drawing.Size(596, 26);
            this.lciDstDbDirError.Text = "lciDstDbDirError";
            this.lciDstDbDirError.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDstDbDirError.TextSize = new System.Drawing.Size(0, 0);
            this.lciDstDbDirError.TextToControlDistance = 0;
            this.lciDstDbDirError.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.beDstDbName;
            this.layoutControlItem1.CustomizationFormText = "New name";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 55);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(336, 36);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 200, 5, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(602, 36);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Database name";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(75, 0);
            // 
            // lciDstDbNameError
            // 
            this.lciDstDbNameError.Control = this.lDstDbNameError;
            this.lciDstDbNameError.CustomizationFormText = "lciDstDbNameError";
            this.lciDstDbNameError.Location = new System.Drawing.Point(0, 91);
            this.lciDstDbNameError.Name = "lciDstDbNameError";
            this.lciDstDbNameError.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 5);
            this.lciDstDbNameError.Size = new System.Drawing.Size(602, 26);
            this.lciDstDbNameError.Text = " ";
            this.lciDstDbNameError.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDstDbNameError.TextSize = new System.Drawing.Size(75, 0);
            // 
            // pageProgress
            // 
            this.pageProgress.Controls.Add(this.lProgressMessage);
            this.pageProgress.Controls.Add(this.progressBarControl1);
            this.pageProgress.DescriptionText = "Дождитесь завершения операции или нажмите \"Отмена\"";
            this.pageProgress.Name = "pageProgress";
            this.pageProgress.Size = new System.Drawing.Size(602, 375);
            this.pageProgress.Text = "Import in progress";
            // 
            // lProgressMessage
            // 
            this.lProgressMessage.Location = new System.Drawing.Point(42, 140);
            this.lProgressMessage.Name = "lProgressMessage";
            this.lProgressMessage.Size = new System.Drawing.Size(63, 13);
            this.lProgressMessage.TabIndex = 1;
            this.lProgressMessage.Text = "labelControl2";
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(42, 97);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(511, 18);
            this.progressBarControl1.TabIndex = 0;
            // 
            // pageCompletition
            // 
            this.pageCompletition.Controls.Add(this.meFinishText);
            this.pageCompletition.Name = "pageCompletition";
            this.pageCompletition.Size = new System.Drawing.Size(417, 385);
            // 
            // meFinishText
            // 
            this.meFinishText.Dock = System.Windows.Forms.DockStyle.Top;
            this.meFinishText.Location = new System.Drawing.Point(0, 0);
            this.meFinishText.Name = "meFinishText";
            this.meFinishText.Properties.ReadOnly = true;
            this.meFinishText.Size = new System.Drawing.Size(417, 351);
            this.meFinishText.TabIndex = 0;
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Select folder to store imported database";
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // frmImportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 520);
            this.Controls.Add(this.wizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 550);
            this.Name = "frmImportWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImportWizard_FormClosing);
            this.Shown += new System.EventHandler(this.frmImportWizard_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.pageWelcome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSrcPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSrcPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarquee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciItemsToBeImported)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            this.pageDstNode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDstNode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDstNodeError)).EndInit();
            this.pageDatabase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutDatabase)).EndInit();
            this.layoutDatabase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beDstDbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDstDbDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDstDbDirError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDstDbNameError)).EndInit();
            this.pageProgress.ResumeLayout(false);
            this.pageProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.pageCompletition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meFinishText.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage pageWelcome;
        private DevExpress.XtraWizard.WizardPage pageDstNode;
        private DevExpress.XtraWizard.CompletionWizardPage pageCompletition;
        private OBDETO.UI.ctrlNodeSelector ctrlNodesSelector_Import;
        private System.ComponentModel.BackgroundWorker worker;
        private VeltaRio.Controls.ctrlFileKindFilter ctrlImportOptions;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciOptions;
        private DevExpress.XtraLayout.LayoutControlItem lciItemsToBeImported;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private OBDETO.UI.ctrlNodeSelector ctrlDstNodeSelector;
        private DevExpress.XtraEditors.ButtonEdit beSrcPath;
        private DevExpress.XtraLayout.LayoutControlItem lciSrcPath;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.LabelControl lDstNodeError;
        private DevExpress.XtraLayout.LayoutControlItem lciDstNodeError;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraLayout.LayoutControlItem lciMarquee;
        private DevExpress.XtraWizard.WizardPage pageProgress;
        private DevExpress.XtraEditors.MemoEdit meFinishText;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.LabelControl lProgressMessage;
        private DevExpress.XtraLayout.LayoutControlItem lciDstNode;
        private DevExpress.XtraWizard.WizardPage pageDatabase;
        private DevExpress.XtraEditors.ButtonEdit beDstDbDir;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.ButtonEdit beDstDbName;
        private DevExpress.XtraLayout.LayoutControl layoutDatabase;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.LabelControl lDstDbDirError;
        private DevExpress.XtraLayout.LayoutControlItem lciDstDbDirError;
        private DevExpress.XtraEditors.LabelControl lDstDbNameError;
        private DevExpress.XtraLayout.LayoutControlItem lciDstDbNameError;
    }
}
