using System;
using System.Windows.Forms;

using CYDENOR.Common;

using OBDETO.AllDevices.Base;

namespace OBDETO.UI.Prot
{
    /// <summary>
    /// Форма редактора настроек защит
    /// </summary>
    public partial class frmProtEditor : LocalizedForm, ISettingsEditorForm
    {
        #region Constructor

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        private frmProtEditor()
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
        public frmProtEditor(SettingsEditorInitArgs args) : this()
        {
            // The chained constructor has already created ctrlProtEditor1, so Init receives a live
            // control.
            SettingsEditor.Init(args, this, true);
        }

        #endregion Constructor

        #region SettingsEditor

        private ctrlProtEditor SettingsEditor
        {
            get { return ctrlProtEditor1; }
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
        /// Известный объект - настройки защит
        /// </summary>
        public eWellknownObjects Wko
        {
            get { return eWellknownObjects.Prot; }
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
            // FormClosing is raised synchronously inside Close, so the handler sees the flag as
            // true.
            _forceClose = true;
            Close();
            // Cleared afterwards so that later closes by the user take the ordinary path.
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
            // The third argument is false only during ForceClose.
            SettingsEditor.OnFormClosing(this, e, !_forceClose);
        }

        #endregion Overrides
    }
}
