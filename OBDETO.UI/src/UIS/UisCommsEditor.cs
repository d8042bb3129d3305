/*
 * Empty serializable editor form that takes all its behaviour from UisEditorForm.
 */
namespace OBDETO.UI.UIS
{
    using System;

    [Serializable]
    public class UisCommsEditor : UisEditorForm
    {
        public UisCommsEditor()
        {

        }
    }
}
