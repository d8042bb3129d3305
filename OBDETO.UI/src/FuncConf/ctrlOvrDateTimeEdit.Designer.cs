namespace OBDETO.UI.FuncConf
{
    partial class ctrlOvrDateTimeEdit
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.mruFormat = new DevExpress.XtraEditors.MRUEdit();
            this.deDefaultVal = new DevExpress.XtraEditors.DateEdit();
            this.deMaxVal = new DevExpress.XtraEditors.DateEdit();
            this.deMinVal = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciMinVal = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMaxVal = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDefaultVal = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mruFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDefaultVal.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDefaultVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMaxVal.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMaxVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMinVal.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMinVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMinVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDefaultVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFormat)).BeginInit();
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
            this.layoutControl1.Controls.Add(this.mruFormat);
            this.layoutControl1.Controls.Add(this.deDefaultVal);
            this.layoutControl1.Controls.Add(this.deMaxVal);
            this.layoutControl1.Controls.Add(this.deMinVal);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(300, 312);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // mruFormat
            // 
            this.mruFormat.Location = new System.Drawing.Point(46, 6);
            this.mruFormat.Name = "mruFormat";
            this.mruFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.mruFormat.Properties.ReadOnly = true;
            this.mruFormat.Size = new System.Drawing.Size(249, 20);
            this.mruFormat.StyleController = this.layoutControl1;
            this.mruFormat.TabIndex = 7;
            // 
            // deDefaultVal
            // 
            this.deDefaultVal.EditValue = null;
            this.deDefaultVal.Location = new System.Drawing.Point(46, 99);
            this.deDefaultVal.Name = "deDefaultVal";
            this.deDefaultVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDefaultVal.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deDefaultVal.Size = new System.Drawing.Size(249, 20);
            this.deDefaultVal.StyleController = this.layoutControl1;
            this.deDefaultVal.TabIndex = 6;
            this.deDefaultVal.EditValueChanged += new System.EventHandler(this.deDefaultVal_EditValueChanged);
            this.deDefaultVal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.deDefaultVal_EditValueChanging);
            // 
            // deMaxVal
            // 
            this.deMaxVal.EditValue = null;
            this.deMaxVal.Location = new System.Drawing.Point(46, 68);
            this.deMaxVal.Name = "deMaxVal";
            this.deMaxVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deMaxVal.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deMaxVal.Size = new System.Drawing.Size(249, 20);
            this.deMaxVal.StyleController = this.layoutControl1;
            this.deMaxVal.TabIndex = 5;
            this.deMaxVal.EditValueChanged += new System.EventHandler(this.deMaxVal_EditValueChanged);
            this.deMaxVal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.deMaxVal_EditValueChanging);
            // 
            // deMinVal
            // 
            this.deMinVal.EditValue = null;
            this.deMinVal.Location = new System.Drawing.Point(46, 37);
            this.deMinVal.Name = "deMinVal";
            this.deMinVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deMinVal.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deMinVal.Size = new System.Drawing.Size(249, 20);
            this.deMinVal.StyleController = this.layoutControl1;
            this.deMinVal.TabIndex = 4;
            this.deMinVal.EditValueChanged += new System.EventHandler(this.deMinVal_EditValueChanged);
            this.deMinVal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.deMinVal_EditValueChanging);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lciMinVal,
            this.lciMaxVal,
            this.lciDefaultVal,
            this.lciFormat});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(300, 312);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 124);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(300, 188);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciMinVal
            // 
            this.lciMinVal.Control = this.deMinVal;
            this.lciMinVal.CustomizationFormText = "layoutControlItem1";
            this.lciMinVal.Location = new System.Drawing.Point(0, 31);
            this.lciMinVal.Name = "lciMinVal";
            this.lciMinVal.Size = new System.Drawing.Size(300, 31);
            this.lciMinVal.Text = "Min";
            this.lciMinVal.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMinVal.TextSize = new System.Drawing.Size(35, 0);
            // 
            // lciMaxVal
            // 
            this.lciMaxVal.Control = this.deMaxVal;
            this.lciMaxVal.CustomizationFormText = "layoutControlItem2";
            this.lciMaxVal.Location = new System.Drawing.Point(0, 62);
            this.lciMaxVal.Name = "lciMaxVal";
            this.lciMaxVal.Size = new System.Drawing.Size(300, 31);
            this.lciMaxVal.Text = "Max";
            this.lciMaxVal.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMaxVal.TextSize = new System.Drawing.Size(35, 0);
            // 
            // lciDefaultVal
            // 
            this.lciDefaultVal.Control = this.deDefaultVal;
            this.lciDefaultVal.CustomizationFormText = "layoutControlItem3";
            this.lciDefaultVal.Location = new System.Drawing.Point(0, 93);
            this.lciDefaultVal.Name = "lciDefaultVal";
            this.lciDefaultVal.Size = new System.Drawing.Size(300, 31);
            this.lciDefaultVal.Text = "Default";
            this.lciDefaultVal.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDefaultVal.TextSize = new System.Drawing.Size(35, 0);
            // 
            // lciFormat
            // 
            this.lciFormat.Control = this.mruFormat;
            this.lciFormat.CustomizationFormText = "layoutControlItem4";
            this.lciFormat.Location = new System.Drawing.Point(0, 0);
            this.lciFormat.Name = "lciFormat";
            this.lciFormat.Size = new System.Drawing.Size(300, 31);
            this.lciFormat.Text = "Format";
            this.lciFormat.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFormat.TextSize = new System.Drawing.Size(35, 0);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // ctrlOvrDateTimeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlOvrDateTimeEdit";
            this.Size = new System.Drawing.Size(300, 312);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mruFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDefaultVal.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDefaultVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMaxVal.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMaxVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMinVal.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMinVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMinVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDefaultVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.MRUEdit mruFormat;
        private DevExpress.XtraEditors.DateEdit deDefaultVal;
        private DevExpress.XtraEditors.DateEdit deMaxVal;
        private DevExpress.XtraEditors.DateEdit deMinVal;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraLayout.LayoutControlItem lciMinVal;
        private DevExpress.XtraLayout.LayoutControlItem lciMaxVal;
        private DevExpress.XtraLayout.LayoutControlItem lciDefaultVal;
        private DevExpress.XtraLayout.LayoutControlItem lciFormat;
    }
}
