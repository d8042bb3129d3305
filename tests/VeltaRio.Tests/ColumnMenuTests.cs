using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>The protection editor's column menus open on a connected RC5: group 1's column copied into group 2 through them is uploaded and read back; the band's menu comes too.</summary>
    [Collection("ui")]
    public class ColumnMenuTests
    {
        [Fact] public void Group1ColumnCopiedIntoGroup2ThroughTheColumnMenusIsUploadedAndReadBack() { RC5BoardTests.Run(nameof(ColumnMenu), typeof(ColumnMenuTests)); }
        [Fact] public void BandMenuOfAFeedersEditorHidesARecloser() { Ui.RunInOwnDomain(typeof(ColumnMenuTests), nameof(Hide)); }

        /// <summary>The open menu (a drop-down shown by the grid) holding an item with the caption.</summary>
        internal static ToolStripItem MenuItem(string caption)
        {
            var hwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
            var windows = (IDictionary)hwnd.GetField("windows", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            object[] all;
            lock (windows) all = windows.Values.Cast<object>().ToArray();
            return all.Select(h => Control.FromHandle((IntPtr)hwnd.GetProperty("Handle").GetValue(h))).OfType<ToolStripDropDown>().Where(o => o.Visible)
                .SelectMany(o => o.Items.Cast<ToolStripItem>()).FirstOrDefault(o => o.Text.Trim().StartsWith(caption));
        }

        internal static void Click(ToolStripItem item)
        {
            CM15BoardCommandsTests.MouseClick(item.Owner, new Point(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2));
        }

        /// <summary>A right click on the header with a line starting with text, y above its bottom (its lower line: the column's, its upper line: its band's).</summary>
        static void HeaderMenu(DataGridView dgv, string text, int y)
        {
            var col = dgv.Columns.Cast<DataGridViewColumn>().First(o => o.Visible && o.HeaderText.Split('\n').Any(l => l.StartsWith(text)));
            var r = dgv.GetCellDisplayRectangle(col.Index, -1, false);
            var at = dgv.PointToScreen(new Point(r.X + r.Width / 2, r.Bottom - y));
            CM15BoardCommandsTests.XDoTool("mousemove " + at.X + " " + at.Y + " mousedown 3 sleep 0.1 mouseup 3");
        }

        static void ColumnMenu()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            ThreadExceptionEventHandler thrown = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += thrown;
            try
            {
                RC5BoardTests.CreateDefault(board);
                var grid = SettingsGridTests.OpenProt(board, r, "General");
                var dgv = ((BandedGridView)Ui.Get(grid, "GView")).GridControl.InnerGrid;
                var mode1 = SettingsGridTests.Cell(grid, ".Group1.Gen.Mode");
                var mode2 = SettingsGridTests.Cell(grid, ".Group2.Gen.Mode");
                SettingsGridTests.Pick(grid, mode1, "Off");
                Assert.Equal(1, Convert.ToInt32(mode2.Value));

                // Group 1's column menu: Copy, the block; group 2's: Paste
                HeaderMenu(dgv, "Group 1", 6);
                UiDialogs.Shot("column-menu");
                Click(MenuItem("Copy"));
                Click(MenuItem("«General»"));
                HeaderMenu(dgv, "Group 2", 6);
                Click(MenuItem("Paste"));
                UiDialogs.Shot("column-pasted");
                Assert.Equal(0, Convert.ToInt32(mode2.Value));

                // saved; the band's menu (its caption over group 1's column) writes the settings to the unit, which reads them back
                Ui.WhenOpen<OBDETO.UI.dlgSaveSettings>(d => d.DialogResult = DialogResult.Yes);
                ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiSave")).PerformClick();
                CM15BoardCommandsTests.UploadAll(() =>
                {
                    HeaderMenu(dgv, "Group 1", dgv.ColumnHeadersHeight - 6);
                    UiDialogs.Shot("band-menu");
                    var write = MenuItem("Write settings");
                    if (write == null) CM15BoardCommandsTests.XDoTool("key Escape");
                    Assert.NotNull(write);
                    Click(write);
                }, r, eWellknownObjects.ProtStngs);
                Assert.Equal(0, r.LoadSettings(eCMSettingsKinds.LastRead, eWellknownObjects.ProtStngs).GetVal(mode2.Node, null).AsInt);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose();
            }
            finally { Application.ThreadException -= thrown; RC5BoardTests.Finish(f, r, board); }
        }

        /// <summary>A feeder's protection editor shows its two reclosers side by side; the band menu of the second hides its columns.</summary>
        static void Hide()
        {
            var dir = System.IO.Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            foreach (var name in new[] { "R1", "R2" })
                db.Nodes.Add(db.NewRecloser(new RecloserNode(name, eDevSeries.RC5, (int)OBDETO.RC5.Enums.eRC5RecloserType.Radial) { DeviceId = name }, feeder));
            db.Save();
            var f = Ui.StartMain(dir);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
                foreach (var r in ((FeederTree)Ui.Get(f, "Tree")).GetReclosers())
                {
                    tl.FocusedNode = tl.FindNodeByKeyID(r.vId);
                    RC5BoardTests.CreateDefault(Ui.Get(f, "ctrlRC5Board1"));
                }
                tl.FocusedNode = tl.FindNodeByKeyID(feeder.vId);
                Ui.Pump(300);
                var link = ((Control[])Ui.Get(Ui.Get(f, "ctrlFeederBoard1"), "llViewers"))[1]; // protection settings
                CM15BoardCommandsTests.MouseClick(link, new Point(5, link.Height / 2));
                Ui.Pump(500);
                var frm = (Form)Application.OpenForms.OfType<OBDETO.UI.ISettingsEditorForm>().Single();
                var grid = SettingsGridTests.Controls(frm).OfType<OBDETO.UI.Base.ctrlBandGridSettingsEditor>().Single(o => o.GetType().Name == "ctrlProtEditor");
                SettingsGridTests.ShowBlock(grid, "General");
                var dgv = ((BandedGridView)Ui.Get(grid, "GView")).GridControl.InnerGrid;
                Func<string, bool> shown = band => dgv.Columns.Cast<DataGridViewColumn>().Any(o => o.Visible && o.HeaderText.StartsWith(band + "\n"));
                Assert.True(shown("R1") && shown("R2"));
                HeaderMenu(dgv, "R2", dgv.ColumnHeadersHeight - 6);
                UiDialogs.Shot("band-menu-hide");
                var hide = MenuItem("Hide");
                if (hide == null) CM15BoardCommandsTests.XDoTool("key Escape");
                Assert.NotNull(hide);
                Click(hide);
                UiDialogs.Shot("feeder-band-hidden");
                Assert.True(shown("R1") && !shown("R2"));
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                ((OBDETO.UI.ISettingsEditorForm)frm).ForceClose();
            }
            finally { Ui.Close(f); }
        }
    }
}
