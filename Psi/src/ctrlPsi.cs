/*
 * Runs a test session on a BackgroundWorker and shows its progress: in Normal mode a processor
 * built from the start arguments does the work, and in Emulation mode a saved StepProgress log is
 * replayed with its original timing scaled down. Init or InitEmulator picks the mode and binds
 * StepRows, and Start moves the session to Running and starts the worker. Records come back
 * through ReportProgress and are handled in worker_ProgressChanged on the UI thread, which grows
 * StepRows, updates the header, log and percent, and finalizes the session on a Final record. The
 * session state in _mainState drives SetMainState, the buttons, the timer refresh and the closing
 * check. Finish stores the result, copies the logs and raises OnFinishClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using System.IO;
using Psi;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;
using OBDETO.UI;
using OBDETO.Data;
using OBDETO.Localization;
using MellaVan.Data;
using CYDENOR.Common;

namespace Psi
{
    public partial class ctrlPsi : UserControl
    {
        /// <summary>
        /// Backing field for StartArgs. Assign through the property so that the product editors and
        /// coefficient control stay in sync with it.
        /// </summary>
        private PsiStartArgs _startArgs;
        /// <summary>
        /// Режим запуска тестирования
        /// </summary>
        enum eMode { Normal, Emulation }
        /// <summary>
        /// Set by Init to Normal or by InitEmulator to Emulation. It decides what DoWork runs, how
        /// Start proceeds and which file the Logs button reveals.
        /// </summary>
        eMode Mode;

        #region Private Fields

        /// <summary>
        /// Holds one row per distinct StepId and is bound through bsStepRows. Rows are only added
        /// and changed on the UI thread, in ProgressChanged and FinalizeIncompletedSteps.
        /// </summary>
        private readonly List<StepGridRow> StepRows = new List<StepGridRow>();
        private Metabase Meta;
        private eLangs Lang;
        private bool DevMode;

        /// <summary>
        /// Created only by Init, so in a control set up by InitEmulator alone this stays null.
        /// </summary>
        private ProcessorBase Processor;
        /// <summary>
        /// Последнее время обновления
        /// </summary>
        DateTime _lastTimeRefreshed = DateTime.Now;
        /// <summary>
        /// DateTime.MinValue means no record has arrived yet. The first StepProgress sets it from
        /// the record's own Time, so elapsed time follows the record clock and not the wall clock.
        /// </summary>
        DateTime StartTime;
        /// <summary>
        /// Null means no value has been shown yet; the getter then reports 0. Nulling it after a
        /// reset makes the next assignment, even of 0, pass the change check in the Percent setter.
        /// </summary>
        int? _percent = null;

        /// <summary>
        /// Stays null until the first SetMainState call, and MainState reads null as Pending.
        /// </summary>
        eCMTaskState? _mainState = null;
        /// <summary>
        /// Set when closing is allowed, so that a tick already queued does nothing.
        /// </summary>
        bool _stopTimerDispatcher = false;
        bool _processArgsInitialized = false;
        string _lastErrorMessage;

        string EmulationLogPath;
        /// <summary>
        /// Divisor for replay delays: 1 keeps the real gaps, 4 plays four times faster, and 0
        /// replaces every gap with a fixed 200 ms.
        /// </summary>
        int TimeMultiplier;

        #endregion

        #region Control

        public ctrlPsi()
        {
            // The buttons and the progress item start hidden and are shown later by SetMainState
            // according to the session state.
            InitializeComponent();

            gvStep.OptionsView.ShowColumnHeaders = false;
            lHeader.Text = null;

            bFinish.Visible = false;
            bRetry.Visible = false;
            bCancel.Visible = false;
            progressStep.EditValue = 0;
            lciProgress.Visibility = LayoutVisibility.Never;
            lciProgress.Text = " ";
        }

        #endregion

        #region Сеттеры

        /// <summary>
        /// Инициализация контроля
        /// </summary>
        public void Init(PsiStartArgs startArgs, string logDir, string dbDir, Metabase meta, eLangs lang, bool devMode)
        {
            // A null argument is rejected before any field changes. An unsupported DevSeries
            // throws further down, after StartArgs, Meta and the language have already been
            // applied.
            if (startArgs == null) throw new ArgumentNullException("startArgs");

            // Настройка
            Mode = eMode.Normal;
            this.StartArgs = startArgs;
            this.Meta = meta;
            Lang = lang;
            DevMode = devMode;

            this.LocalizeControls(lang);

            // Emptied so that a repeated Init starts with no rows from an earlier run.
            StepRows.Clear();

            // RC5 is the only series with a processor. The worker is handed to it, and its records
            // reach this control through worker_ProgressChanged.
            if (startArgs.DevSeries == eDevSeries.RC5)
                Processor = new ProcessorRC5(logDir, dbDir, this.worker, meta, lang);
            else
                throw new Exception(Helper.Fill("Processor for DevSeries {0} is not defined", startArgs.DevSeries));

            // The source is the list itself, so rows added later appear only after MoveLast or
            // ResetBindings on the binding source.
            bsStepRows.DataSource = StepRows;

            // Инициализация состояния задачи
            SetMainState(eCMTaskState.Pending);
        }

        /// <summary>
        /// No StartArgs is set here; the product fields are filled from the first replayed record
        /// that carries StartArgs.
        /// </summary>
        public void InitEmulator(string logPath, Metabase meta, eLangs lang, bool devMode, int timeMultiplier = 1)
        {
            // Настройка
            Mode = eMode.Emulation;
            EmulationLogPath = logPath;
            TimeMultiplier = timeMultiplier;
            this.Meta = meta;
            Lang = lang;
            DevMode = devMode;

            this.LocalizeControls(lang);

            bsStepRows.DataSource = StepRows;

            // Инициализация состояния задачи
            SetMainState(eCMTaskState.Pending);
        }

        PsiStartArgs StartArgs
        {
            get { return _startArgs; }
            // Mirrors the product into the read-only editors, and null blanks them all. The batch
            // is shown as NPart/VPart, so 3 and 10 give "3/10".
            set
            {
                _startArgs = value;
                beSerialNum.Text = value == null ? null : value.Product.SerialNum;
                beOrderNum.Text = value == null ? null : value.Product.OrdNum;
                beBatch.Text = value == null ? null : Helper.Fill("{0}/{1}", value.Product.NPart, value.Product.VPart);
                beManufId.Text = value == null ? null : value.Product.ManufID;
                beCode.Text = value == null ? null : value.Product.Code;
                beFwVer.Text = value == null ? null : value.Product.FwVer;

                if(value != null)
                {
                    ctrlSensorCoeffs1.IX1 = value.Product.IX1;
                    ctrlSensorCoeffs1.IX2 = value.Product.IX2;
                    ctrlSensorCoeffs1.IX3 = value.Product.IX3;
                    ctrlSensorCoeffs1.IXn = value.Product.IXn;
                    ctrlSensorCoeffs1.UX1 = value.Product.UX1;
                    ctrlSensorCoeffs1.UX2 = value.Product.UX2;
                    ctrlSensorCoeffs1.UX3 = value.Product.UX3;
                    ctrlSensorCoeffs1.UX4 = value.Product.UX4;
                    ctrlSensorCoeffs1.UX5 = value.Product.UX5;
                    ctrlSensorCoeffs1.UX6 = value.Product.UX6;
                    ctrlSensorCoeffs1.UmbL = value.Product.UmbL;
                }
                else ctrlSensorCoeffs1.Clear();

                // The coefficient panel's content is visible only when StartArgs is present and
                // Workplace is 2.
                lciOSMCoefs.ContentVisible = value != null && value.Workplace.In(2);
            }
        }
        #endregion
        #region Геттеры

        int Percent
        {
            get { return _percent ?? 0; }
            set
            {
                // The progress bar is touched only on a real change. While Running, the control's
                // Text also gets the value, such as "title - 45% ...".
                if (_percent != value)
                {
                    _percent = value;
                    progressStep.EditValue = value;

                    if (MainState == eCMTaskState.Running)
                    {
                        this.Text = Helper.Fill("{0} - {1}% ...", T.Recloser_acceptance_tests.Get(Lang), value);
                    }
                }
            }
        }

        eCMTaskState MainState
        {
            get { return _mainState ?? eCMTaskState.Pending; }
        }

        public bool IsMainStateFinal
        {
            // True only for Failed and Succeeded. Pending, Running and any other state count as
            // unfinished, and frm_FormClosing relies on this split.
            get { return MainState.In(eCMTaskState.Failed, eCMTaskState.Succeeded); }
        }

        #endregion
        #region Events

        public event EventHandler OnRetryClick;
        public event EventHandler OnFinishClick;
        #endregion

        // Финалим состояния сессии и прогресса
        void SetMainState(eCMTaskState value, string errReason = null)
        {
            // Setting the current state again does nothing, so repeated final records cannot reset
            // the header or the buttons twice.
            if (_mainState != value)
            {
                _mainState = value;
                if (value == eCMTaskState.Pending)
                {
                    // Goes through the setter first so the bar shows 0. The raw field is then
                    // nulled further down for Pending and Running.
                    Percent = 0;
                }

                // The elapsed-time item beside the progress bar is shown only while Running.
                lciProgress.Visibility = value == eCMTaskState.Running ? LayoutVisibility.Always : LayoutVisibility.Never;
                // Scrolls the grid so the last row is at the top of the view.
                if (gvStep.RowCount > 0) gvStep.TopRowIndex = gvStep.RowCount - 1;
                this.Text = T.Recloser_acceptance_tests.Get(Lang);
                if (value.In(eCMTaskState.Pending, eCMTaskState.Running))
                {
                    StartTime = DateTime.MinValue;
                    _percent = null;

                    _lastErrorMessage = null;
                    memoLog.Text = null;

                    // Clearing the binding source empties the bound list too, so StepRows starts
                    // empty for the new run.
                    bsStepRows.Clear();

                    bFinish.Visible = false;
                    bRetry.Visible = false;
                    // While pending or running, only Cancel is offered.
                    bCancel.Visible = bCancel.Enabled = true;
                }
                else if (value == eCMTaskState.Succeeded)
                {
                    lHeader.Text = Helper.Fill("<size=+4><color=green>{0}</color></size><br><br><size=+1>{1}</size>",
                        T.Recloser_acceptance_tests_successfully_completed.Get(Lang),
                        Helper.Fill(T.Click_the_0_button_to_save_test_result.Get(Lang),
                            Helper.Fill("<b>{0}</b>", T.Finish.Get(Lang))));
                    // Success forces the bar to 100 and offers only Finish. Failure below leaves
                    // the percent where it stopped and offers Finish and Retry.
                    Percent = 100;
                    bFinish.Visible = bFinish.Enabled = true;
                    bRetry.Visible = false;
                    bCancel.Visible = false;
                }
                else if (value == eCMTaskState.Failed)
                {
                    lHeader.Text = Helper.Fill("<size=+4><color=red>{0}</color></size><br><size=+1><color=darkred>{1}</color></size><br><br><size=+1>{2}</size>",
                        T.Recloser_acceptance_tests_failed.Get(Lang),
                        errReason,
                        Helper.Fill(T.Click_the_0_button_to_save_test_result.Get(Lang),
                            Helper.Fill("<b>{0}</b>", T.Finish.Get(Lang))));

                    bFinish.Visible = bFinish.Enabled = true;
                    bRetry.Visible = bRetry.Enabled = true;
                    bCancel.Visible = false;
                }
            }
        }

        // финализирующий состояние всех незаконченных шагов
        void FinalizeIncompletedSteps(eCMTaskState state, DateTime time)
        {
            // Rows still Pending, Starting or Running take the given state and time, and a
            // Succeeded finish also fills Percent to 100. Rows that already failed or succeeded
            // keep their state.
            foreach (StepGridRow row in StepRows)
            {
                if (row.State.In(eCMTaskState.Pending, eCMTaskState.Starting, eCMTaskState.Running))
                {
                    row.MDate = time;
                    row.State = state;
                    if (state == eCMTaskState.Succeeded)
                    {
                        row.Percent = 100;
                    }
                }
            }
        }

        // Обновление времени на таймерах
        void RefreshTimes(DateTime time)
        {
            // Only a running session updates the clock. It shows just the Minutes and Seconds
            // parts of the span, so 1 h 02 min 05 s displays as "02:05".
            if (MainState == eCMTaskState.Running)
            {
                TimeSpan dt = time.Subtract(StartTime);
                lciProgress.Text = Helper.Fill("{0:D2}:{1:D2}", dt.Minutes, dt.Seconds);

                foreach (StepGridRow row in StepRows)
                {
                    // Moves the MDate of running rows forward so their elapsed time keeps growing
                    // between records.
                    if (row.State == eCMTaskState.Running) row.MDate = time;
                }
            }
            // Stamped even when not running; timer1_Tick compares against it to refresh at most
            // once per second.
            _lastTimeRefreshed = DateTime.Now;
        }

        #region Flow & diagnosis

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            // Настройка
            if (Mode == eMode.Normal)
            {
                // Runs synchronously on the worker thread, and the processor reports its progress
                // while it runs.
                Processor.Start(this.StartArgs);
            }
            else if (Mode == eMode.Emulation)
            {
                // Загрузка лога
                StepProgress[] records = StepProgress.LoadLog(this.EmulationLogPath);

                if (Helper.IsNotEmpty(records))
                {
                    // Starting from the first record's own time makes the first delay zero, so
                    // replay begins at once.
                    DateTime lastTime = records[0].Time;
                    foreach (StepProgress rec in records)
                    {
                        // Cancellation is checked only between records, so a pending sleep
                        // finishes before replay stops.
                        if (worker.CancellationPending)
                        {
                            break;
                        }

                        TimeSpan dt = rec.Time.Subtract(lastTime);
                        // For records 3 s apart and a multiplier of 2, the thread sleeps 1500 ms
                        // before reporting the next record.
                        int sleepTime = TimeMultiplier == 0 ? 200 : (int)(dt.TotalMilliseconds / TimeMultiplier);
                        Thread.Sleep(sleepTime);
                        lastTime = rec.Time;

                        worker.ReportProgress(0, rec);
                    }
                }
            }

            // Marking the result as cancelled makes RunWorkerCompleted take its Cancelled branch
            // and fail the session.
            if (worker.CancellationPending) e.Cancel = true;
        }

        /// <summary>
        /// Runs on the UI thread. It handles two kinds of payload: dialog requests from the
        /// processor, and StepProgress records that carry step state and log lines.
        /// </summary>
        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Если пользовательское сообщение
            if (e.UserState is DialogRequest)
            {
                // Dialogs are shown only while Running. Cancel is hidden while the modal box is
                // open and comes back after it closes.
                if(MainState == eCMTaskState.Running)
                {
                    bCancel.Visible = false;
                    DialogRequest drq = e.UserState as DialogRequest;
                    string name = ProcessorBase.GetStepName(drq.StepType, Meta, Lang);
                    // В Psi пользовательские сообщения вне главной формы невозможны, т.к. вызываются из фонового потока
                    var result = MyMessageBox.Show(drq.Message, name, drq.Buttons, drq.Icon);
                    
                    // если всё ещё работаем
                    if (worker.IsBusy && !worker.CancellationPending)
                    {
                        // проверка на всякий
                        if (Processor.UserDialogRequired) 
                            Processor.SetDialogResult(result);
                    }
                    bCancel.Visible = true;
                }
            }
            // Если логлайн/шагпрогресс
            else if (e.UserState is StepProgress)
            {
                StepProgress info = e.UserState as StepProgress;

                if (Mode == eMode.Emulation)
                {
                    // Инициализация продкта и коэффициентов
                    if (StartArgs == null && info.StartArgs != null)
                        StartArgs = info.StartArgs;
                }

                // The first record fixes the zero point for the elapsed-time display.
                if (StartTime == DateTime.MinValue) StartTime = info.Time;

                // поиск финпроигрессшага, который пришел или создание нового и добавление его в список
                StepGridRow step = StepRows.FirstOrDefault(o => o.Id == info.StepId);

                // A StepId not seen before means a new step has begun. Every unfinished earlier
                // step is marked Succeeded at this record's time, and the header switches to the
                // new step's name.
                if (step == null)
                {
                    // финализируем предыдущий шаг
                    FinalizeIncompletedSteps(eCMTaskState.Succeeded, info.Time);
                   
                    string name = ProcessorBase.GetStepName(info.StepType, Meta, Lang);
                    lHeader.Text =
                        Helper.Fill("<size=+4><color=gray>{0}</color></size>", name);
                    step = new StepGridRow(info.StepId, name, info.Time, info.State);
                    StepRows.Add(step);
                    // Moves the grid's current row to the step just added.
                    bsStepRows.MoveLast();
                }

                // обновление прогрессшага
                step.State = info.State;
                // The step's state, time and percent are overwritten by each of its records, so
                // the latest record for a StepId wins.
                step.MDate = info.Time;
                step.Percent = info.Percent;
                // Forces the grid to re-read every row, because the row objects were changed
                // directly.
                bsStepRows.ResetBindings(false);

                // When a failed step carries an Error, its Message is kept as the fallback reason
                // for a final record that has no Error.
                if (info.State == eCMTaskState.Failed && Helper.IsNotEmpty(info.Error))
                {
                    _lastErrorMessage = info.Message;
                }

                // обновляем прогресс главного
                Percent = info.TotalPercent;

                // если главная сессия еще не финализирована, но финализируется
                if (!IsMainStateFinal && info.Final)
                {
                    // финализируем все остальные шаги
                    FinalizeIncompletedSteps(info.State, info.Time);

                    // финализируем главную сессию
                    SetMainState(info.State, info.Error ?? _lastErrorMessage);
                }

                // записываем кинутый лог
                if (info.Message != null)
                {
                    // Appending through MaskBox adds to the end of the log without replacing the
                    // whole Text.
                    memoLog.MaskBox.AppendText(info.Message);
                    memoLog.MaskBox.AppendText(Environment.NewLine);
                }

                // начинаем отсчет
                RefreshTimes(info.Time);
            }
        }

        /// <summary>
        /// A normal finish does nothing here, since the final state comes from a record flagged
        /// Final. Exceptions and cancellation both end as Failed and close off unfinished steps
        /// with the current time.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Если процесс завершен с исключением
            if (e.Error != null)
            {
                FinalizeIncompletedSteps(eCMTaskState.Failed, DateTime.Now);
                SetMainState(eCMTaskState.Failed, e.Error.Message);

                // The exception message is already in the failed header; this also shows the full
                // error in a dialog.
                frmError.ShowError(T.UnexpectedSessionError.Get(Lang), e.Error);

            }
            // Если процесс отменен
            else if (e.Cancelled)
            {
                FinalizeIncompletedSteps(eCMTaskState.Failed, DateTime.Now);
                SetMainState(eCMTaskState.Failed, T.Canceled_by_user.Get(Lang));
            }
        }

        /// <summary>
        /// The designer leaves the interval at the WinForms default of 100 ms. Refreshing therefore
        /// happens about once per second, only while Running and after the first record has set
        /// StartTime.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            // Инициатор обновления времени
            if (!_stopTimerDispatcher)
            {
                if (MainState == eCMTaskState.Running)
                {
                    // Обновление времени не чаще раза в секунду
                    if (StartTime > DateTime.MinValue && DateTime.Now.Subtract(_lastTimeRefreshed) >= TimeSpan.FromSeconds(1))
                    {
                        RefreshTimes(DateTime.Now);
                    }
                }
            }
        }
        #endregion
        #region Events

        /// <summary>
        /// The Elapsed value is read as a TimeSpan and shown as mm:ss, so hours are dropped just as
        /// in RefreshTimes.
        /// </summary>
        private void gvStep_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (gvStep.IsDataRow(e.RowHandle))
            {
                if (e.Column == colElapsed)
                {
                    if (e.Value != null)
                    {
                        TimeSpan t = (TimeSpan)e.Value;
                        e.DisplayText = Helper.Fill("{0:D2}:{1:D2}", t.Minutes, t.Seconds);
                    }
                }
            }
        }

        /// <summary>
        /// Only a running row gets the progress bar editor. Every other row gets repoEmpty2, so
        /// finished and pending rows show no bar.
        /// </summary>
        private void gvStep_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (gvStep.IsDataRow(e.RowHandle))
            {
                if (e.Column == colPercent)
                {
                    StepGridRow row = gvStep.GetRow(e.RowHandle) as StepGridRow;
                    if (row != null)
                    {
                        if (row.State == eCMTaskState.Running) e.RepositoryItem = repoPercent;
                        else e.RepositoryItem = repoEmpty2;
                    }
                }
            }
        }

        /// <summary>
        /// A zero percent shows an empty bar with no "0" title.
        /// </summary>
        private void repoPercent_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value != null && Convert.ToInt32(e.Value) == 0)
            {
                e.DisplayText = null;
            }
        }

        /// <summary>
        /// In emulation it selects the replayed log file. In normal mode it selects the XML log
        /// when that file exists, and otherwise opens the logs folder, creating the folder first if
        /// needed.
        /// </summary>
        private void bLogs_Click(object sender, EventArgs e)
        {
            string logPath = null;
            if (Mode == eMode.Emulation)
            {
                logPath = EmulationLogPath;
            }
            else if (Mode == eMode.Normal)
            {
                if (Helper.IsNotEmpty(Processor.XmlLogPath) && File.Exists(Processor.XmlLogPath))
                {
                    logPath = Processor.XmlLogPath;
                }
                else
                {
                    if (!Directory.Exists(Processor.LogsDir))
                        Directory.CreateDirectory(Processor.LogsDir);
                    Process.Start("explorer.exe", Processor.LogsDir);
                    return;
                }
            }
            if (Helper.IsNotEmpty(logPath))
            {
                // With the /select switch, Explorer opens the containing folder and highlights the
                // file.
                Process.Start("explorer.exe", Helper.Fill("/select,\"{0}\"", logPath));
            }
        }

        private void bFinish_Click(object sender, EventArgs e)
        {
            // Disabled at once so that a second click cannot store the result twice.
            bFinish.Enabled = false;

            this.Cursor = Cursors.WaitCursor;

            // Only a Succeeded session counts as passed, so an unfinished state records a failure.
            bool testPassed = MainState == eCMTaskState.Succeeded;

            try
            {
                // A failure here is shown to the user but does not stop the log copy or the
                // OnFinishClick event.
                AisuikDb.SetPsiResult(StartArgs.Product.SerialNum, StartArgs.Workplace, testPassed, StartArgs.Username);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                Program.ShowAisukError(ex, Lang);
            }

            // Копируем лог в АИСУИК
            try
            {
                // Copies both logs and overwrites earlier copies; the destination paths depend on
                // the pass result.
                File.Copy(Processor.XmlLogPath,
                    Processor.GetAisuikXmlLogPath(StartArgs, testPassed),
                    true);
                File.Copy(Processor.TextLogPath,
                    Processor.GetAisuikTextLogPath(StartArgs, testPassed),
                    true);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                frmError.ShowError(T.Error.Get(Lang), ex);
            }

            this.Cursor = Cursors.Default;

            if (OnFinishClick != null)
            {
                // Raised even when storing the result or copying the logs failed.
                this.OnFinishClick(this, EventArgs.Empty);
            }
        }

        private void bRetry_Click(object sender, EventArgs e)
        {
            // Only disables the button and notifies subscribers; restarting the session is left to
            // the handler.
            bRetry.Enabled = false;
            if (OnRetryClick != null)
                this.OnRetryClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Прерывание процесса выполнения
        /// </summary>
        private void bCancel_Click(object sender, EventArgs e)
        {
            // Only requests cancellation. DoWork sees the flag between replayed records, or after
            // Processor.Start returns, and the session then fails in RunWorkerCompleted.
            if (MainState == eCMTaskState.Running)
            {
                if (worker.IsBusy && !worker.CancellationPending)
                {
                    bCancel.Enabled = false;
                    worker.CancelAsync();
                }
            }
        }
        #endregion
        #region Public Functions

        /// <summary>
        /// Запуск процесса тестирования
        /// </summary>
        public void Start()
        {
            // Emulation goes straight to Running. Normal mode first clears the rows and drops back
            // to Pending, which resets the UI after a final state, and then, being Pending, moves
            // to Running and starts the worker.
            timer1.Start();
            lHeader.Text = Helper.Fill("<size=+4><color=gray>{0}...</color></size>",
                T.S197.Get(Lang));

            if (Mode == eMode.Emulation)
            {
                SetMainState(eCMTaskState.Running);
                worker.RunWorkerAsync();
            }
            else if(Mode == eMode.Normal)
            {
                StepRows.Clear();
                SetMainState(eCMTaskState.Pending);
                if (Mode == eMode.Emulation) _processArgsInitialized = false;
                if (IsMainStateFinal || MainState == eCMTaskState.Pending)
                {
                    SetMainState(eCMTaskState.Running);
                    worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Обработчик закрытия формы
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is allowed only in Pending or a final state, and then the timer is stopped.
            // Any other state, such as Running, cancels the close.
            if (MainState.In(eCMTaskState.Pending, eCMTaskState.Succeeded, eCMTaskState.Failed))
            {
                _stopTimerDispatcher = true;
                timer1.Stop();
            }
            else e.Cancel = true;
        }
        #endregion
        #region Localization

        /// <summary>
        /// Локализация меток контролов
        /// </summary>
        public void LocalizeControls(eLangs lang)
        {
            // Resets every caption for the given language.
            helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang: lang);

            #region Grid columns

            colName.Caption = T.S336.Get(lang);
            colElapsed.Caption = T.S337.Get(lang);
            colStateImg.Caption = T.S338.Get(lang);
            #endregion

            lcgProductInfo.Text = T.Product_information.Get(lang);
            lciSerialNum.Text = T.Psi_Serial_number.Get(lang);
            lciOrderNum.Text = T.Psi_Order_number.Get(lang);
            lciBatch.Text = T.Psi_Batch_No.Get(lang);
            lciManufID.Text = T.Psi_ManufacturingId.Get(lang);
            lciCode.Text = T.Psi_Code.Get(lang);
            lciFwVer.Text = T.Firmware_v.Get(lang);

            // The coefficient panel localizes its own labels.
            ctrlSensorCoeffs1.LocalizeControls(lang);

            bLogs.Text = T.Logs.Get(lang);
            bRetry.Text = T.Retry.Get(lang);
            bFinish.Text = T.Finish.Get(lang);
            bCancel.Text = T.Cancel.Get(lang);

            // Обновление процессора
            if (Processor != null) Processor.Lang = lang;
        }
        #endregion
    }
}
