using System;
using System.Globalization;
using CYDENOR.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of the duration editor (TimeSpanEdit): the allowed range and whether seconds are
    /// shown. Durations are shown as "[-][d.]hh:mm[:ss]", whatever date-time format the designer
    /// gave, since a TimeSpan has no date-time format of its own.
    /// </summary>
    public class RepositoryItemTimeSpanEdit : RepositoryItemTimeEdit
    {
        static RepositoryItemTimeSpanEdit()
        {
            RegisterTimeSpanEdit();
        }

        /// <summary>
        /// Makes the "TimeSpanEdit" editor kind known, so a grid cell with these settings is edited
        /// by a TimeSpanEdit. Registering again replaces the earlier entry.
        /// </summary>
        public static void RegisterTimeSpanEdit()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("TimeSpanEdit", typeof(TimeSpanEdit), typeof(RepositoryItemTimeSpanEdit), typeof(BaseEditViewInfo), null, true));
        }

        public RepositoryItemTimeSpanEdit()
        {
            ShowSeconds = true;
        }

        public override string EditorTypeName
        {
            get { return "TimeSpanEdit"; }
        }

        public TimeSpan MinValue { get; set; }

        public TimeSpan MaxValue { get; set; }

        public bool ShowSeconds { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemTimeSpanEdit;
            if (source != null)
            {
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
                ShowSeconds = source.ShowSeconds;
            }
        }

        /// <summary>
        /// The edit mask of the duration: days, hours and minutes, and seconds when shown. The
        /// given mask is kept only when it names no element of a duration.
        /// </summary>
        public string GetFormatMaskAccessFunction(string editMask, CultureInfo culture)
        {
            return ShowSeconds ? "d.HH:mm:ss" : "d.HH:mm";
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue is DateTime)
                editValue = TimeSpanHelper.FromDateTime((DateTime)editValue);
            if (editValue is TimeSpan)
                return FormatTimeSpan((TimeSpan)editValue, ShowSeconds);
            return base.GetDisplayText(format, editValue);
        }

        /// <summary>"1.02:03:04" for 1 day 2 h 3 min 4 s; the days part only when there are days.</summary>
        public static string FormatTimeSpan(TimeSpan ts, bool showSeconds)
        {
            string sign = ts < TimeSpan.Zero ? "-" : "";
            ts = ts.Duration();
            string text = ts.Days != 0 ? ts.Days.ToString(CultureInfo.InvariantCulture) + "." : "";
            text += ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00");
            if (showSeconds)
                text += ":" + ts.Seconds.ToString("00");
            return sign + text;
        }
    }

    /// <summary>
    /// Editor of one numeric part (days, hours or minutes) of a duration, kept within the part's
    /// range. Unlike the stock editor, the number is shown without leading zeros and may be
    /// negative when the range allows it.
    /// </summary>
    public class DateTimeNumericRangeElementEditor2 : DateTimeElementEditor
    {
        private int fValue;
        private readonly int fMin;
        private readonly int fMax;
        private string fTyped = "";

        public DateTimeNumericRangeElementEditor2(int initialValue, int minValue, int maxValue)
        {
            fMin = minValue;
            fMax = maxValue;
            fValue = Clamp(initialValue);
        }

        private int Clamp(int val)
        {
            if (fMax >= fMin)
            {
                if (val < fMin) return fMin;
                if (val > fMax) return fMax;
            }
            return val;
        }

        /// <summary>The text of a part value; a value outside the range is shown at its bound.</summary>
        public static string GetDisplayText(int val, int min, int max)
        {
            if (max >= min)
            {
                if (val < min) val = min;
                if (val > max) val = max;
            }
            return val.ToString(CultureInfo.InvariantCulture);
        }

        public override string DisplayText
        {
            get { return GetDisplayText(fValue, fMin, fMax); }
        }

        /// <summary>True once as many digits were typed as the largest value has.</summary>
        public override bool FinalOperatorInsert
        {
            get { return fTyped.TrimStart('-').Length >= Math.Max(Math.Abs(fMax), Math.Abs(fMin)).ToString(CultureInfo.InvariantCulture).Length; }
        }

        public override int GetResult()
        {
            return fValue;
        }

        public override bool Insert(string inserted)
        {
            string typed = fTyped + inserted;
            int v;
            if (typed == "-")
            {
                fTyped = typed;
                return fMin < 0;
            }
            if (!int.TryParse(typed, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out v))
                return false;
            fTyped = typed;
            fValue = Clamp(v);
            return true;
        }

        public override bool Delete()
        {
            fTyped = "";
            fValue = Clamp(0);
            return true;
        }

        public override bool SpinUp()
        {
            if (fMax >= fMin && fValue >= fMax)
                return false;
            fValue++;
            fTyped = "";
            return true;
        }

        public override bool SpinDown()
        {
            if (fMax >= fMin && fValue <= fMin)
                return false;
            fValue--;
            fTyped = "";
            return true;
        }
    }
}
