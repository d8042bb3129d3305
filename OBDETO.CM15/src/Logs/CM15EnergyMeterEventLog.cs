/*
 * Follows the same pattern for energy meter event records. The generic journal base receives this
 * type's object id, a 2 MiB volume size and the event record parser.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM15.Logs {
   [Serializable]
   [XmlRoot ("EnergyMeterEventLog")]
   public class CM15EnergyMeterEventLog : CM15JournalBase<CM15EnergyMeterEventLogRec> {
      public const string ROOT_TAG = "EnergyMeterEventLog";

      public CM15EnergyMeterEventLog () { }
      public CM15EnergyMeterEventLog (byte[] recArr, int objVer)
         : base(recArr, objVer) {
      }
      public override eWellknownObjects Wko { get { return eWellknownObjects.EnergyMeterEventLog; } }
      public override long VolumeSize { get { return 2 * 1024 * 1024; } } // 2 Mbytes
      /// <summary>
      /// Parsing is passed to the record type's static Create, with the object version forwarded
      /// unchanged.
      /// </summary>
      public override CM15EnergyMeterEventLogRec CreateRecord (byte[] bytes, int objVer) {
         return CM15EnergyMeterEventLogRec.Create (bytes, objVer);
      }
   }
}
