/*
 * Journal for fault profiles. The generic base gets CM15FaultProfileRec records, the fault profile
 * object id and, at 10 MiB, the largest volume size among these logs.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM15.Logs {
   [Serializable]
   [XmlRoot ("FaultProfile")]
   public class CM15FaultProfile : CM15JournalBase<CM15FaultProfileRec> {
      public const string ROOT_TAG = "FaultProfile";

      public CM15FaultProfile () { }
      public CM15FaultProfile (byte[] recArr, int objVer)
         : base (recArr, objVer) {
      }
      public override eWellknownObjects Wko { get { return eWellknownObjects.FaultProfile; } }
      public override long VolumeSize { get { return 10 * 1024*1024; } } // 10 Mbytes
      /// <summary>
      /// Each record's bytes are parsed by CM15FaultProfileRec.Create, which also receives the
      /// object version.
      /// </summary>
      public override CM15FaultProfileRec CreateRecord (byte[] bytes, int objVer) {
         return CM15FaultProfileRec.Create(bytes, objVer);
      }
   }
}
