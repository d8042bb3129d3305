/*
 * Settings singleton for the Psi windows. The static constructor builds one synchronized instance
 * and installs it as UISettingsBase.S, so base-class code and the typed S property reach the same
 * object. Saved window state for frmAbout and frmOptions goes into its own user-scoped setting,
 * and every other form falls back to the base class storage.
 */
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;
using OBDETO.UI;
using OBDETO.UI.UIS;

namespace Psi
{
    public class PsiUISettings : UISettingsBase
    {
        static PsiUISettings _instance;

        static PsiUISettings()
        {
            _instance = (PsiUISettings)Synchronized(new PsiUISettings());
            UISettingsBase.S = _instance;
        }

        public new static PsiUISettings S { get { return _instance; } }

        /// <summary>
        /// Clearing UpgradeRequired and saving right away makes the upgrade run once; later calls
        /// find the flag false and do nothing.
        /// </summary>
        public void UpgradeIfNeeded()
        {
            if (UpgradeRequired)
            {
                Upgrade();
                UpgradeRequired = false;
                Save();
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisForm frmPsi_Wnd
        {
            get { return (UisForm)this["frmPsi_Wnd"]; }
            set { this["frmPsi_Wnd"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisForm frmAbout_Wnd
        {
            get { return (UisForm)this["frmAbout_Wnd"]; }
            set { this["frmAbout_Wnd"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        public UisForm frmOptions_Wnd
        {
            get { return (UisForm)this["frmOptions_Wnd"]; }
            set { this["frmOptions_Wnd"] = value; }
        }

        /// <summary>
        /// UisForm.Create captures the form's state before the type check. GetWnd uses the same
        /// type-to-slot mapping, so a layout is read back from the slot it was saved in.
        /// </summary>
        public override void SaveWnd(Form frm)
        {
            var wnd = UisForm.Create(frm);

            if (frm is frmAbout) frmAbout_Wnd = wnd;
            else if (frm is frmOptions) frmOptions_Wnd = wnd;
            else base.SaveWnd(frm);
        }

        protected override UisForm GetWnd(Form frm)
        {
            if (frm is frmAbout) return frmAbout_Wnd;
            else if (frm is frmOptions) return frmOptions_Wnd;
            else return base.GetWnd(frm);
        }
    }
}
