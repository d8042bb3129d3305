namespace Psi
{
    partial class ctrlPsi
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.beFwVer = new DevExpress.XtraEditors.ButtonEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bLogs = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bRetry = new DevExpress.XtraEditors.SimpleButton();
            this.bFinish = new DevExpress.XtraEditors.SimpleButton();
            this.beCode = new DevExpress.XtraEditors.ButtonEdit();
            this.beManufId = new DevExpress.XtraEditors.ButtonEdit();
            this.beBatch = new DevExpress.XtraEditors.ButtonEdit();
            this.beOrderNum = new DevExpress.XtraEditors.ButtonEdit();
            this.beSerialNum = new DevExpress.XtraEditors.ButtonEdit();
            this.ctrlSensorCoeffs1 = new ctrlSensorCoeffs();
            this.lHeader = new DevExpress.XtraEditors.LabelControl();
            this.memoLog = new DevExpress.XtraEditors.MemoEdit();
            this.gcStep = new DevExpress.XtraGrid.GridControl();
            this.bsStepRows = new System.Windows.Forms.BindingSource(this.components);
            this.gvStep = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colElapsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStateImg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoStateImg = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoPercent = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repoEmpty2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.progressStep = new DevExpress.XtraEditors.ProgressBarControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSteps = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.lcgProductInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciOSMCoefs = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSerialNum = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOrderNum = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBatch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciManufID = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFwVer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLog = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.worker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beFwVer.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beManufId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beBatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beOrderNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSerialNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStepRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoStateImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoEmpty2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSteps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgProductInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOSMCoefs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSerialNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOrderNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciManufID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFwVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.beFwVer);
            this.layoutControl1.Controls.Add(this.tableLayoutPanel1);
            this.layoutControl1.Controls.Add(this.beCode);
            this.layoutControl1.Controls.Add(this.beManufId);
            this.layoutControl1.Controls.Add(this.beBatch);
            this.layoutControl1.Controls.Add(this.beOrderNum);
            this.layoutControl1.Controls.Add(this.beSerialNum);
            this.layoutControl1.Controls.Add(this.ctrlSensorCoeffs1);
            this.layoutControl1.Controls.Add(this.lHeader);
            this.layoutControl1.Controls.Add(this.memoLog);
            this.layoutControl1.Controls.Add(this.gcStep);
            this.layoutControl1.Controls.Add(this.progressStep);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(784, 760);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // beFwVer
            // 
            this.beFwVer.Location = new System.Drawing.Point(97, 268);
            this.beFwVer.Name = "beFwVer";
            this.beFwVer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beFwVer.Properties.ReadOnly = true;
            this.beFwVer.Size = new System.Drawing.Size(262, 20);
            this.beFwVer.StyleController = this.layoutControl1;
            this.beFwVer.TabIndex = 47;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.bLogs, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.bCancel, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.bRetry, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.bFinish, 4, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 725);
            this.tableLayoutPanel1.MaximumSize = new System.Drawing.Size(0, 30);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(773, 30);
            this.tableLayoutPanel1.TabIndex = 46;
            // 
            // bLogs
            // 
            this.bLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bLogs.Location = new System.Drawing.Point(3, 3);
            this.bLogs.MinimumSize = new System.Drawing.Size(70, 25);
            this.bLogs.Name = "bLogs";
            this.bLogs.Size = new System.Drawing.Size(81, 25);
            this.bLogs.TabIndex = 6;
            this.bLogs.Text = "Logs";
            this.bLogs.Click += new System.EventHandler(this.bLogs_Click);
            // 
            // bCancel
            // 
            this.bCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCancel.Location = new System.Drawing.Point(661, 3);
            this.bCancel.MinimumSize = new System.Drawing.Size(90, 25);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(109, 25);
            this.bCancel.TabIndex = 19;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bRetry
            // 
            this.bRetry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bRetry.Location = new System.Drawing.Point(433, 3);
            this.bRetry.MinimumSize = new System.Drawing.Size(100, 25);
            this.bRetry.Name = "bRetry";
            this.bRetry.Size = new System.Drawing.Size(116, 25);
            this.bRetry.TabIndex = 4;
            this.bRetry.Text = "Retry";
            this.bRetry.Click += new System.EventHandler(this.bRetry_Click);
            // 
            // bFinish
            // 
            this.bFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bFinish.Location = new System.Drawing.Point(555, 3);
            this.bFinish.MinimumSize = new System.Drawing.Size(100, 25);
            this.bFinish.Name = "bFinish";
            this.bFinish.Size = new System.Drawing.Size(100, 25);
            this.bFinish.TabIndex = 44;
            this.bFinish.Text = "Finish";
            this.bFinish.Click += new System.EventHandler(this.bFinish_Click);
            // 
            // beCode
            // 
            this.beCode.Location = new System.Drawing.Point(97, 237);
            this.beCode.Name = "beCode";
            this.beCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beCode.Properties.ReadOnly = true;
            this.beCode.Size = new System.Drawing.Size(262, 20);
            this.beCode.StyleController = this.layoutControl1;
            this.beCode.TabIndex = 42;
            // 
            // beManufId
            // 
            this.beManufId.Location = new System.Drawing.Point(97, 206);
            this.beManufId.Name = "beManufId";
            this.beManufId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beManufId.Properties.ReadOnly = true;
            this.beManufId.Size = new System.Drawing.Size(262, 20);
            this.beManufId.StyleController = this.layoutControl1;
            this.beManufId.TabIndex = 41;
            // 
            // beBatch
            // 
            this.beBatch.EditValue = "1";
            this.beBatch.Location = new System.Drawing.Point(97, 175);
            this.beBatch.Name = "beBatch";
            this.beBatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beBatch.Properties.ReadOnly = true;
            this.beBatch.Size = new System.Drawing.Size(262, 20);
            this.beBatch.StyleController = this.layoutControl1;
            this.beBatch.TabIndex = 39;
            // 
            // beOrderNum
            // 
            this.beOrderNum.Location = new System.Drawing.Point(97, 144);
            this.beOrderNum.Name = "beOrderNum";
            this.beOrderNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beOrderNum.Properties.ReadOnly = true;
            this.beOrderNum.Size = new System.Drawing.Size(262, 20);
            this.beOrderNum.StyleController = this.layoutControl1;
            this.beOrderNum.TabIndex = 38;
            // 
            // beSerialNum
            // 
            this.beSerialNum.Location = new System.Drawing.Point(97, 113);
            this.beSerialNum.Name = "beSerialNum";
            this.beSerialNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beSerialNum.Properties.ReadOnly = true;
            this.beSerialNum.Size = new System.Drawing.Size(262, 20);
            this.beSerialNum.StyleController = this.layoutControl1;
            this.beSerialNum.TabIndex = 37;
            // 
            // ctrlSensorCoeffs1
            // 
            this.ctrlSensorCoeffs1.Location = new System.Drawing.Point(9, 299);
            this.ctrlSensorCoeffs1.MinimumSize = new System.Drawing.Size(350, 0);
            this.ctrlSensorCoeffs1.Name = "ctrlSensorCoeffs1";
            this.ctrlSensorCoeffs1.Size = new System.Drawing.Size(350, 410);
            this.ctrlSensorCoeffs1.TabIndex = 36;
            // 
            // lHeader
            // 
            this.lHeader.AllowHtmlString = true;
            this.lHeader.Appearance.BackColor = System.Drawing.Color.White;
            this.lHeader.Appearance.Options.UseBackColor = true;
            this.lHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lHeader.Location = new System.Drawing.Point(2, 2);
            this.lHeader.Name = "lHeader";
            this.lHeader.Padding = new System.Windows.Forms.Padding(10, 10, 10, 20);
            this.lHeader.Size = new System.Drawing.Size(781, 81);
            this.lHeader.StyleController = this.layoutControl1;
            this.lHeader.TabIndex = 20;
            this.lHeader.Text = "<size=+1><color=gray>Тестирование с использованием РЕТОМ 21</color></size>\r\n\r\n<size=+3>Измерение тока фазы А  <font=Helvetica>Helvetica</font></size>";
            // 
            // memoLog
            // 
            this.memoLog.Location = new System.Drawing.Point(379, 526);
            this.memoLog.MinimumSize = new System.Drawing.Size(0, 60);
            this.memoLog.Name = "memoLog";
            this.memoLog.Properties.ReadOnly = true;
            this.memoLog.Size = new System.Drawing.Size(400, 186);
            this.memoLog.StyleController = this.layoutControl1;
            this.memoLog.TabIndex = 18;
            this.memoLog.TabStop = false;
            // 
            // gcStep
            // 
            this.gcStep.DataSource = this.bsStepRows;
            this.gcStep.Location = new System.Drawing.Point(379, 123);
            this.gcStep.MainView = this.gvStep;
            this.gcStep.MinimumSize = new System.Drawing.Size(0, 150);
            this.gcStep.Name = "gcStep";
            this.gcStep.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoPercent,
            this.repoStateImg,
            this.repoEmpty2});
            this.gcStep.Size = new System.Drawing.Size(400, 386);
            this.gcStep.TabIndex = 8;
            this.gcStep.TabStop = false;
            this.gcStep.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStep});
            // 
            // bsStepRows
            // 
            this.bsStepRows.DataSource = typeof(StepGridRow);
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
            this.gvStep.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;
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
            this.repoPercent.Name = "repoPercent";
            this.repoPercent.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.repoPercent.ShowTitle = true;
            this.repoPercent.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repoPercent_CustomDisplayText);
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
            // progressStep
            // 
            this.progressStep.Location = new System.Drawing.Point(379, 92);
            this.progressStep.Name = "progressStep";
            this.progressStep.Properties.ShowTitle = true;
            this.progressStep.Size = new System.Drawing.Size(364, 20);
            this.progressStep.StyleController = this.layoutControl1;
            this.progressStep.TabIndex = 7;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSteps,
            this.splitterItem1,
            this.lcgProductInfo,
            this.lciLog,
            this.lciProgress,
            this.splitterItem2,
            this.layoutControlItem2,
            this.simpleSeparator3,
            this.lciHeader,
            this.simpleSeparator1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(784, 760);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciSteps
            // 
            this.lciSteps.Control = this.gcStep;
            this.lciSteps.CustomizationFormText = "Steps";
            this.lciSteps.Location = new System.Drawing.Point(373, 117);
            this.lciSteps.Name = "lciSteps";
            this.lciSteps.Size = new System.Drawing.Size(411, 397);
            this.lciSteps.Text = "lciSteps";
            this.lciSteps.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSteps.TextSize = new System.Drawing.Size(0, 0);
            this.lciSteps.TextToControlDistance = 0;
            this.lciSteps.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(373, 514);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(411, 6);
            // 
            // lcgProductInfo
            // 
            this.lcgProductInfo.CustomizationFormText = "layoutControlGroup2";
            this.lcgProductInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciOSMCoefs,
            this.lciSerialNum,
            this.lciOrderNum,
            this.lciBatch,
            this.lciManufID,
            this.lciCode,
            this.lciFwVer});
            this.lcgProductInfo.Location = new System.Drawing.Point(0, 86);
            this.lcgProductInfo.Name = "lcgProductInfo";
            this.lcgProductInfo.Size = new System.Drawing.Size(367, 631);
            this.lcgProductInfo.Text = "Product information";
            // 
            // lciOSMCoefs
            // 
            this.lciOSMCoefs.Control = this.ctrlSensorCoeffs1;
            this.lciOSMCoefs.CustomizationFormText = "layoutControlItem1";
            this.lciOSMCoefs.Location = new System.Drawing.Point(0, 186);
            this.lciOSMCoefs.Name = "lciOSMCoefs";
            this.lciOSMCoefs.Size = new System.Drawing.Size(361, 421);
            this.lciOSMCoefs.Text = "lciOSMCoefs";
            this.lciOSMCoefs.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciOSMCoefs.TextSize = new System.Drawing.Size(0, 0);
            this.lciOSMCoefs.TextToControlDistance = 0;
            this.lciOSMCoefs.TextVisible = false;
            // 
            // lciSerialNum
            // 
            this.lciSerialNum.Control = this.beSerialNum;
            this.lciSerialNum.CustomizationFormText = "Product serial number";
            this.lciSerialNum.Location = new System.Drawing.Point(0, 0);
            this.lciSerialNum.Name = "lciSerialNum";
            this.lciSerialNum.Size = new System.Drawing.Size(361, 31);
            this.lciSerialNum.Text = "Serial number";
            this.lciSerialNum.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSerialNum.TextSize = new System.Drawing.Size(83, 20);
            // 
            // lciOrderNum
            // 
            this.lciOrderNum.Control = this.beOrderNum;
            this.lciOrderNum.CustomizationFormText = "Order number";
            this.lciOrderNum.Location = new System.Drawing.Point(0, 31);
            this.lciOrderNum.Name = "lciOrderNum";
            this.lciOrderNum.Size = new System.Drawing.Size(361, 31);
            this.lciOrderNum.Text = "Order number";
            this.lciOrderNum.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciOrderNum.TextSize = new System.Drawing.Size(83, 20);
            // 
            // lciBatch
            // 
            this.lciBatch.Control = this.beBatch;
            this.lciBatch.CustomizationFormText = "Batch";
            this.lciBatch.Location = new System.Drawing.Point(0, 62);
            this.lciBatch.Name = "lciBatch";
            this.lciBatch.Size = new System.Drawing.Size(361, 31);
            this.lciBatch.Text = "Batch";
            this.lciBatch.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciBatch.TextSize = new System.Drawing.Size(83, 20);
            // 
            // lciManufID
            // 
            this.lciManufID.Control = this.beManufId;
            this.lciManufID.CustomizationFormText = "Manufacturing ID";
            this.lciManufID.Location = new System.Drawing.Point(0, 93);
            this.lciManufID.Name = "lciManufID";
            this.lciManufID.Size = new System.Drawing.Size(361, 31);
            this.lciManufID.Text = "Manufacturing ID";
            this.lciManufID.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciManufID.TextSize = new System.Drawing.Size(83, 20);
            // 
            // lciCode
            // 
            this.lciCode.Control = this.beCode;
            this.lciCode.CustomizationFormText = "Code";
            this.lciCode.Location = new System.Drawing.Point(0, 124);
            this.lciCode.Name = "lciCode";
            this.lciCode.Size = new System.Drawing.Size(361, 31);
            this.lciCode.Text = "Code";
            this.lciCode.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCode.TextSize = new System.Drawing.Size(83, 20);
            // 
            // lciFwVer
            // 
            this.lciFwVer.Control = this.beFwVer;
            this.lciFwVer.CustomizationFormText = "Firmware";
            this.lciFwVer.Location = new System.Drawing.Point(0, 155);
            this.lciFwVer.Name = "lciFwVer";
            this.lciFwVer.Size = new System.Drawing.Size(361, 31);
            this.lciFwVer.Text = "Firmware";
            this.lciFwVer.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFwVer.TextSize = new System.Drawing.Size(83, 20);
            // 
            // lciLog
            // 
            this.lciLog.Control = this.memoLog;
            this.lciLog.CustomizationFormText = "Log";
            this.lciLog.Location = new System.Drawing.Point(373, 520);
            this.lciLog.Name = "lciLog";
            this.lciLog.Size = new System.Drawing.Size(411, 197);
            this.lciLog.Text = "lciLog";
            this.lciLog.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciLog.TextSize = new System.Drawing.Size(0, 0);
            this.lciLog.TextToControlDistance = 0;
            this.lciLog.TextVisible = false;
            // 
            // lciProgress
            // 
            this.lciProgress.Control = this.progressStep;
            this.lciProgress.CustomizationFormText = "Progress";
            this.lciProgress.Location = new System.Drawing.Point(373, 86);
            this.lciProgress.Name = "lciProgress";
            this.lciProgress.Size = new System.Drawing.Size(411, 31);
            this.lciProgress.Text = " 00:00";
            this.lciProgress.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciProgress.TextLocation = DevExpress.Utils.Locations.Right;
            this.lciProgress.TextSize = new System.Drawing.Size(31, 0);
            // 
            // splitterItem2
            // 
            this.splitterItem2.CustomizationFormText = "splitterItem2";
            this.splitterItem2.Location = new System.Drawing.Point(367, 86);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(6, 631);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tableLayoutPanel1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 719);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 41);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(31, 41);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(784, 41);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // simpleSeparator3
            // 
            this.simpleSeparator3.CustomizationFormText = "simpleSeparator3";
            this.simpleSeparator3.Location = new System.Drawing.Point(0, 717);
            this.simpleSeparator3.Name = "simpleSeparator3";
            this.simpleSeparator3.Size = new System.Drawing.Size(784, 2);
            this.simpleSeparator3.Text = "simpleSeparator3";
            // 
            // lciHeader
            // 
            this.lciHeader.Control = this.lHeader;
            this.lciHeader.CustomizationFormText = "Header";
            this.lciHeader.Location = new System.Drawing.Point(0, 0);
            this.lciHeader.Name = "lciHeader";
            this.lciHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciHeader.Size = new System.Drawing.Size(784, 84);
            this.lciHeader.Text = "lciHeader";
            this.lciHeader.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciHeader.TextToControlDistance = 0;
            this.lciHeader.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 84);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(784, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // ctrlPsi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.helpProvider1.SetHelpKeyword(this, "6");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "ctrlPsi";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(784, 760);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beFwVer.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beManufId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beBatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beOrderNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSerialNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStepRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoStateImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoEmpty2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSteps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgProductInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOSMCoefs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSerialNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOrderNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciManufID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFwVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ProgressBarControl progressStep;
        private DevExpress.XtraGrid.GridControl gcStep;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStep;
        private System.Windows.Forms.BindingSource bsStepRows;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repoPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colElapsed;
        private DevExpress.XtraEditors.SimpleButton bRetry;
        private DevExpress.XtraGrid.Columns.GridColumn colStateImg;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repoStateImg;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraGrid.Columns.GridColumn colPercent;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoEmpty2;
        private DevExpress.XtraLayout.LayoutControlItem lciSteps;
        private DevExpress.XtraEditors.MemoEdit memoLog;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciLog;
        private DevExpress.XtraEditors.SimpleButton bLogs;
        private System.ComponentModel.BackgroundWorker worker;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.LabelControl lHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciProgress;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private ctrlSensorCoeffs ctrlSensorCoeffs1;
        private DevExpress.XtraEditors.ButtonEdit beSerialNum;
        private DevExpress.XtraEditors.ButtonEdit beOrderNum;
        private DevExpress.XtraEditors.ButtonEdit beBatch;
        private DevExpress.XtraEditors.ButtonEdit beManufId;
        private DevExpress.XtraEditors.ButtonEdit beCode;
        private DevExpress.XtraLayout.LayoutControlGroup lcgProductInfo;
        private DevExpress.XtraLayout.LayoutControlItem lciOSMCoefs;
        private DevExpress.XtraLayout.LayoutControlItem lciSerialNum;
        private DevExpress.XtraLayout.LayoutControlItem lciOrderNum;
        private DevExpress.XtraLayout.LayoutControlItem lciBatch;
        private DevExpress.XtraLayout.LayoutControlItem lciManufID;
        private DevExpress.XtraLayout.LayoutControlItem lciCode;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraEditors.SimpleButton bFinish;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem lciHeader;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.ButtonEdit beFwVer;
        private DevExpress.XtraLayout.LayoutControlItem lciFwVer;
    }
}
