namespace OBDETO.UI.FuncConf
{
    partial class ctrlOvrTimeSpanEdit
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
            this.tseDefaultVal = new DevExpress.XtraEditors.Repository.TimeSpanEdit();
            this.tseMaxVal = new DevExpress.XtraEditors.Repository.TimeSpanEdit();
            this.tseMinVal = new DevExpress.XtraEditors.Repository.TimeSpanEdit();
            this.teFormat = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciMinVal = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMaxVal = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDefaultVal = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBaseFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tseDefaultVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseMaxVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseMinVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMinVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDefaultVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBaseFormat)).BeginInit();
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
            this.layoutControl1.Controls.Add(this.tseDefaultVal);
            this.layoutControl1.Controls.Add(this.tseMaxVal);
            this.layoutControl1.Controls.Add(this.tseMinVal);
            this.layoutControl1.Controls.Add(this.teFormat);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(244, 241);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // tseDefaultVal
            // 
            this.tseDefaultVal.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseDefaultVal.Location = new System.Drawing.Point(46, 99);
            this.tseDefaultVal.Name = "tseDefaultVal";
            this.tseDefaultVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tseDefaultVal.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.tseDefaultVal.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.tseDefaultVal.Properties.Mask.EditMask = "HH:mm:ss";
            this.tseDefaultVal.Properties.MaxValue = System.TimeSpan.Parse("00:00:00");
            this.tseDefaultVal.Properties.MinValue = System.TimeSpan.Parse("00:00:00");
            this.tseDefaultVal.Size = new System.Drawing.Size(193, 20);
            this.tseDefaultVal.StyleController = this.layoutControl1;
            this.tseDefaultVal.TabIndex = 11;
            this.tseDefaultVal.EditValueChanged += new System.EventHandler(this.tseDefaultVal_EditValueChanged);
            this.tseDefaultVal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.tseDefaultVal_EditValueChanging);
            // 
            // tseMaxVal
            // 
            this.tseMaxVal.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseMaxVal.Location = new System.Drawing.Point(46, 68);
            this.tseMaxVal.Name = "tseMaxVal";
            this.tseMaxVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tseMaxVal.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.tseMaxVal.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.tseMaxVal.Properties.Mask.EditMask = "HH:mm:ss";
            this.tseMaxVal.Properties.MaxValue = System.TimeSpan.Parse("00:00:00");
            this.tseMaxVal.Properties.MinValue = System.TimeSpan.Parse("00:00:00");
            this.tseMaxVal.Size = new System.Drawing.Size(193, 20);
            this.tseMaxVal.StyleController = this.layoutControl1;
            this.tseMaxVal.TabIndex = 10;
            this.tseMaxVal.EditValueChanged += new System.EventHandler(this.tseMaxVal_EditValueChanged);
            this.tseMaxVal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.tseMaxVal_EditValueChanging);
            // 
            // tseMinVal
            // 
            this.tseMinVal.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseMinVal.Location = new System.Drawing.Point(46, 37);
            this.tseMinVal.Name = "tseMinVal";
            this.tseMinVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tseMinVal.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.tseMinVal.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.tseMinVal.Properties.Mask.EditMask = "HH:mm:ss";
            this.tseMinVal.Properties.MaxValue = System.TimeSpan.Parse("00:00:00");
            this.tseMinVal.Properties.MinValue = System.TimeSpan.Parse("00:00:00");
            this.tseMinVal.Size = new System.Drawing.Size(193, 20);
            this.tseMinVal.StyleController = this.layoutControl1;
            this.tseMinVal.TabIndex = 9;
            this.tseMinVal.EditValueChanged += new System.EventHandler(this.tseMinVal_EditValueChanged);
            this.tseMinVal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.tseMinVal_EditValueChanging);
            // 
            // teFormat
            // 
            this.teFormat.Location = new System.Drawing.Point(46, 6);
            this.teFormat.Name = "teFormat";
            this.teFormat.Properties.ReadOnly = true;
            this.teFormat.Size = new System.Drawing.Size(193, 20);
            this.teFormat.StyleController = this.layoutControl1;
            this.teFormat.TabIndex = 7;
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
            this.lciBaseFormat});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(244, 241);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 124);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(244, 117);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciMinVal
            // 
            this.lciMinVal.Control = this.tseMinVal;
            this.lciMinVal.CustomizationFormText = "layoutControlItem6";
            this.lciMinVal.Location = new System.Drawing.Point(0, 31);
            this.lciMinVal.Name = "lciMinVal";
            this.lciMinVal.Size = new System.Drawing.Size(244, 31);
            this.lciMinVal.Text = "Min";
            this.lciMinVal.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMinVal.TextSize = new System.Drawing.Size(35, 0);
            // 
            // lciMaxVal
            // 
            this.lciMaxVal.Control = this.tseMaxVal;
            this.lciMaxVal.CustomizationFormText = "layoutControlItem7";
            this.lciMaxVal.Location = new System.Drawing.Point(0, 62);
            this.lciMaxVal.Name = "lciMaxVal";
            this.lciMaxVal.Size = new System.Drawing.Size(244, 31);
            this.lciMaxVal.Text = "Max";
            this.lciMaxVal.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMaxVal.TextSize = new System.Drawing.Size(35, 0);
            // 
            // lciDefaultVal
            // 
            this.lciDefaultVal.Control = this.tseDefaultVal;
            this.lciDefaultVal.CustomizationFormText = "layoutControlItem8";
            this.lciDefaultVal.Location = new System.Drawing.Point(0, 93);
            this.lciDefaultVal.Name = "lciDefaultVal";
            this.lciDefaultVal.Size = new System.Drawing.Size(244, 31);
            this.lciDefaultVal.Text = "Default";
            this.lciDefaultVal.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDefaultVal.TextSize = new System.Drawing.Size(35, 0);
            // 
            // lciBaseFormat
            // 
            this.lciBaseFormat.Control = this.teFormat;
            this.lciBaseFormat.CustomizationFormText = "Format";
            this.lciBaseFormat.Location = new System.Drawing.Point(0, 0);
            this.lciBaseFormat.Name = "lciBaseFormat";
            this.lciBaseFormat.Size = new System.Drawing.Size(244, 31);
            this.lciBaseFormat.Text = "Format";
            this.lciBaseFormat.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciBaseFormat.TextSize = new System.Drawing.Size(35, 20);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // ctrlOvrTimeSpanEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlOvrTimeSpanEdit";
            this.Size = new System.Drawing.Size(244, 241);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tseDefaultVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseMaxVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseMinVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMinVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDefaultVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBaseFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit teFormat;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.Repository.TimeSpanEdit tseDefaultVal;
        private DevExpress.XtraEditors.Repository.TimeSpanEdit tseMaxVal;
        private DevExpress.XtraEditors.Repository.TimeSpanEdit tseMinVal;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraLayout.LayoutControlItem lciMinVal;
        private DevExpress.XtraLayout.LayoutControlItem lciMaxVal;
        private DevExpress.XtraLayout.LayoutControlItem lciDefaultVal;
        private DevExpress.XtraLayout.LayoutControlItem lciBaseFormat;
    }
}
