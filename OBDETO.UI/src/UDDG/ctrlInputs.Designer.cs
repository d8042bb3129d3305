namespace OBDETO.UI.UDDG {
    partial class ctrlInputs {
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
            if (disposing && (components != null))
            {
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
            this.icbInput8 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbInput7 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbInput6 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbInput5 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbInput4 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbInput3 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbInput2 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbInput1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.seInputCount = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciInputCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInput1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciInput2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInput3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInput4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInput5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInput6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInput7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInput8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seInputCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInputCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.icbInput8);
            this.layoutControl1.Controls.Add(this.icbInput7);
            this.layoutControl1.Controls.Add(this.icbInput6);
            this.layoutControl1.Controls.Add(this.icbInput5);
            this.layoutControl1.Controls.Add(this.icbInput4);
            this.layoutControl1.Controls.Add(this.icbInput3);
            this.layoutControl1.Controls.Add(this.icbInput2);
            this.layoutControl1.Controls.Add(this.icbInput1);
            this.layoutControl1.Controls.Add(this.seInputCount);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(169, 314);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // icbInput8
            // 
            this.icbInput8.Location = new System.Drawing.Point(46, 261);
            this.icbInput8.Name = "icbInput8";
            this.icbInput8.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.icbInput8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.icbInput8.Size = new System.Drawing.Size(118, 20);
            this.icbInput8.StyleController = this.layoutControl1;
            this.icbInput8.TabIndex = 10;
            // 
            // icbInput7
            // 
            this.icbInput7.Location = new System.Drawing.Point(46, 230);
            this.icbInput7.Name = "icbInput7";
            this.icbInput7.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.icbInput7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.icbInput7.Size = new System.Drawing.Size(118, 20);
            this.icbInput7.StyleController = this.layoutControl1;
            this.icbInput7.TabIndex = 9;
            // 
            // icbInput6
            // 
            this.icbInput6.Location = new System.Drawing.Point(46, 199);
            this.icbInput6.Name = "icbInput6";
            this.icbInput6.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.icbInput6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.icbInput6.Size = new System.Drawing.Size(118, 20);
            this.icbInput6.StyleController = this.layoutControl1;
            this.icbInput6.TabIndex = 8;
            // 
            // icbInput5
            // 
            this.icbInput5.Location = new System.Drawing.Point(46, 168);
            this.icbInput5.Name = "icbInput5";
            this.icbInput5.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.icbInput5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.icbInput5.Size = new System.Drawing.Size(118, 20);
            this.icbInput5.StyleController = this.layoutControl1;
            this.icbInput5.TabIndex = 6;
            // 
            // icbInput4
            // 
            this.icbInput4.Location = new System.Drawing.Point(46, 137);
            this.icbInput4.Name = "icbInput4";
            this.icbInput4.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.icbInput4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.icbInput4.Size = new System.Drawing.Size(118, 20);
            this.icbInput4.StyleController = this.layoutControl1;
            this.icbInput4.TabIndex = 7;
            // 
            // icbInput3
            // 
            this.icbInput3.Location = new System.Drawing.Point(46, 106);
            this.icbInput3.Name = "icbInput3";
            this.icbInput3.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.icbInput3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.icbInput3.Size = new System.Drawing.Size(118, 20);
            this.icbInput3.StyleController = this.layoutControl1;
            this.icbInput3.TabIndex = 6;
            // 
            // icbInput2
            // 
            this.icbInput2.Location = new System.Drawing.Point(46, 75);
            this.icbInput2.Name = "icbInput2";
            this.icbInput2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.icbInput2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.icbInput2.Size = new System.Drawing.Size(118, 20);
            this.icbInput2.StyleController = this.layoutControl1;
            this.icbInput2.TabIndex = 6;
            // 
            // icbInput1
            // 
            this.icbInput1.Location = new System.Drawing.Point(46, 44);
            this.icbInput1.Name = "icbInput1";
            this.icbInput1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.icbInput1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.icbInput1.Size = new System.Drawing.Size(118, 20);
            this.icbInput1.StyleController = this.layoutControl1;
            this.icbInput1.TabIndex = 5;
            // 
            // seInputCount
            // 
            this.seInputCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seInputCount.Location = new System.Drawing.Point(93, 6);
            this.seInputCount.Name = "seInputCount";
            this.seInputCount.Properties.AutoHeight = false;
            this.seInputCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seInputCount.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seInputCount.Properties.IsFloatValue = false;
            this.seInputCount.Properties.Mask.EditMask = "[1-8]{1}";
            this.seInputCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.seInputCount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seInputCount.Properties.MaxValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.seInputCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seInputCount.Size = new System.Drawing.Size(71, 25);
            this.seInputCount.StyleController = this.layoutControl1;
            this.seInputCount.TabIndex = 4;
            this.seInputCount.EditValueChanged += new System.EventHandler(this.seInputCount_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciInputCount,
            this.lciInput1,
            this.emptySpaceItem1,
            this.simpleSeparator1,
            this.lciInput2,
            this.lciInput3,
            this.lciInput4,
            this.lciInput5,
            this.lciInput6,
            this.lciInput7,
            this.lciInput8});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(169, 314);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciInputCount
            // 
            this.lciInputCount.Control = this.seInputCount;
            this.lciInputCount.CustomizationFormText = "Number of inputs";
            this.lciInputCount.Location = new System.Drawing.Point(0, 0);
            this.lciInputCount.MaxSize = new System.Drawing.Size(0, 36);
            this.lciInputCount.MinSize = new System.Drawing.Size(148, 36);
            this.lciInputCount.Name = "lciInputCount";
            this.lciInputCount.Size = new System.Drawing.Size(169, 36);
            this.lciInputCount.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciInputCount.Text = "Number of inputs";
            this.lciInputCount.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciInputCount.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciInputCount.TextSize = new System.Drawing.Size(82, 20);
            // 
            // lciInput1
            // 
            this.lciInput1.Control = this.icbInput1;
            this.lciInput1.CustomizationFormText = "Input 1";
            this.lciInput1.Location = new System.Drawing.Point(0, 38);
            this.lciInput1.Name="lciInput1";
            this.lciInput1.Size = new System.Drawing.Size(169, 31);
            this.lciInput1.Text = "Input 1";
            this.lciInput1.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciInput1.TextSize = new System.Drawing.Size(35, 20);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 286);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(169, 28);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 36);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(169, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // lciInput2
            // 
            this.lciInput2.Control = this.icbInput2;
            this.lciInput2.CustomizationFormText = "Input 2";
            this.lciInput2.Location = new System.Drawing.Point(0, 69);
            this.lciInput2.Name = "lciInput2";
            this.lciInput2.Size = new System.Drawing.Size(169, 31);
            this.lciInput2.Text = "Input 2";
            this.lciInput2.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciInput2.TextSize = new System.Drawing.Size(35, 20);
            // 
            // lciInput3
            // 
            this.lciInput3.Control = this.icbInput3;
            this.lciInput3.CustomizationFormText = "Input 3";
            this.lciInput3.Location = new System.Drawing.Point(0, 100);
            this.lciInput3.Name = "lciInput3";
            this.lciInput3.Size = new System.Drawing.Size(169, 31);
            this.lciInput3.Text = "Input 3";
            this.lciInput3.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciInput3.TextSize = new System.Drawing.Size(35, 20);
            // 
            // lciInput4
            // 
            this.lciInput4.Control = this.icbInput4;
            this.lciInput4.CustomizationFormText = "Input 4";
            this.lciInput4.Location = new System.Drawing.Point(0, 131);
            this.lciInput4.Name = "lciInput4";
            this.lciInput4.Size = new System.Drawing.Size(169, 31);
            this.lciInput4.Text = "Input 4";
            this.lciInput4.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciInput4.TextSize = new System.Drawing.Size(35, 20);
            // 
            // lciInput5
            // 
            this.lciInput5.Control = this.icbInput5;
            this.lciInput5.CustomizationFormText = "Input 5";
            this.lciInput5.Location = new System.Drawing.Point(0, 162);
            this.lciInput5.Name = "lciInput5";
            this.lciInput5.Size = new System.Drawing.Size(169, 31);
            this.lciInput5.Text = "Input 5";
            this.lciInput5.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciInput5.TextSize = new System.Drawing.Size(35, 20);
            // 
            // lciInput6
            // 
            this.lciInput6.Control = this.icbInput6;
            this.lciInput6.CustomizationFormText = "Input 6";
            this.lciInput6.Location = new System.Drawing.Point(0, 193);
            this.lciInput6.Name = "lciInput6";
            this.lciInput6.Size = new System.Drawing.Size(169, 31);
            this.lciInput6.Text = "Input 6";
            this.lciInput6.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciInput6.TextSize = new System.Drawing.Size(35, 20);
            // 
            // lciInput7
            // 
            this.lciInput7.Control = this.icbInput7;
            this.lciInput7.CustomizationFormText = "Input 7";
            this.lciInput7.Location = new System.Drawing.Point(0, 224);
            this.lciInput7.Name = "lciInput7";
            this.lciInput7.Size = new System.Drawing.Size(169, 31);
            this.lciInput7.Text = "Input 7";
            this.lciInput7.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciInput7.TextSize = new System.Drawing.Size(35, 20);
            // 
            // lciInput8
            // 
            this.lciInput8.Control = this.icbInput8;
            this.lciInput8.CustomizationFormText = "Input 8";
            this.lciInput8.Location = new System.Drawing.Point(0, 255);
            this.lciInput8.Name = "lciInput8";
            this.lciInput8.Size = new System.Drawing.Size(169, 31);
            this.lciInput8.Text = "Input 8";
            this.lciInput8.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciInput8.TextSize = new System.Drawing.Size(35, 20);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.icbInput6;
            this.layoutControlItem7.CustomizationFormText = "Input 6";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 193);
            this.layoutControlItem7.Name = "layoutControlItem6";
            this.layoutControlItem7.Size = new System.Drawing.Size(218, 31);
            this.layoutControlItem7.Text = "Input 6";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(35, 20);
            // 
            // ctrlTriggerInputs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlTriggerInputs";
            this.Size = new System.Drawing.Size(169, 314);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icbInput8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbInput1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seInputCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInputCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInput8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbInput1;
        private DevExpress.XtraEditors.SpinEdit seInputCount;
        private DevExpress.XtraLayout.LayoutControlItem lciInputCount;
        private DevExpress.XtraLayout.LayoutControlItem lciInput1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbInput6;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbInput5;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbInput4;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbInput3;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbInput2;
        private DevExpress.XtraLayout.LayoutControlItem lciInput2;
        private DevExpress.XtraLayout.LayoutControlItem lciInput3;
        private DevExpress.XtraLayout.LayoutControlItem lciInput4;
        private DevExpress.XtraLayout.LayoutControlItem lciInput5;
        private DevExpress.XtraLayout.LayoutControlItem lciInput6;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbInput7;
        private DevExpress.XtraLayout.LayoutControlItem lciInput7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbInput8;
        private DevExpress.XtraLayout.LayoutControlItem lciInput8;
    }
}
