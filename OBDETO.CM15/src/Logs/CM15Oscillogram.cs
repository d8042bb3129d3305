/*
 * Builds an oscillogram log record from a raw device buffer in one of two layouts, stores it as a
 * delimited string, fills a display table row and exports it to COMTRADE. Create picks the layout
 * by objVer. The version-1 path scans fixed-size records twice: Create_v1 reads header,
 * identification and end data, then ParseRows_v1 reads the sample rows. The version-2 path reads a
 * structure already split by ParsedOsc_v2 and looks up alarm data by sample offset. Both paths
 * build rows through CreateRow and set TimeRecEnd from the last row's sample time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Xml.Serialization;

using MellaVan.Data;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs.Osc;
using OBDETO.Localization;
using OBDETO.Data.Nodes;

namespace OBDETO.CM15.Logs
{
    [Serializable]
    public class CM15Oscillogram : CM15BaseLogRec, IOscillogram
    {
        #region public properties
        /// <summary>
        /// Serialized under the attribute name "EventLogId", not the property name.
        /// </summary>
        [XmlAttribute("EventLogId")]
        public uint EventLogGn { get; set; }

        [XmlAttribute("EventLogCode")]
        public int EventCode { get; set; }

        /// <summary>
        /// Not serialized and not assigned in this class; the table row takes its event name from
        /// EventCode instead.
        /// </summary>
        [XmlIgnore()]
        public string Event { get; set; }

        [XmlAttribute("TimeRecStart")]
        public DateTime TimeRecStart { get; set; }

        [XmlAttribute("TimeRecEnd")]
        public DateTime TimeRecEnd { get; set; }

        /// <summary>
        /// Computed on the first read after both times are set, then cached in fDurationMs, so
        /// later changes to the times do not update it. Example: start 10:00:00.000 and end
        /// 10:00:01.250 give 1250. While either time is still MinValue it returns -1 and tries
        /// again on the next read.
        /// </summary>
        [XmlIgnore()]
        public int DurationMs
        {
            get
            {
                if (fDurationMs < 0 && TimeRecStart != DateTime.MinValue && TimeRecEnd != DateTime.MinValue)
                {
                    TimeSpan ts = TimeRecEnd - TimeRecStart;
                    fDurationMs = (int)ts.TotalMilliseconds;
                }

                return fDurationMs;
            }
        }

        [XmlAttribute("SampleRate")]
        public int SampleRate { get; set; }

        [XmlAttribute("RatedFreq")]
        public int RatedFreq { get; set; }

        [XmlArray("Rows"), XmlArrayItem("r")]
        public CM15OscillogramRow[] Rows { get; set; }
        #endregion

        #region overrides of CM15BaseLogRec
        protected override eSysStructs GetRecStructType()
        {
            return eSysStructs.OSC;
        }

        /// <summary>
        /// The six fields are written in the same order that FromStorage reads them back, so both
        /// methods must change together.
        /// </summary>
        public override string ToStorage()
        {
            return ToStorage(EventLogGn, EventCode, TimeRecStart, TimeRecEnd, SampleRate, RatedFreq);
        }

        protected override bool FromStorage(string[] parts, int startIdx)
        {
            // Needs at least startIdx + 6 parts; with startIdx 3 the array must hold 9 or more.
            // Text that is not numeric makes Parse throw instead of returning false.
            if (parts.Length <= (startIdx + 5))
            {
                return false;
            }

            EventLogGn = uint.Parse(parts[startIdx++]);
            EventCode = Int32.Parse(parts[startIdx++]);
            TimeRecStart = DateTimeFromStorage(parts[startIdx++]);
            TimeRecEnd = DateTimeFromStorage(parts[startIdx++]);
            SampleRate = Int32.Parse(parts[startIdx++]);
            RatedFreq = Int32.Parse(parts[startIdx++]);

            return true;
        }

        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);

            // Id is written here only outside dev mode; in dev mode the column keeps whatever the
            // base call put in it.
            if (!devMode)
            {
                dr["Id"] = Id;
            }

            dr["EventLogId"] = EventLogGn;
            dr["Event"] = CM15EventLogRec.GetEventName(EventCode, meta, lang);
            dr["DurationMs"] = DurationMs;
            dr["SampleRate"] = SampleRate;
            dr["RatedFreq"] = RatedFreq;
            // Every oscillogram row is marked as having a chart.
            dr["Chart"] = true;
        }
        #endregion

        #region Create
        private const double ONETHOUSANDMILLISECONDS = 1.1574074074e-05;

        /// <summary>
        /// -1 means the duration has not been computed yet.
        /// </summary>
        private int fDurationMs = -1;

        /// <summary>
        /// Takes the index-th block of recordSize bytes; index 3 with size 16 covers bytes 48 to
        /// 63.
        /// </summary>
        private static byte[] GetAt(byte[] data, int index, int recordSize)
        {
            return Helper.Slice<byte>(data, index * recordSize, recordSize);
        }

        /// <summary>
        /// Maps the device's rate index to samples per second: 0 gives 3200 and 2 gives 800. Any
        /// index outside 0 to 3 throws.
        /// </summary>
        private static int GetSampleRate(int enumIdx)
        {
            int[] arr = new int[4] { 3200, 1600, 800, 400 };

            if (enumIdx < 0 || enumIdx >= arr.Length)
            {
                throw new Exception(Helper.Fill("Incorrect SampleReate index={0}", enumIdx));
            }

            return arr[enumIdx];
        }

        private static CM15OscillogramRow CreateRow(
            uint oscId,
            byte objVer,
            int sampleNo,
            int sampleRate,
            short[] meas,
            float kfcU,
            float kfcI0,
            byte[] alerts)
        {
            CM15OscillogramRow r = new CM15OscillogramRow();

            r.Ver = 1;
            r.ObjVer = objVer;
            r.OscId = oscId;
            r.Number = sampleNo;
            // Sample time in microseconds, computed in double and then truncated. Sample 5 at 1600
            // gives 5 * 1000000 / 1600 = 3125.
            r.SampleTime = (uint)(sampleNo * 1000000d / sampleRate);
            // Cloned because the parsers reuse one alerts buffer for every row; without the copy,
            // later alarm data would overwrite the alarms of earlier rows.
            r.Alerts = (byte[])alerts.Clone();
            r.Meas = new float[meas.Length];

            // Version 1 reads 7 values and version 2 reads 10. Voltages are multiplied by kfcU and
            // the neutral current by kfcI0, while phase currents are stored unscaled. A shorter
            // meas array throws IndexOutOfRangeException.
            if (objVer == 1)
            {
                r.SetFloat(eDPOscMeas.Ua, kfcU * meas[0]);
                r.SetFloat(eDPOscMeas.Ub, kfcU * meas[1]);
                r.SetFloat(eDPOscMeas.Uc, kfcU * meas[2]);
                r.SetFloat(eDPOscMeas.Ia, meas[3]);
                r.SetFloat(eDPOscMeas.Ib, meas[4]);
                r.SetFloat(eDPOscMeas.Ic, meas[5]);
                r.SetFloat(eDPOscMeas.In, kfcI0 * meas[6]);
            }
            else if (objVer == 2)
            {
                r.SetFloat(eDPOscMeas.Ua, kfcU * meas[0]);
                r.SetFloat(eDPOscMeas.Ub, kfcU * meas[1]);
                r.SetFloat(eDPOscMeas.Uc, kfcU * meas[2]);
                r.SetFloat(eDPOscMeas.UaM, kfcU * meas[3]);
                r.SetFloat(eDPOscMeas.UbM, kfcU * meas[4]);
                r.SetFloat(eDPOscMeas.UcM, kfcU * meas[5]);
                r.SetFloat(eDPOscMeas.Ia, meas[6]);
                r.SetFloat(eDPOscMeas.Ib, meas[7]);
                r.SetFloat(eDPOscMeas.Ic, meas[8]);
                r.SetFloat(eDPOscMeas.In, kfcI0 * meas[9]);
            }
            else
            {
                throw new Exception(Helper.Fill("Unsupported objVer={0}", objVer));
            }

            return r;
        }

        /// <summary>
        /// Walks the records after the header until END_CODES. A measurement record only loads the
        /// shared measures buffer. Its row is emitted either by the auxiliary record that follows
        /// it, which also brings the alarms, or by the next measurement record, which reuses the
        /// last alarms seen. A measurement record followed directly by END_CODES emits no row.
        /// </summary>
        private static CM15OscillogramRow[] ParseRows_v1(
            byte[] bytes,
            int recSize,
            uint oscId,
            int sampleRate,
            float kfcU,
            float kfcI0)
        {
            List<CM15OscillogramRow> list = new List<CM15OscillogramRow>();

            int sampleNo = 0;
            string identValue = "";

            // в данном формате все данных не укладываются в единую структуру, и поэтому уплотняются 
            // в единый результат. следующие переменные отвечают за результат:
            DatFileRec_v1 rec_dat = new DatFileRec_v1(true);
            // Set by the first auxiliary record. Two measurement records in a row before that
            // point throw.
            bool meta_data_found = false;
            // идентификации, которая разбияется на 4 части 
            bool identValueComplite = false;

            // тип предыдущей записи
            eOscRecType lastRecType = eOscRecType.HEADER; 

            // Trailing bytes shorter than one record are ignored.
            int recCount = bytes.Length / recSize;

            // Reused for every row. The alarms carry over to later rows until the next auxiliary
            // record replaces them.
            short[] measures = new short[7];
            byte[] alerts = new byte[14];

            // рассматриваем записи в файле, пропуская заголовок
            for (int i = 1; i < recCount; i++)
            {
                byte[] bytesAtIndex = GetAt(bytes, i, recSize);

                // каждая запись начинается с этой структуры, по которой сразу определяем тип записи.
                var recOsc = Helper.ByteArrayToStructure<OscRec>(bytesAtIndex);

                eOscRecType recType =(eOscRecType)recOsc.RecType;

                if (recType == eOscRecType.END_CODES)
                {
                    break;
                }

                switch (recType)
                {
                    case eOscRecType.STRUCTURE_OF_MEASUREMENTS:
                        // основной блок. обязятелен в формате
                        var recME = Helper.ByteArrayToStructure<OscME_v1>(bytesAtIndex);
                        // A second measurement in a row first flushes the values already held,
                        // with the current alarms, before overwriting them.
                        if (lastRecType == eOscRecType.STRUCTURE_OF_MEASUREMENTS) 
                        {
                            if (!meta_data_found)
                            {
                                throw new Exception("Internal parsing error");
                            }
                            list.Add(CreateRow(oscId, 1, sampleNo++, sampleRate, measures, kfcU, kfcI0, alerts));
                        }
                        for (int measIdx = 0; measIdx < measures.Length; measIdx++)
                        {
                            measures[measIdx] = recME.ME[measIdx];
                        }
                        break;

                    case eOscRecType.AUXILIARY_DATA:
                        // An auxiliary record must come directly after a measurement record. Any
                        // other record in between, an identification record included, makes this
                        // throw.
                        if (lastRecType != eOscRecType.STRUCTURE_OF_MEASUREMENTS) 
                        {
                            // поломка, такого не должно быть
                            throw new Exception("Internal parsing error");
                        }
                        var recAux = Helper.ByteArrayToStructure<OscAuxData_v1>(bytesAtIndex);
                        meta_data_found = true;
                        for (int alertIdx = 0; alertIdx < alerts.Length; alertIdx++)
                        {
                            alerts[alertIdx] = recAux.Alarms[alertIdx];
                        }

                        list.Add(CreateRow(oscId, 1, sampleNo++, sampleRate, measures, kfcU, kfcI0, alerts));
                        break;

                    case eOscRecType.IDENTIFICATION_MEASUREMENT_BOARD_PART1:
                        var recIdent1 = Helper.ByteArrayToStructure<OscIdentPart1_v1>(bytesAtIndex);
                        // Reads up to 10 serial characters and stops at the first zero byte. The
                        // zero byte marks the serial as complete, so part 2 is then skipped.
                        for (int idx = 0; idx < 10; idx++)
                        {
                            if (recIdent1.Serial[idx] == 0x00)
                            {
                                identValueComplite = true;
                                break;
                            }
                            identValue += Convert.ToChar(recIdent1.Serial[idx]);
                        }
                        identValue = identValue.Trim();
                        break;

                    case eOscRecType.IDENTIFICATION_MEASUREMENT_BOARD_PART2:
                        if (!identValueComplite)
                        {
                            string p2 = "";
                            var recIdent2 = Helper.ByteArrayToStructure<OscIdentPart2_v1>(bytesAtIndex);
                            
                            for (int idx = 0; idx < 6; idx++)
                            {
                                if (recIdent2.Serial[idx] == 0x00)
                                {
                                    break;
                                }
                                p2 += Convert.ToChar(recIdent2.Serial[idx]);
                            }

                            identValue += p2.Trim();
                        }
                        break;

                }

                // Updated for every record type, which is what the adjacency checks above rely on.
                lastRecType = recType;
            }

            return list.ToArray();
        }

        /// <summary>
        /// The first record must be HEADER. The loop then looks for identification part 2, which
        /// supplies the event's global number, and for END_CODES. The end record replaces the
        /// header's event code and time and supplies the scaling factors; the loop stops there.
        /// Rows are parsed in a second pass afterwards.
        /// </summary>
        private static CM15Oscillogram Create_v1(byte[] bytes)
        {
            CM15Oscillogram osc = new CM15Oscillogram();

            int recSize = OscRec.SIZE;

            // заголовок
            byte[] bytesAtIndex = GetAt(bytes, 0, recSize);

            var recOsc = Helper.ByteArrayToStructure<OscRec>(bytesAtIndex);
            if (recOsc.RecType != (byte)eOscRecType.HEADER)
            {
                throw new Exception("Bad or missing osc-head record");
            }

            var recHead = Helper.ByteArrayToStructure<OscHead_v1>(bytesAtIndex);

            DateTime timeEvent = CM15StructSerializer.GetLogRecTime(recHead.iDTArray);
            byte evCode = recHead.EventLogCode;
            // These stay 1 only until the end record, which is required, replaces them.
            int KU123 = 1;
            int KI0 = 1;

            bool bIident1 = false;
            bool bEndFound = false;
            uint gnEvent = 0;

            // все остальное в теле
            int recCount = bytes.Length / recSize;
            
            for (int i = 1; i < recCount; i++)
            {
                bytesAtIndex = GetAt(bytes, i, recSize);
                recOsc = Helper.ByteArrayToStructure<OscRec>(bytesAtIndex);
                eOscRecType recTypeT = (eOscRecType)recOsc.RecType;
                // No break here: if several part-2 records appear, the last one before the end
                // record sets gnEvent.
                if (recTypeT == eOscRecType.IDENTIFICATION_MEASUREMENT_BOARD_PART2)
                {
                    var recIdent2 = Helper.ByteArrayToStructure<OscIdentPart2_v1>(bytesAtIndex);
                    gnEvent = recIdent2.GnEvent;
                    bIident1 = true;
                }
                if (recTypeT == eOscRecType.END_CODES)
                {
                    var recEnd = Helper.ByteArrayToStructure<OscEnd_v1>(bytesAtIndex);
                    evCode = recEnd.ELCode;
                    KU123 = recEnd.KU123;
                    KI0 = recEnd.KI0;
                    
                    timeEvent = CM15StructSerializer.GetLogRecTime(recEnd.iDTArray);
                    bEndFound = true;
                    break;
                }
            }

            if (!bIident1)
            {
                throw new Exception("Missing record #5");
            }

            if (!bEndFound)
            {
                throw new Exception("Bad or missing end record");
            }

            // Rejected only when the code is zero and the time is empty together; either one alone
            // is accepted.
            if ((evCode == 0) && (timeEvent == DateTime.MinValue))
            {
                throw new Exception("Event&time are empty");
            }

            osc.Gn = recHead.Gn;
            osc.Id = (uint)recHead.Ni;
            osc.ObjVer = 1;

            osc.Time = timeEvent;
            osc.TimeRecStart = timeEvent;

            osc.EventLogGn = gnEvent;
            osc.EventCode = evCode;

            osc.RatedFreq = recHead.Frated;
            osc.SampleRate = GetSampleRate(recHead.SamplingRate);
            // KI0 is passed as its reciprocal, so the neutral current is divided by KI0. A KI0 of
            // 0 makes this float division give infinity rather than throw.
            osc.Rows = ParseRows_v1(bytes, recSize, osc.Id, osc.SampleRate, KU123, 1F / KI0);

            // With no rows, TimeRecEnd stays MinValue, so DurationMs keeps returning -1.
            if (Helper.IsEmpty(osc.Rows))
            {
                return osc;
            }

            CM15OscillogramRow lastRow = osc.Rows[osc.Rows.Length - 1];

            // SampleTime is in microseconds, so dividing by 1000 gives milliseconds: a last row at
            // 3125 gives 3.125 ms after Time. In version 1, Time is also TimeRecStart.
            osc.TimeRecEnd = osc.Time.AddMilliseconds(lastRow.SampleTime / 1000d);

            return osc;
        }

        /// <summary>
        /// Rekeys items by their offset from the first item's Number; numbers 100, 101 and 105
        /// become keys 0, 1 and 5. The base is the first item, not the smallest, so a later smaller
        /// Number wraps through the ushort cast (99 - 100 gives 65535). A repeated offset keeps the
        /// later item, and an empty array gives an empty dictionary.
        /// </summary>
        private static Dictionary<ushort, OscAuxData_v2> GetAuxData(OscAuxData_v2[] arr)
        {
            Dictionary<ushort, OscAuxData_v2> res = new Dictionary<ushort, OscAuxData_v2>();
            ushort minNumber = 0;

            foreach (var item in arr)
            {
                if (res.Count == 0)
                {
                    minNumber = item.Number;
                }

                res[(ushort)(item.Number - minNumber)] = item;
            }

            return res;
        }

        private static CM15Oscillogram Create_v2(byte[] bytes)
        {
            if (bytes.Length < 16)
            {
                throw new Exception(Helper.Fill("Not enough data len={0}", bytes.Length));
            }


            ParsedOsc_v2 p = ParsedOsc_v2.Create(bytes, bytes.Length, true);

            CM15Oscillogram osc = new CM15Oscillogram();

            osc.Gn = p.Head.Gn;
            osc.Id = (uint)p.Head.Ni;
            osc.ObjVer = 2;

            osc.Time = CM15StructSerializer.GetLogRecTime(p.End_Rec.EV_Tim);

            // Для objVer = 2 метаданные переносим в начало предрезультата
            osc.TimeRecStart = osc.Time.AddMilliseconds((p.PreF_Duration-0.000001) * ONETHOUSANDMILLISECONDS);

            osc.EventLogGn = (uint)p.Syst_info.GnEvent;
            osc.EventCode = p.End_Rec.EL_Code;
            
            osc.RatedFreq = p.Head.Frated;
            osc.SampleRate = GetSampleRate(p.Head.SamplingRate);

            short[] measures = new short[10];
            // Samples with no auxiliary entry reuse the last alarm bytes copied, which stay zero
            // until the first entry is found.
            byte[] alerts = new byte[18];

            Dictionary<ushort, OscAuxData_v2> dictAux = GetAuxData(p.Aux_Data);

            List<CM15OscillogramRow> list = new List<CM15OscillogramRow>();
            for (int uNum = 0; uNum < p.MeasRecCount; uNum++)
            {
                for (int measIdx = 0; measIdx < measures.Length; measIdx++)
                {
                    // ME_Data is indexed by channel and then by sample, so it needs at least 10
                    // channels, each with MeasRecCount values.
                    measures[measIdx] = p.ME_Data[measIdx].me_buf[uNum];
                }

                OscAuxData_v2 aux;
                if (dictAux.TryGetValue((ushort)uNum, out aux))
                {
                    // Only the first 18 alarm bytes are copied into the shared buffer.
                    Buffer.BlockCopy(aux.Alarms, 0, alerts, 0, alerts.Length);
                }

                list.Add(CreateRow(
                    osc.Id,
                    2,
                    uNum,
                    osc.SampleRate,
                    measures,
                    p.End_Rec.KU123,
                    1F / p.End_Rec.KI0,
                    alerts));
            }

            osc.Rows = list.ToArray();

            if (Helper.IsEmpty(osc.Rows))
            {
                return osc;
            }

            CM15OscillogramRow lastRow = osc.Rows[osc.Rows.Length - 1];

            osc.TimeRecEnd = osc.Time.AddMilliseconds(lastRow.SampleTime / 1000d);

            return osc;
        }

        /// <summary>
        /// Returns null for a null or short buffer, or for an unknown version. Supported versions
        /// with malformed contents throw instead.
        /// </summary>
        public static CM15Oscillogram Create(byte[] buffer, int objVer)
        {
            if (buffer == null || buffer.Length < 16)
            {
                return null;
            }

            if (objVer == 1)
            {
                return Create_v1(buffer);
            }

            if (objVer == 2)
            {
                return Create_v2(buffer);
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Builds the column cache from a throwaway row with fixed settings: dev mode off, a fixed
        /// build type, and a firmware version derived from this record's ObjVer. It then passes the
        /// record's header values and rows to the COMTRADE writer.
        /// </summary>
        public void ToComtrade(string pathCFG, string eventName, RecloserNode recloser, Metabase meta, eLangs lang)
        {
            int oscVer = CM15ObjVersions.GetCommsObjVer(
                eWellknownObjects.OSC,
                ObjVer);

            // The comms object version is passed as the first component, with zeros for the rest.
            Version fwVer = CM15ObjVersions.ComposeFwVer(
                oscVer,
                0,
                0,
                0);

            CM15OscillogramRow dummyRow = new CM15OscillogramRow();
            int RCType = recloser.RCType;
            Version Version = fwVer;
            Metabase Meta = meta;
            eLangs Lang = lang;
            bool DevMode = false;
            eBuildTypes BuildType = eBuildTypes.BT_86;
            LogRecCache cache = dummyRow.CreateCacheObjForVisualTableConvertion(
                RCType,
                Version,
                Meta,
                Lang,
                DevMode,
                BuildType,
                new IWellknownObjectStorage[] { recloser });

            JournalMethods.SaveOscAsComtrade(
                pathCFG,
                eventName,
                RatedFreq,
                SampleRate,
                Time,
                TimeRecStart,
                TimeRecEnd,
                cache.ColumnMembers,
                Rows,
                recloser,
                lang);
        }
    }
}
