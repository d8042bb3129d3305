using System;
using System.Windows.Forms;

using CYDENOR.Common;

using OBDETO.AllDevices.Base;
using OBDETO.UI.Base;

namespace OBDETO.UI.UDDG
{
    /// <summary>
    /// Окно редактора настроек (UDDG settings); само окно только держит ctrlUDDGEditor.
    /// </summary>
    public class frmUDDGEditor : LocalizedForm, ISettingsEditorForm
    {
        private ctrlUDDGEditor ctrlEditor1;
        private bool _forceClose;

        private frmUDDGEditor()
        {
            InitializeComponent();
            LocalizeControls(Lang);
            Shown += frm_Shown;
        }

        public frmUDDGEditor(SettingsEditorInitArgs args) : this()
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
            get { return eWellknownObjects.UDDG; }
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
            this.ctrlEditor1 = new ctrlUDDGEditor();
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
            this.Name = "frmUDDGEditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "UDDG settings";
            this.FormClosing += new FormClosingEventHandler(frm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
