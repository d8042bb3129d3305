/*
 * Binds CM15EnergyMeterChangeLogRec records to the generic journal base. It supplies the object
 * id, a volume size and a parser that turns each record's bytes into a record object.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM15.Logs {
   [Serializable]
   [XmlRoot ("EnergyMeterChangeLog")]
   public class CM15EnergyMeterChangeLog : CM15JournalBase<CM15EnergyMeterChangeLogRec> {
      /// <summary>
      /// Kept equal to the XmlRoot name so that this constant and the serialized root element
      /// agree.
      /// </summary>
      public const string ROOT_TAG = "EnergyMeterChangeLog";

      public CM15EnergyMeterChangeLog () { }
      public CM15EnergyMeterChangeLog (byte[] recArr, int objVer)
         : base(recArr, objVer) {
      }
      public override eWellknownObjects Wko { get { return eWellknownObjects.EnergyMeterChangeLog; } }
      public override long VolumeSize { get { return 1 * 1024 * 1024; } } // 1 Mbytes
      public override CM15EnergyMeterChangeLogRec CreateRecord (byte[] bytes, int objVer) {
         return CM15EnergyMeterChangeLogRec.Create (bytes, objVer);
      }
   }
}
