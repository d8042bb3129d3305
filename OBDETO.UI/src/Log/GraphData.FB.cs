/*
 * Holds one fault record: an id, a recloser id, start and end times, and a row count.
 */
using System;
using CYDENOR.Common;

namespace OBDETO.UI.Log
{
    class FaultInfo
    {
        public int Id { get; set; }
        public int RecloserId { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public int RowCount { get; set; }
    }
}
