/*
 * Settings editor for the protection configuration: it fills the hooks of ctrlSettingsEditor,
 * creating its DTBase through DTFactory for ProtConf, taking its title from the localized
 * ProtConfSettings text and using UisProtConfEditor as its settings form.
 */
namespace OBDETO.UI.FuncConf
{
    using System.Collections.Generic;
    using OBDETO.AllDevices;
    using OBDETO.Localization;
    using OBDETO.AllDevices.Base;
    using OBDETO.UI.UIS;
    using OBDETO.UI.Base;

    /// <summary>
    /// Редактор настроек для конфигурации РЗА. 
    /// </summary>
    class ctrlProtConfEditor : ctrlSettingsEditor
    {
        protected override DTBase CreateDT(
            List<vCMInfo> rcs,
            MellaVan.Data.Metabase meta,
            bool devMode,
            CYDENOR.Common.eBuildTypes buildType,
            eStngsEditMode editMode)
        {
            return DTFactory.Create(CYDENOR.Common.eWellknownObjects.ProtConf, rcs, meta, devMode, buildType, editMode);
        }

        protected override string GetEditorName(CYDENOR.Common.eLangs lang)
        {
            return T.ProtConfSettings.Get(lang);
        }

        protected override UisEditorForm CreateFormSettings()
        {
            return new UisProtConfEditor();
        }

        /// <summary>
        /// The cast yields null if the base holds a form of another type.
        /// </summary>
        protected new UisProtConfEditor UIS
        {
            get { return base.UIS as UisProtConfEditor; }
        }
    }
}
