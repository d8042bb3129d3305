using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.RC5.Logs
{
    [Serializable]
    [XmlRoot(RC5SysCounters.ROOT_TAG)]
    public class RC5SysCounters : RC5JournalBase<RC5SysCounterRec>
    {
        public const string ROOT_TAG = "SysCounters";

        public override eWellknownObjects Wko { get { return eWellknownObjects.SysJournalCounters; } }
    }
}
