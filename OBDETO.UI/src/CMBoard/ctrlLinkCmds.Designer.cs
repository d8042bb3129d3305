namespace OBDETO.UI.CMBoard
{
    partial class ctrlLinkCmds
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlLinkCmds));
            this.imgsSettingTypes = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.imgsJournalType = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imgsSettingTypes
            // 
            this.imgsSettingTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgsSettingTypes.ImageStream")));
            this.imgsSettingTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.imgsSettingTypes.Images.SetKeyName(0, "Sys");
            this.imgsSettingTypes.Images.SetKeyName(1, "Prot");
            this.imgsSettingTypes.Images.SetKeyName(2, "Comms");
            this.imgsSettingTypes.Images.SetKeyName(3, "UDDG");
            this.imgsSettingTypes.Images.SetKeyName(4, "EnergyMeterSettings.png");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(322, 260);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // imgsJournalType
            // 
            this.imgsJournalType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgsJournalType.ImageStream")));
            this.imgsJournalType.TransparentColor = System.Drawing.Color.Transparent;
            this.imgsJournalType.Images.SetKeyName(0, "EventLog");
            this.imgsJournalType.Images.SetKeyName(1, "FaultProfile");
            this.imgsJournalType.Images.SetKeyName(2, "LoadProfile");
            this.imgsJournalType.Images.SetKeyName(3, "ChangeLog");
            this.imgsJournalType.Images.SetKeyName(4, "MalfunctionLog");
            this.imgsJournalType.Images.SetKeyName(5, "CommsLog");
            this.imgsJournalType.Images.SetKeyName(6, "SystemStatus");
            // 
            // ctrlLinkCmds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ctrlLinkCmds";
            this.Size = new System.Drawing.Size(322, 260);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imgsSettingTypes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ImageList imgsJournalType;
    }
}
