/*
 * Binds the generic journal base to change-log records. It names the well-known object, sets the
 * volume size and builds each fixed-size record slice through CM15ChangeLogRec.Create; the base
 * handles parsing, storage and table conversion.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs.Logs;

namespace OBDETO.CM15.Logs
{
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public class CM15ChangeLog : CM15JournalBase<CM15ChangeLogRec>
    {
        public const string ROOT_TAG = "ChangeLog";
        public CM15ChangeLog()
        {
        }

        public CM15ChangeLog(byte[] recArr, int objVer)
            : base(recArr, objVer)
        {
        }

        public override eWellknownObjects Wko { get { return eWellknownObjects.ChangeLog; } }

        /// <summary>
        /// 1 &lt;&lt; 20 is 1,048,576. The base hands this value to the journal-splitting call.
        /// </summary>
        public override long VolumeSize { get { return 1 << 20; } }

        public override CM15ChangeLogRec CreateRecord(byte[] bytes, int objVer)
        {
            return CM15ChangeLogRec.Create(bytes, objVer);
        }
    }
}
