/*
 * Tracks a firmware upload by replaying connection-log records from a CMSession. WaitForCompletion
 * polls the session queue and hands each record to Dispatch, which updates a list of steps and
 * decides the overall outcome. Subclasses interpret firmware-upgrade records, name steps and
 * decide which steps are required, reporting progress through SetStepState and SetPercentComplete.
 * Success or Failure is set on an error record or the finish record. Failure is raised as an
 * exception inside SetMainState and propagates out of WaitForCompletion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using OBDETO.Automation.Exceptions;
using OBDETO.Data;
using OBDETO.Localization;
namespace OBDETO.Automation
{
  abstract class FwUploadProgressBase
  {
    #region Constructor

    protected FwUploadProgressBase(CMSession sess, AllDevices.FwVerPair[] fwsToUpload, 
                                   Logger logger, MellaVan.Data.Metabase meta, CYDENOR.Common.eLangs lang,
                                   ReportFirmwareUpdateProgressDelegate reportProgress)
    {
      _session       = sess;      
      _logger        = logger;
      Meta           = meta;
      Lang           = lang;
      _steps         = new List<FwUploadStep>();
      _percent       = 0;
      _mainState     = eCMTaskState.Undefined;
      // Assigned through the property so the firmware list is logged at construction; this relies
      // on _logger being set above.
      FWsToUpload    = fwsToUpload;
      _reportProgress = reportProgress;
    }

    #endregion Constructor

    #region Protected

    protected Data.ConnectionLog.ConnLogRec FailedConnLogRec { get; set; }

    #endregion Protected

    #region Private

    /// <summary>
    /// Closes every step still pending (default, Undefined, InProgress or Queued) with the given
    /// time and state; steps already closed keep theirs. Closing as Success also forces the step to
    /// 100 percent.
    /// </summary>
    private void FinalizeIncompletedSteps(DateTime time, eCMTaskState state)
    {
      foreach (var step in _steps)
        if (step.State == default(eCMTaskState) ||
            step.State == eCMTaskState.Undefined ||
            step.State == eCMTaskState.InProgress ||
            step.State == eCMTaskState.Queued)
        {
          step.MDate = time;
          step.State = state;
          if (state == eCMTaskState.Success)
            step.Percent = 100;
        }
    }

    /// <summary>
    /// The first record fixes the start time used for elapsed text, and each step still in progress
    /// gets its modification time bumped. CMTask records update steps, error records fail the
    /// upload, and the finish record succeeds only if the subclass reports all required steps
    /// completed.
    /// </summary>
    private void Dispatch(Data.ConnectionLog.ConnLogRec connLogRec)
    {
      if (_startTime == DateTime.MinValue)
        _startTime = connLogRec.Time;
      foreach (FwUploadStep stp in _steps)
      {
        if (stp.State == eCMTaskState.InProgress)
          stp.MDate = connLogRec.Time;
      }
      if (connLogRec.RecType == Data.ConnectionLog.eConnLogRecTypes.CMTask)
      {
        var cmtaskRec = connLogRec as Data.ConnectionLog.ConnLogCMTaskRec;
        if (cmtaskRec == null)
          return;
        string name = GetConnLogRecMessage(cmtaskRec);
        FwUploadStep firstOrDefault;
        if (cmtaskRec.TaskType == eCMTaskTypes.UpgradeFirmware)
          DispatchUpgradeFirmwareConnLogRec(cmtaskRec);
        else if (cmtaskRec.TaskType == eCMTaskTypes.ReadFirmwareVersion)
        {
          // в момент чтения версии ничего не делаем.
        }
        else if (cmtaskRec.TaskType == eCMTaskTypes.UpgradeSoftware || 
                 cmtaskRec.TaskType == eCMTaskTypes.ReadMechFirmwareVersion ||
                 cmtaskRec.TaskType == eCMTaskTypes.ReadSoftwareVersion)
        {
          // Software and version steps are keyed by the record's well-known object, so a repeated
          // record for the same object updates that step instead of adding a duplicate.
          firstOrDefault = _steps.FirstOrDefault(o => o.Operation.Equals(cmtaskRec.Wko));
          if (firstOrDefault == null)
          {
            _steps.Add(new FwUploadStep(cmtaskRec.Wko, name,
                                        cmtaskRec.Time, cmtaskRec.TaskState));
          }
          else
          {
            firstOrDefault.State = cmtaskRec.TaskState;
            firstOrDefault.Name = name;
            firstOrDefault.MDate = cmtaskRec.Time;
          }
        }
      }
      else if (connLogRec.RecType == Data.ConnectionLog.eConnLogRecTypes.ErrorCommon)
      {
        // After completion, later error or finish records are ignored; otherwise the record is
        // kept as the failure reason before SetMainState throws.
        if (!IsComplete)
        {
          FailedConnLogRec = connLogRec;
          SetMainState(Data.eCMTaskState.Failure, connLogRec.Time);
        }
      }
      else if (connLogRec.RecType == Data.ConnectionLog.eConnLogRecTypes.FinishCommonTask)
      {
        if (!IsComplete)
        {
          if (IsRequiredStepsCompleted())
          {
            SetMainState(Data.eCMTaskState.Success, connLogRec.Time);
          }
          else
          {
            FailedConnLogRec = connLogRec;
            SetMainState(Data.eCMTaskState.Failure, connLogRec.Time);
          }
        }
      }
    }

    protected abstract void DispatchUpgradeFirmwareConnLogRec(Data.ConnectionLog.ConnLogCMTaskRec rec);

    protected abstract string GetStepName(Enum operation);

    protected string GetConnLogRecMessage(Data.ConnectionLog.ConnLogRec rec)
    {
      return OBDETO.AllDevices.ConnLogHelper.GetMessage(_session.DevSeries, rec, Meta, Lang, false);
    }

    protected abstract bool IsRequiredStepsCompleted();

    /// <summary>
    /// A step that never appeared counts as not successful.
    /// </summary>
    protected bool IsStepSuccess(Enum operation)
    {      
      FwUploadStep step = _steps.FirstOrDefault(o => o.Operation.Equals(operation));
      if (step == null)
        return false;
      return step.State == eCMTaskState.Success;
    }

    #endregion private

    #region Public

    /// <summary>
    /// Returns once the main state is Success; Failure surfaces as the exception thrown by
    /// SetMainState during Dispatch. Each 100 ms pass dispatches at most one record, and the
    /// elapsed wall-clock time is checked after it. For example, with a 5-minute timeout, the first
    /// pass past 5 minutes throws TimeoutExpiredException even if records are still queued.
    /// </summary>
    public void WaitForCompletion(TimeSpan timeout)
    {
      var startTime = DateTime.Now;
      while (true)
      {
        if (IsComplete)
          return;
        var rec = _session.DequeueConnLog();
        if (rec != null)
        {
          Dispatch(rec);
        }
        if (DateTime.Now.Subtract(startTime) > timeout)
          throw new TimeoutExpiredException(CYDENOR.Common.Helper.Fill(T.Firmware_update_timeout_0_expired.Get(Lang, false), timeout), timeout);
        Thread.Sleep(100);
      }
    }

    #endregion Public

    #region Protected properties

    protected readonly CYDENOR.Common.eLangs    Lang;
    protected readonly MellaVan.Data.Metabase Meta;

    /// <summary>
    /// Undefined and InProgress keep the wait loop running.
    /// </summary>
    protected bool IsComplete
    {
      get { return 
             CYDENOR.Common.Helper.In(_mainState, new []{eCMTaskState.Success, eCMTaskState.Failure}); }
    }

    protected AllDevices.FwVerPair[] FWsToUpload
    {
      get { return _FWsToUpload; }
      set
      {
        // Setting the same array reference again neither reassigns nor logs; null is stored but
        // not logged.
        if (_FWsToUpload == value) return;

        _FWsToUpload = value;
        if(value != null)
        _logger.InternalInfoWithoutTime(CYDENOR.Common.Helper.Fill("Will be updated: {0}{1}",
                                        Environment.NewLine, FWsToString(value)));
      }
    }

    #endregion Protected properties

    #region Public properties

    public int Percent
    {
      get { return _percent; }
    }

    #endregion Public properties

    #region Private
    
    /// <summary>
    /// The longest type name, current version and new version set the column widths. For example,
    /// widths 4, 5 and 5 give the format " {0,4}  {1,5} -&gt; {2,-5}", with type and current
    /// version right-aligned and the new version left-aligned. The doubled braces survive the first
    /// Fill as format placeholders.
    /// </summary>
    private string FWsToString(AllDevices.FwVerPair[] fws)
    {
      var sb = new StringBuilder();
      int maxNameLength = 0;
      int maxCurrentLength = 0;
      int maxNewLength = 0;
      foreach (var fw in fws)
      {
        maxNameLength = Math.Max(maxNameLength, fw.Type.ToString().Length);
        maxCurrentLength = Math.Max(maxCurrentLength, (fw.Current ?? "").Length);
        maxNewLength = Math.Max(maxNewLength, (fw.New ?? "").Length);
      }
      var firmwareString = CYDENOR.Common.Helper.Fill(" {{0,{0}}}  {{1,{1}}} -> {{2,-{2}}}",
                                                  maxNameLength, maxCurrentLength,
                                                  maxNewLength);
      foreach (var fw in fws)
      {
        sb.AppendFormat(firmwareString, fw.Type, fw.Current, fw.New);
        sb.AppendLine();
      }
      return sb.ToString();
    }
    #endregion Private
    
    #region Protected

    /// <summary>
    /// Only a changed value is stored and reported to the callback, with a null message.
    /// </summary>
    protected void SetPercentComplete(int value, DateTime time)
    {
      if (_percent == value)
        return;

      _percent = value;
      if (_reportProgress != null)
      {
        _reportProgress(value, null);
      }
    }

    /// <summary>
    /// The first report for an operation closes every pending step as Success, then appends and
    /// logs the new step. Later reports update and log only when percent or state changed, so
    /// repeated identical progress stays silent.
    /// </summary>
    protected void SetStepState(Enum operation, DateTime time, eCMTaskState state, int percent)
    {
      FwUploadStep step = _steps.FirstOrDefault(o => o.Operation.Equals(operation));
      if (step == null)
      {
        FinalizeIncompletedSteps(time, eCMTaskState.Success);
        string details = GetStepName(operation);
        step = new FwUploadStep(operation, details, time, state)
               {
                 Percent = percent,
               };
        _steps.Add(step);
        LogStep(step, time);
        return;
      }
      if (step.Percent != percent || !step.State.Equals(state))
      {
        step.MDate = time;
        step.State = state;
        step.Percent = percent;
        LogStep(step, time);
      }
    }

    /// <summary>
    /// Repeated values are ignored. Success closes pending steps, forces 100 percent and reports
    /// the success message. Failure closes pending steps as failed, logs the reason and throws,
    /// leaving _mainState at Failure so IsComplete stays true.
    /// </summary>
    protected void SetMainState(eCMTaskState value, DateTime time)
    {
      if (_mainState == value)
        return;
      _mainState = value;
      switch (value)
      {
        case eCMTaskState.Undefined:
        case eCMTaskState.InProgress:
          break;
        case eCMTaskState.Success:
          {
            FinalizeIncompletedSteps(time, eCMTaskState.Success);
            _percent = 100;
            string message = T.Firmware_update_success.Get(Lang, false);
            _logger.InternalInfo(message);
            if (_reportProgress != null)
              _reportProgress(_percent, message);
            break;
          }
        case eCMTaskState.Failure:
          {
            FinalizeIncompletedSteps(time, eCMTaskState.Failure);
            string reason = GetFailedReasonText();
            string message = CYDENOR.Common.Helper.Fill("{0}: {1}",
                                                    T.Firmware_update_failed.Get(Lang, false),
                                                    reason);
            _logger.InternalError(message);
            throw new Exception(message);
          }
      }
    }

    protected virtual string GetFailedReasonText()
    {
      if (FailedConnLogRec != null)
        return GetConnLogRecMessage(FailedConnLogRec);
      return null;
    }

    #endregion Protected

    /// <summary>
    /// Only the minutes and seconds components are shown, so 1 h 2 min 5 s prints as 02:05.
    /// </summary>
    static string TimeSpanToString(TimeSpan ts)
    {
      return CYDENOR.Common.Helper.Fill("{0:D2}:{1:D2}", ts.Minutes, ts.Seconds);
    }

    string GetTotalElapsedText(DateTime time)
    {
      return TimeSpanToString(time.Subtract(_startTime));
    }

    /// <summary>
    /// Without a session, the line is prefixed with the overall percent padded to three characters.
    /// A step with a positive percent appends its own percentage. The callback receives the overall
    /// percent, not the step's.
    /// </summary>
    void LogStep(FwUploadStep step, DateTime time)
    {
      string str = "";
      if (_session == null)
        str += CYDENOR.Common.Helper.Fill("{0,3}% - {1}", _percent, step.Name);
      else
        str += CYDENOR.Common.Helper.Fill(" {0}", step.Name);
      if (step.Percent > 0)
        str += str = CYDENOR.Common.Helper.Fill(" {0}%", step.Percent);
      _logger.InternalInfo(str);
      if (_reportProgress != null)
      {
        _reportProgress(_percent, str);
      }
    }

    readonly CMSession                          _session;
    readonly Logger                             _logger;
    readonly List<FwUploadStep>                 _steps;
    readonly ReportFirmwareUpdateProgressDelegate _reportProgress;
    /// <summary>
    /// Stays DateTime.MinValue until the first dispatched record sets it.
    /// </summary>
    DateTime                                     _startTime;
    eCMTaskState                                 _mainState;
    int                                          _percent;
    AllDevices.FwVerPair[]                       _FWsToUpload;
  }
}
