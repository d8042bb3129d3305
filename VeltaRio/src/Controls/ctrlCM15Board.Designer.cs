namespace VeltaRio.Controls
{
    partial class ctrlCM15Board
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.llMismatchWarn = new DevExpress.XtraEditors.LabelControl();
            this.llConnectionHistory = new System.Windows.Forms.LinkLabel();
            this.bViewHwInfo = new DevExpress.XtraEditors.SimpleButton();
            this.teSubfunctionality = new DevExpress.XtraEditors.TextEdit();
            this.teModel = new DevExpress.XtraEditors.TextEdit();
            this.teFunctionality = new DevExpress.XtraEditors.TextEdit();
            this.teDevSeries = new DevExpress.XtraEditors.TextEdit();
            this.bStatusMonitor = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.scrollPushBtns = new DevExpress.XtraEditors.XtraScrollableControl();
            this.ctrlPushBtnCmds1 = new OBDETO.UI.CMBoard.ctrlPushBtnCmds();
            this.lFirmwares = new DevExpress.XtraEditors.LabelControl();
            this.ctrlProtCmds1 = new OBDETO.UI.CMBoard.ctrlProtCmds();
            this.ctrlSysCmds1 = new OBDETO.UI.CMBoard.ctrlSysCmds();
            this.bFwUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.ctrlLifetimeCmds1 = new OBDETO.UI.CMBoard.ctrlLifetimeCmds();
            this.ctrlNodeProps1 = new OBDETO.UI.CMBoard.ctrlNodeProps();
            this.teDescription = new System.Windows.Forms.TextBox();
            this.bEditProps = new DevExpress.XtraEditors.SimpleButton();
            this.ctrlConnect1 = new OBDETO.UI.CMBoard.ctrlConnect();
            this.ctrlConnLog1 = new OBDETO.UI.CMBoard.ctrlConnLog();
            this.ctrlSettingsCmds1 = new OBDETO.UI.CMBoard.ctrlSettingsCmds();
            this.ctrlLogCmds1 = new OBDETO.UI.CMBoard.ctrlLogCmds();
            this.lName = new DevExpress.XtraEditors.LabelControl();
            this.teRatedFreq = new DevExpress.XtraEditors.TextEdit();
            this.teRateVoltage = new DevExpress.XtraEditors.TextEdit();
            this.lciConnectionHistory = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgConnLog = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciConnLog = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSettings = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEditProps = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgLifetimeCounters = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgJournals = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciJournals = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgFeederProps = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciRatedVoltage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRatedFreq = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciConnection = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciUpgrade = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFirmwareVer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.tcgCmds = new DevExpress.XtraLayout.TabbedControlGroup();
            this.lcgCmdControl = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciStatusMonitor = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator4 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator5 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcgCmdOther = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciDevSeries = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFunctionality = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciModel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSubfunctionality = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator6 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMismatchWarn = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teSubfunctionality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFunctionality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDevSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            this.scrollPushBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teRatedFreq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRateVoltage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnectionHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgConnLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLifetimeCounters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgJournals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJournals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeederProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRatedVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRatedFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpgrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirmwareVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgCmds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCmdControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatusMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCmdOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFunctionality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSubfunctionality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMismatchWarn)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.llMismatchWarn);
            this.layoutControl1.Controls.Add(this.llConnectionHistory);
            this.layoutControl1.Controls.Add(this.bViewHwInfo);
            this.layoutControl1.Controls.Add(this.teSubfunctionality);
            this.layoutControl1.Controls.Add(this.teModel);
            this.layoutControl1.Controls.Add(this.teFunctionality);
            this.layoutControl1.Controls.Add(this.teDevSeries);
            this.layoutControl1.Controls.Add(this.bStatusMonitor);
            this.layoutControl1.Controls.Add(this.splitContainerControl2);
            this.layoutControl1.Controls.Add(this.lFirmwares);
            this.layoutControl1.Controls.Add(this.ctrlProtCmds1);
            this.layoutControl1.Controls.Add(this.ctrlSysCmds1);
            this.layoutControl1.Controls.Add(this.bFwUpdate);
            this.layoutControl1.Controls.Add(this.ctrlLifetimeCmds1);
            this.layoutControl1.Controls.Add(this.ctrlNodeProps1);
            this.layoutControl1.Controls.Add(this.teDescription);
            this.layoutControl1.Controls.Add(this.bEditProps);
            this.layoutControl1.Controls.Add(this.ctrlConnect1);
            this.layoutControl1.Controls.Add(this.ctrlConnLog1);
            this.layoutControl1.Controls.Add(this.ctrlSettingsCmds1);
            this.layoutControl1.Controls.Add(this.ctrlLogCmds1);
            this.layoutControl1.Controls.Add(this.lName);
            this.layoutControl1.Controls.Add(this.teRatedFreq);
            this.layoutControl1.Controls.Add(this.teRateVoltage);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciConnectionHistory});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(853, 600);
            this.layoutControl1.TabIndex = 0;
            // 
            // llMismatchWarn
            // 
            this.llMismatchWarn.AllowHtmlString = true;
            this.llMismatchWarn.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.llMismatchWarn.Appearance.Image = global::VeltaRio.Properties.Resources.error_16;
            this.llMismatchWarn.Appearance.Options.UseBackColor = true;
            this.llMismatchWarn.Appearance.Options.UseImage = true;
            this.llMismatchWarn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.llMismatchWarn.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.llMismatchWarn.Location = new System.Drawing.Point(2, 143);
            this.llMismatchWarn.Name = "llMismatchWarn";
            this.llMismatchWarn.Padding = new System.Windows.Forms.Padding(3);
            this.llMismatchWarn.Size = new System.Drawing.Size(234, 26);
            this.llMismatchWarn.StyleController = this.layoutControl1;
            this.llMismatchWarn.TabIndex = 124;
            this.llMismatchWarn.Text = "Subfunctionality mismatch";
            // 
            // llConnectionHistory
            // 
            this.llConnectionHistory.Location = new System.Drawing.Point(6, 147);
            this.llConnectionHistory.Name = "llConnectionHistory";
            this.llConnectionHistory.Size = new System.Drawing.Size(226, 20);
            this.llConnectionHistory.TabIndex = 121;
            this.llConnectionHistory.TabStop = true;
            this.llConnectionHistory.Text = "Connection history";
            this.llConnectionHistory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llConnectionHistory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llConnectionHistory_LinkClicked);
            // 
            // bViewHwInfo
            // 
            this.bViewHwInfo.Location = new System.Drawing.Point(474, 6);
            this.bViewHwInfo.MaximumSize = new System.Drawing.Size(24, 24);
            this.bViewHwInfo.MinimumSize = new System.Drawing.Size(24, 24);
            this.bViewHwInfo.Name = "bViewHwInfo";
            this.bViewHwInfo.Size = new System.Drawing.Size(24, 24);
            this.bViewHwInfo.StyleController = this.layoutControl1;
            this.bViewHwInfo.TabIndex = 120;
            this.bViewHwInfo.Text = "...";
            this.bViewHwInfo.ToolTip = "View version info";
            this.bViewHwInfo.Click += new System.EventHandler(this.bViewHwInfo_Click);
            // 
            // teSubfunctionality
            // 
            this.teSubfunctionality.Location = new System.Drawing.Point(88, 121);
            this.teSubfunctionality.Name = "teSubfunctionality";
            this.teSubfunctionality.Properties.AllowFocused = false;
            this.teSubfunctionality.Properties.Appearance.Options.UseTextOptions = true;
            this.teSubfunctionality.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teSubfunctionality.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teSubfunctionality.Properties.ReadOnly = true;
            this.teSubfunctionality.Size = new System.Drawing.Size(144, 18);
            this.teSubfunctionality.StyleController = this.layoutControl1;
            this.teSubfunctionality.TabIndex = 119;
            // 
            // teModel
            // 
            this.teModel.Location = new System.Drawing.Point(39, 99);
            this.teModel.Name = "teModel";
            this.teModel.Properties.AllowFocused = false;
            this.teModel.Properties.Appearance.Options.UseTextOptions = true;
            this.teModel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teModel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teModel.Properties.ReadOnly = true;
            this.teModel.Size = new System.Drawing.Size(193, 18);
            this.teModel.StyleController = this.layoutControl1;
            this.teModel.TabIndex = 118;
            // 
            // teFunctionality
            // 
            this.teFunctionality.Location = new System.Drawing.Point(72, 77);
            this.teFunctionality.Name = "teFunctionality";
            this.teFunctionality.Properties.AllowFocused = false;
            this.teFunctionality.Properties.Appearance.Options.UseTextOptions = true;
            this.teFunctionality.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teFunctionality.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teFunctionality.Properties.ReadOnly = true;
            this.teFunctionality.Size = new System.Drawing.Size(160, 18);
            this.teFunctionality.StyleController = this.layoutControl1;
            this.teFunctionality.TabIndex = 117;
            // 
            // teDevSeries
            // 
            this.teDevSeries.Location = new System.Drawing.Point(40, 55);
            this.teDevSeries.Name = "teDevSeries";
            this.teDevSeries.Properties.AllowFocused = false;
            this.teDevSeries.Properties.Appearance.Options.UseTextOptions = true;
            this.teDevSeries.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teDevSeries.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teDevSeries.Properties.ReadOnly = true;
            this.teDevSeries.Size = new System.Drawing.Size(192, 18);
            this.teDevSeries.StyleController = this.layoutControl1;
            this.teDevSeries.TabIndex = 116;
            // 
            // bStatusMonitor
            // 
            this.bStatusMonitor.Image = global::VeltaRio.Properties.Resources.sysstate_monitor_16;
            this.bStatusMonitor.Location = new System.Drawing.Point(633, 563);
            this.bStatusMonitor.Name = "bStatusMonitor";
            this.bStatusMonitor.Size = new System.Drawing.Size(197, 24);
            this.bStatusMonitor.StyleController = this.layoutControl1;
            this.bStatusMonitor.TabIndex = 115;
            this.bStatusMonitor.Text = "Status monitor";
            this.bStatusMonitor.Click += new System.EventHandler(this.bStatusMonitor_Click);
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(629, 33);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.scrollPushBtns);
            this.splitContainerControl2.Panel2.ShowCaption = true;
            this.splitContainerControl2.Size = new System.Drawing.Size(205, 554);
            this.splitContainerControl2.SplitterPosition = 275;
            this.splitContainerControl2.TabIndex = 0;
            // 
            // scrollPushBtns
            // 
            this.scrollPushBtns.Controls.Add(this.ctrlPushBtnCmds1);
            this.scrollPushBtns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPushBtns.Location = new System.Drawing.Point(0, 0);
            this.scrollPushBtns.Name = "scrollPushBtns";
            this.scrollPushBtns.Size = new System.Drawing.Size(201, 271);
            this.scrollPushBtns.TabIndex = 1;
            // 
            // ctrlPushBtnCmds1
            // 
            this.ctrlPushBtnCmds1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPushBtnCmds1.Location = new System.Drawing.Point(0, 0);
            this.ctrlPushBtnCmds1.MaximumSize = new System.Drawing.Size(220, 0);
            this.ctrlPushBtnCmds1.Name = "ctrlPushBtnCmds1";
            this.ctrlPushBtnCmds1.Size = new System.Drawing.Size(201, 271);
            this.ctrlPushBtnCmds1.TabIndex = 0;
            this.ctrlPushBtnCmds1.OnCommand += new OBDETO.Data.OnCommandHandler(this.ctrlCmd_OnCommand);
            // 
            // lFirmwares
            // 
            this.lFirmwares.AllowHtmlString = true;
            this.lFirmwares.Appearance.Options.UseTextOptions = true;
            this.lFirmwares.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
            this.lFirmwares.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lFirmwares.AutoEllipsis = true;
            this.lFirmwares.Location = new System.Drawing.Point(245, 6);
            this.lFirmwares.MaximumSize = new System.Drawing.Size(0, 33);
            this.lFirmwares.MinimumSize = new System.Drawing.Size(200, 0);
            this.lFirmwares.Name = "lFirmwares";
            this.lFirmwares.Size = new System.Drawing.Size(218, 24);
            this.lFirmwares.StyleController = this.layoutControl1;
            this.lFirmwares.TabIndex = 108;
            this.lFirmwares.Text = "<color=gray>v</color><size=+2><b>2.76.003</b></size>";
            // 
            // ctrlProtCmds1
            // 
            this.ctrlProtCmds1.Location = new System.Drawing.Point(629, 298);
            this.ctrlProtCmds1.Name = "ctrlProtCmds1";
            this.ctrlProtCmds1.Size = new System.Drawing.Size(205, 112);
            this.ctrlProtCmds1.TabIndex = 91;
            this.ctrlProtCmds1.OnCommand += new OBDETO.Data.OnCommandHandler(this.ctrlCmd_OnCommand);
            // 
            // ctrlSysCmds1
            // 
            this.ctrlSysCmds1.Location = new System.Drawing.Point(629, 29);
            this.ctrlSysCmds1.Name = "ctrlSysCmds1";
            this.ctrlSysCmds1.Size = new System.Drawing.Size(205, 260);
            this.ctrlSysCmds1.TabIndex = 94;
            this.ctrlSysCmds1.OnCommand += new OBDETO.Data.OnCommandHandler(this.ctrlCmd_OnCommand);
            // 
            // bFwUpdate
            // 
            this.bFwUpdate.Image = global::VeltaRio.Properties.Resources.software_16;
            this.bFwUpdate.Location = new System.Drawing.Point(509, 6);
            this.bFwUpdate.MaximumSize = new System.Drawing.Size(150, 24);
            this.bFwUpdate.MinimumSize = new System.Drawing.Size(100, 24);
            this.bFwUpdate.Name = "bFwUpdate";
            this.bFwUpdate.Size = new System.Drawing.Size(106, 24);
            this.bFwUpdate.StyleController = this.layoutControl1;
            this.bFwUpdate.TabIndex = 107;
            this.bFwUpdate.Text = "Upgrade";
            this.bFwUpdate.Click += new System.EventHandler(this.bFwUpdate_Click);
            // 
            // ctrlLifetimeCmds1
            // 
            this.ctrlLifetimeCmds1.Location = new System.Drawing.Point(245, 179);
            this.ctrlLifetimeCmds1.Name = "ctrlLifetimeCmds1";
            this.ctrlLifetimeCmds1.Size = new System.Drawing.Size(369, 20);
            this.ctrlLifetimeCmds1.TabIndex = 103;
            this.ctrlLifetimeCmds1.OnCommand += new OBDETO.Data.OnCommandHandler(this.ctrlCmd_OnCommand);
            // 
            // ctrlNodeProps1
            // 
            this.ctrlNodeProps1.Location = new System.Drawing.Point(2, 575);
            this.ctrlNodeProps1.Name = "ctrlNodeProps1";
            this.ctrlNodeProps1.Node = null;
            this.ctrlNodeProps1.Size = new System.Drawing.Size(228, 112);
            this.ctrlNodeProps1.TabIndex = 102;
            // 
            // teDescription
            // 
            this.teDescription.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.teDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.teDescription.ForeColor = System.Drawing.Color.DarkGray;
            this.teDescription.Location = new System.Drawing.Point(6, 468);
            this.teDescription.Multiline = true;
            this.teDescription.Name = "teDescription";
            this.teDescription.ReadOnly = true;
            this.teDescription.Size = new System.Drawing.Size(226, 73);
            this.teDescription.TabIndex = 100;
            this.teDescription.Text = "Some description ";
            this.teDescription.ClientSizeChanged += new System.EventHandler(this.tbCheckScrollBar);
            this.teDescription.TextChanged += new System.EventHandler(this.tbCheckScrollBar);
            // 
            // bEditProps
            // 
            this.bEditProps.Image = global::VeltaRio.Properties.Resources.edit_property_16;
            this.bEditProps.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bEditProps.Location = new System.Drawing.Point(204, 6);
            this.bEditProps.Name = "bEditProps";
            this.bEditProps.Size = new System.Drawing.Size(28, 24);
            this.bEditProps.StyleController = this.layoutControl1;
            this.bEditProps.TabIndex = 99;
            this.bEditProps.ToolTip = "Edit recloser properties";
            this.bEditProps.Click += new System.EventHandler(this.bEditProps_Click);
            // 
            // ctrlConnect1
            // 
            this.ctrlConnect1.Location = new System.Drawing.Point(4, 197);
            this.ctrlConnect1.Name = "ctrlConnect1";
            this.ctrlConnect1.SessManager = null;
            this.ctrlConnect1.Size = new System.Drawing.Size(230, 260);
            this.ctrlConnect1.TabIndex = 97;
            this.ctrlConnect1.OnCommand += new OBDETO.Data.OnCommandHandler(this.ctrlCmd_OnCommand);
            this.ctrlConnect1.OnConnect += new OBDETO.UI.CMBoard.OnConnectHandler(this.ctrlConnect1_OnConnect);
            // 
            // ctrlConnLog1
            // 
            this.ctrlConnLog1.Location = new System.Drawing.Point(244, 223);
            this.ctrlConnLog1.Name = "ctrlConnLog1";
            this.ctrlConnLog1.Size = new System.Drawing.Size(372, 373);
            this.ctrlConnLog1.TabIndex = 96;
            // 
            // ctrlSettingsCmds1
            // 
            this.ctrlSettingsCmds1.Location = new System.Drawing.Point(248, 64);
            this.ctrlSettingsCmds1.Name = "ctrlSettingsCmds1";
            this.ctrlSettingsCmds1.Size = new System.Drawing.Size(364, 34);
            this.ctrlSettingsCmds1.TabIndex = 93;
            this.ctrlSettingsCmds1.OnCommand += new OBDETO.Data.OnCommandHandler(this.ctrlCmd_OnCommand);
            this.ctrlSettingsCmds1.OnShowDataViewer += new OBDETO.UI.OnShowDataViewerHandler(this.ctrlDataCmds_OnShowDataViewer);
            this.ctrlSettingsCmds1.OnCreateDefaultProfile += new System.EventHandler(this.ctrlSettingsCmds1_OnCreateDefaultProfile);
            this.ctrlSettingsCmds1.OnUploadSettings += new System.EventHandler(this.ctrlSettingsCmds1_OnUploadSettings);
            this.ctrlSettingsCmds1.OnExport += new System.EventHandler(this.ctrlSettingsCmds1_OnExport);
            this.ctrlSettingsCmds1.OnImport += new System.EventHandler(this.ctrlSettingsCmds1_OnImport);
            this.ctrlSettingsCmds1.OnDelete += new System.EventHandler(this.ctrlSettingsCmds1_OnDelete);
            // 
            // ctrlLogCmds1
            // 
            this.ctrlLogCmds1.Location = new System.Drawing.Point(248, 133);
            this.ctrlLogCmds1.Name = "ctrlLogCmds1";
            this.ctrlLogCmds1.Size = new System.Drawing.Size(364, 32);
            this.ctrlLogCmds1.TabIndex = 92;
            this.ctrlLogCmds1.OnCommand += new OBDETO.Data.OnCommandHandler(this.ctrlCmd_OnCommand);
            this.ctrlLogCmds1.OnShowDataViewer += new OBDETO.UI.OnShowDataViewerHandler(this.ctrlDataCmds_OnShowDataViewer);
            this.ctrlLogCmds1.OnEraseAllLogsCommand += new OBDETO.UI.CMBoard.OnEraseAllLogsCommandHandler(this.ctrlLogCmds1_OnEraseAllLogsCommand);
            // 
            // lName
            // 
            this.lName.Appearance.Font = new System.Drawing.Font("Tahoma", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lName.Appearance.Image = global::VeltaRio.Properties.Resources.recloser_16;
            this.lName.Appearance.Options.UseFont = true;
            this.lName.Appearance.Options.UseImage = true;
            this.lName.AutoEllipsis = true;
            this.lName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lName.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lName.Location = new System.Drawing.Point(6, 6);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(187, 20);
            this.lName.StyleController = this.layoutControl1;
            this.lName.TabIndex = 50;
            this.lName.Text = "labelControl1";
            // 
            // teRatedFreq
            // 
            this.teRatedFreq.Location = new System.Drawing.Point(151, 583);
            this.teRatedFreq.Name = "teRatedFreq";
            this.teRatedFreq.Properties.ReadOnly = true;
            this.teRatedFreq.Size = new System.Drawing.Size(75, 20);
            this.teRatedFreq.StyleController = this.layoutControl1;
            this.teRatedFreq.TabIndex = 12;
            // 
            // teRateVoltage
            // 
            this.teRateVoltage.Location = new System.Drawing.Point(151, 552);
            this.teRateVoltage.Name = "teRateVoltage";
            this.teRateVoltage.Properties.ReadOnly = true;
            this.teRateVoltage.Size = new System.Drawing.Size(75, 20);
            this.teRateVoltage.StyleController = this.layoutControl1;
            this.teRateVoltage.TabIndex = 11;
            // 
            // lciConnectionHistory
            // 
            this.lciConnectionHistory.Control = this.llConnectionHistory;
            this.lciConnectionHistory.CustomizationFormText = "Connection history";
            this.lciConnectionHistory.Location = new System.Drawing.Point(0, 141);
            this.lciConnectionHistory.Name = "lciConnectionHistory";
            this.lciConnectionHistory.Size = new System.Drawing.Size(237, 31);
            this.lciConnectionHistory.Text = "Connection history";
            this.lciConnectionHistory.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciConnectionHistory.TextSize = new System.Drawing.Size(0, 0);
            this.lciConnectionHistory.TextToControlDistance = 0;
            this.lciConnectionHistory.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgConnLog,
            this.lciName,
            this.lcgSettings,
            this.lciEditProps,
            this.lcgLifetimeCounters,
            this.lcgJournals,
            this.lcgFeederProps,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.simpleSeparator3,
            this.lciUpgrade,
            this.lciFirmwareVer,
            this.lciDescription,
            this.simpleSeparator1,
            this.tcgCmds,
            this.simpleSeparator2,
            this.emptySpaceItem2,
            this.lciDevSeries,
            this.lciFunctionality,
            this.lciModel,
            this.lciSubfunctionality,
            this.simpleSeparator6,
            this.layoutControlItem1,
            this.lciMismatchWarn});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(853, 600);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgConnLog
            // 
            this.lcgConnLog.CustomizationFormText = "Connection log";
            this.lcgConnLog.ExpandButtonVisible = true;
            this.lcgConnLog.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciConnLog});
            this.lcgConnLog.Location = new System.Drawing.Point(239, 200);
            this.lcgConnLog.Name = "lcgConnLog";
            this.lcgConnLog.Size = new System.Drawing.Size(381, 400);
            this.lcgConnLog.Text = "Connection log";
            // 
            // lciConnLog
            // 
            this.lciConnLog.Control = this.ctrlConnLog1;
            this.lciConnLog.CustomizationFormText = "lciConnLog";
            this.lciConnLog.Location = new System.Drawing.Point(0, 0);
            this.lciConnLog.Name = "lciConnLog";
            this.lciConnLog.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciConnLog.Size = new System.Drawing.Size(375, 376);
            this.lciConnLog.Text = "lciConnLog";
            this.lciConnLog.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciConnLog.TextSize = new System.Drawing.Size(0, 0);
            this.lciConnLog.TextToControlDistance = 0;
            this.lciConnLog.TextVisible = false;
            // 
            // lciName
            // 
            this.lciName.AppearanceItemCaption.ForeColor = System.Drawing.Color.Gray;
            this.lciName.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciName.Control = this.lName;
            this.lciName.CustomizationFormText = "lciName";
            this.lciName.Location = new System.Drawing.Point(0, 0);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(198, 51);
            this.lciName.Text = "Recloser control module (CM)";
            this.lciName.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.lciName.TextSize = new System.Drawing.Size(140, 15);
            // 
            // lcgSettings
            // 
            this.lcgSettings.CustomizationFormText = "Settings";
            this.lcgSettings.ExpandButtonVisible = true;
            this.lcgSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSettings});
            this.lcgSettings.Location = new System.Drawing.Point(239, 37);
            this.lcgSettings.Name = "lcgSettings";
            this.lcgSettings.Size = new System.Drawing.Size(381, 69);
            this.lcgSettings.Text = "Settings";
            // 
            // lciSettings
            // 
            this.lciSettings.Control = this.ctrlSettingsCmds1;
            this.lciSettings.CustomizationFormText = "lciSettings";
            this.lciSettings.Location = new System.Drawing.Point(0, 0);
            this.lciSettings.Name = "lciSettings";
            this.lciSettings.Size = new System.Drawing.Size(375, 45);
            this.lciSettings.Text = "lciSettings";
            this.lciSettings.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSettings.TextSize = new System.Drawing.Size(0, 0);
            this.lciSettings.TextToControlDistance = 0;
            this.lciSettings.TextVisible = false;
            // 
            // lciEditProps
            // 
            this.lciEditProps.Control = this.bEditProps;
            this.lciEditProps.CustomizationFormText = "lciEditProps";
            this.lciEditProps.Location = new System.Drawing.Point(198, 0);
            this.lciEditProps.MaxSize = new System.Drawing.Size(39, 35);
            this.lciEditProps.MinSize = new System.Drawing.Size(39, 35);
            this.lciEditProps.Name = "lciEditProps";
            this.lciEditProps.Size = new System.Drawing.Size(39, 51);
            this.lciEditProps.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciEditProps.Text = "lciEditProps";
            this.lciEditProps.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciEditProps.TextSize = new System.Drawing.Size(0, 0);
            this.lciEditProps.TextToControlDistance = 0;
            this.lciEditProps.TextVisible = false;
            // 
            // lcgLifetimeCounters
            // 
            this.lcgLifetimeCounters.CustomizationFormText = "Lifetime counters";
            this.lcgLifetimeCounters.ExpandButtonVisible = true;
            this.lcgLifetimeCounters.Expanded = false;
            this.lcgLifetimeCounters.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.lcgLifetimeCounters.Location = new System.Drawing.Point(239, 173);
            this.lcgLifetimeCounters.Name = "lcgLifetimeCounters";
            this.lcgLifetimeCounters.Size = new System.Drawing.Size(381, 27);
            this.lcgLifetimeCounters.Text = "Lifetime counters";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ctrlLifetimeCmds1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(380, 31);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // lcgJournals
            // 
            this.lcgJournals.CustomizationFormText = "Journals";
            this.lcgJournals.ExpandButtonVisible = true;
            this.lcgJournals.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciJournals});
            this.lcgJournals.Location = new System.Drawing.Point(239, 106);
            this.lcgJournals.Name = "lcgJournals";
            this.lcgJournals.Size = new System.Drawing.Size(381, 67);
            this.lcgJournals.Text = "Journals";
            // 
            // lciJournals
            // 
            this.lciJournals.Control = this.ctrlLogCmds1;
            this.lciJournals.CustomizationFormText = "lciJournals";
            this.lciJournals.Location = new System.Drawing.Point(0, 0);
            this.lciJournals.Name = "lciJournals";
            this.lciJournals.Size = new System.Drawing.Size(375, 43);
            this.lciJournals.Text = "lciJournals";
            this.lciJournals.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciJournals.TextSize = new System.Drawing.Size(0, 0);
            this.lciJournals.TextToControlDistance = 0;
            this.lciJournals.TextVisible = false;
            // 
            // lcgFeederProps
            // 
            this.lcgFeederProps.CustomizationFormText = "Inherited from feeder";
            this.lcgFeederProps.ExpandButtonVisible = true;
            this.lcgFeederProps.Expanded = false;
            this.lcgFeederProps.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRatedVoltage,
            this.lciRatedFreq});
            this.lcgFeederProps.Location = new System.Drawing.Point(0, 546);
            this.lcgFeederProps.Name = "lcgFeederProps";
            this.lcgFeederProps.Size = new System.Drawing.Size(237, 27);
            this.lcgFeederProps.Text = "Inherited from feeder";
            // 
            // lciRatedVoltage
            // 
            this.lciRatedVoltage.Control = this.teRateVoltage;
            this.lciRatedVoltage.CustomizationFormText = "Rated voltage (kV)";
            this.lciRatedVoltage.Location = new System.Drawing.Point(0, 0);
            this.lciRatedVoltage.Name = "lciRatedVoltage";
            this.lciRatedVoltage.Size = new System.Drawing.Size(231, 31);
            this.lciRatedVoltage.Text = "Rated voltage (kV)";
            this.lciRatedVoltage.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciRatedVoltage.TextSize = new System.Drawing.Size(140, 20);
            // 
            // lciRatedFreq
            // 
            this.lciRatedFreq.Control = this.teRatedFreq;
            this.lciRatedFreq.CustomizationFormText = "Rated frequency (Hz)";
            this.lciRatedFreq.Location = new System.Drawing.Point(0, 31);
            this.lciRatedFreq.Name = "lciRatedFreq";
            this.lciRatedFreq.Size = new System.Drawing.Size(231, 31);
            this.lciRatedFreq.Text = "Rated frequency (Hz)";
            this.lciRatedFreq.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciRatedFreq.TextSize = new System.Drawing.Size(140, 20);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Misc properties";
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.Expanded = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 573);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(237, 27);
            this.layoutControlGroup2.Text = "Misc properties";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ctrlNodeProps1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem2.Size = new System.Drawing.Size(231, 115);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Connection";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciConnection});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 170);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(237, 292);
            this.layoutControlGroup3.Text = "Connection to a personal computer (PC)";
            // 
            // lciConnection
            // 
            this.lciConnection.Control = this.ctrlConnect1;
            this.lciConnection.CustomizationFormText = "lciConnection";
            this.lciConnection.Location = new System.Drawing.Point(0, 0);
            this.lciConnection.Name = "lciConnection";
            this.lciConnection.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 2);
            this.lciConnection.Size = new System.Drawing.Size(231, 268);
            this.lciConnection.Text = "lciConnection";
            this.lciConnection.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciConnection.TextSize = new System.Drawing.Size(0, 0);
            this.lciConnection.TextToControlDistance = 0;
            this.lciConnection.TextVisible = false;
            // 
            // simpleSeparator3
            // 
            this.simpleSeparator3.CustomizationFormText = "simpleSeparator3";
            this.simpleSeparator3.Location = new System.Drawing.Point(237, 0);
            this.simpleSeparator3.Name = "simpleSeparator3";
            this.simpleSeparator3.Size = new System.Drawing.Size(2, 600);
            this.simpleSeparator3.Text = "simpleSeparator3";
            // 
            // lciUpgrade
            // 
            this.lciUpgrade.Control = this.bFwUpdate;
            this.lciUpgrade.CustomizationFormText = "layoutControlItem4";
            this.lciUpgrade.Location = new System.Drawing.Point(503, 0);
            this.lciUpgrade.Name = "lciUpgrade";
            this.lciUpgrade.Size = new System.Drawing.Size(117, 35);
            this.lciUpgrade.Text = "lciUpgrade";
            this.lciUpgrade.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciUpgrade.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpgrade.TextToControlDistance = 0;
            this.lciUpgrade.TextVisible = false;
            // 
            // lciFirmwareVer
            // 
            this.lciFirmwareVer.AppearanceItemCaption.ForeColor = System.Drawing.Color.DimGray;
            this.lciFirmwareVer.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciFirmwareVer.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciFirmwareVer.AppearanceItemCaption.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
            this.lciFirmwareVer.Control = this.lFirmwares;
            this.lciFirmwareVer.CustomizationFormText = "layoutControlItem5";
            this.lciFirmwareVer.Location = new System.Drawing.Point(239, 0);
            this.lciFirmwareVer.Name = "lciFirmwareVer";
            this.lciFirmwareVer.Size = new System.Drawing.Size(229, 35);
            this.lciFirmwareVer.Text = "Firmware";
            this.lciFirmwareVer.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciFirmwareVer.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFirmwareVer.TextSize = new System.Drawing.Size(0, 0);
            this.lciFirmwareVer.TextToControlDistance = 0;
            this.lciFirmwareVer.TextVisible = false;
            // 
            // lciDescription
            // 
            this.lciDescription.Control = this.teDescription;
            this.lciDescription.CustomizationFormText = "lciDescription";
            this.lciDescription.Location = new System.Drawing.Point(0, 462);
            this.lciDescription.MinSize = new System.Drawing.Size(31, 31);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Size = new System.Drawing.Size(237, 84);
            this.lciDescription.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDescription.Text = "Description";
            this.lciDescription.TextLocation = DevExpress.Utils.Locations.Right;
            this.lciDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciDescription.TextToControlDistance = 0;
            this.lciDescription.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(239, 35);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(381, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // tcgCmds
            // 
            this.tcgCmds.CustomizationFormText = "tabbedControlGroup1";
            this.tcgCmds.Location = new System.Drawing.Point(622, 0);
            this.tcgCmds.Name = "tcgCmds";
            this.tcgCmds.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.tcgCmds.SelectedTabPage = this.lcgCmdControl;
            this.tcgCmds.SelectedTabPageIndex = 0;
            this.tcgCmds.Size = new System.Drawing.Size(221, 600);
            this.tcgCmds.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgCmdControl,
            this.lcgCmdOther});
            this.tcgCmds.Text = "tcgCmds";
            // 
            // lcgCmdControl
            // 
            this.lcgCmdControl.CustomizationFormText = "Control";
            this.lcgCmdControl.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem1,
            this.lciStatusMonitor,
            this.simpleSeparator4,
            this.simpleSeparator5});
            this.lcgCmdControl.Location = new System.Drawing.Point(0, 0);
            this.lcgCmdControl.Name = "lcgCmdControl";
            this.lcgCmdControl.Size = new System.Drawing.Size(208, 565);
            this.lcgCmdControl.Text = "Control";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ctrlSysCmds1;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem6.Size = new System.Drawing.Size(208, 263);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.ctrlProtCmds1;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 265);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 5, 1);
            this.layoutControlItem7.Size = new System.Drawing.Size(208, 119);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 384);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.emptySpaceItem1.Size = new System.Drawing.Size(208, 144);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciStatusMonitor
            // 
            this.lciStatusMonitor.Control = this.bStatusMonitor;
            this.lciStatusMonitor.CustomizationFormText = "layoutControlItem10";
            this.lciStatusMonitor.Location = new System.Drawing.Point(0, 530);
            this.lciStatusMonitor.Name = "lciStatusMonitor";
            this.lciStatusMonitor.Size = new System.Drawing.Size(208, 35);
            this.lciStatusMonitor.Text = "lciStatusMonitor";
            this.lciStatusMonitor.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciStatusMonitor.TextSize = new System.Drawing.Size(0, 0);
            this.lciStatusMonitor.TextToControlDistance = 0;
            this.lciStatusMonitor.TextVisible = false;
            // 
            // simpleSeparator4
            // 
            this.simpleSeparator4.CustomizationFormText = "simpleSeparator4";
            this.simpleSeparator4.Location = new System.Drawing.Point(0, 528);
            this.simpleSeparator4.Name = "simpleSeparator4";
            this.simpleSeparator4.Size = new System.Drawing.Size(208, 2);
            this.simpleSeparator4.Text = "simpleSeparator4";
            // 
            // simpleSeparator5
            // 
            this.simpleSeparator5.CustomizationFormText = "simpleSeparator5";
            this.simpleSeparator5.Location = new System.Drawing.Point(0, 263);
            this.simpleSeparator5.Name = "simpleSeparator5";
            this.simpleSeparator5.Size = new System.Drawing.Size(208, 2);
            this.simpleSeparator5.Text = "simpleSeparator5";
            // 
            // lcgCmdOther
            // 
            this.lcgCmdOther.CustomizationFormText = "Other";
            this.lcgCmdOther.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.lcgCmdOther.Location = new System.Drawing.Point(0, 0);
            this.lcgCmdOther.Name = "lcgCmdOther";
            this.lcgCmdOther.Size = new System.Drawing.Size(208, 565);
            this.lcgCmdOther.Text = "Other";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.splitContainerControl2;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 5, 5);
            this.layoutControlItem8.Size = new System.Drawing.Size(208, 565);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
            this.simpleSeparator2.Location = new System.Drawing.Point(620, 0);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(2, 600);
            this.simpleSeparator2.Text = "simpleSeparator2";
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(843, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 600);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciDevSeries
            // 
            this.lciDevSeries.AppearanceItemCaption.ForeColor = System.Drawing.Color.Gray;
            this.lciDevSeries.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciDevSeries.Control = this.teDevSeries;
            this.lciDevSeries.CustomizationFormText = "Series";
            this.lciDevSeries.Location = new System.Drawing.Point(0, 53);
            this.lciDevSeries.Name = "lciDevSeries";
            this.lciDevSeries.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 2);
            this.lciDevSeries.Size = new System.Drawing.Size(237, 22);
            this.lciDevSeries.Text = "Series";
            this.lciDevSeries.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciDevSeries.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDevSeries.TextSize = new System.Drawing.Size(29, 20);
            // 
            // lciFunctionality
            // 
            this.lciFunctionality.AppearanceItemCaption.ForeColor = System.Drawing.Color.Gray;
            this.lciFunctionality.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciFunctionality.Control = this.teFunctionality;
            this.lciFunctionality.CustomizationFormText = "Functionality";
            this.lciFunctionality.Location = new System.Drawing.Point(0, 75);
            this.lciFunctionality.Name = "lciFunctionality";
            this.lciFunctionality.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 2);
            this.lciFunctionality.Size = new System.Drawing.Size(237, 22);
            this.lciFunctionality.Text = "Functionality";
            this.lciFunctionality.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciFunctionality.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFunctionality.TextSize = new System.Drawing.Size(61, 20);
            // 
            // lciModel
            // 
            this.lciModel.AppearanceItemCaption.ForeColor = System.Drawing.Color.Gray;
            this.lciModel.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciModel.Control = this.teModel;
            this.lciModel.CustomizationFormText = "Model";
            this.lciModel.Location = new System.Drawing.Point(0, 97);
            this.lciModel.Name = "lciModel";
            this.lciModel.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 2);
            this.lciModel.Size = new System.Drawing.Size(237, 22);
            this.lciModel.Text = "Model";
            this.lciModel.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciModel.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciModel.TextSize = new System.Drawing.Size(28, 20);
            // 
            // lciSubfunctionality
            // 
            this.lciSubfunctionality.AppearanceItemCaption.ForeColor = System.Drawing.Color.Gray;
            this.lciSubfunctionality.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciSubfunctionality.Control = this.teSubfunctionality;
            this.lciSubfunctionality.CustomizationFormText = "Subfunctionality";
            this.lciSubfunctionality.Location = new System.Drawing.Point(0, 119);
            this.lciSubfunctionality.Name = "lciSubfunctionality";
            this.lciSubfunctionality.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 2);
            this.lciSubfunctionality.Size = new System.Drawing.Size(237, 22);
            this.lciSubfunctionality.Text = "Subfunctionality";
            this.lciSubfunctionality.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciSubfunctionality.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSubfunctionality.TextSize = new System.Drawing.Size(77, 20);
            // 
            // simpleSeparator6
            // 
            this.simpleSeparator6.CustomizationFormText = "simpleSeparator6";
            this.simpleSeparator6.Location = new System.Drawing.Point(0, 51);
            this.simpleSeparator6.Name = "simpleSeparator6";
            this.simpleSeparator6.Size = new System.Drawing.Size(237, 2);
            this.simpleSeparator6.Text = "simpleSeparator6";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.bViewHwInfo;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(468, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(35, 35);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciMismatchWarn
            // 
            this.lciMismatchWarn.Control = this.llMismatchWarn;
            this.lciMismatchWarn.CustomizationFormText = "lciMismatchWarn";
            this.lciMismatchWarn.Location = new System.Drawing.Point(0, 141);
            this.lciMismatchWarn.Name = "lciMismatchWarn";
            this.lciMismatchWarn.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lciMismatchWarn.Size = new System.Drawing.Size(237, 29);
            this.lciMismatchWarn.Text = "lciMismatchWarn";
            this.lciMismatchWarn.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMismatchWarn.TextSize = new System.Drawing.Size(0, 0);
            this.lciMismatchWarn.TextToControlDistance = 0;
            this.lciMismatchWarn.TextVisible = false;
            this.lciMismatchWarn.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ctrlCM15Board
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlCM15Board";
            this.Size = new System.Drawing.Size(853, 600);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teSubfunctionality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFunctionality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDevSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            this.scrollPushBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teRatedFreq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRateVoltage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnectionHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgConnLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLifetimeCounters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgJournals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJournals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeederProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRatedVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRatedFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpgrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirmwareVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgCmds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCmdControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatusMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCmdOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFunctionality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSubfunctionality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMismatchWarn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeederProps;
        private DevExpress.XtraEditors.TextEdit teRateVoltage;
        private DevExpress.XtraLayout.LayoutControlItem lciRatedVoltage;
        private DevExpress.XtraEditors.TextEdit teRatedFreq;
        private DevExpress.XtraLayout.LayoutControlItem lciRatedFreq;
        private DevExpress.XtraEditors.LabelControl lName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private DevExpress.XtraLayout.LayoutControlGroup lcgConnLog;
        private DevExpress.XtraLayout.LayoutControlGroup lcgJournals;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSettings;
        private OBDETO.UI.CMBoard.ctrlProtCmds ctrlProtCmds1;
        private OBDETO.UI.CMBoard.ctrlLogCmds ctrlLogCmds1;
        private DevExpress.XtraLayout.LayoutControlItem lciJournals;
        private OBDETO.UI.CMBoard.ctrlSettingsCmds ctrlSettingsCmds1;
        private DevExpress.XtraLayout.LayoutControlItem lciSettings;
        private OBDETO.UI.CMBoard.ctrlSysCmds ctrlSysCmds1;
        private OBDETO.UI.CMBoard.ctrlConnLog ctrlConnLog1;
        private DevExpress.XtraLayout.LayoutControlItem lciConnLog;
        private OBDETO.UI.CMBoard.ctrlConnect ctrlConnect1;
        private DevExpress.XtraEditors.SimpleButton bEditProps;
        private DevExpress.XtraLayout.LayoutControlItem lciEditProps;
        private System.Windows.Forms.TextBox teDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciDescription;
        private OBDETO.UI.CMBoard.ctrlNodeProps ctrlNodeProps1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem lciConnection;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private OBDETO.UI.CMBoard.ctrlLifetimeCmds ctrlLifetimeCmds1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLifetimeCounters;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private OBDETO.UI.CMBoard.ctrlPushBtnCmds ctrlPushBtnCmds1;
        private DevExpress.XtraEditors.SimpleButton bFwUpdate;
        private DevExpress.XtraLayout.LayoutControlItem lciUpgrade;
        private DevExpress.XtraEditors.LabelControl lFirmwares;
        private DevExpress.XtraLayout.LayoutControlItem lciFirmwareVer;
        private DevExpress.XtraEditors.XtraScrollableControl scrollPushBtns;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraLayout.TabbedControlGroup tcgCmds;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCmdControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCmdOther;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton bStatusMonitor;
        private DevExpress.XtraLayout.LayoutControlItem lciStatusMonitor;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator4;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator5;
        private DevExpress.XtraEditors.TextEdit teDevSeries;
        private DevExpress.XtraLayout.LayoutControlItem lciDevSeries;
        private DevExpress.XtraEditors.TextEdit teFunctionality;
        private DevExpress.XtraLayout.LayoutControlItem lciFunctionality;
        private DevExpress.XtraEditors.TextEdit teModel;
        private DevExpress.XtraLayout.LayoutControlItem lciModel;
        private DevExpress.XtraEditors.TextEdit teSubfunctionality;
        private DevExpress.XtraLayout.LayoutControlItem lciSubfunctionality;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator6;
        private DevExpress.XtraEditors.SimpleButton bViewHwInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.LinkLabel llConnectionHistory;
        private DevExpress.XtraLayout.LayoutControlItem lciConnectionHistory;
        private DevExpress.XtraEditors.LabelControl llMismatchWarn;
        private DevExpress.XtraLayout.LayoutControlItem lciMismatchWarn;
    }
}
