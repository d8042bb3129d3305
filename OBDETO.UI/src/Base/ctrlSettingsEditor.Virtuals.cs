using System;
using System.Collections.Generic;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices.Base;
using OBDETO.Localization;
using OBDETO.UI.UIS;

namespace OBDETO.UI.Base
{
    /// <summary>
    /// What each kind of settings editor (system, protection, comms, energy meter, system state ...)
    /// supplies to the common editor: its table of settings, its saved layout, its name and the
    /// controls of its sub-blocks.
    /// </summary>
    partial class ctrlSettingsEditor
    {
        /// <summary>Builds the settings table of the editor's kind for the devices shown.</summary>
        protected virtual DTBase CreateDT(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
        {
            throw new NotSupportedException(GetType().Name + ": no settings table for this editor");
        }

        /// <summary>A new, empty layout record of the editor's kind.</summary>
        protected virtual UisEditorForm CreateFormSettings()
        {
            return new UisEditorForm();
        }

        /// <summary>Name of the editor in the window header.</summary>
        protected virtual string GetEditorName(eLangs lang)
        {
            return DT == null ? string.Empty : T.GetWkoName(DT.Wko, lang);
        }

        /// <summary>The control that shows a sub-block on its own tab page.</summary>
        protected virtual ISettingsSubEditor CreateSubEditorControl(SubDT dt)
        {
            throw new NotSupportedException(GetType().Name + ": no sub-editor for block " + dt.Block.Alias);
        }
    }
}
