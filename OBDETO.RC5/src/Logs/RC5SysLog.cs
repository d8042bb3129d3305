using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.RC5.Logs
{
    [Serializable]
    [XmlRoot(RC5SysLog.ROOT_TAG)]
    public class RC5SysLog : RC5JournalBase<RC5SysLogRec>
    {
        public const string ROOT_TAG = "SysLog";

        public override eWellknownObjects Wko { get { return eWellknownObjects.SysJournalSysLog; } }
    }
}
