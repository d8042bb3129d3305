using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Prepares default settings for a recloser: the user picks the firmware version the settings
    /// are for (the recloser's own version first, otherwise the newest one the metabase knows for
    /// its series). On OK, Settings are the settings given, holding as changes the default values
    /// their editors put in (factory-defaults mode), and FwVer the chosen version.
    /// </summary>
    public class frmDefaultSettingsWizard : frmDialogBase
    {
        private readonly Label lRecloser = new Label();
        private readonly Label lFwVer = new Label();
        private readonly ComboBox cbFwVer = new ComboBox();
        private readonly RecloserNode Recloser;
        private readonly Metabase Meta;
        private readonly bool DevMode;
        private readonly eBuildTypes BuildType;

        public frmDefaultSettingsWizard(Metabase meta, RecloserNode recloser, ICMSettings settings, object template, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            Recloser = recloser;
            Settings = settings;
            Meta = meta;
            DevMode = devMode;
            BuildType = buildType;
            Culture = lang.ToCulture();

            cbFwVer.DropDownStyle = ComboBoxStyle.DropDownList;
            var versions = meta == null || meta.FWVersions == null
                ? new Version[0]
                : meta.FWVersions.Where(o => o.DevSeriesId == recloser.Series).Select(o => o.Version).Distinct().OrderByDescending(o => o).ToArray();
            foreach (var v in versions)
                cbFwVer.Items.Add(v);
            Version own;
            if (!recloser.FirmwareVersion.IsEmpty() && Version.TryParse(recloser.FirmwareVersion, out own) && cbFwVer.Items.Contains(own))
                cbFwVer.SelectedItem = own;
            else if (cbFwVer.Items.Count > 0)
                cbFwVer.SelectedIndex = 0;

            AddField(lRecloser, new Label() { AutoSize = true, Text = recloser.Name });
            AddField(lFwVer, cbFwVer);
            LocalizeControls(Lang);
        }

        public ICMSettings Settings { get; private set; }

        /// <summary>
        /// The firmware version the settings are made for.
        /// </summary>
        public Version FwVer { get; private set; }

        protected override void LocalizeControls(eLangs lang)
        {
            Text = T.S266.Get(lang);
            lRecloser.Text = T.S50.Get(lang);
            lFwVer.Text = T.Firmware_version.Get(lang);
            LocalizeButtons(lang);
        }

        protected override bool ValidateInput()
        {
            FwVer = cbFwVer.SelectedItem as Version;
            if (FwVer == null)
            {
                errors.SetError(cbFwVer, T.Default_firmware_version_is_not_specified.Get(Lang));
                return false;
            }
            var infos = new List<vCMInfo>().AddInfo(Recloser, Settings);
            // Every settings table of the recloser gets its defaults: a fresh settings object's
            // protection groups and comms are empty (Exists is false) until they are filled here.
            foreach (var wko in Recloser.GetSettingsWKOs())
                DTFactory.Create(Recloser.Series, wko, infos, Meta, DevMode, BuildType, eStngsEditMode.FactoryDefaultsWizard).Create(Lang);
            return true;
        }
    }
}
