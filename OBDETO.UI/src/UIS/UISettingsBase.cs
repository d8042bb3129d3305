using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;

namespace OBDETO.UI.UIS
{
    /// <summary>
    /// Window and column layouts of the OBDETO.UI screens, saved per user. A program may put its own
    /// derived settings (with its own forms) into <see cref="S"/>; without one, a plain instance is used.
    /// </summary>
    public class UISettingsBase : ApplicationSettingsBase
    {
        static UISettingsBase _s;

        public static UISettingsBase S
        {
            get { return _s ?? (_s = (UISettingsBase)Synchronized(new UISettingsBase())); }
            set { _s = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("True")]
        public bool UpgradeRequired
        {
            get { return (bool)this["UpgradeRequired"]; }
            set { this["UpgradeRequired"] = value; }
        }

        #region Windows
        /// <summary>
        /// Windows of forms that have no setting of their own, by form type name.
        /// </summary>
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public List<UisNamedForm> Wnds
        {
            get { return (List<UisNamedForm>)this["Wnds"]; }
            set { this["Wnds"] = value; }
        }

        public virtual void SaveWnd(Form frm)
        {
            var wnd = UisForm.Create(frm);
            var list = Wnds ?? new List<UisNamedForm>();
            list.RemoveAll(o => o.Name == frm.GetType().FullName);
            list.Add(new UisNamedForm { Name = frm.GetType().FullName, Wnd = wnd });
            Wnds = list;
        }

        protected virtual UisForm GetWnd(Form frm)
        {
            var list = Wnds;
            if (list == null) return null;
            var o = list.FirstOrDefault(w => w.Name == frm.GetType().FullName);
            return o == null ? null : o.Wnd;
        }

        public void ApplyWnd(Form frm)
        {
            var wnd = GetWnd(frm);
            if (wnd != null)
                wnd.Apply(frm);
        }
        #endregion

        #region Logs
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public List<UisLogForm> LastLogs
        {
            get { return (List<UisLogForm>)this["LastLogs"]; }
            set { this["LastLogs"] = value; }
        }

        public UisLogForm GetLastLog(eWellknownObjects logType, bool create = false)
        {
            var res = LastLogs == null ? null : LastLogs.FirstOrDefault(o => o.LogType == logType);
            if (res == null && create)
                res = new UisLogForm(logType);
            return res;
        }

        public void SetLastLog(UisLogForm log)
        {
            var list = LastLogs ?? new List<UisLogForm>();
            list.RemoveAll(o => o.LogType == log.LogType);
            list.Add(log);
            LastLogs = list;
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public List<UisLogChartForm> LastLogCharts
        {
            get { return (List<UisLogChartForm>)this["LastLogCharts"]; }
            set { this["LastLogCharts"] = value; }
        }

        public UisLogChartForm GetLastLogChart(eWellknownObjects logType)
        {
            return LastLogCharts == null ? null : LastLogCharts.FirstOrDefault(o => o.LogType == logType);
        }

        public void SetLastLogChart(UisLogChartForm chart)
        {
            var list = LastLogCharts ?? new List<UisLogChartForm>();
            list.RemoveAll(o => o.LogType == chart.LogType);
            list.Add(chart);
            LastLogCharts = list;
        }
        #endregion

        #region Columns
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public List<UisNamedColumns> PointsEditorColumns
        {
            get { return (List<UisNamedColumns>)this["PointsEditorColumns"]; }
            set { this["PointsEditorColumns"] = value; }
        }

        public List<UisColumn> GetPointsEditorColumns(string blockAlias)
        {
            var o = PointsEditorColumns == null ? null : PointsEditorColumns.FirstOrDefault(c => c.Name == blockAlias);
            return o == null ? null : o.Columns;
        }

        public void SetPointsEditorColumns(string blockAlias, List<UisColumn> columns)
        {
            var list = PointsEditorColumns ?? new List<UisNamedColumns>();
            list.RemoveAll(o => o.Name == blockAlias);
            list.Add(new UisNamedColumns { Name = blockAlias, Columns = columns });
            PointsEditorColumns = list;
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public List<UisColumn> dlgHistory_Columns
        {
            get { return (List<UisColumn>)this["dlgHistory_Columns"]; }
            set { this["dlgHistory_Columns"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public List<UisColumn> ctrlTccLibSlotsEditor_Columns
        {
            get { return (List<UisColumn>)this["ctrlTccLibSlotsEditor_Columns"]; }
            set { this["ctrlTccLibSlotsEditor_Columns"] = value; }
        }
        #endregion

        #region Forms
        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("0")]
        public int ctrlUDDGSampleEditor_SplitterY
        {
            get { return (int)this["ctrlUDDGSampleEditor_SplitterY"]; }
            set { this["ctrlUDDGSampleEditor_SplitterY"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisSamplesLibraryForm frmCMFuncConfLibrary
        {
            get { return (UisSamplesLibraryForm)this["frmCMFuncConfLibrary"]; }
            set { this["frmCMFuncConfLibrary"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisSamplesLibraryForm frmSysStatePresetLibrary
        {
            get { return (UisSamplesLibraryForm)this["frmSysStatePresetLibrary"]; }
            set { this["frmSysStatePresetLibrary"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisSamplesLibraryForm frmUDDGSamplesLibrary
        {
            get { return (UisSamplesLibraryForm)this["frmUDDGSamplesLibrary"]; }
            set { this["frmUDDGSamplesLibrary"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisEditorForm frmSignalSelector
        {
            get { return (UisEditorForm)this["frmSignalSelector"]; }
            set { this["frmSignalSelector"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisTCCLibraryEditor frmTCCLibrary_Editor
        {
            get { return (UisTCCLibraryEditor)this["frmTCCLibrary_Editor"]; }
            set { this["frmTCCLibrary_Editor"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisTCCLibraryViewer frmTCCLibrary_Viewer
        {
            get { return (UisTCCLibraryViewer)this["frmTCCLibrary_Viewer"]; }
            set { this["frmTCCLibrary_Viewer"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisTCCLibrarySelector frmTCCLibrary_Selector
        {
            get { return (UisTCCLibrarySelector)this["frmTCCLibrary_Selector"]; }
            set { this["frmTCCLibrary_Selector"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisUDDGCircuit frmUDDGCircuit
        {
            get { return (UisUDDGCircuit)this["frmUDDGCircuit"]; }
            set { this["frmUDDGCircuit"] = value; }
        }
        #endregion
    }

    /// <summary>A window layout saved under a form name.</summary>
    [Serializable]
    public class UisNamedForm
    {
        public string Name { get; set; }
        public UisForm Wnd { get; set; }
    }

    /// <summary>Column layouts saved under a block alias.</summary>
    [Serializable]
    public class UisNamedColumns
    {
        public string Name { get; set; }
        public List<UisColumn> Columns { get; set; }
    }

    /// <summary>Saved layout of the UDDG signal selector.</summary>
    [Serializable]
    public class UisSignalSelector : UisEditorForm
    {
        public int? SelectedSignalId { get; set; }
    }

    /// <summary>Saved layout of the UDDG circuit editor.</summary>
    [Serializable]
    public class UisUDDGCircuit
    {
        public UisForm Wnd { get; set; }
        public bool SnapToGrid { get; set; }
        public int ToolboxWidth { get; set; }
        public DevExpress.XtraBars.Docking.DockingStyle ToolboxDock { get; set; }
    }
}
