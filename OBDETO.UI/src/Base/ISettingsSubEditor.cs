using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.BandedGrid;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.UI.UIS;
using OBDETO.UI.Base;

namespace OBDETO.UI
{
    /// <summary>
    /// A control that shows one sub-block (<see cref="SubDT"/>) of a settings editor on its own tab page.
    /// <see cref="ctrlSettingsEditor"/> hands each call on to every sub-editor it created.
    /// </summary>
    internal interface ISettingsSubEditor
    {
        void Init(SubDT dt);
        void SaveSettings();
        void SetVisibleCMs(int[] cmInfoIds);
        void RefreshRecloserBandCaption(vCMInfo cm);
        void CreateOrModifyColumns(IEnumerable<vCMInfo> cms, eCMModifyType mod, UisEditorForm uis = null);
        void CellContextMenuClick(eCellMenuItem itemId);
        void RefreshGridRows();
        void OnLanguageChanged(eLangs lang);
        void LocalizeControls(eLangs lang);
        void OnUIFwVerChanged(int cmInfoId, Version ver);

        BandedGridView GView { get; }
        DTBase DT { get; }
        bool ShowDSDP { get; set; }
        bool ShowExtendedToolTips { get; set; }
    }
}
