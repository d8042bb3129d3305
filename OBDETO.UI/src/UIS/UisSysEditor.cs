namespace OBDETO.UI.UIS
{
    using System;

    /// <summary>
    /// Класс формы редактирования настроек для дерева конфигурации.
    /// </summary>
    [Serializable]
    public class UisSysEditor : UisEditorForm
    {
        /// <summary>
        /// Adds no state. All behaviour comes from UisEditorForm.
        /// </summary>
        public UisSysEditor()
            : base()
        { }
    }
}
