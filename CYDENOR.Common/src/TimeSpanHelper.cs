using System;
using System.Globalization;

namespace CYDENOR.Common
{
    /// <summary>
    /// A time span edited as a date-time value: the span is the ticks counted from DateTime.MinValue,
    /// so days beyond the time of day come from the date part.
    /// </summary>
    public static class TimeSpanHelper
    {
        public static TimeSpan FromDateTime(DateTime dt)
        {
            return new TimeSpan(dt.Ticks);
        }

        /// <summary>The date-time that holds the span: DateTime.MinValue plus the span's ticks.</summary>
        public static DateTime ToDateTime(this TimeSpan ts)
        {
            return new DateTime(ts.Ticks);
        }

        /// <summary>Text of a span ("[-][d.]hh:mm[:ss]") as the date-time that holds it.</summary>
        public static DateTime ToDateTime(string text)
        {
            return ToDateTime(Parse(text));
        }

        /// <summary>
        /// A span written as "[-][d.]hh:mm[:ss[.fff]]" (invariant culture, surrounding blanks
        /// ignored); empty text is a zero span.
        /// </summary>
        public static TimeSpan Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return TimeSpan.Zero;
            return TimeSpan.Parse(text.Trim(), CultureInfo.InvariantCulture);
        }
    }
}
