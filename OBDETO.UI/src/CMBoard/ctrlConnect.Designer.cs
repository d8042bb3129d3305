namespace OBDETO.UI.CMBoard
{
    partial class ctrlConnect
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlConnect));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.bHistory = new DevExpress.XtraEditors.SimpleButton();
            this.ceLoadLogs = new DevExpress.XtraEditors.CheckEdit();
            this.ceUsePassword = new DevExpress.XtraEditors.CheckEdit();
            this.picEditPassword = new DevExpress.XtraEditors.PictureEdit();
            this.bEditPassword = new DevExpress.XtraEditors.SimpleButton();
            this.beIPAddress = new DevExpress.XtraEditors.ButtonEdit();
            this.memoError = new DevExpress.XtraEditors.MemoExEdit();
            this.beCOMPort = new DevExpress.XtraEditors.ButtonEdit();
            this.seConnTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.ceAutoCOMPort = new DevExpress.XtraEditors.CheckEdit();
            this.marqueeConn = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.bePassword = new DevExpress.XtraEditors.ButtonEdit();
            this.icbLocalConnType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.bConnect = new DevExpress.XtraEditors.SimpleButton();
            this.imgConnState2 = new System.Windows.Forms.ImageList(this.components);
            this.teDeviceID = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDeviceID = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciConnMarquee = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciConnTimeout = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCOMPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciConnect = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAutoCOMPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocalConnType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIPAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEditPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEditPasswordLoader = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciError = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciLoadLogsOnConnect = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHistory = new DevExpress.XtraLayout.LayoutControlItem();
            this.imgsConnState = new System.Windows.Forms.ImageList(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.timerGif = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceLoadLogs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUsePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beIPAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCOMPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seConnTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAutoCOMPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeConn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbLocalConnType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeviceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnMarquee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCOMPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAutoCOMPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalConnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIPAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditPasswordLoader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLoadLogsOnConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistory)).BeginInit();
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
            this.layoutControl1.AutoScroll = false;
            this.layoutControl1.Controls.Add(this.bHistory);
            this.layoutControl1.Controls.Add(this.ceLoadLogs);
            this.layoutControl1.Controls.Add(this.ceUsePassword);
            this.layoutControl1.Controls.Add(this.picEditPassword);
            this.layoutControl1.Controls.Add(this.bEditPassword);
            this.layoutControl1.Controls.Add(this.beIPAddress);
            this.layoutControl1.Controls.Add(this.memoError);
            this.layoutControl1.Controls.Add(this.beCOMPort);
            this.layoutControl1.Controls.Add(this.seConnTimeout);
            this.layoutControl1.Controls.Add(this.ceAutoCOMPort);
            this.layoutControl1.Controls.Add(this.marqueeConn);
            this.layoutControl1.Controls.Add(this.bePassword);
            this.layoutControl1.Controls.Add(this.icbLocalConnType);
            this.layoutControl1.Controls.Add(this.bConnect);
            this.layoutControl1.Controls.Add(this.teDeviceID);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(230, 312);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // bHistory
            // 
            this.bHistory.Image = global::OBDETO.UI.Properties.Resources.history_16;
            this.bHistory.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bHistory.Location = new System.Drawing.Point(6, 284);
            this.bHistory.MaximumSize = new System.Drawing.Size(22, 22);
            this.bHistory.MinimumSize = new System.Drawing.Size(22, 22);
            this.bHistory.Name = "bHistory";
            this.bHistory.Size = new System.Drawing.Size(22, 22);
            this.bHistory.StyleController = this.layoutControl1;
            this.bHistory.TabIndex = 95;
            this.bHistory.Click += new System.EventHandler(this.bHistory_Click);
            // 
            // ceLoadLogs
            // 
            this.ceLoadLogs.Location = new System.Drawing.Point(3, 191);
            this.ceLoadLogs.Name = "ceLoadLogs";
            this.ceLoadLogs.Properties.Caption = "Read all journals on connect";
            this.ceLoadLogs.Size = new System.Drawing.Size(222, 19);
            this.ceLoadLogs.StyleController = this.layoutControl1;
            this.ceLoadLogs.TabIndex = 94;
            // 
            // ceUsePassword
            // 
            this.ceUsePassword.Location = new System.Drawing.Point(3, 37);
            this.ceUsePassword.Name = "ceUsePassword";
            this.ceUsePassword.Properties.Caption = "Password";
            this.ceUsePassword.Size = new System.Drawing.Size(77, 19);
            this.ceUsePassword.StyleController = this.layoutControl1;
            this.ceUsePassword.TabIndex = 93;
            this.ceUsePassword.CheckedChanged += new System.EventHandler(this.ceUsePassword_CheckedChanged);
            // 
            // picEditPassword
            // 
            this.picEditPassword.Location = new System.Drawing.Point(171, 34);
            this.picEditPassword.Name = "picEditPassword";
            this.picEditPassword.Properties.AllowFocused = false;
            this.picEditPassword.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picEditPassword.Properties.Appearance.Options.UseBackColor = true;
            this.picEditPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEditPassword.Properties.NullText = " ";
            this.picEditPassword.Properties.ReadOnly = true;
            this.picEditPassword.Properties.ShowMenu = false;
            this.picEditPassword.Size = new System.Drawing.Size(15, 25);
            this.picEditPassword.StyleController = this.layoutControl1;
            this.picEditPassword.TabIndex = 92;
            // 
            // bEditPassword
            // 
            this.bEditPassword.Image = global::OBDETO.UI.Properties.Resources.key_16;
            this.bEditPassword.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.bEditPassword.Location = new System.Drawing.Point(189, 32);
            this.bEditPassword.Name = "bEditPassword";
            this.bEditPassword.Size = new System.Drawing.Size(36, 29);
            this.bEditPassword.StyleController = this.layoutControl1;
            this.bEditPassword.TabIndex = 91;
            this.bEditPassword.Click += new System.EventHandler(this.bEditPassword_Click);
            // 
            // beIPAddress
            // 
            this.beIPAddress.Location = new System.Drawing.Point(45, 98);
            this.beIPAddress.Name = "beIPAddress";
            this.beIPAddress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Ping", 30, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.beIPAddress.Properties.Mask.EditMask = "([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}:[0-9]{2,5}";
            this.beIPAddress.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beIPAddress.Size = new System.Drawing.Size(180, 20);
            this.beIPAddress.StyleController = this.layoutControl1;
            this.beIPAddress.TabIndex = 90;
            this.beIPAddress.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beIPAddress_ButtonClick);
            this.beIPAddress.EditValueChanged += new System.EventHandler(this.Control_EditValueChanged);
            // 
            // memoError
            // 
            this.memoError.EditValue = "";
            this.memoError.Location = new System.Drawing.Point(6, 244);
            this.memoError.Name = "memoError";
            this.memoError.Properties.AllowFocused = false;
            this.memoError.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.memoError.Properties.Appearance.Options.UseBackColor = true;
            this.memoError.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.memoError.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this.memoError.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "...", 30, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.memoError.Properties.PopupFormMinSize = new System.Drawing.Size(200, 200);
            this.memoError.Properties.PopupStartSize = new System.Drawing.Size(300, 200);
            this.memoError.Properties.ReadOnly = true;
            this.memoError.Properties.ShowIcon = false;
            this.memoError.Properties.UseParentBackground = true;
            this.memoError.Size = new System.Drawing.Size(219, 20);
            this.memoError.StyleController = this.layoutControl1;
            this.memoError.TabIndex = 89;
            this.memoError.TabStop = false;
            // 
            // beCOMPort
            // 
            this.beCOMPort.EditValue = "";
            this.helpProvider1.SetHelpKeyword(this.beCOMPort, "42");
            this.helpProvider1.SetHelpNavigator(this.beCOMPort, System.Windows.Forms.HelpNavigator.TopicId);
            this.beCOMPort.Location = new System.Drawing.Point(57, 129);
            this.beCOMPort.Name = "beCOMPort";
            this.beCOMPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 24, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beCOMPort.Properties.Mask.EditMask = "####";
            this.beCOMPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.helpProvider1.SetShowHelp(this.beCOMPort, true);
            this.beCOMPort.Size = new System.Drawing.Size(105, 20);
            this.beCOMPort.StyleController = this.layoutControl1;
            this.beCOMPort.TabIndex = 85;
            this.beCOMPort.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beCOMPort_ButtonClick);
            this.beCOMPort.EditValueChanged += new System.EventHandler(this.Control_EditValueChanged);
            // 
            // seConnTimeout
            // 
            this.seConnTimeout.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.seConnTimeout.Location = new System.Drawing.Point(69, 160);
            this.seConnTimeout.Name = "seConnTimeout";
            this.seConnTimeout.Properties.Appearance.Options.UseTextOptions = true;
            this.seConnTimeout.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.seConnTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seConnTimeout.Properties.IsFloatValue = false;
            this.seConnTimeout.Properties.Mask.EditMask = "N00";
            this.seConnTimeout.Properties.MaxLength = 3;
            this.seConnTimeout.Properties.MaxValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.seConnTimeout.Properties.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.seConnTimeout.Size = new System.Drawing.Size(60, 20);
            this.seConnTimeout.StyleController = this.layoutControl1;
            this.seConnTimeout.TabIndex = 83;
            this.seConnTimeout.EditValueChanged += new System.EventHandler(this.Control_EditValueChanged);
            // 
            // ceAutoCOMPort
            // 
            this.ceAutoCOMPort.Location = new System.Drawing.Point(173, 130);
            this.ceAutoCOMPort.Name = "ceAutoCOMPort";
            this.ceAutoCOMPort.Properties.AutoWidth = true;
            this.ceAutoCOMPort.Properties.Caption = "Auto";
            this.ceAutoCOMPort.Size = new System.Drawing.Size(46, 19);
            this.ceAutoCOMPort.StyleController = this.layoutControl1;
            this.ceAutoCOMPort.TabIndex = 79;
            this.ceAutoCOMPort.ToolTip = "Auto-determined BT port";
            this.ceAutoCOMPort.CheckedChanged += new System.EventHandler(this.ceAutoCOMPort_CheckedChanged);
            // 
            // marqueeConn
            // 
            this.marqueeConn.EditValue = 0;
            this.marqueeConn.Location = new System.Drawing.Point(6, 265);
            this.marqueeConn.Name = "marqueeConn";
            this.marqueeConn.Properties.MarqueeAnimationSpeed = 60;
            this.marqueeConn.Size = new System.Drawing.Size(219, 10);
            this.marqueeConn.StyleController = this.layoutControl1;
            this.marqueeConn.TabIndex = 62;
            // 
            // bePassword
            // 
            this.bePassword.Location = new System.Drawing.Point(84, 35);
            this.bePassword.Name = "bePassword";
            this.bePassword.Properties.AutoHeight = false;
            this.bePassword.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, global::OBDETO.UI.Properties.Resources.show_password_16, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, global::OBDETO.UI.Properties.Resources.hide_16, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.bePassword.Properties.PasswordChar = '*';
            this.bePassword.Size = new System.Drawing.Size(82, 22);
            this.bePassword.StyleController = this.layoutControl1;
            this.bePassword.TabIndex = 20;
            this.bePassword.ToolTip = "Local connection password (PCI)";
            this.bePassword.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bePassword_ButtonClick);
            this.bePassword.EditValueChanged += new System.EventHandler(this.Control_EditValueChanged);
            // 
            // icbLocalConnType
            // 
            this.icbLocalConnType.Location = new System.Drawing.Point(70, 67);
            this.icbLocalConnType.Name = "icbLocalConnType";
            this.icbLocalConnType.Properties.Appearance.Options.UseTextOptions = true;
            this.icbLocalConnType.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.icbLocalConnType.Properties.AutoHeight = false;
            this.icbLocalConnType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbLocalConnType.Properties.LargeImages = this.imageList1;
            this.icbLocalConnType.Properties.SmallImages = this.imageList1;
            this.icbLocalConnType.Properties.UseParentBackground = true;
            this.icbLocalConnType.Size = new System.Drawing.Size(155, 20);
            this.icbLocalConnType.StyleController = this.layoutControl1;
            this.icbLocalConnType.TabIndex = 17;
            this.icbLocalConnType.SelectedIndexChanged += new System.EventHandler(this.icbLocalConnType_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "usb.png");
            this.imageList1.Images.SetKeyName(1, "bluetooth.png");
            this.imageList1.Images.SetKeyName(2, "rs232.png");
            this.imageList1.Images.SetKeyName(3, "ethernet.png");
            this.imageList1.Images.SetKeyName(4, "wifi.png");
            // 
            // bConnect
            // 
            this.helpProvider1.SetHelpKeyword(this.bConnect, "13");
            this.helpProvider1.SetHelpNavigator(this.bConnect, System.Windows.Forms.HelpNavigator.TopicId);
            this.bConnect.ImageList = this.imgConnState2;
            this.bConnect.Location = new System.Drawing.Point(54, 280);
            this.bConnect.MaximumSize = new System.Drawing.Size(0, 30);
            this.bConnect.MinimumSize = new System.Drawing.Size(140, 30);
            this.bConnect.Name = "bConnect";
            this.helpProvider1.SetShowHelp(this.bConnect, true);
            this.bConnect.Size = new System.Drawing.Size(171, 30);
            this.bConnect.StyleController = this.layoutControl1;
            this.bConnect.TabIndex = 16;
            this.bConnect.Text = "Connect";
            this.bConnect.Click += new System.EventHandler(this.bConnect_Click);
            // 
            // imgConnState2
            // 
            this.imgConnState2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgConnState2.ImageStream")));
            this.imgConnState2.TransparentColor = System.Drawing.Color.Transparent;
            this.imgConnState2.Images.SetKeyName(0, "off_16.png");
            this.imgConnState2.Images.SetKeyName(1, "intermediate_16.png");
            this.imgConnState2.Images.SetKeyName(2, "on_16.png");
            this.imgConnState2.Images.SetKeyName(3, "on_active_16.png");
            // 
            // teDeviceID
            // 
            this.teDeviceID.Location = new System.Drawing.Point(57, 6);
            this.teDeviceID.Name = "teDeviceID";
            this.teDeviceID.Properties.AllowFocused = false;
            this.teDeviceID.Properties.Mask.EditMask = "###########";
            this.teDeviceID.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teDeviceID.Properties.MaxLength = 11;
            this.teDeviceID.Properties.NullText = "Autodetect";
            this.teDeviceID.Properties.ReadOnly = true;
            this.teDeviceID.Size = new System.Drawing.Size(168, 20);
            this.teDeviceID.StyleController = this.layoutControl1;
            this.teDeviceID.TabIndex = 9;
            this.teDeviceID.TabStop = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDeviceID,
            this.lciConnMarquee,
            this.lciConnTimeout,
            this.lciCOMPort,
            this.lciConnect,
            this.lciPassword,
            this.lciAutoCOMPort,
            this.lciLocalConnType,
            this.lciIPAddress,
            this.lciEditPassword,
            this.lciEditPasswordLoader,
            this.layoutControlItem1,
            this.lciError,
            this.emptySpaceItem1,
            this.lciLoadLogsOnConnect,
            this.lciHistory});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(230, 312);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciDeviceID
            // 
            this.lciDeviceID.Control = this.teDeviceID;
            this.lciDeviceID.CustomizationFormText = "MPM s/n";
            this.lciDeviceID.Location = new System.Drawing.Point(0, 0);
            this.lciDeviceID.Name = "lciDeviceID";
            this.lciDeviceID.Size = new System.Drawing.Size(230, 31);
            this.lciDeviceID.Text = "Device ID";
            this.lciDeviceID.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciDeviceID.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDeviceID.TextSize = new System.Drawing.Size(46, 20);
            // 
            // lciConnMarquee
            // 
            this.lciConnMarquee.Control = this.marqueeConn;
            this.lciConnMarquee.CustomizationFormText = "layoutControlItem39";
            this.lciConnMarquee.Location = new System.Drawing.Point(0, 264);
            this.lciConnMarquee.MaxSize = new System.Drawing.Size(0, 14);
            this.lciConnMarquee.MinSize = new System.Drawing.Size(61, 14);
            this.lciConnMarquee.Name = "lciConnMarquee";
            this.lciConnMarquee.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 3);
            this.lciConnMarquee.Size = new System.Drawing.Size(230, 14);
            this.lciConnMarquee.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciConnMarquee.Text = "lciConnMarquee";
            this.lciConnMarquee.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciConnMarquee.TextSize = new System.Drawing.Size(0, 0);
            this.lciConnMarquee.TextToControlDistance = 0;
            this.lciConnMarquee.TextVisible = false;
            // 
            // lciConnTimeout
            // 
            this.lciConnTimeout.Control = this.seConnTimeout;
            this.lciConnTimeout.CustomizationFormText = "Connection timeout (sec.)";
            this.lciConnTimeout.Location = new System.Drawing.Point(0, 154);
            this.lciConnTimeout.MaxSize = new System.Drawing.Size(134, 31);
            this.lciConnTimeout.MinSize = new System.Drawing.Size(134, 31);
            this.lciConnTimeout.Name = "lciConnTimeout";
            this.lciConnTimeout.Size = new System.Drawing.Size(230, 31);
            this.lciConnTimeout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciConnTimeout.Text = "Timeout (s.)";
            this.lciConnTimeout.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciConnTimeout.TextSize = new System.Drawing.Size(58, 20);
            // 
            // lciCOMPort
            // 
            this.lciCOMPort.Control = this.beCOMPort;
            this.lciCOMPort.CustomizationFormText = "COM port";
            this.lciCOMPort.Location = new System.Drawing.Point(0, 123);
            this.lciCOMPort.MaxSize = new System.Drawing.Size(0, 31);
            this.lciCOMPort.MinSize = new System.Drawing.Size(135, 31);
            this.lciCOMPort.Name = "lciCOMPort";
            this.lciCOMPort.Size = new System.Drawing.Size(167, 31);
            this.lciCOMPort.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCOMPort.Text = "COM Port";
            this.lciCOMPort.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciCOMPort.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCOMPort.TextSize = new System.Drawing.Size(46, 0);
            // 
            // lciConnect
            // 
            this.lciConnect.Control = this.bConnect;
            this.lciConnect.CustomizationFormText = "layoutControlItem2";
            this.lciConnect.Location = new System.Drawing.Point(33, 278);
            this.lciConnect.Name = "lciConnect";
            this.lciConnect.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 5, 1, 2);
            this.lciConnect.Size = new System.Drawing.Size(197, 34);
            this.lciConnect.Text = " ";
            this.lciConnect.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciConnect.TextSize = new System.Drawing.Size(0, 0);
            this.lciConnect.TextToControlDistance = 0;
            this.lciConnect.TextVisible = false;
            // 
            // lciPassword
            // 
            this.lciPassword.Control = this.bePassword;
            this.lciPassword.CustomizationFormText = "layoutControlItem11";
            this.lciPassword.Location = new System.Drawing.Point(85, 31);
            this.lciPassword.MaxSize = new System.Drawing.Size(0, 29);
            this.lciPassword.MinSize = new System.Drawing.Size(51, 29);
            this.lciPassword.Name = "lciPassword";
            this.lciPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(-2, 2, 3, 3);
            this.lciPassword.Size = new System.Drawing.Size(83, 30);
            this.lciPassword.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPassword.Text = "lciPassword";
            this.lciPassword.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciPassword.TextSize = new System.Drawing.Size(0, 0);
            this.lciPassword.TextToControlDistance = 0;
            this.lciPassword.TextVisible = false;
            // 
            // lciAutoCOMPort
            // 
            this.lciAutoCOMPort.Control = this.ceAutoCOMPort;
            this.lciAutoCOMPort.CustomizationFormText = "layoutControlItem14";
            this.lciAutoCOMPort.Location = new System.Drawing.Point(167, 123);
            this.lciAutoCOMPort.Name = "lciAutoCOMPort";
            this.lciAutoCOMPort.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 6, 4);
            this.lciAutoCOMPort.Size = new System.Drawing.Size(63, 31);
            this.lciAutoCOMPort.Text = "lciAutoCOMPort";
            this.lciAutoCOMPort.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciAutoCOMPort.TextSize = new System.Drawing.Size(0, 0);
            this.lciAutoCOMPort.TextToControlDistance = 0;
            this.lciAutoCOMPort.TextVisible = false;
            // 
            // lciLocalConnType
            // 
            this.lciLocalConnType.Control = this.icbLocalConnType;
            this.lciLocalConnType.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lciLocalConnType.CustomizationFormText = "Connection type";
            this.lciLocalConnType.Location = new System.Drawing.Point(0, 61);
            this.lciLocalConnType.MaxSize = new System.Drawing.Size(0, 31);
            this.lciLocalConnType.MinSize = new System.Drawing.Size(134, 31);
            this.lciLocalConnType.Name = "lciLocalConnType";
            this.lciLocalConnType.Size = new System.Drawing.Size(230, 31);
            this.lciLocalConnType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLocalConnType.Text = "PC interface";
            this.lciLocalConnType.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciLocalConnType.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciLocalConnType.TextSize = new System.Drawing.Size(59, 20);
            // 
            // lciIPAddress
            // 
            this.lciIPAddress.Control = this.beIPAddress;
            this.lciIPAddress.CustomizationFormText = "IP Address";
            this.lciIPAddress.Location = new System.Drawing.Point(0, 92);
            this.lciIPAddress.MaxSize = new System.Drawing.Size(0, 31);
            this.lciIPAddress.MinSize = new System.Drawing.Size(135, 31);
            this.lciIPAddress.Name = "lciIPAddress";
            this.lciIPAddress.Size = new System.Drawing.Size(230, 31);
            this.lciIPAddress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciIPAddress.Text = "IP:Port";
            this.lciIPAddress.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciIPAddress.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciIPAddress.TextSize = new System.Drawing.Size(34, 20);
            // 
            // lciEditPassword
            // 
            this.lciEditPassword.Control = this.bEditPassword;
            this.lciEditPassword.CustomizationFormText = "lciEditPassword";
            this.lciEditPassword.Location = new System.Drawing.Point(188, 31);
            this.lciEditPassword.MaxSize = new System.Drawing.Size(42, 30);
            this.lciEditPassword.MinSize = new System.Drawing.Size(42, 30);
            this.lciEditPassword.Name = "lciEditPassword";
            this.lciEditPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 5, 0, 0);
            this.lciEditPassword.Size = new System.Drawing.Size(42, 30);
            this.lciEditPassword.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciEditPassword.Text = "lciEditPassword";
            this.lciEditPassword.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciEditPassword.TextSize = new System.Drawing.Size(0, 0);
            this.lciEditPassword.TextToControlDistance = 0;
            this.lciEditPassword.TextVisible = false;
            // 
            // lciEditPasswordLoader
            // 
            this.lciEditPasswordLoader.Control = this.picEditPassword;
            this.lciEditPasswordLoader.CustomizationFormText = "lciEditPasswordLoader";
            this.lciEditPasswordLoader.Location = new System.Drawing.Point(168, 31);
            this.lciEditPasswordLoader.MaxSize = new System.Drawing.Size(20, 0);
            this.lciEditPasswordLoader.MinSize = new System.Drawing.Size(20, 25);
            this.lciEditPasswordLoader.Name = "lciEditPasswordLoader";
            this.lciEditPasswordLoader.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lciEditPasswordLoader.Size = new System.Drawing.Size(20, 30);
            this.lciEditPasswordLoader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciEditPasswordLoader.Text = "lciEditPasswordLoader";
            this.lciEditPasswordLoader.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciEditPasswordLoader.TextSize = new System.Drawing.Size(0, 0);
            this.lciEditPasswordLoader.TextToControlDistance = 0;
            this.lciEditPasswordLoader.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ceUsePassword;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 5, 5, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(85, 30);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciError
            // 
            this.lciError.Control = this.memoError;
            this.lciError.ControlAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.lciError.CustomizationFormText = " ";
            this.lciError.Location = new System.Drawing.Point(0, 243);
            this.lciError.Name = "lciError";
            this.lciError.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.lciError.Size = new System.Drawing.Size(230, 21);
            this.lciError.Text = " ";
            this.lciError.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciError.TextSize = new System.Drawing.Size(0, 0);
            this.lciError.TextToControlDistance = 0;
            this.lciError.TextVisible = false;
            this.lciError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 215);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(230, 28);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciLoadLogsOnConnect
            // 
            this.lciLoadLogsOnConnect.Control = this.ceLoadLogs;
            this.lciLoadLogsOnConnect.CustomizationFormText = "layoutControlItem2";
            this.lciLoadLogsOnConnect.Location = new System.Drawing.Point(0, 185);
            this.lciLoadLogsOnConnect.Name = "lciLoadLogsOnConnect";
            this.lciLoadLogsOnConnect.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 5, 5, 5);
            this.lciLoadLogsOnConnect.Size = new System.Drawing.Size(230, 30);
            this.lciLoadLogsOnConnect.Text = "lciLoadLogsOnConnect";
            this.lciLoadLogsOnConnect.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciLoadLogsOnConnect.TextSize = new System.Drawing.Size(0, 0);
            this.lciLoadLogsOnConnect.TextToControlDistance = 0;
            this.lciLoadLogsOnConnect.TextVisible = false;
            // 
            // lciHistory
            // 
            this.lciHistory.Control = this.bHistory;
            this.lciHistory.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lciHistory.CustomizationFormText = "History";
            this.lciHistory.Location = new System.Drawing.Point(0, 278);
            this.lciHistory.Name = "lciHistory";
            this.lciHistory.Size = new System.Drawing.Size(33, 34);
            this.lciHistory.Text = "History";
            this.lciHistory.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciHistory.TextSize = new System.Drawing.Size(0, 0);
            this.lciHistory.TextToControlDistance = 0;
            this.lciHistory.TextVisible = false;
            // 
            // imgsConnState
            // 
            this.imgsConnState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgsConnState.ImageStream")));
            this.imgsConnState.TransparentColor = System.Drawing.Color.Transparent;
            this.imgsConnState.Images.SetKeyName(0, "off_8x8.png");
            this.imgsConnState.Images.SetKeyName(1, "intermediate_8x8.png");
            this.imgsConnState.Images.SetKeyName(2, "on_8x8.png");
            this.imgsConnState.Images.SetKeyName(3, "on_8x8_active.png");
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // timerGif
            // 
            this.timerGif.Enabled = true;
            this.timerGif.Interval = 300;
            this.timerGif.Tick += new System.EventHandler(this.timerGif_Tick);
            // 
            // ctrlConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.helpProvider1.SetHelpKeyword(this, "3");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Name = "ctrlConnect";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(230, 312);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceLoadLogs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUsePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beIPAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCOMPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seConnTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAutoCOMPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeConn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbLocalConnType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeviceID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeviceID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnMarquee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCOMPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAutoCOMPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalConnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIPAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditPasswordLoader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLoadLogsOnConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit teDeviceID;
        private DevExpress.XtraEditors.SimpleButton bConnect;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbLocalConnType;
        private DevExpress.XtraEditors.ButtonEdit bePassword;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeConn;
        private DevExpress.XtraEditors.CheckEdit ceAutoCOMPort;
        private DevExpress.XtraEditors.SpinEdit seConnTimeout;
        private DevExpress.XtraLayout.LayoutControlItem lciPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciDeviceID;
        private DevExpress.XtraLayout.LayoutControlItem lciLocalConnType;
        private DevExpress.XtraLayout.LayoutControlItem lciConnect;
        private DevExpress.XtraLayout.LayoutControlItem lciConnMarquee;
        private DevExpress.XtraLayout.LayoutControlItem lciConnTimeout;
        private DevExpress.XtraEditors.ButtonEdit beCOMPort;
        private DevExpress.XtraLayout.LayoutControlItem lciCOMPort;
        private DevExpress.XtraLayout.LayoutControlItem lciAutoCOMPort;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.MemoExEdit memoError;
        private DevExpress.XtraLayout.LayoutControlItem lciError;
        private DevExpress.XtraEditors.ButtonEdit beIPAddress;
        private DevExpress.XtraLayout.LayoutControlItem lciIPAddress;
        private System.Windows.Forms.ImageList imgsConnState;
        private System.Windows.Forms.Timer timerGif;
        private System.Windows.Forms.ImageList imgConnState2;
        private DevExpress.XtraEditors.SimpleButton bEditPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciEditPassword;
        private DevExpress.XtraEditors.PictureEdit picEditPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciEditPasswordLoader;
        private DevExpress.XtraEditors.CheckEdit ceUsePassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit ceLoadLogs;
        private DevExpress.XtraLayout.LayoutControlItem lciLoadLogsOnConnect;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraEditors.SimpleButton bHistory;
        private DevExpress.XtraLayout.LayoutControlItem lciHistory;
    }
}
