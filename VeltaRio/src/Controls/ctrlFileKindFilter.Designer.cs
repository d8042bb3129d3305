namespace VeltaRio.Controls
{
	partial class ctrlFileKindFilter
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.deJournalsMinDate = new DevExpress.XtraEditors.DateEdit();
			this.deHistoryMinDate = new DevExpress.XtraEditors.DateEdit();
			this.lSettingsSize = new DevExpress.XtraEditors.LabelControl();
			this.lHistorySize = new DevExpress.XtraEditors.LabelControl();
			this.lJournalsSize = new DevExpress.XtraEditors.LabelControl();
			this.lDocumentsSize = new DevExpress.XtraEditors.LabelControl();
			this.ceHistory = new DevExpress.XtraEditors.CheckEdit();
			this.ceDocuments = new DevExpress.XtraEditors.CheckEdit();
			this.ceJournals = new DevExpress.XtraEditors.CheckEdit();
			this.ceSettings = new DevExpress.XtraEditors.CheckEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciSettings = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciHistory = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciJournals = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciDocuments = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciLogsSize = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciHistorySize = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciSettingsSize = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciDocumentsSize = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciHistoryPeriod = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciLogsPeriod = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.deJournalsMinDate.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deJournalsMinDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deHistoryMinDate.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deHistoryMinDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceHistory.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceDocuments.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceJournals.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceSettings.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciJournals)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDocuments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLogsSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciHistorySize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSettingsSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDocumentsSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciHistoryPeriod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLogsPeriod)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomizationMenu = false;
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
			this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this.layoutControl1.Controls.Add(this.deJournalsMinDate);
			this.layoutControl1.Controls.Add(this.deHistoryMinDate);
			this.layoutControl1.Controls.Add(this.lSettingsSize);
			this.layoutControl1.Controls.Add(this.lHistorySize);
			this.layoutControl1.Controls.Add(this.lJournalsSize);
			this.layoutControl1.Controls.Add(this.lDocumentsSize);
			this.layoutControl1.Controls.Add(this.ceHistory);
			this.layoutControl1.Controls.Add(this.ceDocuments);
			this.layoutControl1.Controls.Add(this.ceJournals);
			this.layoutControl1.Controls.Add(this.ceSettings);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(464, 122);
			this.layoutControl1.TabIndex = 0;
			// 
			// deJournalsMinDate
			// 
			this.deJournalsMinDate.EditValue = null;
			this.deJournalsMinDate.Location = new System.Drawing.Point(252, 52);
			this.deJournalsMinDate.Name = "deJournalsMinDate";
			this.deJournalsMinDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.deJournalsMinDate.Properties.ShowToday = false;
			this.deJournalsMinDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.deJournalsMinDate.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
			this.deJournalsMinDate.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
			this.deJournalsMinDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.deJournalsMinDate.Size = new System.Drawing.Size(116, 20);
			this.deJournalsMinDate.StyleController = this.layoutControl1;
			this.deJournalsMinDate.TabIndex = 26;
			this.deJournalsMinDate.EditValueChanged += new System.EventHandler(this.deJournalsMinDate_EditValueChanged);
			// 
			// deHistoryMinDate
			// 
			this.deHistoryMinDate.EditValue = null;
			this.deHistoryMinDate.Location = new System.Drawing.Point(252, 27);
			this.deHistoryMinDate.Name = "deHistoryMinDate";
			this.deHistoryMinDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.deHistoryMinDate.Properties.ShowToday = false;
			this.deHistoryMinDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.deHistoryMinDate.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
			this.deHistoryMinDate.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
			this.deHistoryMinDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.deHistoryMinDate.Size = new System.Drawing.Size(116, 20);
			this.deHistoryMinDate.StyleController = this.layoutControl1;
			this.deHistoryMinDate.TabIndex = 25;
			this.deHistoryMinDate.EditValueChanged += new System.EventHandler(this.deHistoryMinDate_EditValueChanged);
			// 
			// lSettingsSize
			// 
			this.lSettingsSize.AllowHtmlString = true;
			this.lSettingsSize.Appearance.Options.UseTextOptions = true;
			this.lSettingsSize.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lSettingsSize.Location = new System.Drawing.Point(379, 3);
			this.lSettingsSize.Name = "lSettingsSize";
			this.lSettingsSize.Size = new System.Drawing.Size(80, 19);
			this.lSettingsSize.StyleController = this.layoutControl1;
			this.lSettingsSize.TabIndex = 17;
			// 
			// lHistorySize
			// 
			this.lHistorySize.AllowHtmlString = true;
			this.lHistorySize.Appearance.Options.UseTextOptions = true;
			this.lHistorySize.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lHistorySize.Location = new System.Drawing.Point(379, 27);
			this.lHistorySize.Name = "lHistorySize";
			this.lHistorySize.Size = new System.Drawing.Size(80, 20);
			this.lHistorySize.StyleController = this.layoutControl1;
			this.lHistorySize.TabIndex = 18;
			// 
			// lJournalsSize
			// 
			this.lJournalsSize.AllowHtmlString = true;
			this.lJournalsSize.Appearance.Options.UseTextOptions = true;
			this.lJournalsSize.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lJournalsSize.Location = new System.Drawing.Point(379, 52);
			this.lJournalsSize.Name = "lJournalsSize";
			this.lJournalsSize.Size = new System.Drawing.Size(80, 20);
			this.lJournalsSize.StyleController = this.layoutControl1;
			this.lJournalsSize.TabIndex = 19;
			// 
			// lDocumentsSize
			// 
			this.lDocumentsSize.AllowHtmlString = true;
			this.lDocumentsSize.Appearance.Options.UseTextOptions = true;
			this.lDocumentsSize.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lDocumentsSize.Location = new System.Drawing.Point(379, 77);
			this.lDocumentsSize.Name = "lDocumentsSize";
			this.lDocumentsSize.Size = new System.Drawing.Size(80, 40);
			this.lDocumentsSize.StyleController = this.layoutControl1;
			this.lDocumentsSize.TabIndex = 20;
			// 
			// ceHistory
			// 
			this.ceHistory.Location = new System.Drawing.Point(6, 27);
			this.ceHistory.Name = "ceHistory";
			this.ceHistory.Properties.Caption = "History";
			this.ceHistory.Size = new System.Drawing.Size(175, 19);
			this.ceHistory.StyleController = this.layoutControl1;
			this.ceHistory.TabIndex = 13;
			this.ceHistory.ToolTip = "Recloser session history, downloaded and uploaded settings";
			this.ceHistory.CheckedChanged += new System.EventHandler(this.ceHistory_CheckedChanged);
			// 
			// ceDocuments
			// 
			this.ceDocuments.Location = new System.Drawing.Point(6, 77);
			this.ceDocuments.Name = "ceDocuments";
			this.ceDocuments.Properties.Caption = "Document files";
			this.ceDocuments.Size = new System.Drawing.Size(362, 19);
			this.ceDocuments.StyleController = this.layoutControl1;
			this.ceDocuments.TabIndex = 7;
			this.ceDocuments.ToolTip = "Document files, attached to the tree (*.doc, *.xls, *.txt, ...)";
			this.ceDocuments.CheckedChanged += new System.EventHandler(this.ceDocuments_CheckedChanged);
			// 
			// ceJournals
			// 
			this.ceJournals.Location = new System.Drawing.Point(6, 52);
			this.ceJournals.Name = "ceJournals";
			this.ceJournals.Properties.Caption = "Journals";
			this.ceJournals.Size = new System.Drawing.Size(175, 19);
			this.ceJournals.StyleController = this.layoutControl1;
			this.ceJournals.TabIndex = 5;
			this.ceJournals.ToolTip = "Journals (logs), downloaded from reclosers";
			this.ceJournals.CheckedChanged += new System.EventHandler(this.ceJournals_CheckedChanged);
			// 
			// ceSettings
			// 
			this.ceSettings.EditValue = true;
			this.ceSettings.Location = new System.Drawing.Point(6, 3);
			this.ceSettings.Name = "ceSettings";
			this.ceSettings.Properties.AllowHtmlString = true;
			this.ceSettings.Properties.Caption = "Settings";
			this.ceSettings.Size = new System.Drawing.Size(362, 19);
			this.ceSettings.StyleController = this.layoutControl1;
			this.ceSettings.TabIndex = 4;
			this.ceSettings.ToolTip = "Recloser current settings ";
			this.ceSettings.CheckedChanged += new System.EventHandler(this.ceSettings_CheckedChanged);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.lciSettings,
				this.lciHistory,
				this.lciJournals,
				this.lciDocuments,
				this.lciLogsSize,
				this.lciHistorySize,
				this.lciSettingsSize,
				this.lciDocumentsSize,
				this.lciHistoryPeriod,
				this.lciLogsPeriod});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(464, 122);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "Root";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// lciSettings
			// 
			this.lciSettings.Control = this.ceSettings;
			this.lciSettings.CustomizationFormText = "layoutControlItem1";
			this.lciSettings.Location = new System.Drawing.Point(0, 0);
			this.lciSettings.Name = "lciSettings";
			this.lciSettings.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciSettings.Size = new System.Drawing.Size(373, 24);
			this.lciSettings.Text = "lciSettings";
			this.lciSettings.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciSettings.TextSize = new System.Drawing.Size(0, 0);
			this.lciSettings.TextToControlDistance = 0;
			this.lciSettings.TextVisible = false;
			// 
			// lciHistory
			// 
			this.lciHistory.Control = this.ceHistory;
			this.lciHistory.CustomizationFormText = "layoutControlItem10";
			this.lciHistory.Location = new System.Drawing.Point(0, 24);
			this.lciHistory.Name = "lciHistory";
			this.lciHistory.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciHistory.Size = new System.Drawing.Size(186, 25);
			this.lciHistory.Text = "lciHistory";
			this.lciHistory.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciHistory.TextSize = new System.Drawing.Size(0, 0);
			this.lciHistory.TextToControlDistance = 0;
			this.lciHistory.TextVisible = false;
			// 
			// lciJournals
			// 
			this.lciJournals.Control = this.ceJournals;
			this.lciJournals.CustomizationFormText = "layoutControlItem2";
			this.lciJournals.Location = new System.Drawing.Point(0, 49);
			this.lciJournals.Name = "lciJournals";
			this.lciJournals.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciJournals.Size = new System.Drawing.Size(186, 25);
			this.lciJournals.Text = "lciJournals";
			this.lciJournals.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciJournals.TextSize = new System.Drawing.Size(0, 0);
			this.lciJournals.TextToControlDistance = 0;
			this.lciJournals.TextVisible = false;
			// 
			// lciDocuments
			// 
			this.lciDocuments.Control = this.ceDocuments;
			this.lciDocuments.CustomizationFormText = "layoutControlItem4";
			this.lciDocuments.Location = new System.Drawing.Point(0, 74);
			this.lciDocuments.Name = "lciDocuments";
			this.lciDocuments.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 5);
			this.lciDocuments.Size = new System.Drawing.Size(373, 48);
			this.lciDocuments.Text = "lciDocuments";
			this.lciDocuments.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciDocuments.TextSize = new System.Drawing.Size(0, 0);
			this.lciDocuments.TextToControlDistance = 0;
			this.lciDocuments.TextVisible = false;
			// 
			// lciLogsSize
			// 
			this.lciLogsSize.Control = this.lJournalsSize;
			this.lciLogsSize.CustomizationFormText = "lciLogsSize";
			this.lciLogsSize.Location = new System.Drawing.Point(373, 49);
			this.lciLogsSize.MaxSize = new System.Drawing.Size(91, 0);
			this.lciLogsSize.MinSize = new System.Drawing.Size(91, 19);
			this.lciLogsSize.Name = "lciLogsSize";
			this.lciLogsSize.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciLogsSize.Size = new System.Drawing.Size(91, 25);
			this.lciLogsSize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciLogsSize.Text = "lciLogsSize";
			this.lciLogsSize.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciLogsSize.TextSize = new System.Drawing.Size(0, 0);
			this.lciLogsSize.TextToControlDistance = 0;
			this.lciLogsSize.TextVisible = false;
			// 
			// lciHistorySize
			// 
			this.lciHistorySize.Control = this.lHistorySize;
			this.lciHistorySize.CustomizationFormText = "lciHistorySize";
			this.lciHistorySize.Location = new System.Drawing.Point(373, 24);
			this.lciHistorySize.MaxSize = new System.Drawing.Size(91, 0);
			this.lciHistorySize.MinSize = new System.Drawing.Size(91, 19);
			this.lciHistorySize.Name = "lciHistorySize";
			this.lciHistorySize.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciHistorySize.Size = new System.Drawing.Size(91, 25);
			this.lciHistorySize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciHistorySize.Text = "lciHistorySize";
			this.lciHistorySize.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciHistorySize.TextSize = new System.Drawing.Size(0, 0);
			this.lciHistorySize.TextToControlDistance = 0;
			this.lciHistorySize.TextVisible = false;
			// 
			// lciSettingsSize
			// 
			this.lciSettingsSize.Control = this.lSettingsSize;
			this.lciSettingsSize.CustomizationFormText = "lciSettingsSize";
			this.lciSettingsSize.Location = new System.Drawing.Point(373, 0);
			this.lciSettingsSize.MaxSize = new System.Drawing.Size(91, 0);
			this.lciSettingsSize.MinSize = new System.Drawing.Size(91, 1);
			this.lciSettingsSize.Name = "lciSettingsSize";
			this.lciSettingsSize.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciSettingsSize.Size = new System.Drawing.Size(91, 24);
			this.lciSettingsSize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciSettingsSize.Text = "lciSettingsSize";
			this.lciSettingsSize.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciSettingsSize.TextSize = new System.Drawing.Size(0, 0);
			this.lciSettingsSize.TextToControlDistance = 0;
			this.lciSettingsSize.TextVisible = false;
			// 
			// lciDocumentsSize
			// 
			this.lciDocumentsSize.Control = this.lDocumentsSize;
			this.lciDocumentsSize.CustomizationFormText = "lciDocumentsSize";
			this.lciDocumentsSize.Location = new System.Drawing.Point(373, 74);
			this.lciDocumentsSize.MaxSize = new System.Drawing.Size(91, 0);
			this.lciDocumentsSize.MinSize = new System.Drawing.Size(91, 22);
			this.lciDocumentsSize.Name = "lciDocumentsSize";
			this.lciDocumentsSize.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 5);
			this.lciDocumentsSize.Size = new System.Drawing.Size(91, 48);
			this.lciDocumentsSize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciDocumentsSize.Text = "lciDocumentsSize";
			this.lciDocumentsSize.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciDocumentsSize.TextSize = new System.Drawing.Size(0, 0);
			this.lciDocumentsSize.TextToControlDistance = 0;
			this.lciDocumentsSize.TextVisible = false;
			// 
			// lciHistoryPeriod
			// 
			this.lciHistoryPeriod.Control = this.deHistoryMinDate;
			this.lciHistoryPeriod.CustomizationFormText = "newer than";
			this.lciHistoryPeriod.Location = new System.Drawing.Point(186, 24);
			this.lciHistoryPeriod.Name = "lciHistoryPeriod";
			this.lciHistoryPeriod.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciHistoryPeriod.Size = new System.Drawing.Size(187, 25);
			this.lciHistoryPeriod.Text = "newer than";
			this.lciHistoryPeriod.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciHistoryPeriod.TextSize = new System.Drawing.Size(55, 20);
			// 
			// lciLogsPeriod
			// 
			this.lciLogsPeriod.Control = this.deJournalsMinDate;
			this.lciLogsPeriod.CustomizationFormText = "newer than";
			this.lciLogsPeriod.Location = new System.Drawing.Point(186, 49);
			this.lciLogsPeriod.Name = "lciLogsPeriod";
			this.lciLogsPeriod.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			this.lciLogsPeriod.Size = new System.Drawing.Size(187, 25);
			this.lciLogsPeriod.Text = "newer than";
			this.lciLogsPeriod.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciLogsPeriod.TextSize = new System.Drawing.Size(55, 20);
			// 
			// ctrlFileKindFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.layoutControl1);
			this.MinimumSize = new System.Drawing.Size(450, 122);
			this.Name = "ctrlFileKindFilter";
			this.Size = new System.Drawing.Size(464, 122);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.deJournalsMinDate.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deJournalsMinDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deHistoryMinDate.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deHistoryMinDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceHistory.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceDocuments.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceJournals.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceSettings.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciJournals)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDocuments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLogsSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciHistorySize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSettingsSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDocumentsSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciHistoryPeriod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLogsPeriod)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.CheckEdit ceDocuments;
		private DevExpress.XtraEditors.CheckEdit ceJournals;
		private DevExpress.XtraEditors.CheckEdit ceSettings;
		private DevExpress.XtraEditors.CheckEdit ceHistory;
		private DevExpress.XtraEditors.LabelControl lDocumentsSize;
		private DevExpress.XtraEditors.LabelControl lJournalsSize;
		private DevExpress.XtraEditors.LabelControl lHistorySize;
		private DevExpress.XtraEditors.LabelControl lSettingsSize;
		private DevExpress.XtraEditors.DateEdit deJournalsMinDate;
		private DevExpress.XtraEditors.DateEdit deHistoryMinDate;
		private DevExpress.XtraLayout.LayoutControlItem lciSettings;
		private DevExpress.XtraLayout.LayoutControlItem lciHistory;
		private DevExpress.XtraLayout.LayoutControlItem lciJournals;
		private DevExpress.XtraLayout.LayoutControlItem lciDocuments;
		private DevExpress.XtraLayout.LayoutControlItem lciLogsSize;
		private DevExpress.XtraLayout.LayoutControlItem lciHistorySize;
		private DevExpress.XtraLayout.LayoutControlItem lciSettingsSize;
		private DevExpress.XtraLayout.LayoutControlItem lciDocumentsSize;
		private DevExpress.XtraLayout.LayoutControlItem lciHistoryPeriod;
		private DevExpress.XtraLayout.LayoutControlItem lciLogsPeriod;
	}
}
