using System;
using System.Windows.Forms;

using CYDENOR.Common;

using OBDETO.AllDevices.Base;
using OBDETO.UI.Base;

namespace OBDETO.UI.SysState
{
    /// <summary>
    /// Форма редактора состояния системных ключей
    /// </summary>
    public partial class frmSysState : LocalizedForm, ISettingsEditorForm
    {
        #region Constructor

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        private frmSysState()
        {
            // Controls must exist before localization, and before Init in the public constructor,
            // which runs after this one.
            InitializeComponent();
            LocalizeControls(Lang);
            Shown += frm_Shown;
        }

        /// <summary>
        /// Конструктор с установленной платой, контролом и структурой комплекта
        /// </summary>
        /// <param name="args">параметры инициализации редактора</param>
        public frmSysState(SettingsEditorInitArgs args) : this()
        {
            // The chained constructor has already created ctrlSysState1, so Init receives a live
            // control.
            SettingsEditor.Init(args, this, true);
        }

        #endregion Constructor

        #region SettingsEditor

        private ctrlSettingsEditor SettingsEditor
        {
            get { return ctrlSysState1; }
        }
        
        #endregion SettingsEditor

        #region Public interface

        /// <summary>
        /// Возвращает полностью укомплектованный объект инициализации
        /// </summary>
        public SettingsEditorInitArgs Args
        {
            get { return SettingsEditor.InitArgs; }
        }

        /// <summary>
        /// Известный объект - состояние сисетмы
        /// </summary>
        public eWellknownObjects Wko
        {
            get { return eWellknownObjects.SysState; }
        }

        /// <summary>
        /// Окно отображается
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            SettingsEditor.OnShown(sender, e);
        }

        /// <summary>
        /// Принудительно закрыть
        /// </summary>
        public void ForceClose()
        {
            // No flag is set here, so a forced close reaches the FormClosing handler exactly like
            // a user close.
            Close();
        }

        #endregion Public interface


        #region Overrides

        /// <summary>
        /// Закрытие формы
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Always passes false, whatever started the close.
            SettingsEditor.OnFormClosing(this, e, false);
        }

        #endregion Overrides
    }
}
