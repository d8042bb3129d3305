using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MellaVan.Data;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;
using OBDETO.Data.UDDG;
using OBDETO.UI.Log;
using OBDETO.UI.TCC;
using OBDETO.UI.UDDG;
using Xunit;

namespace OBDETO.UI.Tests
{
    /// <summary>
    /// The tools that 006 opens from its Tools menu and the exports: the TCC library with its
    /// curve view, the UDDG circuit editor, a journal written to Excel. Run under Xvfb.
    /// </summary>
    /// <summary>
    /// The shipped Metabase with its struct tree cache, loaded as the programs load it. The cache
    /// can be initialized once per process: when another test class already did, the Metabase is
    /// loaded without it; when this fixture did, it clears the cache again when the class is done.
    /// </summary>
    public sealed class ToolsMeta : IDisposable
    {
        public Metabase Meta { get; }
        readonly bool ownsCache;

        public ToolsMeta()
        {
            if (!PathService.IsInitialized)
                PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(ToolsMeta).Assembly.Location), "OBDETO.exe"));
            try
            {
                Meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: true);
                ownsCache = true;
            }
            catch (Exception ex) when (ex.Message.Contains("already initialized"))
            {
                Meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: false);
            }
        }

        public void Dispose()
        {
            if (ownsCache)
                StructTreeCache.Clear();
        }
    }

    [Collection("ui")]
    public class ToolsTests : IClassFixture<ToolsMeta>
    {
        readonly Metabase Meta;

        public ToolsTests(ToolsMeta f) { Meta = f.Meta; }

        /// <summary>Pumps the message loop until the condition holds (background loaders finish).</summary>
        static void PumpUntil(Func<bool> done, int timeoutMs = 20000)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        static IEnumerable<T> FindControls<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (var cc in FindControls<T>(c)) yield return cc;
            }
        }

        [Fact]
        public void TccLibrary_ViewerShowsChosenLibraryAndItsCurve()
        {
            using (var frm = frmTCCLibrary.CreateViewer(Meta, eLangs.EN, eTCCTypes.UserDefinedAnsi, TCCLibrary.KEY_ANSI_EI, null))
            {
                frm.Show();
                PumpUntil(() => frm.Library != null);

                Assert.NotNull(frm.Library);
                Assert.Equal(TCCLibrary.KEY_ANSI_EI, frm.Library.UniqueKey);

                // The curve view plots the tabulated points of the library (the series is bound to
                // them), times falling as the current rises.
                var chart = FindControls<ChartControl>(frm).First();
                var curve = chart.Series.Cast<Series>().First(s => s.DataSource is BindingSource);
                var points = ((BindingSource)curve.DataSource).List.Cast<TCCPoint>().ToList();
                Assert.True(points.Count > 10);
                Assert.True(points.First().I < points.Last().I);
                Assert.True(points.First().T > points.Last().T);
                frm.Close();
            }
        }

        [Fact]
        public void TccTeliSettings_RaisingPickupPushesLaterSectionCurrentsAboveIt()
        {
            using (var ctrl = new ctrlTCCStngs_TELI())
            {
                var edits = FindControls<MySpinEdit>(ctrl).ToDictionary(o => o.Designation);
                ctrl.NumOfSections = 3;
                edits["I1"].Value = 200;
                edits["I2"].Value = 300;
                edits["Imax"].Value = 400;

                // Ip above I1: I1, then I2, then Imax move up one step at a time above it, and the
                // asymptote of the first section is capped at the new Ip.
                edits["Ip"].Value = 250;

                Assert.Equal(251, edits["I1"].Value);
                Assert.Equal(300, edits["I2"].Value);
                Assert.Equal(400, edits["Imax"].Value);
                Assert.Equal(250, edits["Ias1"].MaxValue);

                edits["Ip"].Value = 450;
                Assert.Equal(451, edits["I1"].Value);
                Assert.Equal(452, edits["I2"].Value);
                Assert.Equal(453, edits["Imax"].Value);
            }
        }

        [Fact]
        public void UddgCircuitEditor_OpensCircuitAndGivesItBack()
        {
            var circuit = UDDGCircuit.Create();
            circuit.Elements.Add(new UDDGInSignal(0, 2, 0, 24));
            circuit.Elements.Add(new UDDGDelay(1, 100, 24));
            circuit.Elements.Add(new UDDGOutSignal(2, 300, 24));
            var cm = new CMminInfo(eDevSeries.CM15, 0);

            using (var frm = new frmUDDGCircuit(circuit, cm, "S1", null, false, Meta, eLangs.EN, false, eBuildTypes.Release))
            {
                frm.Show();
                PumpUntil(() => frm.GetResult() != null && frm.GetResult().ElementCount == 3, 5000);

                var result = frm.GetResult();
                Assert.Equal(3, result.ElementCount);
                Assert.Contains(result.Elements, o => o is UDDGDelay);
                frm.Close();
            }
        }

        /// <summary>
        /// A copy that holds no element (the editor's copy of a selection without elements)
        /// pasted into the circuit editor adds nothing.
        /// </summary>
        [Fact]
        public void UddgCircuitEditor_PastedCopyWithoutElementsAddsNothing()
        {
            var cm = new CMminInfo(eDevSeries.CM15, 0);
            using (var frm = new frmUDDGCircuit(UDDGCircuit.Create(), cm, "S1", null, false, Meta, eLangs.EN, false, eBuildTypes.Release))
            {
                frm.Show();
                var display = (OBDETO.Diagram.UI.Display)typeof(frmUDDGCircuit).GetField("display1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(frm);
                PumpUntil(() => display.Project != null && display.Diagram != null, 5000);

                var copy = frm.ShapesToXml(new OBDETO.Diagram.Shape[0]);
                Assert.Empty(frm.ShapesFromXml(copy, display.Diagram, display.Project.ShapeTypes));
                frm.Close();
            }
        }

        [Fact]
        public void JournalExport_WritesVisibleColumnsAndRowsToExcel()
        {
            var table = new DataTable();
            table.Columns.Add("Time", typeof(DateTime));
            table.Columns.Add("Event", typeof(string));
            table.Columns.Add("Hidden", typeof(int));
            table.Rows.Add(new DateTime(2024, 5, 1, 10, 0, 0), "Trip", 1);
            table.Rows.Add(new DateTime(2024, 5, 1, 10, 5, 0), "Close", 2);

            using (var form = new Form())
            {
                var grid = new GridControl { Dock = DockStyle.Fill };
                var view = new GridView(grid);
                grid.MainView = view;
                view.Columns.Add(new GridColumn { FieldName = "Time", Caption = "Time", Visible = true, VisibleIndex = 0 });
                view.Columns.Add(new GridColumn { FieldName = "Event", Caption = "Event", Visible = true, VisibleIndex = 1 });
                view.Columns.Add(new GridColumn { FieldName = "Hidden", Caption = "Hidden", Visible = false });
                grid.DataSource = table;
                form.Controls.Add(grid);
                form.Show();

                string path = Path.Combine(Path.GetTempPath(), "journal_" + Guid.NewGuid().ToString("N") + ".xlsx");
                try
                {
                    var node = new RecloserNode("R1", eDevSeries.CM15, 0);
                    new JournalExporter(node, path, table, view).Process(null);

                    var book = SpreadsheetGear.Factory.GetWorkbook(path);
                    var sheet = book.Worksheets[0];
                    Assert.Equal("R1", sheet.Name);
                    Assert.Equal("Event", sheet.Cells[0, 1].Text);
                    Assert.Equal("Close", sheet.Cells[2, 1].Text);
                    // The hidden column is not exported.
                    Assert.True(string.IsNullOrEmpty(sheet.Cells[0, 2].Text));
                }
                finally
                {
                    if (File.Exists(path)) File.Delete(path);
                }
            }
        }
    }
}
