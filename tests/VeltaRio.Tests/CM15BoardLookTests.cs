using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>The CM15 board's lifetime counters, main switch buttons and settings editor against the CM15 controller stand-in. Run under Xvfb.</summary>
    [Collection("ui")]
    public class CM15BoardLookTests
    {
        [Fact] public void ALifetimeCounterTakesDigitsOnlyAndAnEmptiedValueIsNotSent() { Ui.RunInOwnDomain(typeof(CM15BoardLookTests), nameof(Lifetime)); }
        [Fact] public void MainSwitchColoursHeadersAHiddenBandAndAHistoryTick() { Ui.RunInOwnDomain(typeof(CM15BoardLookTests), nameof(Look)); }

        static void Click(Control c) { CM15BoardCommandsTests.MouseClick(c, new Point(c.Width / 2, c.Height / 2)); }

        static void Lifetime()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            var errors = UiDialogs.CatchErrors();
            ThreadExceptionEventHandler thrown = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += thrown;
            try
            {
                var life = Ui.Get(board, "ctrlLifetimeCmds1");
                var gv = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(life, "gvLifetimeCnts");
                var dgv = gv.GridControl.InnerGrid;
                Func<OBDETO.AllDevices.LifetimeCmdBlock> block = () => (OBDETO.AllDevices.LifetimeCmdBlock)gv.GetRow(0);
                // a click in the row's cell of the column, then one on the editor's button of the kind given
                Action<string, DevExpress.XtraEditors.Controls.ButtonPredefines?> cell = (column, button) =>
                {
                    var at = dgv.GetCellDisplayRectangle(dgv.Columns.Cast<DataGridViewColumn>().Single(o => o.Tag == Ui.Get(life, column)).Index, 0, false);
                    CM15BoardCommandsTests.MouseClick(dgv, new Point(at.Left + 5, at.Top + at.Height / 2));
                    if (button != null) Click(SettingsGridTests.Controls(gv.ActiveEditor).OfType<Button>().First(o => ((DevExpress.XtraEditors.Controls.EditorButton)o.Tag).Kind == button));
                };
                Func<int> total = () => r.LastSysState.GetVal(2006, 28).AsInt;
                Assert.Equal("SetTotalCO", block().CmdAlias);
                cell("colCmd", DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph);
                cell("colEditValue", null);
                CM15BoardCommandsTests.TypeOver("12x34", "Tab");
                UiDialogs.Shot("lifetime-typed");
                cell("colCmd", DevExpress.XtraEditors.Controls.ButtonPredefines.Delete);
                Ui.WaitFor(() => total() == 1234, 30);

                // emptied, then the edit's cancel: no value posted, nothing sent
                var sent = CM15BoardCommandsTests.SessionLogTasks(r).Length;
                cell("colCmd", DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph);
                cell("colEditValue", null);
                CM15BoardCommandsTests.XDoTool("key End shift+Home BackSpace Tab");
                UiDialogs.Shot("lifetime-emptied");
                int? posted = 0;
                gv.CellValueChanged += (s, e) => posted = block().EditorValue;
                cell("colCmd", DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
                Ui.Pump(2000);
                Assert.Null(posted);
                Assert.Equal(sent, CM15BoardCommandsTests.SessionLogTasks(r).Length);
                Assert.Equal(1234, total());
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Application.ThreadException -= thrown; CM15BoardCommandsTests.Finish(f, device); }
        }

        static void Look()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            var errors = UiDialogs.CatchErrors();
            ThreadExceptionEventHandler thrown = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += thrown;
            try
            {
                // the main switch opened: the Open button tinted, the Close button in its default colour
                var sys = Ui.Get(board, "ctrlSysCmds1");
                var close = (Control)Ui.Get(sys, "cbClose");
                var open = (Control)Ui.Get(sys, "cbOpen");
                Assert.Equal(Color.FromArgb(255, 192, 192).ToArgb(), close.BackColor.ToArgb());
                UiDialogs.WhenMessageBox(DialogResult.Yes);
                Click(open);
                Ui.WaitFor(() => r.LastSysState.GetVal(2002, 1).AsInt == 0, 30);
                Ui.Pump(500);
                UiDialogs.Shot("main-switch-open");
                Assert.Equal(Color.FromArgb(192, 255, 192).ToArgb(), open.BackColor.ToArgb());
                Assert.Equal(SystemColors.Control.ToArgb(), close.BackColor.ToArgb());

                // protection read twice (two history entries), opened in its editor on a library curve block
                var panel = (Control)Ui.Get(board, "ctrlSettingsCmds1");
                foreach (var row in new[] { eWellknownObjects.SysStngs, eWellknownObjects.ProtStngs, eWellknownObjects.ProtStngs })
                {
                    var before = CM15BoardCommandsTests.SessionLogTasks(r).Length;
                    Thread.Sleep(1100);
                    CM15BoardCommandsTests.Click(panel, "bRead" + row);
                    Ui.WaitFor(() => CM15BoardCommandsTests.SessionLogTasks(r).Skip(before).Any(o => o.Wko == row && o.TaskType == eCMTaskTypes.ReadSettings && o.TaskState == eCMTaskState.Success), 60);
                }
                Ui.Pump(500);
                var link = panel.Controls.Find("hl" + eWellknownObjects.ProtStngs, true).Single();
                CM15BoardCommandsTests.MouseClick(link, new Point(5, link.Height / 2));
                Ui.Pump(500);
                var grid = SettingsGridTests.Controls((Form)Application.OpenForms.OfType<OBDETO.UI.ISettingsEditorForm>().Single()).OfType<OBDETO.UI.Base.ctrlBandGridSettingsEditor>().Single(o => o.GetType().Name == "ctrlProtEditor");
                Ui.WaitFor(() => !((System.ComponentModel.BackgroundWorker)Ui.Get(grid, "worker")).IsBusy, 30);
                SettingsGridTests.ShowBlock(grid, "Curve library");
                var dgv = ((BandedGridView)Ui.Get(grid, "GView")).GridControl.InnerGrid;
                // the first unit column narrowed to 75 px by a drag of its header's right border
                var head = dgv.GetCellDisplayRectangle(dgv.Columns.Cast<DataGridViewColumn>().First(o => o.HeaderText.EndsWith("\nGroup 1, Side 1")).Index, -1, false);
                var edge = dgv.PointToScreen(new Point(head.Right - 1, head.Top + 10));
                CM15BoardCommandsTests.XDoTool("mousemove " + edge.X + " " + edge.Y + " mousedown 1 sleep 0.2 mousemove " + (edge.X - 12) + " " + edge.Y + " sleep 0.2 mousemove " + (edge.X - 25) + " " + edge.Y + " sleep 0.2 mouseup 1");
                UiDialogs.Shot("prot-headers");
                var font = dgv.ColumnHeadersDefaultCellStyle.Font ?? dgv.Font;
                foreach (var c in dgv.Columns.Cast<DataGridViewColumn>().Where(o => o.Visible))
                    Assert.True(TextRenderer.MeasureText(c.HeaderText, font, new Size(c.Width - 6, 0), TextFormatFlags.WordBreak).Height <= dgv.ColumnHeadersHeight - 4, c.HeaderText);

                // History: the entry ticked by a click in its Selected cell, OK
                Ui.WhenOpen<OBDETO.UI.Base.dlgHistory>(d =>
                {
                    var items = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(d, "gvItems");
                    Ui.WaitFor(() => items.RowCount > 0, 30);
                    var hg = items.GridControl.InnerGrid;
                    var at = hg.GetCellDisplayRectangle(hg.Columns.Cast<DataGridViewColumn>().Single(o => o.Tag == Ui.Get(d, "colChecked")).Index, 0, false);
                    Assert.IsType<DataGridViewCheckBoxColumn>(hg.Columns[0]);
                    CM15BoardCommandsTests.MouseClick(hg, new Point(at.Left + at.Width / 2, at.Top + at.Height / 2));
                    UiDialogs.Shot("history-ticked");
                    Assert.True((bool)items.GetRowCellValue(0, "Checked"));
                    Click((Control)Ui.Get(d, "bOK"));
                });
                ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiHistory")).PerformClick();
                Ui.Pump(500);

                // the grid scrolled right to the History band, whose Hide hides it
                var band = dgv.Columns.Cast<DataGridViewColumn>().Last(o => o.HeaderText.Contains("\n")).HeaderText.Split('\n')[0];
                var bar = dgv.Controls.OfType<HScrollBar>().Single();
                while (bar.Value < bar.Maximum - bar.LargeChange + 1) CM15BoardCommandsTests.MouseClick(bar, new Point(bar.Width - 200, bar.Height / 2)); // the track right of the thumb
                UiDialogs.Shot("scrolled");
                HeaderMenu(dgv, band);
                Ui.Pump(500);
                UiDialogs.Shot("cm15-history-band-hidden");
                Assert.DoesNotContain(dgv.Columns.Cast<DataGridViewColumn>(), o => o.Visible && o.HeaderText.StartsWith(band + "\n"));
                using (var b = new Bitmap(dgv.Width, dgv.Height)) dgv.DrawToBitmap(b, new Rectangle(Point.Empty, dgv.Size));
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose();
            }
            finally { Application.ThreadException -= thrown; CM15BoardCommandsTests.Finish(f, device); }
        }

        /// <summary>The band's menu (a right click on its caption) and its Hide.</summary>
        static void HeaderMenu(DataGridView dgv, string band)
        {
            var col = dgv.Columns.Cast<DataGridViewColumn>().First(o => o.Visible && o.HeaderText.StartsWith(band + "\n"));
            var r = dgv.GetCellDisplayRectangle(col.Index, -1, false);
            var at = dgv.PointToScreen(new Point(r.X + r.Width / 2, r.Top + 6));
            CM15BoardCommandsTests.XDoTool("mousemove " + at.X + " " + at.Y + " mousedown 3 sleep 0.1 mouseup 3");
            var hide = ColumnMenuTests.MenuItem("Hide");
            Assert.NotNull(hide);
            ColumnMenuTests.Click(hide);
        }
    }
}
