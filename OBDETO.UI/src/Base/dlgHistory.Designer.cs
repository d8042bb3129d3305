namespace OBDETO.UI.Base
{
    partial class dlgHistory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgHistory));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.llUncheckAll = new System.Windows.Forms.LinkLabel();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.gcItems = new DevExpress.XtraGrid.GridControl();
            this.bsItems = new System.Windows.Forms.BindingSource();
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDirection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoDirection = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imagesDirection = new DevExpress.Utils.ImageCollection();
            this.colFwVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMarquee = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarquee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.llUncheckAll);
            this.layoutControl1.Controls.Add(this.marqueeProgressBarControl1);
            this.layoutControl1.Controls.Add(this.progressBarControl1);
            this.layoutControl1.Controls.Add(this.gcItems);
            this.layoutControl1.Controls.Add(this.bOK);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(494, 470);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // llUncheckAll
            // 
            this.llUncheckAll.Location = new System.Drawing.Point(90, 439);
            this.llUncheckAll.Name = "llUncheckAll";
            this.llUncheckAll.Size = new System.Drawing.Size(206, 25);
            this.llUncheckAll.TabIndex = 10;
            this.llUncheckAll.TabStop = true;
            this.llUncheckAll.Text = "Uncheck all";
            this.llUncheckAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llUncheckAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUncheckAll_LinkClicked);
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(7, 401);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.MarqueeAnimationSpeed = 40;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(481, 18);
            this.marqueeProgressBarControl1.StyleController = this.layoutControl1;
            this.marqueeProgressBarControl1.TabIndex = 9;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(7, 422);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(481, 8);
            this.progressBarControl1.StyleController = this.layoutControl1;
            this.progressBarControl1.TabIndex = 8;
            // 
            // gcItems
            // 
            this.gcItems.DataSource = this.bsItems;
            this.gcItems.Location = new System.Drawing.Point(7, 32);
            this.gcItems.MainView = this.gvItems;
            this.gcItems.Name = "gcItems";
            this.gcItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoDirection});
            this.gcItems.Size = new System.Drawing.Size(481, 362);
            this.gcItems.TabIndex = 6;
            this.gcItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItems});
            // 
            // bsItems
            // 
            this.bsItems.DataSource = typeof(OBDETO.AllDevices.Base.HistoryItem);
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colChecked,
            this.colDate,
            this.colDirection,
            this.colFwVersion});
            this.gvItems.CustomizationFormBounds = new System.Drawing.Rectangle(303, 422, 216, 201);
            this.gvItems.GridControl = this.gcItems;
            this.gvItems.GroupCount = 1;
            this.gvItems.Name = "gvItems";
            this.gvItems.OptionsBehavior.AutoPopulateColumns = false;
            this.gvItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvItems.OptionsView.EnableAppearanceEvenRow = true;
            this.gvItems.OptionsView.EnableAppearanceOddRow = true;
            this.gvItems.OptionsView.ShowAutoFilterRow = true;
            this.gvItems.OptionsView.ShowGroupedColumns = true;
            this.gvItems.OptionsView.ShowGroupPanel = false;
            this.gvItems.OptionsView.ShowIndicator = false;
            this.gvItems.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDate, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvItems.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvItems_CustomDrawCell);
            this.gvItems.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvItems_CellValueChanging);
            // 
            // colChecked
            // 
            this.colChecked.Caption = "Selected";
            this.colChecked.FieldName = "Checked";
            this.colChecked.Name = "colChecked";
            this.colChecked.OptionsColumn.AllowMove = false;
            this.colChecked.OptionsColumn.AllowSize = false;
            this.colChecked.OptionsColumn.FixedWidth = true;
            this.colChecked.OptionsColumn.ShowCaption = false;
            this.colChecked.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colChecked.Visible = true;
            this.colChecked.VisibleIndex = 0;
            this.colChecked.Width = 40;
            // 
            // colDate
            // 
            this.colDate.Caption = "Date";
            this.colDate.DisplayFormat.FormatString = "G";
            this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate.FieldName = "Date";
            this.colDate.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateRange;
            this.colDate.Name = "colDate";
            this.colDate.OptionsColumn.AllowEdit = false;
            this.colDate.OptionsColumn.AllowMove = false;
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 1;
            this.colDate.Width = 287;
            // 
            // colDirection
            // 
            this.colDirection.Caption = "Direction";
            this.colDirection.ColumnEdit = this.repoDirection;
            this.colDirection.FieldName = "Direction";
            this.colDirection.Name = "colDirection";
            this.colDirection.OptionsColumn.AllowEdit = false;
            this.colDirection.Visible = true;
            this.colDirection.VisibleIndex = 2;
            // 
            // repoDirection
            // 
            this.repoDirection.AutoHeight = false;
            this.repoDirection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoDirection.Name = "repoDirection";
            this.repoDirection.SmallImages = this.imagesDirection;
            // 
            // imagesDirection
            // 
            this.imagesDirection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imagesDirection.ImageStream")));
            // 
            // colFwVersion
            // 
            this.colFwVersion.Caption = "Firmware v.";
            this.colFwVersion.FieldName = "FwVersion";
            this.colFwVersion.Name = "colFwVersion";
            this.colFwVersion.OptionsColumn.AllowEdit = false;
            this.colFwVersion.Visible = true;
            this.colFwVersion.VisibleIndex = 3;
            this.colFwVersion.Width = 120;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(307, 439);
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
            this.bCancel.Location = new System.Drawing.Point(398, 439);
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
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.simpleSeparator1,
            this.lciGrid,
            this.lciProgress,
            this.lciMarquee,
            this.lciMessage});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(494, 470);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.bOK;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(300, 432);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(91, 36);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.bCancel;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(391, 432);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(101, 36);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 430);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(492, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.gcItems;
            this.lciGrid.CustomizationFormText = "Choose data from previouse sessions to view";
            this.lciGrid.Location = new System.Drawing.Point(0, 0);
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Size = new System.Drawing.Size(492, 398);
            this.lciGrid.Text = "Choose history items to view";
            this.lciGrid.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciGrid.TextSize = new System.Drawing.Size(138, 20);
            // 
            // lciProgress
            // 
            this.lciProgress.Control = this.progressBarControl1;
            this.lciProgress.CustomizationFormText = "layoutControlItem3";
            this.lciProgress.Location = new System.Drawing.Point(0, 419);
            this.lciProgress.MaxSize = new System.Drawing.Size(0, 11);
            this.lciProgress.MinSize = new System.Drawing.Size(61, 11);
            this.lciProgress.Name = "lciProgress";
            this.lciProgress.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.lciProgress.Size = new System.Drawing.Size(492, 11);
            this.lciProgress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciProgress.Text = "lciProgress";
            this.lciProgress.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciProgress.TextSize = new System.Drawing.Size(0, 0);
            this.lciProgress.TextToControlDistance = 0;
            this.lciProgress.TextVisible = false;
            // 
            // lciMarquee
            // 
            this.lciMarquee.Control = this.marqueeProgressBarControl1;
            this.lciMarquee.CustomizationFormText = "lciMarquee";
            this.lciMarquee.Location = new System.Drawing.Point(0, 398);
            this.lciMarquee.MaxSize = new System.Drawing.Size(0, 21);
            this.lciMarquee.MinSize = new System.Drawing.Size(61, 21);
            this.lciMarquee.Name = "lciMarquee";
            this.lciMarquee.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.lciMarquee.Size = new System.Drawing.Size(492, 21);
            this.lciMarquee.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMarquee.Text = "lciMarquee";
            this.lciMarquee.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMarquee.TextSize = new System.Drawing.Size(0, 0);
            this.lciMarquee.TextToControlDistance = 0;
            this.lciMarquee.TextVisible = false;
            // 
            // lciMessage
            // 
            this.lciMessage.AllowHtmlStringInCaption = true;
            this.lciMessage.Control = this.llUncheckAll;
            this.lciMessage.CustomizationFormText = "<b>3</b> items selected";
            this.lciMessage.Location = new System.Drawing.Point(0, 432);
            this.lciMessage.MinSize = new System.Drawing.Size(114, 31);
            this.lciMessage.Name = "lciMessage";
            this.lciMessage.Size = new System.Drawing.Size(300, 36);
            this.lciMessage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMessage.Text = "<b>3</b> items selected";
            this.lciMessage.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciMessage.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMessage.TextSize = new System.Drawing.Size(78, 20);
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // dlgHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(494, 470);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, "16");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgHistory";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "History";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dlgHistory_FormClosing);
            this.Shown += new System.EventHandler(this.dlgHistory_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarquee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton bOK;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraGrid.GridControl gcItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
        private System.Windows.Forms.BindingSource bsItems;
        private DevExpress.XtraGrid.Columns.GridColumn colChecked;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private System.ComponentModel.BackgroundWorker worker;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraLayout.LayoutControlItem lciProgress;
        private DevExpress.XtraGrid.Columns.GridColumn colDirection;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraLayout.LayoutControlItem lciMarquee;
        private System.Windows.Forms.LinkLabel llUncheckAll;
        private DevExpress.XtraLayout.LayoutControlItem lciMessage;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoDirection;
        private DevExpress.Utils.ImageCollection imagesDirection;
        private DevExpress.XtraGrid.Columns.GridColumn colFwVersion;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
