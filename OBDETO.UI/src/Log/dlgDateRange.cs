using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.Localization;

namespace OBDETO.UI
{
    /// <summary>
    /// Asks for the period of a journal: a start and an end date and time. OK is taken only when
    /// the start is not after the end.
    /// </summary>
    public class dlgDateRange : XtraForm
    {
        private readonly DateTimePicker dtStart;
        private readonly DateTimePicker dtEnd;

        public dlgDateRange(eLangs lang, DateTime? startDate, DateTime? endDate)
        {
            Text = T.Date.Get(lang);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 110);

            var now = DateTime.Now;
            dtStart = new DateTimePicker { Location = new Point(10, 10), Width = 280, Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm:ss", Name = "dtStart",
                Value = startDate ?? now.Date.AddDays(-7) };
            dtEnd = new DateTimePicker { Location = new Point(10, 40), Width = 280, Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm:ss", Name = "dtEnd",
                Value = endDate ?? now };
            var bOK = new SimpleButton { Text = "OK", Location = new Point(130, 76), Size = new Size(75, 24), Name = "bOK" };
            var bCancel = new SimpleButton { Text = T.Cancel.Get(lang), Location = new Point(215, 76), Size = new Size(75, 24), DialogResult = DialogResult.Cancel };
            bOK.Click += (s, e) =>
            {
                if (dtStart.Value > dtEnd.Value)
                    return;
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.AddRange(new Control[] { dtStart, dtEnd, bOK, bCancel });
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        public DateTime? StartDate { get { return dtStart.Value; } }
        public DateTime? EndDate { get { return dtEnd.Value; } }
    }
}
