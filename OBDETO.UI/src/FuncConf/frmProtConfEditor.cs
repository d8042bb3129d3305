using System;
using System.Windows.Forms;

using CYDENOR.Common;

using OBDETO.AllDevices.Base;
using OBDETO.UI.Base;

namespace OBDETO.UI.FuncConf
{
    /// <summary>
    /// Окно редактора настроек (Protection configuration settings); само окно только держит ctrlProtConfEditor.
    /// </summary>
    public class frmProtConfEditor : LocalizedForm, ISettingsEditorForm
    {
        private ctrlProtConfEditor ctrlEditor1;
        private bool _forceClose;

        private frmProtConfEditor()
        {
            InitializeComponent();
            LocalizeControls(Lang);
            Shown += frm_Shown;
        }

        public frmProtConfEditor(SettingsEditorInitArgs args) : this()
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
            get { return eWellknownObjects.FuncConf; }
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
            this.ctrlEditor1 = new ctrlProtConfEditor();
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
            this.Name = "frmProtConfEditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Protection configuration settings";
            this.FormClosing += new FormClosingEventHandler(frm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
