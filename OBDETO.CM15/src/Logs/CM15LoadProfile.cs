using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs.Logs;

namespace OBDETO.CM15.Logs
{
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public class CM15LoadProfile : CM15JournalBase<CM15LoadProfileRec>
    {
        /// <summary>
        /// The XmlRoot above uses this name, so XML built from this class has a LoadProfile root
        /// element.
        /// </summary>
        public const string ROOT_TAG = "LoadProfile";
        public CM15LoadProfile()
        {
        }

        public CM15LoadProfile(byte[] recArr, int objVer)
            : base(recArr, objVer)
        {
        }

        public override eWellknownObjects Wko { get { return eWellknownObjects.LoadProfile; } }

        /// <summary>
        /// 20 &lt;&lt; 20 is 20,971,520, twenty times the change-log and comms-log value. It goes
        /// to the base's journal-splitting call.
        /// </summary>
        public override long VolumeSize { get { return 20 << 20; } }

        public override CM15LoadProfileRec CreateRecord(byte[] bytes, int objVer)
        {
            return CM15LoadProfileRec.Create(bytes, objVer);
        }
    }
}
