using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Automation;
using OBDETO.Data;
using OBDETO.Localization;

namespace Psi
{
    /// <summary>
    /// A request from the processor (worker thread) to show a message box to the operator. ctrlPsi
    /// shows it on the UI thread and hands the answer back through SetDialogResult.
    /// </summary>
    class DialogRequest
    {
        public DialogRequest(eStepType stepType, string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            StepType = stepType;
            Message = message;
            Buttons = buttons;
            Icon = icon;
        }

        public eStepType StepType { get; private set; }
        public string Message { get; private set; }
        public MessageBoxButtons Buttons { get; private set; }
        public MessageBoxIcon Icon { get; private set; }
    }

    /// <summary>
    /// Runs the steps of a workplace against one device on ctrlPsi's BackgroundWorker: connects
    /// (again after a drop), retries a failed step while it has tries left, and reports every
    /// change as a StepProgress record, which also goes to the XML step log (the emulator replays
    /// it). The series-specific steps are in the subclass (ProcessorRC5).
    /// </summary>
    abstract class ProcessorBase
    {
        #region fields

        protected readonly eDevSeries DevSeries;
        protected readonly string DbDir;
        protected readonly BackgroundWorker Worker;
        protected readonly Metabase Meta;

        private readonly object _dialogLock = new object();
        private readonly ManualResetEvent _dialogAnswered = new ManualResetEvent(false);
        private DialogRequest _dialogRequest;
        private DialogResult _dialogResult;

        private Step[] _steps;
        private int _lastTotalPercent;
        private readonly Dictionary<int, int> _stepPercent = new Dictionary<int, int>();

        #endregion

        protected ProcessorBase(eDevSeries devSeries, string logDir, string dbDir, BackgroundWorker worker, Metabase meta, eLangs lang)
        {
            DevSeries = devSeries;
            LogsDir = logDir;
            DbDir = dbDir;
            Worker = worker;
            Meta = meta;
            Lang = lang;
        }

        #region props

        public eLangs Lang { get; set; }

        /// <summary>
        /// Folder of this station's logs (the LogDir setting).
        /// </summary>
        public string LogsDir { get; private set; }

        /// <summary>
        /// XML step log of the current run (StepProgress records); null before Start.
        /// </summary>
        public string XmlLogPath { get; private set; }

        /// <summary>
        /// Text log of the current run (OBDETO.Automation.Logger); null before Start.
        /// </summary>
        public string TextLogPath { get; private set; }

        /// <summary>
        /// Device id of the unit under test, kept after the first connection.
        /// </summary>
        protected string DeviceId { get; set; }

        protected bool Cancelled
        {
            get { return Worker.CancellationPending; }
        }

        /// <summary>
        /// True while the processor waits for the operator's answer to a dialog.
        /// </summary>
        public bool UserDialogRequired
        {
            get { lock (_dialogLock) return _dialogRequest != null; }
        }

        #endregion

        #region abstract

        protected abstract Step[] CreateSteps(int workplaceNo);

        /// <summary>
        /// Runs one attempt of the step; false means "not done yet" (the step is tried again).
        /// </summary>
        protected abstract bool ProcessStep(Connection conn, Step step, PsiStartArgs args);

        protected abstract Connection Connect(Connector connector, Step step, Logger logger, string password, ref int connAttempt);

        #endregion

        #region run

        /// <summary>
        /// Runs all steps on the calling (worker) thread. The last record is Final: Success when
        /// every step succeeded, Failed when a step ran out of tries. A cancel returns without a
        /// final record (ctrlPsi finalizes a cancelled run itself).
        /// </summary>
        public void Start(PsiStartArgs args)
        {
            if (args == null) throw new ArgumentNullException("args");

            if (!Directory.Exists(LogsDir)) Directory.CreateDirectory(LogsDir);
            string baseName = Helper.Fill("{0}_WP{1}_{2:yyyyMMdd_HHmmss}",
                Helper.ReplaceInvalidPathChars(args.Product.SerialNum), args.Workplace, DateTime.Now);
            XmlLogPath = Path.Combine(LogsDir, baseName + ".xml");
            TextLogPath = Path.Combine(LogsDir, baseName + ".log");
            File.WriteAllText(XmlLogPath, string.Empty);

            var logger = new Logger(TextLogPath, 3, false);
            logger.Info(Helper.Fill("Psi: serial number {0}, workplace {1}, operator {2}, series {3}",
                args.Product.SerialNum, args.Workplace, args.Username, DevSeries));

            _steps = CreateSteps(args.Workplace);
            _lastTotalPercent = 0;
            _stepPercent.Clear();

            // The first record carries the start arguments (product and coefficients) for the
            // emulator.
            Report(new StepProgress(_steps[0], null, null, false) { StartArgs = args });

            ObdetoDB db = ObdetoDB.Create(DbDir, logger, Lang);
            Connector connector = new Connector(db, logger);
            connector.StartDispatcher();
            Connection conn = null;
            try
            {
                int connAttempt = 0;
                foreach (Step step in _steps)
                {
                    while (!step.Finished)
                    {
                        if (Cancelled) return;

                        step.SetInProgress();
                        ReportProgress(step, Helper.Fill("{0} ({1}/{2})", GetStepName(step.Type, Meta, Lang), step.Attempt, step.TotalTries));
                        logger.Info(Helper.Fill("Step {0}, attempt {1}", step.Type, step.Attempt));
                        try
                        {
                            if (conn == null || !conn.IsAlive)
                            {
                                conn = ConnectWithRetries(connector, step, logger, ref connAttempt);
                                if (conn == null) return; // cancelled
                            }

                            if (ProcessStep(conn, step, args))
                            {
                                step.SetSuccess();
                                ReportProgress(step, null, null, true, false, 100);
                                logger.Info(Helper.Fill("Step {0} succeeded", step.Type));
                            }
                            else
                            {
                                if (Cancelled) return;
                                step.SetFailed();
                                ReportProgress(step, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            if (Cancelled) return;
                            logger.Error(ex);
                            step.SetFailed();
                            ReportProgress(step, ex.Message, ex);
                        }
                    }

                    if (!step.Success)
                    {
                        // Out of tries: the run fails with this step's last error.
                        ReportProgress(step, null, null, false, true);
                        logger.Info("Psi failed");
                        return;
                    }
                }

                Step last = _steps[_steps.Length - 1];
                ReportProgress(last, null, null, false, true, 100);
                logger.Info("Psi succeeded");
            }
            finally
            {
                try
                {
                    if (conn != null && conn.IsAlive) conn.Disconnect();
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
                connector.StopDispatcher();
            }
        }

        /// <summary>
        /// Calls Connect until it succeeds; Connect itself gives up (throws) after its attempt
        /// limit. Null when cancelled.
        /// </summary>
        private Connection ConnectWithRetries(Connector connector, Step step, Logger logger, ref int connAttempt)
        {
            while (true)
            {
                if (Cancelled) return null;
                try
                {
                    return Connect(connector, step, logger, null, ref connAttempt);
                }
                catch (Exception ex)
                {
                    if (connAttempt == 0 || connAttempt > 10) throw;
                    logger.Error(ex);
                    ReportProgress(step, ex.Message);
                }
            }
        }

        #endregion

        #region progress

        /// <summary>
        /// Reports the step's state with an optional message and error. With updatePercent the
        /// step's own percent (0-100) is given and the total is recalculated from it.
        /// </summary>
        protected void ReportProgress(Step step, string message, Exception error = null,
            bool updatePercent = false, bool isFinal = false, int percent = 0)
        {
            var info = new StepProgress(step, message, error, isFinal);
            if (updatePercent) _stepPercent[step.Index] = Math.Max(0, Math.Min(100, percent));
            int stepPercent;
            _stepPercent.TryGetValue(step.Index, out stepPercent);
            info.Percent = stepPercent;
            int count = _steps == null ? 1 : _steps.Length;
            _lastTotalPercent = Math.Max(_lastTotalPercent, (step.Index * 100 + stepPercent) / count);
            info.TotalPercent = _lastTotalPercent;
            Report(info);
        }

        private void Report(StepProgress info)
        {
            if (XmlLogPath != null)
            {
                string xml = info.SerializeToString(false, false, true);
                // StepProgress.LoadLog splits the log on the closing tag, so a record without
                // content (the final one) is written with a closing tag too.
                if (xml.EndsWith("/>")) xml = xml.Substring(0, xml.Length - 2).TrimEnd() + "></PsiStepProgress>";
                File.AppendAllText(XmlLogPath, xml + Environment.NewLine, Encoding.UTF8);
            }
            Worker.ReportProgress(info.TotalPercent, info);
        }

        #endregion

        #region operator dialogs

        /// <summary>
        /// Asks ctrlPsi to show a message box and waits for the answer. A cancelled run answers
        /// Cancel.
        /// </summary>
        protected DialogResult WaitUserDialog(Step step, string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            var request = new DialogRequest(step.Type, message, buttons, icon);
            lock (_dialogLock)
            {
                _dialogAnswered.Reset();
                _dialogRequest = request;
            }
            try
            {
                Worker.ReportProgress(_lastTotalPercent, request);
                while (!_dialogAnswered.WaitOne(200))
                {
                    if (Cancelled) return DialogResult.Cancel;
                }
                lock (_dialogLock) return _dialogResult;
            }
            finally
            {
                lock (_dialogLock) _dialogRequest = null;
            }
        }

        /// <summary>
        /// The operator's answer to the pending dialog (called on the UI thread).
        /// </summary>
        public void SetDialogResult(DialogResult result)
        {
            lock (_dialogLock)
            {
                if (_dialogRequest == null) return;
                _dialogResult = result;
                _dialogAnswered.Set();
            }
        }

        #endregion

        #region names and paths

        static readonly Dictionary<eStepType, TDict> StepNames = new Dictionary<eStepType, TDict>
        {
            { eStepType.UploadFirmware, T.S304 },
            { eStepType.CreateDefaultSettings, new TDict("Create default settings", "Создание уставок по умолчанию") },
            { eStepType.UploadAllSettings, T.S580 },
            { eStepType.UploadOSMCoeffs, new TDict("Write sensor coefficients", "Запись коэффициентов датчиков") },
            { eStepType.ProtTest, new TDict("Protection test", "Проверка защит") },
            { eStepType.Cleanup, new TDict("Clean-up", "Очистка") },
        };
        static readonly TDict Retom21Name = new TDict("RETOM-21: phase {0} current", "РЕТОМ-21: ток фазы {0}");
        static readonly TDict Retom6000Name = new TDict("RETOM-6000: voltage {0}", "РЕТОМ-6000: напряжение {0}");

        /// <summary>
        /// Operator-facing name of a step.
        /// </summary>
        public static string GetStepName(eStepType type, Metabase meta, eLangs lang)
        {
            switch (type)
            {
                case eStepType.Retom21_Ia: return Retom21Name.Get(lang).Fill("A");
                case eStepType.Retom21_Ib: return Retom21Name.Get(lang).Fill("B");
                case eStepType.Retom21_Ic: return Retom21Name.Get(lang).Fill("C");
                case eStepType.Retom6000_Ua: return Retom6000Name.Get(lang).Fill("X1");
                case eStepType.Retom6000_Ub: return Retom6000Name.Get(lang).Fill("X2");
                case eStepType.Retom6000_Uc: return Retom6000Name.Get(lang).Fill("X3");
                case eStepType.Retom6000_UaM: return Retom6000Name.Get(lang).Fill("X4");
                case eStepType.Retom6000_UbM: return Retom6000Name.Get(lang).Fill("X5");
                case eStepType.Retom6000_UcM: return Retom6000Name.Get(lang).Fill("X6");
            }
            TDict name;
            return StepNames.TryGetValue(type, out name) ? name.Get(lang) : type.ToString();
        }

        /// <summary>
        /// Where Finish copies the XML step log: the product's LogsDir from AISUiK, one file per
        /// unit, workplace and outcome (a later save of the same unit overwrites it).
        /// </summary>
        public string GetAisuikXmlLogPath(PsiStartArgs args, bool passed)
        {
            return GetAisuikLogPath(args, passed, ".xml");
        }

        public string GetAisuikTextLogPath(PsiStartArgs args, bool passed)
        {
            return GetAisuikLogPath(args, passed, ".log");
        }

        static string GetAisuikLogPath(PsiStartArgs args, bool passed, string ext)
        {
            string dir = args.Product.LogsDir;
            if (Helper.IsEmpty(dir)) throw new Exception("AISUiK gave no LogsDir for this product");
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            string name = Helper.Fill("{0}_WP{1}_{2}{3}", Helper.ReplaceInvalidPathChars(args.Product.SerialNum),
                args.Workplace, passed ? "OK" : "FAIL", ext);
            return Path.Combine(dir, name);
        }

        #endregion
    }
}
