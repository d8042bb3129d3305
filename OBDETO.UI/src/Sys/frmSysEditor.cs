using System;
using System.Windows.Forms;

using CYDENOR.Common;

using OBDETO.AllDevices.Base;
using OBDETO.UI.Base;

namespace OBDETO.UI.Sys
{
    /// <summary>
    /// Форма редактора системных настроек
    /// </summary>
    public partial class frmSysEditor : LocalizedForm, ISettingsEditorForm
    {
        #region Constructor

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        private frmSysEditor()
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
        public frmSysEditor(SettingsEditorInitArgs args) : this()
        {
            // The chained constructor has already created ctrlSys1, so Init receives a live
            // control.
            SettingsEditor.Init(args, this, true);
        }

        #endregion Constructor

        #region SettingsEditor

        private ctrlSettingsEditor SettingsEditor
        {
            get { return ctrlSys1; }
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
        /// Известный объект - системные настройки
        /// </summary>
        public eWellknownObjects Wko
        {
            get { return eWellknownObjects.Sys; }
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
            // The flag is read inside Close, because FormClosing is raised synchronously from it.
            _forceClose = true;
            Close();
            // Reset so that later closes by the user are handled as ordinary closes again.
            _forceClose=false;
        }

        private bool _forceClose;

        #endregion Public interface


        #region Overrides

        /// <summary>
        /// Закрытие формы
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The third argument is false only while ForceClose is running.
            SettingsEditor.OnFormClosing(this, e, !_forceClose);
        }

        #endregion Overrides
    }
}
