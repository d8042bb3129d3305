using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Before a comparison: lists the reclosers marked for comparison, where unchecking one takes it
    /// out of the comparison, and asks which settings to compare.
    /// </summary>
    public class dlgCompareReclosers : frmDialogBase
    {
        /// <summary>
        /// The settings that can be compared side by side.
        /// </summary>
        private static readonly eWellknownObjects[] Wkos =
        {
            eWellknownObjects.SysStngs, eWellknownObjects.ProtStngs, eWellknownObjects.CommsStngs,
            eWellknownObjects.UDDGStngs, eWellknownObjects.EnergyMeterStngs,
        };

        private readonly Label lWko = new Label();
        private readonly Label lReclosers = new Label();
        private readonly ComboBox cbWko = new ComboBox();
        private readonly CheckedListBox clbReclosers = new CheckedListBox();
        private readonly RecloserNode[] Reclosers;

        public dlgCompareReclosers(FeederTree tree, Metabase meta, eLangs lang)
        {
            Culture = lang.ToCulture();
            ClientSize = new System.Drawing.Size(520, 320);

            Reclosers = tree.GetReclosers().Where(o => o.AddedToCompare).ToArray();
            clbReclosers.CheckOnClick = true;
            clbReclosers.Height = 200;
            foreach (var r in Reclosers)
                clbReclosers.Items.Add(r.GetReadablePath(" => "), true);

            cbWko.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (var wko in Wkos)
                cbWko.Items.Add(T.GetWkoName(wko, Lang));
            cbWko.SelectedIndex = 0;

            AddField(lWko, cbWko);
            AddField(lReclosers, clbReclosers);
            LocalizeControls(Lang);
        }

        /// <summary>
        /// The settings chosen for comparison.
        /// </summary>
        public eWellknownObjects Wko { get; private set; }

        protected override void LocalizeControls(eLangs lang)
        {
            Text = T.Compare.Get(lang);
            lWko.Text = T.S266.Get(lang);
            lReclosers.Text = T.S50.Get(lang);
            LocalizeButtons(lang);
        }

        protected override bool ValidateInput()
        {
            Wko = Wkos[cbWko.SelectedIndex];
            for (int i = 0; i < Reclosers.Length; i++)
                Reclosers[i].AddedToCompare = clbReclosers.GetItemChecked(i);
            return true;
        }
    }
}
