/*
 * Loads one log type from several reclosers into a single DataTable held in Result. Load reads
 * each device's current journal file to fix one shared date window, then queues the archived
 * volumes that overlap it plus every current file. It builds one journal reader per device series
 * and a table shaped from the firmware variants present, and fills the table volume by volume
 * while reporting progress. Fault logs are then grouped into numbered faults by
 * FaultProfilePreprocess. Result stays unset when no device has a readable current file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.CM15;
using OBDETO.CM15.Structs;
using OBDETO.CM18;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using MellaVan.Data;
using System.ComponentModel;
using OBDETO.Data.UDDG;
using System.Xml.Serialization;

namespace OBDETO.UI.Log
{
    class MultiCMJournalLoader
    {
        public readonly eWellknownObjects LogType;
        private readonly RecloserNode[] Reclosers;
        private readonly Metabase Meta;
        private readonly eLangs Lang;
        private readonly bool DevMode;
        private readonly eBuildTypes BuildType;
        private readonly eDateRange? DateRange;
        private readonly DateTime? StartDate;
        private readonly DateTime? EndDate;

        public DataTable Result { get; private set; }

        public MultiCMJournalLoader(eWellknownObjects logType, RecloserNode[] reclosers, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, eDateRange? dateRange = null, DateTime? startDate = null, DateTime? endDate = null)
        {
            // Custom is rejected only when both StartDate and EndDate are null; supplying either
            // one passes.
            if (dateRange == eDateRange.Custom && (dateRange != null && (startDate == null && endDate == null)))
            {
                throw new Exception("Incorrect parameters for Custom DateRange mode");
            }

            LogType = logType;
            Reclosers = reclosers;
            Meta = meta;
            Lang = lang;
            DevMode = devMode;
            BuildType = buildType;
            DateRange = dateRange;
            StartDate = startDate;
            EndDate = endDate;
        }

        /// <summary>
        /// Builds one IJournal per distinct Series, each created from the whole array; returns null
        /// for an empty array. Load passes only devices that have queued volumes, so its lookup by
        /// series finds an entry.
        /// </summary>
        private static Dictionary<eDevSeries, IJournal> CreateJournals(eWellknownObjects logType, RecloserNode[] reclosers)
        {
            if (reclosers.IsEmpty()) { return null; }

            var result = new Dictionary<eDevSeries, IJournal>();
            var journalGroups = from o in reclosers group o by o.Series;
            foreach (var journalGroup in journalGroups)
            {
                var item = RecloserHelper.CreateJournal(reclosers, journalGroup.Key, logType);
                result.Add(journalGroup.Key, item);
            }
            return result;
        }

        /// <summary>
        /// Works in two passes over re-sorted views. The first pass gives each row the time its run
        /// started. The second numbers runs as faults across all devices. Rows with a null Gn are
        /// skipped in both passes and keep null FaultStart and FaultId.
        /// </summary>
        private static void FaultProfilePreprocess(DataTable table)
        {
            table.Columns.Add("FaultStart", typeof(DateTime));
            var faultColumn = table.Columns.Add("FaultId", typeof(int));
            table.DefaultView.Sort = "[{0}] asc, [{1}] asc, [{2}] asc".Fill("CMId", "DateTime", "Gn");
            var cmId = -1;
            var prevCmId = -1;
            // Seeded so that the first row with a Gn starts a new run.
            var gn = uint.MaxValue;
            var prevGn = uint.MaxValue;
            var faultStart = DateTime.MinValue;
            foreach (DataRowView drv in table.DefaultView)
            {
                if (drv["Gn"] is DBNull) { continue; }

                cmId = (int)drv["CMId"];
                // The casts require CMId to hold int and Gn to hold uint values; any other stored
                // type throws.
                gn = (uint)drv["Gn"];

                // Runs follow the CMId, DateTime, Gn order, so rows for device 3 at 10:00 with Gn
                // 5, 10:01 with Gn 5 and 10:02 with Gn 6 get FaultStart 10:00, 10:00 and 10:02.
                if (cmId != prevCmId || gn != prevGn)
                {
                    prevCmId = cmId;
                    prevGn = gn;
                    faultStart = (DateTime)drv["DateTime"];
                }
                // FaultStart is not a sort key here, so writing it does not reorder the view
                // during the loop.
                drv["FaultStart"] = faultStart;
            }
            table.DefaultView.Sort = "[{0}] asc, [{1}] asc".Fill("FaultStart", "CMId");
            int faultCount = 0;
            cmId = prevCmId = -1;
            var startDate = faultStart = DateTime.MinValue;
            List<FaultInfo> faultInfos = new List<FaultInfo>();
            FaultInfo fi = null;
            foreach (DataRowView drv in table.DefaultView)
            {
                if (drv["Gn"] is DBNull) { continue; }

                cmId = (int)drv["CMId"];
                faultStart = (DateTime)drv["FaultStart"];

                // Each new pair of CMId and FaultStart is one fault, numbered from 1 in order of
                // start time across all devices.
                if (cmId != prevCmId || faultStart != startDate)
                {
                    prevCmId = cmId;
                    startDate = faultStart;
                    faultCount++;
                    fi = new FaultInfo
                    {
                        Id = faultCount,
                        RecloserId = cmId,
                        Start = faultStart,
                        RowCount = 0
                    };
                    faultInfos.Add(fi);
                }
                drv["FaultId"] = faultCount;
                // End is the DateTime of the last row visited for that fault, and RowCount counts
                // its rows.
                fi.End = (DateTime)drv["DateTime"];
                fi.RowCount++;
            }
            table.DefaultView.Sort = null;
            // The fault summaries travel with the table on the FaultId column's extended
            // properties, after the view sort has been cleared.
            faultColumn.ExtendedProperties["FaultInfos"] = faultInfos;
        }

        public void Load(BackgroundWorker worker)
        {
            Dictionary<RecloserNode, List<JournalVolumeInfo>> journalVolumeInfos = new Dictionary<RecloserNode, List<JournalVolumeInfo>>();

            // maxDate stays at MinValue when no device yields a last record; then nothing is
            // queued and Load returns early.
            var maxDate = DateTime.MinValue;
            var lastJournalPaths = new Dictionary<RecloserNode, string>();
            foreach (var recloserNode in Reclosers)
            {
                var lastJournalPath = recloserNode.GetLastJournalPath(LogType);
                // Devices without an existing current file, or whose last record cannot be read,
                // are left out of both the window and the output.
                if (lastJournalPath.IsEmpty() || !File.Exists(lastJournalPath)) { continue; }

                var lastLogRec = JournalMethods.ReadLastRec(lastJournalPath, recloserNode.Series);
                if (lastLogRec == null)
                {
                    continue;
                }

                // One date window for all devices, ending at the newest of their last records.
                var recloserMaxDate = JournalMethods.GetMaxDate(recloserNode.Series, DateRange, EndDate, lastLogRec, lastJournalPath);
                if (recloserMaxDate > maxDate) { maxDate = recloserMaxDate; }
                lastJournalPaths[recloserNode] = lastJournalPath;
            }
            // The window start is derived from DateRange and StartDate relative to the shared
            // maxDate.
            var minDate = JournalMethods.GetMinDate(DateRange, StartDate, maxDate);

            int processedCount = 0;
            foreach (var recloserNode in lastJournalPaths.Keys)
            {
                var lastJournalPath = lastJournalPaths[recloserNode];
                var volumeInfos = recloserNode.LoadVolumeInfos(LogType);

                foreach (var volumeInfo in volumeInfos)
                {
                    // A volume is kept if either its first or last record date falls in the
                    // window, or it spans the whole window; with All every volume is kept.
                    if (
                        DateRange == eDateRange.All ||
                        JournalMethods.Between(volumeInfo.Header.FirstRecDate, minDate, maxDate) ||
                        JournalMethods.Between(volumeInfo.Header.LastRecDate, minDate, maxDate) ||
                        (volumeInfo.Header.FirstRecDate < minDate && volumeInfo.Header.LastRecDate > maxDate)
                       )
                    {
                        // For example, with a window from 10 to 20 March, a volume from 1 to 31
                        // March has neither end inside the window and is kept only by the last
                        // clause. A volume from 1 to 5 March is dropped.
                        journalVolumeInfos.AddItemById(volumeInfo, recloserNode);
                        // processedCount counts every queued volume and becomes the sub-task total
                        // that the counter below steps through.
                        processedCount++;
                    }
                }

                //Add current
                journalVolumeInfos.AddItemById(new JournalVolumeInfo() { No = -1, Path = lastJournalPath, Header = null }, recloserNode);
                // The current file is always queued last for each device, with no header, so it
                // skips the volume date test.
                processedCount++;
            }

            if (journalVolumeInfos.Keys.Count <= 0) { return; }

            //NOTE: Здесь на входе могут быть устройства CM15 разных серий,
            //и каждый CM15 может быть с разной версией прошивки
            var reclosersCorrected = journalVolumeInfos.Keys.ToArray();
            // For each series, this collects the distinct pairs of RCType and firmware version
            // among the devices that have queued volumes.
            var fwVers = new Dictionary<eDevSeries, RCTypePair[]>();
            foreach (var serie in reclosersCorrected.GroupBy(o => o.Series))
            {
                var swVersions = serie.Select(o => new RCTypePair(o.RCType, RecloserHelper.GetFwVer(o))).Distinct().ToArray();
                fwVers.Add(serie.Key, swVersions);
            }

            var journals = CreateJournals(LogType, reclosersCorrected);

            Result = JournalMethods.CreateDataTable(LogType, journals, fwVers, Meta, Lang, DevMode, BuildType, true);
            // Paired with EndLoadData after the loop, so notifications and constraint checks are
            // suspended during the bulk fill.
            Result.BeginLoadData();

            // Only a MyBackgroundWorker gets sub-task progress; a plain BackgroundWorker is just
            // passed through to the reader.
            if (worker is MyBackgroundWorker)
            {
                ((MyBackgroundWorker)worker).SetSubTaskCount(processedCount);
            }

            int counter = 0;


            foreach (var journalVolumeInfoItem in journalVolumeInfos)
            {
                var recloser = journalVolumeInfoItem.Key;

                var feeder = recloser.GetFeeder();
                var journal = journals[recloser.Series];
                // feederId is null when the device has no feeder.
                var feederId = feeder?.Id;

                var journalVolumeInfos_item = journalVolumeInfoItem.Value;
                foreach (var journalVolumeInfo in journalVolumeInfos_item)
                {
                    if (worker is MyBackgroundWorker)
                    {
                        ((MyBackgroundWorker)worker).StartSubTask(++counter);
                    }

                    // With All, no date bounds are passed and every row is read; otherwise rows
                    // are limited to the shared window. Each row is tagged with the device and
                    // feeder ids.
                    journal.VisualTableFromStorage(
                        journalVolumeInfo.Path, Result, recloser.RCType, RecloserHelper.GetFwVer(recloser),
                        worker, Meta, Lang, DevMode, BuildType, dateFrom: DateRange == eDateRange.All ? null : (DateTime?)minDate, dateTo: DateRange == eDateRange.All ? null : (DateTime?)maxDate, recloserId: recloser.Id, feederId: feederId);
                }

            }
            Result.EndLoadData();

            // Fault grouping runs on the complete table, after loading has ended, because it
            // re-sorts and writes to every row.
            if (LogType == eWellknownObjects.Faults)
            {
                FaultProfilePreprocess(Result);
            }
        }
    }
}
