/*
 * Represents one malfunction log record of the CM15 device series. It is built either from a raw
 * byte buffer through a versioned struct, or from split storage text, and is then rendered into a
 * display table row. Create picks the struct layout from the buffer size and copies Event, Param
 * and Type into XML-serializable properties. ToVisualTableRow looks the event up in the metabase
 * message list and, when that message declares a parameter, formats extra detail from Param.
 * ToStorage and FromStorage round-trip the three integers, with Type optional on read.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs.Logs;
using OBDETO.CM15.Structs.Logs.MalfunctionLog;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MFLog = OBDETO.CM15.Structs.Logs.MalfunctionLog;

namespace OBDETO.CM15.Logs
{
    /// <summary>
    /// CM15 Malfunction log record.
    /// </summary>
    [Serializable]
    public sealed class CM15MalfLogRec : CM15BaseLogRec
    {
        /// <summary>
        /// Parameterless ctor.
        /// </summary>
        public CM15MalfLogRec() { }

        /// <summary>
        /// Used only by Create, which hands the raw struct and its version to the base class.
        /// </summary>
        private CM15MalfLogRec(ILogRec rec, int objVer) : base(rec, objVer) { }

        /// <summary>
        /// Object deserialization helper.
        /// </summary>
        [XmlAttribute("Event")]
        public int iEvent { get; set; }
        /// <summary>
        /// Plain cast of the stored number, so a code missing from the enum stays an undeclared
        /// enum value rather than failing.
        /// </summary>
        [XmlIgnore]
        internal MFLog.eMalfLogEvent Event => (MFLog.eMalfLogEvent)iEvent;
        [XmlAttribute("Param")]
        public int Param { get; set; }

        [XmlAttribute("Type")]
        public int Type { get; set; }

        /// <summary>
        /// Returns the record version by its size in bytes.
        /// </summary>
        public static int GetObjVer(int sizeBytes)
        {
            // Only one layout is known, so any other size yields -1 and makes Create return null.
            if (sizeBytes == MalfLogRec_v1.SIZE) return 1;
            return -1;
        }

        /// <summary>
        /// Static object ctor.
        /// </summary>
        public static CM15MalfLogRec Create(byte[] buffer, int objVer = -1)
        {
            // A negative version means detect it from the length; a buffer exactly
            // MalfLogRec_v1.SIZE bytes long gives version 1.
            if (objVer < 0)
                objVer = GetObjVer(buffer.Length);

            IMalfLogRec recMalf;
            if (objVer == 1)
                recMalf = Helper.ByteArrayToStructure<MalfLogRec_v1>(buffer);
            else
                return null;

            // The struct must also implement ILogRec, otherwise this cast throws
            // InvalidCastException.
            var ret = new CM15MalfLogRec((ILogRec)recMalf, objVer)
            {
                iEvent = recMalf.Event,
                Param = recMalf.Param,
                Type = recMalf.Type
            };

            return ret;
        }

        /// <see cref="CM15BaseLogRec.GetRecStructType"/>
        protected override eSysStructs GetRecStructType() => eSysStructs.CM15LogRecMalfunction;

        /// <see cref="CM15BaseLogRec.ToVisualTableRow"/>
        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            // The base fills the common columns first; failures in this record's own columns go to
            // HandleRowError rather than propagating.
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
            try
            {
                var rw = GetRow(meta, lang);
                dr["Event"] = rw.Event;
                dr["Priority"] = rw.Priority;
            }
            catch (Exception x)
            {
                HandleRowError(x, dr, devMode);
            }
        }

        class RowRec
        {
            public readonly string Event;
            public readonly eMsgPriority Priority;
            public RowRec(string eventName, eMsgPriority priority = eMsgPriority.None)
            {
                Event = eventName;
                Priority = priority;
            }
        }

        /// <summary>
        /// An event code missing from the list gives "?" plus the number, e.g. iEvent 42 shows
        /// "?42" with priority None. A known message's localized name is used as is, or as a format
        /// string when the message's Param is above zero.
        /// </summary>
        RowRec GetRow(Metabase meta, eLangs lang)
        {
            var msgLst = meta.GetMsgList(eDevSeries.Cm15x, eWellknownObjects.MalfunctionLog);
            if (msgLst is null)
                return null;

            RowRec ret = null;
            var msg = msgLst.GetMessage(iEvent);
            if (msg is null)
                ret = new RowRec(Helper.Fill("?{0}", iEvent));
            else
            {
                var sEventName = msg.MsgVal.Name.GetByLang(lang, false);
                var msgHr = sEventName;
                if (msg.Param > 0)
                    msgHr = GetAdditionalInfo(sEventName, meta, lang);
                ret = new RowRec(msgHr, msg.Priority);
            }

            return ret;
        }

        /// <summary>
        /// fmt is the localized event name used as a format pattern; events not handled below
        /// return an empty string, leaving the event column blank.
        /// </summary>
        string GetAdditionalInfo(string fmt, Metabase meta, eLangs lang)
        {
            switch (Event)
            {
                case MFLog.eMalfLogEvent.ManSet:
                case MFLog.eMalfLogEvent.ManUnset:
                    // Shows the party name for Param, falling back to "?" plus the number when the
                    // enum has no name for it.
                    if (!(meta.GetSysEnumValName(eDevSeries.Cm15x, eSysEnums.MalfunctionLogEventPartyId, Param, lang, false) is string src))
                        src = Helper.Fill("?{0}", Param);

                    return Helper.Fill(fmt, src);

                case MFLog.eMalfLogEvent.ModbusWrongAddr:
                case MFLog.eMalfLogEvent.ModbusWrongParamVal:
                case MFLog.eMalfLogEvent.ModbusSizeExceeds:
                case MFLog.eMalfLogEvent.Watchdog:
                    // Values outside 1..31 are shown as 0, e.g. Param 40 fills the pattern with 0.
                    if(Param >= 1 && Param <= 31)
                        return Helper.Fill(fmt, Param);
                    else
                        return Helper.Fill(fmt, 0);

                case MFLog.eMalfLogEvent.IntTemperature:
                    return Helper.Fill(fmt, Param);

                case MFLog.eMalfLogEvent.S2000BadEventsOnProto:
                case MFLog.eMalfLogEvent.S2000BadEventsOnProtoRs485:
                    if(!(meta.GetSysEnumValName(eDevSeries.Cm15x, eSysEnums.MalfunctionLogReceiveByteErrReason, Param, lang, false) is string reason))
                        reason = Helper.Fill("?{0}", Param);

                    return Helper.Fill(fmt, reason);

                case MFLog.eMalfLogEvent.S2000DetMissing:
                case MFLog.eMalfLogEvent.S2000DetNotSupported:
                    if (!(meta.GetSysEnumValName(eDevSeries.Cm15x, eSysEnums.MalfunctionLogS2000DetEventState, Param, lang, false) is string state))
                        state = Helper.Fill("?{0}", Param);

                    return Helper.Fill(fmt, state);

                default:
                    return String.Empty;
            }
        }

        /// <see cref="BaseLogRec.FromStorage"/>
        protected override bool FromStorage(string[] parts, int startIdx)
        {
            // At least two fields from startIdx are required; with startIdx 1 and parts
            // ["x","5","3"], Event becomes 5, Param 3 and Type is left unchanged. int.Parse throws
            // on non-numeric text.
            if (parts.Length > startIdx + 1)
            {
                iEvent = int.Parse(parts[startIdx]);
                Param = int.Parse(parts[startIdx + 1]);
                if (parts.Length > startIdx + 2)
                    Type = int.Parse(parts[startIdx + 2]);
                return true;
            }
            return false;
        }
        
        /// <see cref="BaseLogRec.ToStorage"/>
        public override string ToStorage() => ToStorage(iEvent, Param, Type);
    }
}
