using System;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.UI.Base;

namespace OBDETO.UI
{
    /// <summary>
    /// Checks a new sample name within its folder; false with a message when the name is taken or not allowed.
    /// </summary>
    public delegate bool ValidateNameDelegate(string newName, string nodeId, string parentId, eDevSeries? series, out string errMsg);

    /// <summary>
    /// Editor of one sample of a samples library (<see cref="SamplesLibraryBaseForm"/>).
    /// </summary>
    public interface ISampleEditor
    {
        /// <summary>The user saved the edited sample.</summary>
        event EventHandler OnAcceptChanges;

        /// <summary>The user dropped the changes of the sample.</summary>
        event EventHandler OnCancelChanges;

        /// <summary>Shows a node of the samples tree; null clears the editor.</summary>
        void SetValue(SamplesTreeNode value);

        void SetLang(eLangs lang);
    }
}
