using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.Localization;
using OBDETO.UI.Base;

namespace OBDETO.UI
{
    /// <summary>
    /// Asks for a new name. OK is accepted only when the validator passes the name; otherwise its
    /// message is shown under the box and the dialog stays open.
    /// </summary>
    public class dlgRename : XtraForm
    {
        private readonly ValidateNameDelegate fValidator;
        private readonly string fNodeId;
        private readonly string fParentId;
        private readonly eDevSeries? fSeries;
        private readonly TextEdit teName;
        private readonly Label lHint;

        public dlgRename(string name, eLangs lang, ValidateNameDelegate validator, string nodeId, string parentId, eDevSeries? series,
            TDict caption = null, TDict label = null)
        {
            fValidator = validator;
            fNodeId = nodeId;
            fParentId = parentId;
            fSeries = series;

            Text = (caption ?? T.Name).Get(lang);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 110);

            var lName = new Label { Text = (label ?? T.Name).Get(lang), Location = new Point(10, 10), AutoSize = true };
            teName = new TextEdit { Location = new Point(10, 30), Width = 300, Text = name, Name = "teName" };
            lHint = new Label { Location = new Point(10, 55), Size = new Size(300, 18), ForeColor = Color.Red };
            var bOK = new SimpleButton { Text = T.OK.Get(lang), Location = new Point(150, 78), Size = new Size(75, 23), Name = "bOK" };
            var bCancel = new SimpleButton { Text = T.Cancel.Get(lang), Location = new Point(235, 78), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            bOK.Click += bOK_Click;
            Controls.AddRange(new Control[] { lName, teName, lHint, bOK, bCancel });
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        /// <summary>The name typed in, trimmed.</summary>
        public string GetResult()
        {
            return (teName.Text ?? "").Trim();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            string errMsg = null;
            if (fValidator != null && !fValidator(GetResult(), fNodeId, fParentId, fSeries, out errMsg))
            {
                lHint.Text = errMsg;
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
