using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;

namespace OBDETO.RC5.Logs
{
    /// <summary>
    /// Oscillogram journal: the oscillogram headers go to the journal file, their sample rows to a
    /// row file beside it ("OscRow" in place of the first part of the file name), each row
    /// stamped with the Id of its oscillogram.
    /// </summary>
    [Serializable]
    [XmlRoot(RC5OscLog.ROOT_TAG)]
    public class RC5OscLog : RC5JournalBase<RC5Oscillogram>
    {
        public const string ROOT_TAG = "OscLog";

        public override eWellknownObjects Wko { get { return eWellknownObjects.OscLog; } }

        /// <summary>
        /// "Osc.1.log" gives "OscRow.1.log" in the same directory.
        /// </summary>
        public static string GetOscRowStoragePath(string oscPath)
        {
            var arr = Path.GetFileName(oscPath).Split('.');
            arr[0] = "OscRow";
            return Path.Combine(Path.GetDirectoryName(oscPath), string.Join(".", arr));
        }

        private static void RowsToStorage(string oscPath, RC5Oscillogram[] recs, bool append)
        {
            var sb = new StringBuilder();
            foreach (var osc in recs)
            {
                if (osc.Rows == null)
                    continue;
                foreach (var row in osc.Rows)
                {
                    row.OscId = osc.Id;
                    sb.AppendLine(row.ToStorage(null));
                }
            }

            var rowPath = GetOscRowStoragePath(oscPath);
            if (append)
                File.AppendAllText(rowPath, sb.ToString(), Encoding.UTF8);
            else
                File.WriteAllText(rowPath, sb.ToString(), Encoding.UTF8);
        }

        protected override int WriteAll(string path)
        {
            int result = base.WriteAll(path);
            RowsToStorage(path, Records, false);
            return result;
        }

        protected override int Append(string path, RC5Oscillogram[] records)
        {
            int result = base.Append(path, records);
            RowsToStorage(path, records, true);
            return result;
        }

        /// <summary>
        /// Oscillograms already stored (same time) are skipped; a new one continues the Id sequence
        /// of the stored ones, which links its rows to it.
        /// </summary>
        public override int SaveRecordsToStorage(string path, bool checkDubs = true)
        {
            if (Records.IsEmpty())
                return 0;
            if (!File.Exists(path))
                return WriteAll(path);

            var stored = new RC5OscLog();
            stored.LoadFromStorage(path, null, true);
            uint nextId = (uint)stored.RecordCount + 1;
            var fresh = Records.Where(o => !checkDubs || !stored.Records.Any(s => s.Time == o.Time)).ToArray();
            foreach (var osc in fresh)
                osc.Id = nextId++;
            return fresh.Length > 0 ? Append(path, fresh) : 0;
        }

        /// <summary>
        /// The stored oscillogram of the event log record with this Id and UTC time, with its rows
        /// and its time in the recloser's local time; null when there is none.
        /// </summary>
        public static RC5Oscillogram LoadOscByEvent(uint eventLogRecId, DateTime utcEventTime, RecloserNode recloser, BackgroundWorker worker = null)
        {
            if (utcEventTime.Kind != DateTimeKind.Utc)
                throw new ArgumentException("Must be a UTC time", "utcEventTime");

            var path = recloser.GetLastJournalPath(eWellknownObjects.OscLog);
            if (Helper.IsEmpty(path) || !File.Exists(path))
                return null;

            var journal = new RC5OscLog();
            journal.LoadFromStorage(path, worker, true);
            var osc = journal.Records.FirstOrDefault(o => o.EventLogId == eventLogRecId && o.Time.ToUniversalTime() == utcEventTime);
            if (osc == null)
                return null;

            osc.Time = Helper.ToLocalTime(osc.Time, recloser.GetTimeZoneUtcOffset());
            var rowPath = GetOscRowStoragePath(path);
            if (File.Exists(rowPath))
                osc.Rows = RC5OscillogramRow.LoadRecordsFromStorage(rowPath, worker, osc.Id).OrderBy(o => o.Number).ToArray();
            return osc;
        }
    }
}
