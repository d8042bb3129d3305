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
    /// One event log record: the event type (eventLogTypes_LastVer) and the values the device
    /// attached to it.
    /// </summary>
    [Serializable]
    public class RC5EventLogRec : RC5BaseLogRec
    {
        [XmlAttribute("EventType")]
        public int iEventType { get; set; }

        [XmlIgnore]
        public eventLogTypes_LastVer EventType
        {
            get { return (eventLogTypes_LastVer)this.iEventType; }
        }

        [XmlArray("Values"), XmlArrayItem("i")]
        public RC5Val[] Vals { get; set; }

        protected override eSysStructs GetRecStructType()
        {
            return eSysStructs.EventLogRec;
        }

        /// <summary>
        /// Event name from the metabase enum of RC5 events; "?" and the code when it has none.
        /// </summary>
        public string GetEventName(Metabase meta, eLangs lang)
        {
            var enumType = meta.GetSysEnum(eDevSeries.RC5, eSysEnums.rsysSgrEventLog);
            var enumVal = enumType == null ? null : enumType.GetValue(this.iEventType, false);
            return enumVal == null ? Helper.Fill("?{0}", this.EventType) : enumVal.Name.GetByLang(lang);
        }

        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer,
            Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
            dr["Event"] = GetEventName(meta, lang);
        }

        protected override bool FromStorage(string[] parts, int startIdx)
        {
            if (parts.Length > startIdx)
            {
                this.iEventType = int.Parse(parts[startIdx]);
                this.Vals = RCValArrayFromStorage(parts, startIdx + 1);
                return true;
            }
            return false;
        }

        public override string ToStorage(string providerVer)
        {
            return this.ToStorage(providerVer, this.iEventType, this.Vals ?? new RC5Val[0]);
        }
    }
}
