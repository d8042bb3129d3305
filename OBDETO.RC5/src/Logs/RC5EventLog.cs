using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.RC5.Logs
{
    [Serializable]
    [XmlRoot(RC5EventLog.ROOT_TAG)]
    public class RC5EventLog : RC5JournalBase<RC5EventLogRec>
    {
        public const string ROOT_TAG = "EventLog";

        public override eWellknownObjects Wko { get { return eWellknownObjects.EventLog; } }

        /// <summary>
        /// 2 * 1024 * 1024 bytes, as the other event logs.
        /// </summary>
        public override long VolumeSize { get { return 2 * 1024 * 1024; } }
    }
}
