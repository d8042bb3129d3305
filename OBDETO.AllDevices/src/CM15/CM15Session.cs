/*
 * Runs one CM15 controller session: it turns UI commands into task objects, sends queued tasks
 * through a single connector and consumes the connector's results on each Dispatch call. Dispatch
 * drains the results and routes them by kind: task status to ActualizeTaskState, connection
 * notifications to ProcessConnectionStateNotify, read data to ProcessReadData (which parses and
 * stores it via SaveJournal and SaveData) and progress to the command blocks. It then polls system
 * state at an interval and sends up to ten assigned tasks. The base-class assigned and sent task
 * lists are only touched under lockTasks. The parsed identification gates settings writes and the
 * system-state polling.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;

using CYDENOR.Common;

using MellaVan.Data;
using OBDETO.Data;
using Nodes = OBDETO.Data.Nodes;
using eConnLogRecTypes = OBDETO.Data.ConnectionLog.eConnLogRecTypes;
using C = OBDETO.CM15;
using A = OBDETO.CM15.Adapter.Conn;
using T = OBDETO.AllDevices.CM15.Task;
using TEL = CYDENOR;

namespace OBDETO.AllDevices.CM15
{
  /// <summary>
  /// Dispose should be the last call on a session, because it nulls the connector that Dispatch and
  /// every task Send go through.
  /// </summary>
  public sealed class CM15Session : CMSession, IDisposable
  {
    public CM15Session(int id, string recloser_vId, string logPath, string deviceId, eCMConnectionTypes connType, CMConnectionCfg cfg, bool saveRawResponse, bool autoReadSettingsAfterWrite)
      : base(id, recloser_vId, logPath, eDevSeries.CM15, connType, cfg, saveRawResponse, autoReadSettingsAfterWrite)
    {
      DeviceId = deviceId;
      // The connector is created once per session and kept until Dispose; all requests and all
      // results pass through it.
      _connector = new A.CM15Connector(null);
      // Stays null until a Password read result arrives in ProcessReadData.
      _energyMeterPassword = null;
    }

    #region prop
    public string DeviceId { get; private set; }

    /// <summary>
    /// Taken from the WaitConnect request when the connector accepts it without error.
    /// </summary>
    public uint? AdapterConnectionId { get; private set; }

    /// <summary>
    /// Null until the first SystemState response of this session; ProcessReadData uses that null to
    /// treat the first response as the moment the session becomes connected.
    /// </summary>
    private DateTime? _sysStateReceiveTime;
    /// <summary>
    /// The last system-state poll; Dispatch sends a new one when this is null or its KeepAliveTime
    /// is older than SysStateSendIntervalSec.
    /// </summary>
    private A.CM15Request _sysStateRequest;
    private A.CM15Connector _connector;

    /// <summary>
    /// Null until an IdentParts response parses. While it is null, Dispatch sends no system-state
    /// polls, CreateTask refuses WriteSettings, and journal parsers get file version -1.
    /// </summary>
    private C.Structs.Ident.IIdent _identification;

    /// <summary>
    /// Set when the first SystemState response of the session cannot be parsed; after that Dispatch
    /// stops polling and later SystemState responses are dropped.
    /// </summary>
    private bool _isSysStateUnsupported;

    /// <summary>
    /// Set when a CommsSettings write is sent; once set, later network-type failures are logged
    /// with the Offline state instead of their own.
    /// </summary>
    public DateTime? CommsStngsUploadTime { get; private set; }
    public override bool IsEnergyMeterPasswordSupported { get { return true; } }
    private string _energyMeterPassword;
    public override string EnergyMeterPassword { get { return _energyMeterPassword; } }

    /// <summary>
    /// With a configured timeout, only the Connecting state can time out: for a 30 second limit the
    /// result turns true once more than 30 seconds have passed since Time_Connecting. Without a
    /// configured value the base class decides.
    /// </summary>
    public override bool IsConnectionTimeout
    {
      get
      {
        if (ConnectionTimeoutSec != null)
        {
          if (State == eSessionState.Connecting)
          {
            DateTime td = DateTime.Now;
            // The cast requires Time_Connecting to hold a value whenever the state is Connecting.
            return td.Subtract((DateTime)Time_Connecting) > TimeSpan.FromSeconds((int)ConnectionTimeoutSec);
          }
          return false;
        }
        return base.IsConnectionTimeout;
      }
    }
    #endregion

    /// <summary>
    /// Returns null for task types without a case and for WriteSettings when no prepared file
    /// exists, so callers must handle a null task.
    /// </summary>
    public override CMTask CreateTask(OnCommandEventArgs e, Nodes.RecloserNode recloser, eLangs lang)
    {
      switch (e.TaskType)
      {
        case eCMTaskTypes.PerformCMSysFunction: return new T.CM15OpCtrlCmdTask(Recloser_vId, DeviceId, base.ConnectionType, e.CmdAlias, e.DS, e.DP, e.Param1, e.Param2);
        case eCMTaskTypes.ReadData: return new T.CM15ReadDataTask(Recloser_vId, DeviceId, base.ConnectionType, e.Wko, e.CmdAlias, e.DS);
        case eCMTaskTypes.ReadLog:
          // LastSysState is fetched as a single data object, so a ReadLog request for it becomes a
          // ReadData task.
          if (e.Wko == eWellknownObjects.LastSysState) return new T.CM15ReadDataTask(Recloser_vId, DeviceId, base.ConnectionType, e.Wko, e.CmdAlias, e.DS);
          var jpreadInfo = recloser.GetJournalReadInfo(e.Wko);
          // A read starts from scratch (generation 0, id 0, no time) when there is no stored read
          // info or Param1 is true; otherwise it resumes after the last record already read, whose
          // generation, id and time come from the journal read info.
          if (jpreadInfo == null || ((e.Param1 is bool) && (bool)e.Param1))
            return new T.CM15ReadLogTask(Recloser_vId, DeviceId, base.ConnectionType, e.Wko, e.CmdAlias, 0, 0, null);
          else
            return new T.CM15ReadLogTask(Recloser_vId, DeviceId, base.ConnectionType, e.Wko, e.CmdAlias, jpreadInfo.LastRecGn, jpreadInfo.LastRecId, jpreadInfo.LastRecTime);
        case eCMTaskTypes.ReadSettings:
          return new T.CM15ReadSettingsTask(Recloser_vId, DeviceId, base.ConnectionType, e.Wko, e.CmdAlias);

        case eCMTaskTypes.WriteSettings:
          {
            // If the prepared file is missing the case falls through to break and the method
            // returns null.
            var fileName = recloser.GetSettingPath(e.Wko, eCMSettingsKinds.Prepared, false);
            if (File.Exists(fileName))
            {
              var uploadId = GetUploadId(e.Wko, true);
              // The upload path is reserved for the copy of the settings that is sent to the
              // device.
              var uploadFileName = recloser.GetUploadPath(Id, uploadId, e.Wko, true);

              // A write needs a known controller software version; without it the localized
              // message, filled with the recloser name, is thrown to the caller.
              if (_identification != null && !TEL.Common.Helper.IsEmpty(_identification.Software_version))
                return new T.CM15WriteSettingsTask(Recloser_vId, DeviceId, base.ConnectionType, e.Wko, e.CmdAlias, fileName, uploadFileName);
              else
                throw new Exception(TEL.Common.Helper.Fill(OBDETO.Localization.T.S200.Get(lang), recloser.Name));
            }
          }
          break;

        case eCMTaskTypes.UpdateFirmware:
          // Param1 is cast directly and throws if it is not a string, while Param2 and Param3
          // become null when their types do not match.
          var cmBinPath = (string)e.Param1;
          var fwVerInfo = e.Param2 as FwVerPair[];
          var vals = e.Param3 as Dictionary<C.Structs.DspFwPatcher.eValType, string>;

          return new T.CM15UpdateFirmwareTask(Recloser_vId, DeviceId, base.ConnectionType, cmBinPath, fwVerInfo, vals);

        case eCMTaskTypes.CancelUpdateFirmware:
          throw new NotImplementedException("CancelUpdateFirmware");

        case eCMTaskTypes.Disconnect: return new T.CM15DisconnectTask(Recloser_vId, DeviceId, base.ConnectionType);
      }
      return null;
    }

    protected override CMTask CreateTask_EraseAllLogs()
    {
      // Erasing all logs is a system-function task with fixed command values.
      return new T.CM15OpCtrlCmdTask(Recloser_vId, DeviceId, base.ConnectionType, "EraseLogs", "769", "5", null, null);
    }

    /// <summary>
    /// Queues a resumable read (CreateReadArgs(false)) for every journal of the series that has a
    /// log block; energy meter journals are skipped unless CA is supported.
    /// </summary>
    public override void EnqueueTask_ReadAllLogs(Nodes.RecloserNode recloser, eLangs lang, bool devMode)
    {
      if (recloser == null)
        return;

      foreach (var wko in Nodes.RecloserNode.GetJournalWKOs(DevSeries))
      {
        if (!Helper.IsEnergyMeterLog(wko) || RecloserHelper.IsCASupported(recloser))
        {
          var logBlock = recloser.GetLogCmdBlock(wko);
          if (logBlock != null)
            EnqueueTaskOnCommand(logBlock.CreateReadArgs(false), recloser, lang);
        }
      }
    }

    /// <summary>
    /// Returns the erase task id, or Guid.Empty when the queue refuses the task. Only after a
    /// successful enqueue are the affected log blocks, and the command blocks with the same Id,
    /// marked as loading for that task.
    /// </summary>
    public override Guid EnqueueTask_EraseAllLogs(Nodes.RecloserNode recloser, IEnumerable<ILogCmdBlock> logBlocks)
    {
      RecloserHelper.IsCASupported(recloser);

      var task = CreateTask_EraseAllLogs();
      if (EnqueueTask(task))
      {
        foreach (var logBlock in logBlocks)
        {
          // LastStorageCmdAck and energy meter logs are left untouched.
          if (logBlock.Wko != eWellknownObjects.LastStorageCmdAck && !Helper.IsEnergyMeterLog(logBlock.Wko))
          {
            logBlock.SetLoading(task.Id, task.TaskType, null);
            recloser.GetCmdBlock(logBlock.Id).SetLoading(task.Id, task.TaskType, null);
          }
        }
        return task.Id;
      }
      return Guid.Empty;
    }

    /// <summary>
    /// Used by SaveJournal to keep reading the oscillogram log while the device reports unread
    /// records.
    /// </summary>
    private void EnqueueReadOscLogTask(Nodes.RecloserNode recloser, eLangs lang)
    {
      if (recloser == null)
        return;

      var logBlock = recloser.GetLogCmdBlock(eWellknownObjects.OscLogCmdAck);
      if (logBlock != null)
        EnqueueTaskOnCommand(logBlock.CreateReadArgs(false), recloser, lang);
    }

    #region session info notify from controller
    /// <summary>
    /// Does nothing for an offline recloser; otherwise queues one write task for each settings
    /// block.
    /// </summary>
    public override void UploadPreparedSettings(Nodes.RecloserNode recloser, eLangs lang)
    {
      if (recloser.Online == false)
        return;

      var order = new[] {
        eWellknownObjects.Ctrl1Settings,
        eWellknownObjects.Ctrl2Settings,
        eWellknownObjects.Ctrl3Settings,
        eWellknownObjects.Ctrl5Settings,
        eWellknownObjects.CommsSettings };
      // Array.IndexOf gives -1 for objects not in the order list, so those sort first; OrderBy is
      // stable. Example: blocks [CommsSettings, Ctrl1Settings, other] are queued as other (-1),
      // Ctrl1Settings (0), CommsSettings (4).
      var settngsBlocks = recloser.SettingsCmdBlocks.OrderBy(o => Array.IndexOf(order, o.Wko)).ToArray();

      foreach (var sb in settngsBlocks)
        EnqueueTaskOnCommand(sb.CreateWriteArgs(), recloser, lang);
    }

    #endregion

    #region recloser info from controller
    /// <summary>
    /// Sends at most ten assigned tasks per call and returns how many connection-log records were
    /// added.
    /// </summary>
    private int DispatchAssignedTasks(Nodes.RecloserNode recloser, BackgroundWorker worker, Metabase meta, eLangs lang)
    {
      var logCnt = 0;

      for (int i = 0; i < 10; i++)
      {
        T.CM15Task task = null;
        A.CM15Request rqst;

        lock (lockTasks)
        {
          if (HasAssignedTasks)
          {
            task = (T.CM15Task)PeekAssignedTask();

            // Settings reads and writes are serialized: while any sent settings task is still
            // Sent, InProgress or Resending, the head task is only peeked and left in the queue,
            // and the pass ends so that later tasks do not overtake it.
            if (new eCMTaskTypes[] { eCMTaskTypes.WriteSettings, eCMTaskTypes.ReadSettings }.Contains(task.TaskType))
            {
              if (SentTasks.Any(o => new eCMTaskTypes[] { eCMTaskTypes.WriteSettings, eCMTaskTypes.ReadSettings }.Contains(o.TaskType) && new eCMTaskState[] { eCMTaskState.Sent, eCMTaskState.InProgress, eCMTaskState.Resending }.Contains(o.State)))
              {
                task = null;
                break;
              }
              else
                task = (T.CM15Task)DequeueAssignedTask();
            }
            else
              task = (T.CM15Task)DequeueAssignedTask();
          }
          else
            break;
        }

        // A null from the queue uses up one of the ten iterations.
        if (task == null)
          continue;

        // WaitConnect is only sent while Offline, and Disconnect only while Connected (queueing it
        // makes the session DisconnectPending). Any other state ends this pass. The task has
        // already been dequeued, so it is dropped, not retried.
        if (task.TaskType == eCMTaskTypes.WaitConnect && State != eSessionState.Offline)
          return logCnt;

        if (task.TaskType == eCMTaskTypes.Disconnect && !State.In(eSessionState.Connected, eSessionState.DisconnectPending))
          return logCnt;

        if (State == eSessionState.Reconnecting)
          return logCnt;

        rqst = null;

        // WaitConnect is sent outside the try, so its exceptions reach the caller of Dispatch.
        if (task.TaskType == eCMTaskTypes.WaitConnect)
          rqst = task.Send(worker, _connector);
        else
        {
          try
          {
            rqst = task.Send(worker, _connector);
          }
          catch (Exception e)
          {
            // Disconnect exceptions are rethrown. Other tasks are recorded as failed, added to the
            // sent list and finished on their command block, so the UI leaves the loading state
            // and a log record is written.
            if (!new[] { eCMTaskTypes.WaitConnect, eCMTaskTypes.Disconnect }.Contains(task.TaskType))
            {
              task.State = eCMTaskState.Sent;
              task.State = eCMTaskState.Failed;
              task.ErrorInfo = e.Message;
              AddTaskToSent(task);
              FinishCmdBlockTask(task, recloser, lang);

              if (AddLog(recloser, task, e))
                logCnt++;
            }
            else
              throw e;
          }
        }

        // The connector returned a request but flagged an error; the error code becomes ErrorHid
        // and is mapped to a localized message.
        if (rqst != null && rqst.Error != A.eCM15RequestError.None)
        {
          if (!new[] { eCMTaskTypes.WaitConnect, eCMTaskTypes.Disconnect }.Contains(task.TaskType))
          {
            task.State = eCMTaskState.Sent;
            task.State = eCMTaskState.Failed;
            task.ErrorHid = Helper.Fill("{0}", rqst.Error);
            task.ErrorInfo = ConnLogHelper.GetErrorMessage(DevSeries, task.ErrorHid, task.ConnType, meta, lang);
            AddTaskToSent(task);
            FinishCmdBlockTask(task, recloser, lang);
          }

          // The log record is written for every task type, including WaitConnect and Disconnect,
          // which do not change task state here.
          if (AddLog(recloser, task, null))
            logCnt++;
        }
        else if (rqst != null && rqst.Error == A.eCM15RequestError.None)
        {
          // Session state follows the connect and disconnect requests; the later connection-state
          // notifications complete these transitions.
          if (task.TaskType == eCMTaskTypes.WaitConnect)
          {
            State = eSessionState.Connecting;
            AdapterConnectionId = rqst.ConnectionId;
          }
          else if (task.TaskType == eCMTaskTypes.Disconnect)
            State = eSessionState.Disconnecting;
          else
          {
            task.State = eCMTaskState.Sent;
            // The request id is the key that ActualizeTaskState and Dispatch use to match
            // connector results back to this task.
            task.RequestId = rqst.Id;

            AddTaskToSent(task);

            // Marks the CommsSettings upload time that ProcessConnectionStateNotify checks when
            // the link later fails.
            if (task.TaskType == eCMTaskTypes.WriteSettings && (eWellknownObjects?)task.Wko == eWellknownObjects.CommsSettings)
              CommsStngsUploadTime = DateTime.Now;
          }

          if (AddLog(recloser, task, null))
            logCnt++;
        }
        else if (rqst == null)
        {
          // When the connector returns no request, only a log record is written; the task is not
          // added to the sent list.
          if (AddLog(recloser, task, null))
            logCnt++;
        }

      } // by task limit

      return logCnt;
    }

    /// <summary>
    /// Copies values from a parsed system state into every command block that declares a
    /// SysStateDSDP. Blocks that are loading or whose last task ended later than now are skipped,
    /// so a running task's result is not overwritten.
    /// </summary>
    private void OnSysStateRecivied(ICMSysState sysState, Nodes.RecloserNode recloser, eLangs lang, eBuildTypes buildType)
    {
      if (recloser == null || sysState == null)
        return;

      var td = DateTime.Now;

      foreach (var ntcb in recloser.CmdBlocks)
      {
        var ssDsDp = ntcb.SysStateDSDP;
        if (ssDsDp == null)
          continue;

        var stateVal = sysState.GetVal(ssDsDp.DS, ssDsDp.DP, buildType);

        if (!ntcb.Loading && (ntcb.LastTaskEndTime == null || td > ntcb.LastTaskEndTime))
        {
          //?+SPECIAL+ recloser store setting active
          if (ntcb.TaskType == eCMTaskTypes.PerformCMSysFunction && ntcb.DS == "768" && ntcb.DP == "17")
          {
            // The block value becomes the index of the first true value among four consecutive
            // points, or null if none is true. Example: false, true, true, false gives 1.
            int? num = null;
            for (var j = 0; j <= 3; j++)
            {
              stateVal = sysState.GetVal(2002, 13 + j, buildType);
              if (stateVal != null && stateVal.AsBool)
              {
                num = j;
                break;
              }
            }

            ntcb.Value = num;
          }
          //?-SPECIAL+ recloser store setting active

          else if (ssDsDp.DataType == typeof(int) || ssDsDp.DataType == typeof(decimal))
          {
            // For log blocks the value is true when the counter is non-zero or when the journal
            // has never been read; for other blocks it is the raw number, or null when the point
            // is missing.
            if (ntcb is ILogCmdBlock)
              ntcb.Value = (stateVal == null ? false : stateVal.AsDword != 0) || !recloser.HasJournalReadInfo((ntcb as ILogCmdBlock).Wko);
            else
              ntcb.Value = stateVal == null ? null : (int?)stateVal.AsDword;
          }
          else if (ssDsDp.DataType == typeof(bool))
            ntcb.Value = stateVal == null ? null : (bool?)(stateVal.AsDword != 0);
          else if (ssDsDp.DataType == typeof(DateTime))
            ntcb.Value = stateVal == null ? null : stateVal.AsDateTime;
          else if (ssDsDp.DataType == typeof(string))
            ntcb.Value = stateVal == null ? null : stateVal.AsString;

          if (ntcb is ILogCmdBlock)
          {
            var logBlock = ntcb as ILogCmdBlock;
            // The erase command's state point supplies the log filling percent when it is present.
            if (logBlock.CmdErase != null && logBlock.CmdErase.SysStateDSDP != null)
            {
              var fillVal = sysState.GetVal(logBlock.CmdErase.SysStateDSDP.DS, logBlock.CmdErase.SysStateDSDP.DP, buildType);

              if (fillVal != null)
                logBlock.FillingPercent = fillVal.AsDword;
            }

            // A further read is queued only if a read of this journal is already in the sent list.
            // The oscillogram log is excluded here because SaveJournal chains its reads itself.
            if (logBlock.HasUnreadRecs == true)
            {
              lock (lockTasks)
              {
                if (SentTasks.Any(o => (o as T.CM15ReadLogTask)?.Wko == logBlock.Wko))
                {
                  if (logBlock.Wko != eWellknownObjects.OscLogCmdAck)
                    EnqueueTaskOnCommand(logBlock.CreateReadArgs(false), recloser, lang);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns the number of records written to storage, which ProcessReadData adds to its log
    /// count. Read info, new-record counts and data-received events are updated even when no
    /// records arrived, except for the oscillogram log.
    /// </summary>
    private int SaveJournal(IJournal journal, Nodes.RecloserNode recloser, T.CM15Task task)
    {
      var wroteCount = 0;

      if (journal.RecordCount > 0)
      {
        var path = recloser.GetLastJournalPath(journal.Wko);
        var pathDir = Path.GetDirectoryName(path);
        if (!Directory.Exists(pathDir))
          Directory.CreateDirectory(pathDir);

        // A full write applies when the read started from the beginning (no StartTime). The task
        // must be a CM15ReadLogTask or null, since the cast fails for other task types.
        var fullWrite = task != null && ((T.CM15ReadLogTask)task).StartTime == null;
        // The oscillogram log is always appended. It goes through SplitLastJournalIfNeeded like
        // the other partial reads.
        if (fullWrite && journal.Wko != eWellknownObjects.OscLogCmdAck)
          wroteCount = journal.SaveRecordsToStorageFull(path);
        else
        {
          journal.SplitLastJournalIfNeeded(recloser);
          wroteCount = journal.SaveRecordsToStorage(path, true);
        }
      }

      if (journal.Wko == eWellknownObjects.OscLogCmdAck)
      {
        // For the oscillogram log, read info is recorded only when records arrived, and with the
        // extra flag set.
        if (journal.RecordCount > 0)
          recloser.AddJournalReadInfo(journal.Wko, journal.LastRecordId, journal.LastRecordTime, wroteCount, journal.LastRecordGn, true);
      }
      else
        recloser.AddJournalReadInfo(journal.Wko, journal.LastRecordId, journal.LastRecordTime, wroteCount, journal.LastRecordGn);

      var logCmdBlock = recloser.GetLogCmdBlock(journal.Wko);
      if (logCmdBlock != null)
      {
        logCmdBlock.NewRecordsCount = recloser.GetJournalNewRecCnt(journal.Wko);
        recloser.RaiseDataReceive(journal.Wko, eCMSettingsKinds.Controller);

        if (journal.Wko == eWellknownObjects.OscLogCmdAck)
        {
          // While the device reports unread oscillogram records, another read is queued, with
          // English as the language.
          logCmdBlock.HasUnreadRecs = journal.HasUnreadRecs;
          if (logCmdBlock.HasUnreadRecs == true)
          {
            if (journal.Wko == eWellknownObjects.OscLogCmdAck)
              EnqueueReadOscLogTask(recloser, eLangs.En);
          }
        }
      }

      return wroteCount;
    }

    /// <summary>
    /// Stores a parsed download: it writes the structure to the download path, appends the raw
    /// bytes as zip entries and, for settings objects, reconciles the Controller and Disk copies. T
    /// is the type the structure is converted to before saving.
    /// </summary>
    private void SaveData<T>(C.Structs.CM15ResponseBase data, A.Result.CM15ResultOfReadData result, Nodes.RecloserNode recloser, eWellknownObjects wko, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
    {
      var downloadId = GetDownloadId(wko, true);
      var path = recloser.GetDownloadPath(Id, downloadId, wko);
      var pathDir = Path.GetDirectoryName(path);
      if (!Directory.Exists(pathDir))
        Directory.CreateDirectory(pathDir);

      // A null structure is allowed here; the firmware version is stamped only on real data.
      if (data != null)
        data.SetFwVer(recloser.FirmwareVersion);

      if (data is C.Settings.CM15BaseSettings)
        (data as C.Settings.CM15BaseSettings).SortValues();

      // Firmware settings use their own UDDG writer. The double cast through object is needed
      // because T is generic.
      if (wko == eWellknownObjects.FirmwareSettings)
        C.CM15Settings.SaveUDDG(path, (C.Structs.Settings.UDDG.CM15UddgSettings)(object)data);
      else
        CMFilename.Save(Helper.To<T>(data), path, wko);

      // Comms settings arrive in four raw parts, each stored as its own zip entry, so result must
      // then be a CM15ResultOfReadCommsStngs; other objects store one entry.
      if (wko == eWellknownObjects.CommsSettings)
      {
        var dataTerm = (A.Result.CM15ResultOfReadCommsStngs)result;

        CMFilename.ZipAdd(dataTerm.General, path, CMFilename.GetBinaryZipEntryName(wko, "General"));
        CMFilename.ZipAdd(dataTerm.Points_Modbus, path, CMFilename.GetBinaryZipEntryName(wko, "Modbus"));
        CMFilename.ZipAdd(dataTerm.Points_DNP3, path, CMFilename.GetBinaryZipEntryName(wko, "DNP3"));
        CMFilename.ZipAdd(dataTerm.Points_IEC, path, CMFilename.GetBinaryZipEntryName(wko, "IEC"));
      }
      else
        CMFilename.ZipAdd(result.Data, path, CMFilename.GetBinaryZipEntryName(wko));

      // For settings objects, the download becomes the Controller copy. On the first read the Disk
      // copy is created from the same data; later reads merge the controller data with the
      // existing Disk copy.
      if (recloser.GetSettingsWKOs().Contains(wko))
      {
        var curentBinPath = recloser.GetSettingPath(wko, eCMSettingsKinds.Controller, true);
        File.Copy(path, curentBinPath, true);

        ICMSettings treeDataCurrent = null;
        ICMSettings treeDataDisk = null;

        var diskPath = recloser.GetSettingPath(wko, eCMSettingsKinds.Disk, true);

        if (!File.Exists(diskPath))
        {
          if (wko == eWellknownObjects.FirmwareSettings)
            CMFilename.Save(C.Settings.UDDG.CM15UddgDataWrapper.Create((C.Structs.Settings.UDDG.CM15UddgSettings)(object)data), diskPath, wko);
          else
            CMFilename.Save(Helper.To<T>(data), diskPath, wko);

          treeDataCurrent = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.Disk);
        }
        else
        {
          // treeDataCurrent holds the Disk settings and treeDataDisk the Controller settings just
          // copied above.
          treeDataCurrent = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.Disk);
          treeDataDisk = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.Controller);

          //*** UDDG
          var tree = StructTreeCache.GetPreloadedStngsTree(recloser.RCType, recloser.Series);

          if (wko == eWellknownObjects.FirmwareSettings)
          {
            // When equivalent UDDG circuits were taken over from the Disk data, the changed UDDG
            // part is written back into both the Controller file and the download file.
            if ((treeDataDisk as C.CM15Settings).ReplaceEquivalentUDDGCircuitsFrom(treeDataCurrent) > 0)
            {
              //*** пересохранить файл на диске --- begin
              (treeDataDisk as C.CM15Settings).ZipReplaceUDDG(recloser.GetSettingPath(wko, eCMSettingsKinds.Controller, false));
              (treeDataDisk as C.CM15Settings).ZipReplaceUDDG(path);
              //*** пересохранить файл на диске --- end
            }
          }

          treeDataCurrent.MergeWithLastRead(recloser, wko, treeDataDisk, tree, recloser.RCType);

          if (wko == eWellknownObjects.FirmwareSettings)
            treeDataCurrent = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.Disk); //!!! иначе не запишутся изменения, сделанные в MergeWithLastRead
        }

        // Setting counts are recalculated from the Disk settings; a failure is only reported as
        // progress.
        RecalcCMCounts(recloser, wko, treeDataCurrent, worker, meta, lang, devMode, buildType);

        if (treeDataDisk != null)
        {
          // The real recloser type is refreshed from controller settings that contain
          // SystemSettings.
          if (treeDataDisk.Exists(eWellknownObjects.SystemSettings))
            RealRCType = treeDataDisk.GetRCType();
          recloser.RaiseDataReceive(wko, eCMSettingsKinds.Controller);
        }

        if (treeDataCurrent != null)
          recloser.RaiseDataReceive(wko, eCMSettingsKinds.Disk);
      }
      else if (wko == eWellknownObjects.LastSysState)
      {
        // The last system state keeps a copy of its own, which is reloaded into the recloser
        // before listeners are notified.
        var newStorePath = recloser.GetLastSysStatePath();
        File.Copy(path, newStorePath, true);

        recloser.LastSysState = RecloserHelper.LoadLastSysState(recloser);
        recloser.RaiseDataReceive(eWellknownObjects.LastSysState, eCMSettingsKinds.Controller);
      }
    }

    /// <summary>
    /// Updates session state and recloser identity from a connection notification and returns the
    /// number of counted log records.
    /// </summary>
    private int ProcessConnectionStateNotify(A.Result.CM15ResultOfConnectionState ntfy, Nodes.RecloserNode recloser, Metabase meta, eLangs lang)
    {
      var logCount = 0;

      if (ntfy.State == A.eCM15ConnectionState.Established)
      {
        // An Established notification is only acted on while connecting or connected.
        if (new[] { eSessionState.Connecting, eSessionState.Connected }.Contains(State))
        {
          if (AddLog(recloser, eConnLogRecTypes.Connected, false, ntfy))
            logCount++;

          var isNewIdEntered = false;

          RealRCType = (int)ntfy.RecloserType;
          // The recloser type is adopted from the device only when the stored type is still 0.
          if (recloser.RCType != (int)ntfy.RecloserType && recloser.RCType == 0) //in case when type virgin
          {
            recloser.RCType = (int)ntfy.RecloserType;
            isNewIdEntered = true;
          }

          if (!Helper.IsEmpty(ntfy.DeviceId))
          {
            if (DeviceId == null)
              DeviceId = ntfy.DeviceId;

            var realDeviceId = ntfy.DeviceId;
            if (Helper.IsEmpty(recloser.DeviceId))
            {
              // Before an empty DeviceId is adopted, another recloser node with the same id
              // (ignoring empty ids and "NA", compared case-insensitively) makes the session
              // disconnect and log a non-unique id failure.
              var other = recloser.Db.Nodes.FirstOrDefault(o => Helper.IsNotEmpty(realDeviceId) && !Helper.StrCmpI(realDeviceId, "NA") && o is Nodes.RecloserNode && ((Nodes.RecloserNode)o).DeviceId == realDeviceId) as Nodes.RecloserNode;
              if (other != null)
              {
                EnqueueTask_Disconnect();
                if (AddConnectionFailed(recloser, new ConnErrNonUniqueDeviceId(other), A.eCM15ConnectionState.DeviceIdNonUnique))
                  logCount++;
              }
              else
              {
                recloser.DeviceId = realDeviceId;
                isNewIdEntered = true;
              }
            }
          }

          // The database is saved once, after the type and id changes above.
          if (isNewIdEntered)
            recloser.FDb.Save();

        }
      }
      else if (Helper.In(ntfy.State, A.eCM15ConnectionState.Connecting, A.eCM15ConnectionState.SessionClosed))
      {
        // These states end a session only when the disconnect was requested; otherwise they are
        // just logged.
        if (State == eSessionState.Disconnecting)
        {
          SetDisconnected(recloser);

          if (AddLog(recloser, eConnLogRecTypes.Disconnected, false, ntfy))
            logCount++;
        }
      }
      else if (Helper.In(ntfy.State, A.eCM15ConnectionState.AnotherAddress, A.eCM15ConnectionState.CommsModeMismatch, A.eCM15ConnectionState.CouldntEstablishModem, A.eCM15ConnectionState.HandshakeFailed, A.eCM15ConnectionState.HandshakeOffline, A.eCM15ConnectionState.NetworkFailed, A.eCM15ConnectionState.NetworkOffline, A.eCM15ConnectionState.SerialPortInUse, A.eCM15ConnectionState.SerialPortUnavailable, A.eCM15ConnectionState.SocketFailed, A.eCM15ConnectionState.SocketOffline, A.eCM15ConnectionState.PciIncorrectPassword))
      {
        // The old state is captured first because SetDisconnected changes it, and the choice of
        // log record depends on it.
        var oldState = State;
        SetDisconnected(recloser);

        if (oldState == eSessionState.Disconnecting)
        {
          if (AddLog(recloser, eConnLogRecTypes.Disconnected, false, ntfy))
            logCount++;
        }
        else if (CommsStngsUploadTime != null && ntfy.State != A.eCM15ConnectionState.Offline)
        {
          if (AddConnectionFailed(recloser, ntfy, A.eCM15ConnectionState.Offline))
            logCount++;
        }
        else
        {
          object errObj = ntfy.Error;
          // A socket exception is wrapped so the log gets a socket-specific error object.
          if (ntfy.State == A.eCM15ConnectionState.SocketFailed && errObj is System.Net.Sockets.SocketException)
            errObj = new ConnErrSocketError((System.Net.Sockets.SocketException)ntfy.Error);

          if (AddConnectionFailed(recloser, errObj, ntfy.State))
            logCount++;
        }
      }

      // A notification that produced no counted record is still logged as Other, but it does not
      // raise the returned count.
      if (logCount == 0)
      {
        AddLog(recloser, eConnLogRecTypes.Other, false, ntfy);
      }

      return logCount;
    }

    /// <summary>
    /// Finds the sent task that a task result belongs to, marks it finished or failed, releases its
    /// command block and logs it. Results without a RequestId are ignored.
    /// </summary>
    private int ActualizeTaskState(A.Result.CM15ResultOfTask data, Nodes.RecloserNode recloser, Metabase meta, eLangs lang)
    {
      if (data.RequestId == null)
        return 0;

      var logCount = 0;

      T.CM15Task task = null;
      lock (lockTasks)
        task = SentTasks.Select(o => (T.CM15Task)o).FirstOrDefault(o => o.RequestId == data.RequestId);

      if (task == null && data is A.Result.CM15ResultOfReadData) //Для определения скачанной команды по ReadWriteEx.WKO (для наглядности, иначе запись может быть ассоциирована с Ctrl1Settings, хотя данная версия контроллера не поддерживает такую команду )
      {
        lock (lockTasks)
        {
          task = SentTasks.FirstOrDefault(o =>
          {
            // Only read tasks in the Sent or Resending state for the same object can match, and
            // the first one in the sent list is taken.
            return new eCMTaskState?[] { eCMTaskState.Sent, eCMTaskState.Resending }.Contains(o.State) &&
            o.Wko != null &&
            o.Wko == ((A.Result.CM15ResultOfReadData)data).Wko &&
            new eCMTaskTypes[] { eCMTaskTypes.ReadLog, eCMTaskTypes.ReadSettings, eCMTaskTypes.ReadData }.Contains(o.TaskType);
          }) as T.CM15Task;
        }
      }

      if (task != null)
      {
        if (data.Status == OBDETO.CM15.Adapter.Protocol.eCM15status.CM15CommandSucceeded)
        {
          task.State = eCMTaskState.Finished;
          FinishCmdBlockTask(task, recloser, lang);

          if (AddLog(recloser, task, data))
            logCount++;
        }
        else
        {
          task.State = eCMTaskState.Failed;
          // The error key joins 7 and the numeric status with a dot; a status of 3 gives "7.3",
          // which is then looked up for a localized message.
          task.ErrorHid = Helper.Fill("{0}.{1}", 7, (int)data.Status);
          task.ErrorInfo = ConnLogHelper.GetErrorMessage(DevSeries, task.ErrorHid, task.ConnType, meta, lang);
          FinishCmdBlockTask(task, recloser, lang);

          if (AddLog(recloser, task, data))
            logCount++;
        }

        // The firmware-update flag is cleared on success and on failure alike.
        if (new eCMTaskTypes[] { eCMTaskTypes.UpdateFirmware, eCMTaskTypes.CancelUpdateFirmware }.Contains(task.TaskType))
        {
          FirmwareUpdateInprogress = false;
        }
      }

      return logCount;
    }

    /// <summary>
    /// Writes raw response bytes to the RawResponses folder. File names join the session Id, the
    /// response time to hundredths of a second and the object, and multi-part results write one
    /// file per non-null part.
    /// </summary>
    private void SaveRawResponse_internal(A.Result.CM15ResultOfReadData data, Nodes.RecloserNode recloser)
    {
      // Comms and meter results pass even with empty Data, because their bytes are held in
      // separate parts.
      if (!Helper.IsEmpty(data.Data) || data is A.Result.CM15ResultOfReadCommsStngs || data is A.Result.CM15ResultOfReadMeterStngs)
      {
        var dir = recloser.GetSpecialDir(eWellknownObjects.RawResponses);
        {
          // Old raw responses are cleaned before each write.
          CleanRawResponsesIfNeeded(dir);
          {
            var timeStampFileNameInfo = data.Time.ToString("dd.MM.yyyy_HH.mm.ss.ff");
            if (data is A.Result.CM15ResultOfReadCommsStngs)
            {
              var td = (A.Result.CM15ResultOfReadCommsStngs)data;
              var set1 = new Dictionary<string, byte[]>()
              {
                { Path.Combine(dir, Helper.Fill("{0}.{1}.{2}.General.bin" , Id, timeStampFileNameInfo, data.Wko)), td.General },
                { Path.Combine(dir, Helper.Fill("{0}.{1}.{2}.Modbus.bin" , Id, timeStampFileNameInfo, data.Wko)), td.Points_Modbus },
                { Path.Combine(dir, Helper.Fill("{0}.{1}.{2}.DNP3.bin"  , Id, timeStampFileNameInfo, data.Wko)), td.Points_DNP3 },
                { Path.Combine(dir, Helper.Fill("{0}.{1}.{2}.IEC.bin"   , Id, timeStampFileNameInfo, data.Wko)), td.Points_IEC }
              };

              foreach (var it in set1)
              {
                if (it.Value != null)
                {
                  File.WriteAllBytes(it.Key, it.Value);
                }
              }
            }
            else if (data is A.Result.CM15ResultOfReadMeterStngs)
            {
              var td = (A.Result.CM15ResultOfReadMeterStngs)data;
              var set1 = new Dictionary<string, byte[]>()
              {
                { Path.Combine(dir, Helper.Fill("{0}.{1}.{2}.General.bin" , Id, timeStampFileNameInfo, data.Wko)), td.General },
                { Path.Combine(dir, Helper.Fill("{0}.{1}.{2}.PassiveTariffSchedule.bin" , Id, timeStampFileNameInfo, data.Wko)), td.PassiveTariffSchedule },
                { Path.Combine(dir, Helper.Fill("{0}.{1}.{2}.ActiveTariffSchedule.bin"  , Id, timeStampFileNameInfo, data.Wko)), td.ActiveTariffSchedule }
              };

              foreach (var it in set1)
              {
                if (it.Value != null)
                {
                  File.WriteAllBytes(it.Key, it.Value);
                }
              }
            }
            else
            {
              // Responses without an object are named after their command.
              var filePath = Path.Combine(dir, Helper.Fill("{0}.{1}.{2}.bin", Id, timeStampFileNameInfo, data.Wko != null ? data.Wko.ToString() : data.CommandName));
              File.WriteAllBytes(filePath, data.Data);
            }
          }
        }
      }
    }


    private int ProcessReadData(A.Result.CM15ResultOfReadData data, Nodes.RecloserNode recloser, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
    {
      // Raw saving skips the CM15 last system state.
      if (SaveRawResponse && !(recloser.Series == eDevSeries.CM15 && data.Wko != null && data.Wko == eWellknownObjects.LastSysState))
        SaveRawResponse_internal(data, recloser);

      var logCount = 0;

      // Special responses (identification, info, customer sets, hardware info, statistics,
      // password) are handled first; all others must carry an object to be parsed and stored.
      if (data.SpecialType == A.eCM15RequestSpecialType.IdentParts)
      {
        if (data.Data != null)
        {
          // An identification that cannot be parsed ends the session: a disconnect is queued and
          // an unsupported-model failure with the data length is logged.
          var ident = C.Structs.CM15ObjVersions.CreateIdent(data.Data);
          if (ident != null)
          {
            _identification = ident;

            // The firmware version is built from the software version and the comms settings
            // object version, and the database is saved only when it changed.
            var fwVer = C.Structs.CM15Helper.ComposeFwVer(_identification.Software_version, eWellknownObjects.CommsSettings, (int)ident.CommsStngs_ObjVer);
            if (fwVer != null)
            {
              var networkStr = fwVer.ToString();
              if (recloser.FirmwareVersion != networkStr)
              {
                recloser.FirmwareVersion = networkStr;
                recloser.FDb.Save();
              }
            }
          }
          else
          {
            EnqueueTask_Disconnect();
            if (AddConnectionFailed(recloser, new ConnErrUnsupportedIdent(data.Data.Length), A.eCM15ConnectionState.UnsupportedModel))
              logCount++;
            return logCount;
          }
        }

        // The Ident record is written even when Data was null, and then carries the previous
        // identification.
        if (AddLog(recloser, eConnLogRecTypes.Other, false, _identification, null, A.eCM15InfoType.Ident))
          logCount++;
      }
      else if (data.SpecialType == A.eCM15RequestSpecialType.Nfo)
      {
        var ssCnt = -1;
        // Only a single-byte answer counts; otherwise the logged value is -1. Example: a byte 2
        // while SubFunctionality is 1 stores 2 and saves; 0 or an equal value changes nothing.
        if (data.Data != null && data.Data.Length == 1)
        {
          ssCnt = data.Data[0];
          if (ssCnt > 0 && !(recloser.SubFunctionality == ssCnt))
          {
            recloser.SubFunctionality = ssCnt;
            recloser.FDb.Save();
          }
        }

        if (AddLog(recloser, eConnLogRecTypes.Other, false, ssCnt, null, A.eCM15InfoType.Nfo))
          logCount++;
      }
      else if (data.SpecialType == A.eCM15RequestSpecialType.CustSets)
      {
        if (AddLog(recloser, eConnLogRecTypes.Other, false, data, null, A.eCM15InfoType.CustSets))
          logCount++;
      }
      else if (data.SpecialType == A.eCM15RequestSpecialType.HwInfos)
      {
        var hwInfos = C.CM15HwInfos.Create(data.GetDataDict());
        recloser.HwInfos = hwInfos;

        if (AddLog(recloser, eConnLogRecTypes.Other, false, hwInfos, null, A.eCM15InfoType.HwInfos))
          logCount++;
      }
      else if (data.SpecialType == A.eCM15RequestSpecialType.SysStats)
      {
        // Statistics responses are dropped without a log record.
        return 0;
      }
      else if (data.SpecialType == A.eCM15RequestSpecialType.Password)
      {
        var td = (A.Result.CM15ResultOfReadPassword)data;

        // A changed password resets the checked flag.
        if (_energyMeterPassword != td.Password)
        {
          _energyMeterPassword = td.Password;
          IsEnergyMeterPasswordChecked = false;
        }

        recloser.EnergyMeterPassword = td.Password;

        if (AddLog(recloser, eConnLogRecTypes.Other, false, td.Password, null, A.eCM15InfoType.Password))
          logCount++;
      }
      else
      {
        if (data.Wko != null)
        {
          var fileVer = -1;
          // Without identification the journal parsers get file version -1.
          if (_identification != null && data.Wko != null)
            fileVer = _identification.Get(data.Wko.Value);

          T.CM15Task task = null;
          if (data.RequestId != null)
          {
            lock (lockTasks)
              task = SentTasks.Select(o => (T.CM15Task)o).FirstOrDefault(o => o.RequestId == data.RequestId);
          }

          // Type 0 is used while the real recloser type is unknown.
          var curRCType = (RealRCType != null) ? (C.Structs.eCM15RecloserType)RealRCType : 0;


          switch ((eWellknownObjects)data.Wko)
          {
            case eWellknownObjects.SystemState:
              var firstResponse = _sysStateReceiveTime == null;
              _sysStateReceiveTime = DateTime.Now;

              C.CM15SysState sysStateObj = null;
              try
              {
                sysStateObj = C.CM15SysState.Create(data.Data, RealRCType != null ? (int)RealRCType : 0, recloser.SubFunctionality);
              }
              catch (Exception)
              {
                // Only a parse failure on the first response marks system state unsupported; the
                // session is still set connected, and the log records the data length and, for
                // more than 8 bytes, the 32-bit value at byte offset 4. A failure on a later
                // response leaves sysStateObj null, which SaveData and OnSysStateRecivied accept.
                if (firstResponse)
                {
                  _isSysStateUnsupported = true;

                  var unknownResponseLength = 0;
                  var unknownResponseDataIndex = -1;

                  if (data.Data != null)
                  {
                    unknownResponseLength = data.Data.Length;
                    if (unknownResponseLength > 8)
                      unknownResponseDataIndex = (int)System.BitConverter.ToUInt32(data.Data, 4);
                  }

                  SetConnected(recloser);

                  if (AddLog(recloser, eConnLogRecTypes.Connected, true, new ConnErrUnsupportedSysState(unknownResponseDataIndex, unknownResponseLength), eWellknownObjects.SystemState))
                    logCount++;
                  return logCount;
                }
              }

              // Responses after the unsupported mark are dropped with 0.
              if (!_isSysStateUnsupported)
              {
                SaveData<C.CM15SysState>(sysStateObj, data, recloser, (eWellknownObjects)data.Wko, worker, meta, lang, devMode, buildType);

                if (firstResponse)
                  SetConnected(recloser);

                OnSysStateRecivied(sysStateObj, recloser, lang, buildType);

                // Reading all logs on connect happens once, on the first system state.
                if (firstResponse && LoadLogsOnConnect)
                {
                  LoadLogsOnConnect = false;
                  EnqueueTask_ReadAllLogs(recloser, lang, devMode);
                }
              }
              else
                return 0;

              break;

            // Journal cases add the number of stored records, not log records, to the count.
            case eWellknownObjects.ChangeLog: logCount += SaveJournal(new C.Logs.CM15ChangeLog(data.Data, fileVer), recloser, task); break;
            case eWellknownObjects.CommsLog: logCount += SaveJournal(new C.Logs.CM15CommsLog(data.Data, fileVer), recloser, task); break;
            case eWellknownObjects.MalfunctionLogCmdAck: logCount += SaveJournal(new C.Logs.CM15MalfunctionLog(data.Data, fileVer), recloser, task); break;
            case eWellknownObjects.LoadProfileCmdAck: logCount += SaveJournal(new C.Logs.CM15LoadProfile(data.Data, fileVer), recloser, task); break;
            case eWellknownObjects.FaultProfileCmdAck: logCount += SaveJournal(new C.Logs.CM15FaultProfile(data.Data, fileVer), recloser, task); break;
            case eWellknownObjects.EventLogCmdAck: logCount += SaveJournal(new C.Logs.CM15EventLog(data.Data, fileVer), recloser, task); break;
            case eWellknownObjects.EnergyMeterLog: logCount += SaveJournal(new C.Logs.CM15EnergyMeterLog(data.Data, fileVer), recloser, task); break;
            case eWellknownObjects.EnergyMeterEventLog: logCount += SaveJournal(new C.Logs.CM15EnergyMeterEventLog(data.Data, fileVer), recloser, task); break;
            case eWellknownObjects.EnergyMeterChangeLog: logCount += SaveJournal(new C.Logs.CM15EnergyMeterChangeLog(data.Data, fileVer), recloser, task); break;
            case eWellknownObjects.EnergyMeterMonthlyLog: logCount += SaveJournal(new C.Logs.CM15EnergyMeterMonthlyLog(data.Data, fileVer), recloser, task); break;

            case eWellknownObjects.OscLogCmdAck:
              // An empty oscillogram answer stores nothing but still raises the Disk data event.
              if (Helper.IsNotEmpty(data.Data))
                logCount += SaveJournal(new C.Logs.CM15OscLog(data.Data, fileVer), recloser, task);
              else
                recloser.RaiseDataReceive(eWellknownObjects.OscLogCmdAck, eCMSettingsKinds.Disk);
              break;

            case eWellknownObjects.Ctrl1Settings:
              C.Settings.CM15SystemSettings settingsSys = C.Settings.CM15SystemSettings.Create(data.Data, meta, curRCType, recloser.SubFunctionality);
              SaveData<C.Settings.CM15SystemSettings>(settingsSys, data, recloser, (eWellknownObjects)data.Wko, worker, meta, lang, devMode, buildType);
              break;

            case eWellknownObjects.Ctrl2Settings:
              C.Settings.CM15ProtSettings settingsProt = C.Settings.CM15ProtSettings.Create(data.Data, meta, curRCType, recloser.SubFunctionality);
              SaveData<C.Settings.CM15ProtSettings>(settingsProt, data, recloser, (eWellknownObjects)data.Wko, worker, meta, lang, devMode, buildType);
              break;

            case eWellknownObjects.CommsSettings:
              var dataT = (A.Result.CM15ResultOfReadCommsStngs)data;
              var identCommsStngsVer = _identification != null ? (int?)_identification.CommsStngs_ObjVer : null;

              // The IEC points are keyed by comms object version: below 8 gives IEC104, otherwise
              // IEC104_V7. With no identification the version is null, null < 8 is false, and
              // IEC104_V7 is used.
              var pointsData = new Dictionary<C.Settings.eCM15ScadaProtocol, byte[]>()
              {
                {C.Settings.eCM15ScadaProtocol.Modbus, dataT.Points_Modbus   },
                {C.Settings.eCM15ScadaProtocol.DNP3  , dataT.Points_DNP3     },
                {identCommsStngsVer < 8 ?  C.Settings.eCM15ScadaProtocol.IEC104 : C.Settings.eCM15ScadaProtocol.IEC104_V7 , dataT.Points_IEC      }
              };

              C.Settings.CM15CommsSettings settingsComms = C.Settings.CM15CommsSettings.Create(dataT.General, pointsData, meta, curRCType, recloser.SubFunctionality);
              SaveData<C.Settings.CM15CommsSettings>(settingsComms, data, recloser, (eWellknownObjects)data.Wko, worker, meta, lang, devMode, buildType);
              break;

            case eWellknownObjects.EnergyMeterSettings:
              C.Settings.CM15EnergyMeterSettings settingsEnMeter = null;

              // Meter settings may arrive as a multi-part result with tariff schedules or as plain
              // data without them.
              if (data is A.Result.CM15ResultOfReadMeterStngs)
              {
                var td = (A.Result.CM15ResultOfReadMeterStngs)data;
                settingsEnMeter = C.Settings.CM15EnergyMeterSettings.Create(td.General, meta, curRCType, recloser.SubFunctionality, td.PassiveTariffSchedule, td.ActiveTariffSchedule);
              }
              else
                settingsEnMeter = C.Settings.CM15EnergyMeterSettings.Create(data.Data, meta, curRCType, recloser.SubFunctionality, null, null);

              SaveData<C.Settings.CM15EnergyMeterSettings>(settingsEnMeter, data, recloser, (eWellknownObjects)data.Wko, worker, meta, lang, devMode, buildType);
              break;

            case eWellknownObjects.FirmwareSettings:

              C.Structs.Settings.UDDG.CM15UddgSettings settingsUDDG = C.Structs.Settings.UDDG.CM15UddgSettings.Create(data.Data, curRCType);

              SaveData<C.Structs.Settings.UDDG.CM15UddgSettings>(settingsUDDG, data, recloser, (eWellknownObjects)data.Wko, worker, meta, lang, devMode, buildType);
              break;

            default:
              // Objects without a parser here throw.
              throw new Exception(Helper.Fill(OBDETO.Localization.TP.CM15.CM15Session.PARSING_RESPONSE_IS_NOT_IMPLEMENTED_S, data));
          }
        }
        else
          return 0;
      }

      if (data.Wko != null)
      {
        // A false from AddLog makes the method return 0, dropping counts gathered above; journals
        // are logged as DataDownloaded, other objects as Other.
        if (recloser.GetJournalWKOs().Contains((eWellknownObjects)data.Wko))
        {
          if (!AddLog(recloser, eConnLogRecTypes.DataDownloaded, false, data, (eWellknownObjects)data.Wko))
            return 0;

        }
        else
        {
          if (!AddLog(recloser, eConnLogRecTypes.Other, false, data, (eWellknownObjects)data.Wko))
            return 0;
        }

        logCount++;
      }

      return logCount;
    }

    /// <summary>
    /// Updates a firmware-upload task's percentage or error text from a progress result and logs
    /// one step record. Tasks in states other than InProgress, Finished or Failed are not logged.
    /// </summary>
    private int ProcessFwUploadStateChanged(CMTask task, A.Result.CM15ResultOfRequestState reqState, Nodes.RecloserNode recloser, Metabase meta, eLangs lang)
    {
      var logCount = 0;

      if (reqState == null || task == null)
        return logCount;

      var li = new CM15FwUploadStepProgress(reqState);

      if (task.State == eCMTaskState.InProgress)
      {
        task.PercentComplete = reqState.Percent;
        if (AddLog(recloser, task, li))
          logCount++;
      }

      else if (task.State == eCMTaskState.Finished)
      {
        // Finished uploads always show 100 percent, whatever the last result reported.
        task.PercentComplete = 100;
        if (AddLog(recloser, task, li))
          logCount++;
      }

      else if (task.State == eCMTaskState.Failed)
      {
        task.ErrorInfo = ConnLogHelper.GetErrorMessage(DevSeries, task.ErrorHid, task.ConnType, meta, lang);

        if (AddLog(recloser, task, li))
          logCount++;
      }

      return logCount;
    }

    /// <summary>
    /// One pass of the session loop: it drains connector results, checks for a lost link while
    /// connecting, polls system state and sends queued tasks. It returns the total count of log
    /// records and stored journal records.
    /// </summary>
    public int Dispatch(Nodes.RecloserNode recloser, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
    {
      var logCount = 0;
      var nlist = _connector.GetResults();

      if (nlist != null)
      {
        foreach (var n in nlist)
        {
          // Task results are checked before and apart from the else chain, so a result that is
          // also one of the kinds below gets both treatments. A plain task result passes the final
          // type check without error.
          if (n is A.Result.CM15ResultOfTask)
            logCount += ActualizeTaskState((A.Result.CM15ResultOfTask)n, recloser, meta, lang);

          if (n is A.Result.CM15ResultOfConnectionState)
          {
            logCount += ProcessConnectionStateNotify((A.Result.CM15ResultOfConnectionState)n, recloser, meta, lang);
          }
          else if (n is A.Result.CM15ResultOfReadData)
          {
            logCount += ProcessReadData((A.Result.CM15ResultOfReadData)n, recloser, worker, meta, lang, devMode, buildType);
          }
          else if (n is A.Result.CM15ResultOfRequestState)
          {
            var data = (A.Result.CM15ResultOfRequestState)n;

            T.CM15Task task = null;
            lock (lockTasks)
              task = SentTasks.Select(o => (T.CM15Task)o).FirstOrDefault(o => o.RequestId == data.RequestId);

            if (task != null)
            {
              // The first progress result moves a sent task to InProgress and, for firmware
              // updates, sets the session flag.
              if (task.State == eCMTaskState.Sent)
              {
                task.State = eCMTaskState.InProgress;
                if (task.TaskType == eCMTaskTypes.UpdateFirmware)
                  FirmwareUpdateInprogress = true;
              }

              if (task.State == eCMTaskState.InProgress)
              {
                CmdBlockDto cmdBlock = null;
                cmdBlock = recloser.CmdBlocks.FirstOrDefault(o => o.TaskId == task.Id && o.Loading);

                if (cmdBlock != null)
                {
                  if (cmdBlock is ISettingsCmdBlock)
                  {
                    var scb = cmdBlock as ISettingsCmdBlock;
                    // The arrow shows direction: after the percent for a write and before it for a
                    // read.
                    if (task.TaskType == eCMTaskTypes.WriteSettings)
                      scb.Info = Helper.Fill("{0}% ⇛", data.Percent);
                    else
                      scb.Info = Helper.Fill("⇚ {0}%", data.Percent);
                    logCount++;
                  }
                  else if (cmdBlock is ILogCmdBlock)
                  {
                    var lcb = cmdBlock as ILogCmdBlock;
                    lcb.Info = Helper.Fill("{0}%", data.Percent);
                    logCount++;
                  }
                }
              }

              if (task.TaskType == eCMTaskTypes.UpdateFirmware)
              {
                logCount += ProcessFwUploadStateChanged(task, data, recloser, meta, lang);
              }
            }

          }
          else if (!(n is A.Result.CM15ResultOfTask))
            throw new Exception(Helper.Fill("Unknown result type:{0}", n.ToString()));

        }
      }
      else
      {
        // With no results while still connecting, a connector that is not connected ends the
        // session. When a comms restart or firmware update is underway, this is logged as a plain
        // disconnect; otherwise it is logged as a lost connection.
        if (State == eSessionState.Connecting && !_connector.IsConnected())
        {
          SetDisconnected(recloser);

          var isCommReset = false;
          var fwUpdateInProgress = false;
          lock (lockTasks)
          {
            isCommReset = SentTasks.Any(o => o.TaskType == eCMTaskTypes.PerformCMSysFunction && o.CmdAlias == "RestartComms");
            fwUpdateInProgress = SentTasks.Any(o => o.TaskType == eCMTaskTypes.UpdateFirmware);
          }

          if (FirmwareUpdateInprogress || fwUpdateInProgress || isCommReset)
          {
            if (AddLog(recloser, eConnLogRecTypes.Disconnected))
              logCount++;
          }
          else
          if (AddConnectionFailed(recloser, null, A.eCM15ConnectionState.Lost))
            logCount++;

          return logCount;
        }
      }

      if (_identification != null)
      {
        // System state is only polled after identification, outside firmware updates and while it
        // is supported.
        if (_sysStateRequest == null || DateTime.Now.Subtract(_sysStateRequest.KeepAliveTime) > TimeSpan.FromSeconds(SysStateSendIntervalSec))
        {
          if (!FirmwareUpdateInprogress && !_isSysStateUnsupported)
            _sysStateRequest = _connector.SendReadSysStatusTask(DeviceId);
        }
      }

      // Tasks are sent after results are processed, so state changes from this pass already apply
      // to them.
      logCount += DispatchAssignedTasks(recloser, worker, meta, lang);

      return logCount;
    }

    /// <summary>
    /// Rebuilds the setting counts of one settings object. A missing data table ends it silently,
    /// and any exception is turned into a failure progress message instead of propagating.
    /// </summary>
    private static void RecalcCMCounts(Nodes.RecloserNode recloser, eWellknownObjects wko, ICMSettings current, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
    {
      try
      {
        List<Base.vCMInfo> cmInfo = new List<Base.vCMInfo>();
        RecloserHelper.AddInfo(cmInfo, recloser, current, null);

        var dt = DTFactory.Create(recloser.Series, wko, cmInfo, meta, devMode, buildType, Base.eStngsEditMode.Recloser, null);
        if (dt == null)
          return;

        ReportProgress(worker, OBDETO.Localization.T.ActualizeCounts.Get(lang), "#1");
        dt.Create(lang);
        dt.ActualizeCMSettingCounts();
        ReportProgress(worker, OBDETO.Localization.T.ActualizeCounts.Get(lang), OBDETO.Localization.T.S35.Get(lang));
      }
      catch (Exception)
      {
        ReportProgress(worker, OBDETO.Localization.T.ActualizeCounts.Get(lang), OBDETO.Localization.T.S34.Get(lang));
      }
    }
    #endregion

    #region helpers
    /// <summary>
    /// Automatic log reading is off for every log type in this session.
    /// </summary>
    public override bool IsLogAutoRead(eWellknownObjects type)
    {
      return false;
    }
    #endregion

    #region IDisposable
    /// <summary>
    /// Calling Dispose a second time fails, because the connector is already null.
    /// </summary>
    public void Dispose()
    {
      _connector.Dispose();
      _connector = null;
    }
    #endregion
  }
}
