using System;

namespace CYDENOR.Common
{
    /// <summary>
    /// A time span edited as a date-time value: the span is the ticks counted from DateTime.MinValue,
    /// so days beyond the time of day come from the date part.
    /// </summary>
    public static partial class TimeSpanHelper
    {
        public static TimeSpan FromDateTime(DateTime dt)
        {
            return new TimeSpan(dt.Ticks);
        }
    }
}
