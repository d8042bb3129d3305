/*
 * Records one malfunction event as an integer event code and shows it in a log table under the
 * event's name. FromStorage reads the code from one field of a split storage line, and ToStorage
 * writes it back through the base class overload. ToVisualTableRow lets the base class fill its
 * columns first, then sets the "Event" column. The name comes from the metabase's RC5
 * malfunction-event enum in the requested language.
 */
using System;
using System.Data;
using System.Xml;
using MellaVan.Data;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data.DAL;
using OBDETO.RC5.Enums;
using MellaVan.Data.Dto;
using System.Xml.Serialization;

namespace OBDETO.RC5.Logs
{
    [Serializable]
    public class RC5MalfunctionLogRec: RC5BaseLogRec
    {
        #region Public
        
        /// <summary>
        /// Тип события (аварии). См. ::malfEventTypes_LastVer
        /// </summary>
        [XmlAttribute("EventType")]
        public int iEventType { get; set; }

        [XmlIgnore]
        public malfEventTypes_LastVer EventType
        {
            // The cast is unchecked, so a code with no malfEventTypes_LastVer member still
            // converts and keeps its number.
            get { return (malfEventTypes_LastVer)this.iEventType; }
        }

        protected override eSysStructs GetRecStructType()
        {
            return eSysStructs.MalfunctionLogRec;
        }

        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer,
            Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            // The base call runs first, so the base columns are already set on the row before
            // "Event" is written.
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
            try
            {
                var row = this.GetRow(meta, lang);
                dr["Event"] = row.Event;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override bool FromStorage(string[] parts, int startIdx)
        {
            // A line with no field at startIdx leaves iEventType unchanged and reports false. With
            // a field present, int.Parse throws on non-numeric text.
            if (parts.Length > startIdx)
            {
                this.iEventType = int.Parse(parts[startIdx]);
                return true;
            }
            return false;
        }

        public override string ToStorage(string providerVer)
        {
            return this.ToStorage(providerVer, this.iEventType);
        }

        private RowRec GetRow(Metabase meta, eLangs lang)
        {
            var enumType = meta.GetSysEnum(eDevSeries.RC5, eSysEnums.MalfunctionEvent);
            var enumVal = enumType.GetValue((int)this.EventType, false);
            // When the metabase enum has no entry for the code, the name becomes a question mark
            // followed by the EventType value, so unknown events still show up.
            string eventName = (enumVal == null) ? 
                Helper.Fill("?{0}", this.EventType) : enumVal.Name.GetByLang(lang);

            var res = new RowRec(eventName);
            return res;
        }

        #endregion
        #region private

        /// <summary>
        /// Holds the display text GetRow builds for one record; its only field is the event name.
        /// </summary>
        private class RowRec
        {
            public RowRec(string @event)
            {
                this.Event = @event;
            }

            public string Event { get; set; }
        }
        
        #endregion
    }
}
