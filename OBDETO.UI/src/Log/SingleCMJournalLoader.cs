/*
 * Loads one device journal of a given type into a DataTable, either fully over a date range or
 * incrementally from a file offset. Load finds the newest journal file. In delta mode it appends
 * rows, read with the stored offset, into a table the caller supplies. Otherwise it picks the
 * archived volumes whose record dates touch the range, reads them and then the newest file into
 * Result, and narrows the default view with a row filter. After a successful read,
 * DeltaReadLastOffset holds the newest file's length, so a later loader can use it as its offset.
 * Fault-profile journals also get fault grouping columns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using MellaVan.Data;

namespace OBDETO.UI.Log
{
    internal class SingleCMJournalLoader
    {
        private readonly RecloserNode Recloser;
        private readonly int RecloserType;
        private readonly Version FwVer;
        public readonly eWellknownObjects LogType;
        private readonly Metabase Meta;
        private readonly eLangs Lang;
        private readonly bool DevMode;
        private readonly eBuildTypes BuildType;
        private readonly eDateRange? DateRange;
        private readonly DateTime? StartDate;
        private readonly DateTime? EndDate;
        private readonly long? FileOffset;
        public readonly DataTable DeltaTable;

        public SingleCMJournalLoader(RecloserNode recloser, int rсType, Version fwVer, eWellknownObjects logType, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, eDateRange? dateRange = null, DateTime? startDate = null, DateTime? endDate = null, long? fileOffset = null, DataTable table = null)
        {
            // With no date range the loader works in delta mode, so it needs both the offset to
            // read from and the table to append to. Because of this check, IsDeltaRead is true
            // exactly when DateRange is null.
            if (dateRange == null && (fileOffset == null || table == null))
                throw new Exception("Incorrect parameters for delta-read mode");
            // A Custom range needs at least one bound; either bound alone is accepted.
            if (dateRange == eDateRange.Custom && startDate == null && endDate == null)
                throw new Exception("Incorrect parameters for Custom DateRange mode");
            Recloser = recloser;
            RecloserType = rсType;
            FwVer = fwVer;
            LogType = logType;
            Meta = meta;
            Lang = lang;
            DevMode = devMode;
            BuildType = buildType;
            DateRange = dateRange;
            StartDate = startDate;
            EndDate = endDate;
            FileOffset = fileOffset;
            DeltaTable = table;
        }

        public bool IsDeltaRead => FileOffset != null && DeltaTable != null && DateRange == null;
        public long? DeltaReadLastOffset { get; private set; }
        public DataTable Result { get; private set; }

        /// <summary>
        /// FileOffset and DeltaTable go to the journal reader. The file's current length is then
        /// kept as the offset for the next delta read.
        /// </summary>
        private void DeltaLoad(string lastPath, BackgroundWorker worker)
        {
            var j = RecloserHelper.CreateJournal(Recloser, LogType);
            j.VisualTableFromStorage(lastPath, DeltaTable, RecloserType, FwVer, worker, Meta, Lang, DevMode, BuildType, FileOffset.Value);
            var fi = new FileInfo(lastPath);
            DeltaReadLastOffset = fi.Length;
        }

        /// <summary>
        /// Custom ranges filter on the DateTime column with DataTable # date literals. The dates
        /// are written as MM/dd/yyyy in the invariant culture, which is the order those literals
        /// expect. Only the day is kept, so an end bound compares against midnight of that day.
        /// Every other range filters on RowId, using the range info found for Result. For example,
        /// StartRowId 120 with no EndRowId gives "RowId &gt;= 120". Null means no info was found
        /// and the view stays unfiltered.
        /// </summary>
        private string GetRowFilter()
        {
            if (DateRange == eDateRange.Custom)
            {
                string filter = "";
                if (StartDate != null)
                    filter += Helper.Fill("{0} >= #{1}#", "DateTime", StartDate.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                if (EndDate != null)
                {
                    if (!Helper.IsEmpty(filter))
                        filter += " AND ";
                    filter += Helper.Fill("{0} <= #{1}#", "DateTime", EndDate.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                }
                return filter;
            }

            var di = JournalMethods.GetDateRangeInfos(Result).FirstOrDefault(o => o.Type == DateRange);
            if (di != null)
            {
                string filter = "";
                filter += Helper.Fill("{0} >= {1}", "RowId", di.StartRowId);
                if (di.EndRowId != null)
                {
                    if (!Helper.IsEmpty(filter))
                        filter += " AND ";
                    filter += Helper.Fill("{0} <= {1}", "RowId", di.EndRowId.Value);
                }
                return filter;
            }
            return null;
        }

        /// <summary>
        /// Groups fault-profile rows into faults. The first pass walks rows ordered by RowId and
        /// then Gn. Each row is given the DateTime of the first row in its run of equal Gn values.
        /// The second pass orders rows by that start, numbers each distinct start from 1 and
        /// collects a FaultInfo for each one. For example, Gn values 7, 7, 9 on three rows give
        /// starts t1, t1, t3 and FaultIds 1, 1, 2, and fault 1 has a RowCount of 2. Neither loop
        /// writes a sort key, so the view order stays fixed while rows are edited.
        /// </summary>
        private static void FaultProfilePreprocess(DataTable table)
        {
            table.Columns.Add("FaultStart", typeof(DateTime));
            var col = table.Columns.Add("FaultId", typeof(int));

            table.DefaultView.Sort = Helper.Fill("[{0}] asc, [{1}] asc", "RowId", "Gn");
            // Starting at uint.MaxValue makes the first row with a Gn begin a new run, unless its
            // Gn is itself uint.MaxValue.
            uint lastGn = uint.MaxValue;
            uint currGn = uint.MaxValue;
            DateTime start = DateTime.MinValue;

            foreach (DataRowView rowView in table.DefaultView)
            {
                // Rows without a Gn keep DBNull in both new columns and do not belong to any
                // fault.
                if (!(rowView["Gn"] is DBNull))
                {
                    currGn = (uint)rowView["Gn"];
                    if (currGn != lastGn)
                    {
                        lastGn = currGn;
                        start = (DateTime)rowView["DateTime"];
                    }
                    rowView["FaultStart"] = start;
                }
            }

            table.DefaultView.Sort = Helper.Fill("[{0}] asc", "FaultStart");
            int counter = 0;
            DateTime lastStart = DateTime.MinValue;
            var profile = new System.Collections.Generic.List<FaultInfo>();
            FaultInfo fault = null;

            foreach (DataRowView rowView in table.DefaultView)
            {
                if (!(rowView["Gn"] is DBNull))
                {
                    start = (DateTime)rowView["FaultStart"];
                    if (start != lastStart)
                    {
                        lastStart = start;
                        counter++;
                        // RecloserId -1 marks faults that are not tied to a known recloser. End
                        // and RowCount are updated by every later row that has the same start.
                        profile.Add(fault = new FaultInfo { Id = counter, RecloserId = -1, Start = start, RowCount = 0 });
                    }
                    rowView["FaultId"] = counter;
                    fault.End = (DateTime)rowView["DateTime"];
                    fault.RowCount += 1;
                }
            }
            table.DefaultView.Sort = null;
            // The fault list is attached to the FaultId column under the key "FaultInfos", so code
            // that receives the table can read it from there.
            col.ExtendedProperties[nameof(FaultInfo) + "s"] = profile;
        }

        public void Load(BackgroundWorker worker)
        {
            string lastPath = Recloser.GetLastJournalPath(LogType);
            if (!Helper.IsEmpty(lastPath) && File.Exists(lastPath))
            {
                if (IsDeltaRead)
                {
                    DeltaLoad(lastPath, worker);
                    return;
                }

                // If no last record can be read, nothing is loaded and Result stays null.
                var lastRec = JournalMethods.ReadLastRec(lastPath, Recloser.Series);
                if (lastRec != null)
                {
                    DateTime maxDate = JournalMethods.GetMaxDate(Recloser.Series, DateRange, EndDate, lastRec, lastPath);
                    DateTime minDate = JournalMethods.GetMinDate(DateRange, StartDate, maxDate);

                    var volumes = new System.Collections.Generic.List<JournalVolumeInfo>();
                    foreach (JournalVolumeInfo volInfo in Recloser.LoadVolumeInfos(LogType))
                    {
                        if (worker.CancellationPending)
                            return;
                        // A volume is taken when either its first or its last record date falls
                        // within the range, or when it spans the whole range. With All, every
                        // volume is taken.
                        if ((DateRange == eDateRange.All)
                            || JournalMethods.Between(volInfo.Header.FirstRecDate, minDate, maxDate)
                            || JournalMethods.Between(volInfo.Header.LastRecDate, minDate, maxDate)
                            || (volInfo.Header.FirstRecDate < minDate && volInfo.Header.LastRecDate > maxDate))
                                volumes.Add(volInfo);
                    }
                    // The newest file is always read last, after the archived volumes, under the
                    // volume number -1.
                    volumes.Add(new JournalVolumeInfo { No = -1, Path = lastPath });

                    if (worker is MyBackgroundWorker)
                        ((MyBackgroundWorker)worker).SetSubTaskCount(volumes.Count);

                    int i = 0;
                    var journal = RecloserHelper.CreateJournal(Recloser, LogType);
                    foreach (var volInfo in volumes)
                    {
                        if (worker is MyBackgroundWorker)
                            ((MyBackgroundWorker)worker).StartSubTask(++i);
                        // The first volume creates the table, and every later volume appends its
                        // rows to the same table.
                        if (Result == null)
                            Result = journal.VisualTableFromStorage(volInfo.Path, RecloserType, FwVer, null, null, worker, Meta, Lang, DevMode, BuildType);
                        else
                            journal.VisualTableFromStorage(volInfo.Path, Result, RecloserType, FwVer, worker, Meta, Lang, DevMode, BuildType);
                    }
                    // If the read was cancelled partway, Result keeps the rows read so far, but
                    // the offset and the filter are not set.
                    if (worker.CancellationPending)
                        return;
                    
                    var fi = new FileInfo(lastPath);
                    DeltaReadLastOffset = fi.Length;

                    if (DateRange != eDateRange.All)
                    {
                        string rowFilter = GetRowFilter();
                        if (rowFilter != null)
                            Result.DefaultView.RowFilter = rowFilter;
                    }

                    // This runs after the filter is set, because it changes the view's Sort and
                    // then clears it, which leaves the RowFilter in place.
                    if (LogType == eWellknownObjects.eXcFaultProfile)
                        FaultProfilePreprocess(Result);
                }
            }
        }
    }
}
