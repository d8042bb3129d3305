/*
 * Read-only record of a date-range kind with its starting row id and an optional end row id; only
 * this assembly can create one.
 */
using System;

namespace OBDETO.Data
{
    public class DateRangeInfo
    {
        internal DateRangeInfo(eDateRange type, int startRowId, int? endRowId=null)
        {
            Type = type;
            StartRowId = startRowId;
            EndRowId = endRowId;
        }

        public eDateRange Type { get; private set; }
        public int StartRowId { get; private set; }
        public int? EndRowId { get; private set; }
    }
}
