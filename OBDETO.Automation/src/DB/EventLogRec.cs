/*
 * Wraps one event-log row. The base class feeds each column through SetProp, which keeps Event and
 * Info and passes every other column to the base.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using MellaVan.Data.DAL;

namespace OBDETO.Automation.DB
{
    public sealed class EventLogRec:LogRecBase
    {
        internal EventLogRec(DataRow row)
            : base(row)
        { }

        public string Event { get; private set; }

        public string Info { get; private set; }

        protected override void SetProp(string column, object value)
        {
            switch (column)
            { 
                // A value that is not a string, for example a DB null, leaves the property null.
                case "Event": Event = value as string; return;
                case "Info": Info = value as string; return;
            }
            base.SetProp(column, value);
        }

        public override string ToString()
        {
            // For example, 'Start'(14:05:09.120).
            return Helper.Fill("'{0}'({1})", Event, Time.ToString("HH:mm:ss.fff"));
        }
    }
}
