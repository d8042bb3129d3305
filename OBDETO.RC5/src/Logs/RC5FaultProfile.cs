using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.RC5.Logs
{
    [Serializable]
    [XmlRoot(RC5FaultProfile.ROOT_TAG)]
    public class RC5FaultProfile : RC5JournalBase<RC5FaultProfileRec>
    {
        public const string ROOT_TAG = "FaultProfile";

        public override eWellknownObjects Wko { get { return eWellknownObjects.FaultProfile; } }
    }
}
