using System;
using System.Data;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.RC5.Enums;
using MellaVan.Data;

namespace OBDETO.RC5.Logs
{
    /// <summary>
    /// One comms log record: the comms event (eventLogCommsTypes_LastVer) and the values attached
    /// to it, stored like the other RC5 records.
    /// </summary>
    [Serializable]
    public class RC5CommsLogRec : RC5BaseLogRec
    {
        [XmlAttribute("EventType")]
        public int iEventType { get; set; }

        [XmlIgnore]
        public eventLogCommsTypes_LastVer EventType
        {
            get { return (eventLogCommsTypes_LastVer)iEventType; }
        }

        [XmlArray("Vals"), XmlArrayItem("i")]
        public RC5Val[] Vals { get; set; }

        protected override eSysStructs GetRecStructType()
        {
            return eSysStructs.ComLogRec;
        }

        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
            try
            {
                if (dr.Table.Columns.Contains("Event"))
                    dr["Event"] = EventType.ToString();
                RC5LoadProfileRec.ValsToRow(Vals, dr, meta, lang, cache);
            }
            catch (Exception ex)
            {
                HandleRowError(ex, dr, devMode);
            }
        }

        protected override bool FromStorage(string[] parts, int startIdx)
        {
            if (parts.Length > startIdx)
            {
                iEventType = int.Parse(parts[startIdx]);
                Vals = RCValArrayFromStorage(parts, startIdx + 1);
                return true;
            }
            return false;
        }

        public override string ToStorage(string providerVer)
        {
            return ToStorage(providerVer, iEventType, Vals ?? new RC5Val[0]);
        }
    }
}
