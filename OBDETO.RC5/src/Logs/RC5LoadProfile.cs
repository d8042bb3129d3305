using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.RC5.Logs
{
    [Serializable]
    [XmlRoot(RC5LoadProfile.ROOT_TAG)]
    public class RC5LoadProfile : RC5JournalBase<RC5LoadProfileRec>
    {
        public const string ROOT_TAG = "LoadProfile";

        public override eWellknownObjects Wko { get { return eWellknownObjects.LoadProfileLog; } }
    }
}
