/*
 * Runs a firmware update of a recloser's comms module from a chosen zip pack and shows its
 * progress. In normal mode it runs for real through RC5LinuxUpdater on the background worker. In
 * emulation mode it replays a saved update log instead. Progress items reported on the worker
 * reach wrkUpdate_ProgressChanged on the UI thread. There each item becomes or updates a
 * FwUploadStep row in Steps, which the grid shows through bsStep, and the total percent, the log
 * memo and the title are updated. SetMainState is the one place that switches enabled editors,
 * layout visibility, button text and the final message. timer1 refreshes elapsed times while a run
 * is in progress. Window placement and the pack path are loaded from UISettings at construction
 * and saved on close.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using OBDETO.Data;
using OBDETO.Localization;
using MellaVan.Data;
using OBDETO.UI.UIS;
using OBDETO.Data.Nodes;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using System.Diagnostics;
using OBDETO.RC5.Linux;
using OBDETO.UI;
using OBDETO.RC5;
using System.Threading;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices;
using MellaVan.Data.Dto;
using VeltaRio.UIS;

namespace VeltaRio.Forms {
    public partial class frmRC5LinuxUpdate : Form {

        #region Infra

        /// <summary>
        /// Normal drives a real update through Updater. Emulation replays the log at
        /// EmulationLogPath, and Updater is never assigned in that mode.
        /// </summary>
        private enum eMode {
            Normal,
            Emulation
        }

        /// <summary>
        /// Suffix matched against settings-tree node full paths, both to find the host IP cell in
        /// the last saved comms settings and to build the host label in LocalizeControls.
        /// </summary>
        private const string IPPath = ".Comms.TDI.LocalInterface.IPAddress";

        private readonly eMode Mode;
        private readonly FeederTree Ftree;
        private readonly Metabase Meta;
        private readonly eLangs Lang;
        private readonly bool DevMode;
        /// <summary>
        /// Assigned only by the normal-mode constructor and null in emulation, so each use is
        /// guarded by a Mode check.
        /// </summary>
        private readonly RC5LinuxUpdater Updater;

        /// <summary>
        /// Set on closing so that a tick already queued does nothing once the timer is stopped.
        /// </summary>
        bool _stopTimerDispatcher = false;
        /// <summary>
        /// Set by every RefreshTimes call, whether a progress event or the timer triggered it; the
        /// timer skips ticks that come within one second of it.
        /// </summary>
        DateTime _lastTimeRefreshed;

        /// <summary>
        /// Rows shown by the grid through bsStep. They are added only in ProgressChanged and found
        /// by Operation, so each step operation appears at most once per run.
        /// </summary>
        readonly List<FwUploadStep> Steps = new List<FwUploadStep>();
        DateTime StartTime;
        /// <summary>
        /// Null means nothing has been shown yet, so the first assignment, even of 0, differs and
        /// reaches the progress bar.
        /// </summary>
        int? _percent = null;
        /// <summary>
        /// Null until the first SetMainState, so the constructor's SetMainState(None) always passes
        /// the change check and lays out the form.
        /// </summary>
        eCMTaskState? _mainState = null;
        /// <summary>
        /// Device id captured when a run reaches Done; the start button stays hidden while the same
        /// id is entered.
        /// </summary>
        uint? _lastUpdatedDeviceId;
        /// <summary>
        /// Fallback failure reason for the final item when that item has no Error of its own.
        /// </summary>
        string _lastErrorMessage;
        
        readonly string EmulationLogPath;
        /// <summary>
        /// Divides the recorded gaps between log items during replay; 0 means a fixed 200 ms per
        /// item. A 6 s gap with multiplier 3 sleeps 2000 ms.
        /// </summary>
        readonly int TimeMultiplier;

        /// <summary>
        /// Ensures the header fields are filled from InitialParams only once per replay; reset each
        /// time a replay is restarted.
        /// </summary>
        bool _processArgsInitialized = false;

        /// <summary>
        /// Set by choosing a file or from saved settings. It is passed to the updater, and its Path
        /// is saved on close in normal mode.
        /// </summary>
        RC5LinuxPack _linuxPack;
        string _linuxVer;

        /// <summary>
        /// Writes only on change. The title carries the percent only while in Progress, so a value
        /// of 42 ends the title with "42% ...".
        /// </summary>
        int Percent {
            get { return _percent ?? 0; }
            set {
                if (_percent != value) {
                    _percent = value;
                    progressStep.EditValue = value;
                    if (MainState == eCMTaskState.Progress)
                        Text = "{0} - v{1} ({2})  {3}% ...".Fill(T.RC5_Comms_firmware_update.Get(Lang), _linuxVer, DeviceId, value);
                }
            }
        }

        eCMTaskState MainState {
            get { return _mainState ?? eCMTaskState.None; }
        }

        /// <summary>
        /// ProgressChanged checks this so that only the first final item switches the main state.
        /// </summary>
        public bool IsMainStateFinal {
            get { return MainState.In(eCMTaskState.Done, eCMTaskState.Failed); }
        }

        /// <summary>
        /// Null whenever the text is not a valid uint, such as an empty text or a digit string
        /// beyond uint range like 4294967296.
        /// </summary>
        uint? DeviceId {
            get {
                uint deviceId;
                if (uint.TryParse(beDeviceId.Text, out deviceId))
                    return deviceId;
                return null;
            }
        }

        /// <summary>
        /// Never null; an empty editor yields an empty string.
        /// </summary>
        string Host {
            get { return (beHost.Text ?? "").Trim(); }
        }

        /// <summary>
        /// The file name joins the device id and pack version with '=' and adds a minute-resolution
        /// timestamp. Two runs in the same minute for the same device and version therefore get the
        /// same name.
        /// </summary>
        static string GetLogPath(uint deviceId, RC5LinuxPack pack) {
            return Path.Combine(PathService.RC5UpdLogsDir, "{0}=v{1}=({2}).rc5commsupd".Fill(deviceId, pack.Version, DateTime.Now.ToString("yyyy_MM_dd-HH_mm")));
        }

        /// <summary>
        /// Hidden only after Done while the entered id still equals the one just updated; editing
        /// the id makes it visible again.
        /// </summary>
        void ActualizeStartButtonVisibility() {
            lciStartCancel.ContentVisible = MainState != eCMTaskState.Done || DeviceId != _lastUpdatedDeviceId;
        }

        /// <summary>
        /// Acts only when the state changes. It sets all visibility and enablement in one place,
        /// then fills or clears the final message, then rechecks the start button.
        /// </summary>
        void SetMainState(eCMTaskState value, string errReason = null) {

            if (_mainState != value) {
                _mainState = value;
                beDeviceId.Enabled = beHost.Enabled = bePackPath.Enabled = value.In(eCMTaskState.None, eCMTaskState.Done, eCMTaskState.Failed);
                lcgCurStepInfo.Visibility = value.In(eCMTaskState.Progress) ? LayoutVisibility.Always : LayoutVisibility.Never;
                lciFinalMessage.Visibility = value.In(eCMTaskState.Done, eCMTaskState.Failed) ? LayoutVisibility.Always : LayoutVisibility.Never;
                lciSteps.Visibility = value.In(eCMTaskState.Progress) ? LayoutVisibility.Always : LayoutVisibility.Never;
                splitterItem1.Visibility = value.In(eCMTaskState.Progress) ? LayoutVisibility.Always : LayoutVisibility.Never;
                lciLog.ContentVisible = value.In(eCMTaskState.Progress, eCMTaskState.Failed);
                bStartCancel.Text = ((value == eCMTaskState.Progress) ? T.Cancel : T.Start).Get(Lang);
                // Stays disabled while a cancel is pending, so a second click cannot reach the
                // worker.
                bStartCancel.Enabled = !wrkUpdate.CancellationPending;
                bClose.Enabled = value.In(eCMTaskState.None, eCMTaskState.Failed, eCMTaskState.Done);

                // Scrolls so the latest step stays in view.
                if (gvStep.RowCount > 0)
                    gvStep.TopRowIndex = gvStep.RowCount - 1;

                // Resets the title before the Done branch sets Percent. Because the state is
                // already Done by then, the title keeps no percentage.
                Text = T.RC5_Comms_firmware_update.Get(Lang);

                // Starting a run goes through here. StartTime is reset so that the first progress
                // item sets it, and bsStep.Clear empties the Steps list it is bound to.
                if (value.In(eCMTaskState.None, eCMTaskState.Progress)) {
                    StartTime = DateTime.MinValue;
                    _percent = null;
                    _lastErrorMessage = null;
                    memoLog.Text = null;
                    bsStep.Clear();
                    lFinalMessage.Text = null;
                }
                else if (value == eCMTaskState.Done) {
                    lFinalMessage.Text =
                        "<size=+4><color=green>{0}</color></size>\r\n\r\n{1}\r\n"
                        .Fill(T.COMMS_firmware_updated_successfully.Get(Lang),
                        T.The_recloser_control_module_rebooted_and_ready_to_go.Get(Lang));
                    // Moves the bar to 100 without rewriting the title, because MainState is
                    // already Done.
                    Percent = 100;
                    _lastUpdatedDeviceId = DeviceId;
                }
                else if (value == eCMTaskState.Failed) {
                    lFinalMessage.Text =
                        "<size=+4><color=red>{0}</color></size><br><br><size=+1><color=darkred>{1}</color></size>"
                        .Fill(T.COMMS_firmware_update_failed.Get(Lang), errReason);
                }

                ActualizeStartButtonVisibility();
            }
        }

        /// <summary>
        /// Touches only update-step rows still None, Waiting or Progress. Rows already Done or
        /// Failed keep their state, so finishing a run never rewrites a failed step as done.
        /// </summary>
        void FinalizeIncompletedSteps(eCMTaskState state, DateTime time) {
            foreach (var step in Steps)
                if (step.Operation is eRC5LinuxUpdateStep && step.State.In(eCMTaskState.None, eCMTaskState.Waiting, eCMTaskState.Progress)) {
                    step.MDate = time;
                    step.State = state;
                    if (state == eCMTaskState.Done)
                        step.Percent = 100;
                }
        }

        /// <summary>
        /// Total elapsed shows minutes and seconds only: 1 h 2 min 5 s displays as "02:05". Running
        /// steps get MDate moved to the given time.
        /// </summary>
        void RefreshTimes(DateTime time) {
            if (MainState == eCMTaskState.Progress) {

                //Refresh total elapsed...
                var elapsed = time.Subtract(StartTime);
                lTotalElapsed.Text = "{0:D2}:{1:D2}".Fill(elapsed.Minutes, elapsed.Seconds);

                //...and current step elapsed
                foreach (var step in Steps)
                    if (step.State == eCMTaskState.Progress) {
                        step.MDate = time;
                    }
            }
            _lastTimeRefreshed = DateTime.Now;
        }

        #endregion

        /// <summary>
        /// Shared UI setup; both public constructors chain here before setting their own state.
        /// </summary>
        private frmRC5LinuxUpdate() {
            InitializeComponent();
            gvStep.OptionsView.ShowColumnHeaders = false;
            lcgCurStepInfo.GroupBordersVisible = false;
            lTotalElapsed.Text = null;
            progressStep.EditValue = 0;
            lciFinalMessage.Visibility = LayoutVisibility.Never;
        }

        public frmRC5LinuxUpdate(FeederTree ftree, Metabase meta, eLangs lang, bool devMode)
            : this() {

            Mode = eMode.Normal;
            Ftree = ftree;
            Meta = meta;
            Lang = lang;
            DevMode = devMode;

            // Runs after InitializeComponent so the restored window placement and pack path are
            // applied to existing controls.
            LoadSettings();
            LocalizeControls(lang);

            // The updater is handed the same worker whose events this form handles.
            Updater = new RC5LinuxUpdater(meta, lang, wrkUpdate);
            // Binding to Steps before SetMainState means later bsStep.Clear calls empty Steps
            // itself.
            bsStep.DataSource = Steps;
            SetMainState(eCMTaskState.None);
        }

        public frmRC5LinuxUpdate(string logPath, FeederTree ftree, Metabase meta, eLangs lang, bool devMode, int timeMultiplier = 1)
            : this() {
            Mode = eMode.Emulation;
            Ftree = ftree;
            EmulationLogPath = logPath;
            TimeMultiplier = timeMultiplier;
            Meta = meta;
            Lang = lang;
            DevMode = devMode;

            LoadSettings();
            LocalizeControls(lang);

            bsStep.DataSource = Steps;
            SetMainState(eCMTaskState.None);
        }

        /// <summary>
        /// Runs on the worker thread. Normal mode runs the whole update in one call, using the
        /// current pack and a fresh log path.
        /// </summary>
        private void wrkUpdate_DoWork(object sender, DoWorkEventArgs e) {
            var wrk = (BackgroundWorker)sender;

            if (Mode == eMode.Normal) {

                Updater.Process(DeviceId.Value, Host, _linuxPack, GetLogPath(DeviceId.Value, _linuxPack));

            }
            else if (Mode == eMode.Emulation) {
                // Replays the recorded items with their original spacing scaled by TimeMultiplier,
                // checking for cancellation before each item.
                var progressItems = RC5LinuxUpdateStepProgress.LoadLog(EmulationLogPath);
                if (progressItems.IsNotEmpty()) {
                    var prevTime = progressItems[0].Time;
                    foreach (var item in progressItems) {
                        if (wrk.CancellationPending)
                            break;
                        var diff = item.Time.Subtract(prevTime);
                        // The first item has no gap, so it is reported after a zero sleep unless
                        // the multiplier is 0.
                        int waitingMs = TimeMultiplier == 0 ? 200 : (int)(diff.TotalMilliseconds / TimeMultiplier);
                        Thread.Sleep(waitingMs);
                        prevTime = item.Time;
                        wrk.ReportProgress(0, item);
                    }
                }
            }

            // Marks the result cancelled so that RunWorkerCompleted takes its Cancelled branch.
            if (wrk.CancellationPending)
                e.Cancel = true;
        }

        /// <summary>
        /// Runs on the UI thread; items of any other type are ignored.
        /// </summary>
        private void wrkUpdate_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            var info = e.UserState as RC5LinuxUpdateStepProgress;
            if (info == null)
                return;

            //Assign header from first event
            if (Mode == eMode.Emulation && !_processArgsInitialized && info.InitialParams != null) {
                beDeviceId.Text = info.InitialParams.DeviceId.ToString();
                beHost.Text = info.InitialParams.Host;
                bePackPath.Text = info.InitialParams.LinuxPackPath;
                SetLinuxPackVer(info.InitialParams.LinuxPackVersion);
                _processArgsInitialized = true;
            }

            // Elapsed times count from the first item's own timestamp, which in emulation is the
            // recorded time.
            if (StartTime == DateTime.MinValue)
                StartTime = info.Time;

            // A step not seen before means the previous steps are over. Any still running is
            // closed as Done at this item's time, then the new row is appended and made current.
            var step = Steps.FirstOrDefault(o => o.Operation.Equals(info.Step));
            if (step == null) {

                //Step passed
                FinalizeIncompletedSteps(eCMTaskState.Done, info.Time);

                //Step append
                var name = RC5LinuxUpdater.GetStepName(info.Step, Meta, Lang);
                step = new FwUploadStep(info.Step, name, info.Time, eCMTaskState.Progress);
                Steps.Add(step);
                bsStep.MoveLast();
            }
            step.State = info.State;
            step.MDate = info.Time;
            step.Percent = info.Percent;
            // Makes the grid repaint the properties just changed on the existing row.
            bsStep.ResetBindings(false);

            // When a failed item carries an Error, its Message is kept for a later final item
            // without an error text.
            if (info.State == eCMTaskState.Failed && info.Error.IsNotEmpty())
                _lastErrorMessage = info.Message;

            Percent = info.TotalPercent;

            // The first final item closes any open steps with its own state and sets the main
            // state with its error or the kept message.
            if (!IsMainStateFinal && info.Final) {
                FinalizeIncompletedSteps(info.State, info.Time);
                SetMainState(info.State, info.Error ?? _lastErrorMessage);
            }

            // Appends through MaskBox, adding to the read-only memo without replacing its text.
            memoLog.MaskBox.AppendText(info.Message);
            memoLog.MaskBox.AppendText(Environment.NewLine);

            RefreshTimes(info.Time);
        }

        /// <summary>
        /// An exception or cancellation fails the run and any open steps. A normal finish changes
        /// nothing here, and the final progress item decides the state.
        /// </summary>
        private void wrkUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                FinalizeIncompletedSteps(eCMTaskState.Failed, DateTime.Now);
                SetMainState(eCMTaskState.Failed, e.Error.Message);
                frmError.ShowError(T.UnexpectedSessionError.Get(Lang), e.Error);
            }
            else if (e.Cancelled) {
                FinalizeIncompletedSteps(eCMTaskState.Failed, DateTime.Now);
                SetMainState(eCMTaskState.Failed, "Cancelled");
            }

            // Re-enables the button disabled by a cancel click.
            bStartCancel.Enabled = true;
        }

        /// <summary>
        /// Refreshes elapsed times at most once per second, and only after the first progress item
        /// has set StartTime.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            if (!_stopTimerDispatcher)
                if (MainState == eCMTaskState.Progress && StartTime > DateTime.MinValue)
                    if (DateTime.Now.Subtract(_lastTimeRefreshed) >= TimeSpan.FromSeconds(1)) {
                        RefreshTimes(DateTime.Now);
                    }
        }

        #region Grid formatters

        /// <summary>
        /// Shows a step's elapsed TimeSpan as minutes and seconds, dropping hours.
        /// </summary>
        private void gvStep_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            if (gvStep.IsDataRow(e.RowHandle) && e.Column == colElapsed && e.Value != null) {
                var time = (TimeSpan)e.Value;
                e.DisplayText = "{0:D2}:{1:D2}".Fill(time.Minutes, time.Seconds);
            }
        }

        /// <summary>
        /// Only the running row shows a progress bar; other rows use repoEmpty2, whose text editor
        /// is hidden.
        /// </summary>
        private void gvStep_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
            if (gvStep.IsDataRow(e.RowHandle) && e.Column == colPercent) {
                var row = gvStep.GetRow(e.RowHandle) as FwUploadStep;
                if (row != null) {
                    if (row.State == eCMTaskState.Progress) {
                        e.RepositoryItem = repoPercent;
                    }
                    else {
                        e.RepositoryItem = repoEmpty2;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Marks every empty required field, not just the first, and checks presence only, not
        /// format.
        /// </summary>
        private bool ValidateForm() {
            dxErrorProvider1.ClearErrors();
            if (beDeviceId.Text.IsEmpty()) {
                dxErrorProvider1.SetError(beDeviceId, T.Required_field.Get(Lang));
            }
            if (beHost.Text.IsEmpty()) {
                dxErrorProvider1.SetError(beHost, T.Required_field.Get(Lang));
            }
            if (bePackPath.Text.IsEmpty()) {
                dxErrorProvider1.SetError(bePackPath, T.Required_field.Get(Lang));
            }
            return !dxErrorProvider1.HasErrors;
        }

        /// <summary>
        /// Null clears the version label.
        /// </summary>
        private void SetLinuxPackVer(string ver) {
            _linuxVer = ver;
            lLinuxPackVer.Text = ver != null ? "v<color=black><size=+2>{0}</size></color>".Fill(ver) : null;
        }

        #region Actions

        private void bStartCancel_Click(object sender, EventArgs e) {
            if (MainState == eCMTaskState.Progress) {

                if (wrkUpdate.IsBusy && !wrkUpdate.CancellationPending) {

                    var lastStep = Steps.LastOrDefault();
                    if (lastStep != null) {
                        var op = (eRC5LinuxUpdateStep)lastStep.Operation;
                        // Once these steps are reached, cancelling is refused and an error naming
                        // the step is shown.
                        if (op.In(
                            eRC5LinuxUpdateStep.EraseKernelBlock,
                            eRC5LinuxUpdateStep.FlashKernel,
                            eRC5LinuxUpdateStep.EraseRootfsBlock,
                            eRC5LinuxUpdateStep.FlashRootfs,
                            eRC5LinuxUpdateStep.RebootDevice,
                            eRC5LinuxUpdateStep.CheckAfterReboot)) {
                            XtraMessageBox.Show(
                                T.Current_step_0_is_critical_and_cannot_be_canceled.Get(Lang).Fill(RC5LinuxUpdater.GetStepName(op, Meta, Lang)),
                                T.Error.Get(Lang),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // Disabled until RunWorkerCompleted so that cancel is requested only once.
                    bStartCancel.Enabled = false;
                    wrkUpdate.CancelAsync();
                }
            }
            else if (MainState.In(eCMTaskState.None, eCMTaskState.Done, eCMTaskState.Failed) && !wrkUpdate.IsBusy) {

                // Emulation takes its inputs from the log, so validation is skipped there.
                if (Mode == eMode.Normal) {
                    if (!ValidateForm())
                        return;

                } else if (Mode == eMode.Emulation) {
                    // Lets the restarted replay fill the header fields again.
                    _processArgsInitialized = false;
                }

                // Clears the previous run's rows and times before the worker can report its first
                // item.
                SetMainState(eCMTaskState.Progress);
                wrkUpdate.RunWorkerAsync();

            }
        }

        #endregion

        private void bClose_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Emulation selects the replayed log. Normal mode selects the current run's log if it
        /// exists, otherwise it opens the logs folder and creates it first.
        /// </summary>
        private void bShowLogFile_Click(object sender, EventArgs e) {
            string logPath = null;

            if (Mode == eMode.Emulation) {
                logPath = EmulationLogPath;
            }
            else if(Mode == eMode.Normal) {
                if (Updater.LogPath.IsNotEmpty() && File.Exists(Updater.LogPath)) {
                    logPath = Updater.LogPath;
                }else {
                    if (!Directory.Exists(PathService.RC5UpdLogsDir))
                        Directory.CreateDirectory(PathService.RC5UpdLogsDir);
                    Process.Start("explorer.exe", PathService.RC5UpdLogsDir);
                    return;
                }
            }

            if(logPath.IsNotEmpty())
                Process.Start("explorer.exe", "/select,\"{0}\"".Fill(logPath));
        }

        /// <summary>
        /// Clears the field's error mark and rechecks whether Start should show for the new id.
        /// </summary>
        private void beDeviceId_EditValueChanged(object sender, EventArgs e) {
            dxErrorProvider1.SetErrorType(sender as Control, ErrorType.None);
            ActualizeStartButtonVisibility();
        }

        /// <summary>
        /// After a recloser is picked, its last saved comms host IP fills the host field; the field
        /// is left unchanged if none is found.
        /// </summary>
        private void beDeviceId_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (e.Button.Kind == ButtonPredefines.Ellipsis) {
                var dlg = new dlgRC5Selector(Ftree, Lang);
                if (dlg.ShowDialog() == DialogResult.OK) {
                    RecloserNode recloser = dlg.SelectedRecloser;
                    this.beDeviceId.Text = recloser.iDeviceId.ToString();

                    Cursor = Cursors.WaitCursor;
                    string lastKnown = GetLastReadTDI_LocalIP(recloser);
                    Cursor = Cursors.Default;

                    if (lastKnown.IsNotEmpty()) {
                        beHost.Text = lastKnown;
                    }
                }
            }
        }

        private void beHost_EditValueChanged(object sender, EventArgs e) {
            dxErrorProvider1.SetErrorType(sender as Control, ErrorType.None);
        }

        private void beHost_ButtonClick(object sender, ButtonPressedEventArgs e) {
        }

        private void bePackPath_EditValueChanged(object sender, EventArgs e) {
            dxErrorProvider1.SetErrorType(sender as Control, ErrorType.None);
        }

        /// <summary>
        /// Close forgets the pack. An invalid zip only shows the error and keeps the previous pack
        /// and path, since Create throws before assignment.
        /// </summary>
        private void bePackPath_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (e.Button.Kind == ButtonPredefines.Close) {
                _linuxPack = null;
                this.bePackPath.Text = null;
            }
            else if (e.Button.Kind == ButtonPredefines.Ellipsis) {
                openFileDialog1.Filter = "{0}|*.zip".Fill(T.FirmwarePacks.Get(Lang));
                if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                    try {

                        string path = openFileDialog1.FileName;
                        _linuxPack = RC5LinuxPack.Create(path);
                        this.bePackPath.Text = path;
                        SetLinuxPackVer(_linuxPack.Version.ToString());

                    }
                    catch(IncorrectRC5LinuxPack error) {
                        XtraMessageBox.Show(error.Message, T.S131.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Emulation starts replaying as soon as the form loads.
        /// </summary>
        private void frm_Load(object sender, EventArgs e) {
            if (Mode == eMode.Emulation) {

                SetMainState(eCMTaskState.Progress);
                wrkUpdate.RunWorkerAsync();
            }

            timer1.Start();
        }

        /// <summary>
        /// Closing is refused in any state other than None, Done or Failed. The dialog result is OK
        /// only after a successful update.
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e) {
            if (MainState.In(eCMTaskState.None, eCMTaskState.Done, eCMTaskState.Failed)) {

                _stopTimerDispatcher = true;
                timer1.Stop();
                SaveSettings();

                DialogResult = MainState == eCMTaskState.Done ? DialogResult.OK : DialogResult.Cancel;
            }
            else {
                e.Cancel = true;
            }
        }

        #region Settings

        /// <summary>
        /// Creates the settings entry on first use, restores the window, and reloads the saved
        /// pack. A pack that fails to load is silently skipped.
        /// </summary>
        void LoadSettings() {
            if (UISettings.S.frmRC5LinuxUpdate == null) {
                UISettings.S.frmRC5LinuxUpdate = new UisRC5LinuxUpdateForm();
            }
            var frm = UISettings.S.frmRC5LinuxUpdate;

            if (frm.Wnd != null) {
                frm.Wnd.Apply(this);
            }

            if(frm.LinuxPackPath.IsNotEmpty() && File.Exists(frm.LinuxPackPath)) {
                try {
                    _linuxPack = RC5LinuxPack.Create(frm.LinuxPackPath);
                    this.bePackPath.Text = frm.LinuxPackPath;
                    SetLinuxPackVer(_linuxPack.Version.ToString());
                }
                catch (Exception) {
                }
            }
        }


        void SaveSettings() {
            var frm = UISettings.S.frmRC5LinuxUpdate;

            // Window placement is saved in both modes, but the pack path is saved only in normal
            // mode.
            frm.Wnd = UisForm.Create(this);

            //do not save from emulation
            if(Mode == eMode.Normal && _linuxPack != null) {
                frm.LinuxPackPath = _linuxPack.Path;
            }

            UISettings.S.Save();
        }

        #endregion

        #region Last known host ip

        /// <summary>
        /// Builds a settings table from the recloser's current settings and, when the saved file
        /// has a firmware version, from a read-only clone with a negated Id for the saved copy.
        /// </summary>
        IDT CreateDT(RecloserNode recloser, eWellknownObjects wko) {
            var cms = new List<vCMInfo>();

            var current = recloser.LoadSettings(eCMSettingsKinds.Current, wko);
            if (current != null) {
                var funcConf = recloser.LoadCMFuncConf(eCMSettingsKinds.Current);
                RecloserHelper.AddInfo(cms, recloser, current, funcConf);
            }

            var local = recloser.Clone();
            var file = recloser.LoadSettings(eCMSettingsKinds.Saved, wko);

            if (file != null) {
                var funcConf = recloser.LoadCMFuncConf(eCMSettingsKinds.Saved);

                if (file.GetFwVersion(wko) != null) {
                    local.Id = -local.Id;
                    local.ReadonlySettings = true;
                    local.FirmwareVersion = file.GetFwVersion(wko);
                    if (!file.Exists(eWellknownObjects.CmRcType)) {
                        // A saved file without an RC type keeps the recloser's own type.
                        local.RCType = recloser.RCType;
                    }
                    else {
                        local.RCType = file.GetRCType();
                    }
                    RecloserHelper.AddInfo(cms, local, file, funcConf);
                }
            }

            var dt = DTFactory.Create(recloser.Series, wko, cms, Meta, DevMode);
            dt.Create(Lang);
            return dt;
        }

        /// <summary>
        /// Returns null if there is no saved comms module, no cells, no editable IP cell, or if the
        /// cell's value is not a string.
        /// </summary>
        string GetLastReadTDI_LocalIP(RecloserNode recloser) {
            var dt = CreateDT(recloser, eWellknownObjects.Comms);
            var cm = dt.CMs.FirstOrDefault(o => o.Data.Kind == eCMSettingsKinds.Saved);
            if (cm != null) {
                var cells = dt.GetCMCells(cm.Id);
                if (cells.IsNotEmpty()) {
                    // Matches the first editable cell whose node full path ends with IPPath.
                    var ipCell = cells.FirstOrDefault(o => o is vEditCell && o.Node.Path != null && o.Node.FullPath.EndsWith(IPPath)) as vEditCell;
                    if (ipCell != null) {
                        return ipCell.Value as string;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The host label shows the IP node's path parts in gray joined by arrows, and the field
        /// caption is the last part. The host editor starts with that node's default value when it
        /// has an editor.
        /// </summary>
        protected void LocalizeControls(eLangs lang) {
            var stngsTree = (StructTree)StructTreeCache.GetPreloadedStngsTree(0, eDevSeries.Default);
            StructTreeNode hostNode = stngsTree.Nodes.FirstOrDefault(o => o.Path != null && o.FullPath.EndsWith(IPPath));
            if (hostNode != null) {
                var parts = stngsTree.GetNodePathParts(hostNode, lang);
                lHostIPDescription.Text = "{0}".Fill(parts.Select(o => "<color=gray>{0}</color>".Fill(o)).Join("<color=silver> → </color>"));
                lciHost.Text = parts.Last();

                if(hostNode.LastEditor != null) {
                    beHost.Text = hostNode.LastEditor.TextEditor.DefaultVal;
                }
            }

            lciDeviceId.Text = T.S227.Get(lang);
            lciPackPath.Text = T.S328.Get(lang);
            lcgLinuxPack.Text = T.Firmware_file_path.Get(lang);

            helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);

            colName.Caption = T.S336.Get(lang);
            colElapsed.Caption = T.S337.Get(lang);
            colStateImg.Caption = T.S338.Get(lang);
            bClose.Text = T.Close.Get(lang);
            bBrowseLog.Text = T.Logs.Get(lang);
        }

        #endregion
    }
}
