namespace VeltaRio.Forms {
    partial class frmRC5LinuxUpdate {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRC5LinuxUpdate));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lHostIPDescription = new DevExpress.XtraEditors.LabelControl();
            this.lLinuxPackVer = new DevExpress.XtraEditors.LabelControl();
            this.bBrowseLog = new DevExpress.XtraEditors.SimpleButton();
            this.beHost = new DevExpress.XtraEditors.ButtonEdit();
            this.bePackPath = new DevExpress.XtraEditors.ButtonEdit();
            this.beDeviceId = new DevExpress.XtraEditors.ButtonEdit();
            this.memoLog = new DevExpress.XtraEditors.MemoEdit();
            this.gcStep = new DevExpress.XtraGrid.GridControl();
            this.bsStep = new System.Windows.Forms.BindingSource(this.components);
            this.gvStep = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colElapsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStateImg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoStateImg = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoPercent = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repoEmpty2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.lFinalMessage = new DevExpress.XtraEditors.LabelControl();
            this.bClose = new DevExpress.XtraEditors.SimpleButton();
            this.bStartCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lTotalElapsed = new DevExpress.XtraEditors.LabelControl();
            this.progressStep = new DevExpress.XtraEditors.ProgressBarControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciStartCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcgCurStepInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTotalElapsed = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSteps = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.lciLog = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeviceId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFinalMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciShowLog = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHost = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgLinuxPack = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPackPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.wrkUpdate = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePackPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeviceId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoStateImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoEmpty2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCurStepInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTotalElapsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSteps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeviceId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFinalMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShowLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLinuxPack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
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
            this.layoutControl1.Controls.Add(this.lHostIPDescription);
            this.layoutControl1.Controls.Add(this.lLinuxPackVer);
            this.layoutControl1.Controls.Add(this.bBrowseLog);
            this.layoutControl1.Controls.Add(this.beHost);
            this.layoutControl1.Controls.Add(this.bePackPath);
            this.layoutControl1.Controls.Add(this.beDeviceId);
            this.layoutControl1.Controls.Add(this.memoLog);
            this.layoutControl1.Controls.Add(this.gcStep);
            this.layoutControl1.Controls.Add(this.lFinalMessage);
            this.layoutControl1.Controls.Add(this.bClose);
            this.layoutControl1.Controls.Add(this.bStartCancel);
            this.layoutControl1.Controls.Add(this.lTotalElapsed);
            this.layoutControl1.Controls.Add(this.progressStep);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(624, 534);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lHostIPDescription
            // 
            this.lHostIPDescription.AllowHtmlString = true;
            this.lHostIPDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lHostIPDescription.Location = new System.Drawing.Point(58, 61);
            this.lHostIPDescription.Name = "lHostIPDescription";
            this.lHostIPDescription.Size = new System.Drawing.Size(560, 14);
            this.lHostIPDescription.StyleController = this.layoutControl1;
            this.lHostIPDescription.TabIndex = 26;
            this.lHostIPDescription.Text = "description";
            // 
            // lLinuxPackVer
            // 
            this.lLinuxPackVer.AllowHtmlString = true;
            this.lLinuxPackVer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lLinuxPackVer.Location = new System.Drawing.Point(555, 112);
            this.lLinuxPackVer.MaximumSize = new System.Drawing.Size(60, 0);
            this.lLinuxPackVer.MinimumSize = new System.Drawing.Size(60, 0);
            this.lLinuxPackVer.Name = "lLinuxPackVer";
            this.lLinuxPackVer.Padding = new System.Windows.Forms.Padding(3);
            this.lLinuxPackVer.Size = new System.Drawing.Size(60, 25);
            this.lLinuxPackVer.StyleController = this.layoutControl1;
            this.lLinuxPackVer.TabIndex = 25;
            // 
            // bBrowseLog
            // 
            this.bBrowseLog.Location = new System.Drawing.Point(7, 503);
            this.bBrowseLog.MinimumSize = new System.Drawing.Size(70, 25);
            this.bBrowseLog.Name = "bBrowseLog";
            this.bBrowseLog.Size = new System.Drawing.Size(70, 25);
            this.bBrowseLog.StyleController = this.layoutControl1;
            this.bBrowseLog.TabIndex = 6;
            this.bBrowseLog.Text = "Logs";
            this.bBrowseLog.Click += new System.EventHandler(this.bShowLogFile_Click);
            // 
            // beHost
            // 
            this.beHost.Location = new System.Drawing.Point(58, 38);
            this.beHost.MaximumSize = new System.Drawing.Size(200, 20);
            this.beHost.MinimumSize = new System.Drawing.Size(200, 20);
            this.beHost.Name = "beHost";
            this.beHost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beHost.Properties.Mask.EditMask = "([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]" +
                "|2[0-4][0-9]|25[0-5])){3}";
            this.beHost.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beHost.Properties.Mask.SaveLiteral = false;
            this.beHost.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.beHost.Size = new System.Drawing.Size(200, 20);
            this.beHost.StyleController = this.layoutControl1;
            this.beHost.TabIndex = 2;
            this.beHost.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beHost_ButtonClick);
            this.beHost.EditValueChanged += new System.EventHandler(this.beHost_EditValueChanged);
            // 
            // bePackPath
            // 
            this.bePackPath.Location = new System.Drawing.Point(10, 112);
            this.bePackPath.MaximumSize = new System.Drawing.Size(0, 25);
            this.bePackPath.MinimumSize = new System.Drawing.Size(0, 25);
            this.bePackPath.Name = "bePackPath";
            this.bePackPath.Properties.AutoHeight = false;
            this.bePackPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 30, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.bePackPath.Size = new System.Drawing.Size(534, 25);
            this.bePackPath.StyleController = this.layoutControl1;
            this.bePackPath.TabIndex = 3;
            this.bePackPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bePackPath_ButtonClick);
            this.bePackPath.EditValueChanged += new System.EventHandler(this.bePackPath_EditValueChanged);
            // 
            // beDeviceId
            // 
            this.beDeviceId.Location = new System.Drawing.Point(58, 7);
            this.beDeviceId.MaximumSize = new System.Drawing.Size(200, 20);
            this.beDeviceId.MinimumSize = new System.Drawing.Size(0, 20);
            this.beDeviceId.Name = "beDeviceId";
            this.beDeviceId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Choose", 30, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beDeviceId.Properties.Mask.EditMask = "\\d+";
            this.beDeviceId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDeviceId.Size = new System.Drawing.Size(200, 20);
            this.beDeviceId.StyleController = this.layoutControl1;
            this.beDeviceId.TabIndex = 1;
            this.beDeviceId.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beDeviceId_ButtonClick);
            this.beDeviceId.EditValueChanged += new System.EventHandler(this.beDeviceId_EditValueChanged);
            // 
            // memoLog
            // 
            this.memoLog.Location = new System.Drawing.Point(7, 430);
            this.memoLog.MinimumSize = new System.Drawing.Size(0, 60);
            this.memoLog.Name = "memoLog";
            this.memoLog.Properties.ReadOnly = true;
            this.memoLog.Size = new System.Drawing.Size(611, 60);
            this.memoLog.StyleController = this.layoutControl1;
            this.memoLog.TabIndex = 18;
            this.memoLog.TabStop = false;
            // 
            // gcStep
            // 
            this.gcStep.DataSource = this.bsStep;
            this.gcStep.Location = new System.Drawing.Point(7, 258);
            this.gcStep.MainView = this.gvStep;
            this.gcStep.MinimumSize = new System.Drawing.Size(0, 150);
            this.gcStep.Name = "gcStep";
            this.gcStep.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoPercent,
            this.repoStateImg,
            this.repoEmpty2});
            this.gcStep.Size = new System.Drawing.Size(611, 155);
            this.gcStep.TabIndex = 8;
            this.gcStep.TabStop = false;
            this.gcStep.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStep});
            // 
            // bsStep
            // 
            this.bsStep.DataSource = typeof(VeltaRio.FwUploadStep);
            // 
            // gvStep
            // 
            this.gvStep.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.gvStep.Appearance.Empty.Options.UseBackColor = true;
            this.gvStep.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.gvStep.Appearance.Row.Options.UseBackColor = true;
            this.gvStep.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colElapsed,
            this.colStateImg,
            this.colPercent});
            this.gvStep.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvStep.GridControl = this.gcStep;
            this.gvStep.Name = "gvStep";
            this.gvStep.OptionsBehavior.AutoPopulateColumns = false;
            this.gvStep.OptionsBehavior.Editable = false;
            this.gvStep.OptionsCustomization.AllowColumnMoving = false;
            this.gvStep.OptionsCustomization.AllowColumnResizing = false;
            this.gvStep.OptionsCustomization.AllowFilter = false;
            this.gvStep.OptionsCustomization.AllowGroup = false;
            this.gvStep.OptionsCustomization.AllowSort = false;
            this.gvStep.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvStep.OptionsFilter.AllowFilterEditor = false;
            this.gvStep.OptionsFilter.AllowMRUFilterList = false;
            this.gvStep.OptionsMenu.EnableColumnMenu = false;
            this.gvStep.OptionsMenu.EnableFooterMenu = false;
            this.gvStep.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvStep.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvStep.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvStep.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.gvStep.OptionsView.ShowDetailButtons = false;
            this.gvStep.OptionsView.ShowGroupPanel = false;
            this.gvStep.OptionsView.ShowHorzLines = false;
            this.gvStep.OptionsView.ShowIndicator = false;
            this.gvStep.OptionsView.ShowPreviewLines = false;
            this.gvStep.OptionsView.ShowVertLines = false;
            this.gvStep.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvStep_CustomRowCellEdit);
            this.gvStep.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvStep_CustomColumnDisplayText);
            // 
            // colName
            // 
            this.colName.Caption = "Operation";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 311;
            // 
            // colElapsed
            // 
            this.colElapsed.Caption = "Elapsed";
            this.colElapsed.FieldName = "Elapsed";
            this.colElapsed.Name = "colElapsed";
            this.colElapsed.OptionsColumn.FixedWidth = true;
            this.colElapsed.Visible = true;
            this.colElapsed.VisibleIndex = 3;
            this.colElapsed.Width = 80;
            // 
            // colStateImg
            // 
            this.colStateImg.Caption = "State";
            this.colStateImg.ColumnEdit = this.repoStateImg;
            this.colStateImg.FieldName = "StateImg";
            this.colStateImg.Name = "colStateImg";
            this.colStateImg.OptionsColumn.FixedWidth = true;
            this.colStateImg.Visible = true;
            this.colStateImg.VisibleIndex = 0;
            this.colStateImg.Width = 40;
            // 
            // repoStateImg
            // 
            this.repoStateImg.AllowFocused = false;
            this.repoStateImg.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoStateImg.Name = "repoStateImg";
            this.repoStateImg.NullText = " ";
            this.repoStateImg.ReadOnly = true;
            this.repoStateImg.ShowMenu = false;
            this.repoStateImg.UseParentBackground = true;
            // 
            // colPercent
            // 
            this.colPercent.Caption = "%";
            this.colPercent.ColumnEdit = this.repoPercent;
            this.colPercent.FieldName = "Percent";
            this.colPercent.Name = "colPercent";
            this.colPercent.Visible = true;
            this.colPercent.VisibleIndex = 2;
            // 
            // repoPercent
            // 
            this.repoPercent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repoPercent.Name = "repoPercent";
            this.repoPercent.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.repoPercent.ShowTitle = true;
            // 
            // repoEmpty2
            // 
            this.repoEmpty2.AllowFocused = false;
            this.repoEmpty2.AutoHeight = false;
            this.repoEmpty2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoEmpty2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.repoEmpty2.Name = "repoEmpty2";
            this.repoEmpty2.ReadOnly = true;
            this.repoEmpty2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // lFinalMessage
            // 
            this.lFinalMessage.AllowHtmlString = true;
            this.lFinalMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lFinalMessage.Location = new System.Drawing.Point(7, 151);
            this.lFinalMessage.Name = "lFinalMessage";
            this.lFinalMessage.Padding = new System.Windows.Forms.Padding(10);
            this.lFinalMessage.Size = new System.Drawing.Size(611, 41);
            this.lFinalMessage.StyleController = this.layoutControl1;
            this.lFinalMessage.TabIndex = 0;
            this.lFinalMessage.Text = "<size=+4>COMMS updated</size>\r\n";
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(518, 503);
            this.bClose.MaximumSize = new System.Drawing.Size(100, 25);
            this.bClose.MinimumSize = new System.Drawing.Size(100, 25);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(100, 25);
            this.bClose.StyleController = this.layoutControl1;
            this.bClose.TabIndex = 5;
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // bStartCancel
            // 
            this.bStartCancel.Location = new System.Drawing.Point(407, 503);
            this.bStartCancel.MaximumSize = new System.Drawing.Size(100, 25);
            this.bStartCancel.MinimumSize = new System.Drawing.Size(100, 25);
            this.bStartCancel.Name = "bStartCancel";
            this.bStartCancel.Size = new System.Drawing.Size(100, 25);
            this.bStartCancel.StyleController = this.layoutControl1;
            this.bStartCancel.TabIndex = 4;
            this.bStartCancel.Text = "Start/Cancel";
            this.bStartCancel.Click += new System.EventHandler(this.bStartCancel_Click);
            // 
            // lTotalElapsed
            // 
            this.lTotalElapsed.Location = new System.Drawing.Point(571, 224);
            this.lTotalElapsed.Name = "lTotalElapsed";
            this.lTotalElapsed.Size = new System.Drawing.Size(44, 20);
            this.lTotalElapsed.StyleController = this.layoutControl1;
            this.lTotalElapsed.TabIndex = 10;
            this.lTotalElapsed.Text = "00:00";
            // 
            // progressStep
            // 
            this.progressStep.Location = new System.Drawing.Point(10, 224);
            this.progressStep.Name = "progressStep";
            this.progressStep.Properties.ShowTitle = true;
            this.progressStep.Size = new System.Drawing.Size(550, 20);
            this.progressStep.StyleController = this.layoutControl1;
            this.progressStep.TabIndex = 7;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciStartCancel,
            this.emptySpaceItem2,
            this.lciClose,
            this.simpleSeparator1,
            this.lcgCurStepInfo,
            this.lciSteps,
            this.splitterItem1,
            this.lciLog,
            this.lciDeviceId,
            this.lciFinalMessage,
            this.lciShowLog,
            this.lciHost,
            this.lcgLinuxPack,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(624, 534);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciStartCancel
            // 
            this.lciStartCancel.Control = this.bStartCancel;
            this.lciStartCancel.CustomizationFormText = "layoutControlItem7";
            this.lciStartCancel.Location = new System.Drawing.Point(400, 496);
            this.lciStartCancel.Name = "lciStartCancel";
            this.lciStartCancel.Size = new System.Drawing.Size(111, 36);
            this.lciStartCancel.Text = "lciStartCancel";
            this.lciStartCancel.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciStartCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciStartCancel.TextToControlDistance = 0;
            this.lciStartCancel.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(81, 496);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(319, 36);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciClose
            // 
            this.lciClose.Control = this.bClose;
            this.lciClose.CustomizationFormText = "layoutControlItem1";
            this.lciClose.Location = new System.Drawing.Point(511, 496);
            this.lciClose.Name = "lciClose";
            this.lciClose.Size = new System.Drawing.Size(111, 36);
            this.lciClose.Text = "lciClose";
            this.lciClose.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciClose.TextSize = new System.Drawing.Size(0, 0);
            this.lciClose.TextToControlDistance = 0;
            this.lciClose.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 494);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(622, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // lcgCurStepInfo
            // 
            this.lcgCurStepInfo.CustomizationFormText = "CurStepInfo";
            this.lcgCurStepInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciProgress,
            this.lciTotalElapsed});
            this.lcgCurStepInfo.Location = new System.Drawing.Point(0, 196);
            this.lcgCurStepInfo.Name = "lcgCurStepInfo";
            this.lcgCurStepInfo.Size = new System.Drawing.Size(622, 55);
            this.lcgCurStepInfo.Text = "CurStepInfo";
            // 
            // lciProgress
            // 
            this.lciProgress.Control = this.progressStep;
            this.lciProgress.CustomizationFormText = "Progress";
            this.lciProgress.Location = new System.Drawing.Point(0, 0);
            this.lciProgress.MaxSize = new System.Drawing.Size(0, 31);
            this.lciProgress.MinSize = new System.Drawing.Size(61, 31);
            this.lciProgress.Name = "lciProgress";
            this.lciProgress.Size = new System.Drawing.Size(561, 31);
            this.lciProgress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciProgress.Text = " ";
            this.lciProgress.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciProgress.TextSize = new System.Drawing.Size(0, 0);
            this.lciProgress.TextToControlDistance = 0;
            this.lciProgress.TextVisible = false;
            // 
            // lciTotalElapsed
            // 
            this.lciTotalElapsed.Control = this.lTotalElapsed;
            this.lciTotalElapsed.ControlAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.lciTotalElapsed.CustomizationFormText = "lciElapsed";
            this.lciTotalElapsed.Location = new System.Drawing.Point(561, 0);
            this.lciTotalElapsed.MinSize = new System.Drawing.Size(39, 24);
            this.lciTotalElapsed.Name = "lciTotalElapsed";
            this.lciTotalElapsed.Size = new System.Drawing.Size(55, 31);
            this.lciTotalElapsed.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciTotalElapsed.Text = "lciTotalElapsed";
            this.lciTotalElapsed.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciTotalElapsed.TextSize = new System.Drawing.Size(0, 0);
            this.lciTotalElapsed.TextToControlDistance = 0;
            this.lciTotalElapsed.TextVisible = false;
            // 
            // lciSteps
            // 
            this.lciSteps.Control = this.gcStep;
            this.lciSteps.CustomizationFormText = "layoutControlItem2";
            this.lciSteps.Location = new System.Drawing.Point(0, 251);
            this.lciSteps.Name = "lciSteps";
            this.lciSteps.Size = new System.Drawing.Size(622, 166);
            this.lciSteps.Text = "lciSteps";
            this.lciSteps.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciSteps.TextSize = new System.Drawing.Size(0, 0);
            this.lciSteps.TextToControlDistance = 0;
            this.lciSteps.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(0, 417);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(622, 6);
            // 
            // lciLog
            // 
            this.lciLog.Control = this.memoLog;
            this.lciLog.CustomizationFormText = "lciLog";
            this.lciLog.Location = new System.Drawing.Point(0, 423);
            this.lciLog.Name = "lciLog";
            this.lciLog.Size = new System.Drawing.Size(622, 71);
            this.lciLog.Text = "lciLog";
            this.lciLog.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciLog.TextSize = new System.Drawing.Size(0, 0);
            this.lciLog.TextToControlDistance = 0;
            this.lciLog.TextVisible = false;
            // 
            // lciDeviceId
            // 
            this.lciDeviceId.Control = this.beDeviceId;
            this.lciDeviceId.CustomizationFormText = "Device ID";
            this.lciDeviceId.Location = new System.Drawing.Point(0, 0);
            this.lciDeviceId.Name = "lciDeviceId";
            this.lciDeviceId.Size = new System.Drawing.Size(622, 31);
            this.lciDeviceId.Text = "Device ID";
            this.lciDeviceId.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciDeviceId.TextSize = new System.Drawing.Size(46, 20);
            // 
            // lciFinalMessage
            // 
            this.lciFinalMessage.Control = this.lFinalMessage;
            this.lciFinalMessage.CustomizationFormText = "lciFinalMessage";
            this.lciFinalMessage.Location = new System.Drawing.Point(0, 144);
            this.lciFinalMessage.Name = "lciFinalMessage";
            this.lciFinalMessage.Size = new System.Drawing.Size(622, 52);
            this.lciFinalMessage.Text = "lciFinalMessage";
            this.lciFinalMessage.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciFinalMessage.TextSize = new System.Drawing.Size(0, 0);
            this.lciFinalMessage.TextToControlDistance = 0;
            this.lciFinalMessage.TextVisible = false;
            // 
            // lciShowLog
            // 
            this.lciShowLog.Control = this.bBrowseLog;
            this.lciShowLog.CustomizationFormText = "layoutControlItem6";
            this.lciShowLog.Location = new System.Drawing.Point(0, 496);
            this.lciShowLog.Name = "lciShowLog";
            this.lciShowLog.Size = new System.Drawing.Size(81, 36);
            this.lciShowLog.Text = "lciShowLog";
            this.lciShowLog.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciShowLog.TextSize = new System.Drawing.Size(0, 0);
            this.lciShowLog.TextToControlDistance = 0;
            this.lciShowLog.TextVisible = false;
            // 
            // lciHost
            // 
            this.lciHost.Control = this.beHost;
            this.lciHost.CustomizationFormText = "Host IP";
            this.lciHost.Location = new System.Drawing.Point(0, 31);
            this.lciHost.Name = "lciHost";
            this.lciHost.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 2);
            this.lciHost.Size = new System.Drawing.Size(622, 28);
            this.lciHost.Text = "IP";
            this.lciHost.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciHost.TextSize = new System.Drawing.Size(46, 20);
            // 
            // lcgLinuxPack
            // 
            this.lcgLinuxPack.CustomizationFormText = "Firmware";
            this.lcgLinuxPack.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPackPath,
            this.layoutControlItem1});
            this.lcgLinuxPack.Location = new System.Drawing.Point(0, 84);
            this.lcgLinuxPack.Name = "lcgLinuxPack";
            this.lcgLinuxPack.Size = new System.Drawing.Size(622, 60);
            this.lcgLinuxPack.Text = "Firmware";
            // 
            // lciPackPath
            // 
            this.lciPackPath.Control = this.bePackPath;
            this.lciPackPath.CustomizationFormText = "Package path";
            this.lciPackPath.Location = new System.Drawing.Point(0, 0);
            this.lciPackPath.Name = "lciPackPath";
            this.lciPackPath.Size = new System.Drawing.Size(545, 36);
            this.lciPackPath.Text = "File path";
            this.lciPackPath.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciPackPath.TextSize = new System.Drawing.Size(0, 0);
            this.lciPackPath.TextToControlDistance = 0;
            this.lciPackPath.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lLinuxPackVer;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(545, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(71, 36);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lHostIPDescription;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 59);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 10);
            this.layoutControlItem2.Size = new System.Drawing.Size(622, 25);
            this.layoutControlItem2.Text = " ";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(46, 0);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // wrkUpdate
            // 
            this.wrkUpdate.WorkerReportsProgress = true;
            this.wrkUpdate.WorkerSupportsCancellation = true;
            this.wrkUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.wrkUpdate_DoWork);
            this.wrkUpdate.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.wrkUpdate_ProgressChanged);
            this.wrkUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.wrkUpdate_RunWorkerCompleted);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // frmRC5LinuxUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 534);
            this.Controls.Add(this.layoutControl1);
            this.helpProvider1.SetHelpKeyword(this, "6");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "frmRC5LinuxUpdate";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Updating RC5 Comms...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_FormClosing);
            this.Load += new System.EventHandler(this.frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePackPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeviceId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoStateImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoEmpty2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCurStepInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTotalElapsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSteps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeviceId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFinalMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShowLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLinuxPack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ProgressBarControl progressStep;
        private DevExpress.XtraLayout.LayoutControlItem lciProgress;
        private DevExpress.XtraGrid.GridControl gcStep;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStep;
        private System.Windows.Forms.BindingSource bsStep;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repoPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colElapsed;
        private DevExpress.XtraEditors.LabelControl lTotalElapsed;
        private DevExpress.XtraLayout.LayoutControlItem lciTotalElapsed;
        private DevExpress.XtraEditors.SimpleButton bStartCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciStartCancel;
        private DevExpress.XtraGrid.Columns.GridColumn colStateImg;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repoStateImg;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LabelControl lFinalMessage;
        private DevExpress.XtraEditors.SimpleButton bClose;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraGrid.Columns.GridColumn colPercent;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoEmpty2;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCurStepInfo;
        private DevExpress.XtraLayout.LayoutControlItem lciFinalMessage;
        private DevExpress.XtraLayout.LayoutControlItem lciSteps;
        private DevExpress.XtraEditors.MemoEdit memoLog;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciLog;
        private DevExpress.XtraEditors.ButtonEdit bePackPath;
        private DevExpress.XtraEditors.ButtonEdit beDeviceId;
        private DevExpress.XtraLayout.LayoutControlItem lciDeviceId;
        private DevExpress.XtraLayout.LayoutControlItem lciPackPath;
        private DevExpress.XtraEditors.ButtonEdit beHost;
        private DevExpress.XtraLayout.LayoutControlItem lciHost;
        private DevExpress.XtraEditors.SimpleButton bBrowseLog;
        private DevExpress.XtraLayout.LayoutControlItem lciShowLog;
        private System.ComponentModel.BackgroundWorker wrkUpdate;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLinuxPack;
        private DevExpress.XtraEditors.LabelControl lLinuxPackVer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl lHostIPDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
