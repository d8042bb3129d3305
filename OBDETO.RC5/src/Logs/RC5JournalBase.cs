using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data;

namespace OBDETO.RC5.Logs
{
    /// <summary>
    /// Journal of RC5 log records of type T, as the comms service returns it (XML) and as it is
    /// kept on disk (one tab-separated line per record, see RC5BaseLogRec.ToStorage).
    /// </summary>
    [Serializable]
    [XmlRoot("Log")]
    public abstract class RC5JournalBase<T> : RC5ResponseBase, IJournal where T : RC5BaseLogRec, new()
    {
        private LogRecCache _cache;

        [XmlArray("Records"), XmlArrayItem("r")]
        public T[] Records { get; set; }

        [XmlIgnore]
        public abstract eWellknownObjects Wko { get; }

        /// <summary>
        /// Size of one storage volume in bytes before the last journal file is split.
        /// </summary>
        [XmlIgnore]
        public virtual long VolumeSize { get { return 1 << 20; } }

        [XmlIgnore]
        public uint LastRecordId { get { return Records.IsEmpty() ? 0 : Records.Last().Id; } }

        /// <summary>
        /// RC5 records carry no global number.
        /// </summary>
        [XmlIgnore]
        public uint LastRecordGn { get { return 0; } }

        [XmlIgnore]
        public DateTime? LastRecordTime { get { return Records.IsEmpty() ? (DateTime?)null : Records.Last().Time; } }

        [XmlIgnore]
        public int RecordCount { get { return Records == null ? 0 : Records.Length; } }

        [XmlIgnore]
        public bool HasUnreadRecs { get; set; }

        [XmlIgnore]
        public IWellknownObjectStorage[] Reclosers { get; set; }

        public DataColumn[] GetColumns(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId)
        {
            return JournalGenericMethods<T>.GetColumns(rcType_x_fw, meta, lang, devMode, buildType, addCMId);
        }

        public IEnumerable<CMGridBand> GetBands(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId)
        {
            return JournalGenericMethods<T>.GetBands(rcType_x_fw, meta, lang, devMode, buildType, addCMId);
        }

        public DataTable CreateDataTable(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId)
        {
            return JournalGenericMethods<T>.CreateDataTable(rcType_x_fw, meta, lang, devMode, buildType, addCMId);
        }

        private LogRecCache GetCache(int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            if (_cache == null || !_cache.IsSame(rcType, fwVer, lang, devMode, buildType))
                _cache = new T().CreateCacheObjForVisualTableConvertion(rcType, fwVer, meta, lang, devMode, buildType, Reclosers);
            return _cache;
        }

        public DataTable RecordsToVisualTable(T[] records, int rcType, Version fwVer, Metabase meta, eLangs lang, BackgroundWorker worker, bool devMode, eBuildTypes buildType)
        {
            var cache = GetCache(rcType, fwVer, meta, lang, devMode, buildType);
            return JournalGenericMethods<T>.RecordsToVisualTable(records, rcType, fwVer, meta, lang, worker, devMode, buildType, cache);
        }

        public DataTable AsVisualTable(int rcType, Version fwVer, Metabase meta, eLangs lang, BackgroundWorker worker, bool devMode, eBuildTypes buildType)
        {
            return RecordsToVisualTable(Records, rcType, fwVer, meta, lang, worker, devMode, buildType);
        }

        public void SplitLastJournalIfNeeded(IWellknownObjectStorage storage)
        {
            JournalMethods.SplitLastJournalIfNeeded(storage, eDevSeries.RC5, Wko, VolumeSize);
        }

        protected virtual int WriteAll(string path)
        {
            File.WriteAllText(path, JournalGenericMethods<T>.RecordsToStorage(Records, GetProviderVerStr()), Encoding.UTF8);
            return Records.Length;
        }

        protected virtual int Append(string path, T[] records)
        {
            File.AppendAllText(path, JournalGenericMethods<T>.RecordsToStorage(records, GetProviderVerStr()), Encoding.UTF8);
            return records.Length;
        }

        /// <summary>
        /// Appends the records of the last read to the storage file. With checkDubs only records
        /// newer than the last stored line are appended.
        /// </summary>
        public virtual int SaveRecordsToStorage(string path, bool checkDubs = true)
        {
            if (Records.IsEmpty())
                return 0;
            if (!File.Exists(path))
                return WriteAll(path);
            if (!checkDubs)
                return Append(path, Records);

            string lastLine;
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                lastLine = JournalMethods.FindLastLine(stream);
            if (lastLine.IsEmpty())
                return Append(path, Records);

            var lastStorageRec = LogRecAtom.Parse(lastLine, eDevSeries.RC5);
            if (lastStorageRec == null)
                return 0;

            var valid = Records.Where(o => o.Time > lastStorageRec.Time).ToArray();
            return valid.Length > 0 ? Append(path, valid) : 0;
        }

        /// <summary>
        /// Writes every record of the last read to the file, replacing its content.
        /// </summary>
        public int SaveRecordsToStorageFull(string path)
        {
            if (Records.IsEmpty())
                return 0;
            return WriteAll(path);
        }

        public void LoadFromStorage(string path, BackgroundWorker worker, bool withSysColumns)
        {
            Records = JournalGenericMethods<T>.LoadRecordsFromStorage(path, worker, withSysColumns).ToArray();
        }

        public DataTable VisualTableFromStorage(string path, int rcType, Version fwVer, DateTime? dateFrom, DateTime? dateTo, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            var cache = GetCache(rcType, fwVer, meta, lang, devMode, buildType);
            return JournalGenericMethods<T>.VisualTableFromStorage(path, rcType, fwVer, dateFrom, dateTo, worker, meta, lang, devMode, buildType, cache);
        }

        public void VisualTableFromStorage(string path, DataTable dt, int rcType, Version fwVer, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType,
            long? offset = null, DateTime? dateFrom = null, DateTime? dateTo = null, int? recloserId = null, int? feederId = null)
        {
            var cache = GetCache(rcType, fwVer, meta, lang, devMode, buildType);
            JournalGenericMethods<T>.VisualTableFromStorage(path, dt, rcType, fwVer, worker, meta, lang, devMode, buildType, cache, offset, dateFrom, dateTo, recloserId, feederId);
        }

        public DataTable AsStorageTable(string providerVer)
        {
            return JournalGenericMethods<T>.AsStorageTable(Records, providerVer);
        }

        public void SaveVisualTableToFile(string path, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            JournalGenericMethods<T>.SaveVisualTableToFile(Records, path, rcType, fwVer, meta, lang, devMode, buildType);
        }

        public void SaveVisualTableToDir(string dir, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            JournalGenericMethods<T>.SaveVisualTableToDir(Records, Wko, dir, rcType, fwVer, meta, lang, devMode, buildType);
        }
    }
}
