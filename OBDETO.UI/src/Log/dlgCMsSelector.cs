using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI.UIS;

namespace OBDETO.UI
{
    /// <summary>
    /// Picks the reclosers of a feeder or folder whose journals are shown. The last choice comes
    /// from the saved filter; with none saved, every recloser is checked.
    /// </summary>
    public class dlgCMsSelector : XtraForm
    {
        private readonly CheckedListBox clbReclosers;
        private readonly RecloserNode[] fReclosers;

        public dlgCMsSelector(BaseNode invocationNode, UisCMsSelectorForm uis, eLangs lang)
        {
            Text = T.Recloser.Get(lang);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 360);

            fReclosers = invocationNode is RecloserNode
                ? new[] { (RecloserNode)invocationNode }
                : invocationNode.GetChilds(true).OfType<RecloserNode>().ToArray();

            clbReclosers = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, Name = "clbReclosers", IntegralHeight = false };
            var checkedIds = uis == null ? null : uis.CheckedCMids;
            foreach (var r in fReclosers)
                clbReclosers.Items.Add(r.Name, checkedIds == null || checkedIds.Contains(r.Id));

            var pButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            var bCancel = new SimpleButton { Text = T.Cancel.Get(lang), DialogResult = DialogResult.Cancel, Size = new Size(75, 24) };
            var bOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(75, 24), Name = "bOK" };
            var bAll = new SimpleButton { Text = T.SelectAll.Get(lang), Size = new Size(90, 24) };
            bAll.Click += (s, e) => { for (int i = 0; i < clbReclosers.Items.Count; i++) clbReclosers.SetItemChecked(i, true); };
            pButtons.Controls.AddRange(new Control[] { bCancel, bOK, bAll });
            Controls.Add(clbReclosers);
            Controls.Add(pButtons);
            AcceptButton = bOK;
            CancelButton = bCancel;

            if (uis != null && uis.Wnd != null)
                uis.Wnd.Apply(this);
        }

        /// <summary>The checked reclosers; null when all are checked (no filter).</summary>
        public RecloserNode[] SelectedReclosers
        {
            get
            {
                var sel = fReclosers.Where((r, i) => clbReclosers.GetItemChecked(i)).ToArray();
                return sel.Length == fReclosers.Length ? null : sel;
            }
        }

        /// <summary>The filter to save: window and checked recloser ids (none when all are checked).</summary>
        public UisCMsSelectorForm GetUis()
        {
            var sel = SelectedReclosers;
            return new UisCMsSelectorForm
            {
                Wnd = UisForm.Create(this),
                CheckedCMids = sel == null ? null : sel.Select(o => o.Id).ToArray(),
            };
        }
    }
}
