using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The CM15 recloser board of frmMain against the CM15 controller stand-in on 127.0.0.1.
    /// Run under Xvfb and `flock /tmp/rc5.lock`.
    /// </summary>
    [Collection("ui")]
    public class CM15BoardTests
    {
        const string Serial = "CM15-006-01";

        [Fact]
        public void ConnectsReadsStateAndShowsMonitorHardwareInfoAndHistory() { Ui.RunInOwnDomain(typeof(CM15BoardTests), nameof(Connect)); }

        internal static Process StartStandIn(out int port, eCM15RecloserType type = eCM15RecloserType.RLE6, string args = "")
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(CM15BoardTests).Assembly.Location), "..", "..", "..", "..", "stubs", "CM15Controller", "bin", "Debug", "CM15Controller.exe"));
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" -port=" + port + " -serial=" + Serial + " -password=4321 -type=" + type + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            });
            var first = p.StandardOutput.ReadLineAsync();
            Assert.True(first.Wait(TimeSpan.FromSeconds(20)), "stand-in did not start");
            Assert.Contains("listening", first.Result ?? "");
            p.StandardOutput.ReadToEndAsync();
            return p;
        }

        /// <summary>frmMain showing the board of a CM15 recloser (of the stand-in's type) connected with its Connect button on the given link.</summary>
        internal static frmMain Connected(int port, eCMConnectionTypes link, out RecloserNode r, out object board, eCM15RecloserType type = eCM15RecloserType.RLE6)
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            var rec = db.NewRecloser(new RecloserNode("R1", eDevSeries.CM15, (int)type) { DeviceId = Serial }, feeder);
            db.Nodes.Add(rec);
            rec.LastConnectionCfg = new CMConnectionCfg { ConnectionType = link, IPAddress = "127.0.0.1:" + port, UsePassword = true, Password = "4321", TimeoutSec = 10 };
            db.Save();

            var f = Ui.StartMain(dir);
            r = ((FeederTree)Ui.Get(f, "Tree")).GetReclosers().Single();
            var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
            tl.FocusedNode = tl.FindNodeByKeyID(r.vId);
            board = Ui.Get(f, "ctrlCM15Board1");
            Ui.Invoke(Ui.Get(board, "ctrlConnect1"), "bConnect_Click", null, EventArgs.Empty);
            var rr = r;
            Ui.WaitFor(() => rr.Online && rr.HwInfos != null && rr.LastSysState != null, 60);
            Ui.Pump(500);
            return f;
        }

        /// <summary>
        /// The threads of the CM15 links (010 LocalSession) of frmMain's recloser sessions, read before they are closed: a
        /// closed link's thread may still be ending (aborted by the closer), which Mono cannot have while its AppDomain is being unloaded.
        /// </summary>
        internal static Thread[] LinkThreads(frmMain f)
        {
            var mgr = (CMSessionManager)Ui.Get(f, "SessMgr");
            return ((FeederTree)Ui.Get(f, "Tree")).GetReclosers().Select(o => mgr.GetSession(o.vId) as OBDETO.AllDevices.CM15.CM15Session)
                .Select(s => s == null ? null : Ui.Get(s, "_connector")).Select(c => c == null ? null : Ui.Get(c, "_session"))
                .Select(l => l == null ? null : (Thread)Ui.Get(l, "_thread")).Where(t => t != null).ToArray();
        }

        /// <summary>Waits for the threads of closed CM15 links to end, so that none is ending when the test's AppDomain is unloaded.</summary>
        internal static void Join(Thread[] links)
        {
            foreach (var t in links)
                Assert.True(t.Join(TimeSpan.FromSeconds(30)), "a closed CM15 link's thread did not end");
        }

        /// <summary>The board's Connect button lies inside the visible client area of every control holding it, so the mouse reaches it.</summary>
        internal static void AssertConnectReachable(object board)
        {
            var b = (Control)Ui.Get(Ui.Get(board, "ctrlConnect1"), "bConnect");
            Assert.True(b.Visible);
            for (var c = b.Parent; c != null; c = c.Parent)
                Assert.True(c.ClientRectangle.Contains(c.RectangleToClient(b.RectangleToScreen(b.ClientRectangle))), c.Name + " hides bConnect");
        }

        static void Connect()
        {
            int port;
            using (var device = StartStandIn(out port))
            {
                var errors = UiDialogs.CatchErrors();
                RecloserNode r; object board;
                var f = Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
                try
                {
                    Assert.Same(Ui.Get(f, "pageCM15Recloser"), ((DevExpress.XtraTab.XtraTabControl)Ui.Get(f, "xtraTabControl1")).SelectedTabPage);
                    var connect = Ui.Get(board, "ctrlConnect1");
                    Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                    UiDialogs.Shot("cm15-connected");
                    AssertConnectReachable(board);

                    // The state the session reads shows in the status monitor.
                    Ui.Invoke(board, "bStatusMonitor_Click", null, EventArgs.Empty);
                    Ui.Pump(1000);
                    Assert.Single(Application.OpenForms.OfType<OBDETO.UI.SysState.frmStatusMonitor>());
                    UiDialogs.Shot("cm15-status-monitor");
                    Application.OpenForms.OfType<OBDETO.UI.SysState.frmStatusMonitor>().Single().Close();

                    // Hardware info: the versions read at connect.
                    Form hw = null;
                    Ui.WhenOpen<VeltaRio.Forms.frmHwVerInfo>(d => { hw = d; UiDialogs.Shot("cm15-hwinfo"); d.Close(); });
                    Ui.Invoke(board, "bViewHwInfo_Click", null, EventArgs.Empty);
                    Assert.NotNull(hw);

                    // Disconnect, then the connection history lists the session.
                    var links = LinkThreads(f);
                    Ui.Invoke(connect, "bConnect_Click", null, EventArgs.Empty);
                    Ui.WaitFor(() => !r.Online, 30);
                    Join(links);
                    Ui.Invoke(board, "llConnectionHistory_LinkClicked", null, null);
                    Ui.Pump(1000);
                    var history = Assert.Single(Application.OpenForms.OfType<OBDETO.UI.SessLog.frmConnectionHistory>());
                    UiDialogs.Shot("cm15-connection-history");
                    history.Close();
                    Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                }
                finally
                {
                    Ui.Close(f);
                    device.Kill();
                }
            }
        }
    }
}
