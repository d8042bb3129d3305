namespace OBDETO.UI.SysState
{
	partial class frmStatusMonitor
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private ctrlSysStatePreset ctrlSysStatePreset;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarEditItem bciPreset;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICBPreset;
		private DevExpress.XtraBars.BarButtonItem bbiCustomize;
		private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
		private DevExpress.XtraBars.BarCheckItem bciPinWindow;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.HelpProvider helpProvider1;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStatusMonitor));
			this.ctrlSysStatePreset = new OBDETO.UI.SysState.ctrlSysStatePreset();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.bciPreset = new DevExpress.XtraBars.BarEditItem();
			this.repoICBPreset = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.bbiCustomize = new DevExpress.XtraBars.BarButtonItem();
			this.bciPinWindow = new DevExpress.XtraBars.BarCheckItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoICBPreset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// ctrlSysStatePreset
			// 
			this.ctrlSysStatePreset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.ctrlSysStatePreset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlSysStatePreset.Location = new System.Drawing.Point(0, 27);
			this.ctrlSysStatePreset.Name = "ctrlSysStatePreset";
			this.ctrlSysStatePreset.ShowDSDP = false;
			this.ctrlSysStatePreset.ShowExtendedToolTips = true;
			this.ctrlSysStatePreset.Size = new System.Drawing.Size(384, 533);
			this.ctrlSysStatePreset.TabIndex = 0;
			// 
			// barManager1
			// 
			this.barManager1.AllowCustomization = false;
			this.barManager1.AllowMoveBarOnToolbar = false;
			this.barManager1.AllowQuickCustomization = false;
			this.barManager1.AllowShowToolbarsPopup = false;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiCustomize,
            this.bciPreset,
            this.bciPinWindow});
			this.barManager1.MainMenu = this.bar2;
			this.barManager1.MaxItemId = 5;
			this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1,
            this.repoICBPreset});
			this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
			// 
			// bar2
			// 
			this.bar2.BarName = "Main menu";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.bciPreset, "", false, true, true, 169),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCustomize),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciPinWindow)});
			this.bar2.OptionsBar.DrawDragBorder = false;
			this.bar2.OptionsBar.MultiLine = true;
			this.bar2.OptionsBar.UseWholeRow = true;
			this.bar2.Text = "Main menu";
			// 
			// bciPreset
			// 
			this.bciPreset.Caption = "View";
			this.bciPreset.Edit = this.repoICBPreset;
			this.bciPreset.Id = 2;
			this.bciPreset.Name = "bciPreset";
			this.bciPreset.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
			this.bciPreset.EditValueChanged += new System.EventHandler(this.bciPreset_EditValueChanged);
			// 
			// repoICBPreset
			// 
			this.repoICBPreset.AutoHeight = false;
			this.repoICBPreset.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repoICBPreset.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoICBPreset.Name = "repoICBPreset";
			this.repoICBPreset.SmallImages = this.imageList1;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Folder");
			this.imageList1.Images.SetKeyName(1, "Folder_open");
			this.imageList1.Images.SetKeyName(2, "Blank");
			this.imageList1.Images.SetKeyName(3, "HasCircuit");
			this.imageList1.Images.SetKeyName(4, "Folder_locked");
			this.imageList1.Images.SetKeyName(5, "Folder_open_locked");
			this.imageList1.Images.SetKeyName(6, "Blank_locked");
			this.imageList1.Images.SetKeyName(7, "HasCircuit_locked");
			this.imageList1.Images.SetKeyName(8, "UserFolder");
			this.imageList1.Images.SetKeyName(9, "UserFolder_open");
			// 
			// bbiCustomize
			// 
			this.bbiCustomize.Caption = "...";
			this.bbiCustomize.Glyph = global::OBDETO.UI.Properties.Resources.tune_16;
			this.bbiCustomize.Id = 1;
			this.bbiCustomize.Name = "bbiCustomize";
			this.bbiCustomize.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.bbiCustomize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCustomize_ItemClick);
			// 
			// bciPinWindow
			// 
			this.bciPinWindow.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.bciPinWindow.Caption = "Pin window";
			this.bciPinWindow.Glyph = global::OBDETO.UI.Properties.Resources.pin_16;
			this.bciPinWindow.Id = 4;
			this.bciPinWindow.Name = "bciPinWindow";
			this.bciPinWindow.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciPinWindow_CheckedChanged);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(384, 27);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 560);
			this.barDockControlBottom.Size = new System.Drawing.Size(384, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 27);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 533);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(384, 27);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 533);
			// 
			// repositoryItemHyperLinkEdit1
			// 
			this.repositoryItemHyperLinkEdit1.AutoHeight = false;
			this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
			// 
			// frmStatusMonitor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 560);
			this.Controls.Add(this.ctrlSysStatePreset);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.helpProvider1.SetHelpKeyword(this, "41");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStatusMonitor";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "System status monitor";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_FormClosing);
			this.Shown += new System.EventHandler(this.frm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoICBPreset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
