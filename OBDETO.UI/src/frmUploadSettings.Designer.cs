namespace OBDETO.UI
{
    partial class frmUploadSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUploadSettings));
            this.bsBlocks = new System.Windows.Forms.BindingSource(this.components);
            this.imgsSettingTypes = new System.Windows.Forms.ImageList(this.components);
            this.imagesColumns = new DevExpress.Utils.ImageCollection(this.components);
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ceConfirm = new DevExpress.XtraEditors.CheckEdit();
            this.lHeader = new DevExpress.XtraEditors.LabelControl();
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.lMessage = new DevExpress.XtraEditors.LabelControl();
            this.tlBlocks = new MyTreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLevel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colErrorsCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNotAsCMCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBlocks = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciConfirm = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.bsBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceConfirm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConfirm)).BeginInit();
            this.SuspendLayout();
            // 
            // bsBlocks
            // 
            this.bsBlocks.DataSource = typeof(OBDETO.AllDevices.Base.vBlock);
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
            this.imgsSettingTypes.Images.SetKeyName(8, "EnergyMeterSettings.png");
            // 
            // imagesColumns
            // 
            this.imagesColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imagesColumns.ImageStream")));
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.ceConfirm);
            this.layoutControl1.Controls.Add(this.lHeader);
            this.layoutControl1.Controls.Add(this.bOK);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Controls.Add(this.progressBarControl1);
            this.layoutControl1.Controls.Add(this.lMessage);
            this.layoutControl1.Controls.Add(this.tlBlocks);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(645, 515);
            this.layoutControl1.TabIndex = 13;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ceConfirm
            // 
            this.ceConfirm.Location = new System.Drawing.Point(7, 421);
            this.ceConfirm.Name = "ceConfirm";
            this.ceConfirm.Properties.AllowHtmlString = true;
            this.ceConfirm.Properties.AutoHeight = false;
            this.ceConfirm.Properties.Caption = "<b>Yes</b>, i understand the risk";
            this.ceConfirm.Size = new System.Drawing.Size(632, 25);
            this.ceConfirm.StyleController = this.layoutControl1;
            this.ceConfirm.TabIndex = 14;
            this.ceConfirm.CheckedChanged += new System.EventHandler(this.ceIUnderstandRisk_CheckedChanged);
            // 
            // lHeader
            // 
            this.lHeader.AllowHtmlString = true;
            this.lHeader.Appearance.BackColor = System.Drawing.Color.White;
            this.lHeader.Appearance.Image = global::OBDETO.UI.Properties.Resources.write_to_rc5;
            this.lHeader.Appearance.Options.UseBackColor = true;
            this.lHeader.Appearance.Options.UseImage = true;
            this.lHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lHeader.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lHeader.Location = new System.Drawing.Point(2, 2);
            this.lHeader.Name = "lHeader";
            this.lHeader.Padding = new System.Windows.Forms.Padding(5);
            this.lHeader.Size = new System.Drawing.Size(642, 46);
            this.lHeader.StyleController = this.layoutControl1;
            this.lHeader.TabIndex = 14;
            this.lHeader.Text = "<size=+2><b>Write settings to device</b></size><br/>\r\nSelect settings to write\r\n";
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(438, 485);
            this.bOK.MaximumSize = new System.Drawing.Size(0, 24);
            this.bOK.MinimumSize = new System.Drawing.Size(90, 24);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(90, 24);
            this.bOK.StyleController = this.layoutControl1;
            this.bOK.TabIndex = 13;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(539, 485);
            this.bCancel.MaximumSize = new System.Drawing.Size(0, 24);
            this.bCancel.MinimumSize = new System.Drawing.Size(100, 24);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(100, 24);
            this.bCancel.StyleController = this.layoutControl1;
            this.bCancel.TabIndex = 12;
            this.bCancel.Text = "Cancel";
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(7, 458);
            this.progressBarControl1.MaximumSize = new System.Drawing.Size(0, 14);
            this.progressBarControl1.MinimumSize = new System.Drawing.Size(0, 14);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(632, 14);
            this.progressBarControl1.StyleController = this.layoutControl1;
            this.progressBarControl1.TabIndex = 10;
            // 
            // lMessage
            // 
            this.lMessage.AllowHtmlString = true;
            this.lMessage.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lMessage.Appearance.Image = global::OBDETO.UI.Properties.Resources.error_16;
            this.lMessage.Appearance.Options.UseBackColor = true;
            this.lMessage.Appearance.Options.UseImage = true;
            this.lMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lMessage.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lMessage.Location = new System.Drawing.Point(7, 394);
            this.lMessage.Name = "lMessage";
            this.lMessage.Padding = new System.Windows.Forms.Padding(3);
            this.lMessage.Size = new System.Drawing.Size(632, 26);
            this.lMessage.StyleController = this.layoutControl1;
            this.lMessage.TabIndex = 11;
            this.lMessage.Text = "Settings error";
            // 
            // tlBlocks
            // 
            this.tlBlocks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colLevel,
            this.colErrorsCount,
            this.colNotAsCMCount});
            this.tlBlocks.ColumnsImageList = this.imagesColumns;
            this.tlBlocks.CustomizationFormBounds = new System.Drawing.Rectangle(90, 626, 216, 180);
            this.tlBlocks.DataSource = this.bsBlocks;
            this.tlBlocks.KeyFieldName = "Id";
            this.tlBlocks.Location = new System.Drawing.Point(7, 57);
            this.tlBlocks.Name = "tlBlocks";
            this.tlBlocks.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlBlocks.OptionsBehavior.AutoPopulateColumns = false;
            this.tlBlocks.OptionsBehavior.Editable = false;
            this.tlBlocks.OptionsBehavior.ResizeNodes = false;
            this.tlBlocks.OptionsMenu.EnableColumnMenu = false;
            this.tlBlocks.OptionsMenu.EnableFooterMenu = false;
            this.tlBlocks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlBlocks.OptionsView.EnableAppearanceEvenRow = true;
            this.tlBlocks.OptionsView.EnableAppearanceOddRow = true;
            this.tlBlocks.OptionsView.ShowCheckBoxes = true;
            this.tlBlocks.OptionsView.ShowFocusedFrame = false;
            this.tlBlocks.OptionsView.ShowHorzLines = false;
            this.tlBlocks.OptionsView.ShowIndentAsRowStyle = true;
            this.tlBlocks.OptionsView.ShowIndicator = false;
            this.tlBlocks.OptionsView.ShowVertLines = false;
            this.tlBlocks.ParentFieldName = "ParentId";
            this.tlBlocks.SelectImageList = this.imgsSettingTypes;
            this.tlBlocks.Size = new System.Drawing.Size(632, 326);
            this.tlBlocks.TabIndex = 9;
            this.tlBlocks.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tlBlocks_GetSelectImage);
            this.tlBlocks.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tlBlocks_NodeCellStyle);
            this.tlBlocks.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.tlBlocks_GetNodeDisplayValue);
            this.tlBlocks.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlBlocks_AfterCheckNode);
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 51;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowSort = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 63;
            // 
            // colLevel
            // 
            this.colLevel.Caption = "Level";
            this.colLevel.FieldName = "Level";
            this.colLevel.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLevel.Name = "colLevel";
            // 
            // colErrorsCount
            // 
            this.colErrorsCount.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold);
            this.colErrorsCount.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colErrorsCount.AppearanceCell.Options.UseFont = true;
            this.colErrorsCount.AppearanceCell.Options.UseForeColor = true;
            this.colErrorsCount.AppearanceCell.Options.UseTextOptions = true;
            this.colErrorsCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colErrorsCount.Caption = "Errors";
            this.colErrorsCount.FieldName = "ErrorsCount";
            this.colErrorsCount.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colErrorsCount.ImageIndex = 1;
            this.colErrorsCount.MinWidth = 30;
            this.colErrorsCount.Name = "colErrorsCount";
            this.colErrorsCount.OptionsColumn.AllowEdit = false;
            this.colErrorsCount.OptionsColumn.AllowFocus = false;
            this.colErrorsCount.OptionsColumn.AllowMove = false;
            this.colErrorsCount.OptionsColumn.AllowSort = false;
            this.colErrorsCount.OptionsColumn.FixedWidth = true;
            this.colErrorsCount.OptionsColumn.ReadOnly = true;
            this.colErrorsCount.Visible = true;
            this.colErrorsCount.VisibleIndex = 1;
            this.colErrorsCount.Width = 30;
            // 
            // colNotAsCMCount
            // 
            this.colNotAsCMCount.AppearanceCell.ForeColor = System.Drawing.Color.Green;
            this.colNotAsCMCount.AppearanceCell.Options.UseForeColor = true;
            this.colNotAsCMCount.AppearanceCell.Options.UseTextOptions = true;
            this.colNotAsCMCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNotAsCMCount.Caption = "Differ than CM";
            this.colNotAsCMCount.FieldName = "DifferFromCMCount";
            this.colNotAsCMCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNotAsCMCount.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colNotAsCMCount.ImageIndex = 2;
            this.colNotAsCMCount.Name = "colNotAsCMCount";
            this.colNotAsCMCount.OptionsColumn.AllowEdit = false;
            this.colNotAsCMCount.OptionsColumn.AllowFocus = false;
            this.colNotAsCMCount.OptionsColumn.AllowMove = false;
            this.colNotAsCMCount.OptionsColumn.AllowSort = false;
            this.colNotAsCMCount.OptionsColumn.FixedWidth = true;
            this.colNotAsCMCount.OptionsColumn.ReadOnly = true;
            this.colNotAsCMCount.Visible = true;
            this.colNotAsCMCount.VisibleIndex = 2;
            this.colNotAsCMCount.Width = 30;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBlocks,
            this.lciProgress,
            this.lciMessage,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.simpleSeparator1,
            this.layoutControlItem3,
            this.simpleSeparator2,
            this.lciConfirm});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(645, 515);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciBlocks
            // 
            this.lciBlocks.Control = this.tlBlocks;
            this.lciBlocks.CustomizationFormText = "lciBlocks";
            this.lciBlocks.Location = new System.Drawing.Point(0, 50);
            this.lciBlocks.Name = "lciBlocks";
            this.lciBlocks.Size = new System.Drawing.Size(643, 337);
            this.lciBlocks.Text = "lciBlocks";
            this.lciBlocks.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciBlocks.TextSize = new System.Drawing.Size(0, 0);
            this.lciBlocks.TextToControlDistance = 0;
            this.lciBlocks.TextVisible = false;
            // 
            // lciProgress
            // 
            this.lciProgress.Control = this.progressBarControl1;
            this.lciProgress.CustomizationFormText = "lciProgress";
            this.lciProgress.Location = new System.Drawing.Point(0, 455);
            this.lciProgress.Name = "lciProgress";
            this.lciProgress.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 5);
            this.lciProgress.Size = new System.Drawing.Size(643, 21);
            this.lciProgress.Text = "lciProgress";
            this.lciProgress.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciProgress.TextSize = new System.Drawing.Size(0, 0);
            this.lciProgress.TextToControlDistance = 0;
            this.lciProgress.TextVisible = false;
            // 
            // lciMessage
            // 
            this.lciMessage.Control = this.lMessage;
            this.lciMessage.CustomizationFormText = "lciMessage";
            this.lciMessage.Location = new System.Drawing.Point(0, 387);
            this.lciMessage.Name = "lciMessage";
            this.lciMessage.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 0);
            this.lciMessage.Size = new System.Drawing.Size(643, 32);
            this.lciMessage.Text = "lciMessage";
            this.lciMessage.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciMessage.TextSize = new System.Drawing.Size(0, 0);
            this.lciMessage.TextToControlDistance = 0;
            this.lciMessage.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.bCancel;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(532, 478);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(111, 35);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.bOK;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(431, 478);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(101, 35);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 478);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(431, 35);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 476);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(643, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lHeader;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 1);
            this.layoutControlItem3.Size = new System.Drawing.Size(643, 48);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 48);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(643, 2);
            this.simpleSeparator2.Text = "simpleSeparator2";
            // 
            // lciConfirm
            // 
            this.lciConfirm.Control = this.ceConfirm;
            this.lciConfirm.CustomizationFormText = "layoutControlItem5";
            this.lciConfirm.Location = new System.Drawing.Point(0, 419);
            this.lciConfirm.MaxSize = new System.Drawing.Size(0, 36);
            this.lciConfirm.MinSize = new System.Drawing.Size(158, 36);
            this.lciConfirm.Name = "lciConfirm";
            this.lciConfirm.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 10);
            this.lciConfirm.Size = new System.Drawing.Size(643, 36);
            this.lciConfirm.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciConfirm.Text = "lciConfirm";
            this.lciConfirm.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciConfirm.TextSize = new System.Drawing.Size(0, 0);
            this.lciConfirm.TextToControlDistance = 0;
            this.lciConfirm.TextVisible = false;
            // 
            // frmUploadSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(645, 515);
            this.Controls.Add(this.layoutControl1);
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, "18");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 500);
            this.Name = "frmUploadSettings";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upload settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_FormClosing);
            this.Shown += new System.EventHandler(this.frm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bsBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceConfirm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConfirm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsBlocks;
        private System.Windows.Forms.ImageList imgsSettingTypes;
        private DevExpress.Utils.ImageCollection imagesColumns;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLevel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colErrorsCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNotAsCMCount;
        private System.ComponentModel.BackgroundWorker worker;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.LabelControl lMessage;
        private MyTreeList tlBlocks;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciBlocks;
        private DevExpress.XtraLayout.LayoutControlItem lciProgress;
        private DevExpress.XtraLayout.LayoutControlItem lciMessage;
        private DevExpress.XtraEditors.SimpleButton bOK;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.LabelControl lHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraEditors.CheckEdit ceConfirm;
        private DevExpress.XtraLayout.LayoutControlItem lciConfirm;
    }
}
