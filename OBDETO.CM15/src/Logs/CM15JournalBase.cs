/*
 * Holds one downloaded device journal as an array of records of type T and moves it between three
 * forms: raw device bytes, a UTF-8 text storage file and DataTables for display. AddRecords cuts
 * the byte buffer into fixed-size slices and fills Records through the subclass's CreateRecord.
 * The save methods write Records to disk, either whole or appending only entries newer than the
 * file's last line. The display methods reuse a conversion cache keyed on rcType, firmware
 * version, language, dev mode and build type. Subclasses must override Wko and CreateRecord,
 * because the base versions throw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using MellaVan.Data;

namespace OBDETO.CM15.Logs
{
    /// <summary>
    /// T needs a parameterless constructor so that new T() can build the conversion cache. The
    /// Records array is the state shared by every method; most of them replace it or read it whole.
    /// </summary>
    [Serializable]
    [XmlRoot("Log")]
    public class CM15JournalBase<T> : CM15ResponseBase, IJournal where T : CM15BaseLogRec, new()
    {
        private const string ROOT_TAG = "Log";
        /// <summary>
        /// Built lazily by CreateCacheObjForVisualTableConvertion and kept across calls until one
        /// of its key parameters changes.
        /// </summary>
        private LogRecCache _cache;

        protected CM15JournalBase()
        {
        }

        /// <summary>
        /// This runs the virtual members Wko and CreateRecord from inside the base constructor. The
        /// subclass overrides execute before any subclass constructor body, so they must not rely
        /// on subclass instance state.
        /// </summary>
        protected CM15JournalBase(byte[] recArr, int objVer)
        {
            AddRecords(recArr, objVer);
        }

        [XmlArray("Records"), XmlArrayItem("r")]
        public T[] Records { get; set; }

        [XmlIgnore]
        public virtual uint LastRecordId
        {
            get
            {
                // An empty journal reports 0. Otherwise the value comes from the last array
                // element, which assumes Records is in device order; it is not the highest id.
                if (Records.IsEmpty())
                    return 0;
                var last = Records.Last();
                return last.Id;
            }
        }

        [XmlIgnore]
        public virtual uint LastRecordGn
        {
            get
            {
                if (Records.IsEmpty())
                    return 0;
                var last = Records.Last();
                return last.Gn;
            }
        }

        [XmlIgnore]
        public virtual DateTime? LastRecordTime
        {
            get
            {
                // With no records this returns null rather than a default time, so callers can
                // tell "no records" apart from a real timestamp.
                if (Records.IsEmpty())
                    return null;
                var last = Records.Last();
                return last.Time;
            }
        }

        [XmlIgnore]
        public int RecordCount
        {
            get
            {
                // Unlike the Last* properties, this guards explicitly against a null Records
                // array.
                return Records == null ? 0 : Records.Length;
            }
        }

        /// <summary>
        /// Nothing in this class ever sets it, so it stays false unless a derived class assigns it.
        /// </summary>
        [XmlIgnore]
        public virtual bool HasUnreadRecs { get; protected set; }

        #region Абстрактные для реализации

        [XmlIgnore]
        public virtual eWellknownObjects Wko { get { throw new NotSupportedException(); } }

        [XmlIgnore]
        public virtual long VolumeSize { get { return 1 << 20; } }

        /// <summary>
        /// Passed only into cache creation, where it is handed to T's factory.
        /// </summary>
        [XmlIgnore]
        public IWellknownObjectStorage[] Reclosers { get; set; }

        #endregion

        #region Generic methods agregation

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

        private LogRecCache CreateCacheObjForVisualTableConvertion(int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            // Only rcType, fwVer, lang, devMode and buildType are checked. A call with a different
            // meta or a changed Reclosers still gets the earlier cache.
            if (_cache == null || !_cache.IsSame(rcType, fwVer, lang, devMode, buildType))
            {
                // The fresh T instance serves only as a factory; its own field values are not
                // used.
                _cache = new T().CreateCacheObjForVisualTableConvertion(rcType, fwVer, meta, lang, devMode, buildType, Reclosers);
            }
            return _cache;
        }

        public DataTable RecordsToVisualTable(T[] records, int rcType, Version fwVer, Metabase meta, eLangs lang, BackgroundWorker worker, bool devMode, eBuildTypes buildType)
        {
            var cache = CreateCacheObjForVisualTableConvertion(rcType, fwVer, meta, lang, devMode, buildType);
            return JournalGenericMethods<T>.RecordsToVisualTable(records, rcType, fwVer, meta, lang, worker, devMode, buildType, cache);
        }

        public DataTable AsVisualTable(int rcType, Version fwVer, Metabase meta, eLangs lang, BackgroundWorker worker,
            bool devMode, eBuildTypes buildType)
        {
            return RecordsToVisualTable(Records, rcType, fwVer, meta, lang, worker, devMode, buildType);
        }

        #endregion

        #region IJournal, работа с файлами

        protected virtual int ToStorageAll(string path)
        {
            // The whole file is replaced. The return value is the number of records written, not
            // the number of bytes.
            string s = JournalGenericMethods<T>.RecordsToStorage(Records);
            File.WriteAllText(path, s, Encoding.UTF8);
            return Records.Length;
        }

        protected virtual int AppendToStorage(FileStream stream, T[] records)
        {
            // Moves to the end first, so appended text always follows the existing content. This
            // matters because FindLastLine may have left the position elsewhere.
            stream.Seek(0, SeekOrigin.End);
            string s = JournalGenericMethods<T>.RecordsToStorage(records);
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            stream.Write(bytes, 0, bytes.Length);
            return records.Length;
        }

        private int AppendToStorageAll(FileStream stream)
        {
            return AppendToStorage(stream, Records);
        }

        /// <summary>
        /// Writes every record of the last read to the file, replacing its content.
        /// </summary>
        public int SaveRecordsToStorageFull(string path)
        {
            // With no records the file is left untouched, and the caller gets 0.
            if (Records.IsEmpty())
                return 0;
            return ToStorageAll(path);
        }

        /// <summary>
        /// Само-добалвение в журнал тех записей, которые не дублируют записи в уже имеющемся на складе (по максимальной дате времени)
        /// </summary>
        public virtual int SaveRecordsToStorage(string path, bool checkDubs = true)
        {
            if (Records.IsEmpty())
                return 0;

            //массово не обрабатывается, поэтому можно делать проверку в этом методе
            if (!File.Exists(path))
            {
                // A new file needs no duplicate check, so every record is written.
                return ToStorageAll(path);
            }
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                if (!checkDubs)
                {
                    return AppendToStorageAll(stream);
                }
                // An empty last line, as in an empty file, means there is nothing to compare
                // against, so all records are appended.
                string lastLine = JournalMethods.FindLastLine(stream);
                if (lastLine.IsEmpty())
                    return AppendToStorageAll(stream);

                LogRecAtom lastStorageRec = null;
                try
                {
                    lastStorageRec = LogRecAtom.Parse(lastLine, eDevSeries.ObdeTo);
                    // If the last line cannot be parsed into a record, nothing is appended and the
                    // result is 0.
                    if (lastStorageRec == null)
                        return 0;
                }
                catch (Exception)
                {
                    throw;
                }
                // Duplicates are judged only by time: a record is written when it is strictly
                // newer than the file's last line. Example: stored last time 10:00 and records at
                // 09:59, 10:00 and 10:01 leave only 10:01. This relies on the file being in time
                // order.
                var valid = Records.Where(o => o.Time > lastStorageRec.Time).ToArray();
                if (valid.Length > 0)
                    return AppendToStorage(stream, valid);
            }

            // Also reached when no record is newer, so 0 means "nothing appended" in every branch.
            return 0;
        }

        #region Визуальная таблица, конвертация и с подзагрузкой с диска

        public DataTable VisualTableFromStorage(string path, int rcType, Version fwVer, DateTime? dateFrom, DateTime? dateTo, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            var cache = CreateCacheObjForVisualTableConvertion(rcType, fwVer, meta, lang, devMode, buildType);
            return JournalGenericMethods<T>.VisualTableFromStorage(path, rcType, fwVer, dateFrom, dateTo, worker, meta, lang, devMode, buildType, cache);
        }

        /// <summary>
        /// Загрузка данных с диска в указанную таблицу(дополнение)
        /// </summary>
        public void VisualTableFromStorage(string path, DataTable dt, int rcType, Version fwVer, BackgroundWorker worker,
                                    Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType,
                                    long? offset = null, DateTime? dateFrom = null, DateTime? dateTo = null, int? recloserId = null, int? feederId = null)
        {
            // Shares the same conversion cache as AsVisualTable, so alternating between the two
            // with the same key parameters does not rebuild it.
            var cache = CreateCacheObjForVisualTableConvertion(rcType, fwVer, meta, lang, devMode, buildType);
            JournalGenericMethods<T>.VisualTableFromStorage(path, dt, rcType, fwVer, worker, meta, lang, devMode, buildType, cache, offset, dateFrom, dateTo, recloserId, feederId);
        }

        public void LoadFromStorage(string path, BackgroundWorker worker, bool withSysColumns)
        {
            // Replaces Records with the file's content instead of merging it.
            Records = LoadRecordsFromStorage(path, worker, withSysColumns).ToArray();
        }

        public static List<T> LoadRecordsFromStorage(string path, BackgroundWorker worker, bool withSysColumns)
        {
            return JournalGenericMethods<T>.LoadRecordsFromStorage(path, worker, withSysColumns);
        }

        public void SplitLastJournalIfNeeded(IWellknownObjectStorage storage)
        {
            // Uses this journal's Wko and VolumeSize, so it fails on a type that does not override
            // Wko.
            JournalMethods.SplitLastJournalIfNeeded(storage, eDevSeries._15Series, Wko, VolumeSize);
        }
        #endregion

        /// <summary>
        /// Throws unless overridden, and both AddRecords overloads call it. A subclass must
        /// override it to be filled from bytes.
        /// </summary>
        public virtual T CreateRecord(byte[] bytes, int objVer)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region Наполнение записей и их конвертация

        public void AddRecords(List<byte[]> arrBytes)
        {
            // Despite its name, this replaces Records. Null byte arrays and null results from
            // CreateRecord are skipped, and objVer -1 is passed to every record.
            var recs = new List<T>(arrBytes.Count);
            foreach (var bytes in arrBytes)
            {
                if (bytes == null)
                    continue;
                var rec = CreateRecord(bytes, -1);
                if (rec != null)
                    recs.Add(rec);
            }
            Records = recs.ToArray();
        }
        /// <summary>
        /// Добавление записи
        /// </summary>
        /// <param name="recArr">Байтовый массив записей журнала</param>
        public bool AddRecords(byte[] recArr, int objVer)
        {
            // Empty input returns false and leaves Records as it was.
            if (recArr.IsEmpty())
                return false;

            // The record length depends on both the journal kind and the object version. A
            // negative size means the pair is unknown, which is treated as an error.
            int logRecSz = CM15ObjVersions.GetLogRecSize(Wko, objVer);	//bytes in single journal record receieved from device
            if (logRecSz < 0)
                throw new Exception(Helper.Fill("Unsupported record version {0} v{1}", Wko, objVer));

            // Less than one full record returns false without touching Records.
            if (recArr.Length < logRecSz)
                return false;

            // When the length is not a whole number of records, the version is inferred from the
            // total length instead. Example: a 16-byte size with 50 bytes of input triggers
            // detection. If detection fails, an exception is thrown.
            if (recArr.Length % logRecSz != 0)
            {
                // try to detect
                var objVer2 = CM15ObjVersions.TryDetectLogObjVer(Wko, recArr.Length);
                if (objVer2 < 0)
                    throw new Exception(Helper.Fill("recArr.Length must be a multiple of {0} for objVer={1}", logRecSz, objVer));
                objVer = objVer2;
                logRecSz = CM15ObjVersions.GetLogRecSize(Wko, objVer);
            }

            // Example: a 32-byte record size and 96 bytes of input give 3 records, read at offsets
            // 0, 32 and 64.
            int recordCount = recArr.Length / logRecSz;	//записей должно строго делиться нацело
            if (recordCount > 0)
            {
                var recs = new List<T>(recordCount);
                // One buffer is reused for every slice, so CreateRecord must copy what it keeps;
                // the next iteration overwrites these bytes.
                var oneRec = new byte[logRecSz];
                for (int i = 0; i < recordCount; i++)
                {
                    Array.Copy(recArr, i * logRecSz, oneRec, 0, logRecSz);
                    T rec = CreateRecord(oneRec, objVer);
                    if (rec != null)
                        recs.Add(rec);
                }
                // Records dropped by a null CreateRecord reduce the count, but the call still
                // returns true.
                Records = recs.ToArray();
                return true;
            }
            return false;
        }

        #region Конвертация в визуальную таблицу

        /// <summary>
        /// Конвертация записей в визуальную таблицу с последующим сохранением в файл
        /// </summary>
        public void SaveVisualTableToFile(string path, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            JournalGenericMethods<T>.SaveVisualTableToFile(Records, path, rcType, fwVer, meta, lang, devMode, buildType);
        }

        public void SaveVisualTableToDir(string dir, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            JournalGenericMethods<T>.SaveVisualTableToDir(Records, Wko, dir, rcType, fwVer, meta, lang, devMode, buildType);
        }

        #endregion

        /// <summary>
        /// Таблица из записей скачанного журнала
        /// </summary>
        public DataTable AsStorageTable(string providerVer)
        {
            return JournalGenericMethods<T>.AsStorageTable(Records, providerVer);
        }

        /// <summary>
        /// Полная перезапись записей в указанный файл
        /// </summary>
        public void SaveRecordsToStorage(IEnumerable<T> records, string providerVer, string path)
        {
            // Sets the inherited ProviderVer and replaces Records. Deleting the file first makes
            // the inner call take the full-write branch instead of the append branch. Because that
            // inner call is virtual, CM15OscLog's override handles it for waveforms.
            ProviderVer = providerVer;
            Records = records.ToArray();
            if (File.Exists(path))
                File.Delete(path);
            SaveRecordsToStorage(path);
        }
        #endregion
    }
}
