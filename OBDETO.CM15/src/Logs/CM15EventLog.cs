/*
 * Plugs CM15EventLogRec into the generic journal base with the event log object id, a 2 MiB volume
 * size and the event record parser.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM15.Logs {
   [Serializable]
   [XmlRoot ("EventLog")]
   public class CM15EventLog : CM15JournalBase<CM15EventLogRec> {
      public const string ROOT_TAG = "EventLog";

      public CM15EventLog () { }
      public CM15EventLog (byte[] recArr, int objVer)
         : base (recArr, objVer) {
      }
      public override eWellknownObjects Wko { get { return eWellknownObjects.EventLog; } }
      /// <summary>
      /// Returned as long: 2 * 1024 * 1024 gives 2,097,152 bytes.
      /// </summary>
      public override long VolumeSize { get { return 2 * 1024*1024; } } // 2 Mbytes
      public override CM15EventLogRec CreateRecord (byte[] bytes, int objVer) {
         return CM15EventLogRec.Create(bytes, objVer);
      }
   }
}
