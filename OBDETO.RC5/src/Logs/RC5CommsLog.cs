using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.RC5.Logs
{
    [Serializable]
    [XmlRoot(RC5CommsLog.ROOT_TAG)]
    public class RC5CommsLog : RC5JournalBase<RC5CommsLogRec>
    {
        public const string ROOT_TAG = "CommsLog";

        public override eWellknownObjects Wko { get { return eWellknownObjects.comlog; } }
    }
}
