using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.UI.SysState;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The CM15 board learns the unit's clock (SS_Time), and the CM15 status monitor's main state
    /// fields read where a CM15 reports them. Against the CM15 controller stand-in, run under Xvfb.
    /// </summary>
    [Collection("ui")]
    public class CM15ClockAndMonitorTests
    {
        [Fact] public void BoardWarnsOfTheUnitsClockFarOffUntilItIsSynchronized() { Ui.RunInOwnDomain(typeof(CM15ClockAndMonitorTests), nameof(Time)); }
        [Fact] public void MonitorCustomizedWithEveryFieldOfferedShowsTheUnitsValues() { Ui.RunInOwnDomain(typeof(CM15ClockAndMonitorTests), nameof(Monitor)); }

        static void Time()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port, args: " -clock=-2000");
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var sys = Ui.Get(board, "ctrlSysCmds1");
                var fix = (LinkLabel)Ui.Get(sys, "llFixTime");
                var time = (ButtonEdit)Ui.Get(sys, "beDeviceTime");
                Ui.WaitFor(() => fix.Visible && time.ForeColor == Color.Red, 30);
                UiDialogs.Shot("cm15-time-off");
                var sync = SettingsGridTests.Controls(time).OfType<Button>().First(o => o.Visible);
                CM15BoardCommandsTests.MouseClick(sync, new Point(sync.Width / 2, sync.Height / 2));
                Ui.WaitFor(() => !fix.Visible && time.ForeColor == Color.Black, 30);
                UiDialogs.Shot("cm15-time-synced");
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { CM15BoardCommandsTests.Finish(f, device); }
        }

        static void Monitor()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                Ui.Invoke(board, "bStatusMonitor_Click", null, null);
                Ui.Pump(1000);
                var mon = Application.OpenForms.OfType<frmStatusMonitor>().Single();
                Ui.WhenOpen<frmSysStateNodesSelector>(dlg =>
                {
                    var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(dlg, "tlNodes");
                    tl.ExpandAll();
                    // every field offered ticked: Recloser position, Phase A current and the rest a CM15 reports
                    tl.NodesIterator.DoOperation(n => { if (!n.HasChildren) ((TreeNode)Ui.Get(n, "ViewNode")).Checked = true; });
                    UiDialogs.Shot("customize");
                    Ui.WhenOpen<OBDETO.UI.dlgRename>(d => ((SimpleButton)d.Controls.Find("bOK", true).Single()).PerformClick());
                    ((SimpleButton)Ui.Get(dlg, "bOK")).PerformClick();
                });
                ((BarItem)Ui.Get(mon, "bbiCustomize")).PerformClick();
                Ui.Pump(1000);
                var dt = (IDT)Ui.Get(Ui.Get(mon, "ctrlSysStatePreset"), "DT");
                var cells = dt.GetCMCells(dt.CMs.Single().Id).OfType<vEditCell>().ToDictionary(o => o.Node.FullPath);
                Assert.All(cells.Values, o => Assert.False(o.ValueIsNull, o.Node + " shows no value"));
                Assert.Equal(r.LastSysState.GetVal(2002, 1).AsInt, Convert.ToInt32(cells["SysState_CM15.Main.Position"].Value));
                Assert.Equal(r.LastSysState.GetVal(2010, 1).AsInt, Convert.ToInt32(cells["SysState_CM15.Main.Ia"].Value));
                UiDialogs.Shot("monitor");
                mon.Close();
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { CM15BoardCommandsTests.Finish(f, device); File.Delete(PathService.UserSSPresetsLibraryPath); }
        }
    }
}
