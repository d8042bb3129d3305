using System;
using System.Windows.Forms;

using CYDENOR.Common;

using OBDETO.AllDevices.Base;
using OBDETO.UI.Base;

namespace OBDETO.UI.EnergyMeter
{
    /// <summary>
    /// Окно редактора настроек (Energy meter settings); само окно только держит ctrlEnergyMeterEditor.
    /// </summary>
    public class frmEnergyMeterEditor : LocalizedForm, ISettingsEditorForm
    {
        private ctrlEnergyMeterEditor ctrlEditor1;
        private bool _forceClose;

        private frmEnergyMeterEditor()
        {
            InitializeComponent();
            LocalizeControls(Lang);
            Shown += frm_Shown;
        }

        public frmEnergyMeterEditor(SettingsEditorInitArgs args) : this()
        {
            SettingsEditor.Init(args, this, true);
        }

        private ctrlSettingsEditor SettingsEditor
        {
            get { return ctrlEditor1; }
        }

        public SettingsEditorInitArgs Args
        {
            get { return SettingsEditor.InitArgs; }
        }

        public eWellknownObjects Wko
        {
            get { return eWellknownObjects.EnergyMeter; }
        }

        private void frm_Shown(object sender, EventArgs e)
        {
            SettingsEditor.OnShown(sender, e);
        }

        public void ForceClose()
        {
            _forceClose = true;
            Close();
            _forceClose = false;
        }

        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsEditor.OnFormClosing(this, e, !_forceClose);
        }

        private void InitializeComponent()
        {
            this.ctrlEditor1 = new ctrlEnergyMeterEditor();
            this.SuspendLayout();
            this.ctrlEditor1.Dock = DockStyle.Fill;
            this.ctrlEditor1.Name = "ctrlEditor1";
            this.ctrlEditor1.ShowDSDP = false;
            this.ctrlEditor1.ShowExtendedToolTips = true;
            this.ctrlEditor1.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1089, 715);
            this.Controls.Add(this.ctrlEditor1);
            this.Icon = Properties.DesignerResourceReader.CreateBlankIcon();
            this.Name = "frmEnergyMeterEditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Energy meter settings";
            this.FormClosing += new FormClosingEventHandler(frm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
