/*
 * Modal dialog that hosts the preset editor control. The constructor applies the saved window
 * settings, initialises the editor with a null first argument and the given meta, language and dev
 * mode, then loads the preset. The editor's accept and cancel events set DialogResult to OK or
 * Cancel, which closes a form shown with ShowDialog, and FormClosed saves the window settings.
 */
using System;
using System.Windows.Forms;
using OBDETO.AllDevices.FuncConf;
using MellaVan.Data;
using CYDENOR.Common;

namespace OBDETO.UI.FuncConf
{
    public partial class frmCMFuncConfEditor : Form
    {
        /// <summary>
        /// Only reachable through the public constructor's chaining, so InitializeComponent runs
        /// before settings and the preset are applied.
        /// </summary>
        private frmCMFuncConfEditor()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Создает форму с редактором преднастроек функциональности адаптера
        /// </summary>
        public frmCMFuncConfEditor(CMFuncConfPreset preset, Metabase meta, eLangs lang, bool devMode)
            : this()
        {
            LoadSettings();

            ctrlCMFuncConfEditor1.Init(null, meta, lang, devMode);
            ctrlCMFuncConfEditor1.SetValue(preset);
        }

        private void ctrlCMFuncConfEditor1_OnCancelChanges(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void ctrlCMFuncConfEditor1_OnAcceptChanges(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        void LoadSettings()
        {
            UI.UIS.UISettingsBase.S.ApplyWnd(this);
        }
        void SaveSettings()
        {
            UI.UIS.UISettingsBase.S.SaveWnd(this);
        }

        private void frmCMFuncConfEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveSettings();
        }
    }
}
