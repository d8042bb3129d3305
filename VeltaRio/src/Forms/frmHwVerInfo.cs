using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using OBDETO.AllDevices;
using OBDETO.Localization;
using OBDETO.UI;
using VeltaRio.Controls;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Shows the firmware versions of the modules a controller reported, in the version tree the
    /// firmware upgrade uses.
    /// </summary>
    public class frmHwVerInfo : LocalizedForm
    {
        private readonly ctrlFwVerCompare ctrlFwVers = new ctrlFwVerCompare();

        public frmHwVerInfo(eDevSeries series, Dictionary<eSoftTypes, string> versions, bool devMode, eLangs lang)
        {
            Culture = lang.ToCulture();
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 400);
            MinimizeBox = false;
            ShowInTaskbar = false;
            ctrlFwVers.Dock = DockStyle.Fill;
            Controls.Add(ctrlFwVers);
            ctrlFwVers.Init(series, versions.Select(pair => new FwVerPair(pair.Key, pair.Value)).ToArray(), devMode, Lang);
            Text = T.Firmware_version.Get(Lang);
        }
    }
}
