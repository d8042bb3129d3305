using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.RC5.Logs
{
    [Serializable]
    [XmlRoot(RC5ChangeLog.ROOT_TAG)]
    public class RC5ChangeLog : RC5JournalBase<RC5ChangeLogRec>
    {
        public const string ROOT_TAG = "ChangeLog";

        public override eWellknownObjects Wko { get { return eWellknownObjects.ChangeLog; } }
    }
}
