/*
 * Shows the progress of one RC5 programming task: a firmware version comparison at the top, a
 * current-operation line, a progress bar with an elapsed-time label, and a grid of steps that
 * gives way to a message page when the task ends. Init stores the metabase, mode and language,
 * creates a fresh task and starts the timer. The host then feeds the two ReportProgress overloads:
 * server notifications add steps keyed by operation type and update percent, state and failure
 * reason, while connection log records set the operation text, replay serialized notifications,
 * add init steps or end the task. Every change to Task, its state or its percent goes through the
 * Task setter, RefreshTaskState and RefreshTaskPercent, which set layout visibility, buttons and
 * the parent form caption. Cancel and Close only raise events to the host, and AllowClose tells
 * the host whether closing is allowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CNotifySrv = OBDETO.RC5.Enums.CNotifySrv;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Localization;
using OBDETO.RC5;
using OBDETO.RC5.Enums;

using VeltaRio.RC5;
using MellaVan.Data;
using CYDENOR.Common;
using TEL = CYDENOR;


namespace VeltaRio.Controls
{

    //загрузка обновления прошивки, загрузка прошивки, загрузка загрузчика

    /// <summary>
    /// программы-задания для контроллеров RC5
    /// </summary>
    public class ctrlRC5FwUpload : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// EditValue holds Task.Percent. It is set to 0 when the task is cleared.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl progressOperation;
        private DevExpress.XtraLayout.LayoutControlItem lciProgress;
        private DevExpress.XtraGrid.GridControl gcPrgOperations;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrgOperations;
        /// <summary>
        /// Bound to the FwUploadStep type at design time. At runtime the Task setter sets its
        /// DataSource to null or to the current task's Operations list.
        /// </summary>
        private System.Windows.Forms.BindingSource bsPrgOperations;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraGrid.Columns.GridColumn colElapsed;
        /// <summary>
        /// Holds the mm:ss elapsed text written by timer1_Tick. It is cleared when Task is set to
        /// null.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lTaskElapsed;
        private DevExpress.XtraLayout.LayoutControlItem lciElapsed;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private DevExpress.XtraGrid.Columns.GridColumn colStateImg;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage pageOperations;
        private DevExpress.XtraTab.XtraTabPage pageMessage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// HTML strings are allowed. RefreshTaskState sets the text when the task completes or
        /// fails.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lTaskMessage;
        private DevExpress.XtraEditors.SimpleButton bClose;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
        /// <summary>
        /// Drives the elapsed label. No Interval is set, so the Windows Forms default applies. It
        /// is started only in Init.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Read-only line whose Text is written by both ReportProgress overloads. It holds an
        /// operation name or a log message, whichever arrived last.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit beOperation;
        private DevExpress.XtraLayout.LayoutControlItem lciOperation;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        /// <summary>
        /// Init sets it up with the versions being compared. The Task setter clears it with null
        /// versions.
        /// </summary>
        private ctrlFwVerCompare ctrlFwVerCompare1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes timer1 and bsPrgOperations, because both were
            // created with this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlRC5FwUpload));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ctrlFwVerCompare1 = new global::VeltaRio.Controls.ctrlFwVerCompare();
            this.beOperation = new DevExpress.XtraEditors.ButtonEdit();
            this.bClose = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.pageMessage = new DevExpress.XtraTab.XtraTabPage();
            this.lTaskMessage = new DevExpress.XtraEditors.LabelControl();
            this.pageOperations = new DevExpress.XtraTab.XtraTabPage();
            this.gcPrgOperations = new DevExpress.XtraGrid.GridControl();
            this.bsPrgOperations = new System.Windows.Forms.BindingSource(this.components);
            this.gvPrgOperations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colElapsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStateImg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lTaskElapsed = new DevExpress.XtraEditors.LabelControl();
            this.progressOperation = new DevExpress.XtraEditors.ProgressBarControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciElapsed = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOperation = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beOperation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.pageMessage.SuspendLayout();
            this.pageOperations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrgOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPrgOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrgOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressOperation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciElapsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.ctrlFwVerCompare1);
            this.layoutControl1.Controls.Add(this.beOperation);
            this.layoutControl1.Controls.Add(this.bClose);
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Controls.Add(this.lTaskElapsed);
            this.layoutControl1.Controls.Add(this.progressOperation);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(484, 510);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ctrlFwVerCompare1
            // 
            this.ctrlFwVerCompare1.Location = new System.Drawing.Point(6, 16);
            this.ctrlFwVerCompare1.MinimumSize = new System.Drawing.Size(0, 130);
            this.ctrlFwVerCompare1.Name = "ctrlFwVerCompare1";
            this.ctrlFwVerCompare1.Size = new System.Drawing.Size(473, 150);
            this.ctrlFwVerCompare1.TabIndex = 18;
            // 
            // beOperation
            // 
            this.beOperation.EditValue = "";
            this.beOperation.Location = new System.Drawing.Point(6, 177);
            this.beOperation.Name = "beOperation";
            this.beOperation.Properties.AllowFocused = false;
            this.beOperation.Properties.Appearance.Options.UseTextOptions = true;
            this.beOperation.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
            this.beOperation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.beOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beOperation.Properties.ReadOnly = true;
            this.beOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.beOperation.Size = new System.Drawing.Size(473, 18);
            this.beOperation.StyleController = this.layoutControl1;
            this.beOperation.TabIndex = 17;
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(379, 480);
            this.bClose.MaximumSize = new System.Drawing.Size(100, 25);
            this.bClose.MinimumSize = new System.Drawing.Size(100, 25);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(100, 25);
            this.bClose.StyleController = this.layoutControl1;
            this.bClose.TabIndex = 15;
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.Location = new System.Drawing.Point(6, 237);
            this.xtraTabControl1.MinimumSize = new System.Drawing.Size(0, 230);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.pageMessage;
            this.xtraTabControl1.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(473, 230);
            this.xtraTabControl1.TabIndex = 14;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageOperations,
            this.pageMessage});
            this.xtraTabControl1.TabStop = false;
            // 
            // pageMessage
            // 
            this.pageMessage.Controls.Add(this.lTaskMessage);
            this.pageMessage.Name = "pageMessage";
            this.pageMessage.Size = new System.Drawing.Size(464, 199);
            this.pageMessage.Text = "Message";
            // 
            // lTaskMessage
            // 
            this.lTaskMessage.AllowHtmlString = true;
            this.lTaskMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lTaskMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lTaskMessage.Location = new System.Drawing.Point(0, 0);
            this.lTaskMessage.Name = "lTaskMessage";
            this.lTaskMessage.Padding = new System.Windows.Forms.Padding(3);
            this.lTaskMessage.Size = new System.Drawing.Size(464, 174);
            this.lTaskMessage.TabIndex = 0;
            this.lTaskMessage.Text = resources.GetString("lTaskMessage.Text");
            // 
            // pageOperations
            // 
            this.pageOperations.Controls.Add(this.gcPrgOperations);
            this.pageOperations.Name = "pageOperations";
            this.pageOperations.Size = new System.Drawing.Size(464, 199);
            this.pageOperations.Text = "Operations";
            // 
            // gcPrgOperations
            // 
            this.gcPrgOperations.DataSource = this.bsPrgOperations;
            this.gcPrgOperations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPrgOperations.Location = new System.Drawing.Point(0, 0);
            this.gcPrgOperations.MainView = this.gvPrgOperations;
            this.gcPrgOperations.Name = "gcPrgOperations";
            this.gcPrgOperations.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.repositoryItemPictureEdit1});
            this.gcPrgOperations.Size = new System.Drawing.Size(464, 199);
            this.gcPrgOperations.TabIndex = 8;
            this.gcPrgOperations.TabStop = false;
            this.gcPrgOperations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrgOperations});
            // 
            // bsPrgOperations
            // 
            this.bsPrgOperations.DataSource = typeof(FwUploadStep);
            // 
            // gvPrgOperations
            // 
            this.gvPrgOperations.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.gvPrgOperations.Appearance.Empty.Options.UseBackColor = true;
            this.gvPrgOperations.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.gvPrgOperations.Appearance.Row.Options.UseBackColor = true;
            this.gvPrgOperations.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvPrgOperations.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colElapsed,
            this.colStateImg});
            this.gvPrgOperations.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvPrgOperations.GridControl = this.gcPrgOperations;
            this.gvPrgOperations.Name = "gvPrgOperations";
            this.gvPrgOperations.OptionsBehavior.AutoPopulateColumns = false;
            this.gvPrgOperations.OptionsBehavior.Editable = false;
            this.gvPrgOperations.OptionsCustomization.AllowColumnMoving = false;
            this.gvPrgOperations.OptionsCustomization.AllowColumnResizing = false;
            this.gvPrgOperations.OptionsCustomization.AllowFilter = false;
            this.gvPrgOperations.OptionsCustomization.AllowGroup = false;
            this.gvPrgOperations.OptionsCustomization.AllowSort = false;
            this.gvPrgOperations.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvPrgOperations.OptionsFilter.AllowFilterEditor = false;
            this.gvPrgOperations.OptionsFilter.AllowMRUFilterList = false;
            this.gvPrgOperations.OptionsMenu.EnableColumnMenu = false;
            this.gvPrgOperations.OptionsMenu.EnableFooterMenu = false;
            this.gvPrgOperations.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvPrgOperations.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPrgOperations.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvPrgOperations.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.gvPrgOperations.OptionsView.ShowDetailButtons = false;
            this.gvPrgOperations.OptionsView.ShowGroupPanel = false;
            this.gvPrgOperations.OptionsView.ShowHorzLines = false;
            this.gvPrgOperations.OptionsView.ShowIndicator = false;
            this.gvPrgOperations.OptionsView.ShowPreviewLines = false;
            this.gvPrgOperations.OptionsView.ShowVertLines = false;
            this.gvPrgOperations.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvPrgOperations_CustomColumnDisplayText);
            // 
            // colName
            // 
            this.colName.Caption = "Operation";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 311;
            // 
            // colElapsed
            // 
            this.colElapsed.Caption = "Elapsed";
            this.colElapsed.FieldName = "Elapsed";
            this.colElapsed.Name = "colElapsed";
            this.colElapsed.OptionsColumn.FixedWidth = true;
            this.colElapsed.Visible = true;
            this.colElapsed.VisibleIndex = 2;
            this.colElapsed.Width = 80;
            // 
            // colStateImg
            // 
            this.colStateImg.Caption = "State";
            this.colStateImg.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colStateImg.FieldName = "StateImg";
            this.colStateImg.Name = "colStateImg";
            this.colStateImg.OptionsColumn.FixedWidth = true;
            this.colStateImg.Visible = true;
            this.colStateImg.VisibleIndex = 1;
            this.colStateImg.Width = 40;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.AllowFocused = false;
            this.repositoryItemPictureEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = " ";
            this.repositoryItemPictureEdit1.ReadOnly = true;
            this.repositoryItemPictureEdit1.ShowMenu = false;
            this.repositoryItemPictureEdit1.UseParentBackground = true;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.ShowTitle = true;
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(268, 480);
            this.bCancel.MaximumSize = new System.Drawing.Size(100, 25);
            this.bCancel.MinimumSize = new System.Drawing.Size(100, 25);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(100, 25);
            this.bCancel.StyleController = this.layoutControl1;
            this.bCancel.TabIndex = 11;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // lTaskElapsed
            // 
            this.lTaskElapsed.Location = new System.Drawing.Point(447, 206);
            this.lTaskElapsed.Name = "lTaskElapsed";
            this.lTaskElapsed.Size = new System.Drawing.Size(32, 20);
            this.lTaskElapsed.StyleController = this.layoutControl1;
            this.lTaskElapsed.TabIndex = 10;
            this.lTaskElapsed.Text = "00:00";
            // 
            // progressOperation
            // 
            this.progressOperation.Location = new System.Drawing.Point(6, 206);
            this.progressOperation.Name = "progressOperation";
            this.progressOperation.Properties.ShowTitle = true;
            this.progressOperation.Size = new System.Drawing.Size(430, 20);
            this.progressOperation.StyleController = this.layoutControl1;
            this.progressOperation.TabIndex = 7;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.lciCancel,
            this.emptySpaceItem2,
            this.lciClose,
            this.lciProgress,
            this.lciElapsed,
            this.lciOperation,
            this.simpleSeparator1,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(484, 510);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.xtraTabControl1;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 231);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(484, 241);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.bCancel;
            this.lciCancel.CustomizationFormText = "layoutControlItem7";
            this.lciCancel.Location = new System.Drawing.Point(262, 474);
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
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 474);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(262, 36);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciClose
            // 
            this.lciClose.Control = this.bClose;
            this.lciClose.CustomizationFormText = "layoutControlItem1";
            this.lciClose.Location = new System.Drawing.Point(373, 474);
            this.lciClose.Name = "lciClose";
            this.lciClose.Size = new System.Drawing.Size(111, 36);
            this.lciClose.Text = "lciClose";
            this.lciClose.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciClose.TextSize = new System.Drawing.Size(0, 0);
            this.lciClose.TextToControlDistance = 0;
            this.lciClose.TextVisible = false;
            // 
            // lciProgress
            // 
            this.lciProgress.Control = this.progressOperation;
            this.lciProgress.CustomizationFormText = "Progress";
            this.lciProgress.Location = new System.Drawing.Point(0, 200);
            this.lciProgress.MaxSize = new System.Drawing.Size(0, 31);
            this.lciProgress.MinSize = new System.Drawing.Size(61, 31);
            this.lciProgress.Name = "lciProgress";
            this.lciProgress.Size = new System.Drawing.Size(441, 31);
            this.lciProgress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciProgress.Text = " ";
            this.lciProgress.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciProgress.TextSize = new System.Drawing.Size(0, 0);
            this.lciProgress.TextToControlDistance = 0;
            this.lciProgress.TextVisible = false;
            // 
            // lciElapsed
            // 
            this.lciElapsed.Control = this.lTaskElapsed;
            this.lciElapsed.ControlAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.lciElapsed.CustomizationFormText = "layoutControlItem6";
            this.lciElapsed.Location = new System.Drawing.Point(441, 200);
            this.lciElapsed.MinSize = new System.Drawing.Size(39, 24);
            this.lciElapsed.Name = "lciElapsed";
            this.lciElapsed.Size = new System.Drawing.Size(43, 31);
            this.lciElapsed.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciElapsed.Text = "lciElapsed";
            this.lciElapsed.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciElapsed.TextSize = new System.Drawing.Size(0, 0);
            this.lciElapsed.TextToControlDistance = 0;
            this.lciElapsed.TextVisible = false;
            // 
            // lciOperation
            // 
            this.lciOperation.Control = this.beOperation;
            this.lciOperation.CustomizationFormText = "Operation";
            this.lciOperation.Location = new System.Drawing.Point(0, 171);
            this.lciOperation.Name = "lciOperation";
            this.lciOperation.Size = new System.Drawing.Size(484, 29);
            this.lciOperation.Text = "lciOperation";
            this.lciOperation.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciOperation.TextSize = new System.Drawing.Size(0, 0);
            this.lciOperation.TextToControlDistance = 0;
            this.lciOperation.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 472);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(484, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ctrlFwVerCompare1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 15, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(484, 171);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ctrlRC5FwUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlRC5FwUpload";
            this.Size = new System.Drawing.Size(484, 510);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beOperation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.pageMessage.ResumeLayout(false);
            this.pageOperations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPrgOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPrgOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrgOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressOperation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciElapsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The control starts in the no-task state with the timer stopped. Nothing updates until
        /// Init is called.
        /// </summary>
        public ctrlRC5FwUpload()
        {
            this.InitializeComponent();

            // Tab headers are hidden because pages are switched only from code.
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;//скрыть корешки вкладок
            // With headers hidden, the grid shows a bare list of steps: name, state image and
            // elapsed time.
            gvPrgOperations.OptionsView.ShowColumnHeaders = false;


            // Setting Task to null resets the panel: progress is set to 0, the operations page is
            // shown, the cancel flag is cleared and the grid is emptied. Meta, DevMode and Lang
            // still hold their defaults here because Init has not run.
            this.Task = null;

            // The current UI culture is only a first guess; Init localizes again with the language
            // it is given.
            this.LocalizeControls(Helper.ToLang(System.Threading.Thread.CurrentThread.CurrentUICulture));
        }

        /// <summary>
        /// Turns enum values into localized names for operations and failure reasons. It stays null
        /// until Init, so ReportProgress and the failure message must not run before Init.
        /// </summary>
        Metabase Meta;
        eLangs Lang;
        bool DevMode;

        /// <summary>
        /// Calling Init again replaces the current task with a new, empty one. Earlier steps are
        /// dropped from the grid, and the timer keeps running.
        /// </summary>
        public void Init(FwVerPair[] fwVers, Metabase meta, bool devMode, eLangs lang)
        {
            Meta = meta;
            DevMode = devMode;
            Lang = lang;

            // Run before the task is assigned, so the captions and the form header use the given
            // language on the first refresh.
            this.LocalizeControls(this.Lang);

            this.ctrlFwVerCompare1.Init(eDevSeries.RC5, fwVers, devMode, lang, false);

            // The task is created only after localization and comparator setup. The timer starts
            // afterwards, so every tick sees a task.
            this.Task = new RC5PrgTask(DateTime.Now);

            timer1.Start();
        }

        ///////////////////////////////////////////////////////////////////
        #region Events
        /// <summary>
        /// Выполнена команда "Отменить"
        /// </summary>
        public event EventHandler OnUserAbort;

        /// <summary>
        /// Нажата кнопка "закрыть"
        /// </summary>
        public event EventHandler OnCloseClick;
        #endregion

        ///////////////////////////////////////////////////////////////////
        #region Operations and Files

        RC5PrgTask _task;
        /// <summary>
        /// The setter is the single place that rebinds the grid. Every assignment ends in
        /// RefreshTaskState, so buttons, visibility and caption always match the new value.
        /// </summary>
        private RC5PrgTask Task
        {
            get { return _task; }
            set
            {
                _task = value;
                if (value == null)
                {
                    // Passing null versions empties the comparator. DevMode and Lang are whatever
                    // was last stored.
                    this.ctrlFwVerCompare1.Init(eDevSeries.RC5, null, DevMode, Lang, false);
                    this.lTaskElapsed.Text = null;
                    this.beOperation.Text = null;

                    progressOperation.EditValue = 0;

                    // A reset goes back to the step list. RefreshTaskState moves to the message
                    // page only on completion or failure.
                    this.xtraTabControl1.SelectedTabPage = this.pageOperations;

                    // Clearing the flag lets RefreshTaskState enable Cancel again.
                    CancelationPending = false;

                    bsPrgOperations.DataSource = null;
                }
                else
                {
                    // The grid is bound to the task's own list. Later additions to it show only
                    // after ResetBindings.
                    bsPrgOperations.DataSource = value.Operations;

                    // Called only in this branch, because RefreshTaskPercent reads Task.Percent
                    // without a null check.
                    this.RefreshTaskPercent();
                }
                RefreshTaskState();
            }
        }

        /// <summary>
        /// Set only by bCancel_Click while the task runs. Cleared only when Task is set to null.
        /// </summary>
        bool CancelationPending;
        /// <summary>
        /// Возможно закрытие формы
        /// </summary>
        public bool AllowClose
        {
            // For example, a running task with no cancel requested returns false. After Cancel is
            // clicked during t_pending, it returns true.
            get
            {
                if (Task == null)
                    return true;

                if (Task.IsFinalState)
                    return true;

                // Once cancel has been requested, closing is allowed even before the task reaches
                // a final state.
                if (CancelationPending)
                    return true;

                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////
        void RefreshTaskState()
        {
            // Only failed, inactive and completed states change the message and the page. Any
            // other state leaves the current page as it is.
            if (Task != null)
                switch (Task.State)
                {
                    // t_inactive is reported to the user the same way as t_failed.
                    case CNotifySrv.rcprgTaskStates.t_failed:
                    case CNotifySrv.rcprgTaskStates.t_inactive:
                        {
                            string failedDesc = "";
                            // FailedReason takes precedence over FailedRec. If neither is set, the
                            // message is filled with an empty description.
                            if (Task.FailedReason != null)
                                failedDesc = this.Meta.GetSysEnumName<CNotifySrv.rcPrgTaskFailedReasons>(eDevSeries.RC5, eSysEnums.rcPrgTaskFailedReasons, (int)Task.FailedReason, this.Lang);
                            else if (Task.FailedRec != null)
                                failedDesc = ConnLogHelper.GetMessage(eDevSeries.RC5, Task.FailedRec, this.Meta, this.Lang, false);

                            // The localized template gets the failure description as its single
                            // fill value.
                            this.lTaskMessage.Text = TEL.Common.Helper.Fill(T.S32.Get(this.Lang), failedDesc);
                            this.xtraTabControl1.SelectedTabPage = pageMessage;
                            break;
                        }
                    case CNotifySrv.rcprgTaskStates.t_completed:
                        {
                            // Completion shows a fixed localized text with no details.
                            this.lTaskMessage.Text = T.S31.Get(this.Lang);

                            this.xtraTabControl1.SelectedTabPage = pageMessage;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

            // Close is enabled only in a final state, even though AllowClose is also true while a
            // cancel is pending.
            this.bClose.Enabled = this.Task != null && Task.IsFinalState;

            // The chained assignment shows the operation, cancel, progress and elapsed rows only
            // while the task is pending or in progress.
            this.lciOperation.ContentVisible =
                this.lciCancel.ContentVisible = 
                this.lciProgress.ContentVisible =
                this.lciElapsed.ContentVisible = this.Task != null && TEL.Common.Helper.In(this.Task.State, CNotifySrv.rcprgTaskStates.t_inProgress, CNotifySrv.rcprgTaskStates.t_pending);

            // Once a cancel is pending, the button stays disabled until Task is set to null.
            bCancel.Enabled = !CancelationPending;

            // The caption depends on state, so it is refreshed after every state change.
            this.RefreshFormHeader();
        }

        ///////////////////////////////////////////////////////////////////
        void RefreshTaskPercent()
        {
            // Task must not be null here.
            progressOperation.EditValue = Task.Percent;
            // Both progress changes and state changes end in a caption refresh.
            this.RefreshFormHeader();
        }

        /// <summary>
        /// Writes the parent form caption. A null Task gives a fixed text, a running task gives the
        /// percent, and a final state gives a state word.
        /// </summary>
        private void RefreshFormHeader()
        {
            // Without a parent form there is no caption to update. This is the case during
            // construction.
            if (ParentForm == null)
                return;

            string txt = "";
            if (this.Task != null)
            {
                // While running, the caption shows the percent. In a final state other than
                // failed, inactive or completed, the state text stays empty.
                if (!this.Task.IsFinalState)
                    txt = Helper.Fill(T.S33.Get(this.Lang), this.Task.Percent);
                else
                {
                    string taskState = "";
                    // For example, t_inactive gives the same word as t_failed, so the caption
                    // reads as a failure.
                    if (this.Task.State.In(CNotifySrv.rcprgTaskStates.t_failed, CNotifySrv.rcprgTaskStates.t_inactive))
                        taskState = T.S34.Get(this.Lang);
                    else if (this.Task.State.In(CNotifySrv.rcprgTaskStates.t_completed))
                        taskState = T.S35.Get(this.Lang);

                    txt = Helper.Fill(T.S36.Get(this.Lang), taskState);
                }
            }
            else
                txt = T.S37.Get(this.Lang);

            // The caption is written only when it changes.
            if (ParentForm.Text != txt)
               ParentForm.Text = txt;
        }

        ///////////////////////////////////////////////////////////////////
        static eCMTaskState PrgStateToTaskState(CNotifySrv.rcprgTaskStates value)
        {
            // Pending and in-progress both map to InProgress. Any state not listed maps to
            // Pending.
            if(value.In(CNotifySrv.rcprgTaskStates.t_inProgress, CNotifySrv.rcprgTaskStates.t_pending))
                return eCMTaskState.InProgress;
            else if(value == CNotifySrv.rcprgTaskStates.t_completed)
                return eCMTaskState.Success;
            else if(value.In(CNotifySrv.rcprgTaskStates.t_failed, CNotifySrv.rcprgTaskStates.t_inactive))
                return eCMTaskState.Failed;
            else
                return eCMTaskState.Pending;
        }


        /////////////////////////////////////////////////////
        /// <summary>
        /// Обработка уведомлений об изменении режима устройства
        /// </summary>
        /// <param name="notify"></param>
        public void ReportProgress(RC5SrvNotify notify)
        {
            // This dereferences Task without a check, so it must only be called after Init has set
            // a task. Notifications that are not of the Prg type are ignored.
            if (notify == null)
                return;

            // Only Prg notifications carry programming progress. All other types leave the control
            // unchanged.
            if (notify.Type != CNotifySrv.notifyStateChangeTypes.Prg)//не программа
                return;

            #region Operation
            // Each part of the notification is optional. A missing parameter skips only its own
            // region.
            RC5Val operation = notify.GetParam(CNotifySrv.paramTypes.PrgCurOperation);
            if (operation != null)
            {
                // The raw value is cast to the operation enum so steps can be matched by type. The
                // name lookup uses the integer form of the same value.
                var operationType = (CNotifySrv.rcPrgOperationTypes)operation.AsDword;

                // Looked up by enum value and language each time, so the step name follows Lang.
                string operDesc = Meta.GetSysEnumName<CNotifySrv.rcPrgOperationTypes>(eDevSeries.RC5, eSysEnums.rcPrgOperationTypes, operation.AsInt, Lang);
                beOperation.Text = operDesc;

                // Steps are keyed by operation type. The first notification of a new type appends
                // a step and marks every other InProgress step Success, so only the newest step
                // stays in progress. MoveLast brings the new row into view.
                FwUploadStep o = Task.Operations.Where(item => item.Operation.Equals(operationType)).FirstOrDefault();
                if (o == null)
                {
                    o = new FwUploadStep(operationType, operDesc, notify.Time, eCMTaskState.InProgress);
                    Task.Operations.Add(o);
                    //сделать завершенными все до этого операции
                    foreach (FwUploadStep item in Task.Operations.Where(i => i != o && i.State.In(eCMTaskState.InProgress)))
                        item.State = eCMTaskState.Success;                    
                    bsPrgOperations.MoveLast();
                }

                // Without this parameter, a newly added step keeps InProgress and an existing step
                // keeps its state.
                RC5Val state = notify.GetParam(CNotifySrv.paramTypes.PrgCurOperationState);
                if (state != null)
                {
                    var st = (CNotifySrv.rcprgTaskStates)state.AsDword;
                    // For example, t_failed becomes Failed, and t_pending becomes InProgress.
                    o.State = PrgStateToTaskState(st);
                }

                // The step's time is refreshed on every notification for its operation, not only
                // when it is created.
                o.MDate = notify.Time;
                // Passing false refreshes the values only, not the schema, so the grid redraws the
                // changed steps.
                bsPrgOperations.ResetBindings(false);
            }
            #endregion

            #region Progress
            RC5Val progress = notify.GetParam(CNotifySrv.paramTypes.PrgProgress);
            // A zero progress value is ignored, so the last percent shown is kept rather than
            // dropping back to 0.
            if (progress != null && progress.AsDword != 0)
            {
                // For example, a value of 37 sets Task.Percent to 37, and both the bar and the
                // caption then show 37.
                Task.Percent = progress.AsInt;
                RefreshTaskPercent();
            }
            #endregion

            #region State
            RC5Val evState = notify.GetParam(CNotifySrv.paramTypes.PrgTaskState);
            if (evState != null)
            {
                // The state is applied before the percent. A completed task is then forced to 100,
                // since the final progress value may not arrive.
                Task.State = (CNotifySrv.rcprgTaskStates)evState.AsDword;
                RefreshTaskState();

                //устанавливаем в 100%, если состояние = выполнено
                if (Task.State == CNotifySrv.rcprgTaskStates.t_completed)
                {
                    Task.Percent = 100;
                    RefreshTaskPercent();
                }
            }
            #endregion

            #region Obtain failed reason
            RC5Val evFail = notify.GetParam(CNotifySrv.paramTypes.PrgFailedReason);
            if (evFail != null)
            {
                // The reason is stored even when the state is already final. RefreshTaskState uses
                // it ahead of FailedRec in the failure message.
                Task.FailedReason = (CNotifySrv.rcPrgTaskFailedReasons)evFail.AsDword;

                // A failure reason can arrive while the state is still running. It then forces
                // t_failed, and an existing t_inactive or t_failed is kept as is.
                if (!Task.State.In(CNotifySrv.rcprgTaskStates.t_inactive, CNotifySrv.rcprgTaskStates.t_failed))
                {
                    Task.State = CNotifySrv.rcprgTaskStates.t_failed;
                    RefreshTaskState();
                }
            }
            #endregion
        }

        /// <summary>
        /// Applies one connection log record to the task. Most branches dereference Task, so this
        /// also needs Init to have run.
        /// </summary>
        public void ReportProgress(ConnLogRec connLogRec)
        {
            if (connLogRec == null)
                return;

            // The operation line shows the text of every log record, including records that are
            // then ignored.
            string message = ConnLogHelper.GetMessage(eDevSeries.RC5, connLogRec, Meta, Lang, false);
            beOperation.Text = message;

            if (connLogRec.RecType == eConnLogRecTypes.TelecontrolledTaskStarted)
            {
                // A started record that is not a task record ends processing here. Its message is
                // already on the operation line.
                ConnLogCMTaskRec rec = connLogRec as ConnLogCMTaskRec;
                if (rec == null)
                    return;

                if (rec.TaskType == eCMTaskTypes.PrgWriteAndStartHex)
                {
                    // The serialized details carry a notification that is replayed through the
                    // notification overload. A string that fails to deserialize is skipped
                    // silently.
                    if (!Helper.IsEmpty(connLogRec.SerializedDetails))
                        try
                        {
                            // The replayed notification goes through the same checks as a live
                            // one, including its null and type checks.
                            RC5SrvNotify notify = Helper.DeserializeFromString<RC5SrvNotify>(connLogRec.SerializedDetails);
                            this.ReportProgress(notify);
                        }
                        catch (System.Exception)
                        {
                        }
                }
                else if (rec.TaskType == eCMTaskTypes.GetOperTimeAndResetFlashing)
                {
                    // This task type adds no step; only its message stays in the operation line.
                    return;
                }
                else //прочие операции
                    if ((rec.TaskType == eCMTaskTypes.InitClientPw) ||
                        (rec.TaskType == eCMTaskTypes.InitTeam) ||
                        (rec.TaskType == eCMTaskTypes.InitDevTime))
                    {
                        // These steps are keyed by rec.Wko, not by an operation type. Unlike the
                        // notification path, adding one here does not mark earlier steps Success.
                        eWellknownObjects? operation = rec.Wko;
                        FwUploadStep o = Task.Operations.Where(item => item.Operation.Equals(operation)).FirstOrDefault();
                        if (o == null)
                        {
                            // The record's own task state is used directly, with no mapping from
                            // programming states.
                            o = new FwUploadStep(operation, message, rec.Time, rec.TaskState);
                            Task.Operations.Add(o);
                            bsPrgOperations.MoveLast();
                        }
                        else
                        {
                            // A repeated record for the same object updates that step in place
                            // instead of adding a row.
                            o.State = rec.TaskState;
                            o.Name = message;
                            o.MDate = rec.Time;
                        }

                        bsPrgOperations.ResetBindings(false);
                    }
            }
            else if (connLogRec.RecType == eConnLogRecTypes.TelecontrolledTaskFailed)
            {
                // Any failure record marks the task failed, whatever its current state.
                Task.State = CNotifySrv.rcprgTaskStates.t_failed;
                // FailedRec is only used for the message when FailedReason is null.
                Task.FailedRec = connLogRec;
                this.RefreshTaskState();
            }
            else if (connLogRec.RecType == eConnLogRecTypes.TelecontrolledWritePrgStopped &&
                    !Task.IsFinalState)
            {
                // A stop record ends a task that is not yet final. The task counts as completed
                // only if the connect-device-to-controller step succeeded; otherwise it becomes
                // t_inactive, which is shown as a failure.
                if (Task.IsOperationSuccess(CNotifySrv.rcPrgOperationTypes.prgop_ConnectDevToController))
                    Task.State = CNotifySrv.rcprgTaskStates.t_completed;
                else
                    Task.State = CNotifySrv.rcprgTaskStates.t_inactive;
                // Either outcome is final, so this refresh shows the message page and enables
                // Close.
                this.RefreshTaskState();
            }
        }

        #endregion

        /// <summary>
        /// What abort does is left to the host handling OnUserAbort. For example, a click during
        /// t_pending sets the flag, disables Cancel and makes AllowClose true.
        /// </summary>
        void bCancel_Click(object sender, EventArgs e)
        {
            // The abort event is raised on every click. The pending flag is set only while the
            // task is running.
            if (OnUserAbort != null)
                OnUserAbort(this, EventArgs.Empty);

            if (Task != null)
                if (TEL.Common.Helper.In(Task.State, CNotifySrv.rcprgTaskStates.t_inProgress, CNotifySrv.rcprgTaskStates.t_pending))
                {
                    CancelationPending = true;
                    RefreshTaskState();
                }
        }

        /// <summary>
        /// Only notifies the host. Closing the form is the host's job.
        /// </summary>
        private void bClose_Click(object sender, EventArgs e)
        {
            if (OnCloseClick != null)
                OnCloseClick(this, EventArgs.Empty);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The elapsed label stops updating in a final state and keeps its last value.
            if (Task != null && !Task.IsFinalState)
            {
                // Elapsed time is measured from Task.CDate up to the current clock on each tick.
                TimeSpan elapsed = DateTime.Now.Subtract(Task.CDate);
                // Only the minutes and seconds parts are shown, so hours are dropped: 1 h 2 min 5
                // s is shown as "02:05".
                lTaskElapsed.Text = Helper.Fill("{0:D2}:{1:D2}", elapsed.Minutes, elapsed.Seconds);
            }
        }

        /// <summary>
        /// Only non-null Elapsed values in data rows are reformatted. All other cells keep their
        /// default text.
        /// </summary>
        private void gvPrgOperations_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if(gvPrgOperations.IsDataRow(e.RowHandle))
                if(e.Column == colElapsed)
                    if(e.Value != null)
                    {
                        // The Elapsed value must be a TimeSpan. The same mm:ss display applies,
                        // dropping hours.
                        TimeSpan elapsed = (TimeSpan)e.Value;
                        e.DisplayText = Helper.Fill("{0:D2}:{1:D2}", elapsed.Minutes, elapsed.Seconds);
                    }
        }

        #region LocalizeControls
        /// <summary>
        /// Called from the constructor with the UI culture and from Init with the given language.
        /// The tab page texts are set even though the tab headers are hidden.
        /// </summary>
        protected void LocalizeControls(eLangs lang)
        {
            this.bClose.Text = T.Close.Get(lang);
            this.pageMessage.Text = T.S333.Get(lang);
            this.pageOperations.Text = T.S335.Get(lang);
            this.colName.Caption = T.S336.Get(lang);
            this.colElapsed.Caption = T.S337.Get(lang);
            this.colStateImg.Caption = T.S338.Get(lang);
            this.bCancel.Text = T.Cancel.Get(lang);
        }
        #endregion
    }
}
