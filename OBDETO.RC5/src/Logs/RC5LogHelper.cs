using System;
using System.Collections.Generic;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;

namespace OBDETO.RC5.Logs
{
    public static class RC5LogHelper
    {
        private static readonly Dictionary<eWellknownObjects, Type> Journals = new Dictionary<eWellknownObjects, Type>
        {
            { eWellknownObjects.EventLog, typeof(RC5EventLog) },
            { eWellknownObjects.ChangeLog, typeof(RC5ChangeLog) },
            { eWellknownObjects.DiagnosticLog, typeof(RC5MalfunctionLog) },
            { eWellknownObjects.FaultProfile, typeof(RC5FaultProfile) },
            { eWellknownObjects.LoadProfileLog, typeof(RC5LoadProfile) },
            { eWellknownObjects.comlog, typeof(RC5CommsLog) },
            { eWellknownObjects.OscLog, typeof(RC5OscLog) },
            { eWellknownObjects.SysJournalSysLog, typeof(RC5SysLog) },
            { eWellknownObjects.SysJournalCounters, typeof(RC5SysCounters) },
        };

        /// <summary>
        /// The journal class of an RC5 log; throws for a log RC5 has no journal class for.
        /// </summary>
        public static Type GetJournalClass(eWellknownObjects logType)
        {
            Type res;
            if (!Journals.TryGetValue(logType, out res))
                throw new NotSupportedException(Helper.Fill("RC5 has no journal {0}", logType));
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
