namespace OBDETO.UI.SysState
{
    public partial class ctrlSysStatePresetEditor
    {
        // Visual Studio requires this field to be non-static (in order to enable design-time support for user controls)
        // also it should not be marked as 'readonly'
        private System.ComponentModel.IContainer components;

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
            this.llCustomize = new System.Windows.Forms.LinkLabel();
            this.bSave = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.beName = new DevExpress.XtraEditors.ButtonEdit();
            this.icbDevSeries = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ctrlSysStatePreset1 = new ctrlSysStatePreset();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDevSeries = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSave = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCustomize = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbDevSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomize)).BeginInit();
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
            this.layoutControl1.Controls.Add(this.llCustomize);
            this.layoutControl1.Controls.Add(this.bSave);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Controls.Add(this.beName);
            this.layoutControl1.Controls.Add(this.icbDevSeries);
            this.layoutControl1.Controls.Add(this.ctrlSysStatePreset1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(355, 561);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // llCustomize
            // 
            this.llCustomize.Location = new System.Drawing.Point(7, 498);
            this.llCustomize.Name = "llCustomize";
            this.llCustomize.Size = new System.Drawing.Size(342, 20);
            this.llCustomize.TabIndex = 9;
            this.llCustomize.TabStop = true;
            this.llCustomize.Text = "Customize";
            this.llCustomize.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCustomize_LinkClicked);
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(138, 531);
            this.bSave.MaximumSize = new System.Drawing.Size(100, 24);
            this.bSave.MinimumSize = new System.Drawing.Size(100, 24);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(100, 24);
            this.bSave.StyleController = this.layoutControl1;
            this.bSave.TabIndex = 8;
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(249, 531);
            this.bCancel.MaximumSize = new System.Drawing.Size(100, 24);
            this.bCancel.MinimumSize = new System.Drawing.Size(100, 24);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(100, 24);
            this.bCancel.StyleController = this.layoutControl1;
            this.bCancel.TabIndex = 7;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // beName
            // 
            this.beName.Location = new System.Drawing.Point(75, 7);
            this.beName.MaximumSize = new System.Drawing.Size(200, 0);
            this.beName.Name = "beName";
            this.beName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.beName.Size = new System.Drawing.Size(200, 20);
            this.beName.StyleController = this.layoutControl1;
            this.beName.TabIndex = 6;
            this.beName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beName_ButtonClick);
            this.beName.EditValueChanged += new System.EventHandler(this.beName_EditValueChanged);
            // 
            // icbDevSeries
            // 
            this.icbDevSeries.Location = new System.Drawing.Point(75, 38);
            this.icbDevSeries.MaximumSize = new System.Drawing.Size(100, 0);
            this.icbDevSeries.Name = "icbDevSeries";
            this.icbDevSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbDevSeries.Size = new System.Drawing.Size(100, 20);
            this.icbDevSeries.StyleController = this.layoutControl1;
            this.icbDevSeries.TabIndex = 5;
            this.icbDevSeries.EditValueChanged += new System.EventHandler(this.icbDevSeries_EditValueChanged);
            // 
            // ctrlSysStatePreset1
            // 
            this.ctrlSysStatePreset1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.ctrlSysStatePreset1.Location = new System.Drawing.Point(7, 69);
            this.ctrlSysStatePreset1.Name = "ctrlSysStatePreset1";
            this.ctrlSysStatePreset1.ShowDSDP = false;
            this.ctrlSysStatePreset1.ShowExtendedToolTips = true;
            this.ctrlSysStatePreset1.Size = new System.Drawing.Size(342, 422);
            this.ctrlSysStatePreset1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDevSeries,
            this.lciName,
            this.lciCancel,
            this.lciSave,
            this.simpleSeparator1,
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.lciCustomize});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(355, 561);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciDevSeries
            // 
            this.lciDevSeries.Control = this.icbDevSeries;
            this.lciDevSeries.CustomizationFormText = "Device series";
            this.lciDevSeries.Location = new System.Drawing.Point(0, 31);
            this.lciDevSeries.MaxSize = new System.Drawing.Size(179, 31);
            this.lciDevSeries.MinSize = new System.Drawing.Size(99, 31);
            this.lciDevSeries.Name = "lciDevSeries";
            this.lciDevSeries.Size = new System.Drawing.Size(353, 31);
            this.lciDevSeries.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDevSeries.Text = "Device series";
            this.lciDevSeries.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDevSeries.TextSize = new System.Drawing.Size(63, 20);
            // 
            // lciName
            // 
            this.lciName.Control = this.beName;
            this.lciName.CustomizationFormText = "Name";
            this.lciName.Location = new System.Drawing.Point(0, 0);
            this.lciName.MaxSize = new System.Drawing.Size(279, 31);
            this.lciName.MinSize = new System.Drawing.Size(99, 31);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(353, 31);
            this.lciName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciName.Text = "Name";
            this.lciName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciName.TextSize = new System.Drawing.Size(63, 20);
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.bCancel;
            this.lciCancel.CustomizationFormText = "lciCancel";
            this.lciCancel.Location = new System.Drawing.Point(242, 524);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Size = new System.Drawing.Size(111, 35);
            this.lciCancel.Text = "lciCancel";
            this.lciCancel.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextToControlDistance = 0;
            this.lciCancel.TextVisible = false;
            // 
            // lciSave
            // 
            this.lciSave.Control = this.bSave;
            this.lciSave.CustomizationFormText = "lciSave";
            this.lciSave.Location = new System.Drawing.Point(131, 524);
            this.lciSave.Name = "lciSave";
            this.lciSave.Size = new System.Drawing.Size(111, 35);
            this.lciSave.Text = "lciSave";
            this.lciSave.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSave.TextSize = new System.Drawing.Size(0, 0);
            this.lciSave.TextToControlDistance = 0;
            this.lciSave.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 522);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(353, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 524);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(131, 35);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ctrlSysStatePreset1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(353, 433);
            this.layoutControlItem1.Text = "View";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciCustomize
            // 
            this.lciCustomize.Control = this.llCustomize;
            this.lciCustomize.CustomizationFormText = "lciCustomize";
            this.lciCustomize.Location = new System.Drawing.Point(0, 495);
            this.lciCustomize.Name = "lciCustomize";
            this.lciCustomize.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 5);
            this.lciCustomize.Size = new System.Drawing.Size(353, 27);
            this.lciCustomize.Text = "lciCustomize";
            this.lciCustomize.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCustomize.TextSize = new System.Drawing.Size(0, 0);
            this.lciCustomize.TextToControlDistance = 0;
            this.lciCustomize.TextVisible = false;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // ctrlSysStatePresetEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlSysStatePresetEditor";
            this.Size = new System.Drawing.Size(355, 561);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbDevSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private ctrlSysStatePreset ctrlSysStatePreset1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbDevSeries;
        private DevExpress.XtraLayout.LayoutControlItem lciDevSeries;
        private DevExpress.XtraEditors.ButtonEdit beName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraEditors.SimpleButton bSave;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciSave;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private System.Windows.Forms.LinkLabel llCustomize;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomize;
    }
}
