using System;
using System.Globalization;

namespace CYDENOR.Common
{
    // Members that 022 OBDETO.UI (its duration editor) calls.
    public static partial class TimeSpanHelper
    {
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
