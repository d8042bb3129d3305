namespace VeltaRio.Forms
{
    partial class frmRecloserEditor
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.llWarning = new DevExpress.XtraEditors.LabelControl();
            this.lCMDescription = new DevExpress.XtraEditors.LabelControl();
            this.icbSubFunctionality = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbModel = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbDeviceIDHint = new DevExpress.XtraEditors.CheckButton();
            this.lFeederHint = new DevExpress.XtraEditors.LabelControl();
            this.ctrlNodeSelector1 = new OBDETO.UI.ctrlNodeSelector();
            this.lHeader = new DevExpress.XtraEditors.LabelControl();
            this.teFwVer = new DevExpress.XtraEditors.TextEdit();
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.peRecloserImage = new DevExpress.XtraEditors.PictureEdit();
            this.icbFunctionality = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbDevSeries = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.teRatedFreq = new DevExpress.XtraEditors.TextEdit();
            this.teRateVoltage = new DevExpress.XtraEditors.TextEdit();
            this.ceAutodetectDeviceId = new DevExpress.XtraEditors.CheckEdit();
            this.teDeviceID = new DevExpress.XtraEditors.TextEdit();
            this.meDescription = new OBDETO.UI.MyMemoEdit();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgInheritedProps = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciRatedVoltage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRatedFreq = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRecloserImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeviceID = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFwVer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.lcgDescription = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgFeederSelector = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFeederHint = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.sepHeader = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciDeviceIDHint = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator4 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciDevSeries = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciModel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSubfunctionality = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFunctionality = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciAutodetectDeviceId = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator5 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWarning = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.worker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSubFunctionality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFwVer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peRecloserImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbFunctionality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbDevSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRatedFreq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRateVoltage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAutodetectDeviceId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInheritedProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRatedVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRatedFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRecloserImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeviceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFwVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeederSelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeederHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sepHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeviceIDHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSubfunctionality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFunctionality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAutodetectDeviceId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.progressBarControl1);
            this.layoutControl1.Controls.Add(this.llWarning);
            this.layoutControl1.Controls.Add(this.lCMDescription);
            this.layoutControl1.Controls.Add(this.icbSubFunctionality);
            this.layoutControl1.Controls.Add(this.icbModel);
            this.layoutControl1.Controls.Add(this.cbDeviceIDHint);
            this.layoutControl1.Controls.Add(this.lHeader);
            this.layoutControl1.Controls.Add(this.teFwVer);
            this.layoutControl1.Controls.Add(this.bOK);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Controls.Add(this.peRecloserImage);
            this.layoutControl1.Controls.Add(this.icbFunctionality);
            this.layoutControl1.Controls.Add(this.icbDevSeries);
            this.layoutControl1.Controls.Add(this.teRatedFreq);
            this.layoutControl1.Controls.Add(this.teRateVoltage);
            this.layoutControl1.Controls.Add(this.ceAutodetectDeviceId);
            this.layoutControl1.Controls.Add(this.teDeviceID);
            this.layoutControl1.Controls.Add(this.meDescription);
            this.layoutControl1.Controls.Add(this.teName);
            this.layoutControl1.Controls.Add(this.lFeederHint);
            this.layoutControl1.Controls.Add(this.ctrlNodeSelector1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(394, 670);
            this.layoutControl1.TabIndex = 0;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(7, 614);
            this.progressBarControl1.MaximumSize = new System.Drawing.Size(0, 12);
            this.progressBarControl1.MinimumSize = new System.Drawing.Size(0, 12);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(381, 12);
            this.progressBarControl1.StyleController = this.layoutControl1;
            this.progressBarControl1.TabIndex = 14;
            // 
            // llWarning
            // 
            this.llWarning.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.llWarning.Appearance.Image = global::VeltaRio.Properties.Resources.info_16;
            this.llWarning.Appearance.Options.UseBackColor = true;
            this.llWarning.Appearance.Options.UseImage = true;
            this.llWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.llWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.llWarning.Location = new System.Drawing.Point(3, 18);
            this.llWarning.Name = "llWarning";
            this.llWarning.Padding = new System.Windows.Forms.Padding(3);
            this.llWarning.Size = new System.Drawing.Size(389, 26);
            this.llWarning.StyleController = this.layoutControl1;
            this.llWarning.TabIndex = 60;
            // 
            // lCMDescription
            // 
            this.lCMDescription.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lCMDescription.Appearance.Options.UseForeColor = true;
            this.lCMDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lCMDescription.Location = new System.Drawing.Point(95, 175);
            this.lCMDescription.Name = "lCMDescription";
            this.lCMDescription.Size = new System.Drawing.Size(293, 0);
            this.lCMDescription.StyleController = this.layoutControl1;
            this.lCMDescription.TabIndex = 59;
            // 
            // icbSubFunctionality
            // 
            this.icbSubFunctionality.Location = new System.Drawing.Point(204, 144);
            this.icbSubFunctionality.Name = "icbSubFunctionality";
            this.icbSubFunctionality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbSubFunctionality.Properties.DropDownRows = 12;
            this.icbSubFunctionality.Size = new System.Drawing.Size(184, 20);
            this.icbSubFunctionality.StyleController = this.layoutControl1;
            this.icbSubFunctionality.TabIndex = 58;
            this.icbSubFunctionality.SelectedIndexChanged += new System.EventHandler(this.icbSubFunctionality_SelectedIndexChanged);
            // 
            // icbModel
            // 
            this.icbModel.Location = new System.Drawing.Point(204, 113);
            this.icbModel.Name = "icbModel";
            this.icbModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbModel.Size = new System.Drawing.Size(184, 20);
            this.icbModel.StyleController = this.layoutControl1;
            this.icbModel.TabIndex = 57;
            this.icbModel.SelectedIndexChanged += new System.EventHandler(this.icbModel_SelectedIndexChanged);
            // 
            // cbDeviceIDHint
            // 
            this.cbDeviceIDHint.Image = global::VeltaRio.Properties.Resources.help_16;
            this.cbDeviceIDHint.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cbDeviceIDHint.Location = new System.Drawing.Point(247, 219);
            this.cbDeviceIDHint.MaximumSize = new System.Drawing.Size(28, 24);
            this.cbDeviceIDHint.MinimumSize = new System.Drawing.Size(28, 24);
            this.cbDeviceIDHint.Name = "cbDeviceIDHint";
            this.cbDeviceIDHint.Size = new System.Drawing.Size(28, 24);
            this.cbDeviceIDHint.StyleController = this.layoutControl1;
            this.cbDeviceIDHint.TabIndex = 56;
            this.cbDeviceIDHint.CheckedChanged += new System.EventHandler(this.cbDeviceIDHint_CheckedChanged);
            // 
            // lFeederHint
            // 
            this.lFeederHint.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lFeederHint.Appearance.Image = global::VeltaRio.Properties.Resources.info_16;
            this.lFeederHint.Appearance.Options.UseBackColor = true;
            this.lFeederHint.Appearance.Options.UseImage = true;
            this.lFeederHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lFeederHint.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lFeederHint.Location = new System.Drawing.Point(12, 312);
            this.lFeederHint.Name = "lFeederHint";
            this.lFeederHint.Padding = new System.Windows.Forms.Padding(3);
            this.lFeederHint.Size = new System.Drawing.Size(368, 26);
            this.lFeederHint.StyleController = this.layoutControl1;
            this.lFeederHint.TabIndex = 55;
            // 
            // ctrlNodeSelector1
            // 
            this.ctrlNodeSelector1.Location = new System.Drawing.Point(12, 343);
            this.ctrlNodeSelector1.Name = "ctrlNodeSelector1";
            this.ctrlNodeSelector1.Size = new System.Drawing.Size(368, 166);
            this.ctrlNodeSelector1.TabIndex = 54;
            this.ctrlNodeSelector1.OnSelectedNodeChanged += new System.EventHandler(this.ctrlNodeSelector1_OnSelectedNodeChanged);
            // 
            // lHeader
            // 
            this.lHeader.AllowHtmlString = true;
            this.lHeader.Appearance.BackColor = System.Drawing.Color.White;
            this.lHeader.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lHeader.Appearance.ImageIndex = 0;
            this.lHeader.Appearance.Options.UseBackColor = true;
            this.lHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lHeader.Location = new System.Drawing.Point(3, 3);
            this.lHeader.Name = "lHeader";
            this.lHeader.Padding = new System.Windows.Forms.Padding(5);
            this.lHeader.Size = new System.Drawing.Size(389, 10);
            this.lHeader.StyleController = this.layoutControl1;
            this.lHeader.TabIndex = 51;
            // 
            // teFwVer
            // 
            this.teFwVer.Location = new System.Drawing.Point(116, 254);
            this.teFwVer.Name = "teFwVer";
            this.teFwVer.Properties.AllowFocused = false;
            this.teFwVer.Properties.ReadOnly = true;
            this.teFwVer.Size = new System.Drawing.Size(272, 20);
            this.teFwVer.StyleController = this.layoutControl1;
            this.teFwVer.TabIndex = 17;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(217, 639);
            this.bOK.MaximumSize = new System.Drawing.Size(0, 25);
            this.bOK.MinimumSize = new System.Drawing.Size(70, 25);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(70, 25);
            this.bOK.StyleController = this.layoutControl1;
            this.bOK.TabIndex = 7;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(298, 639);
            this.bCancel.MaximumSize = new System.Drawing.Size(0, 25);
            this.bCancel.MinimumSize = new System.Drawing.Size(90, 25);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(90, 25);
            this.bCancel.StyleController = this.layoutControl1;
            this.bCancel.TabIndex = 6;
            this.bCancel.Text = "Cancel";
            // 
            // peRecloserImage
            // 
            this.peRecloserImage.EditValue = global::VeltaRio.Properties.Resources.cm15_5;
            this.peRecloserImage.Location = new System.Drawing.Point(7, 51);
            this.peRecloserImage.Name = "peRecloserImage";
            this.peRecloserImage.Properties.AllowFocused = false;
            this.peRecloserImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peRecloserImage.Properties.Appearance.Options.UseBackColor = true;
            this.peRecloserImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peRecloserImage.Properties.ReadOnly = true;
            this.peRecloserImage.Properties.ShowMenu = false;
            this.peRecloserImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.peRecloserImage.Size = new System.Drawing.Size(77, 113);
            this.peRecloserImage.StyleController = this.layoutControl1;
            this.peRecloserImage.TabIndex = 16;
            // 
            // icbFunctionality
            // 
            this.icbFunctionality.Location = new System.Drawing.Point(204, 82);
            this.icbFunctionality.Name = "icbFunctionality";
            this.icbFunctionality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbFunctionality.Properties.DropDownRows = 12;
            this.icbFunctionality.Size = new System.Drawing.Size(184, 20);
            this.icbFunctionality.StyleController = this.layoutControl1;
            this.icbFunctionality.TabIndex = 1;
            this.icbFunctionality.SelectedIndexChanged += new System.EventHandler(this.icbFunctionality_SelectedIndexChanged);
            // 
            // icbDevSeries
            // 
            this.icbDevSeries.Location = new System.Drawing.Point(204, 51);
            this.icbDevSeries.Name = "icbDevSeries";
            this.icbDevSeries.Properties.AllowFocused = false;
            this.icbDevSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbDevSeries.Size = new System.Drawing.Size(184, 20);
            this.icbDevSeries.StyleController = this.layoutControl1;
            this.icbDevSeries.TabIndex = 14;
            this.icbDevSeries.TabStop = false;
            this.icbDevSeries.SelectedIndexChanged += new System.EventHandler(this.icbDevSeries_SelectedIndexChanged);
            // 
            // teRatedFreq
            // 
            this.teRatedFreq.Location = new System.Drawing.Point(119, 580);
            this.teRatedFreq.Name = "teRatedFreq";
            this.teRatedFreq.Properties.ReadOnly = true;
            this.teRatedFreq.Size = new System.Drawing.Size(50, 20);
            this.teRatedFreq.StyleController = this.layoutControl1;
            this.teRatedFreq.TabIndex = 12;
            this.teRatedFreq.TabStop = false;
            // 
            // teRateVoltage
            // 
            this.teRateVoltage.Location = new System.Drawing.Point(119, 549);
            this.teRateVoltage.Name = "teRateVoltage";
            this.teRateVoltage.Properties.ReadOnly = true;
            this.teRateVoltage.Size = new System.Drawing.Size(50, 20);
            this.teRateVoltage.StyleController = this.layoutControl1;
            this.teRateVoltage.TabIndex = 11;
            this.teRateVoltage.TabStop = false;
            // 
            // ceAutodetectDeviceId
            // 
            this.ceAutodetectDeviceId.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.ceAutodetectDeviceId.Location = new System.Drawing.Point(286, 221);
            this.ceAutodetectDeviceId.Name = "ceAutodetectDeviceId";
            this.ceAutodetectDeviceId.Properties.Caption = "Autodetect";
            this.ceAutodetectDeviceId.Size = new System.Drawing.Size(102, 19);
            this.ceAutodetectDeviceId.StyleController = this.layoutControl1;
            this.ceAutodetectDeviceId.TabIndex = 4;
            this.ceAutodetectDeviceId.CheckedChanged += new System.EventHandler(this.ceAutodetectDeviceId_CheckedChanged);
            // 
            // teDeviceID
            // 
            this.teDeviceID.EditValue = "";
            this.teDeviceID.Location = new System.Drawing.Point(116, 221);
            this.teDeviceID.MaximumSize = new System.Drawing.Size(120, 0);
            this.teDeviceID.Name = "teDeviceID";
            this.teDeviceID.Properties.Mask.EditMask = "###########";
            this.teDeviceID.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teDeviceID.Properties.MaxLength = 11;
            this.teDeviceID.Size = new System.Drawing.Size(120, 20);
            this.teDeviceID.StyleController = this.layoutControl1;
            this.teDeviceID.TabIndex = 3;
            this.teDeviceID.EditValueChanged += new System.EventHandler(this.teDeviceID_EditValueChanged);
            // 
            // meDescription
            // 
            this.meDescription.Location = new System.Drawing.Point(12, 312);
            this.meDescription.Name = "meDescription";
            this.meDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.meDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.meDescription.Size = new System.Drawing.Size(368, 197);
            this.meDescription.StyleController = this.layoutControl1;
            this.meDescription.TabIndex = 5;
            this.meDescription.EditValueChanged += new System.EventHandler(this.meDescription_EditValueChanged);
            // 
            // teName
            // 
            this.teName.Location = new System.Drawing.Point(116, 188);
            this.teName.Name = "teName";
            this.teName.Size = new System.Drawing.Size(272, 20);
            this.teName.StyleController = this.layoutControl1;
            this.teName.TabIndex = 2;
            this.teName.EditValueChanged += new System.EventHandler(this.teName_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgInheritedProps,
            this.lciRecloserImage,
            this.lciDeviceID,
            this.simpleSeparator2,
            this.lciCancel,
            this.lciOK,
            this.lciFwVer,
            this.lciHeader,
            this.tabbedControlGroup1,
            this.lciName,
            this.sepHeader,
            this.lciDeviceIDHint,
            this.simpleSeparator3,
            this.simpleSeparator4,
            this.lciDevSeries,
            this.lciModel,
            this.lciSubfunctionality,
            this.lciFunctionality,
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.lciAutodetectDeviceId,
            this.simpleSeparator5,
            this.lciProgress,
            this.lciWarning});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(394, 670);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgInheritedProps
            // 
            this.lcgInheritedProps.CustomizationFormText = "Inherited from feeder";
            this.lcgInheritedProps.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lciRatedVoltage,
            this.lciRatedFreq});
            this.lcgInheritedProps.Location = new System.Drawing.Point(0, 521);
            this.lcgInheritedProps.Name = "lcgInheritedProps";
            this.lcgInheritedProps.Size = new System.Drawing.Size(392, 86);
            this.lcgInheritedProps.Text = "Inherited from feeder";
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(170, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(216, 62);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciRatedVoltage
            // 
            this.lciRatedVoltage.Control = this.teRateVoltage;
            this.lciRatedVoltage.CustomizationFormText = "Rated voltage (kV)";
            this.lciRatedVoltage.Location = new System.Drawing.Point(0, 0);
            this.lciRatedVoltage.Name = "lciRatedVoltage";
            this.lciRatedVoltage.Size = new System.Drawing.Size(170, 31);
            this.lciRatedVoltage.Text = "Rated voltage (kV)";
            this.lciRatedVoltage.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciRatedVoltage.TextSize = new System.Drawing.Size(104, 20);
            // 
            // lciRatedFreq
            // 
            this.lciRatedFreq.Control = this.teRatedFreq;
            this.lciRatedFreq.CustomizationFormText = "Rated frequency (Hz)";
            this.lciRatedFreq.Location = new System.Drawing.Point(0, 31);
            this.lciRatedFreq.Name = "lciRatedFreq";
            this.lciRatedFreq.Size = new System.Drawing.Size(170, 31);
            this.lciRatedFreq.Text = "Rated frequency (Hz)";
            this.lciRatedFreq.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciRatedFreq.TextSize = new System.Drawing.Size(104, 20);
            // 
            // lciRecloserImage
            // 
            this.lciRecloserImage.Control = this.peRecloserImage;
            this.lciRecloserImage.CustomizationFormText = "layoutControlItem10";
            this.lciRecloserImage.Location = new System.Drawing.Point(0, 44);
            this.lciRecloserImage.MaxSize = new System.Drawing.Size(0, 124);
            this.lciRecloserImage.MinSize = new System.Drawing.Size(31, 124);
            this.lciRecloserImage.Name = "lciRecloserImage";
            this.lciRecloserImage.Size = new System.Drawing.Size(88, 135);
            this.lciRecloserImage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRecloserImage.Text = "lciRecloserImage";
            this.lciRecloserImage.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciRecloserImage.TextSize = new System.Drawing.Size(0, 0);
            this.lciRecloserImage.TextToControlDistance = 0;
            this.lciRecloserImage.TextVisible = false;
            // 
            // lciDeviceID
            // 
            this.lciDeviceID.Control = this.teDeviceID;
            this.lciDeviceID.CustomizationFormText = "MPM s/n";
            this.lciDeviceID.Location = new System.Drawing.Point(0, 214);
            this.lciDeviceID.Name = "lciDeviceID";
            this.lciDeviceID.Size = new System.Drawing.Size(240, 31);
            this.lciDeviceID.Text = "Device ID";
            this.lciDeviceID.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciDeviceID.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDeviceID.TextSize = new System.Drawing.Size(104, 20);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 179);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(392, 2);
            this.simpleSeparator2.Text = "simpleSeparator2";
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.bCancel;
            this.lciCancel.CustomizationFormText = "layoutControlItem10";
            this.lciCancel.Location = new System.Drawing.Point(291, 632);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Size = new System.Drawing.Size(101, 36);
            this.lciCancel.Text = "lciCancel";
            this.lciCancel.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextToControlDistance = 0;
            this.lciCancel.TextVisible = false;
            // 
            // lciOK
            // 
            this.lciOK.Control = this.bOK;
            this.lciOK.CustomizationFormText = "layoutControlItem11";
            this.lciOK.Location = new System.Drawing.Point(210, 632);
            this.lciOK.Name = "lciOK";
            this.lciOK.Size = new System.Drawing.Size(81, 36);
            this.lciOK.Text = "lciOK";
            this.lciOK.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciOK.TextSize = new System.Drawing.Size(0, 0);
            this.lciOK.TextToControlDistance = 0;
            this.lciOK.TextVisible = false;
            // 
            // lciFwVer
            // 
            this.lciFwVer.Control = this.teFwVer;
            this.lciFwVer.CustomizationFormText = "Firmware";
            this.lciFwVer.Location = new System.Drawing.Point(0, 247);
            this.lciFwVer.Name = "lciFwVer";
            this.lciFwVer.Size = new System.Drawing.Size(392, 31);
            this.lciFwVer.Text = "Firmware ver.";
            this.lciFwVer.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciFwVer.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFwVer.TextSize = new System.Drawing.Size(104, 20);
            // 
            // lciHeader
            // 
            this.lciHeader.Control = this.lHeader;
            this.lciHeader.CustomizationFormText = "lciHeader";
            this.lciHeader.Location = new System.Drawing.Point(0, 0);
            this.lciHeader.Name = "lciHeader";
            this.lciHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciHeader.Size = new System.Drawing.Size(392, 13);
            this.lciHeader.Text = "lciHeader";
            this.lciHeader.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciHeader.TextToControlDistance = 0;
            this.lciHeader.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 278);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.lcgDescription;
            this.tabbedControlGroup1.SelectedTabPageIndex = 1;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(392, 243);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgFeederSelector,
            this.lcgDescription});
            this.tabbedControlGroup1.Text = "tabbedControlGroup1";
            // 
            // lcgDescription
            // 
            this.lcgDescription.CustomizationFormText = "Description";
            this.lcgDescription.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.lcgDescription.Location = new System.Drawing.Point(0, 0);
            this.lcgDescription.Name = "layoutControlGroup3";
            this.lcgDescription.Size = new System.Drawing.Size(371, 200);
            this.lcgDescription.Text = "Description";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.meDescription;
            this.layoutControlItem4.CustomizationFormText = "Description";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(13, 17);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem4.Size = new System.Drawing.Size(371, 200);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Description";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // lcgFeederSelector
            // 
            this.lcgFeederSelector.CustomizationFormText = "Feeder";
            this.lcgFeederSelector.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.lciFeederHint,
            this.simpleSeparator1});
            this.lcgFeederSelector.Location = new System.Drawing.Point(0, 0);
            this.lcgFeederSelector.Name = "layoutControlGroup2";
            this.lcgFeederSelector.Size = new System.Drawing.Size(371, 200);
            this.lcgFeederSelector.Text = "Feeder";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AllowHtmlStringInCaption = true;
            this.layoutControlItem2.Control = this.ctrlNodeSelector1;
            this.layoutControlItem2.CustomizationFormText = "Feeder";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem2.Size = new System.Drawing.Size(371, 169);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciFeederHint
            // 
            this.lciFeederHint.Control = this.lFeederHint;
            this.lciFeederHint.CustomizationFormText = "lciFeederHint";
            this.lciFeederHint.Location = new System.Drawing.Point(0, 0);
            this.lciFeederHint.Name = "lciFeederHint";
            this.lciFeederHint.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciFeederHint.Size = new System.Drawing.Size(371, 29);
            this.lciFeederHint.Text = "lciFeederHint";
            this.lciFeederHint.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFeederHint.TextSize = new System.Drawing.Size(0, 0);
            this.lciFeederHint.TextToControlDistance = 0;
            this.lciFeederHint.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 29);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(371, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // lciName
            // 
            this.lciName.Control = this.teName;
            this.lciName.CustomizationFormText = "Name";
            this.lciName.Location = new System.Drawing.Point(0, 181);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(392, 31);
            this.lciName.Text = "Name";
            this.lciName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciName.TextSize = new System.Drawing.Size(104, 20);
            // 
            // sepHeader
            // 
            this.sepHeader.CustomizationFormText = "simpleSeparator3";
            this.sepHeader.Location = new System.Drawing.Point(0, 13);
            this.sepHeader.Name = "sepHeader";
            this.sepHeader.Size = new System.Drawing.Size(392, 2);
            this.sepHeader.Text = "sepHeader";
            // 
            // lciDeviceIDHint
            // 
            this.lciDeviceIDHint.Control = this.cbDeviceIDHint;
            this.lciDeviceIDHint.CustomizationFormText = "layoutControlItem12";
            this.lciDeviceIDHint.Location = new System.Drawing.Point(240, 214);
            this.lciDeviceIDHint.Name = "lciDeviceIDHint";
            this.lciDeviceIDHint.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 3);
            this.lciDeviceIDHint.Size = new System.Drawing.Size(39, 31);
            this.lciDeviceIDHint.Text = "lciDeviceIDHint";
            this.lciDeviceIDHint.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDeviceIDHint.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeviceIDHint.TextToControlDistance = 0;
            this.lciDeviceIDHint.TextVisible = false;
            // 
            // simpleSeparator3
            // 
            this.simpleSeparator3.CustomizationFormText = "simpleSeparator3";
            this.simpleSeparator3.Location = new System.Drawing.Point(0, 245);
            this.simpleSeparator3.Name = "simpleSeparator3";
            this.simpleSeparator3.Size = new System.Drawing.Size(392, 2);
            this.simpleSeparator3.Text = "simpleSeparator3";
            // 
            // simpleSeparator4
            // 
            this.simpleSeparator4.CustomizationFormText = "simpleSeparator4";
            this.simpleSeparator4.Location = new System.Drawing.Point(0, 212);
            this.simpleSeparator4.Name = "simpleSeparator4";
            this.simpleSeparator4.Size = new System.Drawing.Size(392, 2);
            this.simpleSeparator4.Text = "simpleSeparator4";
            // 
            // lciDevSeries
            // 
            this.lciDevSeries.Control = this.icbDevSeries;
            this.lciDevSeries.CustomizationFormText = "Series";
            this.lciDevSeries.Location = new System.Drawing.Point(88, 44);
            this.lciDevSeries.Name = "lciDevSeries";
            this.lciDevSeries.Size = new System.Drawing.Size(304, 31);
            this.lciDevSeries.Text = "Series";
            this.lciDevSeries.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDevSeries.TextSize = new System.Drawing.Size(104, 20);
            // 
            // lciModel
            // 
            this.lciModel.Control = this.icbModel;
            this.lciModel.CustomizationFormText = "layoutControlItem1";
            this.lciModel.Location = new System.Drawing.Point(88, 106);
            this.lciModel.Name = "lciModel";
            this.lciModel.Size = new System.Drawing.Size(304, 31);
            this.lciModel.Text = "Model (CM Type)";
            this.lciModel.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciModel.TextSize = new System.Drawing.Size(104, 20);
            // 
            // lciSubfunctionality
            // 
            this.lciSubfunctionality.Control = this.icbSubFunctionality;
            this.lciSubfunctionality.CustomizationFormText = "Subfunctionality";
            this.lciSubfunctionality.Location = new System.Drawing.Point(88, 137);
            this.lciSubfunctionality.Name = "lciSubfunctionality";
            this.lciSubfunctionality.Size = new System.Drawing.Size(304, 31);
            this.lciSubfunctionality.Text = "Subfunctionality";
            this.lciSubfunctionality.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSubfunctionality.TextSize = new System.Drawing.Size(104, 20);
            // 
            // lciFunctionality
            // 
            this.lciFunctionality.Control = this.icbFunctionality;
            this.lciFunctionality.CustomizationFormText = "Recloser type";
            this.lciFunctionality.Location = new System.Drawing.Point(88, 75);
            this.lciFunctionality.Name = "lciFunctionality";
            this.lciFunctionality.Size = new System.Drawing.Size(304, 31);
            this.lciFunctionality.Text = "Functionality";
            this.lciFunctionality.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFunctionality.TextSize = new System.Drawing.Size(104, 20);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lCMDescription;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(88, 168);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(304, 11);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 632);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(210, 36);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciAutodetectDeviceId
            // 
            this.lciAutodetectDeviceId.Control = this.ceAutodetectDeviceId;
            this.lciAutodetectDeviceId.CustomizationFormText = "layoutControlItem6";
            this.lciAutodetectDeviceId.Location = new System.Drawing.Point(279, 214);
            this.lciAutodetectDeviceId.Name = "lciAutodetectDeviceId";
            this.lciAutodetectDeviceId.Size = new System.Drawing.Size(113, 31);
            this.lciAutodetectDeviceId.Text = " ";
            this.lciAutodetectDeviceId.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciAutodetectDeviceId.TextSize = new System.Drawing.Size(0, 0);
            this.lciAutodetectDeviceId.TextToControlDistance = 0;
            this.lciAutodetectDeviceId.TextVisible = false;
            // 
            // simpleSeparator5
            // 
            this.simpleSeparator5.CustomizationFormText = "simpleSeparator5";
            this.simpleSeparator5.Location = new System.Drawing.Point(0, 630);
            this.simpleSeparator5.Name = "simpleSeparator5";
            this.simpleSeparator5.Size = new System.Drawing.Size(392, 2);
            this.simpleSeparator5.Text = "simpleSeparator5";
            // 
            // lciProgress
            // 
            this.lciProgress.Control = this.progressBarControl1;
            this.lciProgress.CustomizationFormText = "lciProgress";
            this.lciProgress.Location = new System.Drawing.Point(0, 607);
            this.lciProgress.Name = "lciProgress";
            this.lciProgress.Size = new System.Drawing.Size(392, 23);
            this.lciProgress.Text = "lciProgress";
            this.lciProgress.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciProgress.TextSize = new System.Drawing.Size(0, 0);
            this.lciProgress.TextToControlDistance = 0;
            this.lciProgress.TextVisible = false;
            this.lciProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciWarning
            // 
            this.lciWarning.Control = this.llWarning;
            this.lciWarning.CustomizationFormText = "lciWarning";
            this.lciWarning.Location = new System.Drawing.Point(0, 15);
            this.lciWarning.Name = "lciWarning";
            this.lciWarning.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciWarning.Size = new System.Drawing.Size(392, 29);
            this.lciWarning.Text = "lciWarning";
            this.lciWarning.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciWarning.TextSize = new System.Drawing.Size(0, 0);
            this.lciWarning.TextToControlDistance = 0;
            this.lciWarning.TextVisible = false;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // frmRecloserEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(394, 670);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, "62");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRecloserEditor";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRecloserEditor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSubFunctionality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFwVer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peRecloserImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbFunctionality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbDevSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRatedFreq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRateVoltage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAutodetectDeviceId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInheritedProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRatedVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRatedFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRecloserImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeviceID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFwVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeederSelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeederHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sepHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeviceIDHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSubfunctionality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFunctionality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAutodetectDeviceId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private OBDETO.UI.MyMemoEdit meDescription;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgInheritedProps;
        private DevExpress.XtraEditors.TextEdit teDeviceID;
        private DevExpress.XtraEditors.CheckEdit ceAutodetectDeviceId;
        private DevExpress.XtraEditors.TextEdit teRateVoltage;
        private DevExpress.XtraLayout.LayoutControlItem lciRatedVoltage;
        private DevExpress.XtraEditors.TextEdit teRatedFreq;
        private DevExpress.XtraLayout.LayoutControlItem lciRatedFreq;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbDevSeries;
        private DevExpress.XtraLayout.LayoutControlItem lciDevSeries;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbFunctionality;
        private DevExpress.XtraLayout.LayoutControlItem lciFunctionality;
        private DevExpress.XtraEditors.PictureEdit peRecloserImage;
        private DevExpress.XtraLayout.LayoutControlItem lciRecloserImage;
        private DevExpress.XtraLayout.LayoutControlItem lciDeviceID;
        private DevExpress.XtraLayout.LayoutControlItem lciAutodetectDeviceId;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.SimpleButton bOK;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciOK;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit teFwVer;
        private DevExpress.XtraLayout.LayoutControlItem lciFwVer;
        private DevExpress.XtraEditors.LabelControl lHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciHeader;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private OBDETO.UI.ctrlNodeSelector ctrlNodeSelector1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeederSelector;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.LabelControl lFeederHint;
        private DevExpress.XtraLayout.LayoutControlItem lciFeederHint;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator sepHeader;
        private DevExpress.XtraEditors.CheckButton cbDeviceIDHint;
        private DevExpress.XtraLayout.LayoutControlItem lciDeviceIDHint;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator4;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbModel;
        private DevExpress.XtraLayout.LayoutControlItem lciModel;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSubFunctionality;
        private DevExpress.XtraLayout.LayoutControlItem lciSubfunctionality;
        private DevExpress.XtraEditors.LabelControl lCMDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraEditors.LabelControl llWarning;
        private DevExpress.XtraLayout.LayoutControlItem lciWarning;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator5;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraLayout.LayoutControlItem lciProgress;
        private System.ComponentModel.BackgroundWorker worker;
    }
}
