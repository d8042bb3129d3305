/*
 * Static helpers that turn log records of type T into DataTables and text, and back again. The
 * table schema comes from a throwaway T, whose GetColumns and GetBands supply the columns and the
 * band layout, which CreateDataTable combines. Rows are then filled through ToVisualTableRow,
 * either from an array in memory or line by line from a UTF-8 storage file parsed by FromStorage.
 * Optional BackgroundWorker progress reports and cancellation apply. Other methods write records
 * as storage lines, as a tab-separated text file, or as an all-string table of the raw storage
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using MellaVan.Data;

namespace OBDETO.Data
{
    public class JournalGenericMethods<T> where T : BaseLogRec, new()
    {
        /// <summary>
        /// A new T is built only to reach the schema methods, which are instance members of
        /// BaseLogRec; the new() constraint allows this.
        /// </summary>
        public static DataColumn[] GetColumns(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId)
        {
            T obj = new T();
            return obj.GetColumns(rcType_x_fw, meta, lang, devMode, buildType,addCMId).ToArray();
        }

        public static IEnumerable<CMGridBand> GetBands(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId)
        {
            T obj = new T();
            return obj.GetBands(rcType_x_fw, meta, lang, devMode, buildType, addCMId);
        }

        /// <summary>
        /// Columns are added before the bands are set through JournalMethods.SetBands. The column
        /// call and the band call each create their own T.
        /// </summary>
        public static DataTable CreateDataTable(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType,bool addCMId)
        {
            DataTable dt = new DataTable();
            var columns = GetColumns(rcType_x_fw, meta, lang, devMode, buildType,addCMId);
            dt.Columns.AddRange(columns);

            var bands = GetBands(rcType_x_fw, meta, lang, devMode, buildType, addCMId);
            JournalMethods.SetBands(dt, bands);
            return dt;
        }

        /// <summary>
        /// Wraps a single type and firmware pair in a one-element array and never asks for the CMId
        /// column.
        /// </summary>
        private static DataTable CreateDataTable(int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            return CreateDataTable(new RCTypePair[]{new RCTypePair(rcType,fwVer)},  meta, lang, devMode, buildType,false);
        }

        public static DataTable RecordsToVisualTable(T[] records, int rcType, Version fwVer, Metabase meta, eLangs lang, BackgroundWorker worker, bool devMode, eBuildTypes buildType,LogRecCache cache)
        {
            DataTable dt = CreateDataTable(rcType, fwVer, meta, lang, devMode, buildType);
            int iterations = 0;
            int maxIterations = 10;
            int p = 0;
            // A null worker means no progress reports and no cancellation check. On cancellation
            // the loop stops and returns the rows built so far, unlike the first
            // VisualTableFromStorage overload, which returns null. An empty array gives an empty
            // table and never reaches the division.
            for (int i = 0; i < records.Length; i++)
            {
                if (worker != null)
                {
                    if (worker.CancellationPending)
                        break;

                    // Integer arithmetic: iterations * 100 / 10 / records.Length. With 50 records
                    // the value rises by one every 5 records, and a report is sent only when it
                    // grows.
                    int new_p = (iterations * 100 / maxIterations) / records.Length;
                    if (new_p > p)
                    {
                        p = new_p;
                        worker.ReportProgress(new_p);
                    }
                }

                DataRow row = dt.NewRow();
                records[i].ToVisualTableRow(row, rcType, fwVer, meta, lang, devMode, buildType,cache);
                dt.Rows.Add(row);

                iterations += 1;
            }
            return dt;
        }

        public static string RecordsToStorage(T[] records, string providerVer = null)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < records.Length; i++)
            {
                string line = records[i].ToStorage(providerVer);
                sb.AppendLine(line);
            }
            string data = sb.ToString();
            return data;
        }

        public static List<T> LoadRecordsFromStorage(string path, BackgroundWorker worker, bool withSysColumns)
        {
            List<T> result = new List<T>();
            if (!File.Exists(path))
                return result;

            using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
            {
                long fileSize = reader.BaseStream.Length;
                // Progress is counted in buckets of about one percent of the file's bytes; a file
                // of 100 bytes or less uses its whole size as the bucket. An empty file never
                // divides by zero, because ReadLine returns null before the first division.
                long onePercent = fileSize > 100 ? fileSize / 100 : fileSize;
                int p = 0;
                int lastSentP = 0;
                long lastPercent = 0;

                for (string line; (line = reader.ReadLine()) != null; )
                {
                    if (worker != null)
                    {
                        if (worker.CancellationPending) break;

                        // StreamReader reads in blocks, so BaseStream.Position runs ahead of the
                        // lines already read and the bucket can jump. p counts bucket changes, not
                        // percent, and a report goes out on every tenth change.
                        long newPercent = reader.BaseStream.Position / onePercent;
                        if (lastPercent != newPercent)
                        {
                            lastPercent = newPercent;
                            p += 1;
                            if (p-lastSentP >= 10)//send every 10th percent
                            {
                                lastSentP = p;
                                worker.ReportProgress(p);
                            }
                        }
                    }

                    T obj = new T();
                    try
                    {
                        // Lines for which FromStorage returns false are skipped. An exception is
                        // rethrown below, which aborts the whole load, and the records read so far
                        // are lost.
                        if (obj.FromStorage(line, withSysColumns, null, null))
                        {
                            result.Add(obj);
                        }

                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            return result;
        }

        protected static void ReadToDataTable(StreamReader reader, long? offset, int rcType, Version fwVer, DataTable dt, ref bool canceled,
            DateTime? dateFrom, DateTime? dateTo, BackgroundWorker worker,
            Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType,LogRecCache cache,int? recloserId=null,
            int? feederId = null)
        {
            // With an offset, both the size and the position are counted from it, so progress
            // covers only the part still to read. Example: a 10,000-byte file read from offset
            // 4,000 has 6,000 bytes left, giving a 60-byte bucket.
            long fileSize = offset == null?reader.BaseStream.Length:(reader.BaseStream.Length - offset.Value);
            long onePercent = fileSize > 100 ? fileSize / 100 : fileSize;
            int p = 0;
            int lastSentP = 0;
            long lastPercent = 0;

            for (string line; (line = reader.ReadLine()) != null; )
            {
                if (worker != null)
                {
                    long newPercent = (reader.BaseStream.Position-(offset??0)) / onePercent;
                    if (lastPercent != newPercent)
                    {
                        // Cancellation is checked only when the bucket changes, so a few more
                        // lines may be read after it is requested. Callers learn of it through
                        // canceled.
                        if (worker.CancellationPending)
                        {
                            canceled = true;
                            return;
                        }
                        lastPercent = newPercent;
                        p += 1;
                        if (p - lastSentP >= 10)//send every 10th percent
                        {
                            lastSentP = p;
                            worker.ReportProgress(p);
                        }
                    }
                }

                T obj = new T();
                DataRow row = null;

                try
                {
                    // devMode goes in the slot that LoadRecordsFromStorage fills with
                    // withSysColumns. dateFrom and dateTo are passed to FromStorage too, and a
                    // false result skips the line.
                    if (obj.FromStorage(line, devMode,dateFrom,dateTo))
                    {
                        row = dt.NewRow();
                        // FdrId and CMId are written before conversion, so the table must have
                        // those columns whenever the ids are given.
                        if(feederId != null)
                            row["FdrId"] = feederId.Value;
                        if (recloserId != null)
                            row["CMId"] = recloserId.Value;

                        obj.ToVisualTableRow(row, rcType, fwVer, meta, lang, devMode, buildType, cache);
                        dt.Rows.Add(row);
                    }
                }
                catch(Exception)
                {
                    // An exception on one line does not stop the read. HasError is written only
                    // when the row was already created; if FromStorage itself throws, nothing is
                    // marked.
                    if (row != null)
                        row["HasError"] = true;
                }
            }

        }

        public static DataTable VisualTableFromStorage(string path, int rcType, Version fwVer, DateTime? dateFrom, DateTime? dateTo, BackgroundWorker worker,
            Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            DataTable dt = CreateDataTable(rcType, fwVer, meta, lang, devMode, buildType);

            // BeginLoadData and EndLoadData suspend notifications, index upkeep and constraints
            // while rows are added in bulk. A missing file throws from StreamReader here, unlike
            // in LoadRecordsFromStorage.
            dt.BeginLoadData();
            bool canceled = false;
            using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
            {
                ReadToDataTable(reader, null, rcType, fwVer, dt, ref canceled, dateFrom, dateTo, worker, meta, lang, devMode, buildType, cache);
            }

            dt.EndLoadData();
            // A canceled read discards the partly filled table and returns null.
            return canceled ? null : dt;
        }

        /// <summary>
        /// Appends to the caller's table instead of creating one, so dt must have the columns that
        /// ToVisualTableRow and the id arguments use. Cancellation is not passed back; the caller
        /// sees only the rows added so far.
        /// </summary>
        public static void VisualTableFromStorage(string path, DataTable dt, 
            int rcType, Version fwVer, BackgroundWorker worker,
            Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache, 
            long? offset, DateTime? dateFrom, DateTime? dateTo,
            int? recloserId, int? feederId)
        {
            bool canceled = false;
            using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
            {
                if (offset != null && offset > 0)
                {
                    // Buffered data is dropped before the underlying stream moves, so the next
                    // ReadLine starts at the byte offset. An offset that falls inside a line makes
                    // the first line read partial.
                    reader.DiscardBufferedData();
                    reader.BaseStream.Seek(offset.Value,SeekOrigin.Begin);
                }
                ReadToDataTable(reader, offset,rcType, fwVer, dt, ref canceled, dateFrom, dateTo, worker, meta, lang, devMode, buildType, cache, recloserId, feederId);
            }
        }

        public static void SaveVisualTableToFile(T[] records, string path,
            int rcType, Version fwVer, Metabase meta, eLangs lang, 
            bool devMode, eBuildTypes buildType)
        {
            StringBuilder sb = new StringBuilder();

            // The table is built with no worker and no cache. The header and each row become one
            // tab-joined text line, and DBNull cells print as empty text.
            DataTable dt = RecordsToVisualTable(records, rcType, fwVer, meta, lang, null, devMode, buildType,null);
            List<string> columns = new List<string>();
            foreach (DataColumn dc in dt.Columns)
            {
                columns.Add(dc.Caption);
            }

            string header = columns.Join("\t");
            sb.AppendLine(header);

            foreach (DataRow dr in dt.Rows)
            {
                string row = dr.ItemArray.Select(o=>o.ToString()).Join("\t");
                sb.AppendLine(row);
            }

            string data = sb.ToString();
            File.WriteAllText(path, data, Encoding.UTF8);
        }

        public static void SaveVisualTableToDir(T[] records, eWellknownObjects logType, string dir,
            int recloserType, Version fwVer, Metabase meta, eLangs lang, 
            bool devMode, eBuildTypes buildType)
        {
            // The file name joins logType and the lower-cased name of lang with a .txt ending, so
            // one directory can hold the same log in several languages. recloserType is passed on
            // as rcType.
            string filename = Helper.Fill("{0}.{1}.txt", logType, lang.ToString().ToLower());
            string path = Path.Combine(dir, filename);
            SaveVisualTableToFile(records, path, recloserType, fwVer, meta, lang,
                devMode, buildType);
        }

        public static DataTable AsStorageTable(T[] records, string providerVer)
        {
            List<string[]> items = new List<string[]>();
            // Each storage line is split on tabs, and max tracks the largest field count, which
            // sets the number of columns.
            int max = 0;
            foreach (T r in records)
            {
                string[] data = r.ToStorage(providerVer).Split('\t');
                if (max < data.Length)
                    max = data.Length;
                items.Add(data);
            }

            DataTable result = new DataTable();

            // Columns are named col0, col1 and so on, all of type string. Example: lines of 3 and
            // 5 fields give col0 to col4, and the first row leaves col3 and col4 null. No records
            // give a table with no columns and no rows.
            for (int i = 0; i < max; i++)
            {
                result.Columns.Add(Helper.Fill("col{0}", i), typeof(string));
            }

            foreach (string[] row in items)
            {
                DataRow dr = result.NewRow();
                for (int i = 0; i < row.Length; i++)
                {
                    dr[i] = row[i];
                }
                result.Rows.Add(dr);
            }

            return result;
        }
    }
}
