/*
 * Turns one raw device event-log record into an event code plus a list of tagged values, saves and
 * restores it as text, and renders it as a row of a display table. Create chooses one of three
 * binary layouts from the buffer size, reads every attributed field the layout version allows, and
 * stores each as a CM15Val tagged with DS and DP. The typed properties read those values back by
 * DP, and only entries with DS 0 are read. For display, GetRow takes the event name and priority
 * from the metabase message list, then adds zone text and formatted values chosen by the message's
 * info kind. ToVisualTableRow expects the cache made by CreateCacheObjForVisualTableConvertion,
 * which also answers whether a matching oscillogram exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using Helper = CYDENOR.Common.Helper;
using EventLog = OBDETO.CM15.Structs.Logs.EventLog;
using StrBase = OBDETO.CM15.Structs.Logs.EventLog.IEventLogRec;
using eDP = OBDETO.CM15.Structs.Logs.EventLog.eEventLogParam;
using eInfo = OBDETO.CM15.Structs.Logs.EventLog.eEventLogInfo;

namespace OBDETO.CM15.Logs
{
    /// <summary>
    /// Values are held as one tagged array, not as fixed fields, so one class covers all three
    /// record layouts.
    /// </summary>
    [Serializable]
    public class CM15EventLogRec : CM15BaseLogRec
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize records.
        /// </summary>
        public CM15EventLogRec() { }

        public CM15EventLogRec(ILogRec rec, int objVer) : base(rec, objVer)
        {
        }

        /// <summary>
        /// The raw event code is kept as an int so it serializes as an XML attribute; Event gives
        /// the typed view.
        /// </summary>
        [XmlAttribute("Event")]
        public int iEvent { get; set; }

        /// <summary>
        /// Each element carries its DS and DP tags, and the getters below find values by those tags
        /// rather than by position.
        /// </summary>
        [XmlArray("Vals"), XmlArrayItem("i")]
        public CM15Val[] Vals { get; set; }

        internal EventLog.eEventLogMsg Event
        {
            get { return (EventLog.eEventLogMsg)iEvent; }
        }

        /// <summary>
        /// The top bit of the shared byte is the oscillogram flag and the low seven bits are StSD;
        /// for 0x85, HasOsc is true and StSD is 5.
        /// </summary>
        public bool HasOsc
        {
            get { return (GetParamByte(eDP.StSD_HasOscillogram) & 0x80) > 0; }
        }

        public byte StSD
        {
            get { return (byte)(GetParamByte(eDP.StSD_HasOscillogram) & 0x7F); }
        }

        public byte NArc
        {
            get { return GetParamByte(eDP.NArc); }
        }

        public byte NumbF
        {
            get { return GetParamByte(eDP.NumbF); }
        }

        public byte NZon
        {
            get { return GetParamByte(eDP.NZon); }
        }

        /// <summary>
        /// Like every getter here, this returns 0 when the value is missing, so a missing value
        /// looks the same as a real zero.
        /// </summary>
        public double Ia_max
        {
            get { return GetParamDouble(eDP.Ia_max); }
        }

        public double Ib_max
        {
            get { return GetParamDouble(eDP.Ib_max); }
        }

        public double Ic_max
        {
            get { return GetParamDouble(eDP.Ic_max); }
        }

        public double I2max
        {
            get { return GetParamDouble(eDP.I2max); }
        }

        public double In_max
        {
            get { return GetParamDouble(eDP.In_max); }
        }

        public double U0max
        {
            get { return GetParamDouble(eDP.U0max); }
        }

        public double U2max
        {
            get { return GetParamDouble(eDP.U2max); }
        }

        public double U1max
        {
            get { return GetParamDouble(eDP.U1max); }
        }

        public double Pmax
        {
            get { return GetParamDouble(eDP.Pmax); }
        }

        public double U1min
        {
            get { return GetParamDouble(eDP.U1min); }
        }

        public double Fmin
        {
            get { return GetParamDouble(eDP.Fmin); }
        }

        public double I1min
        {
            get { return GetParamDouble(eDP.I1min); }
        }

        public double Fmax
        {
            get { return GetParamDouble(eDP.Fmax); }
        }

        public double An_max
        {
            get { return GetParamDouble(eDP.An_max); }
        }

        /// <summary>
        /// Returns the first entry with DS 0 and a matching DP. Convert.ToByte throws
        /// OverflowException if the stored int lies outside 0..255.
        /// </summary>
        private byte GetParamByte(eDP paramId)
        {
            if (Vals != null)
            {
                var val = Vals.FirstOrDefault(o => o.DS == 0 && o.DP == (int)paramId);
                if (val != null)
                    return Convert.ToByte(val.AsInt);
            }
            return 0;
        }

        /// <summary>
        /// Same lookup as GetParamByte but without narrowing; it returns 0 when Vals is null or no
        /// entry matches.
        /// </summary>
        private double GetParamDouble(eDP paramId)
        {
            if (Vals != null)
            {
                var val = Vals.FirstOrDefault(o => o.DS == 0 && o.DP == (int)paramId);
                if (val != null)
                    return val.AsDouble;
            }
            return 0;
        }

        /// <summary>
        /// The byte length alone identifies the layout version. A size that matches none of the
        /// three gives -1, and Create then returns null.
        /// </summary>
        public static int GetObjVer(int sizeBytes)
        {
            if (sizeBytes == (int)EventLog.EventLogRec_v1.SIZE)
                return 1;
            if (sizeBytes == (int)EventLog.EventLogRec_v2.SIZE)
                return 2;
            if (sizeBytes == (int)EventLog.EventLogRec_v3.SIZE)
                return 3;
            return -1;
        }

        /// <summary>
        /// A negative objVer means "derive from buffer length". An explicit version is used as
        /// given, whatever the buffer length.
        /// </summary>
        public static CM15EventLogRec Create(byte[] buffer, int objVer = -1)
        {
            if (objVer < 0)
                objVer = GetObjVer(buffer.Length);
            StrBase rec;
            if (objVer == 1)
                rec = Helper.ByteArrayToStructure<EventLog.EventLogRec_v1>(buffer);
            else if (objVer == 2)
                rec = Helper.ByteArrayToStructure<EventLog.EventLogRec_v2>(buffer);
            else if (objVer == 3)
                rec = Helper.ByteArrayToStructure<EventLog.EventLogRec_v3>(buffer);
            else
                return null;
            var res = new CM15EventLogRec(rec, objVer);
            res.iEvent = rec.Event;
            var vList = new List<CM15Val>();
            // Each entry pairs a field attribute (VerMin, DS, DP) with the property it describes
            // on the decoded struct.
            foreach (var dpAttr in GetDataPoints(rec.GetType()))
            {
                var attr = dpAttr.Key;
                var pInfo = dpAttr.Value;
                // Fields added in later layouts are skipped for older records, so Vals only holds
                // data the buffer really had.
                if (attr.VerMin <= objVer)
                {
                    CM15Val val = null;
                    // float stays float, byte is widened to int, and int is kept. Any other
                    // property type throws, so a new struct field of another type needs a branch
                    // here.
                    if (pInfo.PropertyType == typeof(float))
                        val = new CM15Val((float)pInfo.GetValue(rec, null));
                    else if (pInfo.PropertyType == typeof(byte))
                        val = new CM15Val(Convert.ToInt32((byte)pInfo.GetValue(rec, null)));
                    else if (pInfo.PropertyType == typeof(int))
                        val = new CM15Val((int)pInfo.GetValue(rec, null));
                    else
                        throw new Exception("Unknown EventLogRec property type");
                    val.DS = (ushort)attr.DS;
                    val.DP = (ushort)attr.DP;
                    vList.Add(val);
                }
            }
            res.Vals = vList.ToArray();
            return res;
        }

        /// <summary>
        /// parts[startIdx] is the event code and the parts after it hold the values. Returns false
        /// when the event part is missing. int.Parse throws on text that is not a number. Vals
        /// keeps its earlier contents when no value parts follow.
        /// </summary>
        protected override bool FromStorage(string[] parts, int startIdx)
        {
            if (parts.Length > startIdx)
            {
                iEvent = int.Parse(parts[startIdx]);
                if (parts.Length > startIdx + 1)
                {
                    Vals = RCValArrayFromStorage(parts, startIdx + 1);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the event code before the values, the same order FromStorage reads them in.
        /// </summary>
        public override String ToStorage()
        {
            return ToStorage(iEvent,
                Vals);
        }

        protected override eSysStructs GetRecStructType()
        {
            return eSysStructs.EventLogRec;
        }

        public override LogRecCache CreateCacheObjForVisualTableConvertion(int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, IWellknownObjectStorage[] reclosers)
        {
            return new EventLogRecCache(reclosers, rcType, fwVer, lang, devMode, buildType);
        }

        /// <summary>
        /// The base fills the shared columns first. Any failure while resolving the event columns
        /// goes to HandleRowError instead of stopping the table build.
        /// </summary>
        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
            try
            {
                var rec = GetRow(rcType, meta, lang, devMode);
                dr["Event"] = rec.Event;
                dr["Info"] = rec.Info;
                dr["Priority"] = rec.Priority;
                dr["Osc"] = (cache as EventLogRecCache).OscExists(Gn, Time);
            }
            catch (Exception x)
            {
                HandleRowError(x, dr, devMode);
            }
        }

        /// <summary>
        /// Returns null, with msg null, when no message list exists. An unknown code, or a message
        /// whose Param is -2, gets a name made from "?{0}" and the code, and msg falls back to
        /// message 0 so priority and info come from that entry.
        /// </summary>
        private static string GetEventName(int eventCode, Metabase meta, eLangs lang, out Msg msg)
        {
            msg = null;
            var msgList = meta.GetMsgList(eDevSeries.AC, eWellknownObjects.EventLog);
            if (msgList == null)
                return null;
            msg = msgList.GetMessage(eventCode);
            string res = "";
            if (msg == null || msg.Param == -2)
            {
                res = Helper.Fill("?{0}", eventCode);
                msg = msgList.GetMessage(0);
            }
            else
                res = msg.MsgVal.Name.GetByLang(lang);
            return res;
        }

        public static string GetEventName(int eventCode, Metabase meta, eLangs lang)
        {
            Msg msg;
            return GetEventName(eventCode, meta, lang, out msg);
        }

        /// <summary>
        /// Returns null when no message was resolved, including when the message-0 fallback is also
        /// missing.
        /// </summary>
        private RowRec GetRow(int rcType, Metabase meta, eLangs lang, bool devMode)
        {
            Msg msg;
            var name = GetEventName(iEvent, meta, lang, out msg);
            if (msg == null)
                return null;
            var res = new RowRec(name, msg.Priority);
            // Since && binds tighter than ||, this selects codes inside either range: the
            // Q1SC..Q24SC events or the RC1..RC4 events.
            if (Event >= EventLog.eEventLogMsg.Q1SC && Event <= EventLog.eEventLogMsg.Q24SC ||
                Event >= EventLog.eEventLogMsg.RC1 && Event <= EventLog.eEventLogMsg.RC4)
            {
                // Value 13 of the ProtectionZone enum is used as a format string, and the zone
                // name is put into it.
                string zoneEnumName = meta.GetSysEnumValName(eDevSeries.AC, eSysEnums.ProtectionZone, 13, lang, true);
                // Zone text is only produced for zone numbers 1 to 15, and Info stays null
                // otherwise.
                if (NZon > 0 && NZon <= 15)
                {
                    var sZoneNum = meta.GetSysEnumValName(eDevSeries.AC, eSysEnums.Zone, NZon, lang, true);
                    res.Info = Helper.Fill(zoneEnumName, sZoneNum);
                }
            }
            // Concatenation with a null string adds nothing, so Info is unchanged when
            // GetAdditionalInfo returns null.
            if (Vals != null && Vals.Length > 0 && msg.InfoVal != null)
                res.Info += GetAdditionalInfo(msg,
                    (eCM15RecloserType)rcType,
                    meta, lang);
            return res;
        }

        /// <summary>
        /// The message's InfoVal gives both the localized format and the info kind, and the kind
        /// decides which measured values fill the format. Returns null when the format is missing
        /// for the language, the kind is not listed, or a MainProt2 kind belongs to a non-distance
        /// recloser.
        /// </summary>
        private string GetAdditionalInfo(Msg msg, eCM15RecloserType recloserType, Metabase meta, eLangs lang)
        {
            string format = msg.InfoVal.Name.GetByLang(lang);
            if (format == null)
                return null;

            switch ((eInfo)msg.InfoVal.Value)
            {
                case eInfo.MTZ_Lv1: return Helper.Fill(format, Ia_max, Ib_max, Ic_max);
                case eInfo.ZPN_1:
                    return Helper.Fill(format, Ia_max, Ib_max, Ic_max, In_max, I2max, U0max, U2max, U1min, Fmin);
                case eInfo.APV_Step:
                    // Only the low seven bits of NArc are used as the reclose-cycle step index.
                    int narc = NArc & 0x7F;
                    var sNArc = meta.GetSysEnumValName(eDevSeries.AC, eSysEnums.APVCycleStep, narc, lang);
                    if (sNArc != null)
                        return Helper.Fill(format, NumbF, sNArc);
                    return Helper.Fill("Unknown Arc pos={0}", narc);
                case eInfo.F_Imin: return Helper.Fill(format, In_max);
                case eInfo.U_Min1: return Helper.Fill(format, U1min);
                case eInfo.U_Max1: return Helper.Fill(format, U1max);
                case eInfo.U_Min2: return Helper.Fill(format, U2max, U1min);
                case eInfo.MainProt:
                case eInfo.MTZ_Lv2:
                case eInfo.MTZ_Lv3:
                    return Helper.Fill(format, NZon);
                case eInfo.Freq_Lv1: return Helper.Fill(format, Fmin);
                case eInfo.Freq_Max: return Helper.Fill(format, Pmax);
                case eInfo.U_Razn_1: return Helper.Fill(format, U0max);
                case eInfo.U_Razn_2: return Helper.Fill(format, I2max, I1min);
                case eInfo.U0_U1_3: return Helper.Fill(format, U0max, U1min);
                case eInfo.Freq_Max1: return Helper.Fill(format, Fmax);
                case eInfo.U_Max1_Max2_F: return Helper.Fill(format, U2max, U1max, Fmax);
                case eInfo.I0_U0_3: return Helper.Fill(format, In_max, U0max, An_max);
                case eInfo.ZPN_4: return Helper.Fill(format, Ia_max, Ib_max, Ic_max, In_max);
                case eInfo.MainInput:
                    // Here NumbF is used as an Interface enum index, not as a count.
                    var nmInput = meta.GetSysEnumValName(eDevSeries.AC, eSysEnums.Interface, NumbF, lang);
                    if (nmInput != null)
                        return Helper.Fill(format, nmInput);
                    return Helper.Fill("Unknown interface={0}", NumbF);
                case eInfo.MainProt2:
                    // The SD state is only meaningful for reclosers with Distance functionality;
                    // for others the switch breaks and the method returns null.
                    if (CM15Helper.GetFunctionality(recloserType) == eCMFunctionality.Distance)
                    {
                        var nmMP2 = meta.GetSysEnumValName(eDevSeries.AC, eSysEnums.State, StSD, lang);
                        if (nmMP2 != null)
                            return Helper.Fill(format, nmMP2).Trim();
                        return Helper.Fill("Unknown state of SD={0}", StSD);
                    }
                    break;
                case eInfo.MainProt2_ExtInfo:
                    if (CM15Helper.GetFunctionality(recloserType) == eCMFunctionality.Distance)
                    {
                        var nmMP2_ExtInfo = meta.GetSysEnumValName(eDevSeries.AC, eSysEnums.State, StSD, lang);
                        if (nmMP2_ExtInfo != null)
                            return Helper.Fill(format, nmMP2_ExtInfo + ";", Ia_max, Ib_max, Ic_max, In_max).Trim();
                        return Helper.Fill("Unknown state of SD={0}", StSD);
                    }
                    break;
                case eInfo.Power_Max: return Helper.Fill(format, Pmax);
                case eInfo.F2: return Helper.Fill(format, Fmax);
                case eInfo.SD1: return Helper.Fill(format, StSD);
            }

            return null;
        }

        /// <summary>
        /// Holds the resolved display fields. Event and Priority are fixed when it is built, and
        /// Info is filled in afterwards.
        /// </summary>
        class RowRec
        {
            public readonly string Event;
            public readonly eMsgPriority Priority;

            public RowRec(string @event, eMsgPriority priority)
            {
                Event = @event;
                Priority = priority;
            }

            public string Info { get; set; }
        }

        /// <summary>
        /// Gathers the latest oscillogram journal of every recloser into one CM15OscLog so each
        /// event row can be checked against it.
        /// </summary>
        class EventLogRecCache : LogRecCache
        {
            CM15OscLog _oscLog;

            public EventLogRecCache(IWellknownObjectStorage[] reclosers, int rcType, Version fwVer, eLangs lang, bool devMode, eBuildTypes buildType) :
                base(null, rcType, fwVer, lang, devMode, buildType, GetTimeZoneOffset(reclosers))
            {
                // With no reclosers, _oscLog stays null and OscExists always returns false.
                if (reclosers != null)
                {
                    _oscLog = new CM15OscLog();
                    foreach (var rec in reclosers)
                    {
                        string fn = rec.GetLastJournalPath(eWellknownObjects.OsciLog);
                        // A recloser with no journal path, or whose file does not exist, is
                        // skipped.
                        if (!Helper.IsEmpty(fn) && File.Exists(fn))
                            _oscLog.LoadFromStorage(fn, null, true);
                    }
                }
            }

            /// <summary>
            /// A match needs the same event-log number and exactly the same timestamp; the
            /// oscillogram records are scanned on every call.
            /// </summary>
            public bool OscExists(uint Gn, DateTime time)
            {
                if (_oscLog != null && _oscLog.RecordCount > 0)
                {
                    return _oscLog.Records.Any(o => o.EventLogGn == Gn && o.Time == time);
                }
                return false;
            }
        }

        /// <summary>
        /// Pack = 1 removes padding, so the layout is byte-exact: 12 floats and 8 bytes make 56
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct DBG_SDP_ADD
        {
            public float RRinv1;
            public float RRinv2;
            public float RRinv3;
            public float XXinv1;
            public float XXinv2;
            public float XXinv3;
            public float RRev1;
            public float RRev2;
            public float RRev3;
            public float XXev1;
            public float XXev2;
            public float XXev3;
            public byte fault1;
            public byte fault2;
            public byte fault3;
            public byte Tarph1;
            public byte Acceleration;
            public byte faultEF;
            public byte Nefp;
            public byte dbg_SDP_version;
        }
    }
}
