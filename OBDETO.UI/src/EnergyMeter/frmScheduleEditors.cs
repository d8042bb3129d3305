using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OBDETO.Data;
using OBDETO.Localization;

namespace OBDETO.UI.EnergyMeter
{
    /// <summary>Frame of the tariff schedule item dialogs: the editors above, OK and Cancel below.</summary>
    public class frmScheduleItemEditorBase : XtraForm
    {
        protected readonly TableLayoutPanel Panel;
        protected readonly eLangs Lang;

        protected frmScheduleItemEditorBase(string caption, eLangs lang)
        {
            Lang = lang;
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            Icon = Properties.DesignerResourceReader.CreateBlankIcon();
            ClientSize = new Size(380, 300);

            Panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(6) };
            Panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            Panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            var bCancel = new SimpleButton { Text = T.Cancel.Get(lang, false), DialogResult = DialogResult.Cancel, Width = 80 };
            var bOK = new SimpleButton { Text = T.OK.Get(lang, false), Width = 80 };
            bOK.Click += (s, e) =>
            {
                string error = Validate_();
                if (error != null)
                {
                    XtraMessageBox.Show(error, T.Error.Get(lang, false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            };
            buttons.Controls.Add(bCancel);
            buttons.Controls.Add(bOK);
            Controls.Add(Panel);
            Controls.Add(buttons);
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        protected T AddRow<T>(string caption, T edit) where T : Control
        {
            Panel.Controls.Add(new LabelControl { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            edit.Dock = DockStyle.Fill;
            Panel.Controls.Add(edit);
            return edit;
        }

        /// <summary>Text of what is wrong in the entered values, or null when they can be taken</summary>
        protected virtual string Validate_()
        {
            return null;
        }

        protected static ImageComboBoxEdit CreateSelector(IEnumerable<ICATariffScheduleItem> items, int? selectedId)
        {
            var edit = new ImageComboBoxEdit();
            foreach (var item in items ?? new ICATariffScheduleItem[0])
                edit.Properties.Items.Add(new ImageComboBoxItem(Helper.IsEmpty(item.Name) ? "#" + item.Id : item.Name, item.Id, -1));
            if (selectedId != null)
                edit.EditValue = selectedId.Value;
            return edit;
        }
    }

    /// <summary>
    /// Daily tariff schedule: its name and the switch times, one line "HH:mm tariff" each
    /// (records in time order; a tariff from 1 to the meter's tariff count).
    /// </summary>
    public class frmDailyScheduleEditor : frmScheduleItemEditorBase
    {
        private readonly CADailySchedule Value;
        private readonly int TariffCount;
        private readonly string TimeFormat;
        private readonly TextEdit teName;
        private readonly MemoEdit meRecords;

        public frmDailyScheduleEditor(CADailySchedule value, int tariffCount, string timeFormat, int nameMaxLen, eLangs lang)
            : base(value == null || Helper.IsEmpty(value.Name) ? "Daily schedule" : value.Name, lang)
        {
            Value = value ?? new CADailySchedule();
            TariffCount = tariffCount;
            TimeFormat = timeFormat;
            teName = AddRow(T.Name.Get(lang, false), new TextEdit());
            teName.Properties.MaxLength = nameMaxLen;
            teName.Text = Value.Name;
            meRecords = AddRow("", new MemoEdit { Height = 180 });
            meRecords.Text = string.Join(Environment.NewLine, (Value.Records ?? new CADailyScheduleRec[0])
                .Select(o => o.Start.ToString(timeFormat, CultureInfo.InvariantCulture) + " " + o.Tariff).ToArray());
        }

        private List<CADailyScheduleRec> ParseRecords(out string error)
        {
            error = null;
            var recs = new List<CADailyScheduleRec>();
            foreach (string line in meRecords.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split(new[] { ' ', '\t', ';' }, StringSplitOptions.RemoveEmptyEntries);
                DateTime time;
                int tariff;
                if (parts.Length != 2
                    || !DateTime.TryParseExact(parts[0], TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time)
                    || !int.TryParse(parts[1], out tariff) || tariff < 1 || tariff > TariffCount)
                {
                    error = line;
                    return null;
                }
                recs.Add(new CADailyScheduleRec(CADailySchedule.CreateTime(time.Hour, time.Minute), tariff));
            }
            return recs.OrderBy(o => o.Start).ToList();
        }

        protected override string Validate_()
        {
            string error;
            ParseRecords(out error);
            return error;
        }

        public CADailySchedule GetResult()
        {
            string error;
            var result = Value.Clone();
            result.Name = teName.Text;
            result.Records = ParseRecords(out error).ToArray();
            return result;
        }
    }

    /// <summary>Season of the tariff schedule: its name, start date and weekly schedule.</summary>
    public class frmSeasonalScheduleEditor : frmScheduleItemEditorBase
    {
        private readonly CASeasonalSchedule Value;
        private readonly TextEdit teName;
        private readonly DateEdit deDate;
        private readonly ImageComboBoxEdit icbWeekly;

        public frmSeasonalScheduleEditor(CASeasonalSchedule value, CATariffSchedule parent, string dateFormat, int nameMaxLen, eLangs lang)
            : base(value == null || Helper.IsEmpty(value.Name) ? "Season" : value.Name, lang)
        {
            Value = value ?? new CASeasonalSchedule();
            teName = AddRow(T.Name.Get(lang, false), new TextEdit());
            teName.Properties.MaxLength = nameMaxLen;
            teName.Text = Value.Name;
            deDate = AddRow("", new DateEdit());
            deDate.Properties.Mask.EditMask = dateFormat;
            deDate.DateTime = Value.Date == DateTime.MinValue ? DateTime.Today : Value.Date;
            icbWeekly = AddRow("", CreateSelector(parent == null ? null : parent.WeeklySchedules, Value.WeeklyScheduleId));
        }

        protected override string Validate_()
        {
            return icbWeekly.EditValue is int ? null : T.Error.Get(Lang, false);
        }

        public CASeasonalSchedule GetResult()
        {
            var result = Value.Clone();
            result.Name = teName.Text;
            result.Date = deDate.DateTime;
            result.WeeklyScheduleId = (int)icbWeekly.EditValue;
            return result;
        }
    }

    /// <summary>Special day of the tariff schedule: its day and month and the daily schedule used.</summary>
    public class frmSpecialDayEditor : frmScheduleItemEditorBase
    {
        private readonly CASpecialDay Value;
        private readonly DateEdit deDate;
        private readonly ImageComboBoxEdit icbDaily;

        public frmSpecialDayEditor(CASpecialDay value, CATariffSchedule parent, string dateFormat, eLangs lang)
            : base("Special day", lang)
        {
            Value = value ?? new CASpecialDay();
            deDate = AddRow("", new DateEdit());
            deDate.Properties.Mask.EditMask = dateFormat;
            deDate.DateTime = Value.Month >= 1 && Value.Month <= 12 && Value.Day >= 1 ? new DateTime(2000, Value.Month, Math.Min(Value.Day, DateTime.DaysInMonth(2000, Value.Month))) : DateTime.Today;
            icbDaily = AddRow("", CreateSelector(parent == null ? null : parent.DailySchedules, Value.DailyScheduleId));
        }

        protected override string Validate_()
        {
            return icbDaily.EditValue is int ? null : T.Error.Get(Lang, false);
        }

        public CASpecialDay GetResult()
        {
            return new CASpecialDay(Value.Id, deDate.DateTime.Day, deDate.DateTime.Month, (int)icbDaily.EditValue) { Position = Value.Position };
        }
    }
}
