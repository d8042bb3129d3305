/*
 * Specializes the generic settings editor for energy meters: it builds the data tree through the
 * factory with the energy-meter object kind, supplies its own title, form settings and help topic,
 * and gives CA slot sub-trees a dedicated editor.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.EnergyMeter;
using OBDETO.Data;
using OBDETO.Localization;
using OBDETO.UI.UIS;
using OBDETO.Diagram.UI;
using OBDETO.UI.Base;

using F = CYDENOR.Common.Helper;
using MellaVan.Data;
using CYDENOR.Common;


namespace OBDETO.UI.EnergyMeter
{
  internal class ctrlEnergyMeterEditor : ctrlSettingsEditor
  {
    protected override DTBase CreateDT(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
    {
        return DTFactory.Create(eWellknownObjects.EnergyMeter, rcs, meta, devMode, buildType, editMode, null);
    }

    protected override string GetEditorName(eLangs lang)
    {
      return T.EnergyMeterSettings.Get(lang);
    }

    protected override UIS.UisEditorForm CreateFormSettings()
    {
        return new UisEnergyMeterEditor();
    }
      
    /// <summary>
    /// Hides the base property with a typed view; the as cast yields null when the base value is
    /// not a UisEnergyMeterEditor.
    /// </summary>
    protected new UisEnergyMeterEditor UIS
    {
        get { return base.UIS as UisEnergyMeterEditor; }
    }  

    protected override int HelpTopicId { get { return 50; } }

    protected override ISettingsSubEditor CreateSubEditorControl(SubDT dt)
    {
      // Only DTCASlots gets a special editor; every other sub-tree type falls through to the base
      // choice.
      if (dt is DTCASlots)
        return new ctrlCASlotsEditor();

      return base.CreateSubEditorControl(dt);
    }
  }
}
