namespace OBDETO.UI.EnergyMeter
{
    partial class frmWeeklyScheduleEditor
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.radioByDayOfWeek = new DevExpress.XtraEditors.CheckEdit();
            this.beName = new DevExpress.XtraEditors.ButtonEdit();
            this.icbSundaySchedule = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbSaturdaySchedule = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbFridaySchedule = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbThursdaySchedule = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbWednesdaySchedule = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbTuesdaySchedule = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbMondaySchedule = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.radioByDayType = new DevExpress.XtraEditors.CheckEdit();
            this.icbWeekendSchedule = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbWorkdaysSchedule = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcgDailySchedules = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgByDayType = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciWorkdays = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWeekend = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgByDayOfWeek = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciMondaySchedule = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTuesdaySchedule = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWednesdaySchedule = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciThursdaySchedule = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFridaySchedule = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSaturdaySchedule = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSundaySchedule = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioByDayOfWeek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSundaySchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSaturdaySchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbFridaySchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbThursdaySchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbWednesdaySchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbTuesdaySchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbMondaySchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioByDayType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbWeekendSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbWorkdaysSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDailySchedules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgByDayType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWorkdays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWeekend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgByDayOfWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMondaySchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTuesdaySchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWednesdaySchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciThursdaySchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFridaySchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSaturdaySchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSundaySchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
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
            this.layoutControl1.Controls.Add(this.radioByDayOfWeek);
            this.layoutControl1.Controls.Add(this.beName);
            this.layoutControl1.Controls.Add(this.icbSundaySchedule);
            this.layoutControl1.Controls.Add(this.icbSaturdaySchedule);
            this.layoutControl1.Controls.Add(this.icbFridaySchedule);
            this.layoutControl1.Controls.Add(this.icbThursdaySchedule);
            this.layoutControl1.Controls.Add(this.icbWednesdaySchedule);
            this.layoutControl1.Controls.Add(this.icbTuesdaySchedule);
            this.layoutControl1.Controls.Add(this.icbMondaySchedule);
            this.layoutControl1.Controls.Add(this.radioByDayType);
            this.layoutControl1.Controls.Add(this.icbWeekendSchedule);
            this.layoutControl1.Controls.Add(this.icbWorkdaysSchedule);
            this.layoutControl1.Controls.Add(this.bOK);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(394, 490);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // radioByDayOfWeek
            // 
            this.radioByDayOfWeek.Location = new System.Drawing.Point(7, 155);
            this.radioByDayOfWeek.Name = "radioByDayOfWeek";
            this.radioByDayOfWeek.Properties.AllowFocused = false;
            this.radioByDayOfWeek.Properties.AutoHeight = false;
            this.radioByDayOfWeek.Properties.Caption = "checkEdit1";
            this.radioByDayOfWeek.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioByDayOfWeek.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radioByDayOfWeek.Properties.RadioGroupIndex = 1;
            this.radioByDayOfWeek.Size = new System.Drawing.Size(21, 236);
            this.radioByDayOfWeek.StyleController = this.layoutControl1;
            this.radioByDayOfWeek.TabIndex = 19;
            this.radioByDayOfWeek.TabStop = false;
            this.radioByDayOfWeek.CheckedChanged += new System.EventHandler(this.radioByDayOfWeek_CheckedChanged);
            // 
            // beName
            // 
            this.beName.Location = new System.Drawing.Point(62, 17);
            this.beName.Name = "beName";
            this.beName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beName.Size = new System.Drawing.Size(321, 20);
            this.beName.StyleController = this.layoutControl1;
            this.beName.TabIndex = 18;
            this.beName.EditValueChanged += new System.EventHandler(this.beName_EditValueChanged);
            // 
            // icbSundaySchedule
            // 
            this.icbSundaySchedule.Location = new System.Drawing.Point(144, 365);
            this.icbSundaySchedule.Name = "icbSundaySchedule";
            this.icbSundaySchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbSundaySchedule.Size = new System.Drawing.Size(233, 20);
            this.icbSundaySchedule.StyleController = this.layoutControl1;
            this.icbSundaySchedule.TabIndex = 17;
            this.icbSundaySchedule.SelectedIndexChanged += new System.EventHandler(this.icbDailyScheduleSelector_SelectedIndexChanged);
            // 
            // icbSaturdaySchedule
            // 
            this.icbSaturdaySchedule.Location = new System.Drawing.Point(144, 334);
            this.icbSaturdaySchedule.Name = "icbSaturdaySchedule";
            this.icbSaturdaySchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbSaturdaySchedule.Size = new System.Drawing.Size(233, 20);
            this.icbSaturdaySchedule.StyleController = this.layoutControl1;
            this.icbSaturdaySchedule.TabIndex = 15;
            this.icbSaturdaySchedule.SelectedIndexChanged += new System.EventHandler(this.icbDailyScheduleSelector_SelectedIndexChanged);
            // 
            // icbFridaySchedule
            // 
            this.icbFridaySchedule.Location = new System.Drawing.Point(144, 303);
            this.icbFridaySchedule.Name = "icbFridaySchedule";
            this.icbFridaySchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbFridaySchedule.Size = new System.Drawing.Size(233, 20);
            this.icbFridaySchedule.StyleController = this.layoutControl1;
            this.icbFridaySchedule.TabIndex = 14;
            this.icbFridaySchedule.SelectedIndexChanged += new System.EventHandler(this.icbDailyScheduleSelector_SelectedIndexChanged);
            // 
            // icbThursdaySchedule
            // 
            this.icbThursdaySchedule.Location = new System.Drawing.Point(144, 272);
            this.icbThursdaySchedule.Name = "icbThursdaySchedule";
            this.icbThursdaySchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbThursdaySchedule.Size = new System.Drawing.Size(233, 20);
            this.icbThursdaySchedule.StyleController = this.layoutControl1;
            this.icbThursdaySchedule.TabIndex = 13;
            this.icbThursdaySchedule.SelectedIndexChanged += new System.EventHandler(this.icbDailyScheduleSelector_SelectedIndexChanged);
            // 
            // icbWednesdaySchedule
            // 
            this.icbWednesdaySchedule.Location = new System.Drawing.Point(144, 241);
            this.icbWednesdaySchedule.Name = "icbWednesdaySchedule";
            this.icbWednesdaySchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbWednesdaySchedule.Size = new System.Drawing.Size(233, 20);
            this.icbWednesdaySchedule.StyleController = this.layoutControl1;
            this.icbWednesdaySchedule.TabIndex = 12;
            this.icbWednesdaySchedule.SelectedIndexChanged += new System.EventHandler(this.icbDailyScheduleSelector_SelectedIndexChanged);
            // 
            // icbTuesdaySchedule
            // 
            this.icbTuesdaySchedule.Location = new System.Drawing.Point(144, 210);
            this.icbTuesdaySchedule.Name = "icbTuesdaySchedule";
            this.icbTuesdaySchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbTuesdaySchedule.Size = new System.Drawing.Size(233, 20);
            this.icbTuesdaySchedule.StyleController = this.layoutControl1;
            this.icbTuesdaySchedule.TabIndex = 11;
            this.icbTuesdaySchedule.SelectedIndexChanged += new System.EventHandler(this.icbDailyScheduleSelector_SelectedIndexChanged);
            // 
            // icbMondaySchedule
            // 
            this.icbMondaySchedule.Location = new System.Drawing.Point(144, 179);
            this.icbMondaySchedule.Name = "icbMondaySchedule";
            this.icbMondaySchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbMondaySchedule.Size = new System.Drawing.Size(233, 20);
            this.icbMondaySchedule.StyleController = this.layoutControl1;
            this.icbMondaySchedule.TabIndex = 10;
            this.icbMondaySchedule.SelectedIndexChanged += new System.EventHandler(this.icbDailyScheduleSelector_SelectedIndexChanged);
            // 
            // radioByDayType
            // 
            this.radioByDayType.EditValue = true;
            this.radioByDayType.Location = new System.Drawing.Point(7, 53);
            this.radioByDayType.Name = "radioByDayType";
            this.radioByDayType.Properties.AllowFocused = false;
            this.radioByDayType.Properties.AutoHeight = false;
            this.radioByDayType.Properties.Caption = "checkEdit2";
            this.radioByDayType.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioByDayType.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.radioByDayType.Properties.RadioGroupIndex = 1;
            this.radioByDayType.Size = new System.Drawing.Size(21, 81);
            this.radioByDayType.StyleController = this.layoutControl1;
            this.radioByDayType.TabIndex = 9;
            this.radioByDayType.CheckedChanged += new System.EventHandler(this.radioByDayType_CheckedChanged);
            // 
            // icbWeekendSchedule
            // 
            this.icbWeekendSchedule.Location = new System.Drawing.Point(144, 108);
            this.icbWeekendSchedule.Name = "icbWeekendSchedule";
            this.icbWeekendSchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbWeekendSchedule.Size = new System.Drawing.Size(233, 20);
            this.icbWeekendSchedule.StyleController = this.layoutControl1;
            this.icbWeekendSchedule.TabIndex = 7;
            this.icbWeekendSchedule.SelectedIndexChanged += new System.EventHandler(this.icbDailyScheduleSelector_SelectedIndexChanged);
            // 
            // icbWorkdaysSchedule
            // 
            this.icbWorkdaysSchedule.Location = new System.Drawing.Point(144, 77);
            this.icbWorkdaysSchedule.Name = "icbWorkdaysSchedule";
            this.icbWorkdaysSchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbWorkdaysSchedule.Size = new System.Drawing.Size(233, 20);
            this.icbWorkdaysSchedule.StyleController = this.layoutControl1;
            this.icbWorkdaysSchedule.TabIndex = 6;
            this.icbWorkdaysSchedule.SelectedIndexChanged += new System.EventHandler(this.icbDailyScheduleSelector_SelectedIndexChanged);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(187, 460);
            this.bOK.MaximumSize = new System.Drawing.Size(90, 24);
            this.bOK.MinimumSize = new System.Drawing.Size(90, 24);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(90, 24);
            this.bOK.StyleController = this.layoutControl1;
            this.bOK.TabIndex = 5;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(288, 460);
            this.bCancel.MaximumSize = new System.Drawing.Size(100, 24);
            this.bCancel.MinimumSize = new System.Drawing.Size(100, 24);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(100, 24);
            this.bCancel.StyleController = this.layoutControl1;
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.simpleSeparator1,
            this.lcgDailySchedules,
            this.lciName,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(394, 490);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.bCancel;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(281, 453);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(111, 35);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.bOK;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(180, 453);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(101, 35);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 453);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(180, 35);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 451);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(392, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // lcgDailySchedules
            // 
            this.lcgDailySchedules.CustomizationFormText = "Daily schedules";
            this.lcgDailySchedules.GroupBordersVisible = false;
            this.lcgDailySchedules.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgByDayType,
            this.lcgByDayOfWeek,
            this.layoutControlItem6,
            this.layoutControlItem13});
            this.lcgDailySchedules.Location = new System.Drawing.Point(0, 41);
            this.lcgDailySchedules.Name = "lcgDailySchedules";
            this.lcgDailySchedules.Size = new System.Drawing.Size(392, 359);
            this.lcgDailySchedules.Text = "Daily schedules";
            // 
            // lcgByDayType
            // 
            this.lcgByDayType.CustomizationFormText = "Working days and weekends";
            this.lcgByDayType.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciWorkdays,
            this.lciWeekend});
            this.lcgByDayType.Location = new System.Drawing.Point(32, 0);
            this.lcgByDayType.Name = "lcgByDayType";
            this.lcgByDayType.Size = new System.Drawing.Size(360, 102);
            this.lcgByDayType.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 10, 10, 10);
            this.lcgByDayType.Text = "Working days and weekends";
            // 
            // lciWorkdays
            // 
            this.lciWorkdays.Control = this.icbWorkdaysSchedule;
            this.lciWorkdays.CustomizationFormText = "Working days";
            this.lciWorkdays.Location = new System.Drawing.Point(0, 0);
            this.lciWorkdays.Name = "lciWorkdays";
            this.lciWorkdays.Size = new System.Drawing.Size(346, 31);
            this.lciWorkdays.Text = "Working days";
            this.lciWorkdays.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciWorkdays.TextSize = new System.Drawing.Size(97, 20);
            // 
            // lciWeekend
            // 
            this.lciWeekend.Control = this.icbWeekendSchedule;
            this.lciWeekend.CustomizationFormText = "Weekend (Sat, Sun)";
            this.lciWeekend.Location = new System.Drawing.Point(0, 31);
            this.lciWeekend.Name = "lciWeekend";
            this.lciWeekend.Size = new System.Drawing.Size(346, 31);
            this.lciWeekend.Text = "Weekend (Sat, Sun)";
            this.lciWeekend.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciWeekend.TextSize = new System.Drawing.Size(97, 20);
            // 
            // lcgByDayOfWeek
            // 
            this.lcgByDayOfWeek.CustomizationFormText = "By day of the week";
            this.lcgByDayOfWeek.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciMondaySchedule,
            this.lciTuesdaySchedule,
            this.lciWednesdaySchedule,
            this.lciThursdaySchedule,
            this.lciFridaySchedule,
            this.lciSaturdaySchedule,
            this.lciSundaySchedule});
            this.lcgByDayOfWeek.Location = new System.Drawing.Point(32, 102);
            this.lcgByDayOfWeek.Name = "lcgByDayOfWeek";
            this.lcgByDayOfWeek.Size = new System.Drawing.Size(360, 257);
            this.lcgByDayOfWeek.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 10, 10, 10);
            this.lcgByDayOfWeek.Text = "By day of the week";
            // 
            // lciMondaySchedule
            // 
            this.lciMondaySchedule.Control = this.icbMondaySchedule;
            this.lciMondaySchedule.CustomizationFormText = "Monday";
            this.lciMondaySchedule.Location = new System.Drawing.Point(0, 0);
            this.lciMondaySchedule.Name = "lciMondaySchedule";
            this.lciMondaySchedule.Size = new System.Drawing.Size(346, 31);
            this.lciMondaySchedule.Text = "Monday";
            this.lciMondaySchedule.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMondaySchedule.TextSize = new System.Drawing.Size(97, 20);
            // 
            // lciTuesdaySchedule
            // 
            this.lciTuesdaySchedule.Control = this.icbTuesdaySchedule;
            this.lciTuesdaySchedule.CustomizationFormText = "Tuesday";
            this.lciTuesdaySchedule.Location = new System.Drawing.Point(0, 31);
            this.lciTuesdaySchedule.Name = "lciTuesdaySchedule";
            this.lciTuesdaySchedule.Size = new System.Drawing.Size(346, 31);
            this.lciTuesdaySchedule.Text = "Tuesday";
            this.lciTuesdaySchedule.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciTuesdaySchedule.TextSize = new System.Drawing.Size(97, 20);
            // 
            // lciWednesdaySchedule
            // 
            this.lciWednesdaySchedule.Control = this.icbWednesdaySchedule;
            this.lciWednesdaySchedule.CustomizationFormText = "Wednesday";
            this.lciWednesdaySchedule.Location = new System.Drawing.Point(0, 62);
            this.lciWednesdaySchedule.Name = "lciWednesdaySchedule";
            this.lciWednesdaySchedule.Size = new System.Drawing.Size(346, 31);
            this.lciWednesdaySchedule.Text = "Wednesday";
            this.lciWednesdaySchedule.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciWednesdaySchedule.TextSize = new System.Drawing.Size(97, 20);
            // 
            // lciThursdaySchedule
            // 
            this.lciThursdaySchedule.Control = this.icbThursdaySchedule;
            this.lciThursdaySchedule.CustomizationFormText = "Thursday";
            this.lciThursdaySchedule.Location = new System.Drawing.Point(0, 93);
            this.lciThursdaySchedule.Name = "lciThursdaySchedule";
            this.lciThursdaySchedule.Size = new System.Drawing.Size(346, 31);
            this.lciThursdaySchedule.Text = "Thursday";
            this.lciThursdaySchedule.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciThursdaySchedule.TextSize = new System.Drawing.Size(97, 20);
            // 
            // lciFridaySchedule
            // 
            this.lciFridaySchedule.Control = this.icbFridaySchedule;
            this.lciFridaySchedule.CustomizationFormText = "Friday";
            this.lciFridaySchedule.Location = new System.Drawing.Point(0, 124);
            this.lciFridaySchedule.Name = "lciFridaySchedule";
            this.lciFridaySchedule.Size = new System.Drawing.Size(346, 31);
            this.lciFridaySchedule.Text = "Friday";
            this.lciFridaySchedule.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFridaySchedule.TextSize = new System.Drawing.Size(97, 20);
            // 
            // lciSaturdaySchedule
            // 
            this.lciSaturdaySchedule.Control = this.icbSaturdaySchedule;
            this.lciSaturdaySchedule.CustomizationFormText = "Saterday";
            this.lciSaturdaySchedule.Location = new System.Drawing.Point(0, 155);
            this.lciSaturdaySchedule.Name = "lciSaturdaySchedule";
            this.lciSaturdaySchedule.Size = new System.Drawing.Size(346, 31);
            this.lciSaturdaySchedule.Text = "Saterday";
            this.lciSaturdaySchedule.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSaturdaySchedule.TextSize = new System.Drawing.Size(97, 20);
            // 
            // lciSundaySchedule
            // 
            this.lciSundaySchedule.Control = this.icbSundaySchedule;
            this.lciSundaySchedule.CustomizationFormText = "Sunday";
            this.lciSundaySchedule.Location = new System.Drawing.Point(0, 186);
            this.lciSundaySchedule.Name = "lciSundaySchedule";
            this.lciSundaySchedule.Size = new System.Drawing.Size(346, 31);
            this.lciSundaySchedule.Text = "Sunday";
            this.lciSundaySchedule.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSundaySchedule.TextSize = new System.Drawing.Size(97, 20);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.radioByDayType;
            this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.FillControlToClientArea = false;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 10);
            this.layoutControlItem6.Size = new System.Drawing.Size(32, 102);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem6.TrimClientAreaToControl = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.radioByDayOfWeek;
            this.layoutControlItem13.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.FillControlToClientArea = false;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 102);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 10);
            this.layoutControlItem13.Size = new System.Drawing.Size(32, 257);
            this.layoutControlItem13.Text = "layoutControlItem13";
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            this.layoutControlItem13.TrimClientAreaToControl = false;
            // 
            // lciName
            // 
            this.lciName.Control = this.beName;
            this.lciName.CustomizationFormText = "Name";
            this.lciName.Location = new System.Drawing.Point(0, 0);
            this.lciName.Name = "lciName";
            this.lciName.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 15, 5);
            this.lciName.Size = new System.Drawing.Size(392, 41);
            this.lciName.Text = "Name";
            this.lciName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciName.TextSize = new System.Drawing.Size(50, 20);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 400);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(392, 51);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // frmWeeklyScheduleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(394, 490);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWeeklyScheduleEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Weekly schedule";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioByDayOfWeek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSundaySchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSaturdaySchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbFridaySchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbThursdaySchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbWednesdaySchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbTuesdaySchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbMondaySchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioByDayType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbWeekendSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbWorkdaysSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDailySchedules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgByDayType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWorkdays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWeekend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgByDayOfWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMondaySchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTuesdaySchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWednesdaySchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciThursdaySchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFridaySchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSaturdaySchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSundaySchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbWeekendSchedule;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbWorkdaysSchedule;
        private DevExpress.XtraEditors.SimpleButton bOK;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem lciWorkdays;
        private DevExpress.XtraLayout.LayoutControlItem lciWeekend;
        private DevExpress.XtraEditors.CheckEdit radioByDayType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDailySchedules;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSundaySchedule;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSaturdaySchedule;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbFridaySchedule;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbThursdaySchedule;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbWednesdaySchedule;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbTuesdaySchedule;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbMondaySchedule;
        private DevExpress.XtraLayout.LayoutControlItem lciMondaySchedule;
        private DevExpress.XtraLayout.LayoutControlItem lciTuesdaySchedule;
        private DevExpress.XtraLayout.LayoutControlItem lciWednesdaySchedule;
        private DevExpress.XtraLayout.LayoutControlItem lciThursdaySchedule;
        private DevExpress.XtraLayout.LayoutControlItem lciFridaySchedule;
        private DevExpress.XtraLayout.LayoutControlItem lciSaturdaySchedule;
        private DevExpress.XtraLayout.LayoutControlItem lciSundaySchedule;
        private DevExpress.XtraEditors.ButtonEdit beName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraLayout.LayoutControlGroup lcgByDayType;
        private DevExpress.XtraLayout.LayoutControlGroup lcgByDayOfWeek;
        private DevExpress.XtraEditors.CheckEdit radioByDayOfWeek;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
    }
}
