using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace OBDETO.UI
{
    /// <summary>
    /// Error window: the message, and the exception's details (type, message, stack, inner
    /// exceptions) in a read-only box below it.
    /// </summary>
    public class frmError : XtraForm
    {
        private readonly LabelControl lblMessage;
        private readonly MemoEdit meDetails;
        private readonly SimpleButton bOK;

        public frmError(string message, Exception ex)
        {
            Text = "Error";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(560, 320);
            MinimizeBox = false;
            MaximizeBox = false;

            lblMessage = new LabelControl { Dock = DockStyle.Top, AutoSize = false, Height = 48, Padding = new Padding(8), Text = message ?? (ex == null ? "" : ex.Message) };
            meDetails = new MemoEdit { Dock = DockStyle.Fill, Text = ex == null ? "" : ex.ToString() };
            meDetails.Properties.ReadOnly = true;
            bOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            meDetails.Visible = ex != null;

            Controls.Add(meDetails);
            Controls.Add(bOK);
            Controls.Add(lblMessage);
            AcceptButton = bOK;
        }

        /// <summary>Shows the error modally.</summary>
        public static void ShowError(string message, Exception ex = null)
        {
            using (frmError frm = new frmError(message, ex))
                frm.ShowDialog();
        }
    }
}
