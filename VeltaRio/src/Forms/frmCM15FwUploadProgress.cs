/*
 * Shows the progress of a CM15 firmware upload from connection log records. In connected mode the
 * records come from a session queue that the timer drains one per tick; in log mode a background
 * worker replays a saved log and sleeps between records to keep their original spacing. Every
 * record passes through DispatchConnLogRec, which updates the current step text, the step list
 * bound to the grid, the overall percent and the task state, and RefreshTimes then updates the
 * elapsed times. SetTaskState swaps the layout to the final message on Finished or Aborted, and
 * the form can only close in a final state or after a cancel request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.CM15;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Localization;
using OBDETO.UI;
using VeltaRio.UIS;
using MellaVan.Data;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;

namespace VeltaRio.Forms
{
    public partial class frmCM15FwUploadProgress : Form
    {
        #region Const & Var

        /// <summary>
        /// Set only by the connected constructor; a non-null value selects live mode in frm_Load
        /// and timer1_Tick.
        /// </summary>
        readonly CM15Session Session;
        /// <summary>
        /// Set only by the log constructor and read by the worker in wrkConnLogReader_DoWork.
        /// </summary>
        readonly string LogPath;
        /// <summary>
        /// Divisor for replay delays: 1 keeps the logged gaps, 4 replays an 8 s gap in 2 s, and 0
        /// replaces every gap with a fixed 200 ms.
        /// </summary>
        readonly int TimeMultiplier;
        readonly eLangs Lang;
        readonly Metabase Meta;

        /// <summary>
        /// Wall clock minus StartTime at the moment StartTime was set, so Now minus this delta
        /// gives the current time on the record timeline. Example: StartTime 10:00:00 taken from a
        /// log at 15:30:00 gives a delta of 5:30:00; ten seconds later the derived time is
        /// 10:00:10, shown as 00:10.
        /// </summary>
        TimeSpan _startTime_x_now_Delta;
        DateTime _startTime;

        /// <summary>
        /// Внутренняя переменная для хранения Percent
        /// Не изменяем напрямую, только через свойство
        /// </summary>
        int? _percent;

        /// <summary>
        /// Внутренняя переменная для хранения TaskState
        /// Не изменяем напрямую, только через свойство
        /// </summary>
        eCMTaskState? _taskState;

        /// <summary>
        /// Пользователь запросил отмену операции
        /// </summary>
        bool CancelationPending;

        /// <summary>
        /// Признак того, что FW1 \ FW2 уже инициализированы
        /// </summary>
        bool _fwsInitialized;

        /// <summary>
        /// Перестаёт таймер обновлять время. Таймер останавливается из UI потока и в обычном случае там же и запускается
        /// Но есть случай, когда мы получили сообщение, по которому программа завершается, тогда при получении очередного
        /// сообщения нужно просто остановить таймер, а не перезапустить
        /// </summary>
        bool _stopTimerDispatcher;

        /// <summary>
        /// Rows of the step grid through bsStep; a List raises no change events, so every edit is
        /// followed by bsStep.ResetBindings.
        /// </summary>
        readonly List<FwUploadStep> Steps = new List<FwUploadStep>();

        /// <summary>
        /// Момент последнего refresh'а
        /// </summary>
        DateTime _lastTimeRefreshed;

        #endregion

        #region Init

        /// <summary>
        /// Designer setup plus the initial hidden state; both data constructors chain to this one
        /// before they fill in data.
        /// </summary>
        public frmCM15FwUploadProgress()
        {
            InitializeComponent();

            gvStep.OptionsView.ShowColumnHeaders = false; // на случай, если кто-то включит через дизайнер форм

            lcgCurStepInfo.GroupBordersVisible = false;

            // Placeholder texts are cleared until the first record or timer refresh fills them.
            lTotalElapsed.Text = null;
            beCurrentStep.Text = null;

            progressStep.EditValue = 0;

            // The Cancel item's content is hidden from the start, while SetTaskState and
            // bCancel_Click still toggle bCancel.Enabled.
            lciCancel.ContentVisible = false;
            // The final message is shown only once SetTaskState reaches Finished or Aborted.
            lciFinalMessage.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Используем для случая, когда работаем в подключенном состоянии
        /// </summary>
        internal frmCM15FwUploadProgress(CM15Session sess, FwVerPair[] fwVers, Metabase meta, eLangs lang)
            : this()
        {
            Session = sess;
            // Setting StartTime to Now makes the delta nearly zero, so the timer's derived time
            // follows the wall clock.
            StartTime = DateTime.Now;
            Meta = meta;
            Lang = lang;

            // LocalizeControls writes a caption, and SetTaskState then replaces it with the header
            // text; Lang must already be set because GetHeaderText reads it.
            LoadSettings();
            LocalizeControls(lang);

            // _taskState is still null, so the change test passes and the visibility of the
            // current-step items and of Cancel is computed.
            SetTaskState(eCMTaskState.InProgress, StartTime);

            // _percent is null here, so the setter runs even for 0 and writes the progress bar and
            // the header.
            Percent = 0;

            // Versions come straight from the caller here; the log constructor passes null and
            // fills them later from the upload task parameters.
            ctrlFwVerCompare1.Init(eDevSeries.CM15, fwVers, true, lang, false);

            bsStep.DataSource = Steps;
        }

        /// <summary>
        /// Используем для случая, когда работаем в отключенном состоянии (с логом)
        /// </summary>
        internal frmCM15FwUploadProgress(string logPath, Metabase meta, eLangs lang, int timeMultiplier = 1)
            : this()
        {
            // StartTime is not set here and stays DateTime.MinValue until the worker reaches the
            // first upload task record; until then the timer skips its clock refresh.
            LogPath = logPath;
            TimeMultiplier = timeMultiplier;
            Meta = meta;
            Lang = lang;

            LoadSettings();
            LocalizeControls(lang);

            // The time argument is DateTime.MinValue here, which is harmless because the
            // InProgress case does not use it.
            SetTaskState(eCMTaskState.InProgress, StartTime);

            Percent = 0;

            ctrlFwVerCompare1.Init(eDevSeries.CM15, null, true, lang, false);

            bsStep.DataSource = Steps;
        }

        #endregion Init

        #region OnUserAbort

        /// <summary>
        /// Raised by bCancel_Click on every click, before the running-state check.
        /// </summary>
        public event EventHandler OnUserAbort;

        #endregion

        #region Helpers Properties

        /// <summary>
        /// Assigning also recomputes _startTime_x_now_Delta against the current wall clock; in log
        /// mode this happens on the worker thread.
        /// </summary>
        DateTime StartTime
        {
            get { return _startTime; }
            set
            {
                _startTime = value;
                _startTime_x_now_Delta = DateTime.Now.Subtract(value);
            }
        }

        /// <summary>
        /// Reads 0 while unset. Writes happen only on a change or on the first assignment, and they
        /// update the bar and the header, whose non-final text includes the percent.
        /// </summary>
        int Percent
        {
            get => _percent ?? 0;
            set 
            { 
                if (_percent != value || _percent == null)
                {
                    _percent = value;
                    progressStep.EditValue = value;
                    Text = GetHeaderText(this.Lang);
                }
            }
        }

        /// <summary>
        /// Read-only; every change goes through SetTaskState, which also needs a time and, for
        /// error text, an optional record.
        /// </summary>
        eCMTaskState TaskState
        {
            get => _taskState ?? eCMTaskState.Uninitialized;
        }

        /// <summary>
        /// Acts only when the state changes. Finished and Aborted switch the layout to the final
        /// message and close the open steps; every change recomputes the current-step visibility,
        /// Cancel and the header.
        /// </summary>
        void SetTaskState(eCMTaskState value, DateTime time, ConnLogRec connLogRec = null)
        {
            if (_taskState != value || _taskState == null)
            {
                _taskState = value;

                switch (value)
                {
                    case eCMTaskState.Finished:
                        // Hides the current-step group, shows the final text, scrolls to the last
                        // row, closes open upload steps as Finished at 100 % and forces the
                        // overall percent to 100.
                        lTaskMessage.Text = T.S31.Get(Lang);
                        
                        lcgCurStepInfo.Visibility = LayoutVisibility.Never;
                        lciFinalMessage.Visibility = LayoutVisibility.Always;

                        gvStep.TopRowIndex = gvStep.RowCount - 1; // scroll to end

                        FinalizeIncompletedSteps(time, eCMTaskState.Finished);
                        if (Percent != 100) Percent = 100;

                        break;

                    case eCMTaskState.Aborted:
                        string errMsg = string.Empty;
                        if (connLogRec != null)
                            errMsg = ConnLogHelper.GetMessage(eDevSeries.CM15, connLogRec, Meta, Lang);
                        lTaskMessage.Text = Helper.Fill(T.S32.Get(Lang), errMsg);

                        lcgCurStepInfo.Visibility = LayoutVisibility.Never;
                        lciFinalMessage.Visibility = LayoutVisibility.Always;

                        // Open upload steps are marked Aborted at the given time and keep their
                        // last percent.
                        FinalizeIncompletedSteps(time, eCMTaskState.Aborted);
                        gvStep.TopRowIndex = gvStep.RowCount - 1; // scroll to end

                        break;
                }

                // если состояние изменилось, то нужно соответственно и некоторые контролы поменять
                var go = Helper.In(TaskState, eCMTaskState.InProgress, eCMTaskState.OperInProgress);
                // Operation, progress and elapsed contents are visible only while InProgress or
                // OperInProgress, so they disappear in both final states.
                lciOperation.ContentVisible = lciProgress.ContentVisible = lciElapsed.ContentVisible = go;

                // Keeps Cancel disabled once a cancellation has been requested.
                bCancel.Enabled = !CancelationPending;

                // Set last because the header depends on the new state.
                Text = GetHeaderText(this.Lang);
            }
        }

        /// <summary>
        /// Stops further task-state changes from records, freezes the total elapsed label and
        /// allows the form to close.
        /// </summary>
        public bool IsFinalState
        {
            get { return Helper.In(TaskState, eCMTaskState.Aborted, eCMTaskState.Finished); }
        }

        /// <summary>
        /// Takes the first step whose Operation equals the value and returns false when no such
        /// step exists, so only an existing step in Finished state counts.
        /// </summary>
        bool IsOperationSuccess(eCM15FwUploadStep operation)
        {
            var step = Steps.FirstOrDefault(o => o.Operation.Equals(operation));
            if (step == null) return false;
            return step.State == eCMTaskState.Finished;
        }

        /// <summary>
        /// Final states fill S36 with S34 for Aborted or S35 for Finished; any other state fills
        /// S33 with the raw _percent.
        /// </summary>
        string GetHeaderText(eLangs lang)
        {
            if (IsFinalState)
            {
                var end = "";
                if (TaskState == eCMTaskState.Aborted) end = T.S34.Get(lang);
                else if (TaskState == eCMTaskState.Finished) end = T.S35.Get(lang);
                return Helper.Fill(T.S36.Get(lang), end);
            }
            else
                return Helper.Fill(T.S33.Get(lang), _percent);
        }

        /// <summary>
        /// Проверяет шаги, и если есть незавершённые шаги, то ставит им статус переданный
        /// Финализация может быть быть с состоянием Aborted или Finished т.к. если мы прерываем задачу
        /// то нам лучше всё же зафиксировать, что такой то шаг выполнен
        /// </summary>
        /// <param name="time"></param>
        void FinalizeIncompletedSteps(DateTime time, eCMTaskState state)
        {
            // Only steps keyed by eCM15FwUploadStep are closed; steps added for opening, config or
            // finish tasks keep their state.
            foreach (var o in Steps)
            {
                if (o.Operation is eCM15FwUploadStep)
                {
                    if (Helper.In(o.State, eCMTaskState.Uninitialized, eCMTaskState.InProgress, eCMTaskState.WillStart, eCMTaskState.OperInProgress))
                    {
                        o.MDate = time;
                        o.State = state;
                        if (state == eCMTaskState.Finished) o.Percent = 100;
                    }
                }
            }
        }

        #endregion Helpers

        #region ConnLog dispatcher

        /// <summary>
        /// Every record first shows its generic message. Upload task records update the upload
        /// steps and the overall state, other listed task records update their own step rows, and
        /// device open results decide the end state.
        /// </summary>
        void DispatchConnLogRec(ConnLogRec connLogRec)
        {
            if (connLogRec == null) return;

            var msg = ConnLogHelper.GetMessage(eDevSeries.CM15, connLogRec, Meta, Lang);
            beCurrentStep.Text = msg;
                
            if (connLogRec.RecType == eConnLogRecTypes.CMTask)
            {
                var cmtaskRec = connLogRec as ConnLogCMTaskRec;
                // A CMTask record that is not a ConnLogCMTaskRec only changes the displayed text.
                if (cmtaskRec == null) return;
                
                if (cmtaskRec.TaskType == eCMTaskTypes.CM15_FwUpload_Task)
                {
                    if (!Helper.IsEmpty(connLogRec.SerializedDetails))
                    {
                        CM15FwUploadStepProgress info = null;
                        try
                        {
                            // A deserialization failure is swallowed, which leaves info null so
                            // the record is handled as a plain task record.
                            info = Helper.DeserializeFromString<CM15FwUploadStepProgress>(connLogRec.SerializedDetails);
                        }
                        catch (Exception)
                        {
                            // nothing
                        }

                        //
                        // info != null если это было событие для этапа загрузки прошивки
                        //
                        if (info != null)
                        {
                            // The metabase name of the step replaces the generic message on both
                            // the label and a newly added row.
                            msg = Meta.GetSysEnumName<eCM15FwUploadStep>(eDevSeries.CM15, eSysEnums.eCM15FwUploadStep, (int)info.Step, Lang);
                            beCurrentStep.Text = msg;

                            var step = Steps.FirstOrDefault(o => o.Operation.Equals(info.Step));
                            if (step == null)
                            {
                                // A step seen for the first time means the earlier upload steps
                                // have ended, so the ones still open are closed as Finished at
                                // this record's time.
                                FinalizeIncompletedSteps(info.Time, eCMTaskState.Finished); // первая попавшаяся запись - предыдущая завершена
                                // добавляем шаг, даже если мы видим это событие первый раз и вообще его закрыть не удастся
                                step = new FwUploadStep(info.Step, msg, info.Time, eCMTaskState.OperInProgress);
                                Steps.Add(step);
                                // Moves the binding position to the new row.
                                bsStep.MoveLast();
                            }
                            // New and existing rows both take state, time and percent from the
                            // record, so the OperInProgress passed to the constructor is
                            // overwritten at once.
                            step.State = info.State;
                            step.MDate = info.Time;
                            step.Percent = info.Percent;

                            bsStep.ResetBindings(false);

                            // A step error aborts the task; IsFinalState then becomes true, so the
                            // overall percent and state below are skipped.
                            if (info.Error != null) SetTaskState(eCMTaskState.Aborted, info.Time);
                        }
                    }

                    // The overall values come from the task record. Example: PercentComplete 40
                    // with OperInProgress sets the bar and header to 40, and a null
                    // PercentComplete shows 0.
                    if (!IsFinalState)
                    {
                        Percent = cmtaskRec.PercentComplete ?? 0;
                        SetTaskState(cmtaskRec.TaskState, cmtaskRec.Time, cmtaskRec);
                    }
                }
                else if(    cmtaskRec.TaskType == eCMTaskTypes.DeviceOpeningTask
                         || cmtaskRec.TaskType == eCMTaskTypes.CM15BeginConfigTask
                         || cmtaskRec.TaskType == eCMTaskTypes.CM15FwUploadFinishTask)
                {
                    // добавим строку в лист выполняемых операций или обновим уже существующую
                    var step = Steps.FirstOrDefault(o => o.Operation.Equals(cmtaskRec.Wko));
                    // These rows are keyed by Wko; a new row takes the record's state, and an
                    // existing row gets its state, name and time refreshed.
                    if (step == null)
                    {
                        // добавляем шаг, даже если мы видим это событие первый раз
                        step = new FwUploadStep((Enum)cmtaskRec.Wko, msg, cmtaskRec.Time, cmtaskRec.TaskState);
                        Steps.Add(step);
                        bsStep.MoveLast();
                    }
                    else
                    {
                        step.State = cmtaskRec.TaskState;
                        step.Name = msg;
                        step.MDate = cmtaskRec.Time;
                    }
                    bsStep.ResetBindings(false);
                }
            }
            else if (connLogRec.RecType == eConnLogRecTypes.DevOpenFailed)
            {
                // A failed device open aborts a running task and uses the record for the message.
                if (!IsFinalState)
                {
                    SetTaskState(eCMTaskState.Aborted, connLogRec.Time, connLogRec);
                }
            }
            else if (connLogRec.RecType == eConnLogRecTypes.DevOpened)
            {
                // Only a reboot step in Finished state counts; a reboot step still in progress
                // when the device reopens leads to Aborted.
                if (!IsFinalState)
                {
                    // закрываем задачу со статусом успешное, если перезагрузка контроллера была выполнена,
                    // иначе со статусом прервано по ошибке
                    if (   IsOperationSuccess(eCM15FwUploadStep.RebootControllerFinished)
                        || IsOperationSuccess(eCM15FwUploadStep.RebootControllerFowardToTurnOnFinished)
                        || IsOperationSuccess(eCM15FwUploadStep.RebootControllerFowardToTurnOffFinished))
                    {
                        SetTaskState(eCMTaskState.Finished, connLogRec.Time, connLogRec);
                    }
                    else
                    {
                        SetTaskState(eCMTaskState.Aborted, connLogRec.Time, connLogRec);
                    }
                }
            }
        }

        #endregion ConnLog dispatcher

        #region Event Handlers

        /// <summary>
        /// Runs on the worker thread and replays only logs whose path passes EndsWithI with
        /// "connlog.xml". Records before the first CM15_FwUpload_Task record are skipped; from that
        /// record on, each one is reported after a sleep equal to its gap from the previous one.
        /// </summary>
        private void wrkConnLogReader_DoWork(object sender, DoWorkEventArgs e)
        {
            var wrk = (BackgroundWorker)sender;

            if (LogPath.EndsWithI("connlog.xml"))
            {
                var events = ConnLogRec.LoadLog(LogPath);
                if (events.Count > 0)
                {
                    DateTime dlt = events[0].Time;

                    bool started = false;
                    TimeSpan span;
                    int delayTime;

                    foreach (var e1 in events)
                    {
                        if (!started)
                        {
                            if (   e1.RecType == eConnLogRecTypes.CMTask 
                                && ((e1 as ConnLogCMTaskRec).TaskType == eCMTaskTypes.CM15_FwUpload_Task))
                            {
                                // The starting record gets dlt equal to its own time, so its delay
                                // is zero.
                                dlt = e1.Time;
                                StartTime = e1.Time;
                                started = true;
                            }
                        }
                        if (started)
                        {

                            span = e1.Time.Subtract(dlt);
                            // Example: records 3 s apart give 3000 ms with multiplier 1 and 300 ms
                            // with multiplier 10.
                            delayTime = TimeMultiplier == 0 ? 200 : (int)(span.TotalMilliseconds / TimeMultiplier);
                            System.Threading.Thread.Sleep(delayTime);

                            dlt = e1.Time;
                            // ReportProgress hands the record to wrkConnLogReader_ProgressChanged;
                            // the progress value 0 is ignored there.
                            wrk.ReportProgress(0, e1);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// The total elapsed time is shown only while the task is not final. Each OperInProgress
        /// step gets its MDate moved to the given time, and the wall-clock moment of the refresh is
        /// recorded for the timer's one-second limit.
        /// </summary>
        void RefreshTimes(DateTime time)
        {
            // обновляем отображение Elapsed
            if (!IsFinalState)
            {
                TimeSpan span = time.Subtract(StartTime);
                // Only the Minutes and Seconds parts are used, so 1 h 2 min 5 s is shown as 02:05.
                lTotalElapsed.Text = Helper.Fill("{0:D2}:{1:D2}", span.Minutes, span.Seconds);
            }

            foreach (var step in Steps)
            {
                if (step.State == eCMTaskState.OperInProgress)
                {
                    step.MDate = time;
                }
            }

            // Wall-clock time, even when the time argument comes from a replayed log.
            _lastTimeRefreshed = DateTime.Now;
        }

        private void wrkConnLogReader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is ConnLogRec)
            {
                var rec = e.UserState as ConnLogRec;

                // The version comparison is filled once, from the first upload task record whose
                // parameters contain "ToUpload"; until such a record arrives, each later task
                // record is checked again.
                if (!_fwsInitialized && rec is ConnLogCMTaskRec)
                {
                    // версии прошивок берём из параметров задачи загрузки
                    var cmRec = rec as ConnLogCMTaskRec;
                    if (cmRec.TaskType == eCMTaskTypes.CM15_FwUpload_Task && !Helper.IsEmpty(cmRec.Params))
                    {
                        var prm = cmRec.Params.FirstOrDefault(o => o.Name == "ToUpload");
                        if (prm != null)
                        {
                            // The parameter value is a serialized FwVerPair array.
                            FwVerPair[] fwVers = Helper.DeserializeFromString<FwVerPair[]>(prm.Value);
                            ctrlFwVerCompare1.Init(eDevSeries.CM15, fwVers, true, Lang, false);
                            _fwsInitialized = true;
                        }
                    }
                }

                // Here the record is dispatched before the times are refreshed, while the live
                // timer path does the opposite.
                DispatchConnLogRec(rec);
                RefreshTimes(rec.Time);
            }
        }

        private void wrkConnLogReader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// In live mode at most one queued record is handled per tick, and the clock refresh is
        /// skipped on that tick. Without a record, the elapsed time is redrawn at most once per
        /// wall-clock second and only after StartTime is known.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!_stopTimerDispatcher)
            {
                // если мы работаем в реальном времени
                if (Session != null)
                {
                    // пробуем взять по одной записи, и порционно их обрабатывать, чтобы UI и таймер продолжал работать
                    var conn = Session.DequeueConnLog();
                    if (conn != null)
                    {
                        RefreshTimes(conn.Time);
                        DispatchConnLogRec(conn);
                        return;
                    }
                }

                // иначе надо перерисовывать каждую секунду
                // но только в том случае, если время начала отсчёта уже известно
                if (StartTime > DateTime.MinValue)
                {
                    var now = DateTime.Now;
                    if ((now.Subtract(_lastTimeRefreshed) >= TimeSpan.FromSeconds(1)))
                    {
                        // The time is moved onto the record timeline by the stored delta; in live
                        // mode this is close to Now.
                        RefreshTimes(DateTime.Now.Subtract(_startTime_x_now_Delta));
                    }
                }
            }
        }

        /// <summary>
        /// Formats the Elapsed values, which are cast to TimeSpan, as mm:ss; null cells keep their
        /// default text.
        /// </summary>
        private void gvStep_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (gvStep.IsDataRow(e.RowHandle))
            {
                if (e.Column == colElapsed && e.Value != null)
                {
                    var span = (TimeSpan)e.Value;
                    e.DisplayText = Helper.Fill("{0:D2}:{1:D2}", span.Minutes, span.Seconds);
                }
            }
        }

        /// <summary>
        /// Only OperInProgress rows show a progress bar. Other rows get repoEmpty2, whose only
        /// button is created invisible and whose text editor is disabled, so the cell appears
        /// empty.
        /// </summary>
        private void gvStep_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (gvStep.IsDataRow(e.RowHandle))
            {
                if (e.Column == colPercent)
                {
                    var step = gvStep.GetRow(e.RowHandle) as FwUploadStep;
                    if (step != null)
                    {
                        if (step.State == eCMTaskState.OperInProgress)
                            e.RepositoryItem = repoPercent;
                        else
                            e.RepositoryItem = repoEmpty2;
                    }
                }
            }
        }
        #endregion Event Handlers

        #region UI Event Handlers

        /// <summary>
        /// OnUserAbort fires on every click, but the pending flag is set only while the task runs,
        /// and that flag is what lets the form close.
        /// </summary>
        private void bCancel_Click(object sender, EventArgs e)
        {
            if (OnUserAbort != null) OnUserAbort.Invoke(this, EventArgs.Empty);

            // отмена операции возможна только пока идёт выполнение задачи
            if (Helper.In(TaskState, eCMTaskState.InProgress, eCMTaskState.OperInProgress))
            {
                CancelationPending = true;
                bCancel.Enabled = !CancelationPending;
            }
        }

        /// <summary>
        /// Closing still goes through frm_FormClosing, which cancels it unless the task is final or
        /// a cancel is pending.
        /// </summary>
        private void bClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Both modes start the timer; in log mode the worker delivers the records and the timer
        /// only advances the clock.
        /// </summary>
        private void frm_Load(object sender, EventArgs e)
        {
            if (Session != null)
            {
                timer1.Start();
            }
            else
            {
                wrkConnLogReader.RunWorkerAsync();
                timer1.Start();
            }
        }

        /// <summary>
        /// A close request is refused while the task is running and no cancellation was requested.
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsFinalState || CancelationPending)
            {
                // The flag is set before Stop so that a tick that is already queued does nothing.
                _stopTimerDispatcher = true;
                timer1.Stop();
                SaveSettings();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Called from both data constructors before localization.
        /// </summary>
        private void LoadSettings()
        {
            UISettings.S.ApplyWnd(this);
        }

        /// <summary>
        /// Called only when a close request is accepted.
        /// </summary>
        private void SaveSettings()
        {
            UISettings.S.SaveWnd(this);
        }
        #endregion

        #region UI Localization

        /// <summary>
        /// Sets the title, the help file for the language, the grid captions and the button texts;
        /// the percent column keeps its designer caption.
        /// </summary>
        protected void LocalizeControls(eLangs lang)
        {
            this.Text = T.S491.Get(lang);
            helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);

            // повторяем для основного грида
            colName.Caption = T.S336.Get(lang);
            colElapsed.Caption = T.S337.Get(lang);
            colStateImg.Caption = T.S338.Get(lang);

            bClose.Text = T.Close.Get(lang);
            bCancel.Text = T.Cancel.Get(lang);
        }

        #endregion
    }
}
