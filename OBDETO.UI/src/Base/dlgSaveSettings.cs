using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Localization;

namespace OBDETO.UI
{
    /// <summary>
    /// Asks whether to save the unsaved changes of a settings editor, listing them. The answer is the
    /// dialog result: Yes saves, No drops the changes, Cancel (where offered) keeps the editor open.
    /// </summary>
    public class dlgSaveSettings : XtraForm
    {
        public dlgSaveSettings(List<vChange> changes, MessageBoxButtons buttons, eLangs lang)
        {
            Text = T.Save_changes.Get(lang);
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 300);

            var lbChanges = new ListBox { Dock = DockStyle.Fill, Name = "lbChanges", IntegralHeight = false };
            foreach (var c in changes)
                lbChanges.Items.Add(new string(' ', 2 * System.Math.Max(0, c.Level)) + c.Name);

            var pButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            var results = buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.No, DialogResult.Yes }
                        : buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.Cancel, DialogResult.OK }
                        : new[] { DialogResult.Cancel, DialogResult.No, DialogResult.Yes };
            foreach (var r in results)
            {
                var b = new SimpleButton { Text = r.ToString(), DialogResult = r, Size = new Size(80, 24), Name = "b" + r };
                pButtons.Controls.Add(b);
                if (r == DialogResult.Yes || r == DialogResult.OK) AcceptButton = b;
                if (r == DialogResult.Cancel) CancelButton = b;
            }

            Controls.Add(lbChanges);
            Controls.Add(pButtons);
        }
    }
}
