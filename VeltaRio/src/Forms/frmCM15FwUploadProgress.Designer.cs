namespace VeltaRio.Forms
{
    partial class frmCM15FwUploadProgress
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCM15FwUploadProgress));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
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
            this.lTaskMessage = new DevExpress.XtraEditors.LabelControl();
            this.ctrlFwVerCompare1 = new VeltaRio.Controls.ctrlFwVerCompare();
            this.beCurrentStep = new DevExpress.XtraEditors.ButtonEdit();
            this.bClose = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lTotalElapsed = new DevExpress.XtraEditors.LabelControl();
            this.progressStep = new DevExpress.XtraEditors.ProgressBarControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgCurStepInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciOperation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciElapsed = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFinalMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.wrkConnLogReader = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoStateImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoEmpty2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCurrentStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCurStepInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciElapsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFinalMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.gcStep);
            this.layoutControl1.Controls.Add(this.lTaskMessage);
            this.layoutControl1.Controls.Add(this.ctrlFwVerCompare1);
            this.layoutControl1.Controls.Add(this.beCurrentStep);
            this.layoutControl1.Controls.Add(this.bClose);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Controls.Add(this.lTotalElapsed);
            this.layoutControl1.Controls.Add(this.progressStep);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(534, 460);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gcStep
            // 
            this.gcStep.DataSource = this.bsStep;
            this.gcStep.Location = new System.Drawing.Point(7, 345);
            this.gcStep.MainView = this.gvStep;
            this.gcStep.Name = "gcStep";
            this.gcStep.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoPercent,
            this.repoStateImg,
            this.repoEmpty2});
            this.gcStep.Size = new System.Drawing.Size(521, 71);
            this.gcStep.TabIndex = 8;
            this.gcStep.TabStop = false;
            this.gcStep.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStep});
            // 
            // bsStep
            // 
            this.bsStep.DataSource = typeof(FwUploadStep);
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
            this.repoPercent.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.repoPercent.ShowTitle = true;
            // 
            // repoEmpty2
            // 
            this.repoEmpty2.AllowFocused = false;
            this.repoEmpty2.AutoHeight = false;
            this.repoEmpty2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoEmpty2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.repoEmpty2.Name = "repoEmpty2";
            this.repoEmpty2.ReadOnly = true;
            this.repoEmpty2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lTaskMessage
            // 
            this.lTaskMessage.AllowHtmlString = true;
            this.lTaskMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lTaskMessage.Location = new System.Drawing.Point(7, 7);
            this.lTaskMessage.Name = "lTaskMessage";
            this.lTaskMessage.Padding = new System.Windows.Forms.Padding(3);
            this.lTaskMessage.Size = new System.Drawing.Size(521, 76);
            this.lTaskMessage.StyleController = this.layoutControl1;
            this.lTaskMessage.TabIndex = 0;
            this.lTaskMessage.Text = "<size=+4>Firmware update success</size>\r\n\r\nRecloser controller will be rebooted now. \r\nPlease reconnect to it.";
            // 
            // ctrlFwVerCompare1
            // 
            this.ctrlFwVerCompare1.Location = new System.Drawing.Point(7, 94);
            this.ctrlFwVerCompare1.Name = "ctrlFwVerCompare1";
            this.ctrlFwVerCompare1.Size = new System.Drawing.Size(521, 124);
            this.ctrlFwVerCompare1.TabIndex = 18;
            // 
            // beCurrentStep
            // 
            this.beCurrentStep.EditValue = "";
            this.beCurrentStep.Location = new System.Drawing.Point(10, 269);
            this.beCurrentStep.Name = "beCurrentStep";
            this.beCurrentStep.Properties.AllowFocused = false;
            this.beCurrentStep.Properties.Appearance.Options.UseTextOptions = true;
            this.beCurrentStep.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
            this.beCurrentStep.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.beCurrentStep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beCurrentStep.Properties.ReadOnly = true;
            this.beCurrentStep.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.beCurrentStep.Size = new System.Drawing.Size(515, 18);
            this.beCurrentStep.StyleController = this.layoutControl1;
            this.beCurrentStep.TabIndex = 17;
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(428, 429);
            this.bClose.MaximumSize = new System.Drawing.Size(100, 25);
            this.bClose.MinimumSize = new System.Drawing.Size(100, 25);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(100, 25);
            this.bClose.StyleController = this.layoutControl1;
            this.bClose.TabIndex = 15;
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(317, 429);
            this.bCancel.MaximumSize = new System.Drawing.Size(100, 25);
            this.bCancel.MinimumSize = new System.Drawing.Size(100, 25);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(100, 25);
            this.bCancel.StyleController = this.layoutControl1;
            this.bCancel.TabIndex = 11;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // lTotalElapsed
            // 
            this.lTotalElapsed.Location = new System.Drawing.Point(489, 298);
            this.lTotalElapsed.Name = "lTotalElapsed";
            this.lTotalElapsed.Size = new System.Drawing.Size(36, 20);
            this.lTotalElapsed.StyleController = this.layoutControl1;
            this.lTotalElapsed.TabIndex = 10;
            this.lTotalElapsed.Text = "00:00";
            // 
            // progressStep
            // 
            this.progressStep.Location = new System.Drawing.Point(10, 298);
            this.progressStep.Name = "progressStep";
            this.progressStep.Properties.ShowTitle = true;
            this.progressStep.Size = new System.Drawing.Size(468, 20);
            this.progressStep.StyleController = this.layoutControl1;
            this.progressStep.TabIndex = 7;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCancel,
            this.emptySpaceItem2,
            this.lciClose,
            this.simpleSeparator1,
            this.layoutControlItem1,
            this.lcgCurStepInfo,
            this.lciFinalMessage,
            this.layoutControlItem2,
            this.splitterItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(534, 460);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.bCancel;
            this.lciCancel.CustomizationFormText = "layoutControlItem7";
            this.lciCancel.Location = new System.Drawing.Point(310, 422);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Size = new System.Drawing.Size(111, 36);
            this.lciCancel.Text = "lciCancel";
            this.lciCancel.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextToControlDistance = 0;
            this.lciCancel.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 422);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(310, 36);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciClose
            // 
            this.lciClose.Control = this.bClose;
            this.lciClose.CustomizationFormText = "layoutControlItem1";
            this.lciClose.Location = new System.Drawing.Point(421, 422);
            this.lciClose.Name = "lciClose";
            this.lciClose.Size = new System.Drawing.Size(111, 36);
            this.lciClose.Text = "lciClose";
            this.lciClose.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciClose.TextSize = new System.Drawing.Size(0, 0);
            this.lciClose.TextToControlDistance = 0;
            this.lciClose.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 420);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(532, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ctrlFwVerCompare1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(532, 135);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lcgCurStepInfo
            // 
            this.lcgCurStepInfo.CustomizationFormText = "CurStepInfo";
            this.lcgCurStepInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciOperation,
            this.lciProgress,
            this.lciElapsed});
            this.lcgCurStepInfo.Location = new System.Drawing.Point(0, 228);
            this.lcgCurStepInfo.Name = "lcgCurStepInfo";
            this.lcgCurStepInfo.Size = new System.Drawing.Size(532, 110);
            this.lcgCurStepInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 15);
            this.lcgCurStepInfo.Text = "CurStepInfo";
            // 
            // lciOperation
            // 
            this.lciOperation.Control = this.beCurrentStep;
            this.lciOperation.CustomizationFormText = "Operation";
            this.lciOperation.Location = new System.Drawing.Point(0, 0);
            this.lciOperation.Name = "lciOperation";
            this.lciOperation.Size = new System.Drawing.Size(526, 29);
            this.lciOperation.Text = "lciOperation";
            this.lciOperation.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciOperation.TextSize = new System.Drawing.Size(0, 0);
            this.lciOperation.TextToControlDistance = 0;
            this.lciOperation.TextVisible = false;
            // 
            // lciProgress
            // 
            this.lciProgress.Control = this.progressStep;
            this.lciProgress.CustomizationFormText = "Progress";
            this.lciProgress.Location = new System.Drawing.Point(0, 29);
            this.lciProgress.MaxSize = new System.Drawing.Size(0, 31);
            this.lciProgress.MinSize = new System.Drawing.Size(61, 31);
            this.lciProgress.Name = "lciProgress";
            this.lciProgress.Size = new System.Drawing.Size(479, 31);
            this.lciProgress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciProgress.Text = " ";
            this.lciProgress.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciProgress.TextSize = new System.Drawing.Size(0, 0);
            this.lciProgress.TextToControlDistance = 0;
            this.lciProgress.TextVisible = false;
            // 
            // lciElapsed
            // 
            this.lciElapsed.Control = this.lTotalElapsed;
            this.lciElapsed.ControlAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.lciElapsed.CustomizationFormText = "layoutControlItem6";
            this.lciElapsed.Location = new System.Drawing.Point(479, 29);
            this.lciElapsed.MinSize = new System.Drawing.Size(39, 24);
            this.lciElapsed.Name = "lciElapsed";
            this.lciElapsed.Size = new System.Drawing.Size(47, 31);
            this.lciElapsed.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciElapsed.Text = "lciElapsed";
            this.lciElapsed.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciElapsed.TextSize = new System.Drawing.Size(0, 0);
            this.lciElapsed.TextToControlDistance = 0;
            this.lciElapsed.TextVisible = false;
            // 
            // lciFinalMessage
            // 
            this.lciFinalMessage.Control = this.lTaskMessage;
            this.lciFinalMessage.CustomizationFormText = "lciFinalMessage";
            this.lciFinalMessage.Location = new System.Drawing.Point(0, 0);
            this.lciFinalMessage.Name = "lciFinalMessage";
            this.lciFinalMessage.Size = new System.Drawing.Size(532, 87);
            this.lciFinalMessage.Text = "lciFinalMessage";
            this.lciFinalMessage.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFinalMessage.TextSize = new System.Drawing.Size(0, 0);
            this.lciFinalMessage.TextToControlDistance = 0;
            this.lciFinalMessage.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcStep;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 338);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(532, 82);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(0, 222);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(532, 6);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // wrkConnLogReader
            // 
            this.wrkConnLogReader.WorkerReportsProgress = true;
            this.wrkConnLogReader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.wrkConnLogReader_DoWork);
            this.wrkConnLogReader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.wrkConnLogReader_ProgressChanged);
            this.wrkConnLogReader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.wrkConnLogReader_RunWorkerCompleted);
            // 
            // frmCM15FwUploadProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 460);
            this.Controls.Add(this.layoutControl1);
            this.helpProvider1.SetHelpKeyword(this, "6");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "frmCM15FwUploadProgress";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Updating firmware...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_FormClosing);
            this.Load += new System.EventHandler(this.frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoStateImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoEmpty2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCurrentStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCurStepInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciElapsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFinalMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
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
        private DevExpress.XtraLayout.LayoutControlItem lciElapsed;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private DevExpress.XtraGrid.Columns.GridColumn colStateImg;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repoStateImg;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LabelControl lTaskMessage;
        private DevExpress.XtraEditors.SimpleButton bClose;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.ButtonEdit beCurrentStep;
        private DevExpress.XtraLayout.LayoutControlItem lciOperation;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private VeltaRio.Controls.ctrlFwVerCompare ctrlFwVerCompare1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.ComponentModel.BackgroundWorker wrkConnLogReader;
        private DevExpress.XtraGrid.Columns.GridColumn colPercent;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoEmpty2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCurStepInfo;
        private DevExpress.XtraLayout.LayoutControlItem lciFinalMessage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
    }
}
