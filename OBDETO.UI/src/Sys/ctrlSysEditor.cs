using System.Collections.Generic;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Localization;
using OBDETO.UI.Base;
using OBDETO.UI.UIS;

namespace OBDETO.UI.Sys
{
    /// <summary>
    /// Редактор системных настроек выбранных контроллеров.
    /// </summary>
    internal class ctrlSysEditor : ctrlSettingsEditor
    {
        protected override DTBase CreateDT(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
        {
            return DTFactory.Create(eWellknownObjects.Sys, rcs, meta, devMode, buildType, editMode, null);
        }

        protected override string GetEditorName(eLangs lang)
        {
            return T.SystemSettings.Get(lang);
        }

        protected override UisEditorForm CreateFormSettings()
        {
            return new UisSysEditor();
        }

        protected new UisSysEditor UIS
        {
            get { return base.UIS as UisSysEditor; }
        }
    }
}
