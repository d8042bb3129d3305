/*
 * Wires CM15EnergyMeterLogRec into the generic journal base. It gives the base its own object id,
 * a 5 MiB volume size and the matching record parser.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM15.Logs {
   [Serializable]
   [XmlRoot ("EnergyMeterLog")]
   public class CM15EnergyMeterLog : CM15JournalBase<CM15EnergyMeterLogRec> {
      public const string ROOT_TAG = "EnergyMeterLog";

      /// <summary>
      /// XmlSerializer needs a public parameterless constructor to rebuild this type.
      /// </summary>
      public CM15EnergyMeterLog () { }
      public CM15EnergyMeterLog (byte[] recArr, int objVer)
         : base(recArr, objVer) {
      }
      public override eWellknownObjects Wko { get { return eWellknownObjects.EnergyMeterLog; } }
      public override long VolumeSize { get { return 5 * 1024 * 1024; } } // 5 Mbytes
      public override CM15EnergyMeterLogRec CreateRecord (byte[] bytes, int objVer) {
         return CM15EnergyMeterLogRec.Create (bytes, objVer);
      }
   }
}
