using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Localization;
using MellaVan.Data.Dto;
using OBDETO.UI;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Lists, per device series, the firmware versions the program supports (those the metabase
    /// knows), with the supported range on each series' first row.
    /// </summary>
    public class frmSupportedFirmwares : LocalizedForm
    {
        private readonly ListView lvFirmwares = new ListView();
        private readonly Metabase Meta;
        private readonly bool DevMode;

        public frmSupportedFirmwares(Metabase meta, eLangs lang, bool devMode)
        {
            Meta = meta;
            DevMode = devMode;
            Culture = lang.ToCulture();

            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(520, 420);

            lvFirmwares.Dock = DockStyle.Fill;
            lvFirmwares.View = View.Details;
            lvFirmwares.FullRowSelect = true;
            lvFirmwares.Columns.Add("", 160);
            lvFirmwares.Columns.Add("", 120);
            lvFirmwares.Columns.Add("", 200);
            Controls.Add(lvFirmwares);

            FillList();
            LocalizeControls(Lang);
        }

        protected override void LocalizeControls(eLangs lang)
        {
            Text = T.SupportedFirmwares.Get(lang);
            if (lvFirmwares.Columns.Count == 3)
            {
                lvFirmwares.Columns[0].Text = T.Device_series.Get(lang);
                lvFirmwares.Columns[1].Text = T.Firmware_version.Get(lang);
                lvFirmwares.Columns[2].Text = "";
            }
        }

        private void FillList()
        {
            lvFirmwares.BeginUpdate();
            lvFirmwares.Items.Clear();
            if (Meta != null && Meta.FWVersions != null)
            {
                foreach (var series in Meta.FWVersions.GroupBy(o => o.DevSeriesId).OrderBy(o => o.Key.ToString()))
                {
                    var range = Meta.GetSupportedVers(series.Key);
                    bool first = true;
                    foreach (var fw in series.OrderByDescending(o => o.Version))
                    {
                        var item = new ListViewItem(first ? series.Key.ToString() : "");
                        item.SubItems.Add(fw.VersionStr);
                        item.SubItems.Add(first && range != null ? range.Min + " - " + range.Max : "");
                        lvFirmwares.Items.Add(item);
                        first = false;
                    }
                }
            }
            lvFirmwares.EndUpdate();
        }
    }
}
