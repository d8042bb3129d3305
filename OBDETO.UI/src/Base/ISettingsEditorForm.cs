using CYDENOR.Common;
using OBDETO.AllDevices.Base;

namespace OBDETO.UI
{
    /// <summary>
    /// A form that hosts a settings editor; UiHelper finds an open editor of a node through it and
    /// closes it without the unsaved-changes question.
    /// </summary>
    public interface ISettingsEditorForm
    {
        /// <summary>Device, settings and mode the editor was opened with.</summary>
        SettingsEditorInitArgs Args { get; }

        /// <summary>Kind of settings the editor shows.</summary>
        eWellknownObjects Wko { get; }

        /// <summary>Closes the form without asking about unsaved changes.</summary>
        void ForceClose();
    }
}
