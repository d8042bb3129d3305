using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Lets the user pick one recloser out of a list, each shown with its device id and its place
    /// in the tree; OK needs a selection.
    /// </summary>
    public class dlgRecloserSelectorBase : frmDialogBase
    {
        protected readonly ListView lvReclosers = new ListView();

        public dlgRecloserSelectorBase(RecloserNode[] reclosers, eLangs lang)
        {
            Culture = lang.ToCulture();
            ClientSize = new System.Drawing.Size(560, 320);
            lvReclosers.View = View.Details;
            lvReclosers.FullRowSelect = true;
            lvReclosers.MultiSelect = false;
            lvReclosers.HideSelection = false;
            lvReclosers.Columns.Add("", 120);
            lvReclosers.Columns.Add("", 400);
            lvReclosers.DoubleClick += (s, e) => bOK.PerformClick();
            foreach (var r in reclosers ?? new RecloserNode[0])
            {
                var item = new ListViewItem(r.DeviceId) { Tag = r };
                item.SubItems.Add(r.GetReadablePath(" => "));
                lvReclosers.Items.Add(item);
            }
            if (lvReclosers.Items.Count > 0)
                lvReclosers.Items[0].Selected = true;
            lvReclosers.Dock = DockStyle.Fill;
            Controls.Add(lvReclosers);
            lvReclosers.BringToFront();
        }

        public RecloserNode SelectedRecloser { get; private set; }

        protected override void LocalizeControls(eLangs lang)
        {
            // Also called while the culture is set at the start of construction, before the
            // columns exist.
            if (lvReclosers.Columns.Count == 2)
            {
                lvReclosers.Columns[0].Text = T.S227.Get(lang);
                lvReclosers.Columns[1].Text = T.S50.Get(lang);
            }
            LocalizeButtons(lang);
        }

        protected override bool ValidateInput()
        {
            SelectedRecloser = lvReclosers.SelectedItems.Count > 0 ? lvReclosers.SelectedItems[0].Tag as RecloserNode : null;
            return SelectedRecloser != null;
        }
    }
}
