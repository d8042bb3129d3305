using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.RC5.Logs
{
    [Serializable]
    [XmlRoot(RC5MalfunctionLog.ROOT_TAG)]
    public class RC5MalfunctionLog : RC5JournalBase<RC5MalfunctionLogRec>
    {
        public const string ROOT_TAG = "MalfunctionLog";

        public override eWellknownObjects Wko { get { return eWellknownObjects.DiagnosticLog; } }
    }
}
