/*
 * Binds the generic journal base to comms-log records. It supplies the well-known object, a volume
 * size and a factory that turns each record slice into a CM15CommsLogRec; all storage and
 * conversion logic stays in the base.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs.Logs;

namespace OBDETO.CM15.Logs
{
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public class CM15CommsLog : CM15JournalBase<CM15CommsLogRec>
    {
        public const string ROOT_TAG = "CommsLog";

        public CM15CommsLog()
        {
        }

        public CM15CommsLog(byte[] recArr, int objVer)
            : base(recArr, objVer)
        {
        }

        public override eWellknownObjects Wko { get { return eWellknownObjects.CommsLog; } }

        /// <summary>
        /// 1 &lt;&lt; 20 is 1,048,576, the same as the base default. SplitLastJournalIfNeeded
        /// passes it on.
        /// </summary>
        public override long VolumeSize { get { return 1 << 20; } }

        public override CM15CommsLogRec CreateRecord(byte[] bytes, int objVer)
        {
            return CM15CommsLogRec.Create(bytes, objVer);
        }
    }
}
