using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace OBDETO.UI.CMBoard
{
    /// <summary>
    /// Asks for a new device password, typed twice, of at most the command's length; optionally
    /// also for the old one. OK is taken only when both new entries match and fit.
    /// </summary>
    public class dlgSetPassword : XtraForm
    {
        private readonly TextBox teOld;
        private readonly TextBox teNew;
        private readonly TextBox teConfirm;
        private readonly Label lHint;
        private readonly bool fAllowEmpty;

        public dlgSetPassword(string caption, string description, int maxLength, bool askOldPassword, string oldPassword = null, bool allowEmpty = false)
        {
            fAllowEmpty = allowEmpty;
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 190);

            var lDescr = new Label { Text = description, Location = new Point(10, 8), Size = new Size(280, 30) };
            teOld = new TextBox { Location = new Point(10, 44), Width = 280, MaxLength = maxLength, UseSystemPasswordChar = true, Name = "teOld",
                Text = oldPassword ?? "", Visible = askOldPassword };
            teNew = new TextBox { Location = new Point(10, 74), Width = 280, MaxLength = maxLength, UseSystemPasswordChar = true, Name = "teNew" };
            teConfirm = new TextBox { Location = new Point(10, 104), Width = 280, MaxLength = maxLength, UseSystemPasswordChar = true, Name = "teConfirm" };
            lHint = new Label { Location = new Point(10, 130), Size = new Size(280, 18), ForeColor = Color.Red };
            var bOK = new SimpleButton { Text = "OK", Location = new Point(130, 156), Size = new Size(75, 24), Name = "bOK" };
            var bCancel = new SimpleButton { Text = "Cancel", Location = new Point(215, 156), Size = new Size(75, 24), DialogResult = DialogResult.Cancel };
            bOK.Click += bOK_Click;
            Controls.AddRange(new Control[] { lDescr, teOld, teNew, teConfirm, lHint, bOK, bCancel });
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        public string OldPassword { get { return teOld.Visible ? teOld.Text : null; } }
        public string NewPassword { get { return teNew.Text; } }

        private void bOK_Click(object sender, System.EventArgs e)
        {
            if (teNew.Text != teConfirm.Text)
            {
                lHint.Text = "The passwords do not match";
                return;
            }
            if (!fAllowEmpty && teNew.Text.Length == 0)
            {
                lHint.Text = "The password is empty";
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
