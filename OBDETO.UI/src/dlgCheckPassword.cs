using System;
using System.Drawing;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraEditors;
using OBDETO.Localization;

namespace OBDETO.UI
{
    /// <summary>
    /// Asks for a password and closes with OK only when it equals the expected one; a wrong
    /// password leaves the dialog open with a warning, Cancel closes it.
    /// </summary>
    public class dlgCheckPassword : XtraForm
    {
        private readonly string Expected;
        private readonly TextEdit tePassword;
        private readonly LabelControl lblError;

        public dlgCheckPassword(string expectedPassword, string prompt, eLangs lang)
        {
            Expected = expectedPassword;
            Text = prompt;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 110);

            var lblPrompt = new LabelControl { Text = prompt, Location = new Point(10, 10) };
            tePassword = new TextEdit { Location = new Point(10, 30), Width = 300 };
            tePassword.Properties.UseSystemPasswordChar = true;
            lblError = new LabelControl { Location = new Point(10, 55), ForeColor = Color.Red, Visible = false, Text = "?" };
            var bOK = new SimpleButton { Text = T.OK.Get(lang, false), Location = new Point(150, 78), Width = 75 };
            var bCancel = new SimpleButton { Text = T.Cancel.Get(lang, false), Location = new Point(235, 78), Width = 75, DialogResult = DialogResult.Cancel };
            bOK.Click += bOK_Click;

            Controls.AddRange(new Control[] { lblPrompt, tePassword, lblError, bOK, bCancel });
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            if (tePassword.Text == Expected)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                lblError.Visible = true;
                tePassword.SelectAll();
                tePassword.Focus();
            }
        }
    }
}
