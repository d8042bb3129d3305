/*
 * Reads recloser journal files into one DataTable per log type, either for a single recloser or
 * merged across several, and for _Ares5 reclosers attaches fault ids and fault names to the system
 * log. Instances come from the two factory methods. Load picks the single-CM or multi-CM path from
 * the recloser count, and each path ends by calling LinkEventLogWithFaults. A single-CM loader
 * reads in one of two ways: it appends from a stored file offset into a caller's table, or it
 * reads archive volumes plus the current file for a date range and then filters the view. The
 * path's results stay in per-instance dictionaries and FaultNames, which callers read after Load
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDETO.Data;
using System.Data;
using System.ComponentModel;
using System.Globalization;
using OBDETO.RC5.Enums;
using System.IO;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.AllDevices;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.UI.Log
{
    /// <summary>
    /// One instance keeps one loading configuration. Load fills _tables and _readOffsets, and the
    /// public getters expose what it stored.
    /// </summary>
    class JournalLoaderEx
    {
        /// <summary>
        /// Describes one delta read: the table rows are appended to, and the byte offset in the
        /// journal file where reading resumes. The caller supplies one per log type.
        /// </summary>
        public class LogDeltaInfo
        {
            public LogDeltaInfo(long fileOffset, DataTable table)
            {
                FileOffset = fileOffset;
                Table = table;
            }

            public long FileOffset { get; private set; }
            public DataTable Table { get; private set; }
        }

        Metabase _meta;
        eLangs _lang;
        bool _devMode;
        eBuildTypes _buildType;
        /// <summary>
        /// Delta-read inputs keyed by log type. LoadSingleCM indexes this with the dictionary
        /// indexer, so in delta mode every entry of LogTypes needs a key here or a
        /// KeyNotFoundException is thrown.
        /// </summary>
        Dictionary<eWellknownObjects, LogDeltaInfo> _deltaInfos;
        RecloserNode[] _reclosers;
        /// <summary>
        /// Passed to the single-CM reads. Multi-CM reads use each recloser's own RCType instead.
        /// </summary>
        int _recloserType;
        Version _fwVer;
        /// <summary>
        /// Null means no date range. Together with _deltaInfos it decides IsDeltaRead, and it
        /// selects the row filter in GetRowFilter.
        /// </summary>
        eDateRange? _dateRange;
        DateTime? _startDate;
        DateTime? _endDate;
        /// <summary>
        /// For each log type, the journal file length after its last load; GetReadOffset exposes
        /// this for a later delta read.
        /// </summary>
        Dictionary<eWellknownObjects, long> _readOffsets;
        /// <summary>
        /// Tables built by the date-range paths. The delta path appends into the caller's table and
        /// never stores it here.
        /// </summary>
        Dictionary<eWellknownObjects, DataTable> _tables;
        /// <summary>
        /// Groups rc5 event types under a short fault label. LinkEventLogWithFaults counts how many
        /// linked events fall in each group, and the winning key becomes the suffix of the fault
        /// name.
        /// </summary>
        Dictionary<string, eventLogTypes_LastVer[]> rc5faultSeqs;

        private JournalLoaderEx(eWellknownObjects[] logTypes, RecloserNode[] reclosers, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType,
            eDateRange? dateRange = null, DateTime? startDate = null, DateTime? endDate = null, int? rcType = null, Version fwVer = null, Dictionary<eWellknownObjects, LogDeltaInfo> deltaInfos = null)
        {
            #region rc5faultSeqs
            rc5faultSeqs = new Dictionary<string, eventLogTypes_LastVer[]> { 
                { "OC", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventOC1A, eventLogTypes_LastVer.eventOC1B, eventLogTypes_LastVer.eventOC1C, eventLogTypes_LastVer.eventOC2A, eventLogTypes_LastVer.eventOC2B, eventLogTypes_LastVer.eventOC2C, eventLogTypes_LastVer.eventOC3A, eventLogTypes_LastVer.eventOC3B, eventLogTypes_LastVer.eventOC3C, eventLogTypes_LastVer.eventAROC, eventLogTypes_LastVer.eventLogOpen2LockoutOC1A, eventLogTypes_LastVer.eventLogOpen2LockoutOC1B, eventLogTypes_LastVer.eventLogOpen2LockoutOC1C, eventLogTypes_LastVer.eventLogOpen2LockoutOC2A, eventLogTypes_LastVer.eventLogOpen2LockoutOC2B, eventLogTypes_LastVer.eventLogOpen2LockoutOC2C, eventLogTypes_LastVer.eventLogOpen2LockoutOC3A, eventLogTypes_LastVer.eventLogOpen2LockoutOC3B, eventLogTypes_LastVer.eventLogOpen2LockoutOC3C, eventLogTypes_LastVer.eventLogOpen2RecloseOC1A, eventLogTypes_LastVer.eventLogOpen2RecloseOC1B, eventLogTypes_LastVer.eventLogOpen2RecloseOC1C, eventLogTypes_LastVer.eventLogOpen2RecloseOC2A, eventLogTypes_LastVer.eventLogOpen2RecloseOC2B, eventLogTypes_LastVer.eventLogOpen2RecloseOC2C, eventLogTypes_LastVer.eventLogOpen2RecloseOC3A, eventLogTypes_LastVer.eventLogOpen2RecloseOC3B, eventLogTypes_LastVer.eventLogOpen2RecloseOC3C, eventLogTypes_LastVer.eventLogProtElemOCFlag } },
                { "SEF", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventSEF, eventLogTypes_LastVer.eventARSEF, eventLogTypes_LastVer.eventLogFltSEF, eventLogTypes_LastVer.eventLogOpen2LockoutSEF, eventLogTypes_LastVer.eventLogOpen2RecloseSEF, eventLogTypes_LastVer.eventLogProtElemSEFFlag } },
                { "OV", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventOV, eventLogTypes_LastVer.eventAROV, eventLogTypes_LastVer.eventLogFltOV, eventLogTypes_LastVer.eventLogOpen2LockoutOV, eventLogTypes_LastVer.eventLogOpen2RecloseOV } },
                { "UV", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventUV, eventLogTypes_LastVer.eventARUV, eventLogTypes_LastVer.eventLogFltUV, eventLogTypes_LastVer.eventLogOpen2LockoutUV, eventLogTypes_LastVer.eventLogOpen2RecloseUV } },
                { "UF", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventUF, eventLogTypes_LastVer.eventARUF, eventLogTypes_LastVer.eventLogFltUF, eventLogTypes_LastVer.eventLogOpen2LockoutUF, eventLogTypes_LastVer.eventLogOpen2RecloseUF } },
                { "OF", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventOF, eventLogTypes_LastVer.eventAROF, eventLogTypes_LastVer.eventLogFltOF, eventLogTypes_LastVer.eventLogOpen2LockoutOF, eventLogTypes_LastVer.eventLogOpen2RecloseOF } },
                { "BF", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventBF, eventLogTypes_LastVer.eventLogFltBF, eventLogTypes_LastVer.eventLogOpen2LockoutBF } },
                { "VU", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventVU, eventLogTypes_LastVer.eventLogFltVU, eventLogTypes_LastVer.eventLogOpen2LockoutVU } },
                { "CU", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventCU, eventLogTypes_LastVer.eventLogFltCU, eventLogTypes_LastVer.eventLogOpen2LockoutCU } },
                { "LS", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventLS, eventLogTypes_LastVer.eventARLS, eventLogTypes_LastVer.eventLogFltLS, eventLogTypes_LastVer.eventLogOpen2LockoutLS, eventLogTypes_LastVer.eventLogOpen2RecloseLS } },
                { "HLOCa", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventLLOCA, eventLogTypes_LastVer.eventLogOpen2LockoutLLOCA } },
                { "HLOCb", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventLLOCB, eventLogTypes_LastVer.eventLogOpen2LockoutLLOCB } },
                { "HLOCc", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventLLOCC, eventLogTypes_LastVer.eventLogOpen2LockoutLLOCC } },
                { "HLEF", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventLLEF, eventLogTypes_LastVer.eventLogOpen2LockoutLLEF } },
                { "NVS", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventNVS, eventLogTypes_LastVer.eventLogFltNVS, eventLogTypes_LastVer.eventLogOpen2LockoutNVS } },
                { "ABR", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventABR, eventLogTypes_LastVer.eventLogReclosedABR } },
                { "NAP", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventNAP, eventLogTypes_LastVer.eventARNAP, eventLogTypes_LastVer.eventLogFltNAP, eventLogTypes_LastVer.eventLogOpen2LockoutNAP, eventLogTypes_LastVer.eventLogOpen2RecloseNAP } },
                { "OCID/EFID", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventOCIDA, eventLogTypes_LastVer.eventOCIDB, eventLogTypes_LastVer.eventOCIDC, eventLogTypes_LastVer.eventEFID, eventLogTypes_LastVer.eventLogFltOCID, eventLogTypes_LastVer.eventLogFltEFID } },
                { "SEFID", new eventLogTypes_LastVer[] { eventLogTypes_LastVer.eventSEFID, eventLogTypes_LastVer.eventLogFltSEFID } },
            };
            #endregion
            // In Custom mode at least one bound must be given. One of the two is enough, and
            // GetRowFilter then builds a one-sided filter.
            if (dateRange == eDateRange.Custom && dateRange != null && startDate == null && endDate == null)
            {
                throw new Exception("Incorrect parameters for Custom DateRange mode");
            }
            LogTypes= logTypes;
            _reclosers = reclosers;
            _meta = meta;
            _lang = lang;
            _devMode = devMode;
            _buildType = buildType;
            _dateRange = dateRange;
            _startDate = startDate;
            _endDate = endDate;
            // -1 marks "not given", which is always the case for multi-CM loaders because
            // CreateMultiCMLoader passes no rcType.
            _recloserType = rcType ?? -1;
            _fwVer = fwVer;
            _deltaInfos = deltaInfos;
        }

        /// <summary>
        /// Needs either a date range or delta infos. If both are given, IsDeltaRead is false, so
        /// the date-range mode is used and deltaInfos is ignored.
        /// </summary>
        public static JournalLoaderEx CreateSingleCMLoader(RecloserNode recloser, int rсType, Version fwVer, eWellknownObjects[] logTypes, 
            Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType,
            eDateRange? dateRange = null, DateTime? startDate = null, DateTime? endDate = null, Dictionary<eWellknownObjects, LogDeltaInfo> deltaInfos = null)
        {
            if (dateRange == null && deltaInfos == null)
            {
                throw new Exception("Incorrect parameters for delta-read mode");
            }
            var res = new JournalLoaderEx(logTypes, new RecloserNode[] { recloser }, meta, lang, devMode, buildType, 
                dateRange: dateRange, startDate: startDate, endDate: endDate, rcType: rсType, fwVer: fwVer, deltaInfos: deltaInfos);
            return res;
        }

        /// <summary>
        /// Passes no deltaInfos, so a multi-CM loader never delta-reads.
        /// </summary>
        public static JournalLoaderEx CreateMultiCMLoader(eWellknownObjects[] logTypes, RecloserNode[] reclosers, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType,
            eDateRange? dateRange = null, DateTime? startDate = null, DateTime? endDate = null)
        {
            var res = new JournalLoaderEx(logTypes, reclosers, meta, lang, devMode, buildType, dateRange: dateRange, startDate: startDate, endDate: endDate);
            return res;
        }

        /// <summary>
        /// true - delta-read (read only record since last time), false - read by date range
        /// </summary>
        public bool IsDeltaRead
        {
            get
            {
                // A date range, when set, overrides delta infos.
                return _deltaInfos != null && _dateRange == null;
            }
        }

        public eWellknownObjects[] LogTypes { get; private set; }

        public Dictionary<uint, string> FaultNames { get; private set; }

        /// <summary>
        /// Stores the file's current length, so a later delta read can start where this read ended.
        /// An existing entry is overwritten.
        /// </summary>
        private void SetReadOffset(eWellknownObjects logType, string path)
        {
            var file = new FileInfo(path);
            if (_readOffsets == null)
            {
                _readOffsets = new Dictionary<eWellknownObjects,long>();
            }
            if (!_readOffsets.ContainsKey(logType))
            {
                _readOffsets.Add(logType, file.Length);
            }
            else
            {
                _readOffsets[logType] = file.Length;
            }
        }

        /// <summary>
        /// Returns null when no offset was stored for the type, for example when the journal file
        /// was missing or had no last record.
        /// </summary>
        public long? GetReadOffset(eWellknownObjects logType)
        {
            long result = 0;
            if (_readOffsets != null)
            {
                if (_readOffsets.TryGetValue(logType, out result))
                {
                    return result;
                }
                
            }
            return null;
        }

        /// <summary>
        /// Adds or replaces the table for the type.
        /// </summary>
        private void SetTable(eWellknownObjects logType, DataTable table)
        {
            if (_tables == null)
            {
                _tables = new Dictionary<eWellknownObjects, DataTable>();
            }
            if (!_tables.ContainsKey(logType))
            {
                _tables.Add(logType, table);
            }
            else
            {
                _tables[logType] = table;
            }
        }

        /// <summary>
        /// Returns null when the type was never loaded into _tables.
        /// </summary>
        public DataTable GetTable(eWellknownObjects logType)
        {
            DataTable result = null;
            if (_tables != null)
            {
                if (_tables.TryGetValue(logType, out result))
                {
                    return result;
                }

            }
            return null;
        }

        /// <summary>
        /// Builds a DataView RowFilter expression for the loaded table, or returns null to leave
        /// the view unfiltered.
        /// </summary>
        private string GetRowFilter(DataTable table)
        {
            if (_dateRange == eDateRange.Custom && _dateRange != null)
            {
                //из-за записей на момент начала записи аварии, аварии были выбрасываться из журнала.
                //исправляем это путём создания нового фильтра, основанного на временном промежутке.
                string res = "";
                if (_startDate != null)
                {
                    // DataColumn expressions need #MM/dd/yyyy# date literals, so the invariant
                    // culture is used. Only the date part is kept, and the time of day is dropped
                    // from both bounds.
                    res += Helper.Fill("{0} >= #{1}#", "DateTime", _startDate.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                }
                if (_endDate != null)
                {
                    if (!Helper.IsEmpty(res))
                    {
                        res += " AND ";
                    }
                    res += Helper.Fill("{0} <= #{1}#", "DateTime", _endDate.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                }
                return res;
            }
            else
            {
                // For the preset ranges, the table's own range infos give a RowId span. For
                // example, StartRowId 120 with EndRowId 450 yields "RowId >= 120 AND RowId <=
                // 450", and a null EndRowId leaves only the lower bound.
                var drngs = JournalMethods.GetDateRangeInfos(table);
                // A null _dateRange matches nothing, so the method returns null and no filter is
                // applied.
                var dr = drngs.FirstOrDefault(o => o.Type == _dateRange && _dateRange != null);
                if (dr != null)
                {
                    string res = "";
                    res += Helper.Fill("{0} >= {1}", "RowId", dr.StartRowId);
                    if (dr.EndRowId != null)
                    {
                        if (!Helper.IsEmpty(res))
                        {
                            res += " AND ";
                        }
                        res += Helper.Fill("{0} <= {1}", "RowId", dr.EndRowId.Value);
                    }
                    return res;
                }
                return null;
            }
        }
        
        /// <summary>
        /// Создать журналы одного типа, для всех типов КЗ
        /// </summary>
        private static Dictionary<CYDENOR.Common.eDevSeries, IJournal> CreateJournals(eWellknownObjects logType, RecloserNode[] reclosers)
        {
            // Returns null for a null or empty recloser set. Otherwise it returns one journal per
            // distinct series, each built from the full recloser array and that series key.
            if (Helper.IsEmpty(reclosers))
            {
                return null;
            }
            var res = new Dictionary<eDevSeries, IJournal>();
            IJournal journal;
            foreach (var group in reclosers.GroupBy(o => o.Series))
            {
                journal = RecloserHelper.CreateJournal(reclosers, group.Key, logType);
                res.Add(group.Key, journal);
            }
            return res;
        }


        /// <summary>
        /// Splits the LogEvents table into ranges of consecutive rows that share a fault id. Each
        /// LogSystem row whose time falls in a range gets that range's fault id, and each range
        /// with linked events gets a name in FaultNames. Nothing happens without _Ares5 reclosers
        /// or when either table was not loaded.
        /// </summary>
        private void LinkEventLogWithFaults()
        {
            // With one recloser every dictionary uses key 0 and no CMId column is read. With
            // several, the key is the recloser id taken from each row's CMId.
            bool multiCM = _reclosers.Length > 1;
            // Only _Ares5 reclosers take part. In multi-CM mode, rows whose CMId is not one of
            // these fail the TryGetValue lookups below and are skipped.
            var faultCMs = _reclosers.Where(o => o.Series == eDevSeries._Ares5).Select(o => o.Id).ToArray();
            if (faultCMs.Length > 0)
            {
                var tbFault = GetTable(eWellknownObjects.LogEvents);
                var tbEvent = GetTable(eWellknownObjects.LogSystem);
                if (tbFault == null || tbEvent == null)
                {
                    return;
                }

                // Per CM key these hold the ranges built so far, the fault id of the open range,
                // and the time of the most recent fault row, which becomes the end of the range
                // being closed.
                var faultRangesByCm = new Dictionary<int, List<FaultRange>>();
                var lastFaultIds = new Dictionary<int, uint?>();
                var lastFaultDates = new Dictionary<int, DateTime>();
                foreach (var cmId in faultCMs)
                {
                    faultRangesByCm.Add(multiCM ? cmId : 0, new List<FaultRange>());
                    lastFaultIds.Add(multiCM ? cmId : 0, null);
                    lastFaultDates.Add(multiCM ? cmId : 0, DateTime.MinValue);
                }
                int cm;
                object obj;
                uint fault;
                DateTime dtFault;
                uint? lastFault;
                List<FaultRange> lastRanges;
                foreach (DataRow fRow in tbFault.Rows)
                {
                    cm = multiCM ? (int)fRow["CMId"] : 0;
                    obj = fRow["Gn"];
                    // Rows whose Gn is not a uint, such as DBNull, are skipped and leave the open
                    // range unchanged.
                    if (obj is uint)
                    {
                        fault = (uint)obj;
                        dtFault = (DateTime)fRow["DateTime"];
                        lastFault = null;
                        if (lastFaultIds.TryGetValue(cm, out lastFault))
                        {
                            // A new range starts when the fault id changes. For example, the rows
                            // Gn 5, 5, 7, 5 give the ranges 5, 7 and 5: the first 5 ends at the
                            // second row's time, and a repeated id starts a range of its own.
                            if (lastFault == null || lastFault.Value != fault)
                            {
                                lastRanges = faultRangesByCm[cm];
                                if (lastRanges.Count > 0)
                                {
                                    lastRanges.Last().TimeEnd = lastFaultDates[cm];
                                }
                                lastRanges.Add(new FaultRange(fault, dtFault));
                                lastFaultIds[cm] = fault;
                            }
                            // This updates on every fault row, so when a range is closed its end
                            // is the time of the last row with the old id.
                            lastFaultDates[cm] = dtFault;
                        }
                    }
                }
                // Closes the last open range of each CM at that CM's latest fault row time.
                foreach (var cmRanges in faultRangesByCm)
                {
                    if (cmRanges.Value.Count > 0)
                    {
                        cmRanges.Value.Last().TimeEnd = lastFaultDates[cmRanges.Key];
                    }
                }
                int cmFault;
                DateTime dtFault2;
                List<FaultRange> ranges;
                // Each system row is checked against the ranges in order. Both bounds are
                // inclusive, and the first range that contains the row's time wins.
                foreach (DataRow eRow in tbEvent.Rows)
                {
                    cmFault = multiCM ? (int)eRow["CMId"] : 0;
                    dtFault2 = (DateTime)eRow["DateTime"];
                    ranges = null;

                    if (faultRangesByCm.TryGetValue(cmFault, out ranges) && ranges.Count > 0)
                    {
                        foreach (var range in ranges)
                        {
                            if (dtFault2 >= range.TimeStart && dtFault2 <= range.TimeEnd)
                            {
                                // Writes the fault id into the system row and records the row's
                                // event text so that the range can be named below.
                                eRow["Gn"] = range.FaultId;
                                range.AddEvent(eRow["Event"] as string);
                                break;
                            }
                        }
                    }
                }
                FaultNames = new Dictionary<uint, string>();
                // Names use the current culture's short date plus time to milliseconds.
                string fmt = DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.fff";
                RecloserNode recloser;
                EnumType e;
                List<string> forFaultNameVariants;
                foreach (var pair in faultRangesByCm)
                {
                    ranges = pair.Value;
                    if (!multiCM)
                    {
                        recloser = _reclosers.First();
                    }
                    else
                    {
                        // First throws if no recloser has this id. The keys come from faultCMs,
                        // which holds only ids taken from _reclosers.
                        recloser = _reclosers.First(o => o.Id == pair.Key);
                    }
                    // The series' event enum maps the localized event text back to an enum value.
                    // That matching needs the table's event text to be in _lang.
                    e = _meta.GetSysEnum(recloser.Series, eSysEnums.rsysSgrEventLog);

                    foreach (var range in ranges)
                    {
                        // Faults with no linked events get no entry in FaultNames. When the same
                        // fault id appears in two ranges with events, the later name replaces the
                        // earlier one.
                        if (range.EventCount != 0)
                        {
                            forFaultNameVariants = new List<string>();
                            foreach (var eventName in range.Events)
                            {
                                // The name is matched in the loader's language. Text with no
                                // matching enum value adds no vote.
                                var ev = e.Values.FirstOrDefault(o => o.Name.GetByLang(_lang) == eventName);
                                if (ev != null)
                                {
                                    // An event votes for every group of rc5faultSeqs that lists it;
                                    // for example, eventOC1A votes for OC.
                                    foreach (var pair2 in rc5faultSeqs)
                                    {
                                        if (pair2.Value.Contains((eventLogTypes_LastVer)ev.Value))
                                        {
                                            forFaultNameVariants.Add(pair2.Key);

                                        }
                                    }

                                }
                            }
                            if (forFaultNameVariants.Count > 0)
                            {
                                // Picks the group with the most votes. The comparison is strict,
                                // so on a tie the group reached first in GroupBy order wins. For
                                // example, Events {eventOC1A, eventLogOpen2LockoutOC1A, eventBF} gives
                                // OC 2 votes and BF 1, which yields "start - OC". Each distinct
                                // event name votes only once, because Events holds no duplicates.
                                int max = 0;
                                string name = null;
                                foreach (var group in forFaultNameVariants.GroupBy(o => o))
                                {
                                    int cnt = group.Count();
                                    if (cnt > max)
                                    {
                                        name = group.Key;
                                        max = cnt;
                                    }
                                }
                                // Example result: the start time formatted with fmt, then " - OC".
                                range.Name = Helper.Fill("{0} - {1}", range.TimeStart.ToString(fmt), name);
                            }
                            else
                            {
                                // Events matched no rc5faultSeqs group, so the name is just the
                                // start time.
                                range.Name = range.TimeStart.ToString(fmt);
                            }

                            FaultNames[range.FaultId] = range.Name;
                        }

                    }


                }


            }

        }


        private void LoadSingleCM(BackgroundWorker worker)
        {
            // Load sends here only when exactly one recloser is present.
            var recloser = _reclosers.First();
            string _logPath;
            foreach (eWellknownObjects logType in LogTypes)
            {
                // Log types with no current journal file are skipped and get no table and no
                // offset.
                _logPath = recloser.GetLastJournalPath(logType);
                if (!Helper.IsEmpty(_logPath) && File.Exists(_logPath))
                {
                    if (IsDeltaRead)
                    {
                        // Delta mode appends the rows after info.FileOffset into the caller's
                        // table. The table is not stored in _tables, so GetTable returns null for
                        // this type and LinkEventLogWithFaults does nothing afterwards.
                        var info = _deltaInfos[logType];
                        var journal = RecloserHelper.CreateJournal(recloser, logType);
                        journal.VisualTableFromStorage(_logPath, info.Table, _recloserType, _fwVer, worker,
                            _meta, _lang, _devMode, _buildType, info.FileOffset, null, null, null, null);
                        // Records the new file length, which is the offset for the next delta
                        // read.
                        SetReadOffset(logType, _logPath);
                    }
                    else
                    {
                        // A journal with no readable last record is skipped entirely, so this type
                        // gets no table and no stored offset.
                        var lastRec = JournalMethods.ReadLastRec(_logPath, recloser.Series);
                        if (lastRec != null)
                        {
                            // The range bounds come from the series, the selected range, the
                            // custom end date and the last record. The lower bound is derived from
                            // the upper one.
                            var maxDate = JournalMethods.GetMaxDate(recloser.Series, _dateRange, _endDate, lastRec, _logPath);
                            var minDate = JournalMethods.GetMinDate(_dateRange, _startDate, maxDate);
                            var volumes = new List<JournalVolumeInfo>();
                            foreach (var volume in recloser.LoadVolumeInfos(logType))
                            {
                                // A volume is kept when its first or last record date falls within
                                // the range, or when it spans the whole range.
                                if (JournalMethods.Between(volume.Header.FirstRecDate, minDate, maxDate)
                                    || JournalMethods.Between(volume.Header.LastRecDate, minDate, maxDate)
                                    || (volume.Header.FirstRecDate < minDate && volume.Header.LastRecDate > maxDate))
                                {
                                    volumes.Add(volume);
                                }
                            }
                            // The current journal file is appended with No -1, so it is read after
                            // the archived volumes that passed the filter.
                            volumes.Add(new JournalVolumeInfo() { No = -1, Path = _logPath });
                            // Progress reports one subtask per volume, including the current file.
                            if (worker is MyBackgroundWorker)
                            {
                                (worker as MyBackgroundWorker).SetSubTaskCount(volumes.Count);
                            }
                            int counter = 0;
                            var journal = RecloserHelper.CreateJournal(recloser, logType);
                            // A table from an earlier Load on this instance is reused, so loading
                            // again appends to it.
                            DataTable table = GetTable(logType);
                            foreach (var volume in volumes)
                            {
                                if (worker is MyBackgroundWorker)
                                {
                                    (worker as MyBackgroundWorker).StartSubTask(++counter);
                                }
                                
                                if (table == null)
                                {
                                    // The first volume creates the table and stores it. Every
                                    // later volume appends into that same table.
                                    table = journal.VisualTableFromStorage(volume.Path, _recloserType, _fwVer, null, null, worker,
                                        _meta, _lang, _devMode, _buildType);
                                    SetTable(logType, table);
                                }
                                else
                                {
                                    journal.VisualTableFromStorage(volume.Path, table, _recloserType, _fwVer, worker,
                                        _meta, _lang, _devMode, _buildType, null, null, null, null, null);
                                }

                            }
                            // The offset is the current file's length, so a later delta read
                            // starts after the rows just loaded.
                            SetReadOffset(logType, _logPath);
                            // Volumes are read whole, so the range is narrowed afterwards through
                            // the default view rather than by discarding rows.
                            var rowFilter = GetRowFilter(table);
                            if (rowFilter != null)
                            {
                                table.DefaultView.RowFilter = rowFilter;
                            }
                        }
                    }
                }
            }
            LinkEventLogWithFaults();
        }

        private void LoadMultiCMs(BackgroundWorker worker)
        {
            foreach (eWellknownObjects logType in LogTypes)
            {
                // Volumes to read, grouped by recloser. Only reclosers with an existing journal
                // that has a last record get a key.
                var logs = new Dictionary<RecloserNode, List<JournalVolumeInfo>>();
                // Each recloser with a readable last record overwrites these bounds. The values
                // left after the loop are the ones passed to every read below.
                DateTime maxDate = DateTime.MaxValue, minDate = DateTime.MinValue;
                int nTasks = 0;
                foreach (var recloser in _reclosers)
                {
                    string _logPath = recloser.GetLastJournalPath(logType);
                    
                    if (!Helper.IsEmpty(_logPath) && File.Exists(_logPath))
                    {

                        var lastRec = JournalMethods.ReadLastRec(_logPath, recloser.Series);
                        if (lastRec != null)
                        {
                            maxDate = JournalMethods.GetMaxDate(recloser.Series, _dateRange, _endDate, lastRec, _logPath);
                            minDate = JournalMethods.GetMinDate(_dateRange, _startDate, maxDate);

                            var volumes = recloser.LoadVolumeInfos(logType);
                            foreach (var volume in volumes)
                            {
                                if (JournalMethods.Between(volume.Header.FirstRecDate, minDate, maxDate)
                                    || JournalMethods.Between(volume.Header.LastRecDate, minDate, maxDate)
                                    || (volume.Header.FirstRecDate < minDate && volume.Header.LastRecDate > maxDate))
                                {
                                    logs.AddItemById(volume, recloser);
                                    nTasks++;
                                }
                            }
                            // Each selected recloser's current file is added after its archived
                            // volumes and counted as one more subtask.
                            logs.AddItemById(new JournalVolumeInfo() { No = -1, Path = _logPath }, recloser);
                            nTasks++;
                        }
                    }
                }
                if (logs.Keys.Count > 0)
                {
                    var reclosers = logs.Keys.ToArray();
                    var rTypePairsBySeries = new Dictionary<eDevSeries, RCTypePair[]>();
                    foreach (var group in reclosers.GroupBy(o => o.Series))
                    {
                        // Collects the distinct RCType and firmware-version pairs for each series.
                        // CreateDataTable receives them together with the journals.
                        var rTypePairs = group.Select(o => new RCTypePair(o.RCType, RecloserHelper.GetFwVer(o))).Distinct().ToArray();
                        rTypePairsBySeries.Add(group.Key, rTypePairs);
                    }
                    // Passed only the reclosers that have data, which also keeps the journals
                    // array from being null here.
                    var journals = CreateJournals(logType, reclosers);
                    // One shared table receives the rows of all reclosers.
                    var table = JournalMethods.CreateDataTable(logType, journals, rTypePairsBySeries, _meta, _lang, _devMode, _buildType, true);
                    SetTable(logType, table);
                    // Notifications, index upkeep and constraint checks are suspended during the
                    // bulk append. EndLoadData turns them back on and can throw if the loaded rows
                    // break a constraint.
                    table.BeginLoadData();
                    if (worker is MyBackgroundWorker)
                    {
                        (worker as MyBackgroundWorker).SetSubTaskCount(nTasks);
                    }
                    int counter = 0;
                    foreach (var pair in logs)
                    {
                        var recloser = pair.Key;
                        var feeder = recloser.GetFeeder();
                        // A journal always exists here, because journals were built per series
                        // from the same reclosers that key logs.
                        var journal = journals[recloser.Series];
                        var feederId = feeder == null ? (int?)null : feeder.Id;
                        foreach (var volume in pair.Value)
                        {
                            if (worker is MyBackgroundWorker)
                            {
                                (worker as MyBackgroundWorker).StartSubTask(++counter);
                            }

                            // Each read tags its rows with the recloser id and the feeder id,
                            // which is null when the recloser has no feeder. The read is limited
                            // to the shared date bounds.
                            journal.VisualTableFromStorage(volume.Path, table, recloser.RCType, RecloserHelper.GetFwVer(recloser), worker,
                                _meta, _lang, _devMode, _buildType, dateFrom: minDate, dateTo: maxDate, recloserId: recloser.Id, feederId: feederId);
                        }
                    }
                    table.EndLoadData();
                }
            }
            LinkEventLogWithFaults();
        }

        public void Load(BackgroundWorker worker)
        {
            // Exactly one recloser takes the single-CM path, which also supports delta reads. Any
            // other count, including zero, goes to the multi-CM path.
            if (_reclosers.Length == 1)
            {
                LoadSingleCM(worker);
            }
            else
            {
                LoadMultiCMs(worker);
            }
        }
        
        /// <summary>
        /// A run of consecutive LogEvents rows with one fault id, the event names linked to it, and
        /// its display name.
        /// </summary>
        class FaultRange
        {
            public FaultRange(uint faultId, DateTime timeStart)
            {
                FaultId = faultId;
                TimeStart = timeStart;
            }

            public uint FaultId { get; private set; }

            public DateTime TimeStart { get; private set; }

            /// <summary>
            /// Set by LinkEventLogWithFaults once the next range starts or the rows run out.
            /// </summary>
            public DateTime TimeEnd { get; set; }

            /// <summary>
            /// Counts every non-empty event added, including repeats. Events keeps each name only
            /// once.
            /// </summary>
            public int EventCount { get; private set; }

            /// <summary>
            /// Stays null until the first non-empty event name is added.
            /// </summary>
            public List<string> Events { get; set; }

            public string Name { get; set; }

            /// <summary>
            /// Null or empty names are ignored and leave both EventCount and Events unchanged.
            /// </summary>
            public void AddEvent(string eventName)
            {
                if (!Helper.IsEmpty(eventName))
                {
                    EventCount++;
                    if (Events == null)
                    {
                        Events = new List<string>();
                    }
                    if (!Events.Contains(eventName))
                    {
                        Events.Add(eventName);
                    }
                }
            }
        }
    }
}
