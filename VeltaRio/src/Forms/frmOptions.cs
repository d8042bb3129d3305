using System;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Localization;
using VeltaRio.Properties;

namespace VeltaRio.Forms
{
    /// <summary>
    /// The program options: the interface language, whether the main switch commands are shown,
    /// and (in developer mode) whether sessions keep the raw device responses. Save writes them to
    /// the settings.
    /// </summary>
    public class frmOptions : frmDialogBase
    {
        /// <summary>
        /// The languages the interface offers, as in the language selector of the main window.
        /// </summary>
        private static readonly eLangs[] Langs = { eLangs.EN, eLangs.ES, eLangs.PL, eLangs.PT, eLangs.RU };

        private readonly Label lLanguage = new Label();
        private readonly Label lMainSwitch = new Label();
        private readonly Label lSaveRaw = new Label();
        private readonly ComboBox cbLanguage = new ComboBox();
        private readonly CheckBox ceShowMainSwitch = new CheckBox();
        private readonly CheckBox ceSaveSessRaw = new CheckBox();

        public frmOptions()
        {
            cbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (var l in Langs)
                cbLanguage.Items.Add(l.ToCulture().NativeName);
            cbLanguage.SelectedIndex = Math.Max(0, Array.IndexOf(Langs, Program.Language));
            ceShowMainSwitch.Checked = !Settings.Default.HideMainSwitch;
            ceSaveSessRaw.Checked = Settings.Default.SaveSessRawResponce;

            AddField(lLanguage, cbLanguage);
            AddField(lMainSwitch, ceShowMainSwitch);
            if (Settings.Default.DevMode)
                AddField(lSaveRaw, ceSaveSessRaw);
            LocalizeControls(Lang);
        }

        protected override void LocalizeControls(eLangs lang)
        {
            Text = T.S451.Get(lang);
            lLanguage.Text = T.Language.Get(lang);
            lMainSwitch.Text = T.S248.Get(lang);
            lSaveRaw.Text = "SaveSessRaw";
            LocalizeButtons(lang);
        }

        /// <summary>
        /// Writes the chosen options to the settings; false, after telling the user, when they
        /// cannot be saved.
        /// </summary>
        public bool Save()
        {
            try
            {
                Settings.Default.Language = Langs[cbLanguage.SelectedIndex].ToString();
                Settings.Default.HideMainSwitch = !ceShowMainSwitch.Checked;
                Settings.Default.SaveSessRawResponce = ceSaveSessRaw.Checked;
                Settings.Default.Save();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, T.S451.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
