using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.AllDevices.CM15.Task;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using OBDETO.UI.CMBoard;
using Xunit;

namespace OBDETO.UI.Tests
{
    /// <summary>
    /// The command panels of 006's CM15 board, set up and wired as the board does, on a recloser
    /// connected to the CM15 controller stand-in. Run under Xvfb and flock /tmp/rc5.lock.
    /// </summary>
    [Collection("ui")]
    public class CmdPanelsTests
    {
        const string Serial = "CM15-022-01";

        static Metabase Meta
        {
            get
            {
                if (!PathService.IsInitialized)
                    PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(CmdPanelsTests).Assembly.Location), "OBDETO.exe"));
                try { return PathService.LoadMetabase(null, eLangs.EN, loadCache: true); }
                catch (Exception ex) when (ex.Message.Contains("already initialized")) { return PathService.LoadMetabase(null, eLangs.EN, loadCache: false); }
            }
        }

        static string FindStandIn()
        {
            for (var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(CmdPanelsTests).Assembly.Location)); dir != null; dir = dir.Parent)
            {
                var path = Path.Combine(dir.FullName, "stubs", "CM15Controller", "bin", "Debug", "CM15Controller.exe");
                if (File.Exists(path)) return path;
            }
            throw new FileNotFoundException("CM15Controller.exe");
        }

        static Process StartStandIn(out int port)
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var exe = FindStandIn();
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" -port=" + port + " -serial=" + Serial + " -password=4321")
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

        static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (var x in Find<T>(c)) yield return x;
            }
        }

        static void Pump(CMSessionManager mgr, RecloserNode rec, Metabase meta, Func<bool> done, string what)
        {
            var until = DateTime.Now.AddSeconds(40);
            while (!done())
            {
                Assert.True(DateTime.Now < until, "timeout: " + what + ": " + string.Join(" | ", rec.ConnLog.Select(o => o.RecType + " " + o.Wko + " " + o.Message + " " + o.ExceptionMessage)) + " idle=" + mgr.GetSession(rec.vId, true)?.IsIdle + " state=" + mgr.GetSession(rec.vId, true)?.State + " load=" + mgr.GetSession(rec.vId, true)?.LoadLogsOnConnect);
                mgr.Dispatch(new[] { rec }, null, meta, eLangs.EN, false, eBuildTypes.Release);
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void Cm15Board_ConnectsToTheStandIn_AndThePanelsRunTheirCommands()
        {
            var meta = Meta;
            var dev = eDevSeries.CM15;
            var dir = Path.Combine(Path.GetTempPath(), "obdeto_ui_" + Guid.NewGuid().ToString("N"));
            int port;
            using (var device = StartStandIn(out port))
            using (var frm = new Form { Width = 1000, Height = 800 })
            {
                try
                {
                    FeederDatabase.CreateEmptyAndSave(dir);
                    var db = FeederDatabase.Load(dir);
                    var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
                    db.Nodes.Add(feeder);
                    var rec = db.NewRecloser(new RecloserNode("R1", dev, (int)eCM15RecloserType.RLE6) { DeviceId = Serial }, feeder);
                    db.Nodes.Add(rec);
                    rec.LastConnectionCfg = new CMConnectionCfg { ConnectionType = eCMConnectionTypes.Ethernet, IPAddress = "127.0.0.1:" + port, UsePassword = true, Password = "4321", TimeoutSec = 10 };
                    db.Save();

                    // The panels, set up as ctrlCM15Board sets them up.
                    var connect = new ctrlConnect { Dock = DockStyle.Top };
                    var connLog = new ctrlConnLog { Dock = DockStyle.Top };
                    var prot = new ctrlProtCmds { Dock = DockStyle.Top };
                    var life = new ctrlLifetimeCmds { Dock = DockStyle.Top };
                    var logs = new ctrlLogCmds { Dock = DockStyle.Top };
                    var stngs = new ctrlSettingsCmds { Dock = DockStyle.Top };
                    var connectCmds = CmdBlockMaker.CreateConnectCmds(meta, dev, eLangs.EN);
                    var protCmds = CmdBlockMaker.CreateProtCmds(meta, dev, eLangs.EN);
                    var lifeCmds = CmdBlockMaker.CreateLifetimeCmds(meta, dev, eLangs.EN);
                    var logCmds = CmdBlockMaker.CreateLogCmds(meta, dev, eLangs.EN);
                    var setCmds = CmdBlockMaker.CreateSettingsCmds(meta, dev, eLangs.EN);
                    connect.Init(meta, dev, connectCmds);
                    prot.Init(protCmds, new OBDETO.Data.DSDP(-1, -1), (b, t, v, d, bt) => true);
                    life.Init(lifeCmds);
                    logs.Init(logCmds);
                    stngs.Init(setCmds, true);
                    rec.LoadCmdBlocks(connectCmds.Concat(protCmds).Concat(lifeCmds).Concat(logCmds).Concat(setCmds).ToArray());

                    var mgr = new CMSessionManager();
                    connect.SessManager = mgr;
                    var tasks = new List<Guid>();
                    // The board's handlers: connect / disconnect, and every command queued on the session.
                    connect.OnConnect += e =>
                    {
                        var s = mgr.GetSession(rec.vId, true);
                        if (e.Mode == eConnButtonMode.Connect)
                        {
                            int sessId = ++rec.MaxSessionId;
                            Assert.True(mgr.EnqueueConnectTask(new CM15ConnectTask(rec.vId, feeder.vId, rec.GetConnLogPath(sessId, true), rec.DeviceId, e.Cfg, sessId, false, true)));
                        }
                        else if (e.Mode == eConnButtonMode.Disconnect && s != null && s.State == eSessionState.Connected)
                            s.EnqueueTask_Disconnect();
                    };
                    OnCommandHandler run = e => tasks.Add(mgr.GetSession(rec.vId, true).EnqueueTaskOnCommand(e, rec, eLangs.EN));
                    prot.OnCommand += run;
                    life.OnCommand += run;
                    logs.OnCommand += run;
                    stngs.OnCommand += run;

                    frm.Controls.AddRange(new Control[] { stngs, logs, life, prot, connLog, connect });
                    connect.SetRecloser(rec);
                    connLog.SetRecloser(rec);
                    foreach (var p in new ICmdControl[] { prot, life, logs, stngs })
                        p.SetRecloser(rec);
                    frm.Show();

                    // Connect button: the session comes up and the connection log lists it.
                    connect.Reconnect();
                    var sess = mgr.GetSession(rec.vId, true);
                    Pump(mgr, rec, meta, () => sess.State == eSessionState.Connected && rec.LastSysState != null, "connect");
                    connect.RefreshSessionData();
                    connLog.RefreshSessionData();
                    foreach (var p in new ICmdControl[] { prot, life, logs, stngs })
                        p.DataChanged();
                    Assert.NotEmpty(rec.ConnLog);

                    // The reads the session starts by itself after connecting finish first.
                    Pump(mgr, rec, meta, () => sess.IsIdle, "idle after connect");

                    // Settings: the read button of the system settings row; they land in the recloser's files.
                    var sysWko = setCmds[0].Wko; // the system settings row comes first
                    var read = Find<Button>(stngs).FirstOrDefault(o => o.Name == "bRead" + sysWko);
                    Assert.True(read != null, string.Join(",", Find<Button>(stngs).Select(o => o.Name)));
                    read.PerformClick();
                    Assert.Single(tasks);
                    // Protection: a toggler sends its command.
                    var toggler = Find<TogglerButton>(prot).FirstOrDefault(o => o.Tag is vTogglerCmdBlock);
                    Assert.True(toggler != null, "no toggler");
                    toggler.PerformClick();
                    Assert.Equal(2, tasks.Count);
                    Pump(mgr, rec, meta, () => tasks.All(id => sess.GetTask(id) == null || sess.GetTask(id).State == eCMTaskState.Completed || sess.GetTask(id).State == eCMTaskState.Failed), "commands " + string.Join(",", tasks.Select(id => sess.GetTask(id) == null ? "gone" : sess.GetTask(id).State + " " + sess.GetTask(id).ErrorInfo)));
                    Assert.All(tasks, id => Assert.True(sess.GetTask(id) == null || sess.GetTask(id).State == eCMTaskState.Completed, sess.GetTask(id)?.ErrorInfo));
                    Assert.True(rec.SettingsExists(eCMSettingsKinds.Current, sysWko));

                    // Disconnect button.
                    connect.Reconnect();
                    Pump(mgr, rec, meta, () => sess.State == eSessionState.Disconnected, "disconnect");
                    connect.RefreshSessionData();
                }
                finally
                {
                    if (!device.HasExited) device.Kill();
                    try { Directory.Delete(dir, true); } catch (IOException) { }
                }
            }
        }

        /// <summary>
        /// The connection log panel re-reads the recloser's log while the session's thread adds
        /// records to it, as the board does when its connect button is pressed.
        /// </summary>
        [Fact]
        public void ConnLog_IsRefreshedWhileTheSessionAddsRecords()
        {
            var rec = new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.RLE6) { DeviceId = Serial };
            for (int i = 0; i < 300; i++)
                rec.AddConnLog(new ConnLogRec(eConnLogRecTypes.DataDownloaded) { SessionId = i });
            using (var frm = new Form { Width = 600, Height = 400 })
            {
                var connLog = new ctrlConnLog { Dock = DockStyle.Fill };
                frm.Controls.Add(connLog);
                frm.Show();
                connLog.SetRecloser(rec);
                var stop = false;
                var session = new System.Threading.Thread(() =>
                {
                    for (int i = 300; !stop && i < 3000; i++)
                    {
                        rec.AddConnLog(new ConnLogRec(eConnLogRecTypes.DataDownloaded) { SessionId = i });
                        System.Threading.Thread.Sleep(1);
                    }
                });
                session.Start();
                try
                {
                    for (int i = 0; i < 30; i++)
                    {
                        connLog.RefreshSessionData();
                        Application.DoEvents();
                    }
                }
                finally
                {
                    stop = true;
                    session.Join();
                }
            }
        }
    }
}
