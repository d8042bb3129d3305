/*
 * Drives automated work with RC5 and CM15 reclosers: the public Connect methods build a connection
 * configuration, find or create the recloser node in the database, queue a connect task on the
 * session manager and poll until the unit reports its state or fails. A background dispatcher must
 * be started first; it repeatedly hands every recloser to the session manager and turns new
 * connection-log records into log messages. Once connected, the internal methods take a session
 * and a recloser node, queue tasks for logs, settings, operation commands, firmware and the sensor
 * simulator, and block in 200 ms polling loops. Each loop ends on completion, failure, a closed
 * session or a timeout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.CM15;
using OBDETO.AllDevices.CM15.Task;
using OBDETO.AllDevices.RC5;
using OBDETO.AllDevices.RC5.Task;
using OBDETO.AllDevices.Prot;
using OBDETO.Automation.DB;
using OBDETO.Automation.Exceptions;
using OBDETO.Automation.Testing;
using OBDETO.CM15;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using OBDETO.Diagram.Advanced;
using OBDETO.Localization;
using T = OBDETO.Localization.T;
using OBDETO.RC5;
using OBDETO.RC5.VALVIZO;
using OBDETO.RC5.Settings;
using OBDETO.RC5.Wcf.Common;

namespace OBDETO.Automation
{
    /// <summary>
    /// One instance owns one dispatcher worker, one session manager and the table of connections it
    /// opened; the blocking methods run on the caller's thread while the worker dispatches in the
    /// background.
    /// </summary>
    public sealed class Connector
    {
        #region Fields

        private readonly ObdetoDB _db;
        /// <summary>
        /// Exposed internally and used for method-call, info, warning and error entries throughout
        /// the class.
        /// </summary>
        internal readonly Logger Logger;

        /// <summary>
        /// Receives connect tasks from the private Connect and is driven by the dispatcher loop;
        /// sessions are looked up from it by the recloser's id.
        /// </summary>
        private readonly CMSessionManager _sessManager;
        private readonly BackgroundWorker _wrkDispatcher;
        /// <summary>
        /// Connections opened by this instance, keyed by a 1-based index that AddConnection derives
        /// from the current count.
        /// </summary>
        private readonly Dictionary<int, Connection> _connections;
        /// <summary>
        /// Per-series command structure trees built once in the constructor; a series missing here
        /// fails CheckMetadataExists.
        /// </summary>
        private readonly Dictionary<eDevSeries, StructTree> _cmdTrees;
        /// <summary>
        /// One settings object per series, shared by all calls; CheckBlockSupported sets its
        /// recloser type before evaluating visibility, so its content reflects the most recent
        /// check.
        /// </summary>
        private readonly Dictionary<eDevSeries, ICMSettings> _dummySettings;

        #endregion

        #region Constructors

        /// <summary>
        /// Only builds state and does not start the dispatcher, so StartDispatcher must run before
        /// any method that calls CheckDispatcher.
        /// </summary>
        public Connector(ObdetoDB db, Logger logger)
        {
            _db = db;
            Logger = logger;

            _sessManager = new CMSessionManager();
            _connections = new Dictionary<int, Connection>();

            _wrkDispatcher = new BackgroundWorker();
            // Progress reporting carries the new-event count to the ProgressChanged handler, and
            // cancellation support is needed for the CancelAsync call in StopDispatcher.
            _wrkDispatcher.WorkerReportsProgress = true;
            _wrkDispatcher.WorkerSupportsCancellation = true;
            _wrkDispatcher.DoWork += wrkConnDispatcher_DoWork;
            _wrkDispatcher.ProgressChanged += wrkConnDispatcher_ProgressChanged;
            _wrkDispatcher.RunWorkerCompleted += wrkConnDispatcher_RunWorkerCompleted;

            _cmdTrees = new Dictionary<eDevSeries, StructTree>();
            _dummySettings = new Dictionary<eDevSeries, ICMSettings>();
            // Series come from the metadata structs, deduplicated, so each series gets one cached
            // tree and one settings object; a series with no structs gets neither.
            var structs = db.Meta.Structs.Select(o => o.DevSeriesId).Distinct().ToArray();
            foreach (var series in structs)
            {
                _cmdTrees[series] = StructTreeCache.Get(eSysStructs.HST, series, db.Meta);
                // The settings are created with an id of -1 and null for the other optional
                // arguments; in this class they are only used as input to visibility checks.
                _dummySettings[series] = RecloserHelper.CreateDummySettings(series, -1, null, null, db.Meta, null);
            }
        }

        #endregion

        #region Private properties

        /// <summary>
        /// Shortcuts read from the database on every access, so later changes to its metadata,
        /// mode, build type or language are seen.
        /// </summary>
        private Metabase Meta { get { return _db.Meta; } }
        private bool DevMode { get { return _db.DevMode; } }
        private eBuildTypes BuildType { get { return _db.BuildType; } }
        private eLangs Lang { get { return _db.Lang; } }

        #endregion
        #region Public methods

        /// <summary>
        /// Returns the version of the assembly that contains this class.
        /// </summary>
        public static Version GetVersion()
        {
            return typeof(Connector).Assembly.GetName().Version;
        }

        /// <summary>
        /// Запускает диспетчер подключения
        /// </summary>
        public void StartDispatcher()
        {
            // A second call while the worker is already running does nothing.
            if (_wrkDispatcher.IsBusy) return;
            _wrkDispatcher.RunWorkerAsync();
            // Pauses 200 ms after starting the worker before returning to the caller.
            Thread.Sleep(200);
        }

        /// <summary>
        /// Останавливает диспетчер подключения
        /// </summary>
        public void StopDispatcher()
        {
            // When the worker is not running, the method returns without stopping the RC5 service.
            if (_wrkDispatcher.IsBusy)
            {
                _wrkDispatcher.CancelAsync();
                // Blocks the caller and polls every 200 ms until the worker loop sees the
                // cancellation flag and exits; that loop also sleeps 200 ms per pass before
                // checking, so stopping takes at least one pass.
                while (_wrkDispatcher.IsBusy)
                {
                    Thread.Sleep(200);
                }

                // The RC5 service is stopped only after the worker has finished.
                RC5Session.StopWCFService(null, Lang);
            }
        }

        /// <summary>
        /// Ищет реклоузер, подключенный к RC5
        /// Возвращает первый попавшийся устройство, в случае их подключения нескольких
        /// </summary>
        public FoundRecloser SearchRC5ConnectedViaUSB(string password = null)
        {
            // Requests full information (true) so that an entry can be wrapped; the first entry
            // enumerated is returned, any others are ignored, and null means nothing answered.
            CheckDispatcher();

            var infos = GetRC5ConnectedViaUSBInfos(true, password);
            if (infos != null && infos.Count > 0)
            {
                foreach (var info in infos)
                    return new FoundRecloser(info.Value);
            }

            return null;
        }

        /// <summary>
        /// Ищет идентификатор реклоузера, подключенного к RC5 напрямую
        /// Возвращает первый попавшийся устройство, в случае их подключения нескольких
        /// </summary>
        public string SearchRC5DeviceIdConnectedViaUSB()
        {
            CheckDispatcher();

            // Passes false for a lighter search; only the dictionary keys, which are device ids,
            // are used here.
            var infos = GetRC5ConnectedViaUSBInfos(false, null);
            if (infos != null && infos.Count > 0)
            {
                // A key of zero yields null instead of the string "0", so callers treat it the
                // same as not found.
                foreach (var info in infos)
                    return info.Key > 0 ? info.Key.ToString() : null;
            }

            return null;
        }
        /// <summary>
        /// Подключается к реклоузеру через USB
        /// </summary>
        /// <param name="devSeries">Серия реклоузера</param>
        /// <param name="deviceId">ID реклоузера</param>
        /// <param name="password">Пароль реклоузера (для подключения с кодом)</param>
        /// <param name="timeoutSec">Время в секундах для данной операции</param>
        /// <param name="stateReadIntervalSec">Интервал в секундах для чтения системного состояния реклоузера</param>
        public Connection ConnectUSB(eDevSeries devSeries, string deviceId = null, string password = null,
                                        int timeoutSec = 30, int stateReadIntervalSec = 3)
        {
            // The dispatcher must already be running; otherwise this throws before anything is
            // logged.
            CheckDispatcher();
            Logger.MethodCall(MethodBase.GetCurrentMethod(), devSeries, deviceId, password,
                               timeoutSec, stateReadIntervalSec);

            var connCfg = CreateUSBConnCfg(devSeries, password, stateReadIntervalSec);

            // Every connection made through these entry points asks for single-source
            // functionality; when the private Connect creates a new CM15 node, it still starts it
            // as Undefined.
            var functionality = eCMFunctionality.OneSource;

            // RC5 needs a device id to build its connect task, so the first RC5 found on USB is
            // used when none is given; for CM15, the fixed address in the USB configuration lets
            // the private Connect match a node by address instead.
            if (devSeries == eDevSeries.RC5)
            {
                if (Helper.IsEmpty(deviceId))
                {
                    deviceId = SearchRC5DeviceIdConnectedViaUSB();
                    if (Helper.IsEmpty(deviceId))
                        throw new Exception("RC5 recloser connected via USB not found");
                }
            }

            return Connect(devSeries, deviceId, functionality, connCfg, timeoutSec);
        }

        /// <summary>
        /// Подключается к реклоузеру через IP
        /// </summary>
        /// <param name="devSeries">Серия реклоузера</param>
        /// <param name="ip_port">IP:port реклоузера</param>
        /// <param name="deviceId">ID реклоузера</param>
        /// <param name="password">Пароль реклоузера (для подключения с кодом)</param>
        /// <param name="timeoutSec">Время в секундах для данной операции</param>
        /// <param name="stateReadIntervalSec">Интервал в секундах для чтения системного состояния реклоузера</param>
        public Connection ConnectIP(eDevSeries devSeries, string ip_port, string deviceId = null, string password = null,
                                      int timeoutSec = 30, int stateReadIntervalSec = 3)
        {
            CheckDispatcher();
            Logger.MethodCall(MethodBase.GetCurrentMethod(), devSeries, ip_port, deviceId, password,
                              timeoutSec, stateReadIntervalSec);

            // Validation happens while building the configuration: RC5 without ip_port throws
            // ArgumentException, and any series other than RC5 or CM15 throws
            // UnsupportedDevSeriesException.
            var connCfg = CreateEthernetConnCfg(devSeries, ip_port, password, stateReadIntervalSec);

            return Connect(devSeries, deviceId, eCMFunctionality.OneSource,
                            connCfg, timeoutSec);
        }

        /// <summary>
        /// Подключается к реклоузеру через COM-порт (только RC5!)
        /// </summary>
        /// <param name="devSeries">Серия реклоузера</param>
        /// <param name="port">COM-порт реклоузера</param>
        /// <param name="deviceId">ID реклоузера</param>
        /// <param name="password">Пароль реклоузера (для подключения с кодом)</param>
        /// <param name="timeoutSec">Время в секундах для данной операции</param>
        /// <param name="stateReadIntervalSec">Интервал в секундах для чтения системного состояния реклоузера</param>
        public Connection ConnectCOM(eDevSeries devSeries, int port, string deviceId,
                                      string password = null, int timeoutSec = 30, int stateReadIntervalSec = 3)
        {
            // Only RC5 is accepted. The dispatcher check is not done here but in the private
            // Connect reached at the end.
            if (devSeries != eDevSeries.RC5)
                throw new ArgumentException(Helper.Fill("Recloser of series {0} does not support direct connection via COM port", devSeries));

            Logger.MethodCall(MethodBase.GetCurrentMethod(), devSeries, port, deviceId, password,
                              timeoutSec, stateReadIntervalSec);

            // No address is set, so without a deviceId the private Connect cannot match an
            // existing node by address and creates a new one.
            var connCfg = new CMConnectionCfg()
            {
                ConnectionType = eCMConnectionTypes.COM,
                Password = password,
                UsePassword = Helper.IsNotEmpty(password),
                COMPortNo = port,
                StateSendIntervalSec = stateReadIntervalSec
            };

            return Connect(devSeries, deviceId, eCMFunctionality.OneSource,
                            connCfg, timeoutSec);
        }

        /// <summary>
        /// Подключается к реклоузеру по последим настройкам подключения,
        /// если таких не было, либо данных в них не достаточно, то будет вызвано исключение.
        /// </summary>
        /// <param name="recloser">Реклоузер из бд ZalsaRex</param>
        /// <param name="timeoutSec">Время в секундах для данной операции</param>
        /// <param name="stateReadIntervalSec">Интервал в секундах для чтения системного состояния реклоузера</param>
        public Connection Connect(DB.Recloser recloser, int timeoutSec = 30, int stateReadIntervalSec = 3)
        {
            Logger.MethodCall(MethodBase.GetCurrentMethod(), recloser, timeoutSec, stateReadIntervalSec);

            // The wrapped database entity is resolved to its node, which carries the stored
            // connection settings.
            var rcNode = _db.GetUnwrapped(recloser);

            if (rcNode.LastConnectionCfg == null)
                throw new Exception(Helper.Fill("Recloser {0} has empty connection information", recloser));

            // The saved configuration is cloned and only its state interval is replaced;
            // connection type, address and password are reused as stored.
            var connCfg = rcNode.LastConnectionCfg.Clone();
            connCfg.StateSendIntervalSec = stateReadIntervalSec;

            // After the connect task is accepted, the private Connect stores this configuration as
            // the node's last one.
            return Connect(rcNode, connCfg, timeoutSec);
        }

        /// <summary>
        /// Подключается к реклоузеру через USB (с обязательным указанием серии, типа и кода реклоузера в параметрах подключения в ZalsaRex Параметры)
        /// Пароль используется таким образом: если указан этот параметр, то используется он,
        /// если не указан, то используется значение из настроек подключения (если пароль использовался)
        /// </summary>
        /// <param name="recloser">Реклоузер из бд ZalsaRex</param>
        /// <param name="password">Пароль реклоузера (для подключения с кодом)</param>
        /// <param name="timeoutSec">Время в секундах для данной операции</param>
        /// <param name="stateReadIntervalSec">Интервал в секундах для чтения системного состояния реклоузера</param>
        public Connection ConnectUSB(DB.Recloser recloser, string password = null,
                                      int timeoutSec = 30, int stateReadIntervalSec = 3)
        {
            Logger.MethodCall(MethodBase.GetCurrentMethod(), recloser, password, timeoutSec, stateReadIntervalSec);

            var rcNode = _db.GetUnwrapped(recloser);

            var connCfg = rcNode.LastConnectionCfg;
            // Password precedence: an explicit argument wins; otherwise the stored password is
            // reused only if the last configuration had UsePassword set, and if not, the
            // connection is made without one.
            if (Helper.IsEmpty(password) && connCfg != null && connCfg.UsePassword)
            {
                password = rcNode.LastConnectionCfg.Password;
            }

            if (rcNode.Series == eDevSeries.RC5)
            {
                // For RC5 without a stored device id, the first RC5 found on USB is adopted and
                // written to the node before connecting.
                if (Helper.IsEmpty(rcNode.DeviceId))
                {
                    var deviceId = SearchRC5DeviceIdConnectedViaUSB();
                    if (Helper.IsEmpty(deviceId))
                        throw new Exception("RC5 recloser connected via USB not found");

                    rcNode.DeviceId = deviceId;
                }
            }

            // A fresh USB configuration is built; only the password can come from the stored one.
            var connCfg2 = CreateUSBConnCfg(rcNode.Series, password, stateReadIntervalSec);

            return Connect(rcNode, connCfg2, timeoutSec);
        }

        /// <summary>
        /// Подключается к реклоузеру через IP (с обязательным указанием серии, типа и кода реклоузера в параметрах подключения в ZalsaRex Параметры)
        /// IP:port используется таким образом: если указан ip_port, то используется он,
        /// если не указан, то используется значение из настроек подключения (ip_port ther was used)
        /// </summary>
        /// <param name="recloser">Реклоузер из бд ZalsaRex</param>
        /// <param name="ip_port">IP:port реклоузера</param>
        /// <param name="password">Пароль реклоузера (для подключения с кодом)</param>
        /// <param name="timeoutSec">Время в секундах для данной операции</param>
        /// <param name="stateReadIntervalSec">Интервал в секундах для чтения системного состояния реклоузера</param>
        public Connection ConnectIP(DB.Recloser recloser, string ip_port, string password = null,
                                    int timeoutSec = 30, int stateReadIntervalSec = 3)
        {
            Logger.MethodCall(MethodBase.GetCurrentMethod(), recloser, ip_port, password, timeoutSec, stateReadIntervalSec);

            var rcNode = _db.GetUnwrapped(recloser);

            var connCfg = rcNode.LastConnectionCfg;
            // The stored address is reused only when ip_port is empty and the last connection used
            // one of the two IP types with a non-empty address; a stored USB or COM configuration
            // is ignored.
            if (Helper.IsEmpty(ip_port) && connCfg != null &&
                Helper.In(connCfg.ConnectionType, eCMConnectionTypes.IPAsClient_CMasServer, eCMConnectionTypes.IPAsServer_CMasClient) &&
                Helper.IsNotEmpty(connCfg.IPAddress))
            {
                ip_port = connCfg.IPAddress;
            }

            if (Helper.IsEmpty(password) && connCfg != null && connCfg.UsePassword)
            {
                password = rcNode.LastConnectionCfg.Password;
            }

            // CreateEthernetConnCfg still throws for RC5 when neither the argument nor the stored
            // configuration supplied an address.
            var connCfg2 = CreateEthernetConnCfg(recloser.Series, ip_port, password, stateReadIntervalSec);

            return Connect(rcNode, connCfg2, timeoutSec);
        }

        /// <summary>
        /// Blocks the calling thread for the given number of seconds.
        /// </summary>
        public void Wait(int seconds)
        {
            Thread.Sleep(seconds * 1000);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Guard used by most operations: throws unless the dispatcher worker is currently running.
        /// </summary>
        private void CheckDispatcher()
        {
            if (_wrkDispatcher.IsBusy) return;
            throw new Exception("Connection dispatcher is not running. Please, call 'StartDispatcher' method first");
        }

        /// <summary>
        /// Throws for a series that had no structs in the metadata when the constructor ran.
        /// </summary>
        private void CheckMetadataExists(eDevSeries series)
        {
            if (_cmdTrees.ContainsKey(series)) return;
            throw new Exception(Helper.Fill("Metadata for {0} is not exists", series));
        }

        /// <summary>
        /// Both getters run the metadata check first, so a missing series gives the descriptive
        /// message rather than a dictionary KeyNotFoundException.
        /// </summary>
        private StructTree GetCmdTree(eDevSeries series)
        {
            CheckMetadataExists(series);
            return _cmdTrees[series];
        }

        private ICMSettings GetDummySettings(eDevSeries series)
        {
            CheckMetadataExists(series);
            return _dummySettings[series];
        }

        #region Info wrapper methods

        /// <summary>
        /// UsePassword follows whether a password was supplied. For CM15 a fixed default IP:port is
        /// stored even for USB, and the private Connect uses it to match a node when no device id
        /// is given.
        /// </summary>
        private static CMConnectionCfg CreateUSBConnCfg(eDevSeries devSeries, string password, int stateReadIntervalSec)
        {
            var cfg = new CMConnectionCfg
            {
                ConnectionType = eCMConnectionTypes.USB,
                Password = password,
                UsePassword = Helper.IsNotEmpty(password),
                StateSendIntervalSec = stateReadIntervalSec
            };

            if (devSeries == eDevSeries.CM15)
            {
                cfg.IPAddress = Helper.Fill("{0}:{1}", "192.168.101.11", 9001);
            }
            return cfg;
        }

        private static CMConnectionCfg CreateEthernetConnCfg(eDevSeries devSeries, string ip_port, string password, int stateReadIntervalSec)
        {
            // Always uses the server-side IP connection type, whichever series is given.
            var cfg = new CMConnectionCfg
            {
                ConnectionType = eCMConnectionTypes.IPAsServer_CMasClient,
                Password = password,
                UsePassword = Helper.IsNotEmpty(password),
                IPAddress = ip_port,
                StateSendIntervalSec = stateReadIntervalSec
            };

            // RC5 has no default address, so an empty ip_port is rejected.
            if (devSeries == eDevSeries.RC5)
            {
                if (Helper.IsEmpty(ip_port))
                    throw new ArgumentException("IP:port is required", "ip_port");
            }
            else if (devSeries == eDevSeries.CM15)
            {
                if (Helper.IsEmpty(ip_port))
                {
                    // An empty CM15 address falls back to a fixed default IP:port.
                    cfg.IPAddress = Helper.Fill("{0}:{1}", "192.168.102.11", 9001);
                }
                else if (!ip_port.Contains(':')) // Если введён только IP-адрес без порта
                {
                    cfg.IPAddress = Helper.Fill("{0}:{1}", ip_port.Trim(), 9001);
                }
            }
            else
                throw new UnsupportedDevSeriesException(devSeries);

            return cfg;
        }

        #endregion

        /// <summary>
        /// Decides in order: the RC5 commands ABR and CCV depend only on two-source functionality;
        /// otherwise the block's structure node, matched by last DS and DP, must suit the build
        /// type, the firmware version and its visibility expression. A block with no matching node
        /// counts as supported. With throwExp set, each failure raises CommandNotSupportedException
        /// instead of returning false.
        /// </summary>
        internal bool CheckBlockSupported(CmdBlockDto block, CMSession sess, RecloserNode recloser, bool throwExp = false)
        {
            // Проверим версию ПО

            var cmdTree = GetCmdTree(recloser.Series);

            // The type reported by the live session takes precedence over the one stored on the
            // node.
            var rcType = sess.RealRCType ?? recloser.RCType;

            if (recloser.Series == eDevSeries.RC5)
            {
                if (Helper.In(block.CmdAlias, "ABR", "CCV"))
                {
                    if (RecloserHelper.GetFunctionality(eDevSeries.RC5, rcType) == eCMFunctionality.TwoSources)
                        return true;

                    if (throwExp)
                        throw new CommandNotSupportedException(Helper.Fill("Command {0} is not supported by recloser functionality", block.CmdAlias));

                    return false;
                }
            }

            // Only the first node with matching DS and DP is considered.
            var st = cmdTree.Nodes.FirstOrDefault(o => o.LastDS == block.DS && o.LastDP == block.DP);
            if (st != null)
            {
                // A node tied to a build type is rejected in any other build; a null build type
                // means every build.
                if (st.BuildTypeId != null && st.BuildTypeId != BuildType)
                {
                    if (throwExp)
                        throw new CommandNotSupportedException(Helper.Fill("Command {0} is not supported in BuildType={1}", block.CmdAlias, BuildType));

                    return false;
                }

                var fwVer = RecloserHelper.GetFwVer(recloser);
                if (!st.IsSupported(fwVer))
                {
                    if (throwExp)
                        throw new CommandNotSupportedException(Helper.Fill("Command {0} is not supported by recloser firmware v{1}", block.CmdAlias, fwVer));

                    return false;
                }

                // The shared per-series settings object is set to this type before evaluating, so
                // the visibility result applies to the current recloser's type.
                var dummySettigns = GetDummySettings(recloser.Series);
                dummySettigns.SetRCType(rcType);

                if (st.HasVisibleExpr)
                {
                    if (!cmdTree.CalcNodeVisible(st, dummySettigns, fwVer, null))
                    {
                        if (throwExp)
                            throw new CommandNotSupportedException(Helper.Fill("Command {0} is not supported by recloser functionality", block.CmdAlias));

                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Rejects a second connection for the same recloser and session id pair, tested with
        /// Connection.Equals. The index is the count plus one, so with two connections stored the
        /// new one gets 3.
        /// </summary>
        private Connection AddConnection(CMSession sess, RecloserNode recloser)
        {
            foreach (var c in _connections)
            {
                if (c.Value.Equals(recloser.Id, sess.Id))
                    throw new Exception(Helper.Fill("Connection for recloser {0} already exists", recloser));
            }

            var index = _connections.Count + 1;

            _connections.Add(index, new Connection(index, sess, recloser, _db.GetWrapped(recloser), this));
            return _connections[index];
        }

        #endregion

        #region Dispatcher

        /// <summary>
        /// Runs on the worker thread until cancelled. Each pass snapshots the recloser list, lets
        /// the session manager dispatch it, and reports progress when there are new events or any
        /// recloser's online flag is set; an exception in a pass is logged and the loop continues.
        /// </summary>
        private void wrkConnDispatcher_DoWork(object sender, DoWorkEventArgs e)
        {
            var w = (BackgroundWorker) sender;
            while (true)
            {
                try
                {
                    if (Meta != null)
                    {
                        // ToArray takes a snapshot so that the dispatch and the flag count see the
                        // same list.
                        var reclosers = _db.Reclosers.ToArray();
                        _sessManager.Dispatch(reclosers, w, Meta, Lang, DevMode, BuildType);

                        // The user state passed on is the new-event count; ProgressChanged acts
                        // only when that count is positive.
                        var cnt = reclosers.Count(o => o.OnlineChangedFlag);
                        if (_sessManager.NewEventCnt > 0 || cnt > 0)
                            w.ReportProgress(0, _sessManager.NewEventCnt);
                    }
                }
                catch (Exception exp)
                {
                    Logger.InternalError(Helper.Fill("Dispatcher error: {0}", exp));
                }

                // The 200 ms pause sets the dispatch period, and cancellation is checked only
                // after it, so stopping waits for the pause to end.
                Thread.Sleep(200);

                if (w.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }
        }

        /// <summary>
        /// For every recloser except CM18, connection-log records with no message or flagged for
        /// recalculation get their text built; the flag is cleared and the text is logged as an
        /// error or as info, following the record. The online-changed flag that the dispatch loop
        /// counts is then cleared.
        /// </summary>
        private void wrkConnDispatcher_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is int)
            {
                if ((int) e.UserState > 0)
                {
                    foreach (var recloser in _db.Reclosers)
                    {
                        if (recloser.Series == eDevSeries.CM18) continue;

                        // ToArray copies the matching records before the loop changes their
                        // messages, which the filter reads.
                        foreach (var rec in recloser.ConnLog.Where(o => Helper.IsEmpty(o.Message) || o.NeedRecalcMesageText).ToArray())
                        {
                            eConnErrReason errReason;
                            rec.Message = GetConnLogMessage(rec, recloser.Series, out errReason);
                            if (rec.NeedRecalcMesageText) rec.NeedRecalcMesageText = false;
                            if (rec.IsError)
                                Logger.InternalError(Helper.Fill("{0}: {1}", recloser.Name, rec.Message));
                            else
                                Logger.InternalInfo(Helper.Fill("{0}: {1}", recloser.Name, rec.Message));
                        }

                        if (recloser.OnlineChangedFlag)
                            recloser.ClearOnlineChangedFlag();
                    }
                }
            }
        }

        /// <summary>
        /// A cancelled run is logged as info; an error that escaped DoWork is logged and rethrown
        /// from this handler wrapped in a new exception.
        /// </summary>
        private void wrkConnDispatcher_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
                Logger.InternalInfo("Dispatcher canceled");
            else if (e.Error != null)
            {
                Logger.InternalError(Helper.Fill("Dispatching critical error: {0}", e.Error));
                throw new Exception("Connection dispatcher interrupted", e.Error);
            }
        }

        /// <summary>
        /// The localized text comes from the connection-log helper, which also returns the
        /// classified reason through errReason.
        /// </summary>
        private string GetConnLogMessage(ConnLogRec rec, eDevSeries series, out eConnErrReason errReason)
        {
            return ConnLogHelper.GetMessage(series, rec, out errReason, Meta, Lang, DevMode);
        }

        #endregion

        #region RC5 specific

        /// <summary>
        /// Runs the RC5 connection wizard on the calling thread and returns the dictionary it
        /// leaves in the event args' Result, keyed by device id, or null when Result holds
        /// something else. The wizard receives the inverse of full. An RC5 error result becomes
        /// ConnectionErrorException when a reason is classified, and otherwise a plain Exception;
        /// both carry the localized message.
        /// </summary>
        private Dictionary<uint, RC5BaseInfo> GetRC5ConnectedViaUSBInfos(bool full, string password)
        {
            Logger.MethodCall(MethodBase.GetCurrentMethod(), full, password);

            BackgroundWorker bw = null;
            // Only in dev mode does the wizard get a worker, so that its progress text reaches the
            // log; otherwise it gets null.
            if (DevMode)
            {
                bw = new BackgroundWorker();
                bw.WorkerReportsProgress = true;
                bw.ProgressChanged += workerGetCMviaUSB_ProgressChanged;
            }
            var workerArgs = new DoWorkEventArgs(null);

            try
            {
                // A state interval of 0 is used because this configuration only serves the search.
                var connCfg = CreateUSBConnCfg(eDevSeries.RC5, password, 0);

                RC5Session.ConnectionWizard_DoWork(connCfg, Lang, bw, workerArgs, !full);

                return workerArgs.Result as Dictionary<uint, RC5BaseInfo>;
            }
            catch (RC5ErrorResultException exp)
            {
                var errRes = exp.ErrRes;
                var eHID = ConnLogRec.GetErrorHid(errRes.Code, errRes.Reason);
                eConnErrReason errReason;
                var err = ConnLogHelper.GetErrorMessage(eDevSeries.RC5, eHID, eCMConnectionTypes.USB, out errReason, Meta, Lang);
                if (errReason != eConnErrReason.None)
                    throw new ConnectionErrorException(err, errReason);

                throw new Exception(err);
            }
        }

        private void workerGetCMviaUSB_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is string)
            {
                var msg = (string) e.UserState;
                // Each progress message is logged with a trailing ellipsis, which is appended when
                // missing.
                if (!msg.EndsWith("...")) msg += "...";
                Logger.InternalInfo(msg);
            }
        }

        private string HardwareInfoToString(ICMHwInfos data)
        {
            if (data == null) throw new ArgumentNullException("Recloser Hardware info");
            var sb = new StringBuilder();
            foreach (var ver in data.GetVersions())
            {
                sb.AppendFormat("{0,7}: {1}", ver.Key, ver.Value);
                sb.AppendLine();
            }
            return sb.ToString();
        }

        #endregion

        #region Connect/disconnect/wait methods

        /// <summary>
        /// Clears the node's session, hardware info and last state, so a non-null state seen later
        /// can only come from this attempt. It then queues a series-specific connect task, saves
        /// the configuration, and polls every 200 ms until success, a connection error or the
        /// timeout.
        /// </summary>
        private Connection Connect(RecloserNode recloser, CMConnectionCfg connCfg, int timeoutSec)
        {
            CheckDispatcher();

            recloser.ResetSession();
            recloser.HwInfos = null;
            recloser.LastSysState = null;

            // The new session id is one above the node's previous maximum. It is stored on the
            // node and used both for the log path and for the task.
            var sessId = recloser.MaxSessionId = recloser.MaxSessionId + 1;
            bool dbgLog = DevMode;

            const bool PingInWorker = false;
            var logPath = recloser.GetConnLogPath(sessId, true);
            IConnectTask task = null;
            // RC5 needs a numeric device id, and Value throws when it is null; CM15 also needs the
            // id of the node's feeder.
            if (recloser.Series == eDevSeries.RC5)
                task = new RC5ConnectTask(recloser.vId, logPath, recloser.iDeviceId.Value, connCfg,
                                          sessId, dbgLog, PingInWorker, true);
            else if (recloser.Series == eDevSeries.CM15)
                task = new CM15ConnectTask(recloser.vId, recloser.GetFeeder().vId, logPath, recloser.DeviceId, connCfg,
                                           sessId, dbgLog, PingInWorker);
            else
                throw new UnsupportedDevSeriesException(recloser.Series);

            var timeMark = DateTime.Now;
            var logTimeMark = timeMark;

            // The configuration becomes the last one only after the task is accepted; a refused
            // task throws and leaves the stored settings unchanged.
            if (_sessManager.EnqueueConnectTask(task))
            {
                recloser.LastConnectionCfg = connCfg;
                recloser.FDb.Save();
            }
            else
                throw new Exception("Can't assign connection task");

            var timeout = TimeSpan.FromSeconds(timeoutSec);

            while (true)
            {
                // Only records newer than the previous pass are checked. A State-type record means
                // the attempt ended; it is reported with the node's connection error text when
                // there is one, and with a generic localized message otherwise.
                foreach (var rec in recloser.ConnLog.Where(o => o.Time > logTimeMark).ToArray())
                {
                    if (rec.RecType == eConnLogRecTypes.State)
                    {
                        var errorString = T.S175.Get(Lang, false);
                        var errReason = eConnErrReason.None;
                        if (recloser.ConnectionError != null)
                            errorString = GetConnLogMessage(recloser.ConnectionError, recloser.Series, out errReason);

                        throw new ConnectionErrorException(errorString, errReason);
                    }
                }

                // Success needs all three: a system state, a session that reports the real type,
                // and a firmware version; until then the loop keeps waiting.
                if (recloser.LastSysState != null)
                {
                    var sess = _sessManager.GetSession(recloser.vId, true);
                    if (sess != null && sess.RealRCType.HasValue && Helper.IsNotEmpty(recloser.FirmwareVersion))
                    {
                        var rcType = sess.RealRCType.Value;
                        var series = recloser.Series;
                        var func = RecloserHelper.GetFunctionality(series, rcType);

                        // Structured fields attached to the connected log entry; model and
                        // subfunctionality are added only when they resolve to non-empty text.
                        var fields = new Dictionary<string, object>()
                        { 
                            { "Series", series },
                            { "DeviceId", recloser.DeviceId },
                            { "Firmware", recloser.FirmwareVersion },
                            { "RCtype", rcType },
                            { "Functionality", func },
                        };

                        var model = DB.Recloser.GetModelToString(series, rcType);
                        if (Helper.IsNotEmpty(model))
                        {
                            fields.Add("Model", model);
                        }

                        if (recloser.SubFunctionality.HasValue)
                        {
                            var subfunc = DB.Recloser.GetSubfunctionalityString(series, func, recloser.RCType, recloser.SubFunctionality.Value, _db.Meta);
                            if (Helper.IsNotEmpty(subfunc))
                            {
                                fields.Add("Subfunctionality", subfunc);
                            }
                        }

                        Logger.InternalInfo(Helper.Fill("Recloser connected via {0}", connCfg.ConnectionType), fields);
                        return AddConnection(sess, recloser);
                    }
                }

                // On timeout, a session still alive (connected, or still connecting after a
                // refused login) is asked to disconnect and given up to 10 s to end before the
                // exception. This keeps the session from staying open with no Connection object
                // and lets the next connect run.
                if (DateTime.Now.Subtract(timeMark) > timeout)
                {
                    var sess = _sessManager.GetSession(recloser.vId, true);
                    if (sess != null && sess.IsAlive)
                    {
                        sess.EnqueueTask_Disconnect();

                        var until = DateTime.Now.AddSeconds(10);
                        while (sess.IsAlive && DateTime.Now < until)
                            Thread.Sleep(200);
                    }

                    throw new TimeoutExpiredException(Helper.Fill("Connection timeout {0} expired", timeout), timeout);
                }

                // Moved forward on each pass, so the next pass examines only records that arrived
                // after this one.
                logTimeMark = DateTime.Now;

                Thread.Sleep(200); 
            }
        }

        /// <summary>
        /// Finds the node to connect: by device id when one is given, otherwise the first node of
        /// the same series whose last configuration has the same connection type and address. For
        /// example, a CM15 USB call without an id matches the node last connected over USB to the
        /// same default address.
        /// </summary>
        private Connection Connect(eDevSeries devSeries, string deviceId, eCMFunctionality functionality,
                                    CMConnectionCfg connCfg, int timeoutSec)
        {
            // Fails early for a series without metadata, before any database lookup.
            CheckMetadataExists(devSeries);

            RecloserNode recloser = null;

            if (Helper.IsNotEmpty(deviceId))
            {
                // When the lookup returns null, the code falls through to creating a node
                // automatically.
                recloser = _db.GetRecloser(deviceId, devSeries, false);
            }
            else if (Helper.IsNotEmpty(connCfg.IPAddress))
            {
                foreach (var rc in _db.Reclosers)
                {
                    if (rc.Series == devSeries)
                    {
                        if (rc.LastConnectionCfg != null)
                        {
                            if (rc.LastConnectionCfg.ConnectionType == connCfg.ConnectionType &&
                                rc.LastConnectionCfg.IPAddress == connCfg.IPAddress)
                            {
                                recloser = rc;
                                break;
                            }
                        }
                    }
                }
            }

            if (recloser == null)
            {
                // A CM15 type needs the hardware model, known only once the unit answers (its
                // session then sets the type of a recloser still Undefined), so it starts Undefined.
                recloser = _db.AutoCreateRecloser(devSeries, deviceId, devSeries == eDevSeries.CM15 ? eCMFunctionality.Undefined : functionality);
            }
            return Connect(recloser, connCfg, timeoutSec);
        }

        /// <summary>
        /// Returns at once for a null or already dead session. Otherwise it queues a disconnect and
        /// polls every 200 ms until the session state is Disconnected, throwing
        /// TimeoutExpiredException after timeoutSec.
        /// </summary>
        internal void Disconnect(CMSession sess, int timeoutSec)
        {
            if (sess == null || !sess.IsAlive) return;

            var timeMark = DateTime.Now;
            sess.EnqueueTask_Disconnect();

            var timeout = TimeSpan.FromSeconds(timeoutSec);
            while (true)
            {
                if (sess.State == eSessionState.Disconnected)
                    return;

                if (DateTime.Now.Subtract(timeMark) > timeout)
                    throw new TimeoutExpiredException(Helper.Fill("Disconnect timeout {0} expired", timeout), timeout);
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Blocks until hardware info, the session's real type and the firmware version are all
        /// present. It then logs each version with its key right-aligned in seven characters, and
        /// throws TimeoutExpiredException after timeoutSec.
        /// </summary>
        internal void WaitHardwareInfo(CMSession sess, RecloserNode recloser, int timeoutSec)
        {
            var timeMark = DateTime.Now;

            var timeout = TimeSpan.FromSeconds(timeoutSec);

            while (true)
            {
                if (recloser.HwInfos != null && sess.RealRCType.HasValue && Helper.IsNotEmpty(recloser.FirmwareVersion))
                {                 
                    var sb = new StringBuilder();
                    foreach (var kvp in recloser.HwInfos.GetVersions())
                    {
                        sb.AppendFormat("{0,7}: {1}", kvp.Key, kvp.Value);
                        sb.AppendLine();
                    }
                    Logger.InternalInfo("Hardware info:" + Environment.NewLine + sb.ToString());
                    break;
                }                

                if (DateTime.Now.Subtract(timeMark) > timeout)
                    throw new TimeoutExpiredException(Helper.Fill("Wait hardware info timeout {0} expired", timeout), timeout);
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Waits for a state strictly newer than the one stored when the call began, so a state
        /// received before the call does not count.
        /// </summary>
        internal void WaitNextSysState(RecloserNode recloser, int timeoutSec)
        {
            var timeMark = DateTime.Now;

            var lastSysStateTime = recloser.LastSysStateTime;

            var timeout = TimeSpan.FromSeconds(timeoutSec);
            while (true)
            {
                if (recloser.LastSysStateTime > lastSysStateTime) return;

                if (DateTime.Now.Subtract(timeMark) > timeout)
                    throw new TimeoutExpiredException(Helper.Fill("Wait next system state timeout {0} expired", timeout), timeout);
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Polls every 200 ms: logs each change of the block's info text, throws the task's error
        /// info when it fails, returns once it has completed as described below, throws
        /// ConnectionClosedException if the session dies, and throws TimeoutExpiredException after
        /// timeoutSec. An unknown task id throws ArgumentException before any waiting.
        /// </summary>
        private void WaitForTaskCompletion(Guid taskId, CMSession sess, RecloserNode recloser, int timeoutSec,
                                            IDataCmdBlock block)
        {
            var timeMark = DateTime.Now;

            var task = sess.GetTask(taskId);
            if (task == null)
                throw new ArgumentException(Helper.Fill("Task Id={0} not exists", taskId), "taskId");

            // Starting from the current info text means only later changes are logged.
            var taskInfo = block != null ? block.Info : null;

            var timeout = TimeSpan.FromSeconds(timeoutSec);

            while (true)
            {
                if (block != null)
                {
                    if (block.Info != taskInfo)
                    {
                        taskInfo = block.Info;
                        var infoText = taskInfo;
                        if (Helper.IsNotEmpty(infoText))
                        {
                            // Заменим стрелочки на локализованный текст
                            infoText = infoText.Replace("⇛", T.Upload.Get(Lang, false));
                            infoText = infoText.Replace("⇚", T.Read.Get(Lang, false));
                        }

                        Logger.InternalInfo(Helper.Fill("{0}: {1}", block != null ? block.Name : "", infoText));
                    }
                }

                // Failure is checked before completion and before liveness, so the unit's own
                // error text wins over a closed-connection error in the same pass.
                if (task.State == eCMTaskState.Failed)
                    throw new Exception(task.ErrorInfo);
                if (task.State == eCMTaskState.Completed)
                {
                    // For clear, range-read and settings-read tasks, reaching Completed is not
                    // enough. The loop also waits until the database receive time for that object
                    // is at or after the task end time, so the data is stored before returning. A
                    // settings read is completed before its reply is stored, and the unit's later
                    // completion notice moves the end time on, so it compares the sent time.
                    if ((task.TaskType == eCMTaskTypes.ClearEvents ||
                         task.TaskType == eCMTaskTypes.ClearJournal ||
                         task.TaskType == eCMTaskTypes.RangeRead ||
                         task.TaskType == eCMTaskTypes.ReadSettings) && task.Wko != null)
                    {
                        var dt = _db.GetReceiveTime(recloser, task.Wko.Value);
                        if (dt >= (task.TaskType == eCMTaskTypes.ReadSettings ? task.Time_Sent : task.Time_End))
                            break;
                    }
                    else
                        break;
                }

                if (!sess.IsAlive)
                    throw new ConnectionClosedException("Connection terminated unexpectedly");

                if (DateTime.Now.Subtract(timeMark) > timeout)
                    throw new TimeoutExpiredException(Helper.Fill("Task {0} completion timeout {1} expired", task, timeout), timeout);
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Queues the command and waits for it. Guid.Empty from the session means an identical task
        /// is already queued, which is an error here but returns 0 in DownloadLog.
        /// </summary>
        private void CreateTaskAndWaitForCompletion(CMSession sess, OnCommandEventArgs taskArgs, RecloserNode recloser,
                                                     int timeoutSec, IDataCmdBlock block)
        {
            var taskId = sess.EnqueueTaskOnCommand(taskArgs, recloser, Lang);
            if (taskId == Guid.Empty)
                throw new Exception("Can't enqueue task, same task already in queue");

            WaitForTaskCompletion(taskId, sess, recloser, timeoutSec, block);
        }

        #endregion

        #region Firmware

        /// <summary>
        /// Reads a value by path from the node's last received system state, so it is only as fresh
        /// as the last state message.
        /// </summary>
        internal object GetStateVal(RecloserNode recloser, string path)
        {
            return _db.GetStateVal(recloser, recloser.LastSysState, path);
        }

        /// <summary>
        /// Loads a pack file and rates its compatibility with the connected unit: for RC5 from the
        /// device id and module versions, and for CM15 from the recloser type, the revision found
        /// from the state and device id, the firmware version and the hardware versions. Both
        /// branches need hardware info of the series' own type to have been received already.
        /// </summary>
        internal FirmwarePackBase CreateFirmwarePack(RecloserNode recloser, string path)
        {
            if (recloser.Series == eDevSeries.RC5)
            {
                var hwInfo = recloser.HwInfos as RC5HwInfos;
                if (hwInfo == null) throw new Exception("Hardware info is null");
                var pack = RC5FirmwarePack.Create(path, Meta.SoftPacks, true);
                pack.IsCompatible = pack.CalcIsCompatible(recloser.iDeviceId.Value, hwInfo.MPM.Ver, hwInfo.PSM.Ver, hwInfo.DRVM.Ver, Lang);
                return pack;
            }
            else if (recloser.Series == eDevSeries.CM15)
            {
                var pack = CM15FirmwarePack.Create(path, Meta);

                var hwInfo = recloser.HwInfos as CM15HwInfos;
                if (hwInfo == null) throw new Exception("Hardware info is null");
                var rev = CM15_SN_Range.FindRevision(recloser.LastSysState, recloser.iDeviceId);

                pack.IsCompatible = pack.CalcIsCompatible((eCM15RecloserType)recloser.RCType, rev, 
                                                                        RecloserHelper.GetFwVer(recloser), 
                                                                        hwInfo.GetVersions(), Lang);
                return pack;
            }
            else
                throw new UnsupportedDevSeriesException(recloser.Series);
        }

        /// <summary>
        /// Lazily enumerates pack files with the series' extension in dir, recursing into
        /// subfolders if asked, and yields those without critical compatibility errors. Because of
        /// yield, no file is read and nothing is thrown until the caller enumerates.
        /// </summary>
        internal IEnumerable<FwAssembly> FindCompatibleFwAssemblies(string verFilter, string dir,
                                                                    RecloserNode recloser, bool withSubDirs = false)
        {
            var searchOption = withSubDirs ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

            var ext = RecloserHelper.GetFirmwarePackFileExtension(recloser.Series);
            var searchPattern = Helper.Fill("*{0}", ext);
            var filterVer = Helper.IsNotEmpty(verFilter) ? new Version(verFilter) : null;

            foreach (var fileData in FastDirectoryEnumerator.EnumerateFiles(dir, searchPattern, searchOption))
            {
                FirmwarePackBase pack = null;
                if (recloser.Series == eDevSeries.RC5)
                {
                    // With a filter, RC5 packs are first opened without soft packs or
                    // compatibility checks just to read the version; the full check runs only for
                    // files that pass.
                    if (filterVer != null)
                        pack = RC5FirmwarePack.Create(fileData.Path, null, false);
                    else
                        pack = CreateFirmwarePack(recloser, fileData.Path);
                }
                else if (recloser.Series == eDevSeries.CM15)
                    pack = CreateFirmwarePack(recloser, fileData.Path);
                else
                    throw new UnsupportedDevSeriesException(recloser.Series);

                if (filterVer != null)
                {
                    var ver = new Version(pack.GetVersion(eSoftTypes.Firmware));
                    if (filterVer.Major >= 0 && ver.Major != filterVer.Major) continue;
                    if (filterVer.Minor >= 0 && ver.Minor != filterVer.Minor) continue;
                    if (filterVer.Build >= 0 && ver.Build != filterVer.Build) continue;
                    if (filterVer.Revision >= 0 && ver.Revision != filterVer.Revision) continue;

                    if (recloser.Series == eDevSeries.RC5)
                        pack = CreateFirmwarePack(recloser, fileData.Path);
                }

                // Packs with critical errors are skipped without a message; ordinary compatibility
                // errors do not exclude a pack.
                if (pack.HasCriticalCompatibilityErrors)
                    continue;

                yield return new FwAssembly(pack);
            }
        }

        /// <summary>
        /// Loads the pack and logs its versions. It throws with the list of critical compatibility
        /// errors, logs non-critical errors as a warning, and returns the pack.
        /// </summary>
        private FirmwarePackBase LoadFirmwarePack(RecloserNode recloser, string path)
        {
            if (recloser == null) throw new ArgumentNullException("recloser");

            var pack = CreateFirmwarePack(recloser, path);

            var sb = new StringBuilder();
            sb.AppendLine(Helper.Fill("Firmware pack : {0}", path));
            foreach (var ver in pack.GetVersions())
            {
                sb.AppendFormat("{0,10}: {1}", ver.Key, ver.Value);
                sb.AppendLine();
            }
            Logger.InternalInfoWithoutTime(sb.ToString());

            if (pack.HasCriticalCompatibilityErrors)
            {
                sb = new StringBuilder();

                var maxLen = 0;
                foreach (var err in pack.CriticalCompatibilityErrors)
                    maxLen = Math.Max(maxLen, err.Key.ToString().Length);
                // Builds a format whose first field width is the longest key name; with keys of 3
                // and 6 characters it is "  {0,6}: {1}", which right-aligns all keys to 6.
                var fmtStr = Helper.Fill("  {{0,{0}}}: {{1}}", maxLen);

                foreach (var err in pack.CriticalCompatibilityErrors)
                {
                    sb.AppendFormat(fmtStr, err.Key, err.Value);
                    sb.AppendLine();
                }
                var str = sb.ToString();
                throw new Exception(Helper.Fill("Not compatible firmware pack: {0}{1}", Environment.NewLine, str));
            }

            if (pack.HasCompatibilityErrors)
            {
                sb = new StringBuilder();

                var maxLen = 0;
                foreach (var err in pack.CompatibilityErrors)
                    maxLen = Math.Max(maxLen, err.Key.ToString().Length);
                var fmtStr = Helper.Fill("  {{0,{0}}}: {{1}}", maxLen);

                foreach (var err in pack.CompatibilityErrors)
                {
                    sb.AppendFormat(fmtStr, err.Key, err.Value);
                    sb.AppendLine();
                }
                var str = sb.ToString();
                Logger.InternalWarn(Helper.Fill("Firmware pack compatibility warnings: {0}{1}", Environment.NewLine, str));
            }

            return pack;
        }

        /// <summary>
        /// The list always holds three pairs (MP block, PS block and drivers), each with the unit's
        /// module version and the pack's version.
        /// </summary>
        private FwVerPair[] GetFWsToUploadRC5(RC5HwInfos hwInfo, FirmwarePackBase pack)
        {
            if (hwInfo == null) throw new ArgumentNullException("hwInfo");
            if (pack == null) throw new ArgumentNullException("pack");

            return new[]
            {
                new FwVerPair(eSoftTypes.MPBlock, hwInfo.MPM.Ver, pack.GetVersion(eSoftTypes.MPBlock)),                                
                new FwVerPair(eSoftTypes.PSBlock, hwInfo.PSM.Ver, pack.GetVersion(eSoftTypes.PSBlock)),                                
                new FwVerPair(eSoftTypes.PDDrivers, hwInfo.DRVM.Ver, pack.GetVersion(eSoftTypes.PDDrivers)),                                
            };
        }

        /// <summary>
        /// Builds the upload list with the overall firmware first, then each hardware component,
        /// limited to toUpload when given. A requested type missing from the hardware, or a listed
        /// component missing from the pack, throws.
        /// </summary>
        private FwVerPair[] GetFWsToUploadCM15(Version fwVer, CM15HwInfos hwInfo, FirmwarePackBase pack,
                                                eSoftTypes[] toUpload)
        {
            if (fwVer == null) throw new ArgumentNullException("fwVer");
            if (hwInfo == null) throw new ArgumentNullException("hwInfo");
            if (pack == null) throw new ArgumentNullException("pack");            

            var versions = hwInfo.GetVersions();
            if (Helper.IsNotEmpty(toUpload))
            {
                foreach (var type in toUpload)
                    if (!versions.ContainsKey(type)) throw new ArgumentException(Helper.Fill("Recloser hardware does not contains {0}", type), "toUpload");
            }

            // Finds the metadata soft pack whose composed version equals the running firmware, so
            // current versions can be annotated with the versions that firmware is expected to
            // carry.
            var packDto = Meta.SoftPacks.FirstOrDefault(o => o.DevSeriesId == eDevSeries.CM15 && 
                                                                CM15FirmwarePack.ComposeFwVer(o, null) == fwVer);
            if (packDto != null && packDto.Items != null)
            {
                foreach (var type in versions.Keys.ToArray())
                {
                    var soft = packDto.Items.FirstOrDefault(o => o.TypeId == type);
                    if (soft != null)
                    {
                        var cur = versions[type];
                        // Example: a current "1.2" against an expected "1.3" becomes "1.2(1.3)";
                        // equal values are left unchanged.
                        if (cur != soft.VersionStr)
                            versions[type] = cur + Helper.Fill("({0})", soft.VersionStr);
                    }
                }
            }

            var items = new List<FwVerPair>();            
            items.Add(new FwVerPair(eSoftTypes.Firmware, fwVer, pack.GetVersion(eSoftTypes.Firmware)));
            
            foreach (var pair in versions.Select(pair => new FwVerPair(pair.Key, pair.Value)))
            {
                if (Helper.IsNotEmpty(toUpload) && !toUpload.Contains(pair.Type))
                    continue;

                var val = pack.GetVersion(pair.Type);
                if (val != null)
                    items.Add(new FwVerPair(pair.Type, pair.Current, val));
                else
                    throw new Exception(Helper.Fill("Firmware pack does not contains {0} firmware", pair.Type));
            }
            
            return items.ToArray();
        }

        /// <summary>
        /// Picks the series-specific progress tracker; any other series throws.
        /// </summary>
        private FwUploadProgressBase CreateProgressHandler(CMSession sess, eDevSeries series, FwVerPair[] fwsToUpload,
                                                              ReportFirmwareUpdateProgressDelegate reportProgress)
        {
            switch (series)
            {
                case eDevSeries.RC5:
                    return new RC5FwUploadProgress(sess, fwsToUpload, Logger, Meta, Lang, reportProgress);

                case eDevSeries.CM15:
                    return new CM15FwUploadProgress(sess, fwsToUpload, Logger, Meta, Lang, reportProgress);

                default:
                    throw new UnsupportedDevSeriesException(series);
            }
        }

        /// <summary>
        /// Loads the pack, refuses to reinstall the same firmware version unless force is set, and
        /// builds the component list and task arguments for the series. It then queues the upload
        /// and waits through the progress handler; afterwards a session that is still alive is
        /// disconnected with a 60-second limit. toUpload is accepted only for CM15.
        /// </summary>
        internal void UpdateFirmware(CMSession sess, RecloserNode recloser, string path, bool force, FirmwareType[] toUpload, 
                                         int timeoutMinutes, ReportFirmwareUpdateProgressDelegate reportProgress)
        {
            CheckDispatcher();

            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, path, force, toUpload, timeoutMinutes);

            var rcVer = RecloserHelper.GetFwVer(recloser);
            // The unit's firmware version must be known, because it is compared with the pack's
            // version below.
            if (rcVer == null) throw new Exception("Recloser version is NULL");

            if (recloser.Series != eDevSeries.CM15 && Helper.IsNotEmpty(toUpload))
                throw new ArgumentException(Helper.Fill("Not supported for recloser series={0}", recloser.Series), "toUpload");

            var pack = LoadFirmwarePack(recloser, path);
            var newFWver = new Version(pack.GetVersion(eSoftTypes.Firmware));
            if (rcVer == newFWver)
            {
                var msg = Helper.Fill("Firmware v{0} already installed", RecloserHelper.FwVerToString(recloser.Series, rcVer));

                Logger.InternalWarn(msg);

                if (!force)
                    throw new Exception(msg);
            }

            OnCommandEventArgs taskArgs = null;
            FwVerPair[] fws = null;

            if (recloser.Series == eDevSeries.RC5)
            {
                // Генерим список того, что будем обновлять
                fws = GetFWsToUploadRC5(recloser.HwInfos as RC5HwInfos, pack);
                // Параметры задачи
                taskArgs = new OnCommandEventArgs(eCMTaskTypes.CommonInfo, pack.Path, null);
            }
            else if (recloser.Series == eDevSeries.CM15)
            {
                Dictionary<DspFwPatcher.eValType, string> valsToPatchMap = null;
                string err = null;
                string valsStr = null;
                // When the unit needs DSP patching, the values to carry into the new firmware are
                // read from the recloser and patched into the pack file at pack.Path.
                if (RecloserHelper.NeedPatchDsp(recloser))
                {
                     valsToPatchMap = RecloserHelper.GetValuesToPatchDspFw(recloser, out err, Lang);
                     if (err == null && valsToPatchMap != null && valsToPatchMap.Count > 0)
                     {
                         StringBuilder sb = null;
                         Dictionary<DspFwPatcher.eValType, string> notSupListWithReasons;
                         // If patching fails, the values that could not be patched are listed with
                         // their values and reasons in err, and the remaining values are listed in
                         // valsStr.
                         if (!DspFwPatcher.TryPatch(pack.Path, valsToPatchMap, out notSupListWithReasons))
                         {
                             sb = new StringBuilder();

                             sb.AppendLine("Following values cannot be restored via DSP patching:");
                             foreach (var nsp in notSupListWithReasons)
                             {
                                 sb.AppendFormat("  {0,10}: {1}", nsp.Key, valsToPatchMap[nsp.Key]);
                                 sb.AppendFormat(", {0}", nsp.Value);
                                 sb.AppendLine();
                             }
                             err = sb.ToString();
                         }

                         sb = new StringBuilder();
                         foreach (var valToPatch in valsToPatchMap)
                         {
                             if (notSupListWithReasons != null && notSupListWithReasons.ContainsKey(valToPatch.Key))
                                 continue;

                             sb.AppendFormat("  {0,10}: {1}", valToPatch.Key, valToPatch.Value);
                             sb.AppendLine();
                         }
                         valsStr = sb.ToString();
                     }
                }

                // Patch errors, including an error from reading the values, stop the update unless
                // force is set; with force they are only logged.
                if (Helper.IsNotEmpty(err))
                {
                    Logger.InternalWarn(err);

                    if (!force)
                        throw new Exception(err);
                }
                if (Helper.IsNotEmpty(valsStr))
                {
                    Logger.InternalInfoWithoutTime(Helper.Fill("{0}:{1}{2}", 
                        "Following values will be restored via DSP patching", Environment.NewLine, valsStr));
                }

                // toUpload is converted to soft types; an empty selection passes null, which keeps
                // every component.
                fws = GetFWsToUploadCM15(rcVer, recloser.HwInfos as CM15HwInfos, pack,
                                         Helper.IsNotEmpty(toUpload) ? toUpload.Select(o => ObdetoDB.ToSoftType(o)).ToArray() : null);

                // The patched value map travels with the task arguments.
                taskArgs = new OnCommandEventArgs(eCMTaskTypes.CommonInfo, pack.Path, fws, valsToPatchMap);
            }
            else
                throw new UnsupportedDevSeriesException(recloser.Series);

            // Создаём объект для контроля прогресса
            var progress = CreateProgressHandler(sess, recloser.Series, fws, reportProgress);

            // Создаём задачу установки прошивки
            var taskId = sess.EnqueueTaskOnCommand(taskArgs, recloser, Lang);
            if (taskId == Guid.Empty)
                throw new Exception("Can't enqueue task, same task already in queue");
            // Подождём
            progress.WaitForCompletion(timeoutMinutes > 0 ? TimeSpan.FromMinutes(timeoutMinutes) : TimeSpan.MaxValue);

            if (sess != null && sess.IsAlive)
                // Отключаемся от реклоузера
                Disconnect(sess, 60);
        }

        #endregion

        #region Log

        /// <summary>
        /// Reads one log and returns the number of new records. It returns 0 when the block is
        /// already loading under automatic reading or the same task is already queued; a block that
        /// is loading without automatic reading throws.
        /// </summary>
        internal int DownloadLog(CMSession sess, RecloserNode recloser, eWellknownObjects type, bool full, int timeoutSec)
        {
            // The type is validated before the dispatcher check, so a wrong type fails even when
            // the dispatcher is stopped.
            if (!Helper.IsLog(type))
                throw new ArgumentException(Helper.Fill("Incorrect log type {0}", type), "type");

            CheckDispatcher();

            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, type, full, timeoutSec);

            var logCmd = recloser.GetLogCmdBlock(type);
            if (logCmd == null)
                throw new Exception(Helper.Fill("Unsupported log type={0} for series={1}", type, recloser.Series));

            if (logCmd.Loading)
            {
                if (!sess.IsLogAutoRead(type)) 
                    throw new Exception("The log block is in the loading state. First cancel the previous command");

                return 0;
            }

            var taskId = sess.EnqueueTaskOnCommand(logCmd.CreateReadArgs(full), recloser, Lang);

            if (taskId == Guid.Empty)
            {
                Logger.InternalInfo(Helper.Fill("Same task (download {0}) already in queue", type));
                return 0;
            }                

            // Waits for the read task and logs the block's progress text while it runs.
            WaitForTaskCompletion(taskId, sess, recloser, timeoutSec, logCmd);

            var timeout = TimeSpan.FromSeconds(timeoutSec);

            // Для RC#5 необходимо дождаться момента, когда считается весь журнал, 
            // т.к. ответ на команду ПК об окончании считывания приходит до вычитки
            // Unread записей. Смотрим, по значению свойства блока, если он считает
            // Unread записи, необходимо ждать.
            if (logCmd.HasUnreadRecs == true)
            {
                var timeMark = DateTime.Now;
                while (true)
                {
                    Thread.Sleep(200);

                    if (!logCmd.Loading)
                        break;

                    if (DateTime.Now.Subtract(timeMark) > timeout)
                        throw new TimeoutExpiredException(Helper.Fill("Download {0} timeout {1} expired", type, timeout), timeout);
                }
            }

            // A null record count is reported as 0.
            return logCmd.NewRecordsCount ?? 0;
        }

        /// <summary>
        /// Reads each log block in turn, each with its own timeout. Channel, SIM and GPS logs are
        /// skipped, and so are energy-meter logs when the recloser lacks that support; a failure in
        /// one log stops the rest.
        /// </summary>
        internal void DownloadAllLogs(CMSession sess, RecloserNode recloser, bool full, int perLogTimeoutSec)
        {
            CheckDispatcher();

            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, full, perLogTimeoutSec);
           
            foreach (var logCmd in recloser.LogCmdBlocks)
            {
                if (logCmd.Wko == eWellknownObjects.ChnlLog) continue;

                if (Helper.In(logCmd.Wko, eWellknownObjects.SimLog, eWellknownObjects.GPSLog))
                {
                    continue;
                }

                if (Helper.IsEnergyMeterLog(logCmd.Wko) && !RecloserHelper.IsCASupported(recloser))
                {
                    continue;
                }

                DownloadLog(sess, recloser, logCmd.Wko, full, perLogTimeoutSec);                              
            }
        }

        internal void EraseLog(CMSession sess, RecloserNode recloser, eWellknownObjects type, int timeoutSec, bool deleteDB)
        {
            CheckDispatcher();

            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, type, timeoutSec);

            // With deleteDB the stored copy is deleted before the unit is asked to erase, so it is
            // gone even if the erase task then fails.
            if (deleteDB)
                _db.DeleteLog(recloser, type);

            var logCmd = recloser.GetLogCmdBlock(type);
            if (logCmd == null)
                throw new Exception(Helper.Fill("Unsupported log type={0} for series={1}", type, recloser.Series));

            CreateTaskAndWaitForCompletion(sess, logCmd.CreateEraseArgs(), recloser, timeoutSec, logCmd);
        }

        internal void EraseAllLogs(CMSession sess, RecloserNode recloser, int timeoutSec, bool deleteDB)
        {
            CheckDispatcher();

            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, timeoutSec, deleteDB);

            // Постановка в очередь задачи на очищение ВСЕХ журналов
            var taskId = sess.EnqueueTask_EraseAllLogs(recloser, recloser.LogCmdBlocks);
            // Дожидаемся её выполнения
            WaitForTaskCompletion(taskId, sess, recloser, timeoutSec, null);

            // Here the stored logs are deleted only after the erase task completes; a failure or
            // timeout leaves them in place.
            if (deleteDB)
                _db.DeleteAllLogs(recloser);
        }

        /// <summary>
        /// Polls for a record whose column equals message, ignoring case, at or after startForm.
        /// The stored log is scanned again only when the new-record count is positive and differs
        /// from the count at the last scan.
        /// </summary>
        private DataRow WaitLogMessage(CMSession sess, RecloserNode recloser, eWellknownObjects type, string message,
                                      string column, int timeoutSec, DateTime? startForm)
        {
            var timeout = TimeSpan.FromSeconds(timeoutSec);
            var timeMark = DateTime.Now;

            int lastCount = -1;

            while (true)
            {
                var cnt = recloser.GetJournalNewRecCnt(type) ?? -1;
                if (cnt > 0 && cnt != lastCount)
                {
                    lastCount = cnt;

                    var dtMess = _db.GetLog(recloser, type);
                    foreach (DataRow dr in dtMess.Rows)
                    {
                        var date = (DateTime) (dr["DateTime"]);
                        if (startForm != null && date < startForm.Value) continue;

                        // startForm moves to each scanned row's date, so rows dated before the
                        // newest row seen are skipped in this and later scans.
                        startForm = date;

                        var str = dr[column] as string;
                        if (!Helper.StrCmpI(message, str)) continue;

                        Logger.InternalInfo(Helper.Fill("{0} record '{1}' found, Time={2}", type, message, date.ToString("HH:mm:ss.fff")));
                        return dr;
                    }
                }

                if (DateTime.Now.Subtract(timeMark) > timeout)
                    throw new TimeoutExpiredException(Helper.Fill("Waiting {0} record '{1}' timeout {2} expired", type, message, timeout), timeout);

                // With automatic reading the session fetches new records itself; otherwise the log
                // is downloaded here each second, and each download gets the full timeoutSec.
                if (sess.IsLogAutoRead(type))
                {
                    Thread.Sleep(200);
                }
                else
                {
                    Thread.Sleep(1000);
                    DownloadLog(sess, recloser, type, false, timeoutSec);
                }
            }
        }

        internal ChangeLogRec WaitChangeLog(CMSession sess, RecloserNode recloser, string message,
                                             int timeoutSec, DateTime? startForm)
        {
            // Change-log entries are matched on their Message column, while event-log entries are
            // matched on their Event column.
            var dr = WaitLogMessage(sess, recloser, eWellknownObjects.ModifLog, message, "Message", timeoutSec, startForm);
            return new ChangeLogRec(dr);
        }

        internal EventLogRec WaitEventLog(CMSession sess, RecloserNode recloser, string message,
                                          int timeoutSec, DateTime? startForm)
        {
            var dr = WaitLogMessage(sess, recloser, eWellknownObjects.EvtLog, message, "Event", timeoutSec, startForm);
            return new EventLogRec(dr);
        }

        #endregion
        #region Operation control

        /// <summary>
        /// Throws CommandNotFoundException when the alias has no operation block; otherwise returns
        /// the non-throwing support check.
        /// </summary>
        internal bool IsOpCtrlSupported(CMSession sess, RecloserNode recloser, string alias)
        {
            var block = recloser.CmdBlocks.FirstOrDefault(o => o.TaskType == eCMTaskTypes.OpCtrl && o.CmdAlias == alias);
            if (block != null)
                return CheckBlockSupported(block, sess, recloser);
            else
                throw new CommandNotFoundException(Helper.Fill("Command '{0}' not found", alias));
        }

        /// <summary>
        /// Finds the operation block by alias, throws if the recloser does not support it, then
        /// sends both parameters and waits for the task.
        /// </summary>
        private void OpCtrl_internal(CMSession sess, RecloserNode recloser, string alias, object param1, object param2,  int timeoutSec)
        {
            CheckDispatcher();

            var block = recloser.CmdBlocks.FirstOrDefault(o => o.TaskType == eCMTaskTypes.OpCtrl &&
                                                            o.CmdAlias == alias);
            if (block != null)
            {
                CheckBlockSupported(block, sess, recloser, true);

                var taskArgs = new OnCommandEventArgs(block, eWellknownObjects.Undefined, block, param1, param2);
                CreateTaskAndWaitForCompletion(sess, taskArgs, recloser, timeoutSec, block as IDataCmdBlock);
            }
            else
                throw new CommandNotFoundException(Helper.Fill("Command '{0}' not found", alias));
        }

        internal void OpCtrl(CMSession sess, RecloserNode recloser, string alias, int timeoutSec)
        {
            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, alias, timeoutSec);
            // Plain operation commands send 1 for both parameters.
            OpCtrl_internal(sess, recloser, alias, 1, 1, timeoutSec);
        }

        internal void SetOnOff(CMSession sess, RecloserNode recloser, string alias, bool on, int timeoutSec)
        {
            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, alias, on, timeoutSec);
            // Only the first parameter carries the state: 1 for on, 0 for off.
            OpCtrl_internal(sess, recloser, alias, on ? 1 : 0, null, timeoutSec);
        }

        internal void SetLifetime(CMSession sess, RecloserNode recloser, string alias, int value, int timeoutSec)
        {
            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, alias, value, timeoutSec);
            OpCtrl_internal(sess, recloser, alias, value, null, timeoutSec);
        }

        internal void SetProtGroup(CMSession sess, RecloserNode recloser, int group, int timeoutSec)
        {
            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, group, timeoutSec);

            // Groups are 1-based for callers and sent 0-based, so group 3 is sent as 2.
            if (!Helper.In(group, 1, 2, 3, 4))
                throw new ArgumentException("Incorrect value, allowed range is [1;4]", "group");

            OpCtrl_internal(sess, recloser, "GrpN", group - 1, null, timeoutSec);
        }

        internal void SyncTime(CMSession sess, RecloserNode recloser, int timeoutSec)
        {
            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, timeoutSec);

            OpCtrl_internal(sess, recloser, "SyncTime", null, null, timeoutSec);
        }

        internal void SetPCIpswd(CMSession sess, RecloserNode recloser, string newPassword, int timeoutSec)
        {
            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, newPassword, timeoutSec);

            // The new password goes in the second parameter, and the first is null.
            OpCtrl_internal(sess, recloser, "PCIpswd", null, newPassword, timeoutSec);
        }

        /// <summary>
        /// Switches each protection command except group selection only when it is supported, its
        /// current value is known and that value differs from the requested state. Each switch is a
        /// separate task with stepTimeoutSec.
        /// </summary>
        internal void SetAllProtsOnOff(CMSession sess, RecloserNode recloser, bool on, int stepTimeoutSec)
        {
            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, on, stepTimeoutSec);

            // Запишем требуемое состояние ВСЕХ защит
            foreach (var block in recloser.CmdBlocks.Where(o => o.BlockType == eCmdBlockTypes.Protection &&
                                                                o.TaskType == eCMTaskTypes.OpCtrl &&
                                                                o.CmdAlias != "GrpN"))
            {
                if (!CheckBlockSupported(block, sess, recloser)) continue;

                // A null value counts as unknown, so that protection is left as it is.
                if (block.Value == null || Convert.ToBoolean(block.Value) == on) continue;

                SetOnOff(sess, recloser, block.CmdAlias, on, stepTimeoutSec);
            }
        }

        /// <summary>
        /// Both commands receive the inverse of on, so on=true sends 0.
        /// </summary>
        internal void SetLocalOnOff(CMSession sess, RecloserNode recloser, bool on, int timeoutSec)
        {
            if (recloser.Series == eDevSeries.RC5)
                SetOnOff(sess, recloser, "LocalMode", !on, timeoutSec);
            else
                SetOnOff(sess, recloser, "RemoteOn", !on, timeoutSec);
        }

        #endregion
        #region Settings

        /// <summary>
        /// Requires a settings type whose command block exists and is not already loading. It
        /// clears that type's cached tables, then reads the type and waits until the received data
        /// is stored.
        /// </summary>
        internal void DownloadSettings(CMSession sess, RecloserNode recloser, eWellknownObjects type, int timeoutSec)
        {
            CheckDispatcher();

            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, type, timeoutSec);

            if (!Helper.IsStngs(type))
                throw new ArgumentException(Helper.Fill("Incorrect settings type {0}", type), "type");

            var cmdBlock = recloser.GetSettingsCmdBlock(type);
            if (cmdBlock == null)
                throw new Exception(Helper.Fill("Unsupported settings type={0} for series={1}", type, recloser.Series));

            if (cmdBlock.Loading) throw new Exception("The settings block is in the loading state. First cancel the previous command");

            _db.ClearDTCache(recloser, type);

            CreateTaskAndWaitForCompletion(sess, cmdBlock.CreateReadArgs(), recloser, timeoutSec, cmdBlock);
        }

        /// <summary>
        /// Clears all cached tables first, then reads each settings type in turn. Energy-meter
        /// settings are skipped without CA support, and sensor-simulator settings when unsupported;
        /// each DownloadSettings call clears its own type again.
        /// </summary>
        internal void DownloadAllSettings(CMSession sess, RecloserNode recloser, int perTypeTimeoutSec)
        {
            CheckDispatcher();

            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, perTypeTimeoutSec);

            // Обнулим содержимое таблиц в БД
            _db.ClearDTCache(recloser, null);

            var settings = recloser.GetSettingsWKOs();
            foreach (var type in settings)
            {
                if (type == eWellknownObjects.EnergyMeterSettings && !RecloserHelper.IsCASupported(recloser)) 
                    continue;

                if (type == eWellknownObjects.SensorSimSettings && !RecloserHelper.IsSensorSimSupported(recloser, DevMode)) 
                    continue;

                DownloadSettings(sess, recloser, type, perTypeTimeoutSec);
            }
        }

        /// <summary>
        /// Builds the on-computer settings tables for RC5 or CM15, then walks the default structure
        /// tree level by level to create blocks that carry error and difference counts. It throws
        /// if any top-level block has errors, logs upload warnings, and finally replaces the
        /// prepared files. toUpload limits which settings types get tables; nodes of other types
        /// are skipped.
        /// </summary>
        private void PrepareSettingsToUpload(RecloserNode recloser, eWellknownObjects[] toUpload = null)
        {
            var dtSet = new Dictionary<eWellknownObjects, IDT>();
            // Обнулим список узлов, поддерживаемых FW
            var allFwNodes = new List<StructTreeNode>();

            ICMSettings sets;
            if (Helper.In(recloser.Series, eDevSeries.RC5, eDevSeries.CM15))
            {
                // Загрузим значения параметров реклоузера, заданные на компьютере
                sets = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.OnComputer, null);
                // Загрузим значения параметров, сконфигурированные до записи последней следующей группы уставок
                var cmFuncConf = recloser.LoadCMFuncConf(eCMSettingsKinds.OnComputer);

                // Загрузим информацию о реклоузере/ЛЭП
                var infos = new List<vCMInfo>();
                RecloserHelper.AddInfo(infos, recloser, sets, cmFuncConf);

                foreach (var wko in recloser.GetSettingsWKOs())
                {
                    if (wko == eWellknownObjects.EnergyMeterSettings && !RecloserHelper.IsCASupported(recloser))
                        continue;

                    if (Helper.IsNotEmpty(toUpload) && !toUpload.Contains(wko))
                        continue;                

                    // Each table is built in prepare-for-upload mode, and the nodes it reports as
                    // supported by firmware are collected for SavePreparedFiles.
                    var dt = DTFactory.Create(recloser.Series, wko, infos, Meta, DevMode, BuildType,
                                                eStngsEditMode.PrepareToUpload);                
                    dt.Create(Lang);

                    dtSet.Add(wko, dt);
                    allFwNodes.AddRange(dt.GetNodesSupportedByFw());
                }
            }
            else
                throw new UnsupportedDevSeriesException(recloser.Series);

            var db = new List<vBlock>();
            var defStructType = RecloserHelper.GetRootStruct(recloser);

            // Получим список дефолтных узлов для всех WKO
            var allDefNode = Meta.CreateStructTree(defStructType, recloser.Series, null, 2);
            // Выделим узлы содержащие в алиасе полный путь к узлу (начиная с корневого, исключая корневой)
            var cutDefNodes = allDefNode.Where(o => o.IsTypeOfStruct && o.Level > 0).ToList();
            // Min and Max throw InvalidOperationException if no such node exists.
            var minLevel = cutDefNodes.Select(o => o.Level).Min();
            var maxLevel = cutDefNodes.Select(o => o.Level).Max();
            int errCnt = 0;

            // Алиасы передаваемых параметров
            var aliases = new List<string>();

            // Levels go in ascending order, so a parent block is already in db when its children
            // are built.
            for (var level = minLevel; level <= maxLevel; level++)
            {
                foreach (var n in cutDefNodes.Where(o => o.Level == level))
                {
                    IDT dt = null;

                    var parentBlock = db.FirstOrDefault(o => o.Id == n.ParentNodeId && n.ParentNodeId != null);

                    var errsCount = -1;
                    var differCount = -1;
                    eWellknownObjects wko = eWellknownObjects.Undefined;

                    if (StructTreeNode.IsNodeBelongsTo(n, "Sys"))
                        wko = eWellknownObjects.Sys;
                    else if (StructTreeNode.IsNodeBelongsTo(n, "Prot"))
                        wko = eWellknownObjects.Prot;
                    else if (StructTreeNode.IsNodeBelongsTo(n, "Comms"))
                        wko = eWellknownObjects.Comms;
                    else if (StructTreeNode.IsNodeBelongsTo(n, "UDDG"))
                    {
                        // UDDG and energy-meter nodes are taken only when they have no parent
                        // block, so only the top node of each is used.
                        if (parentBlock != null) continue;
                        wko = eWellknownObjects.UDDG;
                    }
                    else if (StructTreeNode.IsNodeBelongsTo(n, "EnergyMeter"))
                    {
                        if (!RecloserHelper.IsCASupported(recloser))
                            continue;

                        if (parentBlock != null) continue;
                        wko = eWellknownObjects.EnergyMeterSettings;
                    }
                    // Nodes that belong to none of the known groups, or to a type without a table,
                    // are skipped.
                    if (!dtSet.TryGetValue(wko, out dt))
                        continue;

                    // Top-level blocks sum errors and differences over all visible blocks of the
                    // table; only these sums count toward the error total.
                    if (level == minLevel)
                    {
                        var blks = dt.VisibleBlocks;
                        errsCount = blks.Sum(o => o.ErrorsCount);
                        differCount = blks.Sum(o => o.DifferFromCMCount);
                        errCnt += errsCount;
                    }
                    else
                    {
                        if (wko == eWellknownObjects.Prot && Helper.In(n.Alias, "Group1", "Group2", "Group3", "Group4"))
                        {
                            // Example: the alias Group3 gives groupNo 3, whose counts come from
                            // the protection table's per-group map.
                            var groupNo = int.Parse(Helper.RemovePrefix(n.Alias, "Group"));
                            var counts = (dt as IProtDT).GroupNo_x_Counts[groupNo];
                            errsCount = counts.Errors;
                            differCount = counts.DifferFromCM;
                        }
                        else
                        {
                            var vBlock2 = dt.VisibleBlocks.FirstOrDefault(o => o.Alias == n.Alias);
                            if (vBlock2 != null)
                            {
                                errsCount = vBlock2.ErrorsCountCascade;
                                differCount = vBlock2.DifferFromCMCountCascade;
                            }
                        }
                    }

                    var vBlock3 = new vBlock(n.NodeId, n, Lang, parentBlock, errsCount, differCount);
                    db.Add(vBlock3);
                    aliases.Add(StructTreeNode.GetFullPath(n.Path, vBlock3.Alias));
                }
            }

            // Any error stops preparation before any prepared file is touched.
            if (errCnt > 0)
            {
                var errStr = Helper.Fill(T.S163.Get(Lang, false), errCnt);
                throw new Exception(errStr);
            }

            // Предупреждения
            var prefix = Metabase.GetAlias(defStructType) + ".";
            var aliasesNoStruct = db.Select(o => Helper.RemovePrefix((o.Member as StructTreeNode).FullPath, prefix)).ToArray();
            var warnings = new List<string>();
            foreach (var dt in dtSet.Values)
            {
                var currWarnings = dt.GetUploadSettingsWarnings(aliasesNoStruct);
                if (Helper.IsNotEmpty(currWarnings)) warnings.AddRange(currWarnings);
            }
            if (warnings.Count > 0)
            {
                var warnStr = Helper.Join(warnings, Environment.NewLine + "-------------" + Environment.NewLine);
                Logger.InternalWarn(warnStr);
            }

            // Сохраним подготовленное DT если список не пустой
            if (aliases.Count > 0)
            {
                // Но сначала удалим prepared
                sets = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.OnComputer, null);
                // Reached only when at least one alias was collected; prepared files of every
                // settings type, not only those in toUpload, are deleted before the selected
                // aliases are saved from freshly loaded settings.
                foreach (var wko in recloser.GetSettingsWKOs())
                {
                    var path = recloser.GetSettingPath(wko, eCMSettingsKinds.Prepared, false);
                    if (File.Exists(path)) File.Delete(path);
                }
                // А теперь сохраним
                sets.SavePreparedFiles(recloser, aliases.ToArray(), allFwNodes, Meta);
            }
        }

        /// <summary>
        /// Prepares only the requested type, which still deletes the prepared files of every other
        /// type. It requires the prepared file to exist, then writes it and reads it back, each
        /// task with timeoutSec.
        /// </summary>
        internal void UploadSettings(CMSession sess, RecloserNode recloser, eWellknownObjects type, int timeoutSec)
        {
            CheckDispatcher();

            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, type, timeoutSec);

            if (!Helper.IsStngs(type))
                throw new ArgumentException(Helper.Fill("Incorrect settings type {0}", type), "type");

            if (type == eWellknownObjects.EnergyMeterSettings && !RecloserHelper.IsCASupported(recloser))
                throw new Exception(Helper.Fill("Recloser does not support {0}", type));

            var settBlock = recloser.GetSettingsCmdBlock(type);
            if (settBlock == null)
                throw new Exception(Helper.Fill("Unsupported settings type={0} for series={1}", type, recloser.Series));

            if (settBlock.Loading) throw new Exception("The settings block is in the loading state. First cancel the previous command");


            Logger.InternalInfo("Preparing settings to upload...");
            PrepareSettingsToUpload(recloser, new[] { type });
            Logger.InternalInfo("Uploading settings...");


            var path = recloser.GetSettingPath(type, eCMSettingsKinds.Prepared, false);
            if (!File.Exists(path))
                throw new Exception(Helper.Fill("Prepared settings file for {0} does not exists", type));

            // The write is followed by a read, so the stored data shows what the unit holds after
            // the write.
            foreach (var dir in new[] { eDirection.PCToRecl, eDirection.ReclToPC })
            {
                var cmdArgs = dir == eDirection.PCToRecl ? settBlock.CreateWriteArgs() : settBlock.CreateReadArgs();

                // Создаём задачу записи/чтения уставок
                CreateTaskAndWaitForCompletion(sess, cmdArgs, recloser, timeoutSec, settBlock);
            }
        }

        /// <summary>
        /// Prepares every type at once, then writes and reads back each type in a fixed order;
        /// types with no prepared file or command block are skipped without a message.
        /// </summary>
        internal void UploadAllSettings(CMSession sess, RecloserNode recloser, int stepTimeoutSec)
        {
            CheckDispatcher();

            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, stepTimeoutSec);

            Logger.InternalInfo("Preparing settings to upload...");
            PrepareSettingsToUpload(recloser);

            var all = new[] { eWellknownObjects.Sys, eWellknownObjects.Prot, eWellknownObjects.UDDG, eWellknownObjects.EnergyMeterSettings, eWellknownObjects.Comms };

            foreach (var wko in all)
            {
                if (wko == eWellknownObjects.EnergyMeterSettings && !RecloserHelper.IsCASupported(recloser))
                    continue;

                var path = recloser.GetSettingPath(wko, eCMSettingsKinds.Prepared, false);
                if (!File.Exists(path)) continue;

                var settBlock = recloser.GetSettingsCmdBlock(wko);
                if (settBlock == null) continue;

                foreach (var dir in new[] { eDirection.PCToRecl, eDirection.ReclToPC })
                {
                    var cmdArgs = dir == eDirection.PCToRecl ? settBlock.CreateWriteArgs() : settBlock.CreateReadArgs();

                    // Создаём задачу записи/чтения уставок
                    CreateTaskAndWaitForCompletion(sess, cmdArgs, recloser, stepTimeoutSec, settBlock);
                }
            }
        }

        #endregion
        #region Sensor simulator

        /// <summary>
        /// RC5 only; reads the active flag from the last received system state, so the answer can
        /// lag the unit by up to one state interval.
        /// </summary>
        internal bool IsSimulationActive(RecloserNode recloser)
        {
            if (recloser.Series == eDevSeries.RC5)
            {
                var res = GetStateVal(recloser, "SysState.Sim.Active");
                return Convert.ToBoolean(res);
            }
            else
                throw new UnsupportedDevSeriesException(recloser.Series);
        }

        /// <summary>
        /// The current step number, read from the last system state.
        /// </summary>
        internal int SimulationTestN(RecloserNode recloser)
        {
            if (recloser.Series == eDevSeries.RC5)
            {
                return Convert.ToInt32(GetStateVal(recloser, "SysState.Sim.TestN"));
            }
            else
                throw new UnsupportedDevSeriesException(recloser.Series);
        }

        /// <summary>
        /// With a name, that sequence must exist; without one, the file must hold exactly one
        /// sequence, and an empty file or several sequences throw.
        /// </summary>
        internal ValvizoTestSeqNode GetSequenceFromValvizoFile(string path, string name)
        {
            var valvizo = ValvizoExport.FromXmlFile(path);

            ValvizoTestSeqNode testSequence = null;
            if (Helper.IsNotEmpty(name))
            {
                testSequence = ValvizoExport.FindTestSequenceByName(name, valvizo);
                if (testSequence == null)
                    throw new Exception(Helper.Fill("Test sequence '{0}' not exists", name));
            }
            else
            {
                var seqs = ValvizoExport.GetTestSequences(valvizo).ToArray();
                if (seqs.Length == 0) throw new Exception("File is empty (no sequences)");
                if (seqs.Length == 1) testSequence = seqs[0];
                else throw new ArgumentException("The file contains more than one test sequence. Please provide the name of the specific sequence you wish to use", "name");
            }
            return testSequence;
        }

        /// <summary>
        /// Converts the sequence for the unit's firmware version and writes it to both the
        /// on-computer and the prepared settings file, then sends it with a write task.
        /// </summary>
        internal void StartSensorSimulatorFromValvizoFile(CMSession sess, RecloserNode recloser, ValvizoTestSeqNode testSequence, int timeoutSec)
        {
            if (testSequence == null) throw new ArgumentNullException("testSequence");

            CheckDispatcher();

            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, testSequence, timeoutSec);

            if (recloser.Series != eDevSeries.RC5)
                throw new Exception("VALVIZO-files can only be used for RC5 reclosers");

            var data = new RC5SensorSimSettings(testSequence, RecloserHelper.GetFwVer(recloser), true);

            var path = recloser.GetSettingPath(eWellknownObjects.SensorSimSettings, eCMSettingsKinds.OnComputer, true);
            var prepPath = recloser.GetSettingPath(eWellknownObjects.SensorSimSettings, eCMSettingsKinds.Prepared, true);

            Helper.Serialize(data, path);
            Helper.Serialize(data, prepPath);

            var settBlock = recloser.GetSettingsCmdBlock(eWellknownObjects.SensorSimSettings);
            if (settBlock != null)
                CreateTaskAndWaitForCompletion(sess, settBlock.CreateWriteArgs(), recloser, timeoutSec, settBlock);
            else
                throw new CommandNotFoundException(Helper.Fill("Command {0} not found", eWellknownObjects.SensorSimSettings));
        }

        /// <summary>
        /// Follows a running simulation by polling the step number and active flag every 200 ms and
        /// evaluating state checks within their time windows. It ends when the unit reports
        /// inactive after step 0, when the last step's time or the infinite-step timeout passes, or
        /// when the expected total duration is exceeded.
        /// </summary>
        internal void WaitSimulation(RecloserNode recloser, ValvizoTestSeqNode testSequence, int timeoutOfInfiniteStepSec,
                                      StateCheck[] stateChecks)
        {
            if (testSequence == null) throw new ArgumentNullException("testSequence");

            CheckDispatcher();

            var tests = testSequence.Data.Tests.ToArray();
            var lastTest = tests.Last();
            double expMax = 0; // Максимально возможная длительность теста
            
            // Example: steps 1 to 3, starting at step 1, with 5 s, untimed and 10 s, and an
            // infinite-step timeout of 30 s, give 8 + 30 + 13 = 51 s.
            foreach (var test in tests)
            {
                if (test.Num < testSequence.Data.RunTestN) continue;
                if (test.UseTime)
                    expMax += test.Time + 3; // +3 из-за возможного невхождения в условие выполнения этого шага
                else
                    expMax += timeoutOfInfiniteStepSec;
            }

            var maxDur = TimeSpan.FromSeconds(expMax);
            var timeoutOfInfiniteStep = TimeSpan.FromSeconds(timeoutOfInfiniteStepSec);

            #region Переменные

            // Момент запуска (или недавнего перезапуска) симуляции
            var startMark = DateTime.Now;
            // Момент запуска теста №
            var beginTimeMark = DateTime.Now;

            // Номер предыдущего теста
            var lastTestN = -1;

            // Для отслеживания изменений в системном состоянии: путь - значение
            var currVals = new Dictionary<string, object>();

            #endregion

            #region Заполнение словаря путей + текущие значения из реклоузера

            if (Helper.IsNotEmpty(stateChecks))
            {
                foreach (var stCheck in stateChecks)
                {
                    // Each watched path starts at null, so on the first pass every path whose
                    // value CMValueEquals finds different from null is logged.
                    if (!currVals.ContainsKey(stCheck.Path)) currVals.Add(stCheck.Path, null);
                }
            }

            #endregion

            // Цикл на получение состояния работы СС и анализа информации о системном состоянии
            while (true)
            {
                var testN = SimulationTestN(recloser);
                var isActive = IsSimulationActive(recloser);
                   
                // While the unit is active on step 0, the begin mark is reset on every pass, so
                // elapsed time counts from the last pass seen on step 0; the first active
                // observation also sets it.
                if (isActive && (testN == 0 || lastTestN < 0))
                {
                    beginTimeMark = DateTime.Now;
                    
                    lastTestN = testN;

                    startMark = DateTime.Now;

                    Logger.InternalInfo(Helper.Fill("Simulation started, step №{0}", testN));
                }
                else if (isActive && testN != lastTestN && testN > 0)
                {
                    Logger.InternalInfo(Helper.Fill("Simulation step №{0}", testN));

                    lastTestN = testN;
                    startMark = DateTime.Now;
                }
                else if (!isActive && testN > 0)
                {
                    // Inactive with a step above zero means the sequence ran and has ended.
                    Logger.InternalInfo("Simulation complete");
                    break;
                }

                var timeFromBegin = DateTime.Now.Subtract(beginTimeMark);

                #region Смотрим системное состояние

                if (isActive && Helper.IsNotEmpty(stateChecks))
                {
                    // НОВЫЕ ЗНАЧЕНИЯ
                    // В цикле будем рассматривать только отличающиеся значения.
                    // Для этого предварительно запишем новые в контейнер временный со всем 
                    // набором по критериям из словаря-мапы, 
                    // сравнем со старыми и дальше будем рассматривать только отличающиеся
                    // Контейнер нужен, тк мы не можем менять значения в foreach
                    var newVals = new Dictionary<string, object>();
                    foreach (var val in currVals)
                    {
                        var path = val.Key;
                        var oldVal = val.Value;
                        var newVal = GetStateVal(recloser, path);
                        if (!DB.Recloser.CMValueEquals(newVal,oldVal))
                        {
                            Logger.InternalInfo(Helper.Fill(" - {0:F2}sec. [{1}] = {2}", Math.Round(timeFromBegin.TotalSeconds, 2), path, newVal));
                            newVals.Add(path, newVal);
                        }
                    }
                    // Рассмотрение новых значений
                    foreach (var newVal in newVals)
                    {
                        var path = newVal.Key;
                        var value = newVal.Value;
                        currVals[path] = value;
                    }

                    // Теперь проверим по условиям шаблонов
                    foreach (var stCheck in stateChecks)
                    {
                        if (stCheck.Success) 
                            continue;

                        // A check runs only inside its elapsed-time window and only until it
                        // succeeds.
                        if (timeFromBegin < stCheck.ElapsedMin || timeFromBegin > stCheck.ElapsedMax)
                            continue;

                        var val = GetStateVal(recloser, stCheck.Path);
                        stCheck.Check(val);
                    }
                }

                #endregion

                if (testN > 0)
                {
                    var testTimeMark = DateTime.Now.Subtract(startMark);

                    // The last step is recognized by its number being equal to the number of
                    // tests.
                    if (testN == tests.Length)
                    {
                        if (lastTest.UseTime)
                        {
                            if (testTimeMark >= TimeSpan.FromSeconds(lastTest.Time))
                            {
                                Logger.InternalInfo("Simulation complete");
                                break;
                            }
                        }
                        else if (testTimeMark > timeoutOfInfiniteStep)
                        {
                            Logger.InternalInfo(Helper.Fill("Simulation complete, timeout {0} of \"infinite\" last step №{1} exceeded",
                                                               timeoutOfInfiniteStep, testN));
                            break;
                        }
                    }
                    else
                    {
                        var curTest = tests.FirstOrDefault(o => o.Num == testN);
                        if (curTest != null)
                        {
                            // An untimed intermediate step that lasts beyond the infinite-step
                            // timeout is an error; timed steps are left to the unit.
                            if (!curTest.UseTime)
                            {
                                if (testTimeMark > timeoutOfInfiniteStep)
                                {
                                    var errStr = Helper.Fill("Timeout {0} of \"infinite\" simulation step №{1} expired", timeoutOfInfiniteStep, testN);
                                    Logger.InternalError(errStr);
                                    throw new TimeoutExpiredException(errStr, timeoutOfInfiniteStep);
                                }
                            }
                        }
                    }
                }

                // Past the expected total: still on step 0 means the simulation never started,
                // which throws; otherwise the wait ends normally.
                if (timeFromBegin > maxDur)
                {
                    if (testN == 0)
                    {
                        var errStr = Helper.Fill("Simulation did not start, timeout {0} expired", maxDur);
                        Logger.InternalError(errStr);
                        throw new TimeoutExpiredException(errStr, maxDur);
                    }
                    Logger.InternalInfo(Helper.Fill("Simulation time {0} exceeded", maxDur));
                    break;
                }

                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Turns off active, driver and event simulation in the stored settings, or in a dummy set
        /// when none is stored, and saves them to both files. It then writes them to the unit and
        /// waits for up to ten system states for the active flag to clear.
        /// </summary>
        internal void StopSensorSimulator(CMSession sess, RecloserNode recloser, int timeoutSec)
        {
            CheckDispatcher();

            Logger.MethodCall(MethodBase.GetCurrentMethod(), sess, recloser, timeoutSec);

            if (recloser.Series != eDevSeries.RC5)
                throw new UnsupportedDevSeriesException("SensorSimulator is not supported", recloser.Series);

            var path = recloser.GetSettingPath(eWellknownObjects.SensorSimSettings, eCMSettingsKinds.OnComputer, false);
            var data = File.Exists(path) ? Helper.DeserializeFromFile<RC5SensorSimSettings>(path) : RC5SensorSimSettings.CreateDummy();
            data.Mode.Active = false;
            data.Mode.SimDriver = false;
            data.Mode.SimEvents = false;

            var prepPath = recloser.GetSettingPath(eWellknownObjects.SensorSimSettings, eCMSettingsKinds.Prepared, false);

            Helper.Serialize(data, path);
            Helper.Serialize(data, prepPath);

            var settBlock = recloser.GetSettingsCmdBlock(eWellknownObjects.SensorSimSettings);
            if (settBlock != null)
            {
                CreateTaskAndWaitForCompletion(sess, settBlock.CreateWriteArgs(), recloser, timeoutSec, settBlock);

                // The wait per state is twice the state interval, capped at 10 s, when the
                // interval is at least 3 s, and 10 s otherwise; an interval of 3 gives 6 s and an
                // interval of 7 gives 10 s.
                var timeout = 10;
                if (recloser.LastConnectionCfg != null && 
                    recloser.LastConnectionCfg.StateSendIntervalSec >= 3)
                    timeout = Math.Min(recloser.LastConnectionCfg.StateSendIntervalSec * 2, timeout);

                // Подождём обновления системного состояния, чтобы получить корректную информацию о симуляции
                for (int i = 0; i < 10; i++)
                {
                    // Each pass needs a new state; if the flag stays active through all ten
                    // passes, the loop ends without an error.
                    WaitNextSysState(recloser, timeout);
                    if (!IsSimulationActive(recloser))
                    {
                        // Если симуляция уже остановлена, то нечего ждать
                        Logger.InternalInfo("Simulation stopped");
                        break;
                    }
                }
            }
            else
                throw new CommandNotFoundException(Helper.Fill("Command block for {0} was not found", 
                                                                  eWellknownObjects.SensorSimSettings));
        }

        #endregion
    }
}
