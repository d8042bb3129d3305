using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.UDDG;
using OBDETO.AllDevices.SysState;
using OBDETO.AllDevices.FuncConf;
using OBDETO.UI.FuncConf;
using OBDETO.UI.SysState;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.UI;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using OBDETO.RC5.Settings;
using OBDETO.UI.TCC;
using OBDETO.UI.UDDG;
using Xunit;

namespace OBDETO.UI.Tests
{
    /// <summary>
    /// The UDDG circuit editor opened from the UDDG settings editor, the settings import and upload
    /// forms, the log chart and the sample libraries, each opened as 006 opens it, on reclosers of a
    /// feeder database. Run under Xvfb; OBDETO_UI_SHOTS names a folder to take a screenshot of each.
    /// </summary>
    [Collection("ui")]
    public class CircuitImportChartLibrariesTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "obdeto_ui2_" + Guid.NewGuid().ToString("N"));
        readonly FeederDatabase db;
        readonly FeederNode feeder;

        static Metabase meta;
        static Metabase Meta
        {
            get
            {
                if (!PathService.IsInitialized)
                    PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(CircuitImportChartLibrariesTests).Assembly.Location), "OBDETO.exe"));
                if (meta == null)
                {
                    try { meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: true); }
                    catch (Exception ex) when (ex.Message.Contains("already initialized")) { meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: false); }
                }
                return meta;
            }
        }

        public CircuitImportChartLibrariesTests()
        {
            FeederDatabase.CreateEmptyAndSave(dir);
            db = FeederDatabase.Load(dir);
            feeder = db.NewFeeder(new FeederNode { Name = "F" }, db.GetRootNode());
            db.Nodes.Add(feeder);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>A recloser of the feeder with default settings saved, as the board's "create default settings" saves them.</summary>
        RecloserNode Recloser(eDevSeries series, string name = "R1")
        {
            var rc5 = series == eDevSeries.RC5;
            var rec = db.NewRecloser(new RecloserNode(name, series, rc5 ? (int)eRC5RecloserType.Radial : (int)eCM15RecloserType.RLE6) { FirmwareVersion = "2.0" }, feeder);
            db.Nodes.Add(rec);
            ICMSettings settings = rc5
                ? (ICMSettings)new RC5Settings(50, 10.0, eRC5RecloserType.Radial, Meta)
                : new OBDETO.CM15.CM15Settings(50, 10.0, eCM15RecloserType.RLE6, "2.0", null, Meta, eCMSettingsKinds.Default);
            var s = settings.CloneForMergeChanges();
            s.MergeChanges(rec.RCType, "2.0");
            s.Save(rec, "2.0");
            return rec;
        }

        static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (var x in Find<T>(c)) yield return x;
            }
        }

        static void Pump(int ms)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        static void PumpUntil(Func<bool> done, int timeoutMs = 10000)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        static object Get(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
                var p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (p != null) return p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        /// <summary>Takes a screenshot of the screen when OBDETO_UI_SHOTS names a folder.</summary>
        static void Shot(string name)
        {
            var shots = Environment.GetEnvironmentVariable("OBDETO_UI_SHOTS");
            if (string.IsNullOrEmpty(shots)) return;
            Pump(400);
            using (var p = Process.Start("import", "-window root \"" + Path.Combine(shots, name + ".png") + "\""))
                p.WaitForExit();
        }

        /// <summary>Answers the modal dialog of type name with the given result when it opens.</summary>
        static Timer Answer(string formTypeName, DialogResult result)
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == formTypeName && f.Modal) f.DialogResult = result;
            };
            t.Start();
            return t;
        }

        /// <summary>Pumps until the settings editor's background load (started when its form is shown) has completed.</summary>
        static void WaitForLoad(Control editor)
        {
            PumpUntil(() => Get(editor, "DT") is IDT dt && dt.DataCreated && !((System.ComponentModel.BackgroundWorker)Get(editor, "worker")).IsBusy);
        }

        /// <summary>
        /// Focuses the commands cell of the first UDDG slot, presses its "+" button and lets
        /// <paramref name="answer"/> set up the circuit wizard before it is closed with OK.
        /// </summary>
        static vEditCell PressSlotPlus(IDT dt, GridView view, Action<Form> answer)
        {
            var cmd = dt.GetCMCells(dt.CMs[0].Id).OfType<vEditCell>().First(c => (c.Node as StructMember)?.Alias == "Commands");
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => (int)view.GetDataRow(h)["RowId"] == cmd.RowId);
            view.FocusedColumn = view.Columns[cmd.ColumnName];
            view.ShowEditor();
            var edit = (ButtonEdit)view.ActiveEditor;
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "frmUDDGCircuitWizzard" && o.Modal);
                if (f == null) return;
                t.Stop();
                answer(f);
                f.DialogResult = DialogResult.OK;
            };
            t.Start();
            edit.PerformClick(edit.Properties.Buttons.Cast<EditorButton>().First(b => b.Kind == ButtonPredefines.Plus && b.Visible));
            t.Dispose();
            Pump(500);
            return cmd;
        }

        /// <summary>
        /// The UDDG settings of a recloser, opened as 006 opens them: the "+" button of an empty
        /// slot opens the circuit editor, a delay placed from the tool box is saved into the slot,
        /// the settings are saved, and the recloser's stored settings hold the circuit again.
        /// </summary>
        [Fact]
        public void UddgEditor_ShapePlacedInTheCircuitIsSavedWithTheSettings()
        {
            var rec = Recloser(eDevSeries.CM15);
            using (var watch = new ModalWatch())
            using (var frm = UiHelper.CreateDataViewer(rec, eWellknownObjects.UDDG, Meta, eLangs.EN, false, eBuildTypes.Release, null))
            {
                Assert.IsType<frmUDDGEditor>(frm);
                frm.Show();
                var ctrl = Find<Control>(frm).First(c => c.GetType().Name == "ctrlUDDGEditor");
                WaitForLoad(ctrl);
                Shot("uddg-editor");
                var dt = (IDT)Get(ctrl, "DT");
                var view = (GridView)Get(ctrl, "GView");

                // The "+" of the first (empty) slot; the wizard is answered with an empty circuit,
                // which opens the circuit editor.
                var cmd = PressSlotPlus(dt, view, w => { });

                var circuit = Application.OpenForms.OfType<frmUDDGCircuit>().Single();
                var display = (Display)Get(circuit, "display1");
                var tools = (OBDETO.Diagram.Controllers.ToolSetController)Get(circuit, "toolSetController1");
                Shot("uddg-circuit");

                // Place a delay with the tool box tool: its properties dialog opens and gets a delay
                // time. Then save the circuit and close its editor.
                var props = new Timer { Interval = 100 };
                props.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "frmDelayProps");
                    if (f == null) return;
                    props.Stop();
                    Find<MySpinEdit>(f).First(o => o.Name == "mseDelayTime").Value = 2.5m;
                    Find<SimpleButton>(f).First(b => b.DialogResult == DialogResult.None).PerformClick();
                };
                props.Start();
                display.DiagramSetController.ActiveTool = tools.Tools.OfType<OBDETO.Diagram.Controllers.TemplateTool>().First(t => t.Template.Shape is OBDETO.UDDGShapes.DelaySymbol);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(display, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 60, 60, 0) });
                props.Dispose();
                Assert.Equal(2.5, display.Diagram.Shapes.OfType<OBDETO.UDDGShapes.DelaySymbol>().Single().DelayTime);
                Shot("uddg-circuit-delay");
                ((DevExpress.XtraBars.BarItem)Get(circuit, "bbiSave")).PerformClick();
                circuit.Close();
                Pump(300);

                // The circuit went into the slot; the settings are saved (answering Yes) ...
                using (Answer("dlgSaveSettings", DialogResult.Yes))
                    ((DevExpress.XtraBars.BarItem)Get(ctrl, "bbiSave")).PerformClick();
                Assert.Empty(watch.Seen);
                ((ISettingsEditorForm)frm).ForceClose();
            }

            // ... and the editor opened again shows the circuit with its delay in the slot.
            using (var frm = UiHelper.CreateDataViewer(rec, eWellknownObjects.UDDG, Meta, eLangs.EN, false, eBuildTypes.Release, null))
            {
                frm.Show();
                var ctrl = Find<Control>(frm).First(c => c.GetType().Name == "ctrlUDDGEditor");
                WaitForLoad(ctrl);
                var dt = (IDT)Get(ctrl, "DT");
                var xml = dt.GetCMCells(dt.CMs[0].Id).OfType<vEditCell>().First(c => (c.Node as StructMember)?.Alias == "XmlData" && c.Value != null);
                Assert.Equal(2.5, UDDGCircuit.FromXml((string)xml.Value).Elements.OfType<UDDGDelay>().Single().DelayTime);
                ((ISettingsEditorForm)frm).ForceClose();
            }
        }

        /// <summary>
        /// The settings file of one recloser merged into another, as the board's "Import" opens
        /// the merger: the blocks of the first page are selected and OK saves the file's values
        /// as the second recloser's settings.
        /// </summary>
        [Fact]
        public void SettingsImport_MergesTheSelectedBlocksOfTheFileIntoTheRecloser()
        {
            var src = Recloser(eDevSeries.CM15, "R1");
            var dst = Recloser(eDevSeries.CM15, "R2");
            CMExport export;
            using (var ed = UiHelper.CreateDataViewer(src, eWellknownObjects.Sys, Meta, eLangs.EN, false, eBuildTypes.Release, null))
            {
                ed.Show();
                var sys = Find<Control>(ed).First(c => c.GetType().Name == "ctrlSysEditor");
                PumpUntil(() => !((System.ComponentModel.BackgroundWorker)Get(sys, "worker")).IsBusy);
                var dt = (IDT)Get(sys, "DT");
                export = (CMExport)dt.GetType().GetMethod("Export", new[] { typeof(vCMInfo) }).Invoke(dt, new object[] { dt.CMs[0] });
                ((ISettingsEditorForm)ed).ForceClose();
            }
            // The file holds another rated voltage than the second recloser has.
            Func<IEnumerable<CMExportNode>, IEnumerable<CMExportNode>> all = null;
            all = ns => ns.SelectMany(n => new[] { n }.Concat(n.HasChildren ? all(n.Children) : new CMExportNode[0]));
            foreach (var n in all(export.Nodes).Where(n => n.Alias == "RatedVoltage")) n.Val = "15";
            var path = Path.Combine(dir, "R1.cmexp");
            Helper.Serialize(export, path);

            using (var watch = new ModalWatch())
            using (var frm = frmCMSettingsImport.CreateMerger(frmCMSettingsImport.LoadExportFile(path, eLangs.EN, new Control()), path, dst, Meta, eLangs.EN, false, eBuildTypes.Release))
            {
                frm.Show();
                var ok = (SimpleButton)Get(frm, "bOK");
                Assert.False(ok.Enabled);
                PumpUntil(() => ((Control)Get(frm, "ctrlSysEditor1")).Enabled && ((System.Collections.IDictionary)Get(frm, "Ctrls")).Values.Cast<object>().Any(u => (bool)Get(u, "DataLoaded")));
                Pump(300);
                Shot("settings-import");
                ((SimpleButton)Get(frm, "bSelectAll")).PerformClick();
                Assert.True(ok.Enabled);
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Empty(watch.Seen);
            }

            Assert.Equal(15.0, Convert.ToDouble(SysCell(dst, "RatedVoltage")));
        }

        /// <summary>The value of a system setting of the recloser, as its settings editor shows it.</summary>
        object SysCell(RecloserNode rec, string alias)
        {
            using (var ed = UiHelper.CreateDataViewer(rec, eWellknownObjects.Sys, Meta, eLangs.EN, false, eBuildTypes.Release, null))
            {
                ed.Show();
                var sys = Find<Control>(ed).First(c => c.GetType().Name == "ctrlSysEditor");
                PumpUntil(() => !((System.ComponentModel.BackgroundWorker)Get(sys, "worker")).IsBusy);
                var dt = (IDT)Get(sys, "DT");
                var value = dt.GetCMCells(dt.CMs[0].Id).OfType<vEditCell>().First(c => c.Node.Alias == alias).Value;
                ((ISettingsEditorForm)ed).ForceClose();
                return value;
            }
        }

        /// <summary>
        /// The upload form on a recloser's stored settings (RC5 and CM15 roots), opened with the system settings
        /// selected as the settings editor's "Upload" opens it: OK writes the prepared files that
        /// the session then sends to the controller.
        /// </summary>
        [Theory]
        [InlineData(eDevSeries.RC5)]
        [InlineData(eDevSeries.CM15)]
        public void SettingsUpload_WritesThePreparedFilesOfTheSelectedSettings(eDevSeries series)
        {
            var rec = Recloser(series);
            using (var watch = new ModalWatch())
            using (var frm = new frmUploadSettings(rec, Meta, eLangs.EN, false, eBuildTypes.Release, null, new[] { eWellknownObjects.Sys }))
            {
                frm.Show();
                var ok = (SimpleButton)Get(frm, "bOK");
                PumpUntil(() => ok.Enabled);
                Shot("settings-upload");
                Assert.True(ok.Enabled);
                ok.PerformClick();

                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.True(File.Exists(rec.GetSettingPath(eWellknownObjects.Sys, eCMSettingsKinds.Preparing, false)));
                Assert.False(File.Exists(rec.GetSettingPath(eWellknownObjects.Prot, eCMSettingsKinds.Preparing, false)));
                Assert.Empty(watch.Seen);
            }
        }

        /// <summary>
        /// A downloaded load profile opened in its journal viewer as 006 opens it; the journal's
        /// "Graph" shows its columns as series with one point per record.
        /// </summary>
        [Fact]
        public void LogChart_ShowsTheRecordsOfADownloadedLoadProfile()
        {
            var rec = Recloser(eDevSeries.CM15);
            // Two load profile records, stored where a session's download stores them.
            var t = typeof(OBDETO.CM15.Structs.CM15ObjVersions).Assembly.GetType("OBDETO.CM15.Structs.Logs.LoadProfile.LoadProfileRec_v1", true);
            int size = System.Runtime.InteropServices.Marshal.SizeOf(t);
            var bytes = new byte[size * 2];
            for (int i = 0; i < 2; i++)
            {
                BitConverter.GetBytes((uint)(100 + i)).CopyTo(bytes, i * size);
                BitConverter.GetBytes((uint)i + 1).CopyTo(bytes, i * size + 4);
                var now = DateTime.Now.AddHours(i - 2);
                new byte[] { (byte)(now.Year - 2000), (byte)now.Month, (byte)now.Day, (byte)now.Hour, (byte)now.Minute, 0, 0, 0 }.CopyTo(bytes, i * size + 8);
                BitConverter.GetBytes(12000f + 3000f * i).CopyTo(bytes, i * size + 16); // Ia in mA: 12 A, then 15 A
            }
            var journal = new OBDETO.CM15.Logs.CM15LoadProfile(bytes, 1);
            var path = rec.GetLastJournalPath(journal.Wko);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            journal.SaveRecordsToStorageFull(path);

            // As under Application.Run: the loader's completion comes back on this (UI) thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (var watch = new ModalWatch())
            using (var frm = UiHelper.CreateDataViewer(rec, eWellknownObjects.LoadProfile, Meta, eLangs.EN, false, eBuildTypes.Release, null))
            {
                frm.Show();
                var view = (GridView)Get(frm, "gvLog");
                PumpUntil(() => view.RowCount == 2);
                Assert.Equal(2, view.RowCount);

                ((DevExpress.XtraBars.BarItem)Get(frm, "bbiGraph")).PerformClick();
                var chartForm = Application.OpenForms.OfType<OBDETO.UI.Log.frmLogChart>().Single();
                var chart = Find<OBDETO.UI.Log.ctrlLogChart>(chartForm).Single();
                PumpUntil(() => chart.NonGroupSeries.Length > 0);
                Pump(500);
                Shot("log-chart");

                Assert.NotEmpty(chart.NonGroupSeries);
                Assert.Empty(watch.Seen);
                chartForm.Close();
            }
        }

        /// <summary>
        /// A sample of the UDDG samples library (the library editor of 006's Tools menu lists it)
        /// is offered by the "+" of an empty slot and applied to the slot.
        /// </summary>
        [Fact]
        public void UddgSamples_LibrarySampleIsAppliedToAnEmptySlot()
        {
            var rec = Recloser(eDevSeries.CM15);
            var circuit = UDDGCircuit.Create();
            circuit.Elements.Add(new UDDGInSignal(0, 2, 0, 24));
            circuit.Elements.Add(new UDDGDelay(1, 100, 24));
            circuit.Elements.Add(new UDDGOutSignal(2, 300, 24));
            var tree = new UDDGSamplesTree(eLangs.EN);
            tree.AddNode(tree.NewUDDGSample(new UDDGSample { Name = new MellaVan.Data.DAL.Translation("Delayed trip"), Circuit = circuit }, tree.GetMyCircuitsFolder(true)));
            var lib = PathService.SystemUDDGLibraryPath;
            var shipped = File.ReadAllText(lib);
            tree.Save(lib);
            try
            {
                using (var watch = new ModalWatch())
                {
                    using (var frm = new frmUDDGSamplesLibrary(lib, PathService.UserUDDGLibraryPath, Meta, eLangs.EN, false, eBuildTypes.Release))
                    {
                        frm.Show();
                        var tl = Find<DevExpress.XtraTreeList.TreeList>(frm).First();
                        PumpUntil(() => tl.AllNodesCount > 1);
                        Shot("uddg-samples-library");
                        var names = new List<string>();
                        tl.NodesIterator.DoOperation(n => names.Add(Convert.ToString(n.GetDisplayText(0))));
                        Assert.Contains("Delayed trip", names);
                        frm.Close();
                    }

                    using (var frm = UiHelper.CreateDataViewer(rec, eWellknownObjects.UDDG, Meta, eLangs.EN, false, eBuildTypes.Release, null))
                    {
                        frm.Show();
                        var ctrl = Find<Control>(frm).First(c => c.GetType().Name == "ctrlUDDGEditor");
                        WaitForLoad(ctrl);
                        var dt = (IDT)Get(ctrl, "DT");
                        var cmd = PressSlotPlus(dt, (GridView)Get(ctrl, "GView"), w => Find<ListBoxControl>(w).Single().SelectedIndex = 1);

                        var slot = ((IEnumerable<vEditCell>)dt.GetType().GetMethod("GetSlotCells", new[] { typeof(vCell) }).Invoke(dt, new object[] { cmd })).ToArray();
                        var value = slot.First(c => (c.Node as StructMember).Alias == "XmlData").Value;
                        var applied = value as UDDGCircuit ?? UDDGCircuit.FromXml((string)value);
                        Assert.Equal(100.0, applied.Elements.OfType<UDDGDelay>().Single().X);
                        Assert.Equal("Delayed trip", slot.First(c => (c.Node as StructMember).Alias == "Name").Value);
                        ((ISettingsEditorForm)frm).ForceClose();
                    }
                    Assert.Empty(watch.Seen);
                }
            }
            finally { File.WriteAllText(lib, shipped); }
        }

        /// <summary>
        /// The UDDG samples library closed by the user while its library is still loading closes,
        /// and neither the close nor the load that ends after it raises an error.
        /// </summary>
        [Fact]
        public void UddgSamplesLibraryClosedWhileLoading_ClosesWithoutAnError()
        {
            Assert.NotNull(Meta);
            using (var watch = new ModalWatch())
            using (var frm = new frmUDDGSamplesLibrary(PathService.SystemUDDGLibraryPath, PathService.UserUDDGLibraryPath, Meta, eLangs.EN, false, eBuildTypes.Release))
            {
                var worker = (System.ComponentModel.BackgroundWorker)Get(frm, "worker");
                frm.Show();
                PumpUntil(() => worker.IsBusy);
                Assert.True(worker.IsBusy);
                frm.Close();
                PumpUntil(() => !worker.IsBusy);
                Pump(300);
                Assert.True(frm.IsDisposed);
                Assert.Empty(watch.Seen);
            }
        }

        /// <summary>
        /// A system-state preset of the library is applied by the status monitor that 006 opens
        /// for a recloser: the monitor selects it and marks its values as the ones shown.
        /// </summary>
        [Fact]
        public void SysStatePresets_PresetOfTheLibraryIsAppliedByTheStatusMonitor()
        {
            // A recloser whose system state was read once (the shipped RC5 sample state stands for it).
            var rec = Recloser(eDevSeries.RC5);
            Directory.CreateDirectory(Path.GetDirectoryName(rec.GetLastSysStatePath()));
            File.Copy(PathService.SampleSysState_RC5, rec.GetLastSysStatePath());
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Func<frmStatusMonitor, IDT> dtOf = f => (IDT)Get(Get(f, "ctrlSysStatePreset"), "DT");
            string path;
            using (var watch = new ModalWatch())
            using (var frm = new frmStatusMonitor(rec, Meta, eLangs.EN, false, eBuildTypes.Release))
            {
                frm.Show();
                PumpUntil(() => dtOf(frm) != null && dtOf(frm).DataCreated);
                Assert.Empty(watch.Seen);
                var dt = dtOf(frm);
                path = dt.GetCMCells(dt.CMs[0].Id).OfType<vEditCell>().First().Node.FullPath;
                frm.Close();
            }

            var lib = PathService.SystemSSPresetsLibraryPath;
            var shipped = File.ReadAllText(lib);
            var tree = new SysStatePresetsTree(eLangs.EN);
            var folder = tree.NewFolder("Presets", null);
            tree.AddNode(tree.NewPreset(new SysStatePreset(eDevSeries.RC5) { Name = new MellaVan.Data.DAL.Translation("One value"), NodePaths = new[] { path } }, folder));
            tree.Save(lib);
            try
            {
                using (var watch = new ModalWatch())
                using (var frm = new frmStatusMonitor(rec, Meta, eLangs.EN, false, eBuildTypes.Release))
                {
                    frm.Show();
                    PumpUntil(() => dtOf(frm) != null && dtOf(frm).DataCreated);
                    Pump(300);
                    Shot("status-monitor-preset");

                    var preset = (SysStatePreset)((DevExpress.XtraBars.BarEditItem)Get(frm, "bciPreset")).EditValue;
                    Assert.Equal("One value", preset.Name.GetByLang(eLangs.EN));
                    var inPreset = dtOf(frm).Table.Rows.Cast<DataRow>().Where(r => true.Equals(r["InPreset"])).ToArray();
                    Assert.Equal(path, Assert.Single(inPreset)["Member"] is MellaVan.Data.Dto.StructTreeNode n ? n.FullPath : null);
                    Assert.Empty(watch.Seen);
                    frm.Close();
                }
            }
            finally { File.WriteAllText(lib, shipped); }
        }

        /// <summary>
        /// A function configuration preset of the library is listed by the library editor.
        /// </summary>
        [Fact]
        public void FuncConfPresets_PresetOfTheLibraryIsListed()
        {
            Assert.NotNull(Meta);
            var tree = new CMFuncConfTree(eLangs.EN);
            var folder = tree.GetMyCircuitsFolder(true);
            var funcConf = new CMFuncConf { Name = "Feeder A", ProtConf = new CMVal[0] };
            tree.AddNode(tree.NewFuncConf(new CMFuncConfPreset(funcConf, eDevSeries.CM15) { Name = new MellaVan.Data.DAL.Translation("Feeder A") }, folder));
            var lib = PathService.SystemFuncConfLibraryPath;
            Assert.False(File.Exists(lib));
            tree.Save(lib);
            try
            {
                using (var watch = new ModalWatch())
                {
                    using (var frm = new frmCMFuncConfPresetLibrary(lib, PathService.UserFuncConfLibraryPath, null, Meta, eLangs.EN, false))
                    {
                        frm.Show();
                        var tl = Find<DevExpress.XtraTreeList.TreeList>(frm).First();
                        PumpUntil(() => tl.AllNodesCount > 2);
                        Shot("funcconf-library");
                        var names = new List<string>();
                        tl.NodesIterator.DoOperation(n => names.Add(Convert.ToString(n.GetDisplayText(0))));
                        Assert.Contains("Feeder A", names);
                        frm.Close();
                    }

                    Assert.Empty(watch.Seen);
                }
            }
            finally { File.Delete(lib); }
        }

        /// <summary>A function configuration that switches the overcurrent function on or off.</summary>
        static CMFuncConf FuncConf(string name, string ocOn)
        {
            return new CMFuncConf { Name = name, ProtConf = new[] { new CMVal { DS = "Prot.Conf.OC", DP = "switchOn", Atom = eAtomTypes.atLong, Val = ocOn } } };
        }

        /// <summary>
        /// A preset without protection values, focused in the selector after a usable one, is
        /// reported and leaves the selector with no result, so OK cannot give the one before it.
        /// </summary>
        [Fact]
        public void SelectorFocusedOnAPresetWithoutProtectionValues_HoldsNoPreset()
        {
            Assert.NotNull(Meta);
            var tree = new CMFuncConfTree(eLangs.EN);
            var folder = tree.GetMyCircuitsFolder(true);
            tree.AddNode(tree.NewFuncConf(new CMFuncConfPreset(FuncConf("Feeder A", "1"), eDevSeries.CM18), folder));
            tree.AddNode(tree.NewFuncConf(new CMFuncConfPreset(new CMFuncConf { Name = "Blank", ProtConf = new CMVal[0], OvrConf = new DataPointOverride[0] }, eDevSeries.CM18), folder));
            var lib = PathService.SystemFuncConfLibraryPath;
            Assert.False(File.Exists(lib));
            tree.Save(lib);
            try
            {
                using (var watch = new ModalWatch())
                using (var frm = new frmCMFuncConfPresetSelector(eDevSeries.CM18, new Version(2, 0), Meta, eLangs.EN, false))
                {
                    frm.Show();
                    var tl = (DevExpress.XtraTreeList.TreeList)frm.Controls.Find("tlNodes", true).Single();
                    var presets = new Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode>();
                    PumpUntil(() =>
                    {
                        tl.NodesIterator.DoOperation(n => { var p = tl.GetDataRecordByNode(n) as CMFuncConfPreset; if (p != null) presets[p.FuncConf.Name] = n; });
                        return presets.Count == 2;
                    });
                    tl.FocusedNode = presets["Feeder A"];
                    PumpUntil(() => frm.Result != null);
                    tl.FocusedNode = presets["Blank"];
                    PumpUntil(() => watch.Seen.Count > 0);

                    Assert.Null(frm.Result);
                    Assert.False(((Button)frm.Controls.Find("bOK", true).Single()).Enabled);
                    Assert.NotEmpty(watch.Seen);
                    Assert.All(watch.Seen, o => Assert.StartsWith("frmError", o));
                    frm.Close();
                }
            }
            finally { File.Delete(lib); }
        }

        /// <summary>
        /// A preset of the library, chosen in the selector (shown modally, the preset focused in
        /// its tree, OK pressed), becomes the recloser's function configuration, and the
        /// recloser's settings, loaded as the settings editor loads them, carry its values.
        /// </summary>
        [Fact]
        public void PresetChosenInTheSelector_IsCarriedByTheRecloserSettings()
        {
            Assert.NotNull(Meta);
            var rec = db.NewRecloser(new RecloserNode("R1", eDevSeries.CM18, 0) { FirmwareVersion = "2.0" }, feeder);
            db.Nodes.Add(rec);
            var own = FuncConf("Own", "0");
            rec.SaveCMFuncConf(own, eCMSettingsKinds.Settings);
            new OBDETO.CM18.CM18Settings(50, 10.0, "2.0", Meta, own, eCMSettingsKinds.Settings).Save(rec, "2.0");

            var tree = new CMFuncConfTree(eLangs.EN);
            tree.AddNode(tree.NewFuncConf(new CMFuncConfPreset(FuncConf("Feeder A", "1"), eDevSeries.CM18), tree.GetMyCircuitsFolder(true)));
            var lib = PathService.SystemFuncConfLibraryPath;
            Assert.False(File.Exists(lib));
            tree.Save(lib);
            try
            {
                using (var watch = new ModalWatch())
                using (var frm = new frmCMFuncConfPresetSelector(rec.Series, rec.GetFwVer(), Meta, eLangs.EN, false))
                using (var t = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    t.Tick += (s, e) =>
                    {
                        var tl = (DevExpress.XtraTreeList.TreeList)frm.Controls.Find("tlNodes", true).Single();
                        DevExpress.XtraTreeList.Nodes.TreeListNode preset = null;
                        tl.NodesIterator.DoOperation(n => { if (tl.GetDataRecordByNode(n) is CMFuncConfPreset) preset = n; });
                        if (preset == null) return;
                        t.Stop();
                        tl.FocusedNode = preset;
                        ((Button)frm.Controls.Find("bOK", true).Single()).PerformClick();
                    };
                    t.Start();
                    Assert.Equal(DialogResult.OK, frm.ShowDialog());
                    Assert.Empty(watch.Seen);
                    rec.SaveCMFuncConf(frm.Result.FuncConf, eCMSettingsKinds.Settings);
                }
            }
            finally { File.Delete(lib); }

            var settings = RecloserHelper.LoadSettings(rec, eCMSettingsKinds.Settings, eWellknownObjects.FuncConf);
            var ocOn = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM18).Nodes.Single(o => o.FullPath.EndsWith(".ProtConf.OC.switchOn"));
            Assert.Equal(1, settings.GetVal(ocOn, rec.GetFwVer()).AsInt);
        }

        /// <summary>
        /// The TCC library editor opened with the feeder tree maps each stored library to the
        /// reclosers that hold it; a new curve of a type that has no libraries, given up, leaves
        /// none shown.
        /// </summary>
        [Fact]
        public void TccLibraryEditorWithReferences_NewCurveOfATypeWithoutLibrariesIsCancelled()
        {
            var rec = Recloser(eDevSeries.RC5);
            var ansi = TCCLibraryManager.GetLibraries().First(o => o.Type == eTCCTypes.UserDefinedAnsi);
            var s = (RC5Settings)RecloserHelper.LoadSettings(rec, eCMSettingsKinds.Settings);
            s.SetTCCs(new RC5TccLibSettings { Libs = new List<RC5TccLib> { RC5TccLib.FromTCCLibrary(ansi, 3) } });
            s.Save(rec, "2.0");
            var ftree = new FeederTree();
            ftree.AddDatabase(db);
            using (var frm = frmTCCLibrary.CreateEditor(Meta, eLangs.EN, eTCCTypes.UserDefinedAnsi, ftree))
            {
                frm.Show();
                PumpUntil(() => frm.Library != null);
                ((DevExpress.XtraBars.BarEditItem)Get(frm, "beiTCCType")).EditValue = eTCCTypes.UserDefinedTabular;
                Assert.Null(frm.Library);
                // a new curve of the type, given up
                ((DevExpress.XtraBars.BarItem)Get(frm, "bbiCreate")).PerformClick();
                ((SimpleButton)Get(frm, "bCancelEdit")).PerformClick();
                Assert.Null(frm.Library);
                frm.Close();
            }
        }

        /// <summary>
        /// A damaged library file picked for import in the TCC library editor is reported as an
        /// error and nothing is imported.
        /// </summary>
        [Fact]
        public void TccLibraryEditorImportOfADamagedFile_IsReported()
        {
            Assert.NotNull(Meta);
            var file = Path.Combine(dir, "Damaged.tcclib");
            File.WriteAllText(file, "<?xml version=\"1.0\"?>\r\n<ArrayOfTCCLibrary>\r\n  <TCCLibrary xsi:type=\"TCCLibraryIEC\" Id=\"");
            using (var watch = new ModalWatch())
            using (var frm = frmTCCLibrary.CreateEditor(Meta, eLangs.EN, eTCCTypes.UserDefinedIec))
            {
                frm.Show();
                PumpUntil(() => frm.Library != null);
                var count = ((BindingSource)Get(frm, "bsTCCLibs")).Count;
                // the file picked in the open dialog
                var fd = (OpenFileDialog)Get(frm, "openFileDialog1");
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    var f = typeof(FileDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd) as Form;
                    if (f == null || !f.Visible) return;
                    t.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd)).PerformClick();
                };
                t.Start();
                ((DevExpress.XtraBars.BarItem)Get(frm, "bbiImport")).PerformClick();
                t.Dispose();
                PumpUntil(() => watch.Seen.Count > 0);
                Assert.StartsWith("frmError", Assert.Single(watch.Seen));
                Assert.Equal(count, ((BindingSource)Get(frm, "bsTCCLibs")).Count);
                frm.Close();
            }
        }

        /// <summary>
        /// A curve saved in the library editor opened from the selector is listed by the selector
        /// when the editor closes, the type shown being the same.
        /// </summary>
        [Fact]
        public void TccLibrarySelector_CurveSavedInTheEditorItOpensIsListed()
        {
            Assert.NotNull(Meta);
            var user = PathService.UserTCCStoragePath;
            var had = File.Exists(user) ? File.ReadAllBytes(user) : null;
            try
            {
                using (var watch = new ModalWatch())
                using (var frm = frmTCCLibrary.CreateSelector(Meta, eLangs.EN, eTCCTypes.UserDefinedIec, null))
                {
                    frm.Show();
                    PumpUntil(() => frm.Library != null);
                    // the editor, once loaded, saves a new IEC curve and is closed
                    var t = new Timer { Interval = 100 };
                    t.Tick += (s, e) =>
                    {
                        var editor = Application.OpenForms.OfType<frmTCCLibrary>().FirstOrDefault(o => o != frm && o.Modal && o.Library != null);
                        if (editor == null) return;
                        t.Stop();
                        var own = new TCCLibraryIEC("Mine", "user curve", null, 1.5, 0.5) { StorageType = eTCCStorages.User };
                        TCCLibraryManager.Save(TCCLibraryManager.GetLibraries().Concat(new[] { own }));
                        editor.DialogResult = DialogResult.Cancel;
                    };
                    t.Start();
                    frm.GetType().GetMethod("llCallEditor_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, null });
                    t.Dispose();
                    var worker = (System.ComponentModel.BackgroundWorker)Get(frm, "worker");
                    PumpUntil(() => !worker.IsBusy);

                    var gv = (GridView)Get(frm, "gvTCCLibs");
                    Assert.Contains("Mine", Enumerable.Range(0, gv.RowCount).Select(h => ((TCCLibrary)gv.GetRow(h)).Name));
                    Assert.Empty(watch.Seen);
                    frm.Close();
                }
            }
            finally
            {
                if (had != null) File.WriteAllBytes(user, had); else File.Delete(user);
                TCCLibraryManager.Init(PathService.SystemTCCStoragePath, user);
            }
        }
    }
}
