/*
 * Table of oscillogram rows on the generic journal base that overrides only the object id, so its
 * other members come from the base.
 */
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;


namespace OBDETO.CM15.Logs {
   public class CM15OscTable : CM15JournalBase<CM15OscillogramRow> {

      public override eWellknownObjects Wko { get { return eWellknownObjects.ARM_OSC; } }

      public CM15OscTable () { }
   }
}
