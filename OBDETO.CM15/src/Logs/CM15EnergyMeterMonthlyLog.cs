/*
 * Journal for monthly energy meter records. Apart from its record type, object id and root tag, it
 * matches the energy meter log, including the 5 MiB volume size.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM15.Logs {
   [Serializable]
   [XmlRoot ("EnergyMeterMonthlyLog")]
   public class CM15EnergyMeterMonthlyLog : CM15JournalBase<CM15EnergyMeterMonthlyLogRec> {
      public const string ROOT_TAG = "EnergyMeterMonthlyLog";

      public CM15EnergyMeterMonthlyLog () { }
      /// <summary>
      /// Hands the raw record array and the object version to the base constructor unchanged.
      /// </summary>
      public CM15EnergyMeterMonthlyLog (byte[] recArr, int objVer)
         : base(recArr, objVer) {
      }
      public override eWellknownObjects Wko { get { return eWellknownObjects.EnergyMeterMonthlyLog; } }
      public override long VolumeSize { get { return 5 * 1024 * 1024; } } // 5 Mbytes
      public override CM15EnergyMeterMonthlyLogRec CreateRecord (byte[] bytes, int objVer) {
         return CM15EnergyMeterMonthlyLogRec.Create(bytes, objVer);
      }
   }
}
