using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.SysState;
using OBDETO.AllDevices.UDDG;
using OBDETO.Data;
using OBDETO.Data.TCC;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.Controllers;
using OBDETO.Diagram.UI;
using OBDETO.UDDGShapes;
using OBDETO.UI;
using OBDETO.UI.SysState;
using OBDETO.UI.TCC;
using OBDETO.UI.UDDG;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The library editors of the Tools menu used as a new user does: a curve, a UDDG sample and a
    /// system-state preset made, saved and found again.
    /// </summary>
    [Collection("ui")]
    public class ToolsLibraryJobsTests
    {
        [Fact] public void TccEditor_FourthIecCurveSavedThenTypeSwitchedToTeliAndBack() { Ui.RunInOwnDomain(typeof(ToolsLibraryJobsTests), nameof(TccTypeSwitch)); }
        [Fact] public void UddgLibrary_SampleWithACircuitIsFoundWithItsElementsAndLinksAfterReopening() { Ui.RunInOwnDomain(typeof(ToolsLibraryJobsTests), nameof(UddgSample)); }
        [Fact] public void UddgLibrary_IncomingSignalChosenForCM15AndRC5IsFoundAfterReopening() { Ui.RunInOwnDomain(typeof(ToolsLibraryJobsTests), nameof(UddgInputSignal)); }
        [Fact] public void SysStatePresets_PresetWithFieldsChosenThroughCustomizeIsFoundAfterReopening() { Ui.RunInOwnDomain(typeof(ToolsLibraryJobsTests), nameof(SysStatePreset)); }

        static List<string> errors;

        /// <summary>The library window opened from the menu, once its libraries are loaded.</summary>
        internal static T OpenLibrary<T>(frmMain f, string handler) where T : Form
        {
            Ui.Invoke(f, handler);
            var w = Application.OpenForms.OfType<T>().Single();
            Ui.WaitFor(() => !((System.ComponentModel.BackgroundWorker)Ui.Get(w, "worker")).IsBusy, 30);
            Ui.Pump(300);
            return w;
        }

        static void TccTypeSwitch()
        {
            var f = Ui.StartMain();
            errors = UiDialogs.CatchErrors();
            try
            {
                var tcc = OpenLibrary<frmTCCLibrary>(f, "bbiTCCLibraryEditor_ItemClick");
                var type = (BarEditItem)Ui.Get(tcc, "beiTCCType");
                type.EditValue = eTCCTypes.UserDefinedIec;
                Ui.Pump(200);

                // A new IEC curve of its own (A differs from the three shipped ones), saved: it is
                // the 4th row and the focused one.
                ((BarItem)Ui.Get(tcc, "bbiCreate")).PerformClick();
                var iec = Ui.Get(tcc, "ctrlTCCParams_ANSI_IEC1");
                ((MySpinEdit)Ui.Get(iec, "mseA")).Value = 0.5m;
                ((SimpleButton)Ui.Get(tcc, "bSave")).PerformClick();
                Ui.Pump(300);
                Assert.Equal(4, ((List<TCCLibrary>)Ui.Get(tcc, "Libraries")).Count(o => o.Type == eTCCTypes.UserDefinedIec));
                Assert.Equal(0.5, ((TCCLibraryIEC)tcc.Library).A);
                UiDialogs.Shot("tcc-iec-4th-saved");

                type.EditValue = eTCCTypes.UserDefinedTELI;
                Ui.Pump(300);
                UiDialogs.Shot("tcc-teli");
                Assert.Equal(eTCCTypes.UserDefinedTELI, tcc.Library.Type);
                type.EditValue = eTCCTypes.UserDefinedIec;
                Ui.Pump(300);
                Assert.Equal(eTCCTypes.UserDefinedIec, tcc.Library.Type);
                tcc.Close();
                Ui.Pump(300);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.True(tcc.IsDisposed);
            }
            finally { Ui.Close(f); File.Delete(PathService.UserTCCStoragePath); } // the library the job wrote
        }

        /// <summary>A new preset of the series under the focused folder, its fields chosen with Customize (the first field of the selector).</summary>
        static string[] NewPreset(frmSysStatePresetLibrary lib, eDevSeries series)
        {
            ((BarItem)Ui.Get(lib, "bbiNewSample")).PerformClick();
            Ui.Pump(300);
            var editor = Ui.Get(lib, "ctrlEditor");
            ((ImageComboBoxEdit)Ui.Get(editor, "icbDevSeries")).EditValue = series;
            Ui.WhenOpen<frmSysStateNodesSelector>(dlg =>
            {
                UiDialogs.Shot("sysstate-customize-" + series);
                var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(dlg, "tlNodes");
                DevExpress.XtraTreeList.Nodes.TreeListNode leaf = null;
                tl.NodesIterator.DoOperation(n => { if (leaf == null && !n.HasChildren) leaf = n; });
                // checked as a click on its box does (on the tree view's node)
                tl.ExpandAll();
                ((TreeNode)Ui.Get(leaf, "ViewNode")).Checked = true;
                ((SimpleButton)Ui.Get(dlg, "bOK")).PerformClick();
            });
            Ui.Invoke(editor, "llCustomize_LinkClicked");
            Ui.Pump(300);
            return ((SysStatePreset)Ui.Get(editor, "EditValue")).NodePaths;
        }

        static void SysStatePreset()
        {
            var f = Ui.StartMain();
            errors = UiDialogs.CatchErrors();
            try
            {
                var lib = OpenLibrary<frmSysStatePresetLibrary>(f, "bbiSysStatePresetLibrary_ItemClick");
                var rc5 = NewPreset(lib, eDevSeries.RC5);
                Assert.Equal(new[] { "AM4.Main.Position" }, rc5);
                ((SimpleButton)Ui.Get(Ui.Get(lib, "ctrlEditor"), "bSave")).PerformClick();
                Ui.Pump(300);
                UiDialogs.Shot("sysstate-rc5-saved");
                // CM15's fields come from its own preset root; the editor saves RC5 presets only
                // (ValidateEditors), so this one is cancelled.
                Assert.Equal(new[] { "SysState_CM15.Main.Position" }, NewPreset(lib, eDevSeries.CM15));
                ((SimpleButton)Ui.Get(Ui.Get(lib, "ctrlEditor"), "bCancel")).PerformClick();
                Ui.Pump(300);

                lib.Close();
                Ui.Pump(300);
                lib = OpenLibrary<frmSysStatePresetLibrary>(f, "bbiSysStatePresetLibrary_ItemClick");
                var tree = (SamplesTree)Ui.Get(lib, "Tree");
                var found = Assert.Single(tree.GetAll<SysStatePreset>(), o => o.DevSeries == eDevSeries.RC5 && !o.ReadOnly);
                Assert.Equal(rc5, found.NodePaths);
                UiDialogs.Shot("sysstate-reopened");
                // Open file: the window shows the chosen library file alone, here the user's library.
                UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(lib, "openFileDialog1"), PathService.UserSSPresetsLibraryPath);
                ((BarItem)Ui.Get(lib, "bbiOpenFile")).PerformClick();
                Ui.WaitFor(() => !((System.ComponentModel.BackgroundWorker)Ui.Get(lib, "worker")).IsBusy, 30);
                Ui.Pump(300);
                UiDialogs.Shot("sysstate-file-opened");
                Assert.Equal(rc5, Assert.Single(((SamplesTree)Ui.Get(lib, "Tree")).GetAll<SysStatePreset>(), o => o.DevSeries == eDevSeries.RC5).NodePaths); // the system library's RC5 state is not in the file
                lib.Close();
                Ui.Pump(300);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Ui.Close(f); File.Delete(PathService.UserSSPresetsLibraryPath); } // the library the job wrote
        }

        static IEnumerable<T> Find<T>(Control c) where T : Control
        {
            foreach (Control o in c.Controls)
            {
                if (o is T t) yield return t;
                foreach (var d in Find<T>(o)) yield return d;
            }
        }

        /// <summary>A mouse button event on the circuit editor's display at a diagram point.</summary>
        static void Mouse(Display display, string on, Point p)
        {
            float f = display.ZoomLevel / 100f;
            var e = new MouseEventArgs(MouseButtons.Left, 1, (int)(p.X * f) + display.AutoScrollPosition.X, (int)(p.Y * f) + display.AutoScrollPosition.Y, 0);
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(display, new object[] { e });
        }

        /// <summary>The connection point of a shape farthest to the right (its output) or to the left (its input).</summary>
        static Point Port(Shape s, bool output)
        {
            var ps = s.GetControlPointIds(ControlPointCapabilities.Connect).Select(id => s.GetControlPointPosition(id)).OrderBy(o => o.X).ToArray();
            return output ? ps.Last() : ps.First();
        }

        /// <summary>
        /// In the circuit editor: a delay and an output placed from the tool box, a link drawn from
        /// the delay to the output; the circuit saved and its editor closed.
        /// </summary>
        static void DrawCircuit(frmUDDGCircuit circuit)
        {
            var display = (Display)Ui.Get(circuit, "display1");
            var tools = ((ToolSetController)Ui.Get(circuit, "toolSetController1")).Tools.OfType<TemplateTool>().ToArray();
            var props = new Timer { Interval = 100 };
            props.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "frmDelayProps" && o.Visible);
                if (f == null) return;
                props.Stop();
                Find<MySpinEdit>(f).First(o => o.Name == "mseDelayTime").Value = 2.5m;
                Find<SimpleButton>(f).First(b => b.DialogResult == DialogResult.None).PerformClick();
            };
            props.Start();
            display.DiagramSetController.ActiveTool = tools.First(t => t.Template.Shape is DelaySymbol);
            Mouse(display, "OnMouseDown", new Point(60, 60));
            props.Dispose();
            display.DiagramSetController.ActiveTool = tools.First(t => t.Template.Shape is OutSymbol);
            Mouse(display, "OnMouseDown", new Point(300, 60));
            var delay = display.Diagram.Shapes.OfType<DelaySymbol>().Single();
            var output = display.Diagram.Shapes.OfType<OutSymbol>().Single();
            display.DiagramSetController.ActiveTool = tools.First(t => t.Template.Shape is Polyline);
            Mouse(display, "OnMouseDown", Port(delay, true));
            Mouse(display, "OnMouseUp", Port(output, false));
            Ui.Pump(300);
            UiDialogs.Shot("uddg-circuit-drawn");
            ((BarItem)Ui.Get(circuit, "bbiSave")).PerformClick();
            circuit.Close();
        }

        static uint chosenSignal;

        /// <summary>
        /// In the circuit editor: an incoming signal placed from the tool box, the first signal the
        /// selector offers chosen with OK; the circuit saved and its editor closed.
        /// </summary>
        static void PlaceInputSignal(frmUDDGCircuit circuit)
        {
            var display = (Display)Ui.Get(circuit, "display1");
            var tools = ((ToolSetController)Ui.Get(circuit, "toolSetController1")).Tools.OfType<TemplateTool>().ToArray();
            var choose = new Timer { Interval = 100 };
            choose.Tick += (s, e) =>
            {
                var sel = Application.OpenForms.OfType<frmSignalSelector>().FirstOrDefault(o => o.Visible);
                if (sel == null || (errors.Count == 0 && !((Control)Ui.Get(sel, "layoutControl1")).Visible)) return;
                choose.Stop();
                var view = (DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)Ui.Get(sel, "bgvView");
                for (int h = 0; h < view.RowCount && sel.SelectedSignalId == null; h++)
                    view.FocusedRowHandle = h;
                if (sel.SelectedSignalId == null) { sel.Close(); return; }
                chosenSignal = (uint)sel.SelectedSignalId.Value;
                UiDialogs.Shot("uddg-signal-selector-" + chosenSignal);
                ((SimpleButton)Ui.Get(sel, "bOK")).PerformClick();
            };
            choose.Start();
            display.DiagramSetController.ActiveTool = tools.First(t => t.Template.Shape is IncomingSignalSymbol);
            Mouse(display, "OnMouseDown", new Point(60, 60));
            choose.Dispose();
            Ui.Pump(300);
            ((BarItem)Ui.Get(circuit, "bbiSave")).PerformClick();
            circuit.Close();
        }

        static void UddgInputSignal()
        {
            var f = Ui.StartMain();
            errors = UiDialogs.CatchErrors();
            var chosen = new Dictionary<eDevSeries, uint>();
            try
            {
                foreach (var series in new[] { eDevSeries.AT20, eDevSeries.AT80 }) // CM15 and RC5 in the sample editor
                {
                    var lib = OpenLibrary<frmUDDGSamplesLibrary>(f, "bbiUDDGLibraryEditor_ItemClick");
                    ((BarItem)Ui.Get(lib, "bbiNewSample")).PerformClick();
                    Ui.Pump(300);
                    var editor = Ui.Get(lib, "ctrlEditor");
                    ((ImageComboBoxEdit)Ui.Get(editor, "icbDevSeries")).EditValue = series;
                    chosenSignal = uint.MaxValue;
                    Ui.WhenOpen<frmUDDGCircuit>(PlaceInputSignal);
                    Ui.Invoke(editor, "llEditCircuit_LinkClicked");
                    Ui.Pump(300);
                    Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                    Assert.NotEqual(uint.MaxValue, chosenSignal);
                    chosen[series] = chosenSignal;
                    ((SimpleButton)Ui.Get(editor, "bSave")).PerformClick();
                    Ui.Pump(300);
                    lib.Close();
                    Ui.Pump(300);
                }

                // Opened again: each sample's incoming signal is the one chosen.
                var again = OpenLibrary<frmUDDGSamplesLibrary>(f, "bbiUDDGLibraryEditor_ItemClick");
                var samples = ((SamplesTree)Ui.Get(again, "Tree")).GetAll<UDDGSample>().ToArray();
                Assert.Equal(2, samples.Length);
                foreach (var sample in samples)
                    Assert.Equal(chosen[sample.DevSeries.Value], sample.Circuit.Elements.OfType<UDDGInSignal>().Single().SignalId);
                again.Close();
                Ui.Pump(300);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Ui.Close(f); File.Delete(PathService.UserUDDGLibraryPath); } // the library the job wrote
        }

        static void UddgSample()
        {
            var f = Ui.StartMain();
            errors = UiDialogs.CatchErrors();
            try
            {
                var lib = OpenLibrary<frmUDDGSamplesLibrary>(f, "bbiUDDGLibraryEditor_ItemClick");
                ((BarItem)Ui.Get(lib, "bbiNewSample")).PerformClick();
                Ui.Pump(300);
                var editor = Ui.Get(lib, "ctrlEditor");
                ((ImageComboBoxEdit)Ui.Get(editor, "icbDevSeries")).EditValue = eDevSeries.AT20; // the sample editor takes AT20 and AT80
                Ui.WhenOpen<frmUDDGCircuit>(DrawCircuit);
                Ui.Invoke(editor, "llEditCircuit_LinkClicked");
                Ui.Pump(300);
                ((SimpleButton)Ui.Get(editor, "bSave")).PerformClick();
                Ui.Pump(300);
                UiDialogs.Shot("uddg-sample-saved");
                Assert.True(File.Exists(PathService.UserUDDGLibraryPath));
                lib.Close();
                Ui.Pump(300);

                // Opened again: the shipped library and the user's, the sample with its circuit.
                lib = OpenLibrary<frmUDDGSamplesLibrary>(f, "bbiUDDGLibraryEditor_ItemClick");
                var tree = (SamplesTree)Ui.Get(lib, "Tree");
                var sample = Assert.Single(tree.GetAll<UDDGSample>());
                Assert.Equal(2.5, sample.Circuit.Elements.OfType<UDDGDelay>().Single().DelayTime);
                Assert.Single(sample.Circuit.Elements.OfType<UDDGOutSignal>());
                Assert.Equal(1, sample.Circuit.LinkCount);
                UiDialogs.Shot("uddg-reopened");
                lib.Close();
                Ui.Pump(300);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Ui.Close(f); File.Delete(PathService.UserUDDGLibraryPath); } // the library the job wrote
        }
    }
}
