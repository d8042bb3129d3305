using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices.CM15.Task;
using OBDETO.AllDevices.RC5;
using OBDETO.AllDevices.RC5.Task;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.AllDevices.Tests
{
    /// <summary>A feeder database in a temporary folder with one recloser.</summary>
    public sealed class TempDb : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "obdeto_007_" + Guid.NewGuid().ToString("N"));
        public readonly FeederDatabase Db;
        public readonly FeederNode Feeder;
        public readonly RecloserNode Recloser;

        public TempDb(Metabase meta, RecloserNode recloser)
        {
            FeederDatabase.CreateEmptyAndSave(Dir);
            Db = FeederDatabase.Load(Dir);
            Feeder = Db.NewFeeder(new FeederNode { Name = "F1" }, Db.GetRootNode());
            Db.Nodes.Add(Feeder);
            Recloser = Db.NewRecloser(recloser, Feeder);
            Db.Nodes.Add(Recloser);
            Db.Save();
            var s = recloser.Series;
            Recloser.LoadCmdBlocks(CmdBlockMaker.CreateLogCmds(meta, s, eLangs.EN).Cast<CmdBlockDto>()
                .Concat(CmdBlockMaker.CreateSettingsCmds(meta, s, eLangs.EN)).ToArray());
        }

        public void Dispose()
        {
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>A stand-in program under mono on a free port, killed at the end.</summary>
    public sealed class StandIn : IDisposable
    {
        readonly Process _process;
        public readonly int Port;

        // Each port once in this process: two ports asked for in a row may otherwise be the same, just released.
        static readonly System.Collections.Generic.HashSet<int> GivenPorts = new System.Collections.Generic.HashSet<int>();
        public static int FreePort()
        {
            int port;
            bool given;
            do
            {
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                lock (GivenPorts) given = !GivenPorts.Add(port);
            }
            while (given);
            return port;
        }

        public static string Find(params string[] rel)
        {
            for (var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(StandIn).Assembly.Location)); dir != null; dir = dir.Parent)
            {
                var path = Path.Combine(new[] { dir.FullName }.Concat(rel).ToArray());
                if (File.Exists(path)) return path;
            }
            throw new FileNotFoundException(Path.Combine(rel));
        }

        public StandIn(string exe, string args, string expect)
        {
            Port = FreePort();
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Format(args, Port))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            });
            var first = _process.StandardOutput.ReadLineAsync();
            if (!first.Wait(TimeSpan.FromSeconds(20))) _process.Kill();
            Assert.Contains(expect, first.Result ?? "");
            _process.StandardOutput.ReadToEndAsync();
        }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit(5000);
            _process.Dispose();
        }
    }

    [Collection("meta")]
    public class SessionTests
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);
        readonly Metabase meta;

        public SessionTests(MetaFixture f) { meta = f.Meta; }

        /// <summary>Runs the manager's dispatch, as the programs' timer does, until done holds.</summary>
        static void Pump(CMSessionManager mgr, RecloserNode rec, Metabase meta, Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed > Timeout)
                    throw new TimeoutException(what + ": " + Log(rec));
                mgr.Dispatch(new[] { rec }, null, meta, eLangs.EN, false, eBuildTypes.Release);
                Thread.Sleep(100);
            }
        }

        static void RunTask(CMSessionManager mgr, CMSession sess, RecloserNode rec, Metabase meta, OnCommandEventArgs args)
        {
            var id = sess.EnqueueTaskOnCommand(args, rec, eLangs.EN);
            Assert.NotEqual(Guid.Empty, id);
            var task = sess.GetTask(id);
            Pump(mgr, rec, meta, () => task.State == eCMTaskState.Completed || task.State == eCMTaskState.Failed, args.Wko + " " + args.TaskType);
            Assert.True(task.State == eCMTaskState.Completed, args.Wko + " " + args.TaskType + ": " + task.ErrorInfo + " | " + Log(rec));
        }

        static string Log(RecloserNode rec)
        {
            return string.Join(" | ", rec.ConnLog.Select(o => o.RecType + " " + o.Wko + " " + o.Message + " " + o.ExceptionMessage));
        }

        [Fact]
        public void CM15Session_ConnectReadsWritesSettingsAndLog_Disconnects()
        {
            const string serial = "CM15-007-01";
            using (var device = new StandIn(StandIn.Find("stubs", "CM15Controller", "bin", "Debug", "CM15Controller.exe"), "-port={0} -serial=" + serial + " -password=4321", "listening"))
            using (var db = new TempDb(meta, new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.RLE6) { DeviceId = serial }))
            {
                var rec = db.Recloser;
                var mgr = new CMSessionManager();
                var cfg = new CMConnectionCfg { ConnectionType = eCMConnectionTypes.Ethernet, IPAddress = "127.0.0.1:" + device.Port, UsePassword = true, Password = "4321", TimeoutSec = 10 };
                var sessId = rec.MaxSessionId = rec.MaxSessionId + 1;
                Assert.True(mgr.EnqueueConnectTask(new CM15ConnectTask(rec.vId, db.Feeder.vId, rec.GetConnLogPath(sessId, true), rec.DeviceId, cfg, sessId, false)));
                var sess = mgr.GetSession(rec.vId);
                Pump(mgr, rec, meta, () => sess.State == eSessionState.Connected && rec.LastSysState != null, "connect");

                // System settings: read into the recloser's files, then prepared for writing.
                var sys = rec.GetSettingsCmdBlock(eWellknownObjects.SysStngs);
                RunTask(mgr, sess, rec, meta, sys.CreateReadArgs());
                Assert.True(rec.SettingsExists(eCMSettingsKinds.Current, eWellknownObjects.SysStngs), Log(rec));
                var settings = rec.LoadSettings(eCMSettingsKinds.Current);
                var infos = new List<Base.vCMInfo>().AddInfo(rec, settings);
                var dt = DTFactory.Create(eDevSeries.CM15, eWellknownObjects.RM_Sys_Stngs, infos, meta, false, eBuildTypes.Release, Base.eStngsEditMode.PrepareToUpload);
                dt.Create(eLangs.EN);
                var written = settings.SavePreparedFiles(rec, new[] { "AnalogInputsSettings.Sys" }, dt.GetNodesSupportedByFw(), meta);
                Assert.Contains(eWellknownObjects.SysStngs, written);
                Assert.True(File.Exists(rec.GetSettingPath(eWellknownObjects.SysStngs, eCMSettingsKinds.Prepared, false)));

                // Written to the unit (the prepared file moves to Uploaded), then read back.
                var before = File.ReadAllBytes(rec.GetSettingPath(eWellknownObjects.SysStngs, eCMSettingsKinds.Current, false));
                RunTask(mgr, sess, rec, meta, sys.CreateWriteArgs());
                Assert.False(File.Exists(rec.GetSettingPath(eWellknownObjects.SysStngs, eCMSettingsKinds.Prepared, false)));
                RunTask(mgr, sess, rec, meta, sys.CreateReadArgs());
                Assert.Equal(before, File.ReadAllBytes(rec.GetSettingPath(eWellknownObjects.SysStngs, eCMSettingsKinds.Current, false)));

                var log = rec.LogCmdBlocks.First();
                RunTask(mgr, sess, rec, meta, log.CreateReadArgs(true));

                Assert.Equal(eSessionState.Connected, sess.State);
                mgr.EnqueueDisconnectAll();
                Pump(mgr, rec, meta, () => sess.State == eSessionState.Disconnected, "disconnect " + sess.State);
            }
        }
    }
}
