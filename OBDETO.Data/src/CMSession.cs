/*
 * Base class for a communication session with one recloser device. It records the connection state
 * and the time of each change, and it runs tasks through three stages: the assigned queue, then
 * one in-flight task, then the sent list. Derived classes create the concrete tasks and move them
 * along by calling PeekAssignedTask, then DequeueAssignedTask, then AddTaskToSent. Task lookup and
 * enqueueing take lockTasks, and connection log records use a separate lock so that another thread
 * can drain them with DequeueConnLog. The session also keeps per-object counters for download ids,
 * upload ids and new journal records, and it passes each log record to a file, a queue and the
 * recloser model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using CYDENOR.Common;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;

namespace OBDETO.Data
{
    /// <summary>
    /// Derived classes supply the concrete task factories and log handling, and this base class
    /// holds the shared queueing, state and logging rules.
    /// </summary>
    [Serializable]
    public abstract class CMSession
    {
        /// <summary>
        /// File that AddLog appends each serialized record to, one record per line; when
        /// Helper.IsEmpty reports it empty, no file logging happens.
        /// </summary>
        readonly string _logPath;
        bool _firmwareUpdateInprogress;
        /// <summary>
        /// The three counter maps add an entry for an object at 0 the first time it is asked for,
        /// and they keep their values for the life of the session.
        /// </summary>
        readonly Dictionary<eWellknownObjects, int> _wko_x_DownloadId;
        readonly Dictionary<eWellknownObjects, int> _wko_x_UploadId;
        readonly Dictionary<eWellknownObjects, int> _wko_x_NewRecCount;
        readonly object _lockConnLog;
        /// <summary>
        /// Holds only records logged while a firmware update is assigned or running, and
        /// connection-failed or disconnected records; DequeueConnLog drains it.
        /// </summary>
        readonly Queue<ConnLogRec> _connLogQueue;
        eSessionState _state;
        /// <summary>
        /// A task waits here until DequeueAssignedTask moves it into _sendingTask, and
        /// AddTaskToSent then moves it into _sentTasks.
        /// </summary>
        readonly Queue<CMTask> _assignedTasks;
        CMTask _sendingTask;
        readonly List<CMTask> _sentTasks;
        protected readonly object lockTasks = new object();
        protected const int MAX_RAW_RESPONSE_COUNT = 80;
        /// <summary>
        /// Fixed limit used by IsConnectionTimeout, separate from the configurable
        /// ConnectionTimeoutSec.
        /// </summary>
        const int CONNECTING_TIMEOUT_SEC = 15;

        public abstract CMTask CreateTask(OnCommandEventArgs e, RecloserNode recloser, eLangs lang);

        protected abstract CMTask CreateTask_EraseAllLogs();

        public abstract void EnqueueTask_ReadAllLogs(RecloserNode recloser, eLangs lang, bool devMode);

        public abstract Guid EnqueueTask_EraseAllLogs(RecloserNode recloser, IEnumerable<ILogCmdBlock> logBlocks);

        public abstract void UploadPreparedSettings(RecloserNode recloser, eLangs lang);

        public abstract bool IsLogAutoRead(eWellknownObjects type);

        /// <summary>
        /// The full constructor chains here, so every collection exists before any property below
        /// is assigned.
        /// </summary>
        public CMSession()
        {
            _lockConnLog = new object();
            _sentTasks = new List<CMTask>();
            _assignedTasks = new Queue<CMTask>();
            _wko_x_DownloadId = new Dictionary<eWellknownObjects, int>();
            _wko_x_UploadId = new Dictionary<eWellknownObjects, int>();
            _wko_x_NewRecCount = new Dictionary<eWellknownObjects, int>();
            _connLogQueue = new Queue<ConnLogRec>();
        }

        protected CMSession(int id, string recloser_vId, string logPath,
            eDevSeries devSeries, eCMConnectionTypes connType, CMConnectionCfg cfg,
            bool saveRawResponse, bool autoReadSettingsAfterWrite)
            : this()
        {
            Id = id;
            Time_Created = DateTime.Now;
            Recloser_vId = recloser_vId;
            _logPath = logPath;
            DevSeries = devSeries;
            ConnectionType = connType;
            // Goes through the State setter, but Created matches no timestamp branch, so only
            // Time_Created is set at construction.
            State = eSessionState.Created;
            // cfg is dereferenced without a check, so it must not be null.
            LoadLogsOnConnect = cfg.LoadLogs;
            ConnectionTimeoutSec = cfg.TimeoutSec;
            SysStateSendIntervalSec = cfg.StateSendIntervalSec;
            SaveRawResponse = saveRawResponse;
            AutoReadSettingsAfterWrite = autoReadSettingsAfterWrite;
        }

        public int Id { get; private set; }

        [System.Xml.Serialization.XmlIgnore]
        public string Recloser_vId { get; private set; }

        public eDevSeries DevSeries { get; private set; }

        public int? RealRCType { get; set; }

        public eCMConnectionTypes ConnectionType { get; private set; }

        [System.Xml.Serialization.XmlIgnore]
        public string ProviderVer { get; set; }

        protected int? ConnectionTimeoutSec { get; private set; }

        protected int SysStateSendIntervalSec { get; private set; }

        public bool SaveRawResponse { get; private set; }

        public bool AutoReadSettingsAfterWrite { get; private set; }

        public DateTime Time_Created { get; private set; }

        public DateTime? Time_Connecting { get; private set; }
        public DateTime? Time_Connected { get; private set; }
        public DateTime? Time_Disconnected { get; private set; }

        /// <summary>
        /// Clearing this flag also clears FwUpdateTaskAssigned, so AddLog stops queueing ordinary
        /// records once the update has ended.
        /// </summary>
        public bool FirmwareUpdateInprogress
        {
            get
            {
                return _firmwareUpdateInprogress;
            }
            protected set
            {
                _firmwareUpdateInprogress = value;
                if (!value)
                {
                    FwUpdateTaskAssigned = false;
                }
            }
        }
        /// <summary>
        /// Set by EnqueueTask when an UpgradeFirmware task is accepted; together with
        /// FirmwareUpdateInprogress it widens which records reach the conn log queue.
        /// </summary>
        bool FwUpdateTaskAssigned { get; set; }

        public bool LoadLogsOnConnect { get; set; }

        /// <summary>
        /// True only while Connecting and more than 15 seconds after Time_Connecting. For example,
        /// Connecting entered at 10:00:00 and checked at 10:00:16 gives true. Time_Connecting is
        /// stamped by the State setter on entering Connecting, so .Value is present here.
        /// </summary>
        public virtual bool IsConnectionTimeout
        {
            get
            {
                if (State == eSessionState.Connecting)
                {
                    var now = DateTime.Now;
                    if (now.Subtract(Time_Connecting.Value) > TimeSpan.FromSeconds(CONNECTING_TIMEOUT_SEC))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public virtual bool IsEnergyMeterPasswordSupported { get { return false; } }

        public virtual string EnergyMeterPassword { get { return null; } }

        public bool IsEnergyMeterPasswordChecked { get; set; }

        public eSessionState State
        {
            get
            {
                return _state;
            }
            // Each assignment overwrites the matching timestamp, so the times show the latest
            // entry into each state; Created and DisconnectPending stamp nothing.
            protected set
            {
                _state = value;
                if (value == eSessionState.Connected)
                {
                    Time_Connected = DateTime.Now;
                }
                else if (value == eSessionState.Connecting)
                {
                    Time_Connecting = DateTime.Now;
                }
                else if (value == eSessionState.Disconnected)
                {
                    Time_Disconnected = DateTime.Now;
                }

            }
        }

        /// <summary>
        /// DisconnectPending still counts as alive, and only the final Disconnected state ends the
        /// session.
        /// </summary>
        public bool IsAlive
        {
            get
            {
                return State != eSessionState.Disconnected;
            }
        }

        public bool HasAssignedTasks
        {
            get
            {
                // Reads the queue without taking lockTasks.
                return _assignedTasks.Any();
            }
        }

        /// <summary>
        /// Returns null on an empty queue, so callers can test the head task before committing to
        /// DequeueAssignedTask.
        /// </summary>
        protected CMTask PeekAssignedTask()
        {
            if (HasAssignedTasks)
            {
                return _assignedTasks.Peek();
            }
            return null;
        }

        /// <summary>
        /// Queue.Dequeue throws InvalidOperationException when the queue is empty. The task is kept
        /// in _sendingTask so that GetTask and the ReadLog duplicate check still see it between the
        /// queue and the sent list.
        /// </summary>
        protected CMTask DequeueAssignedTask()
        {
            var t = _assignedTasks.Dequeue();
            _sendingTask = t;
            return t;
        }

        /// <summary>
        /// Ends the in-flight stage; the task stays in _sentTasks for lookups and idle checks.
        /// </summary>
        protected void AddTaskToSent(CMTask task)
        {
            if (task == null) throw new ArgumentNullException("task");
            _sendingTask = null;
            _sentTasks.Add(task);
        }

        protected IEnumerable<CMTask> SentTasks
        {
            get
            {
                return _sentTasks;
            }
        }

        /// <summary>
        /// Searches the sent list, then the in-flight task, then the queue, and returns null when
        /// the id is in none of them.
        /// </summary>
        public CMTask GetTask(Guid taskId)
        {
            CMTask task;
            lock (lockTasks)
            {
                task = _sentTasks.FirstOrDefault(o => o.Id == taskId);
                if (task == null && _sendingTask != null && _sendingTask.Id == taskId)
                {
                    task = _sendingTask;
                }
                if (task == null)
                {
                    task = _assignedTasks.FirstOrDefault(o => o.Id == taskId);
                }
            }
            return task;
        }

        public bool IsIdle
        {
            get
            {
                // Idle means nothing is queued and no sent task is still unset, InProgress, Sent
                // or Sheduled; an empty sent list is idle at once.
                lock (lockTasks)
                {
                    if (_assignedTasks.Count > 0) return false;
                    if (_sentTasks.Count == 0) return true;
                    return !_sentTasks.Any(o => o.State.In(default(eCMTaskState), eCMTaskState.InProgress, eCMTaskState.Sent, eCMTaskState.Sheduled));
                }
            }
        }

        /// <summary>
        /// Returns false and changes nothing when a queued task has the same UniqueKey. A ReadLog
        /// task is also refused when the same key is in flight as Sheduled, or already sent and
        /// still Sheduled, Sent or InProgress, so one log is not read twice at once.
        /// </summary>
        public bool EnqueueTask(CMTask task, bool highPriority = false)
        {
            if (task == null) throw new ArgumentNullException("task");
            lock (lockTasks)
            {
                if (_assignedTasks.Any(o => o.UniqueKey == task.UniqueKey))
                {
                    return false;
                }

                if (task.TaskType == eCMTaskTypes.ReadLog)
                {
                    if (_sendingTask != null && _sendingTask.TaskType == task.TaskType && _sendingTask.UniqueKey == task.UniqueKey && _sendingTask.State == eCMTaskState.Sheduled)
                    {
                        return false;
                    }
                    if (_sentTasks.Any(o => o.TaskType == task.TaskType
                      && o.UniqueKey == task.UniqueKey
                      && o.State.In(eCMTaskState.Sheduled, eCMTaskState.Sent, eCMTaskState.InProgress)))
                    {
                        return false;
                    }
                }

                // The session is marked DisconnectPending as soon as the disconnect is queued,
                // before the task runs.
                if (task.TaskType == eCMTaskTypes.Disconnect)
                {
                    State = eSessionState.DisconnectPending;
                }
                // The queue is rebuilt with the new task at the head. For example, queue [A, B]
                // with high-priority T becomes [T, A, B], and A and B keep their order.
                if (highPriority)
                {
                    var tmp = _assignedTasks.ToArray();

                    _assignedTasks.Clear();

                    _assignedTasks.Enqueue(task);

                    foreach (var o in tmp) { _assignedTasks.Enqueue(o); }
                }
                else
                {
                    _assignedTasks.Enqueue(task);
                }
                if (task.TaskType == eCMTaskTypes.UpgradeFirmware)
                {
                    FwUpdateTaskAssigned = true;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns Guid.Empty when CreateTask yields null or the task is refused as a duplicate;
        /// otherwise returns the id of the queued task.
        /// </summary>
        public Guid EnqueueTaskOnCommand(OnCommandEventArgs e, RecloserNode recloser, eLangs lang, bool highPriority = false)
        {
            var t = CreateTask(e, recloser, lang);
            return t != null && StartTask(t, e.Block, e.Param1, recloser, highPriority) ? t.Id : Guid.Empty;
        }

        public void EnqueueTask_Disconnect()
        {
            // Queued at high priority so the disconnect runs ahead of pending work; the language
            // is passed as 0 and no recloser is given.
            var task = CreateTask(new OnCommandEventArgs(eCMTaskTypes.Disconnect, null, null), null, 0);
            EnqueueTask(task, true);
        }

        /// <summary>
        /// Supervision_state always gets 0. For other objects, a first call with increment true
        /// returns 1, and a later call with false returns the current value without changing it.
        /// </summary>
        protected int GetDownloadId(eWellknownObjects wko, bool increment)
        {
            if (wko == eWellknownObjects.Supervision_state) return 0;
            if (!_wko_x_DownloadId.ContainsKey(wko)) _wko_x_DownloadId.Add(wko, 0);
            if (increment)
            {
                _wko_x_DownloadId[wko]++;
            }
            return _wko_x_DownloadId[wko];
        }

        protected int GetUploadId(eWellknownObjects wko, bool increment)
        {
            if (!_wko_x_UploadId.ContainsKey(wko)) _wko_x_UploadId.Add(wko, 0);
            if (increment)
            {
                _wko_x_UploadId[wko]++;
            }
            return _wko_x_UploadId[wko];
        }

        /// <summary>
        /// Keeps a running total per object. Adding 5 and then 3 for the same log returns 5 and
        /// then 8.
        /// </summary>
        int IncrementJournalReadCounter(eWellknownObjects wko, int value)
        {
            int count;
            if (!_wko_x_NewRecCount.TryGetValue(wko, out count))
            {
                _wko_x_NewRecCount.Add(wko, value);
            }
            else
            {
                _wko_x_NewRecCount[wko] = count + value;
            }
            return _wko_x_NewRecCount[wko];
        }

        /// <summary>
        /// Does nothing without a worker or when it does not report progress; the percentage is
        /// always 1, and the message is "operation - msg".
        /// </summary>
        public static void ReportProgress(BackgroundWorker worker, string operation, string msg)
        {
            if (worker == null) return;
            if (!worker.WorkerReportsProgress) return;
            string progressMsg = Helper.Fill("{0} - {1}", operation, msg);
            worker.ReportProgress(1, progressMsg);
        }

        /// <summary>
        /// Matches on vId against this session's Recloser_vId; returns null for a null array or
        /// when no recloser matches.
        /// </summary>
        public RecloserNode FindRecloser(RecloserNode[] reclosers)
        {
            if (reclosers == null)
            {
                return null;
            }
            var recloser = reclosers.Where(o => o.vId == Recloser_vId).FirstOrDefault();
            return recloser;
        }
        void EnqueueConnLog(ConnLogRec logRec)
        {
            lock (_lockConnLog)
            {
                _connLogQueue.Enqueue(logRec);
            }
        }

        public ConnLogRec DequeueConnLog()
        {
            ConnLogRec rec;
            lock (_lockConnLog)
            {
                if (_connLogQueue.Count > 0)
                {
                    rec = _connLogQueue.Dequeue();
                }
                else
                {
                    rec = null;
                }
            }
            return rec;
        }

        /// <summary>
        /// Fills in the session and device fields on the record, then sends it to up to three
        /// places. Returns false only when the record or the recloser is null; a failed file write
        /// still returns true.
        /// </summary>
        bool AddLog(RecloserNode cm, ConnLogRec rec)
        {
            if (rec == null || cm == null) return false;
            // A time already set by the caller is kept; only an unset time is filled in.
            if (rec.Time == DateTime.MinValue) rec.Time = DateTime.Now;
            rec.SessionId = Id;
            rec.ConnType = ConnectionType;
            rec.ProviderVer = ProviderVer;
            rec.FirmwareVer = cm.FirmwareVersion;
            rec.DeviceId = cm.DeviceId;
            rec.Recloser_vId = cm.vId;
            rec.RecloserId = cm.Id;

            // Supervision_state records are never queued or written to the file, even during a
            // firmware update; they only reach the model.
            if (FwUpdateTaskAssigned || FirmwareUpdateInprogress
                || rec.RecType.In(eConnLogRecTypes.ConnectionFailed, eConnLogRecTypes.Disconnected))
            {
                if (rec.Wko != eWellknownObjects.Supervision_state || rec.Wko == null)
                {
                    EnqueueConnLog(rec);
                }
            }

            #region Create file log

            if (rec.Wko != eWellknownObjects.Supervision_state || rec.Wko == null)
            {
                if (!Helper.IsEmpty(_logPath))
                {
                    try
                    {
                        var toAdd = Helper.SerializeToString(rec, true, false, true);
                        toAdd += Environment.NewLine;
                        var bencoding = Encoding.UTF8;
                        // The file is appended in UTF-8, and any exception from serializing or
                        // writing is swallowed, so the model update below still happens.
                        File.AppendAllText(_logPath, toAdd, bencoding);
                    }
                    catch
                    {

                    }
                }
            }
            #endregion

            #region Add to model

            // The model always gets the record once both arguments are non-null.
            cm.AddConnLog(rec);
            #endregion

            return true;
        }
        public bool AddLog(RecloserNode recloser, eConnLogRecTypes recType, bool isError = false, object details = null,
            eWellknownObjects? wko = null, Enum errCode = null, Enum errReason = null, string converterVer = null)
        {

            // Error codes and reasons are combined into one id string by ConnLogRec.
            string errHid = ConnLogRec.GetErrorHid(errCode, errReason);
            var rec = new ConnLogRec(recType, isError, details, wko, errHid);
            // The converter version is copied only when it is non-empty.
            if (!Helper.IsEmpty(converterVer))
            {
                rec.ConverterVer = converterVer;
            }
            var result = AddLog(recloser, rec);
            return result;
        }
        /// <summary>
        /// Adds this batch of new records to the session total for the object and stores both
        /// counts as XML in the record. If serializing the counts throws, the record is logged
        /// without them.
        /// </summary>
        public bool AddLogJournalDownloaded(RecloserNode recloser, object details, eWellknownObjects wko, int newRecCnt, string converterVer = null)
        {
            var rec = new ConnLogRec(eConnLogRecTypes.DataDownloaded, false, details, wko, null);

            int total = IncrementJournalReadCounter(wko, newRecCnt);

            var extDetails = new LogReadDetails(newRecCnt, total);
            try
            {
                rec.SerializedDetails = extDetails.ToXml();
            }
            catch (Exception)
            {

            }
            // Unlike the general overload, this assigns converterVer even when it is null.
            rec.ConverterVer = converterVer;
            var result = AddLog(recloser, rec);
            return result;
        }

        public bool AddLog(RecloserNode[] reclosers, eConnLogRecTypes recType, bool isError = false, object details = null,
            eWellknownObjects? wko = null, Enum errCode = null, Enum errReason = null)
        {
            var recloser = FindRecloser(reclosers);
            return AddLog(recloser, recType, isError, details, wko, errCode, errReason, null);
        }

        /// <summary>
        /// Logged as an error record with no object type; the record will also reach the conn log
        /// queue because its type is ConnectionFailed.
        /// </summary>
        public bool AddConnectionFailed(RecloserNode[] reclosers, object details, Enum errCode, Enum errReason = null)
        {
            return AddLog(reclosers, eConnLogRecTypes.ConnectionFailed, true, details, null, errCode, errReason);
        }
        public bool AddConnectionFailed(RecloserNode recloser, object details, Enum errCode, Enum errReason = null)
        {
            return AddLog(recloser, eConnLogRecTypes.ConnectionFailed, true, details, null, errCode, errReason);
        }

        /// <summary>
        /// A null task logs nothing and returns false; the record is built from the task's own
        /// data.
        /// </summary>
        public bool AddLog(RecloserNode recloser, CMTask task, object details = null, string converterVer = null)
        {
            if (task == null) return false;
            var rec = new ConnLogCMTaskRec(task, details);
            rec.ConverterVer = converterVer;
            return AddLog(recloser, rec);
        }

        public bool AddLog(RecloserNode[] reclosers, CMTask task, object details = null)
        {
            var recloser = FindRecloser(reclosers);
            return AddLog(recloser, task, details, null);
        }

        /// <summary>
        /// On the first ever connection, the connect time is stored and FDb is saved if present; on
        /// later connections, the journal read info is reloaded instead.
        /// </summary>
        public void SetConnected(RecloserNode recloser)
        {
            State = eSessionState.Connected;
            if (recloser != null)
            {
                recloser.Online = true;
                if (!recloser.LastConnectTime.HasValue)
                {
                    recloser.LastConnectTime = DateTime.Now;

                    if (recloser.FDb != null)
                    {
                        recloser.FDb.Save();
                    }
                }
                else
                {
                    recloser.ReloadJournalReadInfo();
                }
            }
        }

        /// <summary>
        /// Blocks still waiting on a task are set to canceled, because no result will arrive after
        /// the disconnect.
        /// </summary>
        public void SetDisconnected(RecloserNode recloser)
        {
            State = eSessionState.Disconnected;
            if (recloser != null)
            {
                recloser.Online = false;
                foreach (var block in recloser.CmdBlocks)
                {
                    if (block.Loading)
                    {
                        block.SetCanceled();
                    }
                }
            }
        }

        public void SetDisconnected(RecloserNode[] reclosers)
        {
            var cm = FindRecloser(reclosers);
            SetDisconnected(cm);
        }

        /// <summary>
        /// Enqueues the task, and only if it was accepted marks the block as loading with the task
        /// id and the pending value. Both the given dto and the recloser's block with the same id
        /// are marked, so recloser must be non-null whenever block is. Firmware update and cancel
        /// tasks leave blocks unchanged.
        /// </summary>
        protected bool StartTask(CMTask task, CmdBlockDto block, object newBlockValue, RecloserNode recloser, bool highPriority)
        {
            if (task == null) throw new ArgumentNullException("task");

            var queued = EnqueueTask(task, highPriority);
            if (queued)
            {
                if (!task.TaskType.In(eCMTaskTypes.UpgradeFirmware, eCMTaskTypes.CancelUpdateFirmware))
                {
                    if (block != null)
                    {
                        block.SetLoading(task.Id, task.TaskType, newBlockValue);
                        recloser.GetCmdBlock(block.Id).SetLoading(task.Id, task.TaskType, newBlockValue);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only blocks still loading for this task's id are touched. Success clears the loading
        /// state, and Error records the task's error info; any other state leaves the blocks
        /// loading.
        /// </summary>
        protected void FinishCmdBlockTask(CMTask task, RecloserNode recloser, eLangs lang)
        {
            if (recloser == null) return;
            var blocks = recloser.CmdBlocks.Where(o =>
            {
                var tid = o.TaskId;
                return tid.HasValue && tid.Value == task.Id && o.Loading;
            });
            foreach (var block in blocks)
            {
                if (task.State == eCMTaskState.Success)
                {
                    block.SetSuccess();
                    #region Автоматическое чтение настроек после записи
                    // After a successful write, the same block is read back when the session
                    // option is on; the read is queued at high priority so it runs ahead of other
                    // queued work.
                    if (task.TaskType == eCMTaskTypes.WriteSettings && AutoReadSettingsAfterWrite)
                    {
                        var settingBlock = block as ISettingsCmdBlock;
                        if (settingBlock != null)
                        {
                            //задержка 5 с после записи настроек программы
                            if (task.Wko == eWellknownObjects.Program_settings && task.Wko != null)
                            {
                                Thread.Sleep(TimeSpan.FromSeconds(5));
                            }
                            // The sleep above blocks the thread that is finishing the task.
                            EnqueueTaskOnCommand(settingBlock.CreateReadArgs(), recloser, lang, true);
                        }
                    }
                    #endregion
                }
                else if (task.State == eCMTaskState.Error)
                {
                    block.SetError(task.ErrorInfo);
                }
            }
        }

        /// <summary>
        /// Does nothing when no recloser matches this session.
        /// </summary>
        protected void FinishCmdBlockTask(CMTask task, RecloserNode[] reclosers, eLangs lang)
        {
            var recloser = FindRecloser(reclosers);
            if (recloser == null) return;
            FinishCmdBlockTask(task, recloser, lang);
        }

        /// <summary>
        /// Writes the rejected XML in UTF-8 to the recloser's Xml_errors folder. The name is the
        /// session id followed by the time in dd.MM.yyyy_HH.mm.ss.ff format, and write errors reach
        /// the caller.
        /// </summary>
        public void SaveWrongXml(RecloserNode[] reclosers, string xml)
        {
            var recloser = FindRecloser(reclosers);
            if (recloser == null) return;
            string dir = recloser.GetSpecialDir(eWellknownObjects.Xml_errors, true);
            string filename = Path.Combine(dir, Helper.Fill("{0}.({1}).error.xml", Id, DateTime.Now.ToString("dd.MM.yyyy_HH.mm.ss.ff")));
            File.WriteAllText(filename, xml, Encoding.UTF8);
        }

        /// <summary>
        /// Keeps the 80 most recently written files, not counting connlog.xml. With 85 such files,
        /// the 5 oldest are deleted. The first failed delete ends the loop quietly, and the
        /// remaining files stay.
        /// </summary>
        protected void CleanRawResponsesIfNeeded(string sessLogDir)
        {
            if (Directory.Exists(sessLogDir))
            {
                var dirInfo = new DirectoryInfo(sessLogDir);
                var fileInfoArr = dirInfo.GetFiles().Where(o => !Helper.EndsWithI(o.FullName, "connlog.xml")).ToArray();
                if (fileInfoArr.Length > MAX_RAW_RESPONSE_COUNT)
                {
                    try
                    {
                        var filesToRemove = fileInfoArr.OrderByDescending(o => o.LastWriteTime).Skip(MAX_RAW_RESPONSE_COUNT);
                        foreach (var fileInfo in filesToRemove)
                        {
                            fileInfo.Delete();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Formats the session as series.vId.id.
        /// </summary>
        public override string ToString()
        {
            return Helper.Fill("{0}.{1}.{2}", DevSeries, Recloser_vId, Id);
        }
    }
}
