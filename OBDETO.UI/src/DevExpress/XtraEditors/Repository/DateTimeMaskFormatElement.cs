/*
 * Three mask format elements let a DevExpress date-time mask edit a duration that is stored in a
 * DateTime, one component each: days, hours or minutes. Each one reads its component by turning
 * the DateTime into a TimeSpan with TimeSpanHelper. It gives DateTimeNumericRangeElementEditor2
 * that value along with the same component of the minimum and maximum spans. On commit it builds a
 * new TimeSpan from the entered number and turns it back into a DateTime.
 */
using DevExpress.XtraEditors.Mask;
using System;
using System.Globalization;
using CYDENOR.Common;

namespace DevExpress.XtraEditors.Repository
{
    public class DateTimeMaskFormatElement_Dxxx : DateTimeNumericRangeFormatElementEditable
    {
        private readonly int Min;
        private readonly int Max;

        public DateTimeMaskFormatElement_Dxxx(string mask, DateTimeFormatInfo dateTimeFormatInfo, TimeSpan minValue, TimeSpan maxValue)
            : base(mask, dateTimeFormatInfo, DateTimePart.Time)
        {
            Min = minValue.Days;
            Max = maxValue.Days;
        }

        public override DateTimeElementEditor CreateElementEditor(DateTime editedDateTime)
        {
            return new DateTimeNumericRangeElementEditor2(GetDays(editedDateTime), Min, Max);
        }

        public override DateTime ApplyElement(int result, DateTime editedDateTime)
        {
            int sign = result < 0 ? -1 : 1;
            // A negative day count also negates the hour and minute, so those parts point the same
            // way as the days; e.g. result -2 at 03:15:20 gives TimeSpan(-2, -3, -15, 20). Seconds
            // are passed unchanged.
            TimeSpan ts = new TimeSpan(result, sign * editedDateTime.Hour, sign * editedDateTime.Minute, editedDateTime.Second);
            return ts.ToDateTime();
        }

        public override string Format(DateTime formattedDateTime)
        {
            int val = GetDays(formattedDateTime);
            // Formatting goes through the same class that edits the value, with the same bounds.
            return DateTimeNumericRangeElementEditor2.GetDisplayText(val, Min, Max);
        }

        protected int GetDays(DateTime dt)
        {
            return TimeSpanHelper.FromDateTime(dt).Days;
        }
    }

    public class DateTimeMaskFormatElement_Hxxx : DateTimeNumericRangeFormatElementEditable
    {
        private readonly int Min;
        private readonly int Max;

        public DateTimeMaskFormatElement_Hxxx(string mask, DateTimeFormatInfo dateTimeFormatInfo, TimeSpan minValue, TimeSpan maxValue)
            : base(mask, dateTimeFormatInfo, DateTimePart.Time)
        {
            // Only the hours component is kept, not total hours: a maximum of 2 days 5 hours gives
            // Max 5.
            Min = minValue.Hours;
            Max = maxValue.Hours;
        }

        public override DateTimeElementEditor CreateElementEditor(DateTime editedDateTime)
        {
            return new DateTimeNumericRangeElementEditor2(GetHours(editedDateTime), Min, Max);
        }

        public override DateTime ApplyElement(int result, DateTime editedDateTime)
        {
            int sign = result < 0 ? -1 : 1;
            // The entered hours are combined with the edited minute and second, which are negated
            // together when the hours are negative; the days of the edited value are not passed
            // on.
            TimeSpan ts = new TimeSpan(result, sign * editedDateTime.Minute, sign * editedDateTime.Second);
            return ts.ToDateTime();
        }

        public override string Format(DateTime formattedDateTime)
        {
            int val = GetHours(formattedDateTime);
            return DateTimeNumericRangeElementEditor2.GetDisplayText(val, Min, Max);
        }

        protected int GetHours(DateTime dt)
        {
            return TimeSpanHelper.FromDateTime(dt).Hours;
        }
    }

    public class DateTimeMaskFormatElement_Minxxx : DateTimeNumericRangeFormatElementEditable
    {
        private readonly int Min;
        private readonly int Max;

        public DateTimeMaskFormatElement_Minxxx(string mask, DateTimeFormatInfo dateTimeFormatInfo, TimeSpan minValue, TimeSpan maxValue)
            : base(mask, dateTimeFormatInfo, DateTimePart.Time)
        {
            Min = minValue.Minutes;
            Max = maxValue.Minutes;
        }

        public override DateTimeElementEditor CreateElementEditor(DateTime editedDateTime)
        {
            return new DateTimeNumericRangeElementEditor2(GetMinutes(editedDateTime), Min, Max);
        }

        public override DateTime ApplyElement(int result, DateTime editedDateTime)
        {
            int sign = result < 0 ? -1 : 1;
            // The edited hour and second surround the entered minutes and are negated together
            // when the minutes are negative; e.g. result 40 at 02:10:30 gives 02:40:30.
            TimeSpan ts = new TimeSpan(sign * editedDateTime.Hour, result, sign * editedDateTime.Second);
            return ts.ToDateTime();
        }

        public override string Format(DateTime formattedDateTime)
        {
            int val = GetMinutes(formattedDateTime);
            return DateTimeNumericRangeElementEditor2.GetDisplayText(val, Min, Max);
        }

        protected int GetMinutes(DateTime dt)
        {
            return TimeSpanHelper.FromDateTime(dt).Minutes;
        }
    }
}
