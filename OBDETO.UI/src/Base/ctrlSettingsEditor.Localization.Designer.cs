using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;

using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Localization;
using OBDETO.UI.UIS;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using DevExpress.XtraBars;
using OBDETO.AllDevices.EnergyMeter;
using F = CYDENOR.Common.Helper;

namespace OBDETO.UI.Base
{
  partial class ctrlSettingsEditor
  {
    internal override void LocalizeControls(eLangs lang)
    {
      base.LocalizeControls(lang);

      this.layoutControl1.BeginUpdate();

      this.barMain.BeginUpdate();
      this.barMain.BarName = T.MainMenu.Get(lang);
      this.barMain.Text = T.MainMenu.Get(lang);
      this.beiReclosers.Hint = T.CMFilter_All.Get(lang);
      this.bciDiffView.Caption = T.DiffView.Get(lang);
      this.bciDiffView.Hint = T.DiffView_hint.Get(lang);
      this.bciShowDSDP.Caption = T.DSDP.Get(lang);
      this.bciExtendedToolTips.Caption = T.ExtendedToolTips.Get(lang);
      this.bciExtendedToolTips.Hint = T.ExtendedToolTips_hint.Get(lang);
      this.bbiResetToDefault.Caption = T.ResetToDefault.Get(lang);
      this.bbiResetToDefault.Hint = T.ResetToDefault_hint.Get(lang);
      this.bbiUndoChange.Caption = T.UndoChange.Get(lang);
      this.bbiUndoChange.Hint = T.UndoChange_Hint.Get(lang);
      this.bbiSetMax.Caption = T.SetToMax.Get(lang);
      this.bbiSetMax.Hint = T.SetToMax_hint.Get(lang);
      this.bbiSetMin.Caption = T.SetToMin.Get(lang);
      this.bbiSetMin.Hint = T.SetToMin_hint.Get(lang);
      this.bbiDocumentation.Caption = T.ShowDoc.Get(lang);
      this.bbiDocumentation.Hint = T.ShowDoc_hint.Get(lang);
      this.bbiSave.Caption = T.Save.Get(lang);
      this.bbiSave.Hint = T.Save_changes.Get(lang);
      this.bbiExport.Caption = T.Export.Get(lang);
      this.bbiExport.Hint = T.Export.Get(lang) + Helper.Fill(" «{0}»", T.GetWkoName(DT.Wko, lang));
      this.bbiExportToExcel.Caption = T.ExportToExcel.Get(lang);
      this.bbiExportToExcel.Hint = T.ExportToExcel_hint.Get(lang);
      this.bbiHistory.Caption = T.History.Get(lang);
      this.bbiHistory.Hint = T.History_hint.Get(lang);
      this.bbiUploadSettings.Caption = T.Upload.Get(lang);
      this.bbiUploadSettings.Hint = T.Write_settings_hint.Get(lang);
      this.beiLang.Caption = T.Language.Get(lang);
      this.barMain.EndUpdate();

      this.tlBlocks.BeginUpdate();
      this.colName.Caption = T.Name.Get(lang);
      this.colDescription.Caption = T.Description.Get(lang);
      this.colAlias.Caption = T.Alias.Get(lang);
      this.colStructTypeAlias.Caption = T.StructTypeAlias.Get(lang);
      this.colChangesCount.Caption = T.Unsaved.Get(lang);
      this.colErrorsCount.Caption = T.Errors.Get(lang);
      this.colNotAsCMCount.Caption = T.Differ_from_CM.Get(lang);
      this.colNotEditableErrorsCount.Caption = T.Errors_in_history_data.Get(lang);
      this.tlBlocks.EndUpdate();

      this.bClearSorting.ToolTip = T.Clear_sorting.Get(lang);
      
      this.beSearch.Properties.NullText = T.TypeNameToSearch.Get(lang);
      
      this.layoutControl1.EndUpdate();

      foreach (var kv in SubEditorBlockId_x_Editors)
        kv.Value.LocalizeControls(lang);

      if (this.ParentForm != null && InitArgs != null)
        if (!InitArgs.Mode.In(eStngsEditMode.Monitoring, eStngsEditMode.History))
          this.ParentForm.Text = GetFormHeader(lang);

      this.helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang);
    }

    internal delegate ISettingsSubEditor CreateSubEditorAndTabPageDelegate(SubDT dt);
  }
}
