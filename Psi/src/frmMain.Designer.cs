namespace Psi
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.layoutControlNewPsi = new DevExpress.XtraLayout.LayoutControl();
            this.marqueeLoadProductInfo = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lNewPsiHeader = new DevExpress.XtraEditors.LabelControl();
            this.beProductSerialNumber = new DevExpress.XtraEditors.ButtonEdit();
            this.bStartPsi = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgNewPsi = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciNewPsiHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProductSerialNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStartPsi = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLoadProductInfoProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bsiTools = new DevExpress.XtraBars.BarSubItem();
            this.bbiLogs = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOptions = new DevExpress.XtraBars.BarButtonItem();
            this.bsiHelp = new DevExpress.XtraBars.BarSubItem();
            this.bbiAbout = new DevExpress.XtraBars.BarButtonItem();
            this.bsiUsername = new DevExpress.XtraBars.BarStaticItem();
            this.bbiLogout = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.bsiDatabase = new DevExpress.XtraBars.BarStaticItem();
            this.bsiDbUser = new DevExpress.XtraBars.BarStaticItem();
            this.bsiProductionOperation = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.beiProgress = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tpLogin = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.layoutControlAuth = new DevExpress.XtraLayout.LayoutControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lLoginError = new DevExpress.XtraEditors.LabelControl();
            this.beUserRFIDCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lAuthHeader = new DevExpress.XtraEditors.LabelControl();
            this.bLogin = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgAuth = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLogin = new DevExpress.XtraLayout.LayoutControlItem();
            this.esiLoginError = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciUserRFIDCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLoginError = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLoginProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.tpTest = new DevExpress.XtraTab.XtraTabPage();
            this.tpPsi = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlPsi1 = new Psi.ctrlPsi();
            this.Worker = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlNewPsi)).BeginInit();
            this.layoutControlNewPsi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeLoadProductInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beProductSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgNewPsi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewPsiHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProductSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartPsi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLoadProductInfoProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tpLogin.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAuth)).BeginInit();
            this.layoutControlAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beUserRFIDCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiLoginError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserRFIDCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLoginError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLoginProgress)).BeginInit();
            this.tpTest.SuspendLayout();
            this.tpPsi.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 390F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.layoutControlNewPsi, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(775, 514);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // layoutControlNewPsi
            // 
            this.layoutControlNewPsi.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControlNewPsi.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControlNewPsi.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControlNewPsi.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControlNewPsi.Controls.Add(this.marqueeLoadProductInfo);
            this.layoutControlNewPsi.Controls.Add(this.lNewPsiHeader);
            this.layoutControlNewPsi.Controls.Add(this.beProductSerialNumber);
            this.layoutControlNewPsi.Controls.Add(this.bStartPsi);
            this.layoutControlNewPsi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlNewPsi.Location = new System.Drawing.Point(195, 110);
            this.layoutControlNewPsi.Name = "layoutControlNewPsi";
            this.layoutControlNewPsi.Root = this.layoutControlGroup5;
            this.layoutControlNewPsi.Size = new System.Drawing.Size(384, 294);
            this.layoutControlNewPsi.TabIndex = 0;
            this.layoutControlNewPsi.Text = "layoutControl3";
            // 
            // marqueeLoadProductInfo
            // 
            this.marqueeLoadProductInfo.EditValue = 0;
            this.marqueeLoadProductInfo.Location = new System.Drawing.Point(14, 229);
            this.marqueeLoadProductInfo.MaximumSize = new System.Drawing.Size(0, 10);
            this.marqueeLoadProductInfo.Name = "marqueeLoadProductInfo";
            this.marqueeLoadProductInfo.Properties.AutoHeight = true;
            this.marqueeLoadProductInfo.Properties.MarqueeAnimationSpeed = 40;
            this.marqueeLoadProductInfo.Size = new System.Drawing.Size(357, 10);
            this.marqueeLoadProductInfo.StyleController = this.layoutControlNewPsi;
            this.marqueeLoadProductInfo.TabIndex = 9;
            // 
            // lNewPsiHeader
            // 
            this.lNewPsiHeader.AllowHtmlString = true;
            this.lNewPsiHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lNewPsiHeader.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lNewPsiHeader.Location = new System.Drawing.Point(9, 27);
            this.lNewPsiHeader.Name = "lNewPsiHeader";
            this.lNewPsiHeader.Padding = new System.Windows.Forms.Padding(10);
            this.lNewPsiHeader.Size = new System.Drawing.Size(367, 68);
            this.lNewPsiHeader.StyleController = this.layoutControlNewPsi;
            this.lNewPsiHeader.TabIndex = 8;
            this.lNewPsiHeader.Text = resources.GetString("lNewPsiHeader.Text");
            // 
            // beProductSerialNumber
            // 
            this.beProductSerialNumber.EditValue = "AUC32302043";
            this.beProductSerialNumber.Location = new System.Drawing.Point(75, 111);
            this.beProductSerialNumber.MaximumSize = new System.Drawing.Size(0, 30);
            this.beProductSerialNumber.MinimumSize = new System.Drawing.Size(250, 30);
            this.beProductSerialNumber.Name = "beProductSerialNumber";
            this.beProductSerialNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12.22642F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.beProductSerialNumber.Properties.Appearance.Options.UseFont = true;
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 12.22642F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            serializableAppearanceObject1.Options.UseFont = true;
            this.beProductSerialNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "  Start  ", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.beProductSerialNumber.Size = new System.Drawing.Size(296, 28);
            this.beProductSerialNumber.StyleController = this.layoutControlNewPsi;
            this.beProductSerialNumber.TabIndex = 1;
            this.beProductSerialNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beProductSerialNumber_ButtonClick);
            this.beProductSerialNumber.EditValueChanged += new System.EventHandler(this.beProductSerialNumber_EditValueChanged);
            this.beProductSerialNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.beProductSerialNumber_KeyDown);
            // 
            // bStartPsi
            // 
            this.bStartPsi.Location = new System.Drawing.Point(226, 256);
            this.bStartPsi.MaximumSize = new System.Drawing.Size(150, 30);
            this.bStartPsi.MinimumSize = new System.Drawing.Size(150, 30);
            this.bStartPsi.Name = "bStartPsi";
            this.bStartPsi.Size = new System.Drawing.Size(150, 30);
            this.bStartPsi.StyleController = this.layoutControlNewPsi;
            this.bStartPsi.TabIndex = 2;
            this.bStartPsi.Text = "Start";
            this.bStartPsi.Click += new System.EventHandler(this.bStartPsi_Click);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "Root";
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgNewPsi});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Size = new System.Drawing.Size(384, 294);
            this.layoutControlGroup5.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Text = "Root";
            this.layoutControlGroup5.TextVisible = false;
            // 
            // lcgNewPsi
            // 
            this.lcgNewPsi.CustomizationFormText = "New test";
            this.lcgNewPsi.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNewPsiHeader,
            this.lciProductSerialNumber,
            this.lciStartPsi,
            this.lciLoadProductInfoProgress,
            this.emptySpaceItem1});
            this.lcgNewPsi.Location = new System.Drawing.Point(0, 0);
            this.lcgNewPsi.Name = "lcgNewPsi";
            this.lcgNewPsi.Size = new System.Drawing.Size(384, 294);
            this.lcgNewPsi.Text = "New test";
            // 
            // lciNewPsiHeader
            // 
            this.lciNewPsiHeader.Control = this.lNewPsiHeader;
            this.lciNewPsiHeader.CustomizationFormText = "NewPsiPrompt";
            this.lciNewPsiHeader.Location = new System.Drawing.Point(0, 0);
            this.lciNewPsiHeader.Name = "lciNewPsiHeader";
            this.lciNewPsiHeader.Size = new System.Drawing.Size(378, 79);
            this.lciNewPsiHeader.Text = "lciNewPsiHeader";
            this.lciNewPsiHeader.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciNewPsiHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciNewPsiHeader.TextToControlDistance = 0;
            this.lciNewPsiHeader.TextVisible = false;
            // 
            // lciProductSerialNumber
            // 
            this.lciProductSerialNumber.Control = this.beProductSerialNumber;
            this.lciProductSerialNumber.CustomizationFormText = "Product serial number";
            this.lciProductSerialNumber.Image = global::Psi.Properties.Resources.barcode_scanner_48;
            this.lciProductSerialNumber.Location = new System.Drawing.Point(0, 79);
            this.lciProductSerialNumber.Name = "lciProductSerialNumber";
            this.lciProductSerialNumber.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciProductSerialNumber.Size = new System.Drawing.Size(378, 51);
            this.lciProductSerialNumber.Text = " ";
            this.lciProductSerialNumber.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciProductSerialNumber.TextSize = new System.Drawing.Size(56, 20);
            // 
            // lciStartPsi
            // 
            this.lciStartPsi.Control = this.bStartPsi;
            this.lciStartPsi.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciStartPsi.CustomizationFormText = "StartPsi";
            this.lciStartPsi.Location = new System.Drawing.Point(0, 229);
            this.lciStartPsi.Name = "lciStartPsi";
            this.lciStartPsi.Size = new System.Drawing.Size(378, 41);
            this.lciStartPsi.Text = "lciStartPsi";
            this.lciStartPsi.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciStartPsi.TextSize = new System.Drawing.Size(0, 0);
            this.lciStartPsi.TextToControlDistance = 0;
            this.lciStartPsi.TextVisible = false;
            // 
            // lciLoadProductInfoProgress
            // 
            this.lciLoadProductInfoProgress.Control = this.marqueeLoadProductInfo;
            this.lciLoadProductInfoProgress.CustomizationFormText = "LoadProductInfoProgress";
            this.lciLoadProductInfoProgress.Location = new System.Drawing.Point(0, 206);
            this.lciLoadProductInfoProgress.Name = "lciLoadProductInfoProgress";
            this.lciLoadProductInfoProgress.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 1, 1);
            this.lciLoadProductInfoProgress.Size = new System.Drawing.Size(378, 23);
            this.lciLoadProductInfoProgress.Text = "lciLoadProductInfoProgress";
            this.lciLoadProductInfoProgress.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciLoadProductInfoProgress.TextSize = new System.Drawing.Size(0, 0);
            this.lciLoadProductInfoProgress.TextToControlDistance = 0;
            this.lciLoadProductInfoProgress.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 130);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(378, 76);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bsiHelp,
            this.bbiAbout,
            this.bsiTools,
            this.bbiOptions,
            this.beiProgress,
            this.bsiDbUser,
            this.bsiProductionOperation,
            this.bsiDatabase,
            this.barStaticItem1,
            this.bbiLogout,
            this.bsiUsername,
            this.bbiLogs});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 14;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.barManager1.StatusBar = this.bar3;
            this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
            this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiTools),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiUsername),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiLogout)});
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // bsiTools
            // 
            this.bsiTools.Caption = "Tools";
            this.bsiTools.Id = 2;
            this.bsiTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiLogs),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOptions, true)});
            this.bsiTools.Name = "bsiTools";
            // 
            // bbiLogs
            // 
            this.bbiLogs.Caption = "Logs";
            this.bbiLogs.Id = 13;
            this.bbiLogs.Name = "bbiLogs";
            this.bbiLogs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiLogs_ItemClick);
            // 
            // bbiOptions
            // 
            this.bbiOptions.Caption = "Options";
            this.bbiOptions.Id = 3;
            this.bbiOptions.Name = "bbiOptions";
            this.bbiOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOptions_ItemClick);
            // 
            // bsiHelp
            // 
            this.bsiHelp.Caption = "Help";
            this.bsiHelp.Id = 0;
            this.bsiHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAbout)});
            this.bsiHelp.Name = "bsiHelp";
            // 
            // bbiAbout
            // 
            this.bbiAbout.Caption = "About";
            this.bbiAbout.Id = 1;
            this.bbiAbout.Name = "bbiAbout";
            this.bbiAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAbout_ItemClick);
            // 
            // bsiUsername
            // 
            this.bsiUsername.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiUsername.Caption = " ";
            this.bsiUsername.Glyph = global::Psi.Properties.Resources.user_16;
            this.bsiUsername.Id = 11;
            this.bsiUsername.Name = "bsiUsername";
            this.bsiUsername.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bsiUsername.TextAlignment = System.Drawing.StringAlignment.Near;
            this.bsiUsername.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bbiLogout
            // 
            this.bbiLogout.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbiLogout.Caption = "Logout";
            this.bbiLogout.Glyph = global::Psi.Properties.Resources.logout_16;
            this.bbiLogout.Id = 9;
            this.bbiLogout.Name = "bbiLogout";
            this.bbiLogout.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiLogout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiLogout_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiDatabase),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiDbUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiProductionOperation),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.beiProgress)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // bsiDatabase
            // 
            this.bsiDatabase.Description = "SQL Database";
            this.bsiDatabase.Id = 7;
            this.bsiDatabase.Name = "bsiDatabase";
            this.bsiDatabase.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiDbUser
            // 
            this.bsiDbUser.Description = "SQL Db user";
            this.bsiDbUser.Id = 5;
            this.bsiDbUser.Name = "bsiDbUser";
            this.bsiDbUser.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiProductionOperation
            // 
            this.bsiProductionOperation.Description = "Production operation";
            this.bsiProductionOperation.Id = 6;
            this.bsiProductionOperation.Name = "bsiProductionOperation";
            this.bsiProductionOperation.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem1.Id = 8;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem1.Width = 32;
            // 
            // beiProgress
            // 
            this.beiProgress.Caption = "barEditItem1";
            this.beiProgress.Edit = this.repositoryItemProgressBar1;
            this.beiProgress.Id = 4;
            this.beiProgress.Name = "beiProgress";
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 28);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tpLogin;
            this.xtraTabControl1.Size = new System.Drawing.Size(784, 605);
            this.xtraTabControl1.TabIndex = 4;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpLogin,
            this.tpTest,
            this.tpPsi});
            this.xtraTabControl1.TabStop = false;
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // tpLogin
            // 
            this.tpLogin.Controls.Add(this.tableLayoutPanel1);
            this.tpLogin.Name = "tpLogin";
            this.tpLogin.Size = new System.Drawing.Size(775, 574);
            this.tpLogin.Text = "Login";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.layoutControlAuth, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(775, 574);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // layoutControlAuth
            // 
            this.layoutControlAuth.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControlAuth.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControlAuth.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControlAuth.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControlAuth.AutoScroll = false;
            this.layoutControlAuth.Controls.Add(this.marqueeProgressBarControl1);
            this.layoutControlAuth.Controls.Add(this.lLoginError);
            this.layoutControlAuth.Controls.Add(this.beUserRFIDCode);
            this.layoutControlAuth.Controls.Add(this.lAuthHeader);
            this.layoutControlAuth.Controls.Add(this.bLogin);
            this.layoutControlAuth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlAuth.Location = new System.Drawing.Point(215, 165);
            this.layoutControlAuth.Name = "layoutControlAuth";
            this.layoutControlAuth.Root = this.layoutControlGroup3;
            this.layoutControlAuth.Size = new System.Drawing.Size(344, 244);
            this.layoutControlAuth.TabIndex = 0;
            this.layoutControlAuth.Text = "layoutControl2";
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(14, 197);
            this.marqueeProgressBarControl1.MaximumSize = new System.Drawing.Size(0, 10);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.AutoHeight = true;
            this.marqueeProgressBarControl1.Properties.MarqueeAnimationSpeed = 40;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(317, 10);
            this.marqueeProgressBarControl1.StyleController = this.layoutControlAuth;
            this.marqueeProgressBarControl1.TabIndex = 8;
            // 
            // lLoginError
            // 
            this.lLoginError.AllowHtmlString = true;
            this.lLoginError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lLoginError.Location = new System.Drawing.Point(9, 147);
            this.lLoginError.Name = "lLoginError";
            this.lLoginError.Padding = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.lLoginError.Size = new System.Drawing.Size(327, 23);
            this.lLoginError.StyleController = this.layoutControlAuth;
            this.lLoginError.TabIndex = 7;
            this.lLoginError.Text = "<size=+2><color=red>Access denied</color></size>";
            // 
            // beUserRFIDCode
            // 
            this.beUserRFIDCode.Location = new System.Drawing.Point(75, 111);
            this.beUserRFIDCode.MaximumSize = new System.Drawing.Size(0, 30);
            this.beUserRFIDCode.MinimumSize = new System.Drawing.Size(0, 30);
            this.beUserRFIDCode.Name = "beUserRFIDCode";
            this.beUserRFIDCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12.22642F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.beUserRFIDCode.Properties.Appearance.Options.UseFont = true;
            this.beUserRFIDCode.Properties.AutoHeight = false;
            this.beUserRFIDCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.beUserRFIDCode.Properties.Mask.EditMask = "\\d+";
            this.beUserRFIDCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beUserRFIDCode.Size = new System.Drawing.Size(256, 30);
            this.beUserRFIDCode.StyleController = this.layoutControlAuth;
            this.beUserRFIDCode.TabIndex = 6;
            this.beUserRFIDCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beUserRFIDCode_ButtonClick);
            this.beUserRFIDCode.EditValueChanged += new System.EventHandler(this.beUserRFIDCode_EditValueChanged);
            this.beUserRFIDCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.beUserRFIDCode_KeyDown);
            // 
            // lAuthHeader
            // 
            this.lAuthHeader.AllowHtmlString = true;
            this.lAuthHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lAuthHeader.Location = new System.Drawing.Point(9, 27);
            this.lAuthHeader.Name = "lAuthHeader";
            this.lAuthHeader.Padding = new System.Windows.Forms.Padding(5, 10, 10, 10);
            this.lAuthHeader.Size = new System.Drawing.Size(327, 68);
            this.lAuthHeader.StyleController = this.layoutControlAuth;
            this.lAuthHeader.TabIndex = 5;
            this.lAuthHeader.Text = "<size=+1><color=text>Place cursor to the field below,<br>scan your ID-card with RFID-scanner<br>and click \"<b>Login</b>\" button or press <b>Enter</b></color></size>";
            // 
            // bLogin
            // 
            this.bLogin.Location = new System.Drawing.Point(206, 214);
            this.bLogin.MaximumSize = new System.Drawing.Size(130, 30);
            this.bLogin.MinimumSize = new System.Drawing.Size(130, 30);
            this.bLogin.Name = "bLogin";
            this.bLogin.Size = new System.Drawing.Size(130, 30);
            this.bLogin.StyleController = this.layoutControlAuth;
            this.bLogin.TabIndex = 2;
            this.bLogin.Text = "Login";
            this.bLogin.Click += new System.EventHandler(this.bLogin_Click);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgAuth});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Size = new System.Drawing.Size(344, 252);
            this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Text = "Root";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // lcgAuth
            // 
            this.lcgAuth.CustomizationFormText = "Authorization";
            this.lcgAuth.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.lciLogin,
            this.esiLoginError,
            this.lciUserRFIDCode,
            this.lciLoginError,
            this.lciLoginProgress});
            this.lcgAuth.Location = new System.Drawing.Point(0, 0);
            this.lcgAuth.Name = "lcgAuth";
            this.lcgAuth.Size = new System.Drawing.Size(344, 252);
            this.lcgAuth.Text = "Authorization";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lAuthHeader;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(338, 79);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // lciLogin
            // 
            this.lciLogin.Control = this.bLogin;
            this.lciLogin.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciLogin.CustomizationFormText = "layoutControlItem4";
            this.lciLogin.Location = new System.Drawing.Point(0, 187);
            this.lciLogin.Name = "lciLogin";
            this.lciLogin.Size = new System.Drawing.Size(338, 41);
            this.lciLogin.Text = "lciLogin";
            this.lciLogin.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciLogin.TextSize = new System.Drawing.Size(0, 0);
            this.lciLogin.TextToControlDistance = 0;
            this.lciLogin.TextVisible = false;
            // 
            // esiLoginError
            // 
            this.esiLoginError.CustomizationFormText = "emptySpaceItem1";
            this.esiLoginError.Location = new System.Drawing.Point(0, 154);
            this.esiLoginError.Name = "esiLoginError";
            this.esiLoginError.Size = new System.Drawing.Size(338, 20);
            this.esiLoginError.Text = "esiLoginError";
            this.esiLoginError.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciUserRFIDCode
            // 
            this.lciUserRFIDCode.Control = this.beUserRFIDCode;
            this.lciUserRFIDCode.CustomizationFormText = " ";
            this.lciUserRFIDCode.Image = global::Psi.Properties.Resources.id_card_48;
            this.lciUserRFIDCode.Location = new System.Drawing.Point(0, 79);
            this.lciUserRFIDCode.Name = "lciUserRFIDCode";
            this.lciUserRFIDCode.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUserRFIDCode.Size = new System.Drawing.Size(338, 41);
            this.lciUserRFIDCode.Text = " ";
            this.lciUserRFIDCode.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciUserRFIDCode.TextSize = new System.Drawing.Size(56, 20);
            // 
            // lciLoginError
            // 
            this.lciLoginError.Control = this.lLoginError;
            this.lciLoginError.CustomizationFormText = "lciLoginError";
            this.lciLoginError.Location = new System.Drawing.Point(0, 120);
            this.lciLoginError.Name = "lciLoginError";
            this.lciLoginError.Size = new System.Drawing.Size(338, 34);
            this.lciLoginError.Text = "lciLoginError";
            this.lciLoginError.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciLoginError.TextSize = new System.Drawing.Size(0, 0);
            this.lciLoginError.TextToControlDistance = 0;
            this.lciLoginError.TextVisible = false;
            // 
            // lciLoginProgress
            // 
            this.lciLoginProgress.Control = this.marqueeProgressBarControl1;
            this.lciLoginProgress.CustomizationFormText = "lciLoginProgress";
            this.lciLoginProgress.Location = new System.Drawing.Point(0, 174);
            this.lciLoginProgress.Name = "lciLoginProgress";
            this.lciLoginProgress.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 1, 1);
            this.lciLoginProgress.Size = new System.Drawing.Size(338, 13);
            this.lciLoginProgress.Text = "lciLoginProgress";
            this.lciLoginProgress.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciLoginProgress.TextSize = new System.Drawing.Size(0, 0);
            this.lciLoginProgress.TextToControlDistance = 0;
            this.lciLoginProgress.TextVisible = false;
            // 
            // tpTest
            // 
            this.tpTest.Controls.Add(this.tableLayoutPanel2);
            this.tpTest.Name = "tpTest";
            this.tpTest.Size = new System.Drawing.Size(775, 514);
            this.tpTest.Text = "Test";
            // 
            // tpPsi
            // 
            this.tpPsi.Controls.Add(this.ctrlPsi1);
            this.tpPsi.Name = "tpPsi";
            this.tpPsi.Size = new System.Drawing.Size(775, 514);
            this.tpPsi.Text = "Psi";
            // 
            // ctrlPsi1
            // 
            this.ctrlPsi1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPsi1.Location = new System.Drawing.Point(0, 0);
            this.ctrlPsi1.MinimumSize = new System.Drawing.Size(500, 500);
            this.ctrlPsi1.Name = "ctrlPsi1";
            this.ctrlPsi1.Size = new System.Drawing.Size(775, 514);
            this.ctrlPsi1.TabIndex = 0;
            this.ctrlPsi1.OnRetryClick += new System.EventHandler(this.ctrlPsi1_OnRetryClick);
            this.ctrlPsi1.OnFinishClick += new System.EventHandler(this.ctrlPsi1_OnFinishClick);
            // 
            // Worker
            // 
            this.Worker.WorkerReportsProgress = true;
            this.Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
            this.Worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Worker_ProgressChanged);
            this.Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 660);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 700);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recloser acceptanse tests";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlNewPsi)).EndInit();
            this.layoutControlNewPsi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeLoadProductInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beProductSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgNewPsi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewPsiHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProductSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartPsi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLoadProductInfoProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tpLogin.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAuth)).EndInit();
            this.layoutControlAuth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beUserRFIDCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiLoginError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserRFIDCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLoginError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLoginProgress)).EndInit();
            this.tpTest.ResumeLayout(false);
            this.tpPsi.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.ButtonEdit beProductSerialNumber;
        private DevExpress.XtraEditors.SimpleButton bStartPsi;
        private DevExpress.XtraBars.BarSubItem bsiHelp;
        private DevExpress.XtraBars.BarButtonItem bbiAbout;
        private DevExpress.XtraBars.BarSubItem bsiTools;
        private DevExpress.XtraBars.BarButtonItem bbiOptions;
        private DevExpress.XtraEditors.LabelControl lNewPsiHeader;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tpTest;
        private DevExpress.XtraTab.XtraTabPage tpLogin;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraLayout.LayoutControl layoutControlAuth;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.LabelControl lAuthHeader;
        private DevExpress.XtraEditors.SimpleButton bLogin;
        private DevExpress.XtraLayout.LayoutControlItem lciLogin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup lcgAuth;
        private DevExpress.XtraLayout.EmptySpaceItem esiLoginError;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraLayout.LayoutControl layoutControlNewPsi;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem lciProductSerialNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciStartPsi;
        private DevExpress.XtraLayout.LayoutControlItem lciNewPsiHeader;
        private DevExpress.XtraLayout.LayoutControlGroup lcgNewPsi;
        private System.ComponentModel.BackgroundWorker Worker;
        private DevExpress.XtraBars.BarEditItem beiProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.ButtonEdit beUserRFIDCode;
        private DevExpress.XtraLayout.LayoutControlItem lciUserRFIDCode;
        private DevExpress.XtraEditors.LabelControl lLoginError;
        private DevExpress.XtraLayout.LayoutControlItem lciLoginError;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraLayout.LayoutControlItem lciLoginProgress;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeLoadProductInfo;
        private DevExpress.XtraLayout.LayoutControlItem lciLoadProductInfoProgress;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraBars.BarStaticItem bsiDbUser;
        private DevExpress.XtraBars.BarStaticItem bsiProductionOperation;
        private DevExpress.XtraBars.BarStaticItem bsiDatabase;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem bbiLogout;
        private DevExpress.XtraBars.BarStaticItem bsiUsername;
        private DevExpress.XtraTab.XtraTabPage tpPsi;
        private ctrlPsi ctrlPsi1;
        private DevExpress.XtraBars.BarButtonItem bbiLogs;
    }
}
