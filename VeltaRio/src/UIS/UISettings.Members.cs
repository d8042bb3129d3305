using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;
using OBDETO.UI.UIS;

namespace VeltaRio.UIS
{
    /// <summary>
    /// The user-interface settings the forms and boards of the program keep between runs.
    /// </summary>
    partial class UISettings
    {
        private static UISettings defaultInstance = new UISettings();

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisMain frmMain
        {
            get { return (UisMain)this["frmMain"]; }
            set { this["frmMain"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisRC5LinuxUpdateForm frmRC5LinuxUpdate
        {
            get { return (UisRC5LinuxUpdateForm)this["frmRC5LinuxUpdate"]; }
            set { this["frmRC5LinuxUpdate"] = value; }
        }

        /// <summary>
        /// The folder the last new database went to; empty until one is created.
        /// </summary>
        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        public string frmDatabaseEditor_Folder
        {
            get { return (string)this["frmDatabaseEditor_Folder"]; }
            set { this["frmDatabaseEditor_Folder"] = value; }
        }

        /// <summary>
        /// The series (as int) of the last recloser made; 0 when none was made yet.
        /// </summary>
        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("0")]
        public int frmRecloserEditor_DevSeries
        {
            get { return (int)this["frmRecloserEditor_DevSeries"]; }
            set { this["frmRecloserEditor_DevSeries"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("-1")]
        public int frmRecloserEditor_RCType
        {
            get { return (int)this["frmRecloserEditor_RCType"]; }
            set { this["frmRecloserEditor_RCType"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("0")]
        public int frmUploadFirmwareWizard_PackageSource
        {
            get { return (int)this["frmUploadFirmwareWizard_PackageSource"]; }
            set { this["frmUploadFirmwareWizard_PackageSource"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public List<UisColumn> frmUploadFirmwareWizard_FirmwareGridCols
        {
            get { return (List<UisColumn>)this["frmUploadFirmwareWizard_FirmwareGridCols"]; }
            set { this["frmUploadFirmwareWizard_FirmwareGridCols"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("True")]
        public bool frmUploadFirmwareWizard_ReadAllSettings_Checked
        {
            get { return (bool)this["frmUploadFirmwareWizard_ReadAllSettings_Checked"]; }
            set { this["frmUploadFirmwareWizard_ReadAllSettings_Checked"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("True")]
        public bool frmUploadFirmwareWizard_ReadAllLogs_Checked
        {
            get { return (bool)this["frmUploadFirmwareWizard_ReadAllLogs_Checked"]; }
            set { this["frmUploadFirmwareWizard_ReadAllLogs_Checked"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("True")]
        public bool ctrlCM15Board_LifetimeCountersExpanded
        {
            get { return (bool)this["ctrlCM15Board_LifetimeCountersExpanded"]; }
            set { this["ctrlCM15Board_LifetimeCountersExpanded"] = value; }
        }

        /// <summary>
        /// Window placements of the program's forms, one entry per form class name (as UISettingsBase
        /// keeps those of the OBDETO.UI forms).
        /// </summary>
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public List<UisNamedForm> Wnds
        {
            get { return (List<UisNamedForm>)this["Wnds"]; }
            set { this["Wnds"] = value; }
        }

        /// <summary>
        /// Puts the form where it was when last closed; a form never saved keeps its designer
        /// placement.
        /// </summary>
        public void ApplyWnd(Form frm)
        {
            var wnd = FindWnd(frm);
            if (wnd != null && wnd.Wnd != null)
                wnd.Wnd.Apply(frm);
        }

        /// <summary>
        /// The list is assigned back, so the settings see the change and save it.
        /// </summary>
        public void SaveWnd(Form frm)
        {
            var list = Wnds ?? new List<UisNamedForm>();
            string name = frm.GetType().Name;
            list.RemoveAll(o => o.Name == name);
            list.Add(new UisNamedForm() { Name = name, Wnd = UisForm.Create(frm) });
            Wnds = list;
        }

        private UisNamedForm FindWnd(Form frm)
        {
            if (Wnds == null)
                return null;
            string name = frm.GetType().Name;
            return Wnds.Find(o => o.Name == name);
        }
    }
}
