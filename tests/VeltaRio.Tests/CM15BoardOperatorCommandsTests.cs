using System;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using OBDETO.UI.CMBoard;
using Xunit;
using T = OBDETO.Localization.T;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The CM15 board's operator commands (Control and Other tabs, lifetime counters) clicked against the CM15
    /// controller stand-in (its clock 90 minutes behind); the unit's state follows each. Run under Xvfb.
    /// </summary>
    [Collection("ui")]
    public class CM15BoardOperatorCommandsTests
    {
        [Fact] public void BoardsOperatorCommandsChangeWhatTheUnitReports() { Ui.RunInOwnDomain(typeof(CM15BoardOperatorCommandsTests), nameof(Commands)); }

        static void Click(object panel, string name)
        {
            var b = (Control)Ui.Get(panel, name);
            CM15BoardCommandsTests.MouseClick(b, new System.Drawing.Point(b.Width / 2, b.Height / 2));
        }

        static void Commands()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port, args: " -clock=-90");
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            var errors = UiDialogs.CatchErrors();
            Func<int, int, int> state = (ds, dp) => r.LastSysState.GetVal(ds, dp).AsInt;
            try
            {
                var sys = Ui.Get(board, "ctrlSysCmds1");
                var prot = Ui.Get(board, "ctrlProtCmds1");
                Assert.Equal("Closed Open | Local Remote | Group 1 Group 2 Group 3 Group 4", string.Join(" | ", new[] { "cbClose cbOpen", "cbModeLocal cbModeRemote" }.Select(p => string.Join(" ", p.Split(' ').Select(n => ((Control)Ui.Get(sys, n)).Text))))
                    + " | " + string.Join(" ", Enumerable.Range(1, 4).Select(i => ((Control)Ui.Get(prot, "cbGroup" + i)).Text)));
                UiDialogs.Shot("cm15-control");

                // the main switch opened and closed (each confirmed)
                foreach (var step in new[] { Tuple.Create("cbOpen", 0, T.MainSwitchStatus_Opened), Tuple.Create("cbClose", 1, T.MainSwitchStatus_Closed) })
                {
                    UiDialogs.WhenMessageBox(DialogResult.Yes);
                    Click(sys, step.Item1);
                    Ui.WaitFor(() => state(2002, 1) == step.Item2 && ((Control)Ui.Get(sys, "lMainSwitchStatus")).Text == step.Item3.Get(eLangs.EN), 30);
                }
                // protection group 2, then 4
                foreach (var group in new[] { 2, 4 })
                {
                    Click(prot, "cbGroup" + group);
                    Ui.WaitFor(() => Enumerable.Range(1, 4).All(g => state(2002, 12 + g) == (g == group ? 1 : 0)), 30);
                }
                // earth fault off and on again
                var ef = SettingsGridTests.Controls((Control)prot).OfType<TogglerButton>().Single(o => o.Text == "Earth fault");
                foreach (var on in new[] { 0, 1 })
                {
                    CM15BoardCommandsTests.MouseClick(ef, new System.Drawing.Point(ef.Width / 2, ef.Height / 2));
                    Ui.WaitFor(() => state(2002, 19) == on, 30);
                }
                // control mode Local (the firmware wizard no longer names remote control), then Remote
                bool next;
                var remote = Helper.Fill(T.S152.Get(eLangs.EN), "Remote control on", "Local");
                Assert.Contains(remote, FirmwareWizardChecksTests.Welcome(board, out next));
                Click(sys, "cbModeLocal");
                Ui.WaitFor(() => state(2002, 2) == 0, 30);
                Ui.Pump(1000);
                Assert.DoesNotContain(remote, FirmwareWizardChecksTests.Welcome(board, out next));
                Click(sys, "cbModeRemote");
                Ui.WaitFor(() => state(2002, 2) == 1, 30);

                // the device time synchronized: the unit's clock (90 minutes behind) reads this machine's hour
                var time = (DevExpress.XtraEditors.ButtonEdit)Ui.Get(sys, "beDeviceTime");
                var sync = SettingsGridTests.Controls(time).OfType<Button>().First(o => o.Visible);
                CM15BoardCommandsTests.MouseClick(sync, new System.Drawing.Point(sync.Width / 2, sync.Height / 2));
                Ui.WaitFor(() => state(2011, 7) == DateTime.Now.Hour && state(2011, 8) >= DateTime.Now.Minute - 1, 30);

                // a command of the Other tab
                var tabs = (DevExpress.XtraLayout.TabbedControlGroup)Ui.Get(board, "tcgCmds");
                tabs.SelectedTabPage = (DevExpress.XtraLayout.LayoutControlGroup)Ui.Get(board, "lcgCmdOther");
                Ui.Pump(500);
                UiDialogs.Shot("cm15-other");
                var erase = SettingsGridTests.Controls((Control)Ui.Get(board, "ctrlPushBtnCmds1")).OfType<DevExpress.XtraEditors.SimpleButton>().Single(o => o.Text == "Reset fault flags");
                CM15BoardCommandsTests.MouseClick(erase, new System.Drawing.Point(erase.Width / 2, erase.Height / 2));
                Ui.WaitFor(() => Ui.SessionLog(r).OfType<ConnLogCMTaskRec>().Any(o => o.CmdAlias == "ResetFaultFlags" && o.TaskState == eCMTaskState.Success), 30);

                // a lifetime counter set: Total CO's edit button, the number typed, its send button
                var life = Ui.Get(board, "ctrlLifetimeCmds1");
                var gv = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(life, "gvLifetimeCnts");
                Func<string, DevExpress.XtraEditors.Controls.ButtonPredefines?, Control> cell = (column, button) =>
                {
                    var dgv = gv.GridControl.Controls.OfType<DataGridView>().Single();
                    var col = (DevExpress.XtraGrid.Columns.GridColumn)Ui.Get(life, column);
                    var at = dgv.GetCellDisplayRectangle(dgv.Columns.Cast<DataGridViewColumn>().Single(o => o.Tag == col).Index, 0, false);
                    CM15BoardCommandsTests.MouseClick(dgv, new System.Drawing.Point(at.Left + 5, at.Top + at.Height / 2));
                    var b = button == null ? null : SettingsGridTests.Controls(gv.ActiveEditor).OfType<Button>().First(o => ((DevExpress.XtraEditors.Controls.EditorButton)o.Tag).Kind == button);
                    if (b != null) CM15BoardCommandsTests.MouseClick(b, new System.Drawing.Point(b.Width / 2, b.Height / 2));
                    return gv.ActiveEditor;
                };
                Assert.Equal("SetTotalCO", ((CmdBlockDto)gv.GetRow(0)).CmdAlias);
                cell("colCmd", DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph);
                cell("colEditValue", null);
                CM15BoardCommandsTests.TypeOver("1234", "Tab");
                UiDialogs.Shot("cm15-lifetime");
                cell("colCmd", DevExpress.XtraEditors.Controls.ButtonPredefines.Delete);
                Ui.WaitFor(() => state(2006, 28) == 1234, 30);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { CM15BoardCommandsTests.Finish(f, device); }
        }
    }
}
