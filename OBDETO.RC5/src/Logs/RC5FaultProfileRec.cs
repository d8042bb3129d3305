/*
 * Turns stored fault-profile log records, each a flat array of values addressed by DS/DP pairs,
 * into rows of a visual table and groups consecutive rows into faults.
 * CreateCacheObjForVisualTableConvertion builds a per-conversion cache and GetColumns adds a
 * ProtActive column. ToVisualTableRow is then called once per record, in log order, with that same
 * cache. Each call updates the cache's previous-row protection state, time and fault id, so every
 * row is compared with the one before it. FromStorage and ToStorage round-trip the value array.
 * GetFltLocRecords, with its vector helpers and the scale table at the end, decodes DS 0 values
 * into scaled phasor rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.RC5.Enums;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.RC5.Logs
{
    /// <summary>
    /// Fault-profile log record whose payload is an array of RC5Val entries. A DS 2 entry carries
    /// the record type, a DS 1 entry with DP 40 flags milliamp configuration, and DS 0 entries
    /// carry the phasor samples that GetFltLocRecords reads.
    /// </summary>
    [Serializable]
    public class RC5FaultProfileRec : RC5BaseLogRec
    {
        #region props
        /// <summary>
        /// Serialized to XML as a Vals element whose items are named i. The methods here
        /// dereference Vals without a null check, so it must be set by FromStorage or by
        /// deserialization before any of them run.
        /// </summary>
        [XmlArray("Vals"), XmlArrayItem("i")]
        public RC5Val[] Vals { get; set; }
        /// <summary>
        /// Overridden to true. ToVisualTableRow below likewise writes enum columns as numbers,
        /// either raw ints or converted values, rather than as text.
        /// </summary>
        protected override bool EnumColumnsAsInt { get { return true; } }
        #endregion

        #region methods
        /// <summary>
        /// Takes the first value with DS 2 and casts its dword to the record type; a DS 2 value of
        /// 1 gives rcrdFltLocType. With no DS 2 value the record counts as a plain fault profile
        /// (0), and any DS 2 entries after the first are ignored.
        /// </summary>
        public eFltProfRecTypes GetRecType()
        {
            var ret = eFltProfRecTypes.rcrdFltProf;
            var type = Vals.FirstOrDefault(o => o.DS == 2);
            if (type != null)
                ret = (eFltProfRecTypes)type.AsDword;
            return ret;
        }

        protected override eSysStructs GetRecStructType()
        {
            // Every record of this class reports the same structure type, whatever the device.
            return eSysStructs.RECLOSER_FAULT_PROFILE_LOG;
        }

        protected override StructTree GetRecTree(Metabase meta)
        {
            // The tree is always looked up for the IN600 series, so the recloser type takes no
            // part in choosing it here; meta is only passed through to the cache lookup.
            var devSer = eDevSeries.IN600;
            return OBDETO.Data.StructTreeCache.Get(GetRecStructType(), devSer, meta);
        }

        /// <summary>
        /// Builds the column members, with the flag argument passed as true, and wraps them in the
        /// cache that ToVisualTableRow requires. One cache must serve a whole ordered run of rows,
        /// because it carries fault-grouping state from row to row.
        /// </summary>
        public override LogRecCache CreateCacheObjForVisualTableConvertion(int rcType, Version
            fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, IWellknownObjectStorage[] reclosers)
        {
            List<StructMember> colMembers = GetColumnMembers(rcType, fwVer, meta, lang, true, devMode, buildType);
            // FaultId starts at 0 and LastProtActive starts at false in the new cache. The
            // time-zone offset is taken from the supplied reclosers.
            return new RC5FPLogRecCache(colMembers, rcType, fwVer, lang, devMode, buildType, LogRecCache.GetTimeZoneOffset(reclosers));
        }

        /// <summary>
        /// Takes the base columns and inserts a boolean ProtActive column, captioned Prot, directly
        /// after the first column named DateTime; for example [A, DateTime, B] becomes [A,
        /// DateTime, ProtActive, B]. If no DateTime column exists, nothing is inserted.
        /// </summary>
        public override List<DataColumn> GetColumns(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId)
        {
            var ret = base.GetColumns(rcType_x_fw, meta, lang, devMode, buildType, addCMId);
            // The break keeps the insertion to the first DateTime match only; any later DateTime
            // columns get no ProtActive column of their own.
            for (int i = 0; i < ret.Count; i++)
                if (ret[i].ColumnName == "DateTime")
                {
                    var col = new DataColumn("ProtActive", typeof(bool)) { Caption = "Prot" };
                    ret.Insert(i + 1, col);
                    break;
                }
            return ret;
        }
        /// <summary>
        /// Fills one row in three stages: base columns, then every column bound to a value in Vals,
        /// then the fault-grouping cells ProtActive and Gn. The last stage relies on state the
        /// cache kept from the previous row, so rows must arrive in log order through the same
        /// cache. Any exception goes to HandleRowError and does not leave this method. In that case
        /// the row stays partly filled and the cache keeps the state of the last completed row.
        /// </summary>
        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            // The base fill runs first, so an early return further down still leaves the base
            // columns set.
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
            // The as-cast gives null for any other cache type. The cache must be the
            // RC5FPLogRecCache made by CreateCacheObjForVisualTableConvertion.
            var fpCache = cache as RC5FPLogRecCache;
            try
            {
                // Becomes true once any enum column reports active protection. It is written to
                // ProtActive and drives the new-fault test below.
                bool LogicData = false;
                var fltLocType = eFltProfRecTypes.rcrdFltProf;
                // Index of the values by a key that packs DS into the upper 16 bits and DP into
                // the lower ones; DS 1 with DP 40 gives 65536 + 40 = 65576. Only the first value
                // seen for each key is kept, so later duplicates are ignored both for columns and
                // for the flags set in this loop.
                Dictionary<int, RC5Val> dicVals = new Dictionary<int, RC5Val>();
                bool cfgInMilliamps = false;
                foreach (var v in Vals)
                {
                    int val = ((int)v.DS << 16) + v.DP;
                    if (!dicVals.ContainsKey(val))
                    {
                        dicVals.Add(val, v);
                        // A record whose type value is 1 ends the whole method right here. Only
                        // the base columns stay filled, and the cache is not advanced, so such a
                        // record neither opens nor extends a fault.
                        if (v.DS == 2)
                        {
                            fltLocType = (eFltProfRecTypes)v.AsDword;
                            if (fltLocType == eFltProfRecTypes.rcrdFltLocType)
                                return;
                        }
                        // Only the presence of DS 1 with DP 40 matters here; the value itself is
                        // not read. It turns off the tenfold scaling of the In column below.
                        if (v.DS == 1 && v.DP == 40) //in millis
                            cfgInMilliamps = true;
                    }
                }

                // Walks every column member held by the cache. Only members with both a last DS
                // and a last DP are bound to a value. A member whose key has no value in Vals
                // leaves its cell as the base left it.
                foreach (var kv in cache.ColumnMembers)
                {
                    var colMem = kv.Value as StructTreeNode;
                    if (colMem.iLastDS != null && colMem.iLastDP != null)
                    {
                        RC5Val val = null;
                        // Packs the key the same way as dicVals above; the two must stay in step
                        // or no column will find its value.
                        int key = (colMem.iLastDS.Value << 16) + colMem.iLastDP.Value;
                        if (dicVals.TryGetValue(key, out val))
                        {
                            int? inRaw = null;
                            // Without the milliamp flag, the In value is multiplied by ten only
                            // for display, so raw 25 shows as 250. The raw value is restored after
                            // formatting, so Vals and anything that later stores it keep the
                            // original.
                            if (colMem.Alias == "In" && !cfgInMilliamps)
                            {
                                inRaw = val.AsInt;
                                val.SetValue(val.AsInt * 10);
                            }
                            if (colMem.Alias == "An")
                            {
                                // Casting to short keeps the low 16 bits as a signed number, so
                                // 65535 reads as -1. Values from -255 to 254 are shown. Values of
                                // 255 and above, or below -255, become DBNull; 300, for example,
                                // gives an empty cell.
                                int sVal = (short)val.AsInt;
                                if (sVal >= 255 || sVal < -255)
                                    dr[kv.Key] = DBNull.Value;
                                else
                                    dr[kv.Key] = sVal;
                            }
                            else if (colMem.EnumType != null)
                            {
                                // Once LogicData is true, the remaining enum columns skip
                                // CalcProtActive. Within a row the flag only ever moves from false
                                // to true.
                                if (!LogicData)
                                    LogicData |= fpCache.CalcProtActive(colMem, val.AsInt);
                                // Enum cells hold the converted value when the enum type has a
                                // converter, and the raw int otherwise.
                                dr[kv.Key] = colMem.EnumType.HasValConverter ? colMem.EnumType.ConvertValue((int)val.AsInt) : (int)val.AsInt;
                            }
                            else
                                dr[kv.Key] = RCValToStringM(val, lang, meta, colMem, false);
                            // Puts the raw In value back so the scaling stays confined to this
                            // cell.
                            if (inRaw.HasValue)
                                val.SetValue(inRaw.Value);
                        }
                    }
                }
                // Needs the ProtActive column that GetColumns inserts; without it this write
                // throws and the row goes to HandleRowError.
                dr["ProtActive"] = LogicData;
                // A fault opens where protection changes from inactive on the previous row to
                // active on this one. Because the cache starts with LastProtActive false, an
                // active first row opens a fault.
                bool newFault = fpCache.LastProtActive == false && LogicData;
                // Time-based splits apply only once a previous row exists. A year difference of
                // more than one, or a gap of more than an hour in either direction, also opens a
                // fault. Rows at 10:00 and 11:30 are 1.5 hours apart, so they split even when
                // protection stays active.
                if (fpCache.LastRecTime.HasValue)
                {
                    TimeSpan ts = Time.Subtract(fpCache.LastRecTime.Value);
                    if (newFault == false && Math.Abs(Time.Year - fpCache.LastRecTime.Value.Year) > 1)
                        newFault = true;
                    if (newFault == false && Math.Abs(Time.Subtract(fpCache.LastRecTime.Value).TotalHours) > 1)
                        newFault = true;
                    // Keeps the signed gap, which is negative when this row is older than the
                    // previous one.
                    fpCache.LastTimeDelta = ts;
                }
                // A new fault takes the RowId of the row that opened it, and every following row
                // of that fault repeats this id in Gn. Rows before the first fault get Gn 0 from
                // the cache constructor. RowId must hold a boxed int, or the unboxing cast throws.
                if (newFault)
                    fpCache.FaultId = (int)dr["RowId"];
                dr["Gn"] = (uint)fpCache.FaultId;
                // Saved only after the checks above, so the next row is compared with this one.
                fpCache.LastRecTime = Time;
                fpCache.LastProtActive = LogicData;
            }
            catch (Exception ex)
            {
                // The exception stops here with the row and devMode, so the caller can carry on
                // with later records.
                HandleRowError(ex, dr, devMode);
            }
        }

        /// <summary>
        /// Reads the values from the split storage parts, starting at startIdx. If there is no part
        /// at or after startIdx, it returns false and leaves Vals as it was.
        /// </summary>
        protected override bool FromStorage(string[] parts, int startIdx)
        {
            if (parts.Length > startIdx)
            {
                Vals = RCValArrayFromStorage(parts, startIdx);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes Vals with the given provider version through the shared base helper; this is the
        /// counterpart of FromStorage.
        /// </summary>
        public override string ToStorage(string providerVer)
        {
            return ToStorage(providerVer, Vals);
        }

        /// <summary>
        /// Converts radians to degrees, so Math.PI gives 180.
        /// </summary>
        private double DEGREES(double radians)
        {
            double ret = radians * 180.0 / Math.PI;
            return ret;
        }

        /// <summary>
        /// Converts degrees to radians, so 90 gives PI / 2.
        /// </summary>
        private double RADIANS(double degrees)
        {
            double ret = degrees / 180.0 * Math.PI;
            return ret;
        }

        /// <summary>
        /// Splits a phasor into its amplitude and an angle in degrees measured from the positive
        /// real axis. The zero vector returns 0 for both and skips the division by the amplitude.
        /// </summary>
        private void GetVector(double dRe, double dIm, out double dAmplitude, out double dAngle)
        {
            dAmplitude = 0;
            dAngle = 0;
            if (dRe == 0 && dIm == 0)
                return;

            // The quadrant is picked with strict comparisons, and only the cases in the switch
            // below assign an angle.
            byte quadrant = 0;
            if (dRe > 0 && dIm > 0)
                quadrant = 1;
            if (dRe < 0 && dIm > 0)
                quadrant = 2;
            if (dRe < 0 && dIm < 0)
                quadrant = 3;
            if (dRe > 0 && dIm < 0)
                quadrant = 4;

            dAmplitude = Math.Sqrt(dRe * dRe + dIm * dIm);
            switch (quadrant)
            {
                // First quadrant: asin gives 0 to 90 directly. For (3, 4) the amplitude is 5 and
                // the angle is asin(0.8), about 53.13.
                case 1:
                    dAngle = DEGREES(Math.Asin(dIm / dAmplitude));
                    break;
                // Left half: the asin result is reflected about 180. (-3, 4) gives 180 - 53.13 =
                // 126.87, and (-3, -4) gives 180 + 53.13 = 233.13.
                case 2:
                case 3:
                    dAngle = DEGREES(-Math.Asin(dIm / dAmplitude) + Math.PI);
                    break;
                // Fourth quadrant: a full turn is added to the negative asin, so (3, -4) gives
                // -53.13 + 360 = 306.87.
                case 4:
                    dAngle = DEGREES(Math.Asin(dIm / dAmplitude) + 2 * Math.PI);
                    break;
            }
        }

        /// <summary>
        /// Rotates a phasor in place by dRotationAngle degrees and keeps its amplitude. The angle
        /// is wrapped into the range 0 up to but not including 360 before the parts are rebuilt.
        /// For example, (3, 4) rotated by -90 goes from 53.13 to -36.87, wraps to 323.13, and comes
        /// back as (4, -3).
        /// </summary>
        private void RotateVector(ref double dRe, ref double dIm, double dRotationAngle)
        {
            double amplitude, angle;
            GetVector(dRe, dIm, out amplitude, out angle);
            angle += dRotationAngle;
            while (angle >= 360)
                angle -= 360;
            while (angle < 0)
                angle += 360;
            dRe = amplitude * Math.Cos(RADIANS(angle));
            dIm = amplitude * Math.Sin(RADIANS(angle));
        }

        /// <summary>
        /// Decodes the DS 0 values into per-row phasor dictionaries, scaled by the table at the end
        /// of the class. It then summarizes each decoded row and enables the rows that hold any
        /// nonzero phasor. An empty row set comes back when nothing nonzero was found.
        /// </summary>
        private FaultLocator.FaultLocatorData GetFltLocRecords()
        {
            var data = new FaultLocator.FaultLocatorData();
            bool noData = true;
            // At least two values are needed; with fewer, no rows are built and the result is
            // empty.
            if (Vals.Length > 1)
            {
                int valIdx = 0;
                // Table entries and DS 0 values are matched in step. One cursor walks Vals and
                // skips entries whose DS is not 0. On a DP match the value is consumed; on a
                // mismatch the table entry is skipped and the same value is tried against the next
                // entry. DS 0 values must therefore come in table order. A value that matches no
                // later entry blocks every value after it.
                for (int elemIdx = 0; elemIdx < m_sFltLocElem.Length; elemIdx++)
                {
                    while (valIdx < Vals.Length && Vals[valIdx].DS != 0)
                        valIdx++;
                    // Stops once no DS 0 value is left to match.
                    if (valIdx >= Vals.Length)
                        break;

                    RC5tagFltLoc elem = m_sFltLocElem[elemIdx];
                    RC5Val val = Vals[valIdx];
                    if (val.DP == elem.m_nValType)
                    {
                        int rawVal = val.AsInt;
                        // Rows and phasor slots are created on first use, so a row holds only the
                        // indexes that actually matched.
                        var row = (FaultLocator.ePhasorRows)elem.m_nRows;
                        if (!data.rows.ContainsKey(row))
                            data.rows.Add(row, new FaultLocator.FaultLocatorRec());
                        var index = (FaultLocator.ePhasorIndexes)elem.m_nIndex;
                        if (!data.rows[row].phasors.ContainsKey(index))
                            data.rows[row].phasors.Add(index, 0);
                        // Scales the raw integer by the square root of two and divides by the
                        // entry's factor. Raw 1600 with factor 16000 gives about 0.1414, and raw
                        // 32 with factor 32 gives about 1.414.
                        data.rows[row].phasors[index] = Math.Sqrt(2) * rawVal / elem.m_nKfc;
                        valIdx++;
                        if (valIdx >= Vals.Length)
                            break;
                    }
                }
            }

            // A row set left empty by the walk skips the summary and ends up empty.
            if (data.rows.Count > 0)
            {
                // Visits the rows whose enum values lie between these two bounds and skips any
                // that were not decoded. Each visited row must hold every phasor index read below,
                // or the lookup throws KeyNotFoundException.
                for (var row = FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25; row <= FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10; row++)
                {
                    if (!data.rows.ContainsKey(row))
                        continue;
                    var rec = data.rows[row];
                    // Adds the three phase-current phasors as complex numbers. RotateVector then
                    // turns the sum by -90 degrees, and the result is passed on to Helper.Fill
                    // after the row's own values.
                    double sumRe = rec.phasors[FaultLocator.ePhasorIndexes.FPI_RE_IA] + rec.phasors[FaultLocator.ePhasorIndexes.FPI_RE_IB] + rec.phasors[FaultLocator.ePhasorIndexes.FPI_RE_IC];
                    double sumIm = rec.phasors[FaultLocator.ePhasorIndexes.FPI_IM_IA] + rec.phasors[FaultLocator.ePhasorIndexes.FPI_IM_IB] + rec.phasors[FaultLocator.ePhasorIndexes.FPI_IM_IC];
                    RotateVector(ref sumRe, ref sumIm, -90);
                    Helper.Fill("UA {0,8:F2} {1,8:F2} UB {2,8:F2} {3,8:F2}  UC {4,8:F2} {5,8:F2} IA {6,8:F2} {7,8:F2} IB {8,8:F2} {9,8:F2} IC  {10,8:F2} {11,8:F2} IN {12,8:F2} {13,8:F2} ({14,8:F2} {15,8:F2})\n",
                        new object[]
                        {
                            rec.phasors[FaultLocator.ePhasorIndexes.FPI_RE_UAP], rec.phasors[FaultLocator.ePhasorIndexes.FPI_IM_UAP],
                            rec.phasors[FaultLocator.ePhasorIndexes.FPI_RE_UBP], rec.phasors[FaultLocator.ePhasorIndexes.FPI_IM_UBP],
                            rec.phasors[FaultLocator.ePhasorIndexes.FPI_RE_UCP], rec.phasors[FaultLocator.ePhasorIndexes.FPI_IM_UCP],
                            rec.phasors[FaultLocator.ePhasorIndexes.FPI_RE_IA], rec.phasors[FaultLocator.ePhasorIndexes.FPI_IM_IA],
                            rec.phasors[FaultLocator.ePhasorIndexes.FPI_RE_IB], rec.phasors[FaultLocator.ePhasorIndexes.FPI_IM_IB],
                            rec.phasors[FaultLocator.ePhasorIndexes.FPI_RE_IC], rec.phasors[FaultLocator.ePhasorIndexes.FPI_IM_IC],
                            rec.phasors[FaultLocator.ePhasorIndexes.FPI_RE_IN], rec.phasors[FaultLocator.ePhasorIndexes.FPI_IM_IN],
                            sumRe, sumIm
                        });
                    // The first nonzero phasor from FPI_RE_UAP through FPI_IM_IN enables the row
                    // and records that some data exists.
                    for (var idx = FaultLocator.ePhasorIndexes.FPI_RE_UAP; idx <= FaultLocator.ePhasorIndexes.FPI_IM_IN; idx++)
                    {
                        if (rec.phasors[idx] != 0)
                        {
                            rec.enabled = true;
                            noData = false;
                            break;
                        }
                    }
                }
            }
            // When no row held a nonzero phasor, all decoded rows are dropped, so callers get an
            // empty result.
            if (noData)
                data.rows.Clear();
            return data;
        }


        /// <summary>
        /// Conversion cache for fault-profile rows. On top of the base cache, it carries the
        /// previous row's protection state and time, plus the current fault id, between
        /// ToVisualTableRow calls. It starts with no fault (id 0) and protection inactive.
        /// </summary>
        class RC5FPLogRecCache : FPLogRecCache
        {
            public RC5FPLogRecCache(
                IEnumerable<StructMember> colMembers,
                int rcType,
                Version fwVer,
                eLangs lang,
                bool devMode,
                eBuildTypes buildType,
                TimeSpan? baseUtcOffset) :
                base(colMembers, rcType, fwVer, lang, devMode, buildType, baseUtcOffset)
            {
                this.FaultId = 0;
                this.LastProtActive = false;
            }

            /// <summary>
            /// Builds a fresh dictionary on each call, mapping each listed key to an ordered array
            /// of names. The AR keys and the three ID keys map to three names each; all other keys
            /// map to two.
            /// </summary>
            protected override Dictionary<string, string[]> GetAssoc()
            {
                return new Dictionary<string, string[]>
                {
                    {"ABR",   new string [] { "Blocked", "Open" } },
                    {"ARLS",   new string [] { "Open", "Closed_1", "Passive" } },
                    {"ARNAP",  new string [] { "Open", "Closed_1", "Passive" } },
                    {"AROC",  new string [] { "Open", "Closed_1", "Passive" } },
                    {"AROF",  new string [] { "Open", "Closed_1", "Passive" } },
                    {"ARSEC",  new string [] { "Open", "Closed", "Passive" } },
                    {"ARSEF",  new string [] { "Open", "Closed_1", "Passive" } },
                    {"ARUF",  new string [] { "Open", "Closed_1", "Passive" } },
                    {"ARUV",  new string [] { "Open", "Closed_1", "Passive" } },
                    {"BF",   new string [] { "Blocked", "Passive" } },
                    {"CU",   new string [] { "Blocked", "Passive" } },
                    {"EF1",   new string [] { "Blocked", "Passive" } },
                    {"EF2",   new string [] { "Blocked", "Passive" } },
                    {"EF3",   new string [] { "Blocked", "Passive" } },
                    {"EFID",  new string [] { "Blocked", "Passive", "EFflag" } },
                    {"HLEF",  new string [] { "Blocked", "Passive" } },
                    {"HLOCa",   new string [] { "Blocked", "Passive" } },
                    {"HLOCb",   new string [] { "Blocked", "Passive" } },
                    {"HLOCc",   new string [] { "Blocked", "Passive" } },
                    {"LS",   new string [] { "Blocked", "Passive" } },
                    {"NAP",  new string [] { "Blocked", "Passive" } },
                    {"NVS",   new string [] { "Blocked", "Passive" } },
                    {"VVS",   new string [] { "Blocked", "Passive" } },
                    {"OC1a",   new string [] { "Blocked", "Passive" } },
                    {"OC1b",   new string [] { "Blocked", "Passive" } },
                    {"OC1c",   new string [] { "Blocked", "Passive" } },
                    {"OC2a",   new string [] { "Blocked", "Passive" } },
                    {"OC2b",   new string [] { "Blocked", "Passive" } },
                    {"OC2c",   new string [] { "Blocked", "Passive" } },
                    {"OC3a",   new string [] { "Blocked", "Passive" } },
                    {"OC3b",   new string [] { "Blocked", "Passive" } },
                    {"OC3c",   new string [] { "Blocked", "Passive" } },
                    {"OCIDa",  new string [] { "Blocked", "Passive", "OCflag" } },
                    {"OCIDb",  new string [] { "Blocked", "Passive", "OCflag" } },
                    {"OCIDc",  new string [] { "Blocked", "Passive", "OCflag" } },
                    {"OF",   new string [] { "Blocked", "Passive" } },
                    {"SEF",  new string [] { "Blocked", "Passive" } },
                    {"SEFID",  new string [] { "Blocked", "Passive", "SEFflag" } },
                    {"UF",   new string [] { "Blocked", "Passive" } },
                    {"UV",   new string [] { "Blocked", "Passive" } },
                    {"VU",   new string [] { "Blocked", "Passive" } },
                    {"NSOC", new string [] { "Blocked", "Passive" } },
                    {"HLNSOC", new string [] { "Blocked", "Passive" } },
                    {"ROCOF", new string [] { "Blocked", "Passive" } }
                };
            }
            /// <summary>
            /// Protection state of the previously processed row, compared with the current row to
            /// detect a rising edge.
            /// </summary>
            public bool LastProtActive { get; set; }
            /// <summary>
            /// Signed time from the previous row to the current one, set only when a previous row
            /// exists.
            /// </summary>
            public TimeSpan? LastTimeDelta { get; set; }
            /// <summary>
            /// Time of the previously processed row. It stays null until the first row completes,
            /// so the first row gets no time-gap split.
            /// </summary>
            public DateTime? LastRecTime { get; set; }
            /// <summary>
            /// RowId of the row that opened the current fault; it is written into Gn of every row.
            /// </summary>
            public int FaultId { get; set; }
        }

        /// <summary>
        /// Values of the DS 2 record-type entry: 0 for an ordinary fault profile and 1 for
        /// fault-locator data. ToVisualTableRow leaves the per-value columns of a type 1 record
        /// unfilled.
        /// </summary>
        public enum eFltProfRecTypes
        {
            rcrdFltProf = 0,
            rcrdFltLocType = 1
        }

        #region old logic
        /// <summary>
        /// Decoding table for GetFltLocRecords, read strictly in order. It holds 120 entries in six
        /// groups of 20, one group per phasor row; each group lists its IM entries, then its RE
        /// entries. The last argument is 16000 for entries whose name contains U and 32 for those
        /// with I. Moving an entry changes which DS 0 value it can match.
        /// </summary>
        public static RC5tagFltLoc[] m_sFltLocElem =
        {
                // before	
            new RC5tagFltLoc( fltLocTypes.IMUAP,	FaultLocator.ePhasorIndexes.FPI_IM_UAP,	FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUBP, 	FaultLocator.ePhasorIndexes.FPI_IM_UBP, FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCP, 	FaultLocator.ePhasorIndexes.FPI_IM_UCP, FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),			
            new RC5tagFltLoc( fltLocTypes.IMUAM, 	FaultLocator.ePhasorIndexes.FPI_IM_UAM, FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),	
            new RC5tagFltLoc( fltLocTypes.IMUBM, 	FaultLocator.ePhasorIndexes.FPI_IM_UBM, FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCM, 	FaultLocator.ePhasorIndexes.FPI_IM_UCM, FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),
            new RC5tagFltLoc( fltLocTypes.IMIA,		FaultLocator.ePhasorIndexes.FPI_IM_IA,	FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,			32),
            new RC5tagFltLoc( fltLocTypes.IMIB,		FaultLocator.ePhasorIndexes.FPI_IM_IB,	FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,			32),
            new RC5tagFltLoc( fltLocTypes.IMIC,		FaultLocator.ePhasorIndexes.FPI_IM_IC,	FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,			32),
            new RC5tagFltLoc( fltLocTypes.IMIN,		FaultLocator.ePhasorIndexes.FPI_IM_IN,	FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,			32),

            new RC5tagFltLoc( fltLocTypes.REUAP,	FaultLocator.ePhasorIndexes.FPI_RE_UAP,	FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),
            new RC5tagFltLoc( fltLocTypes.REUBP, 	FaultLocator.ePhasorIndexes.FPI_RE_UBP, FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCP, 	FaultLocator.ePhasorIndexes.FPI_RE_UCP, FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),			
            new RC5tagFltLoc( fltLocTypes.REUAM, 	FaultLocator.ePhasorIndexes.FPI_RE_UAM, FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),	
            new RC5tagFltLoc( fltLocTypes.REUBM, 	FaultLocator.ePhasorIndexes.FPI_RE_UBM, FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCM, 	FaultLocator.ePhasorIndexes.FPI_RE_UCM, FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,		16000),
            new RC5tagFltLoc( fltLocTypes.REIA,		FaultLocator.ePhasorIndexes.FPI_RE_IA,	FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,			32),
            new RC5tagFltLoc( fltLocTypes.REIB,		FaultLocator.ePhasorIndexes.FPI_RE_IB,	FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,			32),
            new RC5tagFltLoc( fltLocTypes.REIC,		FaultLocator.ePhasorIndexes.FPI_RE_IC,	FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,			32),
            new RC5tagFltLoc( fltLocTypes.REIN,		FaultLocator.ePhasorIndexes.FPI_RE_IN,	FaultLocator.ePhasorRows.FPR_BEFORE_PROTECTION_ACTIVE_25,			32),

            // before trip request 10
            new RC5tagFltLoc( fltLocTypes.IMUAP_10,	FaultLocator.ePhasorIndexes.FPI_IM_UAP,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUBP_10, FaultLocator.ePhasorIndexes.FPI_IM_UBP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCP_10, FaultLocator.ePhasorIndexes.FPI_IM_UCP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),			
            new RC5tagFltLoc( fltLocTypes.IMUAM_10, FaultLocator.ePhasorIndexes.FPI_IM_UAM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),	
            new RC5tagFltLoc( fltLocTypes.IMUBM_10, FaultLocator.ePhasorIndexes.FPI_IM_UBM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCM_10, FaultLocator.ePhasorIndexes.FPI_IM_UCM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.IMIA_10,	FaultLocator.ePhasorIndexes.FPI_IM_IA,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.IMIB_10,	FaultLocator.ePhasorIndexes.FPI_IM_IB,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.IMIC_10,	FaultLocator.ePhasorIndexes.FPI_IM_IC,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.IMIN_10,	FaultLocator.ePhasorIndexes.FPI_IM_IN,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		32),

            new RC5tagFltLoc( fltLocTypes.REUAP_10,	FaultLocator.ePhasorIndexes.FPI_RE_UAP,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.REUBP_10, FaultLocator.ePhasorIndexes.FPI_RE_UBP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCP_10, FaultLocator.ePhasorIndexes.FPI_RE_UCP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),			
            new RC5tagFltLoc( fltLocTypes.REUAM_10, FaultLocator.ePhasorIndexes.FPI_RE_UAM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),	
            new RC5tagFltLoc( fltLocTypes.REUBM_10, FaultLocator.ePhasorIndexes.FPI_RE_UBM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCM_10, FaultLocator.ePhasorIndexes.FPI_RE_UCM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.REIA_10,	FaultLocator.ePhasorIndexes.FPI_RE_IA,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.REIB_10,	FaultLocator.ePhasorIndexes.FPI_RE_IB,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.REIC_10,	FaultLocator.ePhasorIndexes.FPI_RE_IC,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.REIN_10,	FaultLocator.ePhasorIndexes.FPI_RE_IN,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_10,		32),

            // before trip request 5
            new RC5tagFltLoc( fltLocTypes.IMUAP_5,	FaultLocator.ePhasorIndexes.FPI_IM_UAP,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUBP_5, 	FaultLocator.ePhasorIndexes.FPI_IM_UBP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCP_5, 	FaultLocator.ePhasorIndexes.FPI_IM_UCP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),			
            new RC5tagFltLoc( fltLocTypes.IMUAM_5, 	FaultLocator.ePhasorIndexes.FPI_IM_UAM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),	
            new RC5tagFltLoc( fltLocTypes.IMUBM_5, 	FaultLocator.ePhasorIndexes.FPI_IM_UBM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCM_5, 	FaultLocator.ePhasorIndexes.FPI_IM_UCM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.IMIA_5,	FaultLocator.ePhasorIndexes.FPI_IM_IA,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.IMIB_5,	FaultLocator.ePhasorIndexes.FPI_IM_IB,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.IMIC_5,	FaultLocator.ePhasorIndexes.FPI_IM_IC,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.IMIN_5,	FaultLocator.ePhasorIndexes.FPI_IM_IN,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		32),

            new RC5tagFltLoc( fltLocTypes.REUAP_5,	FaultLocator.ePhasorIndexes.FPI_RE_UAP,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.REUBP_5, 	FaultLocator.ePhasorIndexes.FPI_RE_UBP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCP_5, 	FaultLocator.ePhasorIndexes.FPI_RE_UCP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),			
            new RC5tagFltLoc( fltLocTypes.REUAM_5, 	FaultLocator.ePhasorIndexes.FPI_RE_UAM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),	
            new RC5tagFltLoc( fltLocTypes.REUBM_5, 	FaultLocator.ePhasorIndexes.FPI_RE_UBM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCM_5, 	FaultLocator.ePhasorIndexes.FPI_RE_UCM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.REIA_5,	FaultLocator.ePhasorIndexes.FPI_RE_IA,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.REIB_5,	FaultLocator.ePhasorIndexes.FPI_RE_IB,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.REIC_5,	FaultLocator.ePhasorIndexes.FPI_RE_IC,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.REIN_5,	FaultLocator.ePhasorIndexes.FPI_RE_IN,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_05,		32),

            // before trip request 00
            new RC5tagFltLoc( fltLocTypes.IMUAP_0,	FaultLocator.ePhasorIndexes.FPI_IM_UAP,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUBP_0, 	FaultLocator.ePhasorIndexes.FPI_IM_UBP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCP_0, 	FaultLocator.ePhasorIndexes.FPI_IM_UCP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),			
            new RC5tagFltLoc( fltLocTypes.IMUAM_0, 	FaultLocator.ePhasorIndexes.FPI_IM_UAM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),	
            new RC5tagFltLoc( fltLocTypes.IMUBM_0, 	FaultLocator.ePhasorIndexes.FPI_IM_UBM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCM_0, 	FaultLocator.ePhasorIndexes.FPI_IM_UCM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),
            new RC5tagFltLoc( fltLocTypes.IMIA_0,	FaultLocator.ePhasorIndexes.FPI_IM_IA,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		32),
            new RC5tagFltLoc( fltLocTypes.IMIB_0,	FaultLocator.ePhasorIndexes.FPI_IM_IB,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		32),
            new RC5tagFltLoc( fltLocTypes.IMIC_0,	FaultLocator.ePhasorIndexes.FPI_IM_IC,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		32),
            new RC5tagFltLoc( fltLocTypes.IMIN_0,	FaultLocator.ePhasorIndexes.FPI_IM_IN,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		32),

            new RC5tagFltLoc( fltLocTypes.REUAP_0,	FaultLocator.ePhasorIndexes.FPI_RE_UAP,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),
            new RC5tagFltLoc( fltLocTypes.REUBP_0, 	FaultLocator.ePhasorIndexes.FPI_RE_UBP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCP_0, 	FaultLocator.ePhasorIndexes.FPI_RE_UCP, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),			
            new RC5tagFltLoc( fltLocTypes.REUAM_0, 	FaultLocator.ePhasorIndexes.FPI_RE_UAM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),	
            new RC5tagFltLoc( fltLocTypes.REUBM_0, 	FaultLocator.ePhasorIndexes.FPI_RE_UBM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCM_0, 	FaultLocator.ePhasorIndexes.FPI_RE_UCM, FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		16000),
            new RC5tagFltLoc( fltLocTypes.REIA_0,	FaultLocator.ePhasorIndexes.FPI_RE_IA,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		32),
            new RC5tagFltLoc( fltLocTypes.REIB_0,	FaultLocator.ePhasorIndexes.FPI_RE_IB,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		32),
            new RC5tagFltLoc( fltLocTypes.REIC_0,	FaultLocator.ePhasorIndexes.FPI_RE_IC,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		32),
            new RC5tagFltLoc( fltLocTypes.REIN_0,	FaultLocator.ePhasorIndexes.FPI_RE_IN,	FaultLocator.ePhasorRows.FPR_BEFORE_TRIP_REQUEST_00,		32),

            // after trip request 5
            new RC5tagFltLoc( fltLocTypes.IMUAP_A5,	FaultLocator.ePhasorIndexes.FPI_IM_UAP,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUBP_A5, FaultLocator.ePhasorIndexes.FPI_IM_UBP, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCP_A5, FaultLocator.ePhasorIndexes.FPI_IM_UCP, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUAM_A5, FaultLocator.ePhasorIndexes.FPI_IM_UAM, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUBM_A5, FaultLocator.ePhasorIndexes.FPI_IM_UBM, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCM_A5, FaultLocator.ePhasorIndexes.FPI_IM_UCM, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.IMIA_A5,	FaultLocator.ePhasorIndexes.FPI_IM_IA,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.IMIB_A5,	FaultLocator.ePhasorIndexes.FPI_IM_IB,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.IMIC_A5,	FaultLocator.ePhasorIndexes.FPI_IM_IC,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.IMIN_A5,	FaultLocator.ePhasorIndexes.FPI_IM_IN,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		32),

            new RC5tagFltLoc( fltLocTypes.REUAP_A5,	FaultLocator.ePhasorIndexes.FPI_RE_UAP,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.REUBP_A5,	FaultLocator.ePhasorIndexes.FPI_RE_UBP,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCP_A5,	FaultLocator.ePhasorIndexes.FPI_RE_UCP,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.REUAM_A5,	FaultLocator.ePhasorIndexes.FPI_RE_UAM,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.REUBM_A5,	FaultLocator.ePhasorIndexes.FPI_RE_UBM,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCM_A5,	FaultLocator.ePhasorIndexes.FPI_RE_UCM,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		16000),
            new RC5tagFltLoc( fltLocTypes.REIA_A5,	FaultLocator.ePhasorIndexes.FPI_RE_IA,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.REIB_A5,	FaultLocator.ePhasorIndexes.FPI_RE_IB,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.REIC_A5,	FaultLocator.ePhasorIndexes.FPI_RE_IC,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		32),
            new RC5tagFltLoc( fltLocTypes.REIN_A5,	FaultLocator.ePhasorIndexes.FPI_RE_IN,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_05,		32),

            // after trip request 10
            new RC5tagFltLoc( fltLocTypes.IMUAP_A10,FaultLocator.ePhasorIndexes.FPI_IM_UAP,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUBP_A10,FaultLocator.ePhasorIndexes.FPI_IM_UBP, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCP_A10,FaultLocator.ePhasorIndexes.FPI_IM_UCP, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),			
            new RC5tagFltLoc( fltLocTypes.IMUAM_A10,FaultLocator.ePhasorIndexes.FPI_IM_UAM, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),	
            new RC5tagFltLoc( fltLocTypes.IMUBM_A10,FaultLocator.ePhasorIndexes.FPI_IM_UBM, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.IMUCM_A10,FaultLocator.ePhasorIndexes.FPI_IM_UCM, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.IMIA_A10,	FaultLocator.ePhasorIndexes.FPI_IM_IA,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.IMIB_A10,	FaultLocator.ePhasorIndexes.FPI_IM_IB,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.IMIC_A10,	FaultLocator.ePhasorIndexes.FPI_IM_IC,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.IMIN_A10,	FaultLocator.ePhasorIndexes.FPI_IM_IN,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		32),

            new RC5tagFltLoc( fltLocTypes.REUAP_A10,FaultLocator.ePhasorIndexes.FPI_RE_UAP,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.REUBP_A10,FaultLocator.ePhasorIndexes.FPI_RE_UBP, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCP_A10,FaultLocator.ePhasorIndexes.FPI_RE_UCP, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),			
            new RC5tagFltLoc( fltLocTypes.REUAM_A10,FaultLocator.ePhasorIndexes.FPI_RE_UAM, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),	
            new RC5tagFltLoc( fltLocTypes.REUBM_A10,FaultLocator.ePhasorIndexes.FPI_RE_UBM, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.REUCM_A10,FaultLocator.ePhasorIndexes.FPI_RE_UCM, FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		16000),
            new RC5tagFltLoc( fltLocTypes.REIA_A10,	FaultLocator.ePhasorIndexes.FPI_RE_IA,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.REIB_A10,	FaultLocator.ePhasorIndexes.FPI_RE_IB,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.REIC_A10,	FaultLocator.ePhasorIndexes.FPI_RE_IC,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		32),
            new RC5tagFltLoc( fltLocTypes.REIN_A10,	FaultLocator.ePhasorIndexes.FPI_RE_IN,	FaultLocator.ePhasorRows.FPR_AFTER_TRIP_REQUEST_10,		32)
        };
        #endregion
        #endregion
    }
}
