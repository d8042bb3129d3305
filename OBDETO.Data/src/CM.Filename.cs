/*
 * Builds, parses and reads the names and contents of settings files stored on disk, either as
 * plain XML or as a ZIP archive holding one XML entry. The device series chooses the format: GriF
 * uses zip, every other series uses xml. A data file name has the form
 * sessionId.readWriteId.wko.ext, and uploaded files insert "uploaded" before the extension.
 * GetFilename and Parse convert between that form and a CMFilename instance. Load, Save,
 * ZipReplace and ZipAdd read and write the contents, and ParseXmlFast scans the first lines of a
 * file for a timestamp and a firmware version without deserializing the whole file.
 */
using System;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using System.IO;

namespace OBDETO.Data
{
    /// <summary>
    /// Имя файла загруженных настроек
    /// </summary>
    public class CMFilename
    {
        /// <summary>
        /// Filename is always rebuilt from the parts by GetFilename, and is not taken from path, so
        /// a parsed path with different letter case still yields the canonical name. The series is
        /// used only for the extension and is not stored.
        /// </summary>
        public CMFilename(int sessId, int readwriteId, eWellknownObjects wko, eDevSeries series, bool isUploaded, string path)
        {
            SessionId = sessId;
            ReadWriteId = readwriteId;
            Wko = wko;
            Path = path;
            IsUploaded = isUploaded;

            Filename = GetFilename(sessId, readwriteId, wko, series, isUploaded);
        }
        public int SessionId { get; private set; }
        public int ReadWriteId { get; private set; }
        public eWellknownObjects Wko { get; private set; }
        public bool IsUploaded { get; private set; }
        public string Filename { get; private set; }
        public string Path { get; private set; }

        /// <summary>
        /// Only GriF maps to "zip". Any other series, including one added later, falls through to
        /// "xml".
        /// </summary>
        static string GetExt(eDevSeries series)
        {
            if (series == eDevSeries.GriF)
                return "zip";
            else
                return "xml";
        }

        /// <summary>
        /// For example, GriF gives "uploaded.zip" and Malinka gives "uploaded.xml".
        /// </summary>
        static string GetUploadedExt(eDevSeries series)
        {
            return "uploaded." + GetExt(series);
        }

        public static string GetXmlZipEntryName(eWellknownObjects wko)
        {
            return Helper.Fill("{0}.xml", wko);
        }

        /// <summary>
        /// A non-empty subname is added after a dot, with invalid path characters replaced by '_'.
        /// A null or empty subname gives "&lt;wko&gt;.bin".
        /// </summary>
        public static string GetBinaryZipEntryName(eWellknownObjects wko, string subname = null)
        {
            return Helper.Fill("{0}{1}.bin", wko, Helper.IsEmpty(subname) ? "" : "." + Helper.ReplaceInvalidPathChars(subname,'_'));
        }

        /// <summary>
        /// The test is on the end of the path only, so a directory or prefix does not affect it.
        /// </summary>
        public static bool IsUploadedFile(string path, eDevSeries series)
        {
            return path.EndsWithI(GetUploadedExt(series));
        }

        /// <summary>
        /// For example, SysStngs with GriF gives "*.SysStngs.zip".
        /// </summary>
        public static string GetDownloadedFilesSearchPattern(eWellknownObjects wko, eDevSeries series)
        {
            return Helper.Fill("*.{0}.{1}", wko, GetExt(series));
        }

        public static string GetUploadedFilesSearchPattern(eDevSeries series)
        {
            return Helper.Fill("*.{0}", GetUploadedExt(series));
        }

        public static string GetUploadedFilesSearchPattern(eWellknownObjects wko, eDevSeries series)
        {
            return Helper.Fill("*.{0}.{1}", wko, GetUploadedExt(series));
        }

        /// <summary>
        /// For example, session 12, read/write 3, SysStngs and Malinka give "12.3.SysStngs.xml", or
        /// "12.3.SysStngs.uploaded.xml" when isUploaded is true.
        /// </summary>
        public static string GetFilename(int sessId, int readwriteId, eWellknownObjects wko, eDevSeries series, bool isUploaded)
        {
            string s = Helper.Fill("{0}.{1}.{2}", sessId, readwriteId, wko);
            if (isUploaded)
            {
                string ext = GetUploadedExt(series);
                return Helper.Fill("{0}.{1}", s, ext);
            }
            else
            {
                string ext = GetExt(series);
                return Helper.Fill("{0}.{1}", s, ext);
            }
        }

        /// <summary>
        /// Returns null for a null or empty path, a name with the wrong number of parts, a wrong
        /// extension, non-integer ids or an unknown object name. Only the file name part of path is
        /// examined, and path is kept unchanged on the result.
        /// </summary>
        public static CMFilename Parse(string path, eDevSeries series)
        {
            if (!Helper.IsEmpty(path))
            {
                string name = System.IO.Path.GetFileName(path);
                string[] names = name.Split('.');
                const int MIN_PARTS = 4;
                const int MAX_PARTS = 5;

                // условия разобрать
                if (Helper.In(names.Length, MIN_PARTS, MAX_PARTS) &&
                    names.Last().StrCmpI(GetExt(series)))
                {
                    int sessId = -1;
                    if (int.TryParse(names[0], out sessId))
                    {
                        int readwriteId = -1;
                        if (int.TryParse(names[1], out readwriteId))
                        {
                            try
                            {
                                // Enum.Parse ignores case here, and any exception it raises is
                                // caught below so that the method returns null.
                                eWellknownObjects wko = (eWellknownObjects)Enum.Parse(typeof(eWellknownObjects), names[2], true);
                                // A five-part name whose fourth part is not "uploaded" still
                                // parses, with isUploaded false.
                                bool isUploaded = IsUploadedFile(name, series);
                                return new CMFilename(sessId, readwriteId, wko, series, isUploaded, path: path);
                            }
                            catch (Exception)
                            {
                                // не определился wko
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Names setting files that carry no session ids, for example "ProtStngs.prepared.zip" for
        /// GriF. Any wko outside the listed settings objects, or an unknown kind, throws a plain
        /// Exception.
        /// </summary>
        public static string GetSettingFilename(eWellknownObjects wko, eDevSeries series, eCMSettingsKinds kind)
        {
            // wko проверять
            if (!Helper.In(wko
              , eWellknownObjects.SysStngs
              , eWellknownObjects.ProtStngs
              , eWellknownObjects.CommsStngs
              , eWellknownObjects.UDDGStngs
              , eWellknownObjects.EnergyMeterStngs
              , eWellknownObjects.ProtConf
              , eWellknownObjects.FuncConf
              , eWellknownObjects.SensorSimSettings))
            {
                throw new Exception(Helper.Fill("Unsupported wellknown settings type:{0}", wko));
            }

            switch (kind)
            {
                case eCMSettingsKinds.LastRead:
                    return Helper.Fill("{0}.lastread.{1}", wko, GetExt(series));
                case eCMSettingsKinds.Current:
                    return Helper.Fill("{0}.current.xml", wko); // только *.xml для всех серий
                case eCMSettingsKinds.Prepared:
                    return Helper.Fill("{0}.prepared.{1}", wko, GetExt(series));
                case eCMSettingsKinds.History:
                    return Helper.Fill("{0}.history.{1}", wko, GetExt(series));
                default:
                    throw new Exception(Helper.Fill("Unsupported settings kind:{0}", kind));
            }
        }

        /// <summary>
        /// Returns the text of one archive entry. It throws when the entry name is absent, and the
        /// whole entry is held in memory.
        /// </summary>
        private static string Decompress(string zipArchivePath, string filenameToDecompress)
        {
            string result = null;
            using (MemoryStream stream = new MemoryStream())
            {
                using (Ionic.Zip.ZipFile z = Ionic.Zip.ZipFile.Read(zipArchivePath))
                {
                    Ionic.Zip.ZipEntry e = z[filenameToDecompress];
                    if (e == null)
                        throw new Exception(Helper.Fill("Decompression error: file '{0}' not exists in archive: '{1}'", filenameToDecompress, zipArchivePath));
                    e.Extract(stream);
                }
                // Extract leaves the position at the end of the stream, so the stream must be
                // rewound before the reader can see any text.
                stream.Position = 0;
                using (StreamReader reader = new StreamReader(stream))
                {
                    result = reader.ReadToEnd();
                }
            }
            return result;
        }

        /// <summary>
        /// Загрузить настройки из файла
        /// </summary>
        public static T Load<T>(string path, eWellknownObjects wko)
        {
            // The choice of path depends only on the ".zip" extension. Inside an archive, only the
            // entry "<wko>.xml" is read.
            if (System.IO.Path.GetExtension(path).StrCmpI(".zip"))
            {
                string xml = Decompress(path, GetXmlZipEntryName(wko));
                T obj = Helper.DeserializeFromString<T>(xml);
                return obj;
            }
            else
            {
                // просто файл
                T obj = Helper.DeserializeFromFile<T>(path);
                return obj;
            }
        }

        /// <summary>
        /// All three entry timestamps are stored as UTC converted from the given time, so a local
        /// time is shifted by the machine's offset.
        /// </summary>
        private static void TouchZipEntry(Ionic.Zip.ZipEntry entry, DateTime time)
        {
            entry.ModifiedTime = time.ToUniversalTime();
            entry.CreationTime = time.ToUniversalTime();
            entry.AccessedTime = time.ToUniversalTime();
        }

        /// <summary>
        /// Сохранить настройки в файл
        /// </summary>
        public static void Save<T>(T obj, string path, eWellknownObjects wko, DateTime? time = null)
        {
            if (System.IO.Path.GetExtension(path).StrCmpI(".zip"))
            {
                // zip
                if (File.Exists(path))
                    File.Delete(path); // стереть прежнюю версию, ибо все-таки save
                using (var z = new Ionic.Zip.ZipFile(path, Encoding.UTF8))
                {
                    // Entries are stored uncompressed.
                    z.CompressionLevel = Ionic.Zlib.CompressionLevel.None;
                    var xml = Helper.SerializeToString(obj, false, false, true);

                    var entry = z.AddEntry(GetXmlZipEntryName(wko), xml, Encoding.UTF8);

                    if (time != null)
                        TouchZipEntry(entry, time.Value);

                    z.Save();
                }
            }
            else
            {
                // просто файл
                Helper.Serialize(obj, path);
            }
        }
        /// <summary>
        /// Unlike Save, this opens an archive that must already exist and keeps its other entries,
        /// replacing only "&lt;wko&gt;.xml". A path without a .zip extension throws
        /// ArgumentException.
        /// </summary>
        public static void ZipReplace<T>(T obj, string path, eWellknownObjects wko, DateTime? time = null)
        {
            // проверяем
            if (System.IO.Path.GetExtension(path).StrCmpI(".zip"))
            {
                using (var z = Ionic.Zip.ZipFile.Read(path))
                {
                    string name = GetXmlZipEntryName(wko);

                    // убьем существующую запись
                    z.RemoveEntry(name);

                    // сохраним
                    var xml = Helper.SerializeToString(obj, false, false, true);

                    var entry = z.AddEntry(name, xml, Encoding.UTF8);
                    if (time != null)
                        TouchZipEntry(entry, time.Value);

                    z.Save();
                }
            }
            else
                throw new ArgumentException("must be *.zip-file", "path");
        }

        /// <summary>
        /// A null byte array is silently ignored. Otherwise the archive at zipPath must already
        /// exist, and the entry is added to it under entryName as given.
        /// </summary>
        public static void ZipAdd(byte[] bytes, string zipPath, string entryName, DateTime? time = null)
        {
            if (bytes != null)
            {
                using (var z = Ionic.Zip.ZipFile.Read(zipPath))
                {
                    var entry = z.AddEntry(entryName, bytes);
                    if (time != null)
                        TouchZipEntry(entry, time.Value);

                    z.Save();
                }
            }
        }

        // поиск значения аттрибута вида: attr="value", если нашли, то возвращаем value
        private static string GetAttrValue(string attr, string line)
        {
            // For example, attr "FwVer" and the line `<S FwVer="1.2">` give "1.2". Only the first
            // occurrence in the line is used, and an empty string is returned when the attribute
            // or its closing quote is missing.
            string attr_with_eq = Helper.Fill("{0}=\"", attr);

            int i1 = line.IndexOf(attr_with_eq);
            if (i1 >= 0)
            {
                i1 = attr_with_eq.Length + i1; // индекс первого символа значения аргумента
                // The search for the closing quote starts one character after the first value
                // character.
                int i2 = line.IndexOf('"', i1 + 1);
                if (i2 > i1)
                {
                    string sres = line.Substring(i1, i2 - i1);
                    return sres;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Это дело для быстрого извлечения даты и версии прошивки из файла используется для показа старых настроек в DBManager
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="date"></param>
        /// <param name="sFwVer"></param>
        private static void ParseXmlFast(StreamReader reader, out DateTime? date, out string sFwVer, eDevSeries series)
        {
            date = null;
            sFwVer = null;
            // Only the first ten lines are examined, so attributes placed further down the file
            // are not found.
            int max_lines = 10; // возьмем с десятка строк - а вдруг
            for (int i = 0; i < max_lines; i++)
            {
                string line = reader.ReadLine();
                if (!Helper.IsEmpty(line))
                {
                    if (date == null)
                    {
                        // пробуем найти сначала дату
                        string sTimeISO = GetAttrValue("Time", line);
                        if (!Helper.IsEmpty(sTimeISO))
                        {
                            DateTime time = DateTime.MinValue;
                            if (DateTime.TryParse(sTimeISO, out time))
                            {
                                // The parsed time is converted to UTC, matching the timestamps
                                // that TouchZipEntry writes.
                                date = time.ToUniversalTime();
                            }
                        }
                    }

                    if (Helper.IsEmpty(sFwVer))
                    {
                        // определяем имя of версии прошивки для контроллера
                        string fwVerAttrName = "";
                        // The attribute name is resolved only when a non-empty line is read, so an
                        // unsupported series throws on the first such line.
                        if (series == eDevSeries.Malinka)
                            fwVerAttrName = "FwVerMPM";
                        else if (series == eDevSeries.GriF)
                            fwVerAttrName = "FwVer";
                        else
                            throw new UnsupportedDevSeriesException(series);

                        // пробуем найти версию прошивки
                        sFwVer = GetAttrValue(fwVerAttrName, line); // поиск значения аттрибута, если нашли, то возвращаем значение
                    }

                    // GetAttrValue returns an empty string rather than null, so after any
                    // non-empty line sFwVer is non-null and the early exit waits only on the date.
                    if (date != null && sFwVer != null)
                        return;
                }
            }
        }

        /// <summary>
        /// Both outputs start as null and stay null when a zip archive lacks the "&lt;wko&gt;.xml"
        /// entry.
        /// </summary>
        public static void ParseXmlFast(string path, eWellknownObjects wko, out DateTime? date, out string sFwVer, eDevSeries series)
        {
            date = null;
            sFwVer = null;
            if (System.IO.Path.GetExtension(path).StrCmpI(".zip"))
            {
                using (var zip = Ionic.Zip.ZipFile.Read(path))
                {
                    var entry = zip[GetXmlZipEntryName(wko)];
                    if (entry != null)
                    {
                        using (var reader = new StreamReader(entry.OpenReader()))
                        {
                            ParseXmlFast(reader, out date, out sFwVer, series);
                        }
                    }
                }
            }
            else
            {
                // просто XML файл
                using (var reader = File.OpenText(path))
                {
                    ParseXmlFast(reader, out date, out sFwVer, series);
                }
            }
        }

        /// <summary>
        /// For example, GriF gives "SysState.last.zip".
        /// </summary>
        public static string GetLastSysStateFilename(eDevSeries series)
        {
            return Helper.Fill("{0}.last.{1}", eWellknownObjects.SysState, CMFilename.GetExt(series));
        }

        public override string ToString()
        {
            return Filename;
        }
    }

    /// <summary>
    /// The exception keeps the device series that was rejected, for example from ParseXmlFast.
    /// </summary>
    public class UnsupportedDevSeriesException : Exception
    {
        public UnsupportedDevSeriesException(string msg, eDevSeries series)
            : base(msg)
        {
            this.Series = series;
        }

        public UnsupportedDevSeriesException(eDevSeries series)
            : this(null, series)
        {

        }

        /// <summary>
        /// When the base message is not empty, it is followed by ", Reason: " and then
        /// "&lt;series&gt; devices are not yet supported".
        /// </summary>
        public override string Message
        {
            get
            {
                string msg = "";
                if (!string.IsNullOrEmpty(base.Message))
                    msg += base.Message + ", Reason: ";
                msg += Series.ToString() + " devices are not yet supported";
                return msg;
            }
        }
        public eDevSeries Series { get; private set; }
    }
}
