using System;
using System.Drawing;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Localization;
using OBDETO.UI;

namespace VeltaRio.Forms
{
    /// <summary>
    /// A small dialog of caption and field rows with OK and Cancel buttons. OK closes the dialog
    /// only when ValidateInput accepts what was entered; Enter is OK and Esc is Cancel.
    /// </summary>
    public class frmDialogBase : LocalizedForm
    {
        protected readonly TableLayoutPanel tblFields = new TableLayoutPanel();
        protected readonly Button bOK = new Button();
        protected readonly Button bCancel = new Button();
        protected readonly ErrorProvider errors = new ErrorProvider();

        public frmDialogBase()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 200);

            // The rows keep their own heights at the top; the dialog's spare room stays below them.
            tblFields.Dock = DockStyle.Top;
            tblFields.AutoSize = true;
            tblFields.Padding = new Padding(8);
            tblFields.ColumnCount = 2;
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tblFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            var pnlButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 38, Padding = new Padding(4) };
            bCancel.DialogResult = DialogResult.Cancel;
            bOK.Click += bOK_Click;
            pnlButtons.Controls.Add(bCancel);
            pnlButtons.Controls.Add(bOK);

            Controls.Add(tblFields);
            Controls.Add(pnlButtons);
            AcceptButton = bOK;
            CancelButton = bCancel;
            errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            ResumeLayout();

            LocalizeButtons(Lang);
        }

        /// <summary>
        /// Adds a row: the caption on the left and the field, stretched, on the right.
        /// </summary>
        protected T AddField<T>(Label caption, T field) where T : Control
        {
            int row = tblFields.RowCount++;
            tblFields.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            caption.AutoSize = true;
            caption.Anchor = AnchorStyles.Left;
            field.Dock = DockStyle.Fill;
            tblFields.Controls.Add(caption, 0, row);
            tblFields.Controls.Add(field, 1, row);
            return field;
        }

        /// <summary>
        /// Checks what was entered; a false answer keeps the dialog open. Errors are shown next to
        /// their fields through the error provider.
        /// </summary>
        protected virtual bool ValidateInput()
        {
            return true;
        }

        protected void LocalizeButtons(eLangs lang)
        {
            bOK.Text = T.OK.Get(lang);
            bCancel.Text = T.Cancel.Get(lang);
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            errors.Clear();
            if (ValidateInput())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
