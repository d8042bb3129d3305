/*
 * Shows an about dialog with product, build type, metabase version and executable path, with its
 * captions localized to the language passed in. The public constructor chains to the private one
 * so the designer controls exist before window settings are applied and fields are filled. A
 * developer-mode toggle row is shown only when dev mode starts on, or after a second header click.
 * Callers read the toggle's final state through DevMode. Copy Info puts a plain-text summary on
 * the clipboard, and every close saves window settings.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Localization;
using VeltaRio.UIS;
using MellaVan.Data;

namespace VeltaRio.Forms
{
    public partial class frmAbout : Form
    {
        #region Variables
        private readonly eLangs Lang;
        /// <summary>
        /// The dev-mode value passed in, kept unchanged. Copy Info reports it and it blocks the
        /// header-click reveal, while DevMode reports the toggle's current state.
        /// </summary>
        private readonly bool InitialDevMode;
        private readonly eBuildTypes BuildType;
        #endregion

        #region .ctor
        private frmAbout()
        {
            InitializeComponent();
            cbDevMode.SupportedByFw = true;
        }

        public frmAbout(Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
            : this()
        {
            // Stored window state is applied before the fields are filled, right after the chained
            // constructor has built the controls.
            LoadSettings();

            Lang = lang;
            InitialDevMode = devMode;
            cbDevMode.Checked = devMode;
            // When dev mode starts off the row stays hidden, and only llHeader_Click can show it
            // later.
            lciDevMode.Visibility = devMode ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            BuildType = buildType;
            RefreshDevModeText(lang);
            teProduct.EditValue = "Automated Relay Manager Lite";
            teBuildType.EditValue = buildType;
            teMetabaseVer.EditValue = meta.GetProp("DbDataVer");
            teExePath.EditValue = Application.ExecutablePath;
            llHeader.Text = Helper.Fill("<size=25><b>OBDETO</b></size> <size=20>Lite</size>     <size=10><b>{0}</b></size><br><color=gray>  {1}</color>", 
                                        Application.ProductVersion, GetCopyright());
            LocalizeControls(lang);
        }
        #endregion

        #region Properties
        public bool DevMode { get { return cbDevMode.Checked; } }
        #endregion

        #region Methods
        private void RefreshDevModeText(eLangs lang)
        {
            // The caption follows the current checked state, so it is recomputed on every toggle
            // and whenever the row is revealed.
            cbDevMode.Text = (cbDevMode.Checked ? T.DevModeEnabled : T.DevModeDisabled).Get(lang, false);
        }
        #endregion

        #region Callbacks
        private int headerClicks = 0;
        private void llHeader_Click(object sender, EventArgs e)
        {
            // Trace: the first click raises headerClicks from 0 to 1, and the second and later
            // clicks reveal the row when dev mode started off. When dev mode started on, the row
            // is already visible and the counter just climbs.
            if (headerClicks >= 1 && !InitialDevMode)
            {
                lciDevMode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                RefreshDevModeText(Lang);
            }
            else
                headerClicks++;
        }

        private void cbDevMode_CheckedChanged(object sender, EventArgs e)
        {
            RefreshDevModeText(Lang);
        }

        private void bCopyInfo_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // Product comes from the version rather than teProduct, and DevMode below reports the
            // initial value, not the toggle.
            sb.AppendFormat("Product     : {0}", Helper.Fill("OBDETO Lite v{0}", Application.ProductVersion));
            sb.AppendLine();
            sb.AppendFormat("Metabase    : {0}", teMetabaseVer.Text);
            sb.AppendLine();
            sb.AppendFormat("ExePath     : {0}", teExePath.Text);
            sb.AppendLine();
            sb.AppendFormat("Language    : {0}", Lang);
            sb.AppendLine();
            sb.AppendFormat("Build       : {0}", teBuildType.EditValue);
            sb.AppendLine();
            sb.AppendFormat("SaveSessRaw : {0}", Properties.Settings.Default.SaveSessRawResponce);
            sb.AppendLine();
            sb.AppendFormat("DevMode     : {0}", InitialDevMode);
            sb.AppendLine();

            Clipboard.SetText(sb.ToString());
        }
        #endregion

        private void bOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form, which raises FormClosing and so saves
            // settings.
            DialogResult = DialogResult.OK;
        }

        private void frmAbout_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }

        #region Settings
        private void LoadSettings()
        {
            UISettings.S.ApplyWnd(this);
        }

        private void SaveSettings()
        {
            UISettings.S.SaveWnd(this);
        }
        #endregion

        #region Static
        private static string GetCopyright()
        {
            // Returns the first AssemblyCopyrightAttribute matched by exact type, or an empty
            // string if none, which leaves the header's gray line blank.
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            var customAttributes = assembly.GetCustomAttributes(false);

            foreach (var attr in customAttributes)
            {
                if (attr.GetType() == typeof(System.Reflection.AssemblyCopyrightAttribute))
                {
                    var attrAssembly = (System.Reflection.AssemblyCopyrightAttribute)attr;
                    return attrAssembly.Copyright;
                }
            }
            return string.Empty;
        }
        #endregion

        private void LocalizeControls(eLangs lang)
        {
            Text = T.AboutWndHdr.Get(lang, false);
            lciProduct.Text = T.Product__.Get(lang, false);
            lciBuildType.Text = T.BuildType__.Get(lang, false);
            lciMetabaseVer.Text = T.Metabase__.Get(lang, false);
            lciExePath.Text = T.Executable_path__.Get(lang, false);
            lciDevMode.Text = T.DeveloperMode__.Get(lang, false);

            bCopyInfo.Text = T.CopyInfo.Get(lang, false);
            bOK.Text = T.OK.Get(lang, false);
        }
    }
}
