/*
 * Models one recloser or controller device as a node: its identity (DeviceId, Series, RCType), its
 * on-disk data layout, and its runtime state during a connection. Setting Db derives the CMData,
 * Journals and Settings directories. GetSpecialDir maps each well-known object kind onto those
 * directories, and the path, history and journal-volume methods build on it, so Db must be set
 * before any of them are used. Runtime state is kept in memory only: the connection log with its
 * last errors, the online flag, command blocks, and two lock-free events that marshal to UI
 * threads. Journal read-info is a lazily loaded cache guarded by _lockJournalRead and written back
 * to one XML file per log kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using CYDENOR.Common;
using OBDETO.Data.ConnectionLog;
using System.Threading;
using System.ComponentModel;
using OBDETO.Localization;

namespace OBDETO.Data.Nodes
{
    /// <summary>
    /// Serializable node that combines persisted device properties (those without XmlIgnore) with
    /// transient session state, which Clone resets.
    /// </summary>
    [Serializable]
    public class RecloserNode : BaseNode, IWellknownObjectStorage
    {
        /// <summary>
        /// Connection-log files are named "&lt;sessId&gt;.connlog.xml" by GetConnLogPath.
        /// </summary>
        public const string CONNLOG_EXT = "connlog.xml";
        private const string SETTINGS_CHANGES_FILENAME = "Settings.changes.xml";
        private const string UD_NAME_CACHE_FILENAME = "UDnames.cache.xml";
        /// <summary>
        /// Journal volumes are named "&lt;logType&gt;.&lt;n&gt;.journal", and the current one is
        /// "&lt;logType&gt;.last.journal".
        /// </summary>
        private const string EXT_JOURNAL = "journal";
        /// <summary>
        /// Read-info files are named "&lt;logType&gt;.logReadInfo.xml" inside that log kind's
        /// journal directory.
        /// </summary>
        public const string EXT_JOURNAL_READ_INFO = "logReadInfo.xml";

        #region ConnectionLog fields
        /// <summary>
        /// Created lazily by ConnLog or AddConnLog. Appends take a lock on the list itself, so
        /// readers that enumerate it should lock the same object.
        /// </summary>
        private List<ConnLogRec> _connLog;
        /// <summary>
        /// ConnErrBase details from ConnectionFailed records of the current session; cleared when a
        /// record from a different session arrives and by ResetSession.
        /// </summary>
        private List<ConnErrBase> _connLastErrors;

        /// <summary>
        /// Most recent ConnectionFailed record; _showConnectionError stays true until
        /// OnLastErrorShown or ResetSession clears it.
        /// </summary>
        private ConnLogRec _connectionError;
        private bool _showConnectionError;
        #endregion ConnectionLog fields

        #region DataReceive event
        /// <summary>
        /// Backing delegate for DataReceive, replaced atomically by the add/remove accessors rather
        /// than under a lock.
        /// </summary>
        private CMDataReceiveEventHandler _dataReceive;
        #endregion DataReceive event

        #region Online event fields
        private bool _online;
        private CMOnlineChangedEventHandler _onlineChanged;
        #endregion Online event fields

        #region Command Blocks fields
        /// <summary>
        /// Keyed by CmdBlockDto.Id; LoadCmdBlocks fills it with clones of the supplied DTOs.
        /// </summary>
        private Dictionary<string, CmdBlockDto> _cmdBlocks;
        #endregion Command Blocks fields

        #region LogReadInfo
        /// <summary>
        /// Guards every access to _journalReads; Clone gives each copy its own lock object.
        /// </summary>
        private object _lockJournalRead = new object();
        /// <summary>
        /// Null until the first read-info access, then loaded from the per-kind XML files by
        /// LoadJournalReadInfos.
        /// </summary>
        private Dictionary<eWellknownObjects, JournalReadInfo> _journalReads;
        #endregion LogReadInfo

        public RecloserNode()
        {
        }

        /// <summary>
        /// Stores the identity values through the public properties; Id and ParentId keep their
        /// base defaults.
        /// </summary>
        public RecloserNode(string name, eDevSeries devSeries, int rcType, int? subFunctionality = null)
            : this()
        {
            Name = name;
            Series = devSeries;
            RCType = rcType;
            SubFunctionality = subFunctionality;
        }

        /// <summary>
        /// Converts the enum rcType with ToInt and delegates to the int overload.
        /// </summary>
        public RecloserNode(string name, eDevSeries devSeries, Enum rcType, int? subFunctionality = null) :
            this(name, devSeries, rcType.ToInt(), subFunctionality)
        {
        }

        /// <summary>
        /// Passes id and parentId to the base node; SubFunctionality is left null here.
        /// </summary>
        public RecloserNode(int id, int? parentId, string name, eDevSeries devSeries, Enum rcType)
            : base(id, parentId, name)
        {
            Series = devSeries;
            RCType = rcType.ToInt();
        }

        public override int NameMaxLen
        {
            get { return 20; }
        }

        // Device ID (serial number). Numeric part of Device SN. If null RC is unassociated.
        public string DeviceId { get; set; }

        /// <summary>
        /// Numeric form of DeviceId: "00123" gives 123, while an empty, negative or non-numeric id
        /// such as "A12" gives null.
        /// </summary>
        public uint? iDeviceId
        {
            get
            {
                if (!DeviceId.IsEmpty())
                {
                    uint val = 0;
                    if (uint.TryParse(DeviceId, out val))
                    {
                        return val;
                    }
                }
                return null;
            }
        }

        public eDevSeries Series { get; set; }
        public int RCType { get; set; }

        public int? SubFunctionality { get; set; }

        public double? Longitude { get; set; }
        public double? Latitude { get; set; }

        public DateTime? LastConnectTime { get; set; }
        public CMConnectionCfg LastConnectionCfg { get; set; }

        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Max session id in db.
        /// </summary>
        public int MaxSessionId { get; set; }

        /// <summary>
        /// Per-kind change and error counts maintained by SetCounts; CalcErrorCount sums their
        /// Errors into ErrorCount.
        /// </summary>
        public List<CMSettingCounts> SettingCounts { get; set; }

        /// <summary>
        /// XmlSerializer consults ShouldSerialize&lt;Property&gt; methods, so a null or empty
        /// SettingCounts list is left out of the XML.
        /// </summary>
        public bool ShouldSerializeSettingCounts()
        {
            return SettingCounts != null && SettingCounts.Count > 0;
        }

        [XmlIgnore]
        public ICMHwInfos HwInfos { get; set; }
        [XmlIgnore]
        public IConverterDllInfo Converter { get; private set; }
        [XmlIgnore]
        public bool UseCustomConverter { get; set; }
        [XmlIgnore]
        public object ObjVersions { get; set; }
        [XmlIgnore]
        public string ObjVersionsStr { get; set; }
        [XmlIgnore]
        public string EnergyMeterPassword { get; set; }

        /// <summary>
        /// Is Recloser associated to dev?
        /// </summary>
        public bool IsDevAssociated
        {
            get
            {
                // True for any non-null DeviceId, even an empty or non-numeric one for which
                // iDeviceId is null.
                return DeviceId != null;
            }
        }

        [XmlIgnore]
        public bool ReadonlySettings { get; set; }

        [XmlIgnore]
        public override INodeDatabase Db
        {
            get { return base.Db; }
            // Recomputes the three data directories on every assignment. When there is no database
            // or its FilesDirPath is empty, all three become null. Otherwise, for NodeDir "N" they
            // are N/CMData, N/CMData/Journals and N/CMData/Settings. JournalsDir and SettingsDir
            // are built from CMDataDir, so CMDataDir has to be assigned first.
            internal set
            {
                base.Db = value;
                bool valNull = value == null || value.FilesDirPath.IsEmpty();
                CMDataDir = valNull ? null : Path.Combine(NodeDir, "CMData");
                JournalsDir = valNull ? null : Path.Combine(CMDataDir, "Journals");
                SettingsDir = valNull ? null : Path.Combine(CMDataDir, "Settings");
            }
        }

        [XmlIgnore]
        protected string CMDataDir { get; private set; }

        [XmlIgnore]
        protected string JournalsDir { get; private set; }

        [XmlIgnore]
        protected string SettingsDir { get; private set; }

        /// <summary>
        /// Resolves a kind to its directory, creating it only when createDir is true and it is
        /// missing. Path.Combine throws ArgumentNullException for journal, SysState and
        /// RawResponses kinds while CMDataDir and JournalsDir are null, so Db must be set before
        /// they are used.
        /// </summary>
        public string GetSpecialDir(eWellknownObjects wko, bool createDir = false)
        {
            string result = "";
            switch (wko)
            {
                case eWellknownObjects.Log:
                case eWellknownObjects.Log_S_TARGETS:
                case eWellknownObjects.Log_S_CONTROL:
                case eWellknownObjects.Log_S_RECLOSER:
                case eWellknownObjects.Log_S_ALARM:
                case eWellknownObjects.Log_S_AVR:
                case eWellknownObjects.Log_S_EVENTS:
                case eWellknownObjects.Log_S_FAULTLOC:
                case eWellknownObjects.ConnLog:
                case eWellknownObjects.Log_S_USER_INFO:
                case eWellknownObjects.Log_S_SYSINFO:
                case eWellknownObjects.Log_S_OPTIONS:
                case eWellknownObjects.Log_S_ENERGY:
                case eWellknownObjects.Log_S_CM_FUNCTIONS:
                    // Each log kind gets its own subdirectory named after the enum value; for
                    // example, Log_S_ALARM maps to <JournalsDir>/Log_S_ALARM.
                    result = Path.Combine(JournalsDir, wko.ToString());
                    break;

                case eWellknownObjects.DownloadedLastState:
                    result = Path.Combine(CMDataDir, "SysState");
                    break;

                case eWellknownObjects.RawResponses:
                    result = Path.Combine(CMDataDir, "RawResponses");
                    break;

                case eWellknownObjects.Setting:
                case eWellknownObjects.Setting_COMMON:
                case eWellknownObjects.Setting_GOOSE:
                case eWellknownObjects.Setting_ETH:
                case eWellknownObjects.Setting_CLOCK:
                case eWellknownObjects.Setting_CM_FUNCTIONS:
                case eWellknownObjects.Setting_PROTOCOL:
                case eWellknownObjects.SensorSimSettings:
                    // All settings kinds share SettingsDir and are told apart by file names from
                    // CMFilename. The result is null when Db is unset.
                    result = SettingsDir;
                    break;

                default:
                    // Any kind not listed above throws instead of returning a path.
                    throw new Exception(Helper.Fill("Unsupported dir type for:{0}", wko));
            }
            if (createDir && !Directory.Exists(result))
            {
                Directory.CreateDirectory(result);
            }
            return result;
        }

        /// <summary>
        /// Builds the path of a downloaded (not uploaded) file for a session and download id inside
        /// the kind's directory.
        /// </summary>
        public string GetDownloadPath(int sessId, int downloadId, eWellknownObjects wko, bool createDir = false)
        {
            string dir = GetSpecialDir(wko, createDir);
            string filename = CMFilename.GetFilename(sessId, downloadId, wko, Series, false);
            string result = Path.Combine(dir, filename);
            return result;
        }

        /// <summary>
        /// Uploaded files live in an "Uploaded" subfolder of the kind's directory. With createDir,
        /// the parent is created by GetSpecialDir and the subfolder here.
        /// </summary>
        public string GetUploadDir(eWellknownObjects wko, bool createDir = false)
        {
            string result = GetSpecialDir(wko, createDir);
            result = Path.Combine(result, "Uploaded");
            if (createDir && !Directory.Exists(result))
            {
                Directory.CreateDirectory(result);
            }
            return result;
        }

        /// <summary>
        /// Journal kinds read from RC5 devices. Log_S_ENERGY and Log_S_AVR appear only here, not in
        /// CM15_LOG_WKOs.
        /// </summary>
        private static eWellknownObjects[] RC5_LOG_WKOs = new eWellknownObjects[] 
        {
            eWellknownObjects.Log_S_RECLOSER,
            eWellknownObjects.Log_S_CONTROL,
            eWellknownObjects.Log,
            eWellknownObjects.Log_S_EVENTS,
            eWellknownObjects.Log_S_TARGETS,
            eWellknownObjects.Log_S_ALARM,
            eWellknownObjects.Log_S_FAULTLOC,
            eWellknownObjects.Log_S_AVR,
            eWellknownObjects.Log_S_ENERGY
        };

        /// <summary>
        /// Journal kinds read from CM15 devices, including Log_S_SYSINFO, Log_S_CM_FUNCTIONS,
        /// Log_S_OPTIONS and Log_S_USER_INFO, which RC5_LOG_WKOs lacks.
        /// </summary>
        private static eWellknownObjects[] CM15_LOG_WKOs = new eWellknownObjects[] 
        {
            eWellknownObjects.Log_S_RECLOSER,
            eWellknownObjects.Log_S_CONTROL,
            eWellknownObjects.Log,
            eWellknownObjects.Log_S_EVENTS,
            eWellknownObjects.Log_S_TARGETS,
            eWellknownObjects.Log_S_ALARM,
            eWellknownObjects.Log_S_FAULTLOC,
            eWellknownObjects.Log_S_SYSINFO,
            eWellknownObjects.Log_S_CM_FUNCTIONS,
            eWellknownObjects.Log_S_OPTIONS,
            eWellknownObjects.Log_S_USER_INFO
        };

        /// <summary>
        /// CM18 has no journal kinds, so loops over GetJournalWKOs do nothing for it.
        /// </summary>
        private static eWellknownObjects[] CM18_LOG_WKOs = new eWellknownObjects[] { };

        /// <summary>
        /// Returns the shared static array itself rather than a copy, so callers must not write
        /// into it.
        /// </summary>
        public static eWellknownObjects[] GetJournalWKOs(eDevSeries series)
        {
            if (series == eDevSeries.RC5)
            {
                return RC5_LOG_WKOs;
            }
            if (series == eDevSeries.CM15)
            {
                return CM15_LOG_WKOs;
            }
            if (series == eDevSeries.CM18)
            {
                return CM18_LOG_WKOs;
            }
            // Any series other than RC5, CM15 and CM18 is rejected.
            throw new UnsupportedDevSeriesException(series);
        }

        public eWellknownObjects[] GetJournalWKOs()
        {
            return GetJournalWKOs(Series);
        }

        /// <summary>
        /// RC5 has four settings kinds and lacks Setting_CM_FUNCTIONS. Setting_CLOCK,
        /// Setting_PROTOCOL and SensorSimSettings are in none of these lists, so GetHistory rejects
        /// them even though GetSpecialDir maps them.
        /// </summary>
        private static eWellknownObjects[] RC5_SETTINGS_WKOs = new eWellknownObjects[] 
        {
            eWellknownObjects.Setting,
            eWellknownObjects.Setting_COMMON,
            eWellknownObjects.Setting_ETH,
            eWellknownObjects.Setting_GOOSE
        };

        /// <summary>
        /// CM15 and CM18 share the same five settings kinds; the arrays are separate instances.
        /// </summary>
        private static eWellknownObjects[] CM15_SETTINGS_WKOs = new eWellknownObjects[] 
        {
            eWellknownObjects.Setting,
            eWellknownObjects.Setting_COMMON,
            eWellknownObjects.Setting_ETH,
            eWellknownObjects.Setting_GOOSE,
            eWellknownObjects.Setting_CM_FUNCTIONS
        };

        private static eWellknownObjects[] CM18_SETTINGS_WKOs = new eWellknownObjects[] 
        {
            eWellknownObjects.Setting,
            eWellknownObjects.Setting_COMMON,
            eWellknownObjects.Setting_ETH,
            eWellknownObjects.Setting_GOOSE,
            eWellknownObjects.Setting_CM_FUNCTIONS
        };

        public static eWellknownObjects[] GetSettingsWKOs(eDevSeries series)
        {
            if (series == eDevSeries.RC5)
            {
                return RC5_SETTINGS_WKOs;
            }
            if (series == eDevSeries.CM15)
            {
                return CM15_SETTINGS_WKOs;
            }
            if (series == eDevSeries.CM18)
            {
                return CM18_SETTINGS_WKOs;
            }
            throw new UnsupportedDevSeriesException(series);
        }

        public eWellknownObjects[] GetSettingsWKOs()
        {
            return GetSettingsWKOs(Series);
        }

        /// <summary>
        /// Returns all downloaded files, from all sessions
        /// </summary>
        private List<CMFilename> GetDownloadedHistory(eWellknownObjects wko)
        {
            // A missing directory yields an empty list. Files whose names CMFilename.Parse cannot
            // read (null) are dropped.
            string dir = GetSpecialDir(wko);
            if (!Directory.Exists(dir))
            {
                return new List<CMFilename>();
            }
            string searchPattern = CMFilename.GetDownloadedFilesSearchPattern(wko, Series);
            string[] files = Directory.GetFiles(dir, searchPattern);
            List<CMFilename> result = files.Select(o => CMFilename.Parse(o, Series)).Where(o => o != null).ToList();
            return result;
        }

        /// <summary>
        /// DownloadedLastState returns downloaded files only. Settings kinds for this series also
        /// include files from the Uploaded subfolder. Every other kind throws a localized error.
        /// </summary>
        private List<CMFilename> GetHistory_internal(eWellknownObjects wko)
        {
            // Checked before the settings test because DownloadedLastState is not a settings kind.
            if (wko == eWellknownObjects.DownloadedLastState)
            {
                return GetDownloadedHistory(wko);
            }
            if (GetSettingsWKOs().Contains(wko))
            {
                // Getting downloaded files
                List<CMFilename> downloaded = GetDownloadedHistory(wko);
                string uploadedDir = GetUploadDir(wko);
                if (Directory.Exists(uploadedDir))
                {
                    string searchPattern = CMFilename.GetUploadedFilesSearchPattern(wko, Series);
                    string[] filesUploaded = Directory.GetFiles(uploadedDir, searchPattern);
                    downloaded.AddRange(filesUploaded.Select(o => CMFilename.Parse(o, Series)).Where(o => o != null));
                }
                return downloaded;
            }
            throw new Exception(T.History_for_0_is_not_supported.Get().Fill(wko));
        }

        /// <summary>
        /// List of wko_filename dictionaries.
        /// where we have complete file set for wko
        /// </summary>
        public List<Dictionary<eWellknownObjects, CMFilename>> GetHistory(eWellknownObjects wko)
        {
            if (wko == eWellknownObjects.DownloadedLastState)
            {
                List<CMFilename> dbHistoryStates = GetHistory_internal(wko);
                // DownloadedLastState files are independent, so each becomes a single-entry
                // dictionary.
                return dbHistoryStates.Select(o => new Dictionary<eWellknownObjects, CMFilename> { { wko, o } }).ToList();
            }
            if (GetSettingsWKOs().Contains(wko))
            {
                List<Dictionary<eWellknownObjects, CMFilename>> result = new List<Dictionary<eWellknownObjects, CMFilename>>();
                List<CMFilename> dbHistory = GetHistory_internal(wko);

                // Lists every settings kind's files once up front, instead of rescanning
                // directories for each file of the requested kind.
                Dictionary<eWellknownObjects, List<CMFilename>> dicOfWkosLists = new Dictionary<eWellknownObjects, List<CMFilename>>();
                dicOfWkosLists.Add(wko, dbHistory);
                foreach (eWellknownObjects otherWko in GetSettingsWKOs().Where(o => o != wko))
                {
                    dicOfWkosLists.Add(otherWko, GetHistory_internal(otherWko));
                }

                // Produces one dictionary per file of the requested kind, in the order
                // GetHistory_internal listed them.
                foreach (CMFilename f in dbHistory)
                {
                    Dictionary<eWellknownObjects, CMFilename> history = new Dictionary<eWellknownObjects, CMFilename>();
                    history.Add(wko, f);

                    foreach (eWellknownObjects otherWko in GetSettingsWKOs().Where(o => o != wko))
                    {
                        List<CMFilename> listOtherWko = null;
                        if (dicOfWkosLists.TryGetValue(otherWko, out listOtherWko))
                        {
                            // Example: f is downloaded, session 5, rw 3, and another kind has
                            // downloaded files (5, rw 2), (5, rw 4) and (4, rw 9). The first query
                            // picks (5, rw 2), the highest rw not above 3. Without a session 5
                            // match, the fallback would pick (4, rw 9).
                            CMFilename cmf;
                            //get from the same session with rw <=
                            cmf = listOtherWko.Where(o => o.IsUploaded == f.IsUploaded &&
                                o.SessionId == f.SessionId &&
                                o.ReadWriteId <= f.ReadWriteId)
                                .OrderByDescending(o => o.ReadWriteId)
                                .FirstOrDefault();

                            // get from the last session
                            if (cmf == null)
                            {
                                // Fallback takes any earlier session, of either direction, ordered
                                // by SessionId first and then by ReadWriteId.
                                cmf = listOtherWko.Where(o => o.SessionId < f.SessionId)
                                .OrderByDescending(o => o.SessionId)
                                .ThenByDescending(o => o.ReadWriteId)
                                .FirstOrDefault();
                            }
                            if (cmf != null)
                            {
                                history.Add(otherWko, cmf);
                            }
                        }
                    }

                    result.Add(history);
                }

                return result;
            }
            throw new Exception(T.History_for_0_is_not_supported.Get().Fill(wko));
        }

        /// <summary>
        /// Checks only Setting's upload folder, which is SettingsDir/Uploaded and therefore shared
        /// by every settings kind. It uses the series-wide search pattern and ignores subfolders.
        /// </summary>
        public bool IsUploadHistoryExists()
        {
            string uploadedDir = GetUploadDir(eWellknownObjects.Setting);
            if (Directory.Exists(uploadedDir))
            {
                string[] files = Directory.GetFiles(uploadedDir, CMFilename.GetUploadedFilesSearchPattern(Series), SearchOption.TopDirectoryOnly);
                return files.Length > 0;
            }
            return false;
        }

        /// <summary>
        /// Counterpart of GetDownloadPath, with the uploaded flag set and the file placed in the
        /// Uploaded subfolder.
        /// </summary>
        public string GetUploadPath(int sessId, int uploadId, eWellknownObjects wko, bool createDir = false)
        {
            string dir = GetUploadDir(wko, createDir);
            string filename = CMFilename.GetFilename(sessId, uploadId, wko, Series, true);
            string result = Path.Combine(dir, filename);
            return result;
        }

        /// <summary>
        /// For example, session 12 maps to &lt;JournalsDir&gt;/ConnLog/12.connlog.xml.
        /// </summary>
        public string GetConnLogPath(int sessId, bool createDir = false)
        {
            string dir = GetSpecialDir(eWellknownObjects.ConnLog, createDir);
            string filename = Helper.Fill("{0}.{1}", sessId, CONNLOG_EXT);
            string result = Path.Combine(dir, filename);
            return result;
        }

        /// <summary>
        /// The series-specific last-state file name inside CMData/SysState.
        /// </summary>
        public string GetLastSysStatePath()
        {
            string dir = GetSpecialDir(eWellknownObjects.DownloadedLastState);
            return Path.Combine(dir, CMFilename.GetLastSysStateFilename(Series));
        }

        /// <summary>
        /// Returns null when the settings directory is null, which happens when Db has no usable
        /// files path and createDir is false.
        /// </summary>
        public string GetSettingPath(eWellknownObjects wko, eCMSettingsKinds kind, bool createDir = false)
        {
            string dir = GetSpecialDir(wko, createDir);
            if (dir != null)
            {
                return Path.Combine(dir, CMFilename.GetSettingFilename(wko, Series, kind));
            }
            return null;
        }

        /// <summary>
        /// Settings.changes.xml sits directly in SettingsDir beside the settings files.
        /// </summary>
        public string GetSettingsChangesPath(bool createDir = false)
        {
            string dir = SettingsDir;
            if (createDir && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return Path.Combine(dir, SETTINGS_CHANGES_FILENAME);
        }

        /// <summary>
        /// The function configuration is stored as a Setting_PROTOCOL file in SettingsDir, named
        /// per settings kind by CMFilename.
        /// </summary>
        public string GetCMFuncConfPath(eCMSettingsKinds kind, bool createDir = false)
        {
            const eWellknownObjects wko = eWellknownObjects.Setting_PROTOCOL;
            string dir = GetSpecialDir(wko, createDir);
            if (dir != null)
            {
                return Path.Combine(dir, CMFilename.GetSettingFilename(wko, Series, kind));
            }
            return null;
        }

        /// <summary>
        /// UDnames.cache.xml sits directly in SettingsDir.
        /// </summary>
        public string GetUDNameCachePath(bool createDir = false)
        {
            string dir = SettingsDir;
            if (createDir && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return Path.Combine(dir, UD_NAME_CACHE_FILENAME);
        }

        /// <summary>
        /// Get logType.last.journal
        /// </summary>
        public string GetLastJournalPath(eWellknownObjects logType)
        {
            string dir = GetSpecialDir(logType);
            string name = Path.Combine(dir, Helper.Fill("{0}.last.{1}", logType, EXT_JOURNAL));
            return name;
        }

        /// <summary>
        /// For example, Log with volume 3 maps to &lt;dir&gt;/Log.3.journal.
        /// </summary>
        private string GetJournalVolumePath(eWellknownObjects logType, int volume)
        {
            string dir = GetSpecialDir(logType);
            string name = Path.Combine(dir, Helper.Fill("{0}.{1}.{2}", logType, volume, EXT_JOURNAL));
            return name;
        }

        /// <summary>
        /// Extracts the volume number from a journal file path. "Log.3.journal" becomes "Log.3",
        /// splits into ["Log", "3"] and returns 3. "Log.last.journal", names with other than two
        /// dot-separated parts, and non-numeric middles all return null.
        /// </summary>
        private static int? ParseJournalVolumeNo(string path)
        {
            if (!path.IsEmpty())
            {
                string filename = Path.GetFileNameWithoutExtension(path);
                if (!filename.EndsWithI(".last"))
                {
                    string[] parts = filename.Split('.');
                    if (parts.Length == 2)
                    {
                        int j = -1;
                        if (int.TryParse(parts[1], out j))
                        {
                            return j;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Maps each numbered volume to its path, skipping the .last file. Two files in the folder
        /// whose names parse to the same number would make Add throw ArgumentException.
        /// </summary>
        public Dictionary<int, string> GetJournalVolumes(eWellknownObjects logType)
        {
            Dictionary<int, string> result = new Dictionary<int, string>();
            string dir = GetSpecialDir(logType);
            if (Directory.Exists(dir))
            {
                string searchPattern = Helper.Fill("*.{0}", EXT_JOURNAL);
                string[] paths = Directory.GetFiles(dir, searchPattern);
                foreach (string path in paths)
                {
                    int? volumeId = ParseJournalVolumeNo(path);
                    if (volumeId.HasValue)
                    {
                        result.Add(volumeId.Value, path);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds one JournalVolumeInfo per numbered volume from the header on its first line,
        /// sorted by volume number.
        /// </summary>
        public JournalVolumeInfo[] LoadVolumeInfos(eWellknownObjects logType)
        {
            List<JournalVolumeInfo> result = new List<JournalVolumeInfo>();
            Dictionary<int, string> volumes = GetJournalVolumes(logType);
            if (volumes != null)
            {
                foreach (KeyValuePair<int, string> v in volumes)
                {
                    try
                    {
                        using (StreamReader reader = new StreamReader(v.Value, Encoding.UTF8))
                        {
                            // An empty file makes ReadLine return null and Trim throw; the catch
                            // below then drops that volume, as it does any unreadable file.
                            string s = reader.ReadLine();
                            s = s.Trim();
                            if (!s.IsEmpty())
                            {
                                JournalVolumeInfo info = new JournalVolumeInfo
                                {
                                    No = v.Key,
                                    Path = v.Value,
                                    Header = JournalVolumeHeader.FromStorage(s)
                                };
                                result.Add(info);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return result.OrderBy(o => o.No).ToArray();
        }

        /// <summary>
        /// Returns the path for one more than the highest existing volume number. For example,
        /// Log.1, Log.4 and Log.last give Log.5.journal. A missing directory, or one with no
        /// numbered volumes, gives volume 1.
        /// </summary>
        public string GetNextJournalVolumePath(eWellknownObjects logType)
        {
            string result = "";
            string dir = GetSpecialDir(logType);
            if (Directory.Exists(dir))
            {
                string dbExt = Helper.Fill(".{0}", EXT_JOURNAL);
                string searchPattern = "*" + dbExt;
                string[] paths = Directory.GetFiles(dir, searchPattern);
                int maxVolumeN = 0;
                string fixedPart = Helper.Fill("{0}.", logType);
                foreach (string path in paths)
                {
                    string s = Path.GetFileName(path);
                    // After removing the "<logType>." prefix and the extension, only a bare number
                    // such as "4" parses. Files of other kinds keep their prefix and are ignored.
                    s = s.RemovePrefixI(fixedPart);
                    s = s.RemoveSuffixI(dbExt);
                    if (!s.Equals("last", StringComparison.InvariantCultureIgnoreCase))
                    {
                        int volumeN = -1;
                        if (int.TryParse(s, out volumeN))
                        {
                            if (maxVolumeN < volumeN)
                            {
                                maxVolumeN = volumeN;
                            }
                        }
                    }
                }
                result = GetJournalVolumePath(logType, maxVolumeN + 1);
            }
            else
            {
                result = GetJournalVolumePath(logType, 1);
            }
            return result;
        }

        #region UISettings

        /// <summary>
        /// Depends only on NodeDir, not on the Db-derived directories; null when NodeDir is empty.
        /// </summary>
        public string GetUISettingsPath()
        {
            if (NodeDir.IsEmpty())
            {
                return null;
            }
            return Path.Combine(NodeDir, "cmui.xml");
        }

        #endregion UISettings

        /// <summary>
        /// Finds the FeederNode whose Id equals this node's ParentId. ParentId.Value is read only
        /// for FeederNode entries, so a null ParentId throws InvalidOperationException as soon as
        /// any feeder exists.
        /// </summary>
        public FeederNode GetFeeder()
        {
            if (Db != null && Db.Nodes != null)
            {
                return Db.Nodes.FirstOrDefault(o => o is FeederNode && o.Id == ParentId.Value) as FeederNode;
            }
            return null;
        }

        #region ConnectionLog

        /// <summary>
        /// Exposes the live list rather than a snapshot, so enumeration should hold the same lock
        /// AddConnLog takes.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<ConnLogRec> ConnLog
        {
            get
            {
                if (_connLog == null)
                {
                    _connLog = new List<ConnLogRec>();
                }
                return _connLog;
            }
        }

        /// <summary>
        /// Appends a record, or merges it into the last record when both have the same UniqueKey,
        /// and maintains the current-session error state.
        /// </summary>
        public void AddConnLog(ConnLogRec rec)
        {
            if (_connLog == null)
            {
                _connLog = new List<ConnLogRec>();
            }
            if (_connLastErrors == null)
            {
                _connLastErrors = new List<ConnErrBase>();
            }

            // Only the immediately preceding record is compared, so equal keys separated by
            // another record are stored twice.
            var prev = _connLog.LastOrDefault();
            if (prev != null && prev.UniqueKey() == rec.UniqueKey())
            {
                prev.Update(rec);
            }
            else
            {
                // The session thread adds records while the board's grid reads the list; both lock it.
                lock (_connLog) _connLog.Add(rec);
            }

            // Errors belong to one session. For example, errors from session 7 are dropped when
            // the first session 8 record arrives, before any new failure is added.
            if (_connLastErrors.Count > 0)
            {
                if (prev == null || rec.SessionId != prev.SessionId)
                {
                    _connLastErrors.Clear();
                }
            }

            // A failed connection becomes the error to show; its details are kept for GetConnErr
            // only when they derive from ConnErrBase.
            if (rec.RecType == eConnLogRecTypes.ConnectionFailed)
            {
                _connectionError = rec;
                _showConnectionError = true;
                if (rec.DetailsObj is ConnErrBase)
                {
                    _connLastErrors.Add(rec.DetailsObj as ConnErrBase);
                }
            }
        }

        [XmlIgnore]
        public int CurrentConnLogIndex { get; set; }

        [XmlIgnore]
        public ConnLogRec ConnectionError
        {
            get { return _connectionError; }
        }

        [XmlIgnore]
        public bool ShowConnectionError
        {
            get { return _showConnectionError; }
        }

        /// <summary>
        /// Called before session to reset all data
        /// </summary>
        public void ResetSession()
        {
            _connectionError = null;
            _showConnectionError = false;
            if (_connLastErrors != null)
            {
                _connLastErrors.Clear();
            }
        }

        /// <summary>
        /// Called when last connection error is shown to user - to prevent second show of the same error
        /// </summary>
        public void OnLastErrorShown()
        {
            _showConnectionError = false;
        }

        /// <summary>
        /// Returns the first recorded error assignable to T, subclasses included, or null when none
        /// was recorded this session.
        /// </summary>
        public T GetConnErr<T>() where T : ConnErrBase
        {
            if (_connLastErrors != null)
            {
                return _connLastErrors.FirstOrDefault(o => o is T) as T;
            }
            return null;
        }

        #endregion ConnectionLog

        #region DataReceive event

        /// <summary>
        /// Event invokation strategy:
        /// Subscribers implementing ISynchronizeInvoke (winform controls or forms) are invoked on their own thread.
        /// </summary>
        public event CMDataReceiveEventHandler DataReceive
        {
            // Lock-free subscription: the accessor combines the handler with a snapshot and
            // publishes the result only if the field still holds that snapshot, retrying
            // otherwise, so concurrent adds and removes are not lost.
            add
            {
                CMDataReceiveEventHandler old, @new;
                do
                {
                    old = _dataReceive;
                    @new = (CMDataReceiveEventHandler)Delegate.Combine(old, value);

                } while (Interlocked.CompareExchange(ref _dataReceive, @new, old) != old);
            }
            remove
            {
                CMDataReceiveEventHandler old, @new;
                do
                {
                    old = _dataReceive;
                    @new = (CMDataReceiveEventHandler)Delegate.Remove(old, value);

                } while (Interlocked.CompareExchange(ref _dataReceive, @new, old) != old);
            }
        }

        /// <summary>
        /// Each handler runs on its own terms. Handlers whose target is an ISynchronizeInvoke
        /// needing invoke are called synchronously on that target's thread, and their exceptions
        /// are swallowed. All other handlers run on the calling thread, where an exception
        /// propagates and skips the remaining handlers.
        /// </summary>
        public void RaiseDataReceive(eWellknownObjects wko, eCMSettingsKinds kind)
        {
            // Copying the field first means a concurrent unsubscribe cannot null the delegate
            // between the check and the loop.
            CMDataReceiveEventHandler temp = _dataReceive;
            if (temp != null)
            {
                foreach (CMDataReceiveEventHandler h in temp.GetInvocationList())
                {
                    var isi = h.Target as ISynchronizeInvoke;
                    var args = new CMDataReceiveEventArgs(this, wko, kind);
                    if (isi != null && isi.InvokeRequired)
                    {
                        try
                        {
                            isi.Invoke(h, new object[] { args });
                        }
                        catch { }
                    }
                    else
                    {
                        h(args);
                    }
                }
            }
        }

        #endregion DataReceive event

        #region OnlineChanged event

        [XmlIgnore]
        public bool Online
        {
            get { return _online; }
            // Acts only on a real change. Going offline clears the converter and its cached
            // versions, and OnlineChangedFlag stays set until ClearOnlineChangedFlag. The event is
            // raised last, so handlers read the new value.
            set
            {
                if (_online != value)
                {
                    _online = value;
                    OnlineChangedFlag = true;
                    if (!value)
                    {
                        SetConverter(null);
                    }
                    RaiseOnlineChanged(value);
                }
            }
        }

        [XmlIgnore]
        public bool OnlineChangedFlag { get; private set; }

        public void ClearOnlineChangedFlag()
        {
            OnlineChangedFlag = false;
        }

        /// <summary>
        /// Same compare-exchange subscription scheme as DataReceive.
        /// </summary>
        public event CMOnlineChangedEventHandler OnlineChanged
        {
            add
            {
                CMOnlineChangedEventHandler old, @new;
                do
                {
                    old = _onlineChanged;
                    @new = (CMOnlineChangedEventHandler)Delegate.Combine(old, value);

                } while (Interlocked.CompareExchange(ref _onlineChanged, @new, old) != old);
            }
            remove
            {
                CMOnlineChangedEventHandler old, @new;
                do
                {
                    old = _onlineChanged;
                    @new = (CMOnlineChangedEventHandler)Delegate.Remove(old, value);

                } while (Interlocked.CompareExchange(ref _onlineChanged, @new, old) != old);
            }
        }

        /// <summary>
        /// Public, so it can be raised without Online changing; the marshalling and exception
        /// handling match RaiseDataReceive.
        /// </summary>
        public void RaiseOnlineChanged(bool value)
        {
            CMOnlineChangedEventHandler temp = _onlineChanged;
            if (temp != null)
            {
                foreach (CMOnlineChangedEventHandler h in temp.GetInvocationList())
                {
                    var isi = h.Target as ISynchronizeInvoke;
                    var args = new CMOnlineChangedEventArgs(this, value);
                    if (isi != null && isi.InvokeRequired)
                    {
                        try
                        {
                            isi.Invoke(h, new object[] { args });
                        }
                        catch { }
                    }
                    else
                    {
                        h(args);
                    }
                }
            }
        }

        #endregion OnlineChanged event

        [XmlIgnore]
        public ICMSysState LastSysState { get; set; }

        /// <summary>
        /// Time of the last downloaded system state, or DateTime.MinValue when no state is loaded
        /// or it carries no time. LastSysState must also implement ICMSettings, or the cast yields
        /// null and the call throws.
        /// </summary>
        public DateTime LastSysStateTime
        {
            get
            {
                if (LastSysState == null)
                {
                    return DateTime.MinValue;
                }
                DateTime? val = (LastSysState as ICMSettings).GetTime(eWellknownObjects.DownloadedLastState);
                if (!val.HasValue)
                {
                    return DateTime.MinValue;
                }
                return val.GetValueOrDefault();
            }
        }

        #region CommandBlocks

        [XmlIgnore]
        public IEnumerable<CmdBlockDto> CmdBlocks
        {
            // Creates an empty dictionary on first access and returns its live Values collection.
            get
            {
                if (_cmdBlocks == null)
                {
                    _cmdBlocks = new Dictionary<string, CmdBlockDto>();
                }
                return _cmdBlocks.Values;
            }
        }

        [XmlIgnore]
        public bool HasCmdBlocks
        {
            // Checks without creating the dictionary, unlike CmdBlocks.
            get { return _cmdBlocks != null && _cmdBlocks.Count > 0; }
        }

        [XmlIgnore]
        public IEnumerable<ILogCmdBlock> LogCmdBlocks
        {
            // Filters by interface, so one block implementing both interfaces also appears in
            // SettingsCmdBlocks.
            get { return CmdBlocks.Where(o => o is ILogCmdBlock).Select(o => o as ILogCmdBlock); }
        }

        [XmlIgnore]
        public IEnumerable<ISettingsCmdBlock> SettingsCmdBlocks
        {
            get { return CmdBlocks.Where(o => o is ISettingsCmdBlock).Select(o => o as ISettingsCmdBlock); }
        }

        /// <summary>
        /// Replaces all blocks with clones of dtos, so later edits to the caller's DTOs do not
        /// reach the node. The old blocks are cleared first, so a duplicate Id (Add throws
        /// ArgumentException) or a null array leaves the node partly filled or empty.
        /// </summary>
        public void LoadCmdBlocks(CmdBlockDto[] dtos)
        {
            if (_cmdBlocks != null)
            {
                _cmdBlocks.Clear();
            }
            else
            {
                _cmdBlocks = new Dictionary<string, CmdBlockDto>();
            }

            foreach (CmdBlockDto dto in dtos)
            {
                _cmdBlocks.Add(dto.Id, dto.Clone());
            }
        }


        /// <summary>
        /// Returns null when no blocks are loaded or the id is unknown.
        /// </summary>
        public CmdBlockDto GetCmdBlock(string blockId)
        {
            if (_cmdBlocks != null)
            {
                CmdBlockDto result = null;
                if (_cmdBlocks.TryGetValue(blockId, out result))
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first log block for the kind in dictionary value order, or null.
        /// </summary>
        public ILogCmdBlock GetLogCmdBlock(eWellknownObjects wko)
        {
            return LogCmdBlocks.FirstOrDefault(o => o.Wko == wko);
        }

        public ISettingsCmdBlock GetSettingsCmdBlock(eWellknownObjects wko)
        {
            return SettingsCmdBlocks.FirstOrDefault(o => o.Wko == wko);
        }

        #endregion CommandBlocks

        [XmlIgnore]
        public bool AddedToCompare { get; set; }

        [XmlIgnore]
        public object UISettings { get; set; }

        #region Assign, CalculateDirSize, GetJournalsSize

        /// <summary>
        /// Copies the base fields plus location, type, series, device id, firmware and
        /// sub-functionality when the source is a RecloserNode. Connection history, counts and
        /// runtime state are not copied.
        /// </summary>
        public override void Assign(BaseNode from)
        {
            base.Assign(from);
            RecloserNode rc1 = from as RecloserNode;
            if (rc1 != null)
            {
                Latitude = rc1.Latitude;
                Longitude = rc1.Longitude;
                RCType = rc1.RCType;
                Series = rc1.Series;
                DeviceId = rc1.DeviceId;
                FirmwareVersion = rc1.FirmwareVersion;
                SubFunctionality = rc1.SubFunctionality;
            }
        }

        /// <summary>
        /// Sums the lengths of files matching searchPattern in dirPath and, recursively, in every
        /// subdirectory. A missing directory counts as 0.
        /// </summary>
        private static long CalculateDirSize(string dirPath, string searchPattern)
        {
            long size = 0;

            try
            {
                if (!Directory.Exists(dirPath))
                {
                    // The outer catch ends this level at the size so far when access is denied; a
                    // failure inside a subdirectory is handled by that recursive call and adds
                    // what it had counted.
                    return size;
                }

                // Add file sizes.
                try
                {
                    string[] files = Directory.GetFiles(dirPath, searchPattern);
                    foreach (string fi in files)
                    {
                        if (File.Exists(fi))
                        {
                            FileInfo fis = new FileInfo(fi);
                            size += fis.Length;
                        }
                    }

                    // Add subdirectory sizes.
                    string[] dirs = Directory.GetDirectories(dirPath);
                    foreach (string di in dirs)
                    {
                        size += CalculateDirSize(di, searchPattern);
                    }
                }
                catch (NotSupportedException)
                {
                }
            }
            catch (UnauthorizedAccessException)
            {
            }

            return size;
        }

        /// <summary>
        /// Get dir size in bytes
        /// </summary>
        public long GetJournalsSize(eWellknownObjects wko)
        {
            string dir = GetSpecialDir(wko);
            long size = CalculateDirSize(dir, Helper.Fill("*.{0}", EXT_JOURNAL));
            return size;
        }

        #endregion Assign, CalculateDirSize, GetJournalsSize

        /// <summary>
        /// Copies local data from srcCM to current CM
        /// </summary>
        public void CopyCurrentSettingsFrom(RecloserNode srcCM)
        {
            foreach (eWellknownObjects wko in this.GetSettingsWKOs())
            {
                eCMSettingsKinds[] kinds = new eCMSettingsKinds[] { eCMSettingsKinds.Current };
                foreach (eCMSettingsKinds kind in kinds)
                {
                    string srcPath = srcCM.GetSettingPath(wko, kind, false);
                    string dstPath = GetSettingPath(wko, kind, true);
                    if (File.Exists(srcPath))
                    {
                        File.Copy(srcPath, dstPath, true);
                    }
                }
            }

            {
                string srcPath = srcCM.GetSettingsChangesPath(false);
                string dstPath = GetSettingsChangesPath(true);
                if (File.Exists(srcPath))
                {
                    File.Copy(srcPath, dstPath, true);
                }
            }
        }

        public void SetDeviceIdBlank()
        {
            DeviceId = null;
        }

        /// <summary>
        /// A null list gives 0, and an empty list also gives 0 because Sum over nothing is 0.
        /// </summary>
        public override void CalcErrorCount()
        {
            if (SettingCounts == null)
            {
                ErrorCount = 0;
                return;
            }
            ErrorCount = SettingCounts.Select(o => o.Errors).Sum();
        }

        /// <summary>
        /// Set error counts for wko.
        /// returns true if counts has changed, and GetErrorCount must be recalculated
        /// </summary>
        public bool SetCounts(eWellknownObjects wko, int changes, int errors, int differFromCM, int lastReadErrors)
        {
            if (SettingCounts == null)
            {
                SettingCounts = new List<CMSettingCounts>();
            }

            CMSettingCounts counts = SettingCounts.FirstOrDefault(o => o.Wko == wko);
            bool mustAdd = false;
            if (counts == null)
            {
                counts = new CMSettingCounts(wko);
                mustAdd = true;
            }

            if (counts.SetCounts(changes, errors, differFromCM, lastReadErrors))
            {
                if (mustAdd)
                {
                    SettingCounts.Add(counts);
                }
                CalcErrorCount();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Cached object versions always reset with the converter, including the null assignment
        /// made when Online turns false.
        /// </summary>
        public void SetConverter(IConverterDllInfo info)
        {
            ObjVersions = null;
            ObjVersionsStr = null;
            Converter = info;
        }

        /// <summary>
        /// for conversion recloser time to UTC time
        /// if the database time zone has different Offest to local time, a TimeSpan is returned with this value
        /// otherwise, null is returned
        /// </summary>
        public TimeSpan? GetTimeZoneUtcOffset()
        {
            if (Db != null)
            {
                BaseNode node = Db.GetRootNode();
                if (node is DatabaseNode)
                {
                    DatabaseNode dbn = node as DatabaseNode;
                    if (dbn.TimeZone != null && dbn.TimeZone.BaseUtcOffset != TimeZoneInfo.Local.BaseUtcOffset)
                    {
                        return dbn.TimeZone.BaseUtcOffset;
                    }
                }
            }
            return null;
        }

        #region Journal ReadInfo

        /// <summary>
        /// Builds &lt;JournalsDir&gt;/&lt;logType&gt;/&lt;logType&gt;.logReadInfo.xml; with
        /// createDir the log kind's directory is created.
        /// </summary>
        public string GetJournalLastReadInfoPath(eWellknownObjects logType, bool createDir = false)
        {
            string dir = GetSpecialDir(logType, createDir);
            string name = Path.Combine(dir, Helper.Fill("{0}.{1}", logType, EXT_JOURNAL_READ_INFO));
            return name;
        }

        /// <summary>
        /// Reads the saved read-info of eleven fixed log kinds. Kinds outside this list, such as
        /// Log_S_AVR and Log_S_ENERGY, are never loaded from disk; they reach the cache only
        /// through AddJournalReadInfo.
        /// </summary>
        private Dictionary<eWellknownObjects, JournalReadInfo> LoadJournalReadInfos()
        {
            var result = new Dictionary<eWellknownObjects, JournalReadInfo>();

            eWellknownObjects[] wkos = new eWellknownObjects[]
            {
                eWellknownObjects.Log,
                eWellknownObjects.Log_S_RECLOSER,
                eWellknownObjects.Log_S_CONTROL,
                eWellknownObjects.Log_S_TARGETS,
                eWellknownObjects.Log_S_ALARM,
                eWellknownObjects.Log_S_FAULTLOC,
                eWellknownObjects.Log_S_EVENTS,
                eWellknownObjects.Log_S_SYSINFO,
                eWellknownObjects.Log_S_OPTIONS,
                eWellknownObjects.Log_S_USER_INFO,
                eWellknownObjects.Log_S_CM_FUNCTIONS
            };

            foreach (eWellknownObjects wko in wkos)
            {
                // Any failure, whether a bad file or a null JournalsDir, is swallowed, so that
                // kind is simply absent from the cache.
                try
                {
                    string path = GetJournalLastReadInfoPath(wko);
                    if (File.Exists(path))
                    {
                        JournalReadInfo info = Helper.DeserializeFromFile<JournalReadInfo>(path);
                        if (info != null)
                        {
                            result.Add(wko, info);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Caller must hold _lockJournalRead; this only fills the cache the first time.
        /// </summary>
        private void LoadJournalReadInfosIfNeeded()
        {
            if (_journalReads == null)
            {
                _journalReads = LoadJournalReadInfos();
            }
        }

        /// <summary>
        /// Discards the cache and rereads the files, losing in-memory-only values such as counts
        /// set by SetJournalNewRecCnt.
        /// </summary>
        public void ReloadJournalReadInfo()
        {
            lock (_lockJournalRead)
            {
                _journalReads = LoadJournalReadInfos();
            }
        }

        /// <summary>
        /// Returns the cached object itself; changes made to it after the lock is released are not
        /// synchronized.
        /// </summary>
        public JournalReadInfo GetJournalReadInfo(eWellknownObjects logType)
        {
            lock (_lockJournalRead)
            {
                LoadJournalReadInfosIfNeeded();
                JournalReadInfo result = null;
                if (_journalReads.TryGetValue(logType, out result))
                {
                    return result;
                }
            }
            return null;
        }

        public bool HasJournalReadInfo(eWellknownObjects logType)
        {
            lock (_lockJournalRead)
            {
                LoadJournalReadInfosIfNeeded();
                return _journalReads.ContainsKey(logType);
            }
        }

        public int? GetJournalNewRecCnt(eWellknownObjects logType)
        {
            JournalReadInfo info = GetJournalReadInfo(logType);
            if (info != null)
            {
                return info.NewRecordCount;
            }
            return null;
        }

        /// <summary>
        /// set only new rec count, no need to save, because NewRecordCount is intializated no earlier than adding this journal to db
        /// </summary>
        public void SetJournalNewRecCnt(eWellknownObjects logType, int value)
        {
            // Changes the cached info only when an entry exists and its count differs or is unset;
            // nothing is written to disk.
            JournalReadInfo info = GetJournalReadInfo(logType);
            if (info != null)
            {
                int? curVal = info.NewRecordCount;
                if (curVal != value || !curVal.HasValue)
                {
                    info.SetNewRecordCount(value);
                }
            }
        }

        /// <summary>
        /// lastRecTime is RC time
        /// </summary>
        public void AddJournalReadInfo(
            eWellknownObjects logType, uint lastRecId, DateTime? lastRecTime, int newRecCnt, uint lastRecGn = 0,
            bool forceSave = false)
        {
            lock (_lockJournalRead)
            {
                LoadJournalReadInfosIfNeeded();

                bool changed = false;
                JournalReadInfo readInfo = null;
                if (!_journalReads.TryGetValue(logType, out readInfo))
                {
                    readInfo = new JournalReadInfo(logType, lastRecId, lastRecTime, newRecCnt, lastRecGn);
                    _journalReads.Add(logType, readInfo);
                    changed = true;
                }
                else
                {
                    if (forceSave)
                    {
                        readInfo.Add(lastRecId, lastRecTime, newRecCnt, lastRecGn, true);
                        changed = true;
                    }
                    else
                    {
                        changed = readInfo.LastRecId != lastRecId || readInfo.LastRecGn != lastRecGn
                                || readInfo.LastRecTime != lastRecTime;

                        readInfo.Add(lastRecId, lastRecTime, newRecCnt, lastRecGn, false);
                    }
                }

                if (changed)
                {
                    Helper.Serialize(readInfo, GetJournalLastReadInfoPath(logType, true));
                }
            }
        }

        /// <summary>
        /// Acts only on kinds present in the cache: it tries to delete the file, ignoring failures,
        /// and then drops the entry even if the deletion failed.
        /// </summary>
        public void ClearJournalReadInfo(eWellknownObjects logType)
        {
            lock (_lockJournalRead)
            {
                LoadJournalReadInfosIfNeeded();

                if (_journalReads.ContainsKey(logType))
                {
                    try
                    {
                        string path = GetJournalLastReadInfoPath(logType);
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    _journalReads.Remove(logType);
                }
            }
        }

        #endregion Journal ReadInfo

        /// <summary>
        /// Only CM18 nodes have a function configuration; other series, or a missing file, give
        /// null.
        /// </summary>
        public CMFuncConf LoadCMFuncConf(eCMSettingsKinds kind)
        {
            if (Series == eDevSeries.CM18)
            {
                string path = GetCMFuncConfPath(kind);
                if (!path.IsEmpty() && File.Exists(path))
                {
                    return Helper.DeserializeFromFile<CMFuncConf>(path);
                }
            }
            return null;
        }

        /// <summary>
        /// Writes to the Setting_PROTOCOL path, creating SettingsDir if needed; non-CM18 series
        /// throw.
        /// </summary>
        public void SaveCMFuncConf(CMFuncConf funcConf, eCMSettingsKinds kind)
        {
            if (Series == eDevSeries.CM18)
            {
                string path = GetCMFuncConfPath(kind, true);
                Helper.Serialize(funcConf, path);
            }
            else
            {
                throw new Exception(Helper.Fill("FuncConf not supported for {0}", Series));
            }
        }

        /// <summary>
        /// MemberwiseClone copies references, so LastConnectionCfg and SettingCounts are
        /// deep-copied while runtime state is reset. The clone gets a new journal lock and no event
        /// subscribers, so it shares neither synchronization nor notifications with the source.
        /// Reassigning Db reruns the setter, recomputing the directories from the clone's NodeDir.
        /// Other reference fields, such as Converter, stay shared with the source.
        /// </summary>
        public RecloserNode Clone()
        {
            RecloserNode result = (RecloserNode)this.MemberwiseClone();
            result.LastConnectionCfg = this.LastConnectionCfg == null ? null : this.LastConnectionCfg.Clone();
            result.SettingCounts = this.SettingCounts == null ? null : this.SettingCounts.Select(o => o.Clone()).ToList();
            result.HwInfos = null;
            result.Db = this.Db;

            result._connLog = null;
            result._connLastErrors = null;
            result.CurrentConnLogIndex = 0;
            result._connectionError = null;
            result._online = false;
            result.OnlineChangedFlag = false;
            result.LastSysState = null;
            result._cmdBlocks = null;
            result.AddedToCompare = false;
            result.UISettings = null;
            result._journalReads = null;
            result._lockJournalRead = new object();
            result._dataReceive = null;
            result._onlineChanged = null;

            return result;
        }
    }
}
