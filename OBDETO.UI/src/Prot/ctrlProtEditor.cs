using System.Collections.Generic;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.BandedGrid;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.Prot;
using OBDETO.Localization;
using OBDETO.UI.Base;
using OBDETO.UI.TCC;
using OBDETO.UI.UIS;

namespace OBDETO.UI.Prot
{
    /// <summary>
    /// Редактор настроек защит выбранных контроллеров. Блок слотов библиотек TCC редактирует
    /// ctrlTccLibSlotsEditor, кнопка в ячейке библиотеки TCC открывает редактор кривых (frmTCC).
    /// </summary>
    internal class ctrlProtEditor : ctrlSettingsEditor
    {
        protected override DTBase CreateDT(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
        {
            return DTFactory.Create(eWellknownObjects.Prot, rcs, meta, devMode, buildType, editMode, null);
        }

        protected override string GetEditorName(eLangs lang)
        {
            return T.ProtectionSettings.Get(lang);
        }

        protected override UisEditorForm CreateFormSettings()
        {
            return new UisProtEditor();
        }

        protected new UisProtEditor UIS
        {
            get { return base.UIS as UisProtEditor; }
        }

        protected override ISettingsSubEditor CreateSubEditorControl(SubDT dt)
        {
            if (dt is DTTccLibSlots)
                return new ctrlTccLibSlotsEditor();

            return base.CreateSubEditorControl(dt);
        }

        /// <summary>
        /// A value column is headed by its group and, on a two-sided unit, its side (the grid shows the headers as the recloser has several columns).
        /// </summary>
        protected override void CreateGViewColumn(string columnName, vCMInfo cm, GridBand band, UisEditorForm uis)
        {
            base.CreateGViewColumn(columnName, cm, band, uis);
            var caption = T.GroupN.Get(DTLang).Fill(DTProtStngs.GetGroupNo(columnName));
            if (DTProtStngs.IsSidePlus(columnName) || DTProtStngs.IsSideMinus(columnName))
                caption += ", {0} {1}".Fill(T.Side.Get(DTLang), DTProtStngs.IsSideMinus(columnName) ? 2 : 1);
            GView.Columns[columnName].Caption = caption;
        }

        /// <summary>
        /// A column menu's items tell the column's group and side: the protection table takes the cells to paste by them.
        /// </summary>
        protected override vContextMenuInfo CreateContextMenuInfo(eCellMenuItem itemType, vBlock block, vCMInfo cmInfo, string columnName, string bandName)
        {
            return columnName == null ? new vProtContextMenuInfo(itemType, block, cmInfo, null, bandName, null, null)
                : new vProtContextMenuInfo(itemType, block, cmInfo, columnName, bandName, DTProtStngs.GetGroupNo(columnName), DTProtStngs.IsSideMinus(columnName) ? 2 : 1);
        }

        /// <summary>
        /// Кнопка ячейки библиотеки TCC: показать кривые защит, начиная со строки этой ячейки.
        /// </summary>
        protected override void OnButtonEditButtonClick(vEditCell cell, EditorButton button)
        {
            if (cell == null || cell.Node == null || !cell.Node.IsTCCLibrary)
            {
                base.OnButtonEditButtonClick(cell, button);
                return;
            }

            GView.CloseEditor();
            using (frmTCC frm = new frmTCC(cell, DT, UIS))
                frm.ShowDialog(this);
            DT.CalсBlocksVisibilityAndCounts();
            GView.RefreshData();
        }
    }
}
