using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.RC5;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The RC5 recloser board of frmMain against the RC5 comms server stand-in (unit 6336 of
    /// CommSrv/RC5Units.xml) through the RC5 service, which the board's session starts beside the
    /// program. Run under Xvfb and `flock /tmp/rc5.lock`.
    /// </summary>
    [Collection("ui")]
    public class RC5BoardTests
    {
        const string Serial = "6336";

        [Fact] public void ConnectsReadsSettingsAndJournalAndShowsMonitorHardwareInfoAndHistory() { Run(nameof(ConnectAndRead)); }
        [Fact] public void SettingsCommandsCreateExportImportAndDelete() { Run(nameof(SettingsCommands)); }
        [Fact] public void FirmwareUpgradeProgressFollowsTheUnitToCompletion() { Run(nameof(FirmwareUpgrade)); }
        [Fact] public void CommsEditorLabelIsUploadedAndReadBack() { Run(nameof(CommsLabel)); }
        [Fact] public void RefusedConnectAndFailedUpgradeShowTheCodesReasonNames() { Run(nameof(RefusedAndFailed)); }
        [Fact] public void CurveViewDrawsDefiniteTimeAndTELIAndTheTabulatedCurveIsUploadedAndReadBack() { Run(nameof(CurveView)); }
        [Fact] public void LibraryCurvePickedInTheCurveViewIsUploadedAndReadBack() { Run(nameof(LibraryCurve)); }

        // Each port once in this process: two ports asked for in a row may otherwise be the same, just released.
        static readonly System.Collections.Generic.HashSet<int> GivenPorts = new System.Collections.Generic.HashSet<int>();
        static int FreePort()
        {
            int port;
            bool given;
            do
            {
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                lock (GivenPorts) given = !GivenPorts.Add(port);
            }
            while (given);
            return port;
        }

        /// <summary>
        /// Runs the body in an AppDomain whose config is VeltaRio.exe.config with the service on a
        /// free port; the comms server gets another (TELCOMMS_PORT, inherited by the service).
        /// </summary>
        internal static void Run(string method, Type type = null)
        {
            var bin = Path.GetDirectoryName(typeof(RC5BoardTests).Assembly.Location);
            var config = Path.Combine(Ui.TempDir(), "VeltaRio.exe.config");
            File.WriteAllText(config, File.ReadAllText(Path.Combine(bin, "VeltaRio.exe.config")).Replace("127.0.0.1:8540", "127.0.0.1:" + FreePort()));
            Environment.SetEnvironmentVariable("TELCOMMS_PORT", FreePort().ToString());
            var setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ConfigurationFile = config;
            var domain = AppDomain.CreateDomain(method, null, setup);
            try
            {
                var r = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
                var error = r.Run((type ?? typeof(RC5BoardTests)).AssemblyQualifiedName, method);
                if (error != null)
                    throw new Exception(error);
            }
            finally { AppDomain.Unload(domain); }
        }

        class Runner : MarshalByRefObject
        {
            public string Run(string type, string method)
            {
                try
                {
                    Type.GetType(type).GetMethod(method, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException e) { return e.InnerException.ToString(); }
                finally { RC5Session.StopWCFService(null, eLangs.EN); }
            }
        }

        /// <summary>The board's Create new (default settings profile), its wizard's OK clicked.</summary>
        internal static void CreateDefault(object board)
        {
            Ui.WhenOpen<frmDefaultSettingsWizard>(d => Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty));
            Ui.Invoke(board, "ctrlSettingsCmds1_OnCreateDefaultProfile", null, EventArgs.Empty);
            Ui.Pump(300);
        }

        /// <summary>frmMain showing the board of a connected RC5 recloser (connected with its Connect button).</summary>
        internal static frmMain Connected(out RecloserNode r, out object board)
        {
            var f = Board(out r, out board, null);
            Ui.Invoke(Ui.Get(board, "ctrlConnect1"), "bConnect_Click", null, EventArgs.Empty);
            var rr = r;
            try { Ui.WaitFor(() => rr.Online && rr.HwInfos != null, 60); }
            catch (TimeoutException) { throw new TimeoutException("online " + r.Online + ", hw " + (r.HwInfos != null) + ": " + Log(r)); }
            Ui.Pump(500);
            var rec2 = r;
            diag = () =>
            {
                var blk = rec2.GetSettingsCmdBlock(eWellknownObjects.SysStngs) as OBDETO.Data.CmdBlockDto;
                return "fw " + rec2.FirmwareVersion + " blocks " + rec2.CmdBlocks.Count() + (blk == null ? " no sys block" : " en " + blk.Enabled + " load " + blk.Loading + " fw " + blk.SupportedByFw + " hw " + blk.SupportedByHardware + " build " + blk.SupportedByBuild + " mode " + blk.SupportedByAppMode);
            };
            return f;
        }

        /// <summary>frmMain showing the board of an RC5 recloser of unit 6336 (USB; the password given, if any).</summary>
        internal static frmMain Board(out RecloserNode r, out object board, string password)
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            var rec = db.NewRecloser(new RecloserNode("R5", eDevSeries.RC5, 1) { DeviceId = Serial }, feeder);
            db.Nodes.Add(rec);
            rec.LastConnectionCfg = new CMConnectionCfg { ConnectionType = eCMConnectionTypes.USB, TimeoutSec = 20, LoadLogs = true, UsePassword = password != null, Password = password };
            db.Save();

            var f = Ui.StartMain(dir);
            r = ((FeederTree)Ui.Get(f, "Tree")).GetReclosers().Single();
            var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
            tl.FocusedNode = tl.FindNodeByKeyID(r.vId);
            Assert.Same(Ui.Get(f, "pageRC5Recloser"), ((DevExpress.XtraTab.XtraTabControl)Ui.Get(f, "xtraTabControl1")).SelectedTabPage);
            board = Ui.Get(f, "ctrlRC5Board1");
            return f;
        }

        static string Log(RecloserNode r)
        {
            return string.Join(" | ", r.ConnLog.Select(o => o.RecType + " " + o.Wko + " " + o.Message + " " + o.ExceptionMessage));
        }

        internal static void Click(object panel, string button)
        {
            var b = ((Control)panel).Controls.Find(button, true).Single();
            try { Ui.WaitFor(() => b.Enabled, 10); }
            catch (TimeoutException) { throw new Exception(button + " is disabled: " + Diag); }
            ((Button)b).PerformClick();
        }

        /// <summary>The board's Read of the system settings, until the read is stored.</summary>
        internal static void ReadSys(object board, RecloserNode r)
        {
            var panel = Ui.Get(board, "ctrlSettingsCmds1");
            CM15BoardCommandsTests.ReadBack(() => Click(panel, "bReadSysStngs"), r, eWellknownObjects.SysStngs);
        }

        static Func<string> diag;
        static string Diag { get { return diag == null ? "" : diag(); } }

        /// <summary>Disconnects (frmMain asks on close while connected), then closes frmMain.</summary>
        internal static void Finish(frmMain f, RecloserNode r, object board)
        {
            var mgr = (OBDETO.AllDevices.CMSessionManager)Ui.Get(f, "SessMgr");
            if (mgr.GetActiveCount() > 0)
            {
                mgr.EnqueueDisconnectAll();
                try { Ui.WaitFor(() => mgr.GetActiveCount() == 0, 30); }
                catch (TimeoutException) { Console.WriteLine("still connected: " + Log(r)); }
            }
            Ui.Close(f);
        }

        static void ConnectAndRead()
        {
            RecloserNode r; object board;
            var f = Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                UiDialogs.Shot("rc5-connected");
                CM15BoardTests.AssertConnectReachable(board);

                // "Load logs" on connect reads the journals (the load profile among them); the system settings are read with their row's Read button.
                var log = r.GetLogCmdBlock(eWellknownObjects.LoadProfile);
                try { Ui.WaitFor(() => log.NewRecordsCount > 0, 30); }
                catch (TimeoutException) { throw new TimeoutException(string.Join(", ", r.LogCmdBlocks.Select(o => o.Wko + " " + o.DataExists)) + ": " + Log(r)); }
                ReadSys(board, r);

                // The journal opens from its row, with the unit's currents and voltages.
                Ui.Invoke(board, "ctrlLinks_OnShowDataViewer", new OBDETO.UI.OnShowDataViewerEventArgs(log.Wko, r));
                var grid = (DevExpress.XtraGrid.GridControl)Ui.Get(Assert.Single(Application.OpenForms.OfType<OBDETO.UI.Log.frmJournal>()), "gcLog");
                Ui.WaitFor(() => grid.DataSource is System.Data.DataTable, 30);
                Assert.Single(((System.Data.DataTable)grid.DataSource).Select("Ia = 120 AND Ic = 121 AND Uab = 10"));
                UiDialogs.Shot("rc5-journal");
                foreach (var j in Application.OpenForms.OfType<OBDETO.UI.Log.frmJournal>().ToArray()) j.Close();

                Ui.Invoke(board, "llStatusMonitor_LinkClicked", null, null);
                Ui.Pump(1000);
                var monitor = Assert.Single(Application.OpenForms.OfType<OBDETO.UI.SysState.frmStatusMonitor>());
                UiDialogs.Shot("rc5-status-monitor");
                monitor.Close();

                Form hw = null;
                Ui.WhenOpen<frmHwVerInfo>(d => { hw = d; UiDialogs.Shot("rc5-hwinfo"); d.Close(); });
                Ui.Invoke(board, "bViewHwInfo_Click", null, EventArgs.Empty);
                Assert.NotNull(hw);

                Ui.Invoke(Ui.Get(board, "ctrlConnect1"), "bConnect_Click", null, EventArgs.Empty);
                var mgr = (OBDETO.AllDevices.CMSessionManager)Ui.Get(f, "SessMgr");
                try { Ui.WaitFor(() => mgr.GetActiveCount() == 0, 30); }
                catch (TimeoutException) { throw new TimeoutException("online " + r.Online + ": " + Log(r)); }
                Ui.Invoke(board, "llConnectionHistory_LinkClicked", null, null);
                Ui.Pump(1000);
                var history = Assert.Single(Application.OpenForms.OfType<OBDETO.UI.SessLog.frmConnectionHistory>());
                UiDialogs.Shot("rc5-connection-history");
                history.Close();
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Finish(f, r, board); }
        }

        /// <summary>
        /// Create default (wizard), export (then the success dialog), import of that file (merger
        /// dialog) and delete (confirmed, with the panel's button): the board's handlers of the settings
        /// panel's commands; Export with its button, enabled once the settings exist.
        /// </summary>
        static void SettingsCommands()
        {
            RecloserNode r; object board;
            var f = Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                Ui.WhenOpen<frmDefaultSettingsWizard>(d => Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty));
                Ui.Invoke(board, "ctrlSettingsCmds1_OnCreateDefaultProfile", null, EventArgs.Empty);
                Assert.True(r.SettingsExists(eCMSettingsKinds.Current, eWellknownObjects.SysStngs));
                Ui.Pump(300);

                var file = Path.Combine(Ui.TempDir(), "R5.cmexp");
                UiDialogs.WhenFileDialog((SaveFileDialog)Ui.Get(board, "saveFileDialog1"), file);
                Form done = null;
                Ui.WhenOpen<OBDETO.UI.dlgExportSuccess>(d => { done = d; d.Close(); });
                Click(Ui.Get(board, "ctrlSettingsCmds1"), "bExport"); // enabled once the settings file exists
                Assert.NotNull(done);
                Assert.True(File.Exists(file));
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));

                UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(board, "openFileDialog1"), file);
                Form merger = null;
                Ui.WhenOpen<OBDETO.UI.frmCMSettingsImport>(d => { merger = d; UiDialogs.Shot("rc5-settings-import"); Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty); });
                Ui.Invoke(board, "ctrlSettingsCmds1_OnImport", null, EventArgs.Empty);
                Assert.NotNull(merger);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));

                UiDialogs.WhenMessageBox(DialogResult.Yes);
                Click(Ui.Get(board, "ctrlSettingsCmds1"), "bDelete");
                Ui.Pump(300);
                Assert.False(r.SettingsExists(eCMSettingsKinds.Current, eWellknownObjects.SysStngs));
            }
            finally { Finish(f, r, board); }
        }

        /// <summary>
        /// The comms settings editor opened from its row after the system and comms settings are read:
        /// the PCI label the unit holds is shown as text, changed, uploaded with the editor's Upload
        /// (the dialog's OK) and shown as read back from the unit.
        /// </summary>
        static void CommsLabel()
        {
            RecloserNode r; object board;
            var f = Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var panel = Ui.Get(board, "ctrlSettingsCmds1");
                CM15BoardCommandsTests.ReadBack(() => { Click(panel, "bReadSysStngs"); Click(panel, "bReadCommsStngs"); }, r, eWellknownObjects.SysStngs, eWellknownObjects.CommsStngs);
                Ui.Pump(500);
                var link = (LinkLabel)((Control)panel).Controls.Find("hlCommsStngs", true).Single();
                Ui.WaitFor(() => link.Enabled, 10);
                Ui.Invoke(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                var editor = Assert.Single(Application.OpenForms.OfType<OBDETO.UI.Comms.frmCommsEditor>());
                try
                {
                    var ctrl = Ui.Get(editor, "ctrlComms1");
                    // the editor's load makes DT on its own thread
                    var worker = (System.ComponentModel.BackgroundWorker)Ui.Get(ctrl, "worker");
                    Ui.WaitFor(() => !worker.IsBusy, 30);
                    var dt = (OBDETO.AllDevices.Base.IDT)Ui.Get(ctrl, "DT");
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(ctrl, "GView");
                    // the Label row and the value column of the settings read (LastRead) or kept on the computer (Current)
                    Func<eCMSettingsKinds, Tuple<int, string>> labelCell = kind =>
                    {
                        var cm = dt.CMs.Single(o => o.Data != null && o.Data.Kind == kind);
                        for (int h = 0; h < view.RowCount; h++)
                            foreach (var col in dt.GetCMColumns(cm.Id))
                            {
                                var cell = dt.GetCell(col, view.GetDataRow(h));
                                if (cell != null && cell.Node.Alias == "Label")
                                    return Tuple.Create(h, col);
                            }
                        return null;
                    };
                    Func<eCMSettingsKinds, string> label = kind =>
                    {
                        var c = labelCell(kind);
                        return c == null ? null : view.GetRowCellDisplayText(c.Item1, view.Columns.ColumnByFieldName(c.Item2));
                    };
                    Ui.WaitFor(() => (bool)Ui.Get(dt, "DataCreated"), 30);
                    Ui.Pump(300);
                    Assert.Equal("PCI", label(eCMSettingsKinds.LastRead));
                    var edit = labelCell(eCMSettingsKinds.Current);
                    view.SetRowCellValue(edit.Item1, view.Columns.ColumnByFieldName(edit.Item2), "Feeder 7 PCI");
                    CM15BoardCommandsTests.UploadAll(() => ((DevExpress.XtraBars.BarItem)Ui.Get(ctrl, "bbiUploadSettings")).PerformClick(), r, eWellknownObjects.CommsStngs);
                    try { Ui.WaitFor(() => label(eCMSettingsKinds.LastRead) == "Feeder 7 PCI", 10); }
                    catch (TimeoutException) { }
                    Assert.Equal("Feeder 7 PCI", label(eCMSettingsKinds.LastRead));
                    Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                }
                finally { editor.ForceClose(); }
            }
            finally { Finish(f, r, board); }
        }

        /// <summary>
        /// Create new, then group 1's OC1 curve type "IEC library" picked from its list in the protection editor: its
        /// library cell holds the System IEC curve, drawn by name as a button edit; clicks on the cell and its button open the
        /// curve view, where VI is picked in the library selector of the row's Library button, then OK; the grid shows VI,
        /// which is saved, uploaded with the board's Upload and read back.
        /// </summary>
        static void LibraryCurve()
        {
            RecloserNode r; object board;
            var f = Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                CreateDefault(board);
                var grid = SettingsGridTests.OpenProt(board, r, "Overcurrent 1");
                SettingsGridTests.Pick(grid, SettingsGridTests.Cell(grid, ".Group1.OC1.TCCType"), "IEC library");
                var cell = SettingsGridTests.Cell(grid, ".Group1.OC1.Library.TCCLibrary");
                SettingsGridTests.ShowBlock(grid, "Library curve");
                var presets = OBDETO.Data.TCC.TCCLibraryManager.Cached.Values.Where(o => o.StorageType == OBDETO.Data.TCC.eTCCStorages.Preset && o.Type == OBDETO.Data.TCC.eTCCTypes.IEC);
                var iec = presets.First();
                var vi = presets.Single(o => o.Name == "VI");
                Assert.Equal(iec.UniqueKey, Convert.ToString(cell.Value));
                SettingsGridTests.AssertShown(grid, cell, iec.GetDisplayName(false, true, true));
                UiDialogs.Shot("rc5-library-curve");

                CM15BoardCommandsTests.PickInCurveView(grid, cell, vi.UniqueKey, "rc5-curve-view");
                SettingsGridTests.AssertShown(grid, cell, vi.GetDisplayName(false, true, true));
                Assert.Equal(vi.UniqueKey, Convert.ToString(cell.Value));
                Ui.WhenOpen<OBDETO.UI.dlgSaveSettings>(d => d.DialogResult = DialogResult.Yes);
                ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiSave")).PerformClick();
                ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose();
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));

                CM15BoardCommandsTests.UploadAll((Control)Ui.Get(board, "ctrlSettingsCmds1"), r, eWellknownObjects.ProtStngs);
                var node = StructTreeCache.GetPreloadedStngsTree(r.RCType, eDevSeries.RC5).Nodes.Single(o => o.FullPath.EndsWith(".Group1.OC1.Library.TCCLibrary"));
                // the settings read back may be stored after the read's log record
                Ui.WaitFor(() => RecloserHelper.LoadSettings(r, eCMSettingsKinds.LastRead, null)?.GetVal(node, null) != null, 30);
                Assert.Equal(vi.UniqueKey, RecloserHelper.LoadSettings(r, eCMSettingsKinds.LastRead, null).GetVal(node, null).Val);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Finish(f, r, board); }
        }

        /// <summary>
        /// The board's Firmware update as a user gives it: the wizard (system state errors ignored unless told not to, a 2.77 pack from a
        /// local file, Finish), then the progress window (its Cancel clicked once it is enabled, if cancel) until its Close button
        /// is enabled, then Close. Gives the progress window's last message; welcome is the wizard's first page text.
        /// </summary>
        internal static string Upgrade(object board, string shot, out string welcome, bool ignoreErrors = true, bool cancel = false)
        {
            var pack = Path.Combine(Ui.TempDir(), "RC5_2.77.bin");
            CMFwUpdater.Tests.FirmwarePackFile.Write(pack, new Version(2, 77, 0), new Version(1, 5), new Version(1, 3));
            string text = null, message = null;
            Ui.WhenOpen<frmUploadFirmwareWizard>(w =>
            {
                text = ((Control)Ui.Get(w, "lMessage")).Text;
                UiDialogs.Shot("rc5-fw-wizard");
                ((DevExpress.XtraEditors.CheckEdit)Ui.Get(w, "ceIgnoreSysStateErrors")).Checked = ignoreErrors;
                ((DevExpress.XtraEditors.RadioGroup)Ui.Get(w, "rgPackageSource")).EditValue = 2D; // LocalFile
                var next = (Button)Ui.Get(Ui.Get(w, "wizardControl1"), "BtnNext");
                next.PerformClick(); // to the file page
                UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(w, "openFileDialog1"), pack);
                Ui.Invoke(w, "beFirmwarePackPath_ButtonClick", null, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(new DevExpress.XtraEditors.Controls.EditorButton()));
                next.PerformClick(); // enabled by the pack: to the last page
                next.PerformClick(); // Start
            });
            Ui.WhenOpen<frmRC5FwUploadProgress>(p =>
            {
                var ctrl = Ui.Get(p, "ctrlRC5FwUpload1");
                var close = (Control)Ui.Get(ctrl, "bClose");
                var bCancel = (Control)Ui.Get(ctrl, "bCancel");
                Ui.WaitFor(() => !cancel || Ui.Get(ctrl, "Task") != null && bCancel.Enabled, 30);
                if (cancel)
                    CM15BoardCommandsTests.MouseClick(bCancel, new System.Drawing.Point(bCancel.Width / 2, bCancel.Height / 2));
                Ui.WaitFor(() => close.Enabled, 90);
                Ui.Pump(2000); // the unit restarts and drops the link: still completed
                message = ((Control)Ui.Get(ctrl, "lTaskMessage")).Text;
                UiDialogs.Shot(shot);
                ((DevExpress.XtraEditors.SimpleButton)close).PerformClick();
            });
            Ui.Invoke(board, "bFwUpdate_Click", null, EventArgs.Empty);
            welcome = text;
            return message;
        }

        /// <summary>
        /// The board's firmware button: the wizard (its system-state errors ignored, a pack from a
        /// file, Finish), the upgrade the board then sends, and its progress window until the unit
        /// reports completion; the window closes with its Close button. The supply-voltage check
        /// finds its nodes in the RC5 "StructTree" (no "path not found" message).
        /// </summary>
        static void FirmwareUpgrade()
        {
            RecloserNode r; object board;
            var f = Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                string welcome;
                var message = Upgrade(board, "rc5-fw-progress-done", out welcome);
                Assert.NotNull(welcome);
                Assert.DoesNotContain("PSEIndicationData", welcome);
                Assert.Equal(OBDETO.Localization.T.S31.Get(eLangs.EN), message);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Finish(f, r, board); }
        }
        /// <summary>
        /// Unit 6336 with the password 1234 and a firmware update that fails at 40 % for an incompatible
        /// version (CommSrv/RC5Units.xml, put back afterwards): the connection log names the refused connect's
        /// reason and shows the failed upgrade by the code's own names (CNotifySrv), no Metabase placeholder;
        /// the progress window names the failure's reason.
        /// </summary>
        static void RefusedAndFailed()
        {
            var units = Path.Combine(Path.GetDirectoryName(typeof(RC5BoardTests).Assembly.Location), "CommSrv", "RC5Units.xml");
            var shipped = File.ReadAllText(units);
            File.WriteAllText(units, shipped.Replace("Password=\"\"", "Password=\"1234\"").Replace("<FwSteps>", "<FwSteps FailAt=\"40\" Reason=\"8\">"));
            RecloserNode r; object board;
            var f = Board(out r, out board, "0000");
            var errors = UiDialogs.CatchErrors();
            try
            {
                var connect = Ui.Get(board, "ctrlConnect1");
                var mgr = (OBDETO.AllDevices.CMSessionManager)Ui.Get(f, "SessMgr");
                Ui.Invoke(connect, "bConnect_Click", null, EventArgs.Empty);
                try { Ui.WaitFor(() => r.ConnLog.Any(o => o.IsError) && mgr.GetActiveCount() == 0, 60); }
                catch (TimeoutException) { throw new TimeoutException(Log(r)); }
                Ui.Pump(1000);
                UiDialogs.Shot("rc5-refused-connect");

                ((Control)Ui.Get(connect, "bePassword")).Text = "1234";
                Ui.Invoke(connect, "bConnect_Click", null, EventArgs.Empty);
                try { Ui.WaitFor(() => r.Online && r.HwInfos != null, 60); }
                catch (TimeoutException) { throw new TimeoutException(Log(r)); }
                Ui.Pump(500);
                string welcome;
                var message = Upgrade(board, "rc5-fw-progress-failed", out welcome);
                Ui.Pump(1000);
                UiDialogs.Shot("rc5-failed-upgrade-log");
                Assert.Equal("Firmware update failed: failedSoftwareVersionIncompatibility", message);
                Assert.Contains(r.ConnLog, o => o.IsError && o.Message.EndsWith(": failedReasonAuthFailed"));
                Assert.Contains(r.ConnLog, o => o.IsError && o.Message.Contains("UpgradeFirmware"));
                Assert.DoesNotContain(r.ConnLog, o => System.Text.RegularExpressions.Regex.IsMatch(o.Message ?? "", "(Types|Reasons|Client) [01]\\b"));
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally
            {
                Finish(f, r, board);
                File.WriteAllText(units, shipped);
            }
        }

        /// <summary>
        /// The curve view opened from group 1's curve cell of the protection editor (Create new defaults; side 2's SEF curve
        /// type "IEC library" picked in the editor's grid):
        /// the definite-time curve is drawn from its TD block; TELI picked in the view's grid is drawn from its
        /// TELI block, and its maximum time, scrolled to in its panel and typed, redraws it; OC2's definite-time curve, EF1's TELI and side 2's SEF
        /// IEC library curve are drawn from their own blocks, and SEF's time multiplier typed in its panel redraws it; NSOC's
        /// type lists (both sides) offer definite time, ANSI and IEC library only;
        /// after OK the editor's grid shows TELI and its TELI block at once, its pickup current typed in its cell, side 2's NSOC IEC library picked (the same
        /// three offered) and its library row shown, and saved; after the editor's Upload the
        /// tabulated curve, the TELI type, the time and the pickup current, SEF's library and multiplier and NSOC's type and
        /// library read back from the unit are those sent.
        /// </summary>
        static void CurveView()
        {
            RecloserNode r; object board;
            var f = Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                CreateDefault(board);
                var grid = SettingsGridTests.OpenProt(board, r, "Sensitive earth fault");
                try
                {
                    SettingsGridTests.Pick(grid, SettingsGridTests.Cell(grid, ".Group1.Side2.SEF.TCCType"), "IEC library");
                    var dt = (OBDETO.AllDevices.Base.IDT)Ui.Get(grid, "DT");
                    int td = 0, oc2 = 0, ef1 = 0;
                    System.Collections.Generic.List<double> before = null, after = null, sef = null, sefAfter = null;
                    var nsocTypes = new System.Collections.Generic.List<string[]>();
                    var dtAnsiIec = new[] { "Definite time", "ANSI library", "IEC library" };
                    Ui.WhenOpen<OBDETO.UI.TCC.frmTCC>(v =>
                    {
                        Ui.WaitFor(() => v.Rows != null, 30);
                        Ui.Pump(300);
                        Func<string, OBDETO.UI.TCC.TCCRow> rowOf = path => v.Rows.First(o => o.CMInfo.Data.Kind == eCMSettingsKinds.Current && o.GetCell(null, "TCCType").Node.FullPath.EndsWith(path + ".TCCType"));
                        var row = rowOf(".Group1.OC1");
                        var series = ((DevExpress.XtraCharts.ChartControl)Ui.Get(v, "chartControl1")).Series;
                        Func<OBDETO.UI.TCC.TCCRow, System.Collections.Generic.List<double>> times = o => series[o.ChartSeriesName].Points.Cast<DevExpress.XtraCharts.SeriesPoint>().Select(p => p.Values[0]).ToList();
                        td = times(row).Count;
                        oc2 = times(rowOf(".Group1.OC2")).Count;
                        var gv = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(v, "gvTCC");
                        Action<OBDETO.UI.TCC.TCCRow, string> type = (o, t) =>
                        {   // the row's type cell opened and t picked from its list
                            gv.FocusedRowHandle = Enumerable.Range(0, gv.RowCount).First(h => gv.GetRow(h) == o);
                            gv.FocusedColumn = gv.Columns.ColumnByFieldName("TCCType");
                            gv.ShowEditor();
                            var list = SettingsGridTests.Controls(gv.ActiveEditor).OfType<ComboBox>().Single();
                            list.SelectedIndex = list.FindStringExact(t);
                            gv.CloseEditor();
                            Ui.Pump(300);
                        };
                        type(row, "TELI");
                        before = times(row);
                        var layout = (Control)Ui.Get(Ui.Get(v, "ctrlTCCStngs_TELI1"), "layoutControl1");
                        var tmax = ((OBDETO.UI.MySpinEdit)Ui.Get(Ui.Get(v, "ctrlTCCStngs_TELI1"), "mseTmax")).EditControl;
                        Func<Control, System.Drawing.Rectangle> seen = c => { var b = c.RectangleToScreen(c.ClientRectangle); for (var p = c.Parent; p != null; p = p.Parent) b.Intersect(p.RectangleToScreen(p.ClientRectangle)); return b; };
                        for (int i = 0; i < 20 && !seen(layout).Contains(tmax.RectangleToScreen(tmax.ClientRectangle)); i++) // the panel's scroll bar clicked below its thumb
                            CM15BoardCommandsTests.MouseClick(layout, layout.PointToClient(new System.Drawing.Point(seen(layout).Right - 8, seen(layout).Bottom - 10)));
                        UiDialogs.Shot("rc5-curve-view-teli-scrolled");
                        CM15BoardCommandsTests.MouseClick(tmax, new System.Drawing.Point(10, tmax.Height / 2));
                        CM15BoardCommandsTests.TypeOver("20", "Return");
                        after = times(row);
                        UiDialogs.Shot("rc5-teli");
                        type(rowOf(".Group1.EF1"), "TELI");
                        ef1 = times(rowOf(".Group1.EF1")).Count;
                        gv.FocusedRowHandle = Enumerable.Range(0, gv.RowCount).First(h => gv.GetRow(h) == rowOf(".Group1.Side2.SEF"));
                        Ui.Pump(300);
                        sef = times(rowOf(".Group1.Side2.SEF"));
                        ((OBDETO.UI.MySpinEdit)Ui.Get(Ui.Get(v, "ctrlTCCStngs_Library1"), "mseTm")).EditControl.Focus();
                        CM15BoardCommandsTests.TypeOver("2", "Return");
                        sefAfter = times(rowOf(".Group1.Side2.SEF"));
                        UiDialogs.Shot("rc5-curve-view-side2-sef");
                        foreach (var nsoc in new[] { ".Group1.NSOC", ".Group1.Side2.NSOC" })
                        {   // the NSOC type lists only what 018 CStngsProtNSOC carries
                            gv.FocusedRowHandle = Enumerable.Range(0, gv.RowCount).First(h => gv.GetRow(h) == rowOf(nsoc));
                            gv.FocusedColumn = gv.Columns.ColumnByFieldName("TCCType");
                            gv.ShowEditor();
                            nsocTypes.Add(SettingsGridTests.Controls(gv.ActiveEditor).OfType<ComboBox>().Single().Items.Cast<object>().Select(o => o.ToString()).ToArray());
                            UiDialogs.Shot("rc5-curve-view-nsoc-types");
                            gv.HideEditor();
                        }
                        Ui.Invoke(v, "bOK_Click", null, EventArgs.Empty);
                    });
                    Ui.Invoke(grid, "OnButtonEditButtonClick", SettingsGridTests.Cell(grid, ".Group1.OC1.Library.TCCLibrary"), null);
                    Assert.Equal(3, td);
                    Assert.Equal(3, oc2);
                    Assert.NotEqual(0, ef1);
                    Assert.NotEmpty(sef);
                    Assert.NotEqual(sef, sefAfter);
                    Assert.NotEmpty(before);
                    Assert.DoesNotContain(before, t => Math.Abs(t - 20) < 1e-3);
                    Assert.Contains(after, t => Math.Abs(t - 20) < 1e-3); // the curve starts at its new Tmax
                    Assert.Equal(new[] { dtAnsiIec, dtAnsiIec }, nsocTypes);

                    // the grid shows the type picked in the curve view at once, and its TELI block; the pickup current typed into its cell, then Save
                    var ip = SettingsGridTests.Cell(grid, ".Group1.OC1.TELI.Ip");
                    SettingsGridTests.ShowBlock(grid, "Overcurrent 1");
                    SettingsGridTests.AssertShown(grid, SettingsGridTests.Cell(grid, ".Group1.OC1.TCCType"), "TELI");
                    UiDialogs.Shot("rc5-curve-view-type-in-grid");
                    SettingsGridTests.ShowBlock(grid, "TELI");
                    SettingsGridTests.Type(grid, ip, "150");
                    UiDialogs.Shot("rc5-teli-pickup-typed");
                    Assert.Equal(150, Convert.ToDecimal(ip.Value));
                    SettingsGridTests.ShowBlock(grid, "Negative sequence overcurrent");
                    Assert.Equal(dtAnsiIec, SettingsGridTests.Pick(grid, SettingsGridTests.Cell(grid, ".Group1.Side2.NSOC.TCCType"), "IEC library"));
                    var nsocLib = SettingsGridTests.Cell(grid, ".Group1.Side2.NSOC.Library.TCCLibrary");
                    SettingsGridTests.ShowBlock(grid, "Library curve", "Negative sequence overcurrent");
                    SettingsGridTests.Row((DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(grid, "GView"), nsocLib); // its library row is shown
                    UiDialogs.Shot("rc5-nsoc-iec-library");
                    Ui.WhenOpen<OBDETO.UI.dlgSaveSettings>(d => d.DialogResult = DialogResult.Yes);
                    ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiSave")).PerformClick();

                    CM15BoardCommandsTests.UploadAll(() => ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiUploadSettings")).PerformClick(), r, eWellknownObjects.ProtStngs);
                    Ui.Pump(1000);
                    Func<string, OBDETO.AllDevices.Base.vEditCell> cell = path => dt.GetCMCells(dt.CMs[0].Id).OfType<OBDETO.AllDevices.Base.vEditCell>().Single(o => o.Node.FullPath.EndsWith(path));
                    var sent = (string)cell(".Group1.OC1.TabulatedTELI").Value;
                    Assert.Equal(64, OBDETO.Data.TCC.TCCLibraryTabular.PointsFromString(sent).Count()); // the tabulated curve, not the retabulate mark
                    var read = r.LoadSettings(eCMSettingsKinds.LastRead, eWellknownObjects.ProtStngs);
                    Assert.Equal(sent, read.GetVal(cell(".Group1.OC1.TabulatedTELI").Node, null).Val);
                    Assert.Equal((int)OBDETO.Data.TCC.eTCCTypes.TELI, read.GetVal(cell(".Group1.OC1.TCCType").Node, null).AsInt);
                    Assert.Equal(20, double.Parse(read.GetVal(cell(".Group1.OC1.TELI.Tmax").Node, null).Val, System.Globalization.CultureInfo.InvariantCulture), 3);
                    Assert.Equal(150, double.Parse(read.GetVal(ip.Node, null).Val, System.Globalization.CultureInfo.InvariantCulture), 3);
                    Assert.Equal((int)OBDETO.Data.TCC.eTCCTypes.TELI, read.GetVal(cell(".Group1.EF1.TCCType").Node, null).AsInt);
                    Assert.Equal(Convert.ToString(cell(".Group1.Side2.SEF.Library.TCCLibrary").Value), read.GetVal(cell(".Group1.Side2.SEF.Library.TCCLibrary").Node, null).Val);
                    Assert.Equal(2, double.Parse(read.GetVal(cell(".Group1.Side2.SEF.Library.Tm").Node, null).Val, System.Globalization.CultureInfo.InvariantCulture), 3);
                    Assert.Equal((int)OBDETO.Data.TCC.eTCCTypes.IEC, read.GetVal(cell(".Group1.Side2.NSOC.TCCType").Node, null).AsInt);
                    Assert.Equal(Convert.ToString(nsocLib.Value), read.GetVal(nsocLib.Node, null).Val);
                    Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                }
                finally { ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose(); }
            }
            finally { Finish(f, r, board); }
        }
    }
}
