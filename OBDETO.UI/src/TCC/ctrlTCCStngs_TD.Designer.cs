namespace OBDETO.UI.TCC
{
    partial class ctrlTCCStngs_TD
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.mseIp = new OBDETO.UI.MySpinEdit();
            this.mseTt = new OBDETO.UI.MySpinEdit();
            this.lcgRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciIp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTt = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTt)).BeginInit();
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
            this.layoutControl1.Controls.Add(this.mseIp);
            this.layoutControl1.Controls.Add(this.mseTt);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.lcgRoot;
            this.layoutControl1.Size = new System.Drawing.Size(300, 75);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // mseIp
            // 
            this.mseIp.Designation = "Ip";
            this.mseIp.DesignationWidth = 35;
            this.mseIp.EditBoxWidth = 80;
            this.mseIp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mseIp.Location = new System.Drawing.Point(79, 4);
            this.mseIp.MaximumSize = new System.Drawing.Size(0, 26);
            this.mseIp.MaxValue = new decimal(new int[] {
            1280,
            0,
            0,
            0});
            this.mseIp.MinimumSize = new System.Drawing.Size(180, 26);
            this.mseIp.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mseIp.Name = "mseIp";
            this.mseIp.Size = new System.Drawing.Size(216, 26);
            this.mseIp.TabIndex = 39;
            this.mseIp.Units = "A";
            this.mseIp.UnitsWidth = 15;
            this.mseIp.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // mseTt
            // 
            this.mseTt.Designation = "Tmin";
            this.mseTt.DesignationWidth = 35;
            this.mseTt.EditBoxWidth = 80;
            this.mseTt.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.mseTt.Location = new System.Drawing.Point(79, 37);
            this.mseTt.MaximumSize = new System.Drawing.Size(0, 26);
            this.mseTt.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mseTt.MinimumSize = new System.Drawing.Size(180, 26);
            this.mseTt.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.mseTt.Name = "mseTt";
            this.mseTt.Size = new System.Drawing.Size(216, 26);
            this.mseTt.TabIndex = 37;
            this.mseTt.Units = "s";
            this.mseTt.UnitsWidth = 15;
            this.mseTt.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lcgRoot
            // 
            this.lcgRoot.CustomizationFormText = "Root";
            this.lcgRoot.GroupBordersVisible = false;
            this.lcgRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciIp,
            this.lciTt});
            this.lcgRoot.Location = new System.Drawing.Point(0, 0);
            this.lcgRoot.Name = "lcgRoot";
            this.lcgRoot.Size = new System.Drawing.Size(300, 75);
            this.lcgRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgRoot.Text = "lcgRoot";
            this.lcgRoot.TextVisible = false;
            // 
            // lciIp
            // 
            this.lciIp.Control = this.mseIp;
            this.lciIp.CustomizationFormText = "Ip";
            this.lciIp.Location = new System.Drawing.Point(0, 0);
            this.lciIp.Name = "lciIp";
            this.lciIp.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 3);
            this.lciIp.Size = new System.Drawing.Size(300, 33);
            this.lciIp.Text = "Pickup current";
            this.lciIp.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciIp.TextSize = new System.Drawing.Size(68, 20);
            // 
            // lciTt
            // 
            this.lciTt.Control = this.mseTt;
            this.lciTt.CustomizationFormText = "Tt";
            this.lciTt.Location = new System.Drawing.Point(0, 33);
            this.lciTt.Name = "lciTt";
            this.lciTt.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 3);
            this.lciTt.Size = new System.Drawing.Size(300, 42);
            this.lciTt.Text = "Tripping time";
            this.lciTt.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciTt.TextSize = new System.Drawing.Size(68, 20);
            // 
            // ctrlTCCStngs_TD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlTCCStngs_TD";
            this.Size = new System.Drawing.Size(300, 75);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgRoot;
        private OBDETO.UI.MySpinEdit mseIp;
        private OBDETO.UI.MySpinEdit mseTt;
        private DevExpress.XtraLayout.LayoutControlItem lciTt;
        private DevExpress.XtraLayout.LayoutControlItem lciIp;

    }
}
