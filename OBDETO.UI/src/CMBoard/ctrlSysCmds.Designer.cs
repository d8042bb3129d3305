using DevExpress.XtraEditors;
using OBDETO.Data;

namespace OBDETO.UI.CMBoard
{
    partial class ctrlSysCmds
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSysCmds));
            this.imgsClose = new DevExpress.Utils.ImageCollection(this.components);
            this.imgsOpen = new DevExpress.Utils.ImageCollection(this.components);
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbShowEM = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.cbEMvisible = new TogglerButton();
            this.cbEMhidden = new TogglerButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.togglerButton1 = new TogglerButton();
            this.togglerButton2 = new TogglerButton();
            this.picShowEM = new DevExpress.XtraEditors.PictureEdit();
            this.picMainSwitch = new DevExpress.XtraEditors.PictureEdit();
            this.ctrlTogglers = new ctrlToggler();
            this.picControlMode = new DevExpress.XtraEditors.PictureEdit();
            this.beDeviceTime = new DevExpress.XtraEditors.ButtonEdit();
            this.picDeviceTime = new DevExpress.XtraEditors.PictureEdit();
            this.grpMainSwitch = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbClose = new TogglerButton();
            this.cbOpen = new TogglerButton();
            this.lMainSwitchStatus = new DevExpress.XtraEditors.LabelControl();
            this.llFixTime = new System.Windows.Forms.LinkLabel();
            this.gbControlMode = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cbModeLocal = new TogglerButton();
            this.cbModeRemote = new TogglerButton();
            ((System.ComponentModel.ISupportInitialize)(this.imgsClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsOpen)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.gbShowEM.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShowEM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMainSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControlMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeviceTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDeviceTime.Properties)).BeginInit();
            this.grpMainSwitch.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbControlMode.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgsClose
            // 
            this.imgsClose.ImageSize = new System.Drawing.Size(32, 32);
            this.imgsClose.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsClose.ImageStream")));
            // 
            // imgsOpen
            // 
            this.imgsOpen.ImageSize = new System.Drawing.Size(32, 32);
            this.imgsOpen.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsOpen.ImageStream")));
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.gbShowEM, 1, 4);
            this.tlpMain.Controls.Add(this.groupBox1, 0, 2);
            this.tlpMain.Controls.Add(this.picShowEM, 0, 4);
            this.tlpMain.Controls.Add(this.picMainSwitch, 0, 0);
            this.tlpMain.Controls.Add(this.ctrlTogglers, 0, 5);
            this.tlpMain.Controls.Add(this.picControlMode, 0, 3);
            this.tlpMain.Controls.Add(this.beDeviceTime, 1, 1);
            this.tlpMain.Controls.Add(this.picDeviceTime, 0, 1);
            this.tlpMain.Controls.Add(this.grpMainSwitch, 1, 0);
            this.tlpMain.Controls.Add(this.llFixTime, 1, 2);
            this.tlpMain.Controls.Add(this.gbControlMode, 1, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(234, 340);
            this.tlpMain.TabIndex = 90;
            // 
            // gbShowEM
            // 
            this.gbShowEM.Controls.Add(this.tableLayoutPanel4);
            this.gbShowEM.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbShowEM.Location = new System.Drawing.Point(23, 233);
            this.gbShowEM.MaximumSize = new System.Drawing.Size(150, 0);
            this.gbShowEM.MinimumSize = new System.Drawing.Size(0, 75);
            this.gbShowEM.Name = "gbShowEM";
            this.gbShowEM.Size = new System.Drawing.Size(150, 75);
            this.gbShowEM.TabIndex = 88;
            this.gbShowEM.TabStop = false;
            this.gbShowEM.Text = "EM and PQI";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.cbEMvisible, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbEMhidden, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(144, 56);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // cbEMvisible
            // 
            this.cbEMvisible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEMvisible.GroupIndex = 2;
            this.cbEMvisible.Location = new System.Drawing.Point(3, 3);
            this.cbEMvisible.Name = "cbEMvisible";
            this.cbEMvisible.Size = new System.Drawing.Size(138, 22);
            this.cbEMvisible.TabIndex = 5;
            this.cbEMvisible.TabStop = false;
            this.cbEMvisible.Text = "Visible";
            this.cbEMvisible.UseToggledAppearance = true;
            this.cbEMvisible.CheckedChanged += new System.EventHandler(this.checkButton_CheckedChanged);
            // 
            // cbEMhidden
            // 
            this.cbEMhidden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEMhidden.GroupIndex = 2;
            this.cbEMhidden.Location = new System.Drawing.Point(3, 31);
            this.cbEMhidden.Name = "cbEMhidden";
            this.cbEMhidden.Size = new System.Drawing.Size(138, 22);
            this.cbEMhidden.TabIndex = 6;
            this.cbEMhidden.TabStop = false;
            this.cbEMhidden.Text = "Hidden";
            this.cbEMhidden.UseToggledAppearance = true;
            this.cbEMhidden.CheckedChanged += new System.EventHandler(this.checkButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Location = new System.Drawing.Point(3, 118);
            this.groupBox1.MaximumSize = new System.Drawing.Size(150, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(14, 0);
            this.groupBox1.TabIndex = 88;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Control mode";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.togglerButton1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.togglerButton2, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(8, 0);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // togglerButton1
            // 
            this.togglerButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.togglerButton1.GroupIndex = 2;
            this.togglerButton1.Location = new System.Drawing.Point(3, 3);
            this.togglerButton1.Name = "togglerButton1";
            this.togglerButton1.Size = new System.Drawing.Size(2, 1);
            this.togglerButton1.TabIndex = 5;
            this.togglerButton1.TabStop = false;
            this.togglerButton1.Text = "Local";
            this.togglerButton1.UseToggledAppearance = true;
            // 
            // togglerButton2
            // 
            this.togglerButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.togglerButton2.GroupIndex = 2;
            this.togglerButton2.Location = new System.Drawing.Point(3, 3);
            this.togglerButton2.Name = "togglerButton2";
            this.togglerButton2.Size = new System.Drawing.Size(2, 1);
            this.togglerButton2.TabIndex = 6;
            this.togglerButton2.TabStop = false;
            this.togglerButton2.Text = "Remote";
            this.togglerButton2.UseToggledAppearance = true;
            // 
            // picShowEM
            // 
            this.picShowEM.EditValue = global::OBDETO.UI.Properties.Resources.cancel_16;
            this.picShowEM.Location = new System.Drawing.Point(3, 233);
            this.picShowEM.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.picShowEM.Name = "picShowEM";
            this.picShowEM.Properties.AllowFocused = false;
            this.picShowEM.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picShowEM.Properties.Appearance.Options.UseBackColor = true;
            this.picShowEM.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picShowEM.Properties.NullText = " ";
            this.picShowEM.Properties.ReadOnly = true;
            this.picShowEM.Properties.ShowMenu = false;
            this.picShowEM.Size = new System.Drawing.Size(17, 74);
            this.picShowEM.TabIndex = 92;
            // 
            // picMainSwitch
            // 
            this.picMainSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMainSwitch.EditValue = global::OBDETO.UI.Properties.Resources.cancel_16;
            this.picMainSwitch.Location = new System.Drawing.Point(3, 3);
            this.picMainSwitch.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.picMainSwitch.Name = "picMainSwitch";
            this.picMainSwitch.Properties.AllowFocused = false;
            this.picMainSwitch.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picMainSwitch.Properties.Appearance.Options.UseBackColor = true;
            this.picMainSwitch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picMainSwitch.Properties.NullText = " ";
            this.picMainSwitch.Properties.ReadOnly = true;
            this.picMainSwitch.Properties.ShowMenu = false;
            this.picMainSwitch.Size = new System.Drawing.Size(17, 79);
            this.picMainSwitch.TabIndex = 90;
            // 
            // ctrlTogglers
            // 
            this.tlpMain.SetColumnSpan(this.ctrlTogglers, 2);
            this.ctrlTogglers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTogglers.Location = new System.Drawing.Point(3, 313);
            this.ctrlTogglers.MaximumSize = new System.Drawing.Size(175, 0);
            this.ctrlTogglers.Name = "ctrlTogglers";
            this.ctrlTogglers.Size = new System.Drawing.Size(175, 24);
            this.ctrlTogglers.TabIndex = 5;
            this.ctrlTogglers.UseToggledAppearance = true;
            this.ctrlTogglers.OnCommand += new OnCommandHandler(this.ctrlTogglers_OnCommand);
            this.ctrlTogglers.OnBeforeCommand += new OnBeforeCommandHandler(this.ctrlTogglers_OnBeforeCommand);
            // 
            // picControlMode
            // 
            this.picControlMode.EditValue = global::OBDETO.UI.Properties.Resources.cancel_16;
            this.picControlMode.Location = new System.Drawing.Point(3, 153);
            this.picControlMode.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.picControlMode.Name = "picControlMode";
            this.picControlMode.Properties.AllowFocused = false;
            this.picControlMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picControlMode.Properties.Appearance.Options.UseBackColor = true;
            this.picControlMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picControlMode.Properties.NullText = " ";
            this.picControlMode.Properties.ReadOnly = true;
            this.picControlMode.Properties.ShowMenu = false;
            this.picControlMode.Size = new System.Drawing.Size(17, 74);
            this.picControlMode.TabIndex = 12;
            // 
            // beDeviceTime
            // 
            this.beDeviceTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beDeviceTime.EditValue = "22.10.2018 20:55:40";
            this.beDeviceTime.Location = new System.Drawing.Point(21, 86);
            this.beDeviceTime.Margin = new System.Windows.Forms.Padding(1, 1, 3, 1);
            this.beDeviceTime.MaximumSize = new System.Drawing.Size(150, 0);
            this.beDeviceTime.Name = "beDeviceTime";
            this.beDeviceTime.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.beDeviceTime.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.beDeviceTime.Properties.Appearance.Options.UseBackColor = true;
            this.beDeviceTime.Properties.Appearance.Options.UseForeColor = true;
            this.beDeviceTime.Properties.Appearance.Options.UseTextOptions = true;
            this.beDeviceTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.beDeviceTime.Properties.AutoHeight = false;
            this.beDeviceTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.beDeviceTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Sync with PC", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::OBDETO.UI.Properties.Resources.refresh_16, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Synchronize date and time with PC"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beDeviceTime.Properties.ReadOnly = true;
            this.beDeviceTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.beDeviceTime.Size = new System.Drawing.Size(150, 28);
            this.beDeviceTime.TabIndex = 4;
            this.beDeviceTime.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beDeviceTime_ButtonClick);
            // 
            // picDeviceTime
            // 
            this.picDeviceTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picDeviceTime.EditValue = global::OBDETO.UI.Properties.Resources.gifloader_x16;
            this.picDeviceTime.Location = new System.Drawing.Point(3, 88);
            this.picDeviceTime.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.picDeviceTime.Name = "picDeviceTime";
            this.picDeviceTime.Properties.AllowFocused = false;
            this.picDeviceTime.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picDeviceTime.Properties.Appearance.Options.UseBackColor = true;
            this.picDeviceTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picDeviceTime.Properties.NullText = " ";
            this.picDeviceTime.Properties.ReadOnly = true;
            this.picDeviceTime.Properties.ShowMenu = false;
            this.picDeviceTime.Size = new System.Drawing.Size(17, 24);
            this.picDeviceTime.TabIndex = 11;
            // 
            // grpMainSwitch
            // 
            this.grpMainSwitch.Controls.Add(this.tableLayoutPanel1);
            this.grpMainSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMainSwitch.Location = new System.Drawing.Point(23, 3);
            this.grpMainSwitch.MaximumSize = new System.Drawing.Size(150, 0);
            this.grpMainSwitch.Name = "grpMainSwitch";
            this.grpMainSwitch.Padding = new System.Windows.Forms.Padding(1);
            this.grpMainSwitch.Size = new System.Drawing.Size(150, 79);
            this.grpMainSwitch.TabIndex = 91;
            this.grpMainSwitch.TabStop = false;
            this.grpMainSwitch.Text = "Main switch";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.cbClose, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbOpen, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lMainSwitchStatus, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 14);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(148, 64);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cbClose
            // 
            this.cbClose.AllowFocus = false;
            this.cbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cbClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.cbClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbClose.GroupIndex = 3;
            this.cbClose.ImageIndex = 0;
            this.cbClose.ImageList = this.imgsClose;
            this.cbClose.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cbClose.Location = new System.Drawing.Point(3, 3);
            this.cbClose.Name = "cbClose";
            this.cbClose.Size = new System.Drawing.Size(68, 38);
            this.cbClose.TabIndex = 3;
            this.cbClose.TabStop = false;
            this.cbClose.CheckedChanging += new CheckedChangingEventHandler(this.cbClose_CheckedChanging);
            this.cbClose.CheckedChanged += new System.EventHandler(this.checkButton_CheckedChanged);
            // 
            // cbOpen
            // 
            this.cbOpen.AllowFocus = false;
            this.cbOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.cbOpen.Checked = true;
            this.cbOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbOpen.GroupIndex = 3;
            this.cbOpen.ImageIndex = 0;
            this.cbOpen.ImageList = this.imgsOpen;
            this.cbOpen.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cbOpen.Location = new System.Drawing.Point(77, 3);
            this.cbOpen.Name = "cbOpen";
            this.cbOpen.Size = new System.Drawing.Size(68, 38);
            this.cbOpen.TabIndex = 2;
            this.cbOpen.CheckedChanging += new CheckedChangingEventHandler(this.cbOpen_CheckedChanging);
            this.cbOpen.CheckedChanged += new System.EventHandler(this.checkButton_CheckedChanged);
            // 
            // lMainSwitchStatus
            // 
            this.lMainSwitchStatus.Appearance.Options.UseTextOptions = true;
            this.lMainSwitchStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lMainSwitchStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lMainSwitchStatus, 2);
            this.lMainSwitchStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lMainSwitchStatus.Location = new System.Drawing.Point(3, 47);
            this.lMainSwitchStatus.Name = "lMainSwitchStatus";
            this.lMainSwitchStatus.Size = new System.Drawing.Size(142, 14);
            this.lMainSwitchStatus.TabIndex = 4;
            // 
            // llFixTime
            // 
            this.llFixTime.AutoSize = true;
            this.llFixTime.BackColor = System.Drawing.SystemColors.Info;
            this.llFixTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.llFixTime.Image = global::OBDETO.UI.Properties.Resources.error_16;
            this.llFixTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llFixTime.LinkArea = new System.Windows.Forms.LinkArea(25, 9);
            this.llFixTime.Location = new System.Drawing.Point(21, 116);
            this.llFixTime.Margin = new System.Windows.Forms.Padding(1);
            this.llFixTime.MinimumSize = new System.Drawing.Size(0, 20);
            this.llFixTime.Name = "llFixTime";
            this.llFixTime.Padding = new System.Windows.Forms.Padding(20, 0, 3, 3);
            this.llFixTime.Size = new System.Drawing.Size(145, 33);
            this.llFixTime.TabIndex = 89;
            this.llFixTime.TabStop = true;
            this.llFixTime.Text = "Incorrect recloser time\r\nFix error";
            this.llFixTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llFixTime.UseCompatibleTextRendering = true;
            this.llFixTime.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llFixTime_LinkClicked);
            // 
            // gbControlMode
            // 
            this.gbControlMode.Controls.Add(this.tableLayoutPanel2);
            this.gbControlMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbControlMode.Location = new System.Drawing.Point(23, 153);
            this.gbControlMode.MaximumSize = new System.Drawing.Size(150, 0);
            this.gbControlMode.Name = "gbControlMode";
            this.gbControlMode.Size = new System.Drawing.Size(150, 74);
            this.gbControlMode.TabIndex = 87;
            this.gbControlMode.TabStop = false;
            this.gbControlMode.Text = "Control mode";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.cbModeLocal, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbModeRemote, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(144, 55);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // cbModeLocal
            // 
            this.cbModeLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbModeLocal.GroupIndex = 2;
            this.cbModeLocal.Location = new System.Drawing.Point(3, 3);
            this.cbModeLocal.Name = "cbModeLocal";
            this.cbModeLocal.Size = new System.Drawing.Size(138, 21);
            this.cbModeLocal.TabIndex = 5;
            this.cbModeLocal.TabStop = false;
            this.cbModeLocal.Text = "Local";
            this.cbModeLocal.UseToggledAppearance = true;
            this.cbModeLocal.CheckedChanged += new System.EventHandler(this.checkButton_CheckedChanged);
            // 
            // cbModeRemote
            // 
            this.cbModeRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbModeRemote.GroupIndex = 2;
            this.cbModeRemote.Location = new System.Drawing.Point(3, 30);
            this.cbModeRemote.Name = "cbModeRemote";
            this.cbModeRemote.Size = new System.Drawing.Size(138, 22);
            this.cbModeRemote.TabIndex = 6;
            this.cbModeRemote.TabStop = false;
            this.cbModeRemote.Text = "Remote";
            this.cbModeRemote.UseToggledAppearance = true;
            this.cbModeRemote.CheckedChanged += new System.EventHandler(this.checkButton_CheckedChanged);
            // 
            // ctrlSysCmds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "ctrlSysCmds";
            this.Size = new System.Drawing.Size(234, 340);
            ((System.ComponentModel.ISupportInitialize)(this.imgsClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsOpen)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbShowEM.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picShowEM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMainSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControlMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeviceTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDeviceTime.Properties)).EndInit();
            this.grpMainSwitch.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbControlMode.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private ctrlToggler ctrlTogglers;
        private System.Windows.Forms.GroupBox gbControlMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private TogglerButton cbModeLocal;
        private TogglerButton cbModeRemote;
        private DevExpress.XtraEditors.PictureEdit picControlMode;
        private DevExpress.XtraEditors.ButtonEdit beDeviceTime;
        private DevExpress.XtraEditors.PictureEdit picDeviceTime;
        private System.Windows.Forms.LinkLabel llFixTime;
        private DevExpress.XtraEditors.PictureEdit picMainSwitch;
        private System.Windows.Forms.GroupBox grpMainSwitch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TogglerButton cbOpen;
        private TogglerButton cbClose;
        private DevExpress.Utils.ImageCollection imgsOpen;
        private DevExpress.Utils.ImageCollection imgsClose;
        private DevExpress.XtraEditors.LabelControl lMainSwitchStatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private TogglerButton togglerButton1;
        private TogglerButton togglerButton2;
        private DevExpress.XtraEditors.PictureEdit picShowEM;
        private System.Windows.Forms.GroupBox gbShowEM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private TogglerButton cbEMvisible;
        private TogglerButton cbEMhidden;
    }
}
