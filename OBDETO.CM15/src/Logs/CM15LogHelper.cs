using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;

namespace OBDETO.CM15.Logs
{
    public static class CM15LogHelper
    {
        private static readonly Dictionary<eWellknownObjects, Type> Journals = new Type[]
        {
            typeof(CM15EventLog), typeof(CM15ChangeLog), typeof(CM15CommsLog), typeof(CM15MalfunctionLog),
            typeof(CM15FaultProfile), typeof(CM15LoadProfile), typeof(CM15OscLog), typeof(CM15EnergyMeterLog),
            typeof(CM15EnergyMeterEventLog), typeof(CM15EnergyMeterChangeLog), typeof(CM15EnergyMeterMonthlyLog),
        }.ToDictionary(t => ((IJournal)Activator.CreateInstance(t)).Wko);

        /// <summary>
        /// The journal class of a CM15 log; throws for a log CM15 has no journal class for.
        /// </summary>
        public static Type GetJournalClass(eWellknownObjects logType)
        {
            Type res;
            if (!Journals.TryGetValue(logType, out res))
                throw new NotSupportedException(Helper.Fill("CM15 has no journal {0}", logType));
            return res;
        }

        public static IJournal CreateJournal(eWellknownObjects logType, RecloserNode recloser)
        {
            var journal = (IJournal)Activator.CreateInstance(GetJournalClass(logType));
            journal.Reclosers = new IWellknownObjectStorage[] { recloser };
            return journal;
        }
    }
}
