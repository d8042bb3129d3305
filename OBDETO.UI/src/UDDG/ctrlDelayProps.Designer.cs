using OBDETO.Data.UDDG;

namespace OBDETO.UI.UDDG
{
    partial class ctrlDelayProps
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.mseResetTime = new MySpinEdit();
            this.mseDelayTime = new MySpinEdit();
            this.icbOutput = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbInput = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciInput = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciDelayTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciResetTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOutput = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbOutput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResetTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.mseResetTime);
            this.layoutControl1.Controls.Add(this.mseDelayTime);
            this.layoutControl1.Controls.Add(this.icbOutput);
            this.layoutControl1.Controls.Add(this.icbInput);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(273, 195);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // mseResetTime
            // 
            this.mseResetTime.Designation = "Tr";
            this.mseResetTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.mseResetTime.Location = new System.Drawing.Point(62, 117);
            this.mseResetTime.Logarithmic = true;
            this.mseResetTime.MaximumSize = new System.Drawing.Size(0, 26);
            this.mseResetTime.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.mseResetTime.MinimumSize = new System.Drawing.Size(180, 26);
            this.mseResetTime.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.mseResetTime.Name = "mseResetTime";
            this.mseResetTime.Size = new System.Drawing.Size(206, 26);
            this.mseResetTime.TabIndex = 9;
            this.mseResetTime.Units = "s";
            this.mseResetTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // mseDelayTime
            // 
            this.mseDelayTime.Designation = "Td";
            this.mseDelayTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.mseDelayTime.Location = new System.Drawing.Point(62, 80);
            this.mseDelayTime.Logarithmic = true;
            this.mseDelayTime.MaximumSize = new System.Drawing.Size(0, 26);
            this.mseDelayTime.MaxValue = new decimal(new int[] {
            360000,
            0,
            0,
            131072});
            this.mseDelayTime.MinimumSize = new System.Drawing.Size(180, 26);
            this.mseDelayTime.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.mseDelayTime.Name = "mseDelayTime";
            this.mseDelayTime.Size = new System.Drawing.Size(206, 26);
            this.mseDelayTime.TabIndex = 8;
            this.mseDelayTime.Units = "s";
            this.mseDelayTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // icbOutput
            // 
            this.icbOutput.Location = new System.Drawing.Point(62, 37);
            this.icbOutput.MaximumSize = new System.Drawing.Size(120, 0);
            this.icbOutput.Name = "icbOutput";
            this.icbOutput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbOutput.Size = new System.Drawing.Size(120, 20);
            this.icbOutput.StyleController = this.layoutControl1;
            this.icbOutput.TabIndex = 5;
            // 
            // icbInput
            // 
            this.icbInput.Location = new System.Drawing.Point(62, 6);
            this.icbInput.MaximumSize = new System.Drawing.Size(120, 0);
            this.icbInput.Name = "icbInput";
            this.icbInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbInput.Size = new System.Drawing.Size(120, 20);
            this.icbInput.StyleController = this.layoutControl1;
            this.icbInput.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciInput,
            this.emptySpaceItem1,
            this.lciDelayTime,
            this.lciResetTime,
            this.lciOutput,
            this.simpleSeparator1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(273, 195);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciInput
            // 
            this.lciInput.Control = this.icbInput;
            this.lciInput.CustomizationFormText = "Input";
            this.lciInput.Location = new System.Drawing.Point(0, 0);
            this.lciInput.Name = "lciInput";
            this.lciInput.Size = new System.Drawing.Size(273, 31);
            this.lciInput.Text = "Input";
            this.lciInput.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciInput.TextSize = new System.Drawing.Size(51, 20);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 148);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(273, 47);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciDelayTime
            // 
            this.lciDelayTime.Control = this.mseDelayTime;
            this.lciDelayTime.CustomizationFormText = "Delay time";
            this.lciDelayTime.Location = new System.Drawing.Point(0, 64);
            this.lciDelayTime.Name = "lciDelayTime";
            this.lciDelayTime.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 15, 5);
            this.lciDelayTime.Size = new System.Drawing.Size(273, 47);
            this.lciDelayTime.Text = "Delay time";
            this.lciDelayTime.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDelayTime.TextSize = new System.Drawing.Size(51, 20);
            // 
            // lciResetTime
            // 
            this.lciResetTime.Control = this.mseResetTime;
            this.lciResetTime.CustomizationFormText = "Reset time";
            this.lciResetTime.Location = new System.Drawing.Point(0, 111);
            this.lciResetTime.Name = "lciResetTime";
            this.lciResetTime.Size = new System.Drawing.Size(273, 37);
            this.lciResetTime.Text = "Reset time";
            this.lciResetTime.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciResetTime.TextSize = new System.Drawing.Size(51, 20);
            // 
            // lciOutput
            // 
            this.lciOutput.Control = this.icbOutput;
            this.lciOutput.CustomizationFormText = "Output";
            this.lciOutput.Location = new System.Drawing.Point(0, 31);
            this.lciOutput.Name = "lciOutput";
            this.lciOutput.Size = new System.Drawing.Size(273, 31);
            this.lciOutput.Text = "Output";
            this.lciOutput.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciOutput.TextSize = new System.Drawing.Size(51, 20);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 62);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(273, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // ctrlDelayProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlDelayProps";
            this.Size = new System.Drawing.Size(273, 195);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icbOutput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResetTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            this.ResumeLayout(false);

        }

        

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbOutput;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbInput;
        private DevExpress.XtraLayout.LayoutControlItem lciInput;
        private DevExpress.XtraLayout.LayoutControlItem lciOutput;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private MySpinEdit mseResetTime;
        private MySpinEdit mseDelayTime;
        private DevExpress.XtraLayout.LayoutControlItem lciDelayTime;
        private DevExpress.XtraLayout.LayoutControlItem lciResetTime;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
    }
}
