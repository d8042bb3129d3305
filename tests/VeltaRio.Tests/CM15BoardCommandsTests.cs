using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The settings and journal panels of the CM15 board against the CM15 controller stand-in,
    /// driven through the board's buttons and handlers. Run under Xvfb and `flock /tmp/rc5.lock`.
    /// </summary>
    [Collection("ui")]
    public class CM15BoardCommandsTests
    {
        const string Serial = "CM15-006-01";

        [Fact] public void SettingsCommandsCreateUploadExportImportAndDelete() { Ui.RunInOwnDomain(typeof(CM15BoardCommandsTests), nameof(SettingsCommands)); }
        [Fact] public void SystemAndCommsValuesEditedInTheEditorsAreUploadedAndReadBack() { Ui.RunInOwnDomain(typeof(CM15BoardCommandsTests), nameof(EditedValuesUploaded)); }
        [Fact] public void SCADAPointFieldsSetInTheCommsEditorOfSettingsReadFromTheUnitAreUploadedAndReadBack() { Ui.RunInOwnDomain(typeof(CM15BoardCommandsTests), nameof(PointEnabledUploaded)); }
        [Fact] public void ProtectionReadFromTheUnitShowsNoErrorsAndIsUploadedAndReadBackUnchanged() { Ui.RunInOwnDomain(typeof(CM15BoardCommandsTests), nameof(ProtReadUploaded)); }
        [Fact] public void ALibraryPickedInTheCurveViewIsShownInTheGridUploadedAndReadBack() { Ui.RunInOwnDomain(typeof(CM15BoardCommandsTests), nameof(CurveViewLibraryUploaded)); }
        [Fact] public void LogCommandsDownloadOpenAndEraseTheJournal() { Ui.RunInOwnDomain(typeof(CM15BoardCommandsTests), nameof(LogCommands)); }

        internal static ConnLogCMTaskRec[] SessionLogTasks(RecloserNode r)
        {
            return Ui.SessionLog(r).OfType<ConnLogCMTaskRec>().ToArray();
        }

        static string Log(RecloserNode r)
        {
            return string.Join(" | ", SessionLogTasks(r).Select(o => o.TaskType + " " + o.Wko + " " + o.CmdAlias + " " + o.TaskState));
        }

        internal static void Click(object panel, string button)
        {
            var b = ((Control)panel).Controls.Find(button, true).Single();
            Ui.WaitFor(() => b.Enabled, 10);
            ((Button)b).PerformClick();
        }

        internal static void Finish(frmMain f, Process device)
        {
            var mgr = (CMSessionManager)Ui.Get(f, "SessMgr");
            var links = CM15BoardTests.LinkThreads(f);
            if (mgr.GetActiveCount() > 0)
            {
                mgr.EnqueueDisconnectAll();
                try { Ui.WaitFor(() => mgr.GetActiveCount() == 0, 30); }
                catch (TimeoutException) { }
            }
            CM15BoardTests.Join(links);
            Ui.Close(f);
            device.Kill();
        }

        /// <summary>
        /// The settings panel's commands as a user gives them, on an RLE4 recloser (its board names
        /// its model): Create new (the wizard's OK), Upload
        /// (every block of the dialog checked, OK; the board writes each settings object to the
        /// controller, which reads it back), Export to a file (then the success dialog), Import of
        /// that file (the merger's OK) and Delete (confirmed), after which Export and Delete are
        /// disabled again.
        /// </summary>
        static void SettingsCommands()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port, eCM15RecloserType.RLE4);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board, eCM15RecloserType.RLE4);
            var errors = UiDialogs.CatchErrors();
            try
            {
                Assert.Equal("CM 15-4A", ((Control)Ui.Get(board, "teModel")).Text);
                var panel = (Control)Ui.Get(board, "ctrlSettingsCmds1");
                Ui.WhenOpen<frmDefaultSettingsWizard>(d => Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty));
                Click(panel, "bCreateDefault");
                Assert.True(r.SettingsExists(eCMSettingsKinds.Current, eWellknownObjects.ProtStngs));
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));

                string uploadMessage = null;
                Ui.WhenOpen<OBDETO.UI.frmUploadSettings>(d =>
                {
                    Ui.WaitFor(() => ((DevExpress.XtraLayout.LayoutControlItem)Ui.Get(d, "lciBlocks")).ContentVisible, 60);
                    ((DevExpress.XtraTreeList.TreeList)Ui.Get(d, "tlBlocks")).CheckAll();
                    Ui.Invoke(d, "OnAfterCheckNodes");
                    uploadMessage = ((Control)Ui.Get(d, "lMessage")).Text;
                    UiDialogs.Shot("cm15-upload-settings");
                    if (((Control)Ui.Get(d, "bOK")).Enabled) Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty); else d.Close();
                });
                Click(panel, "bUpload");
                var written = new[] { eWellknownObjects.SysStngs, eWellknownObjects.ProtStngs, eWellknownObjects.CommsStngs };
                try { Ui.WaitFor(() => written.All(w => SessionLogTasks(r).Any(o => o.Wko == w && o.TaskType == eCMTaskTypes.ReadSettings && o.TaskState == eCMTaskState.Success)), 60); }
                catch (TimeoutException) { throw new TimeoutException(uploadMessage + ": " + Log(r)); }
                Assert.DoesNotContain(Ui.SessionLog(r), o => o.IsError);

                var file = Path.Combine(Ui.TempDir(), "R1.cmexp");
                UiDialogs.WhenFileDialog((SaveFileDialog)Ui.Get(board, "saveFileDialog1"), file);
                Form done = null;
                Ui.WhenOpen<OBDETO.UI.dlgExportSuccess>(d => { done = d; d.Close(); });
                Click(panel, "bExport");
                Assert.NotNull(done);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));

                UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(board, "openFileDialog1"), file);
                Form merger = null;
                Ui.WhenOpen<OBDETO.UI.frmCMSettingsImport>(d => { merger = d; UiDialogs.Shot("cm15-settings-import"); Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty); });
                Click(panel, "bImport");
                Assert.NotNull(merger);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));

                UiDialogs.WhenMessageBox(DialogResult.Yes);
                Click(panel, "bDelete");
                Ui.Pump(300);
                Assert.False(r.SettingsExists(eCMSettingsKinds.Current, eWellknownObjects.ProtStngs));
                Assert.False(panel.Controls.Find("bExport", true).Single().Enabled);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Finish(f, device); }
        }

        /// <summary>
        /// Values entered in the settings editors the board's settings rows open (the rated voltage and a
        /// modem address in the system editor, a comms value in the comms editor), saved, uploaded with the
        /// board's Upload and read back from the controller.
        /// </summary>
        static void EditedValuesUploaded()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var panel = (Control)Ui.Get(board, "ctrlSettingsCmds1");
                Ui.WhenOpen<frmDefaultSettingsWizard>(d => Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty));
                Click(panel, "bCreateDefault");
                Edit(panel, eWellknownObjects.SysStngs, "frmSysEditor", "ctrlSys1", new object[] { "RatedVoltage", 15.5, "GprsPrimIP", "10.1.2.3" });
                Edit(panel, eWellknownObjects.CommsStngs, "frmCommsEditor", "ctrlComms1", new object[] { "RatedInputVoltage", 220 });
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));

                UploadAll(panel, r, eWellknownObjects.SysStngs, eWellknownObjects.CommsStngs);
                // the values as the controller gives them back, once the read-back settings are stored
                var tree = StructTreeCache.GetPreloadedStngsTree(r.RCType, r.Series);
                Func<string> readBack = () =>
                {
                    var back = RecloserHelper.LoadSettings(r, eCMSettingsKinds.LastRead);
                    return string.Join(" ", new[] { "RatedVoltage", "GprsPrimIP", "RatedInputVoltage" }.Select(a => back?.GetVal(tree.Nodes.Single(o => o.Alias == a), r.GetFwVer())?.AsString));
                };
                try { Ui.WaitFor(() => readBack() == "15.5 10.1.2.3 220", 10); }
                catch (TimeoutException) { }
                Assert.Equal("15.5 10.1.2.3 220", readBack());
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Finish(f, device); }
        }

        /// <summary>
        /// Settings read from the controller (each settings row's Read), a DNP3 binary input (slot OCflagOn) enabled in the
        /// comms editor's point list and IEC 104 fields set in theirs (a status point's group and spontaneous, a command's
        /// select before operate, an enabled measurement's deadband address, a counter's timeout; the numbers typed on the
        /// keyboard), saved, uploaded with the board's Upload (every row checked) and read back.
        /// </summary>
        static void PointEnabledUploaded()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var panel = (Control)Ui.Get(board, "ctrlSettingsCmds1");
                var rows = new[] { eWellknownObjects.SysStngs, eWellknownObjects.ProtStngs, eWellknownObjects.CommsStngs };
                foreach (var wko in rows)
                {
                    Click(panel, "bRead" + wko);
                    try { Ui.WaitFor(() => SessionLogTasks(r).Any(o => o.Wko == wko && o.TaskType == eCMTaskTypes.ReadSettings && o.TaskState == eCMTaskState.Success), 60); }
                    catch (TimeoutException) { throw new TimeoutException(Log(r)); }
                }
                Ui.Pump(500);
                Edit(panel, eWellknownObjects.CommsStngs, "frmCommsEditor", "ctrlComms1", null, (ctrl, dt) =>
                {
                    // a point's field set in its cell of a point list (shown as the user picks it in the block tree): a click in
                    // its box, or a number typed in its editor
                    Func<string, string, object, OBDETO.AllDevices.Base.vEditCell[]> set = (list, field, value) =>
                    {
                        var block = dt.Blocks.Single(o => o.Member.Alias == list);
                        var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(ctrl, "tlBlocks");
                        tl.FocusedNode = tl.FindNodeByKeyID(block.Id);
                        Ui.Pump(500);
                        var points = ((OBDETO.AllDevices.Base.IDT[])Ui.Get(dt, "SubDTs2")).Single(o => Ui.Get(o, "Block") == block);
                        var cells = points.GetCMCells(points.CMs[0].Id).OfType<OBDETO.AllDevices.Base.vEditCell>().ToArray();
                        var cell = cells.Single(o => o.Node.FullPath.EndsWith(field));
                        var grid = (OBDETO.UI.Base.ctrlBandGridSettingsEditor)((System.Collections.IDictionary)Ui.Get(ctrl, "SubEditorBlockId_x_Editors"))[block.Id];
                        if (value is bool)
                        {
                            Assert.IsAssignableFrom<DevExpress.XtraEditors.CheckEdit>(SettingsGridTests.OpenEditor(grid, cell)).Checked = (bool)value;
                            ((DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(grid, "GView")).CloseEditor();
                        }
                        else
                            SettingsGridTests.Type(grid, cell, Convert.ToString(value));
                        Ui.Pump(300);
                        Assert.Equal(Convert.ToString(value), Convert.ToString(cell.Value));
                        return cells;
                    };
                    Assert.Equal(141, set("Points_BinInput", ".OCflagOn.Mode", true).Count(o => o.Node.Alias == "Mode"));
                    set("Points_1BitStatus", ".OCflagOn.Group", 13);
                    set("Points_1BitStatus", ".OCflagOn.Spontaneous", true);
                    set("Points_1BitCmd", ".BO001.ReqSelect", true);
                    set("Points_Measurement", ".TCIProtocol.Mode", true);
                    set("Points_Measurement", ".TCIProtocol.DbandAddr", 123456);
                    set("Points_IntegratedTotal", ".TransmittedFrames.Timeout", 2750);
                    UiDialogs.Shot("cm15-iec104-typed");
                });
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));

                UploadAll(panel, r, rows);
                Assert.DoesNotContain(Ui.SessionLog(r), o => o.IsError);
                // the fields as the controller gives them back, once the read-back settings are stored
                var tree = StructTreeCache.GetPreloadedStngsTree(r.RCType, r.Series);
                var fields = new[] { "DNP3.Points_BinInput.OCflagOn.Mode", "IEC104.Points_1BitStatus.OCflagOn.Group", "IEC104.Points_1BitStatus.OCflagOn.Spontaneous",
                    "IEC104.Points_1BitCmd.BO001.ReqSelect", "IEC104.Points_Measurement.TCIProtocol.DbandAddr", "IEC104.Points_IntegratedTotal.TransmittedFrames.Timeout" }.Select(p => tree.Nodes.Single(o => o.FullPath.EndsWith(".Comms.TCI." + p))).ToArray();
                Func<string> readBack = () =>
                {
                    var back = RecloserHelper.LoadSettings(r, eCMSettingsKinds.LastRead);
                    return string.Join(" ", fields.Select(o => back?.GetVal(o, r.GetFwVer())?.AsString));
                };
                try { Ui.WaitFor(() => readBack() == "1 13 1 1 123456 2750", 10); }
                catch (TimeoutException) { }
                Assert.Equal("1 13 1 1 123456 2750", readBack());
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Finish(f, device); }
        }

        /// <summary>
        /// Protection settings read from the controller (the system and protection rows' Read) and opened in the protection editor the row's name
        /// opens: no block counts errors and none is a General block the unit has no data for; uploaded with the board's
        /// Upload (every block checked) and read back with the values first read.
        /// </summary>
        static void ProtReadUploaded()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var panel = (Control)Ui.Get(board, "ctrlSettingsCmds1");
                var wko = eWellknownObjects.ProtStngs;
                foreach (var row in new[] { eWellknownObjects.SysStngs, wko })
                {
                    Click(panel, "bRead" + row);
                    try { Ui.WaitFor(() => SessionLogTasks(r).Any(o => o.Wko == row && o.TaskType == eCMTaskTypes.ReadSettings && o.TaskState == eCMTaskState.Success), 60); }
                    catch (TimeoutException) { throw new TimeoutException(Log(r)); }
                }
                Ui.Pump(500);
                Edit(panel, wko, "frmProtEditor", "ctrlProtEditor1", null, (ctrl, dt) =>
                {
                    var blocks = new System.Collections.Generic.List<string>();
                    ((DevExpress.XtraTreeList.TreeList)Ui.Get(ctrl, "tlBlocks")).NodesIterator.DoOperation(n => blocks.Add(n.GetDisplayText(0)));
                    Assert.Contains("Reclosing", blocks);
                    Assert.DoesNotContain("General", blocks);
                    Assert.False(((DevExpress.XtraTreeList.Columns.TreeListColumn)Ui.Get(ctrl, "colErrorsCount")).Visible);
                });
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));

                // the protection values as read from the controller, and as it gives them back after the upload
                var tree = StructTreeCache.GetPreloadedStngsTree(r.RCType, r.Series);
                Func<string> values = () =>
                {
                    var back = RecloserHelper.LoadSettings(r, eCMSettingsKinds.LastRead);
                    return string.Join(" ", tree.Nodes.Where(o => o.FullPath.Contains(".Prot.") && o.iLastDS != null).Select(o => o.Alias + "=" + back?.GetVal(o, r.GetFwVer())?.AsString));
                };
                var read = values();
                Assert.Contains("ReclosingSequence=8721", read);
                var before = File.GetLastWriteTimeUtc(r.GetSettingPath(wko, eCMSettingsKinds.LastRead, false));
                UploadAll(panel, r, wko);
                Assert.DoesNotContain(Ui.SessionLog(r), o => o.IsError);
                try { Ui.WaitFor(() => File.GetLastWriteTimeUtc(r.GetSettingPath(wko, eCMSettingsKinds.LastRead, false)) != before, 10); }
                catch (TimeoutException) { }
                Assert.Equal(read, values());
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Finish(f, device); }
        }

        /// <summary>The board's Upload with every block of its dialog checked (OK), until the controller's read-back of each
        /// settings object given has succeeded.</summary>
        internal static void UploadAll(Control panel, RecloserNode r, params eWellknownObjects[] readBack)
        {
            UploadAll(() => Click(panel, "bUpload"), r, readBack);
        }

        /// <summary>The upload dialog that <paramref name="start"/> opens: every block checked, OK; waits until the objects are read back and stored.</summary>
        internal static void UploadAll(Action start, RecloserNode r, params eWellknownObjects[] readBack)
        {
            Ui.WhenOpen<OBDETO.UI.frmUploadSettings>(d =>
            {
                Ui.WaitFor(() => ((DevExpress.XtraLayout.LayoutControlItem)Ui.Get(d, "lciBlocks")).ContentVisible, 60);
                ((DevExpress.XtraTreeList.TreeList)Ui.Get(d, "tlBlocks")).CheckAll();
                Ui.Invoke(d, "OnAfterCheckNodes");
                Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty);
            });
            ReadBack(start, r, readBack);
        }

        /// <summary>Runs <paramref name="start"/>; waits until the controller's read of each settings object given has succeeded and
        /// is stored (the board's log shows it done once the session has stored it).</summary>
        internal static void ReadBack(Action start, RecloserNode r, params eWellknownObjects[] readBack)
        {
            var before = SessionLogTasks(r).Length;
            // the read-back is stored (and merged) after its task's record: the session raises DataReceive when it is done
            var stored = new System.Collections.Concurrent.ConcurrentDictionary<eWellknownObjects, bool>();
            CMDataReceiveEventHandler h = e => stored[e.Wko] = true;
            r.DataReceive += h;
            try
            {
                start();
                Ui.WaitFor(() => readBack.All(w => SessionLogTasks(r).Skip(before).Any(o => o.Wko == w && o.TaskType == eCMTaskTypes.ReadSettings && o.TaskState == eCMTaskState.Success)), 60);
                Ui.WaitFor(() => readBack.All(stored.ContainsKey), 30);
            }
            catch (TimeoutException) { throw new TimeoutException(Log(r)); }
            finally { r.DataReceive -= h; }
        }

        /// <summary>Opens the editor (form and control) of a settings row by its name, enters the values (alias, value, ...) in the
        /// recloser's cells or makes the edit given and saves them (Save, then Yes in the save dialog).</summary>
        internal static void Edit(Control panel, eWellknownObjects wko, string formType, string editor, object[] values, Action<object, OBDETO.AllDevices.Base.IDT> edit = null)
        {
            var link = (LinkLabel)panel.Controls.Find("hl" + wko, true).Single();
            Ui.WaitFor(() => link.Enabled, 10);
            Ui.Invoke(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            var form = Application.OpenForms.OfType<Form>().Single(o => o.GetType().Name == formType);
            var ctrl = Ui.Get(form, editor);
            Ui.WaitFor(() => !((System.ComponentModel.BackgroundWorker)Ui.Get(ctrl, "worker")).IsBusy, 30);
            var dt = (OBDETO.AllDevices.Base.IDT)Ui.Get(ctrl, "DT");
            edit?.Invoke(ctrl, dt);
            for (int i = 0; values != null && i < values.Length; i += 2)
                dt.SetUserVal(dt.GetCMCells(dt.CMs[0].Id).OfType<OBDETO.AllDevices.Base.vEditCell>().Single(o => o.Node.Alias == (string)values[i]), values[i + 1]);
            UiDialogs.Shot("cm15-editor-" + wko);
            Ui.WhenOpen<OBDETO.UI.dlgSaveSettings>(d => d.DialogResult = DialogResult.Yes);
            Ui.Invoke(ctrl, "bbiSave_ItemClick", null, null);
            ((OBDETO.UI.ISettingsEditorForm)form).ForceClose();
            Ui.Pump(300);
        }

        /// <summary>
        /// On an RLE4 recloser's new settings, OC1's curve type "IEC library" picked in the protection grid (the editor fills
        /// the library EI), the curve view opened with the library cell's button and VI picked in its library selector: the
        /// grid shows VI, which is saved, uploaded with the board's Upload and read back from the controller.
        /// </summary>
        static void CurveViewLibraryUploaded()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port, eCM15RecloserType.RLE4);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board, eCM15RecloserType.RLE4);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var panel = (Control)Ui.Get(board, "ctrlSettingsCmds1");
                Ui.WhenOpen<frmDefaultSettingsWizard>(d => Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty));
                Click(panel, "bCreateDefault");
                object ei = null;
                Edit(panel, eWellknownObjects.ProtStngs, "frmProtEditor", "ctrlProtEditor1", null, (ctrl, dt) =>
                {
                    var grid = (OBDETO.UI.Base.ctrlBandGridSettingsEditor)ctrl;
                    SettingsGridTests.ShowBlock(grid, "Overcurrent 1");
                    SettingsGridTests.Pick(grid, SettingsGridTests.Cell(grid, ".Group1.OC1.TCCType"), "IEC library");
                    var lib = SettingsGridTests.Cell(grid, ".Group1.OC1.Library.TCCLibrary");
                    ei = lib.Value;
                    SettingsGridTests.ShowBlock(grid, "Curve library");
                    PickInCurveView(grid, lib, OBDETO.Data.TCC.TCCLibrary.KEY_IEC_VI, "cm15-curve-view");
                    Assert.Equal(OBDETO.Data.TCC.TCCLibrary.KEY_IEC_VI, lib.Value);
                    SettingsGridTests.AssertShown(grid, lib, OBDETO.Data.TCC.TCCLibraryManager.Cached[OBDETO.Data.TCC.TCCLibrary.KEY_IEC_VI].GetDisplayName(false, true, true));
                    UiDialogs.Shot("cm15-curve-view-library-in-grid");
                });
                Assert.Equal(OBDETO.Data.TCC.TCCLibrary.KEY_IEC_EI, ei);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));

                UploadAll(panel, r, eWellknownObjects.ProtStngs);
                Assert.DoesNotContain(Ui.SessionLog(r), o => o.IsError);
                // the library as the controller gives it back, once the read-back settings are stored
                var node = StructTreeCache.GetPreloadedStngsTree(r.RCType, r.Series).Nodes.Single(o => o.FullPath.EndsWith(".Prot.Group1.OC1.Library.TCCLibrary"));
                Func<string> readBack = () => RecloserHelper.LoadSettings(r, eCMSettingsKinds.LastRead)?.GetVal(node, r.GetFwVer())?.AsString;
                try { Ui.WaitFor(() => readBack() == OBDETO.Data.TCC.TCCLibrary.KEY_IEC_VI, 10); }
                catch (TimeoutException) { }
                Assert.Equal(OBDETO.Data.TCC.TCCLibrary.KEY_IEC_VI, readBack());
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Finish(f, device); }
        }

        /// <summary>
        /// A real click in the grid's library cell opens its editor and one on the editor's button the curve view; there the
        /// cell's row gets its Library button clicked, the library of key is focused in the selector's list and its OK and
        /// then the curve view's OK are given (screenshots shot-library-selector and shot-library-picked).
        /// </summary>
        internal static void PickInCurveView(OBDETO.UI.Base.ctrlBandGridSettingsEditor grid, OBDETO.AllDevices.Base.vEditCell lib, string key, string shot)
        {
            Ui.WhenOpen<OBDETO.UI.TCC.frmTCC>(tcc =>
            {
                Ui.WaitFor(() => tcc.Rows != null, 30);
                PickLibrary(tcc, tcc.Rows.FindIndex(o => o.GetCell("Library", lib.Node.Alias) == lib), key, shot);
                Ui.Invoke(tcc, "bOK_Click", null, EventArgs.Empty);
            });
            // a click in the library cell opens its editor, a click on the editor's button the curve view
            var editor = SettingsGridTests.ClickCell(grid, lib);
            var inner = SettingsGridTests.Controls(editor).OfType<Button>().Single();
            MouseClick(inner, new System.Drawing.Point(inner.Width / 2, inner.Height / 2));
        }

        /// <summary>The curve view's Library button of the row, the library of key focused in the selector's list and its OK.</summary>
        internal static void PickLibrary(OBDETO.UI.TCC.frmTCC tcc, int row, string key, string shot)
        {
            var gv = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(tcc, "gvTCC");
            gv.FocusedRowHandle = row;
            gv.FocusedColumn = gv.Columns.ColumnByFieldName("Library");
            gv.ShowEditor();
            Ui.WhenOpen<OBDETO.UI.TCC.frmTCCLibrary>(sel =>
            {
                var libs = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(sel, "gvTCCLibs");
                Ui.WaitFor(() => !((System.ComponentModel.BackgroundWorker)Ui.Get(sel, "worker")).IsBusy && libs.RowCount > 0, 30);
                libs.FocusedRowHandle = Enumerable.Range(0, libs.RowCount).First(h => ((OBDETO.Data.TCC.TCCLibrary)libs.GetRow(h)).UniqueKey == key);
                UiDialogs.Shot(shot + "-library-selector");
                Ui.Invoke(sel, "bOK_Click", null, EventArgs.Empty);
            });
            var button = (DevExpress.XtraEditors.ButtonEdit)gv.ActiveEditor;
            button.PerformClick(button.Properties.Buttons[0]);
            Ui.Pump(300);
            UiDialogs.Shot(shot + "-library-picked");
        }

        /// <summary>A real mouse click (xdotool on the Xvfb display) at the point of the control.</summary>
        internal static void MouseClick(Control c, System.Drawing.Point p)
        {
            var at = c.PointToScreen(p);
            XDoTool("mousemove " + at.X + " " + at.Y + " mousedown 1 sleep 0.1 mouseup 1");
        }

        /// <summary>Keys typed (xdotool) into the focused editor: its text selected and typed over, then the key that leaves it.</summary>
        internal static void TypeOver(string text, string leave)
        {
            XDoTool("key End shift+Home");
            XDoTool("type --delay 50 " + text);
            XDoTool("key " + leave);
        }

        /// <summary>Real mouse or key events (xdotool on the Xvfb display), handled by the program as they come.</summary>
        internal static void XDoTool(string args)
        {
            using (var x = Process.Start("xdotool", args))
                Ui.WaitFor(() => x.HasExited, 10);
            Ui.Pump(500);
        }

        /// <summary>
        /// The journal panel: a journal's Read downloads its records from the controller, its name
        /// opens it in the journal viewer, and Erase all (Yes: the copies on this computer too)
        /// erases the controller's journals and deletes the downloaded file.
        /// </summary>
        static void LogCommands()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var panel = (Control)Ui.Get(board, "ctrlLogCmds1");
                var wko = eWellknownObjects.FaultProfile;
                Click(panel, "bRead" + wko);
                try { Ui.WaitFor(() => File.Exists(r.GetLastJournalPath(wko) ?? ""), 60); }
                catch (TimeoutException) { throw new TimeoutException(Log(r)); }
                Ui.Pump(500);

                var link = (LinkLabel)panel.Controls.Find("hl" + wko, true).Single();
                Ui.WaitFor(() => link.Enabled, 10);
                Ui.Invoke(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                Ui.Pump(1000);
                var viewer = Assert.Single(Application.OpenForms.OfType<OBDETO.UI.Log.frmJournal>());
                UiDialogs.Shot("cm15-journal");
                viewer.Close();
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));

                // Erase all leaves out a journal whose row still shows its read loading.
                var block = ((System.Collections.IEnumerable)Ui.Get(panel, "Rows")).Cast<object>().Select(o => (LogCmdBlock)Ui.Get(o, "Block")).Single(o => o.Wko == wko);
                Ui.WaitFor(() => block.EraseEnabled, 30);
                UiDialogs.WhenMessageBox(DialogResult.Yes);
                Click(panel, "bEraseAll");
                try { Ui.WaitFor(() => SessionLogTasks(r).Any(o => o.CmdAlias == "EraseLogs" && o.TaskState == eCMTaskState.Success), 30); }
                catch (TimeoutException) { throw new TimeoutException(Log(r)); }
                Assert.False(File.Exists(r.GetLastJournalPath(wko) ?? ""));
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Finish(f, device); }
        }
    }
}
