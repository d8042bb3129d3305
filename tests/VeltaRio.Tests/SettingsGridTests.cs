using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.RC5.Enums;
using OBDETO.UI;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The protection settings grid of an RC5 recloser, opened from its board after Create new:
    /// values picked from a cell's list reach the settings and the cells show them as text.
    /// </summary>
    [Collection("ui")]
    public class SettingsGridTests
    {
        [Fact] public void CurveTypePickedFromTheListIsSavedAndShownByName() { Ui.RunInOwnDomain(typeof(SettingsGridTests), nameof(CurveType)); }
        [Fact] public void LibraryCurveIsDrawnInTheCurveViewAndAParameterChangedInItsPanelIsKept() { Ui.RunInOwnDomain(typeof(SettingsGridTests), nameof(LibraryCurve)); }
        [Fact] public void OnOffAndTimeSpanChosenInTheGridAreShownAsText() { Ui.RunInOwnDomain(typeof(SettingsGridTests), nameof(OnOffAndTimeSpan)); }

        /// <summary>frmMain on the board of an RC5 recloser whose default settings were made with Create new.</summary>
        internal static frmMain WithDefaults(out RecloserNode r, out object board)
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            db.Nodes.Add(db.NewRecloser(new RecloserNode("RC5", eDevSeries.RC5, (int)eRC5RecloserType.Radial) { DeviceId = "1" }, feeder));
            db.Save();
            var f = Ui.StartMain(dir);
            r = ((FeederTree)Ui.Get(f, "Tree")).GetReclosers().Single();
            var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
            tl.FocusedNode = tl.FindNodeByKeyID(r.vId);
            board = Ui.Get(f, "ctrlRC5Board1");
            RC5BoardTests.CreateDefault(board);
            return f;
        }

        static void CurveType()
        {
            RecloserNode r; object board;
            var f = WithDefaults(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                // Group 1's curve type: "IEC library" picked from the cell's list, then Save.
                var grid = OpenProt(board, r, "Overcurrent 1");
                var cell = Cell(grid, ".Group1.OC1.TCCType");
                Pick(grid, cell, "IEC library");
                UiDialogs.Shot("curve-type-picked");
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Ui.WhenOpen<dlgSaveSettings>(d => d.DialogResult = DialogResult.Yes);
                ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiSave")).PerformClick();
                ((ISettingsEditorForm)grid.FindForm()).ForceClose();

                // Reopened, the cell holds the value and shows its name.
                grid = OpenProt(board, r, "Overcurrent 1");
                cell = Cell(grid, ".Group1.OC1.TCCType");
                Assert.Equal(1004, Convert.ToInt32(cell.Value));
                UiDialogs.Shot("curve-type-reopened");
                AssertShown(grid, cell, "IEC library");
                ((ISettingsEditorForm)grid.FindForm()).ForceClose();
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Ui.Close(f); }
        }

        /// <summary>
        /// Group 1's curve type "IEC library" picked in the grid (its library set through the table as the grid
        /// sets it when the type brings none): the curve view opened from the curve cell draws the library curve
        /// from its Library block and redraws it for a time multiplier changed in its panel, which Save keeps.
        /// </summary>
        static void LibraryCurve()
        {
            RecloserNode r; object board;
            var f = WithDefaults(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var grid = OpenProt(board, r, "Overcurrent 1");
                var dt = (IDT)Ui.Get(grid, "DT");
                Pick(grid, Cell(grid, ".Group1.OC1.TCCType"), "IEC library");
                var lib = Cell(grid, ".Group1.OC1.Library.TCCLibrary");
                if (lib.ValueIsNull)
                    dt.SetUserVal(lib, OBDETO.Data.TCC.TCCLibraryManager.Cached.Values.First(o => o is OBDETO.Data.TCC.TCCLibraryIEC).UniqueKey);
                System.Collections.Generic.List<double> before = null, after = null;
                Ui.WhenOpen<OBDETO.UI.TCC.frmTCC>(v =>
                {
                    Ui.WaitFor(() => v.Rows != null, 30);
                    Ui.Pump(300);
                    var row = v.Rows.First(o => o.GroupNo == 1);
                    var series = ((DevExpress.XtraCharts.ChartControl)Ui.Get(v, "chartControl1")).Series;
                    Func<System.Collections.Generic.List<double>> times = () => series[row.ChartSeriesName].Points.Cast<DevExpress.XtraCharts.SeriesPoint>().Select(o => o.Values[0]).ToList();
                    before = times();
                    ((MySpinEdit)Ui.Get(Ui.Get(v, "ctrlTCCStngs_Library1"), "mseTm")).Value = 2;
                    Ui.Pump(300);
                    after = times();
                    UiDialogs.Shot("rc5-library");
                    Ui.Invoke(v, "bOK_Click", null, EventArgs.Empty);
                });
                Ui.Invoke(grid, "OnButtonEditButtonClick", lib, null);
                Assert.NotEmpty(before);
                Assert.NotEqual(before, after);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Ui.WhenOpen<dlgSaveSettings>(d => d.DialogResult = DialogResult.Yes);
                ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiSave")).PerformClick();
                ((ISettingsEditorForm)grid.FindForm()).ForceClose();

                grid = OpenProt(board, r, "Overcurrent 1");
                Assert.Equal(2, Convert.ToDouble(Cell(grid, ".Group1.OC1.Library.Tm").Value), 3);
                ((ISettingsEditorForm)grid.FindForm()).ForceClose();
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Ui.Close(f); }
        }

        /// <summary>
        /// Group 1's mode set to Off from its list and its delay typed in; the cells show both as text.
        /// Its Enabled check box opens checked and a click clears it.
        /// </summary>
        static void OnOffAndTimeSpan()
        {
            RecloserNode r; object board;
            var f = WithDefaults(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var grid = OpenProt(board, r, "General");
                var mode = Cell(grid, ".Group1.Gen.Mode");
                var delay = Cell(grid, ".Group1.Gen.Delay");
                Pick(grid, mode, "Off");
                Type(grid, delay, "00:00:05");
                UiDialogs.Shot("onoff-timespan");
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.Equal(0, Convert.ToInt32(mode.Value));
                Assert.Equal("00:00:05", Convert.ToString(delay.Value));
                AssertShown(grid, mode, "Off");
                AssertShown(grid, delay, "00:00:05");

                // Group 1's Enabled (1) opens as a checked box, and a click in it clears the value.
                var enabled = Cell(grid, ".Group1.Gen.Enabled");
                var view = (GridView)Ui.Get(grid, "GView");
                var before = Drawn(view, Row(view, enabled), enabled.ColumnName, null);
                var box = Controls(OpenEditor(grid, enabled)).OfType<CheckBox>().Single();
                Assert.True(box.Checked);
                Ui.Invoke(box, "OnClick", EventArgs.Empty);
                view.CloseEditor();
                Ui.Pump(300);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.Equal(0, Convert.ToInt32(enabled.Value));
                Assert.NotEqual(before, Drawn(view, Row(view, enabled), enabled.ColumnName, null));
                ((ISettingsEditorForm)grid.FindForm()).ForceClose();
            }
            finally { Ui.Close(f); }
        }

        /// <summary>The settings editor of wko opened with the board's link, on the block named block.</summary>
        internal static OBDETO.UI.Base.ctrlBandGridSettingsEditor OpenProt(object board, RecloserNode r, string block)
        {
            Ui.Invoke(board, "ctrlLinks_OnShowDataViewer", new OnShowDataViewerEventArgs(eWellknownObjects.ProtStngs, r));
            Ui.Pump(500);
            var frm = (Form)Application.OpenForms.OfType<ISettingsEditorForm>().Single();
            var grid = Controls(frm).OfType<OBDETO.UI.Base.ctrlBandGridSettingsEditor>().Single(o => o.GetType().Name == "ctrlProtEditor");
            ShowBlock(grid, block);
            return grid;
        }

        /// <summary>Picks the block named block (under the block named under, if given) in the editor's block tree.</summary>
        internal static void ShowBlock(OBDETO.UI.Base.ctrlBandGridSettingsEditor grid, string block, string under = null)
        {
            var blocks = (DevExpress.XtraTreeList.TreeList)Ui.Get(grid, "tlBlocks");
            DevExpress.XtraTreeList.Nodes.TreeListNode node = null;
            blocks.NodesIterator.DoOperation(n => { if (node == null && n.GetDisplayText(0) == block && (under == null || n.ParentNode.GetDisplayText(0) == under)) node = n; });
            blocks.FocusedNode = node;
            Ui.Pump(300);
        }

        internal static System.Collections.Generic.IEnumerable<Control> Controls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var x in Controls(c)) yield return x;
            }
        }

        internal static vEditCell Cell(OBDETO.UI.Base.ctrlBandGridSettingsEditor grid, string path)
        {
            var dt = (IDT)Ui.Get(grid, "DT");
            return dt.GetCMCells(dt.CMs[0].Id).OfType<vEditCell>().Single(c => c.Node.FullPath.EndsWith(path));
        }

        internal static int Row(GridView view, vEditCell cell)
        {
            return Enumerable.Range(0, view.RowCount).First(h => (int)view.GetDataRow(h)["RowId"] == cell.RowId);
        }

        /// <summary>Opens the cell's editor and picks the item named text from its list, as a click in the drop-down does;
        /// gives the names the list offered.</summary>
        internal static string[] Pick(OBDETO.UI.Base.ctrlBandGridSettingsEditor grid, vEditCell cell, string text)
        {
            var list = Controls(OpenEditor(grid, cell)).OfType<ComboBox>().Single();
            var offered = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
            list.SelectedIndex = list.FindStringExact(text);
            ((GridView)Ui.Get(grid, "GView")).CloseEditor();
            Ui.Pump(300);
            return offered;
        }

        /// <summary>Types text into the cell on the keyboard (xdotool): a click in the cell opens its editor, its text is
        /// selected and typed over, and Enter leaves it.</summary>
        internal static void Type(OBDETO.UI.Base.ctrlBandGridSettingsEditor grid, vEditCell cell, string text)
        {
            ClickCell(grid, cell);
            CM15BoardCommandsTests.TypeOver(text, "Return");
        }

        /// <summary>A real click in the cell (scrolled into view) opens its in-place editor.</summary>
        internal static Control ClickCell(OBDETO.UI.Base.ctrlBandGridSettingsEditor grid, vEditCell cell)
        {
            var view = (GridView)Ui.Get(grid, "GView");
            view.FocusedRowHandle = Row(view, cell);
            view.FocusedColumn = view.Columns[cell.ColumnName];
            var dgv = view.GridControl.Controls.OfType<DataGridView>().Single();
            var at = dgv.GetCellDisplayRectangle(dgv.Columns.Cast<DataGridViewColumn>().Single(o => o.Tag == view.Columns[cell.ColumnName]).Index, Row(view, cell), false);
            CM15BoardCommandsTests.MouseClick(dgv, new Point(at.Left + 10, at.Top + at.Height / 2));
            return view.ActiveEditor;
        }

        /// <summary>Focuses the cell in the grid and opens its in-place editor.</summary>
        internal static Control OpenEditor(OBDETO.UI.Base.ctrlBandGridSettingsEditor grid, vEditCell cell)
        {
            var view = (GridView)Ui.Get(grid, "GView");
            view.FocusedRowHandle = Row(view, cell);
            view.FocusedColumn = view.Columns[cell.ColumnName];
            view.ShowEditor();
            return view.ActiveEditor;
        }

        /// <summary>
        /// The cell as the grid draws it is the cell drawn with text as its display text, and not the
        /// cell drawn with none (the grid draws the display text its handler gives).
        /// </summary>
        internal static void AssertShown(OBDETO.UI.Base.ctrlBandGridSettingsEditor grid, vEditCell cell, string text)
        {
            var view = (GridView)Ui.Get(grid, "GView");
            int row = Row(view, cell);
            var drawn = Drawn(view, row, cell.ColumnName, null);
            Assert.Equal(drawn, Drawn(view, row, cell.ColumnName, text));
            Assert.NotEqual(drawn, Drawn(view, row, cell.ColumnName, ""));
        }

        /// <summary>The pixels of the cell as the grid paints it, its display text set to text after the program's own handler when text is given.</summary>
        static string Drawn(GridView view, int row, string field, string text)
        {
            RowCellCustomDrawEventHandler h = (s, e) => { if (text != null && e.RowHandle == row && e.Column.FieldName == field) e.DisplayText = text; };
            view.CustomDrawCell += h;
            try
            {
                var dgv = view.GridControl.Controls.OfType<DataGridView>().Single();
                var c = dgv.Columns.Cast<DataGridViewColumn>().Single(o => o.Tag == view.Columns[field]);
                var r = dgv.GetCellDisplayRectangle(c.Index, row, false);
                using (var all = new Bitmap(dgv.Width, dgv.Height))
                {
                    dgv.DrawToBitmap(all, new Rectangle(Point.Empty, dgv.Size));
                    using (var one = all.Clone(r, all.PixelFormat))
                    using (var ms = new MemoryStream())
                    {
                        one.Save(ms, ImageFormat.Png);
                        return Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
            finally { view.CustomDrawCell -= h; }
        }
    }
}
