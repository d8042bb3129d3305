namespace OBDETO.UI.CMBoard
{
	partial class ctrlProtCmds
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlProtCmds));
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.picGroupN = new DevExpress.XtraEditors.PictureEdit();
			this.gbGroupN = new System.Windows.Forms.GroupBox();
			this.tlpActiveGroup = new System.Windows.Forms.TableLayoutPanel();
			this.cbGroup2 = new TogglerButton();
			this.cbGroup1 = new TogglerButton();
			this.cbGroup3 = new TogglerButton();
			this.cbGroup4 = new TogglerButton();
			this.imgsOnOff = new DevExpress.Utils.ImageCollection(this.components);
			this.tlpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picGroupN.Properties)).BeginInit();
			this.gbGroupN.SuspendLayout();
			this.tlpActiveGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgsOnOff)).BeginInit();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			this.tlpMain.ColumnCount = 4;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpMain.Controls.Add(this.picGroupN, 0, 0);
			this.tlpMain.Controls.Add(this.gbGroupN, 1, 0);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 2;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Size = new System.Drawing.Size(150, 351);
			this.tlpMain.TabIndex = 91;
			// 
			// picGroupN
			// 
			this.picGroupN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picGroupN.EditValue = global::OBDETO.UI.Properties.Resources.cancel_16;
			this.picGroupN.Location = new System.Drawing.Point(3, 15);
			this.picGroupN.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.picGroupN.Name = "picGroupN";
			this.picGroupN.Properties.AllowFocused = false;
			this.picGroupN.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.picGroupN.Properties.Appearance.Options.UseBackColor = true;
			this.picGroupN.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.picGroupN.Properties.NullText = " ";
			this.picGroupN.Properties.ReadOnly = true;
			this.picGroupN.Properties.ShowMenu = false;
			this.picGroupN.Size = new System.Drawing.Size(14, 42);
			this.picGroupN.TabIndex = 92;
			// 
			// gbGroupN
			// 
			this.tlpMain.SetColumnSpan(this.gbGroupN, 3);
			this.gbGroupN.Controls.Add(this.tlpActiveGroup);
			this.gbGroupN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbGroupN.Location = new System.Drawing.Point(23, 3);
			this.gbGroupN.Name = "gbGroupN";
			this.gbGroupN.Size = new System.Drawing.Size(124, 54);
			this.gbGroupN.TabIndex = 86;
			this.gbGroupN.TabStop = false;
			this.gbGroupN.Text = "Active Group №";
			// 
			// tlpActiveGroup
			// 
			this.tlpActiveGroup.ColumnCount = 4;
			this.tlpActiveGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpActiveGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpActiveGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpActiveGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpActiveGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpActiveGroup.Controls.Add(this.cbGroup2, 1, 0);
			this.tlpActiveGroup.Controls.Add(this.cbGroup1, 0, 0);
			this.tlpActiveGroup.Controls.Add(this.cbGroup3, 2, 0);
			this.tlpActiveGroup.Controls.Add(this.cbGroup4, 3, 0);
			this.tlpActiveGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpActiveGroup.Location = new System.Drawing.Point(3, 16);
			this.tlpActiveGroup.Name = "tlpActiveGroup";
			this.tlpActiveGroup.RowCount = 1;
			this.tlpActiveGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpActiveGroup.Size = new System.Drawing.Size(118, 35);
			this.tlpActiveGroup.TabIndex = 0;
			// 
			// cbGroup2
			// 
			this.cbGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbGroup2.GroupIndex = 1;
			this.cbGroup2.ImageIndex = 1;
			this.cbGroup2.Location = new System.Drawing.Point(32, 3);
			this.cbGroup2.Name = "cbGroup2";
			this.cbGroup2.Size = new System.Drawing.Size(23, 29);
			this.cbGroup2.TabIndex = 47;
			this.cbGroup2.TabStop = false;
			this.cbGroup2.Text = "2";
			this.cbGroup2.UseToggledAppearance = true;
			this.cbGroup2.CheckedChanged += new System.EventHandler(this.cbGroup_CheckedChanged);
			// 
			// cbGroup1
			// 
			this.cbGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbGroup1.GroupIndex = 1;
			this.cbGroup1.Location = new System.Drawing.Point(3, 3);
			this.cbGroup1.Name = "cbGroup1";
			this.cbGroup1.Size = new System.Drawing.Size(23, 29);
			this.cbGroup1.TabIndex = 46;
			this.cbGroup1.TabStop = false;
			this.cbGroup1.Text = "1";
			this.cbGroup1.UseToggledAppearance = true;
			this.cbGroup1.CheckedChanged += new System.EventHandler(this.cbGroup_CheckedChanged);
			// 
			// cbGroup3
			// 
			this.cbGroup3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbGroup3.GroupIndex = 1;
			this.cbGroup3.Location = new System.Drawing.Point(61, 3);
			this.cbGroup3.Name = "cbGroup3";
			this.cbGroup3.Size = new System.Drawing.Size(23, 29);
			this.cbGroup3.TabIndex = 48;
			this.cbGroup3.TabStop = false;
			this.cbGroup3.Text = "3";
			this.cbGroup3.UseToggledAppearance = true;
			this.cbGroup3.CheckedChanged += new System.EventHandler(this.cbGroup_CheckedChanged);
			// 
			// cbGroup4
			// 
			this.cbGroup4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbGroup4.GroupIndex = 1;
			this.cbGroup4.Location = new System.Drawing.Point(90, 3);
			this.cbGroup4.Name = "cbGroup4";
			this.cbGroup4.Size = new System.Drawing.Size(25, 29);
			this.cbGroup4.TabIndex = 49;
			this.cbGroup4.TabStop = false;
			this.cbGroup4.Text = "4";
			this.cbGroup4.UseToggledAppearance = true;
			this.cbGroup4.CheckedChanged += new System.EventHandler(this.cbGroup_CheckedChanged);
			// 
			// imgsOnOff
			// 
			this.imgsOnOff.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsOnOff.ImageStream")));
			// 
			// ctrlProtCmds
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpMain);
			this.Name = "ctrlProtCmds";
			this.Size = new System.Drawing.Size(150, 351);
			this.tlpMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picGroupN.Properties)).EndInit();
			this.gbGroupN.ResumeLayout(false);
			this.tlpActiveGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgsOnOff)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private DevExpress.XtraEditors.PictureEdit picGroupN;
		private System.Windows.Forms.GroupBox gbGroupN;
		private System.Windows.Forms.TableLayoutPanel tlpActiveGroup;
		private TogglerButton cbGroup1;
		private TogglerButton cbGroup2;
		private TogglerButton cbGroup3;
		private TogglerButton cbGroup4;
		private DevExpress.Utils.ImageCollection imgsOnOff;
	}
}
