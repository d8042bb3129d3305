/*
 * Binds the generic journal base to malfunction-log records. It reports the MalfunctionLog object,
 * a larger volume size and builds each record slice via CM15MalfLogRec.Create.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs.Logs;

namespace OBDETO.CM15.Logs
{
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public class CM15MalfunctionLog : CM15JournalBase<CM15MalfLogRec>
    {
        public const string ROOT_TAG = "MalfunctionLog";
        public CM15MalfunctionLog()
        {
        }

        public CM15MalfunctionLog(byte[] recArr, int objVer)
            : base(recArr, objVer)
        {
        }

        public override eWellknownObjects Wko { get { return eWellknownObjects.MalfunctionLog; } }

        /// <summary>
        /// 1 &lt;&lt; 21 is 2,097,152, twice the base default. SplitLastJournalIfNeeded forwards
        /// it.
        /// </summary>
        public override long VolumeSize { get { return 1 << 21; } }

        public override CM15MalfLogRec CreateRecord(byte[] bytes, int objVer)
        {
            return CM15MalfLogRec.Create(bytes, objVer);
        }
    }
}
