using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices.RC5;
using OBDETO.AllDevices.RC5.Task;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.RC5;
using Xunit;

namespace OBDETO.AllDevices.Tests
{
    /// <summary>
    /// The jobs of an RC5 session through the RC5 data service (019) and the comms server stand-in
    /// behind it (unit 6336 of CommSrv/RC5Units.xml), driven as VeltaRio and the automation API
    /// drive them: the connection wizard, then tasks of a CMSessionManager session.
    /// </summary>
    [Collection("meta")]
    public class RC5SessionJobsTests : IDisposable
    {
        const uint Serial = 6336;
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(40);
        readonly Metabase meta;

        public RC5SessionJobsTests(MetaFixture f)
        {
            meta = f.Meta;
            UseTestConfig();
            Environment.SetEnvironmentVariable("TELCOMMS_PORT", StandIn.FreePort().ToString());
        }

        public void Dispose()
        {
            RC5Session.StopWCFService(null, eLangs.EN);
        }

        /// <summary>The test assembly's config (the service's client endpoint) for this process.</summary>
        static void UseTestConfig()
        {
            var config = typeof(RC5SessionJobsTests).Assembly.Location + ".config";
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            setup.ConfigurationFile = config;
            var cm = typeof(System.Configuration.ConfigurationManager);
            var sysField = cm.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).First(o => o.FieldType.Name == "IInternalConfigSystem");
            sysField.SetValue(null, Activator.CreateInstance(cm.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
        }

        /// <summary>A connected session to the unit (system state every second), run by the manager.</summary>
        sealed class Connected : IDisposable
        {
            public readonly TempDb Db;
            public readonly CMSessionManager Mgr = new CMSessionManager();
            public readonly CMSession Sess;
            readonly Metabase meta;

            public RecloserNode Rec { get { return Db.Recloser; } }

            public Connected(Metabase meta)
            {
                this.meta = meta;
                Db = new TempDb(meta, new RecloserNode("R5", eDevSeries.RC5, 1) { DeviceId = Serial.ToString() });
                Rec.LoadCmdBlocks(Rec.CmdBlocks.Concat(CmdBlockMaker.CreateSysCmds(meta, eDevSeries.RC5, eLangs.EN)).ToArray());
                var cfg = new CMConnectionCfg { ConnectionType = eCMConnectionTypes.USB, TimeoutSec = 20, StateSendIntervalSec = 1 };
                var sessId = Rec.MaxSessionId = Rec.MaxSessionId + 1;
                Assert.True(Mgr.EnqueueConnectTask(new RC5ConnectTask(Rec.vId, Rec.GetConnLogPath(sessId, true), Serial, cfg, sessId, false)));
                Sess = Mgr.GetSession(Rec.vId);
                Pump(() => Sess.State == eSessionState.Connected, "connect");
            }

            public void Pump(Func<bool> done, string what)
            {
                var watch = Stopwatch.StartNew();
                while (!done())
                {
                    if (watch.Elapsed > Timeout)
                        throw new TimeoutException(what + ": " + Log());
                    Mgr.Dispatch(new[] { Rec }, null, meta, eLangs.EN, false, eBuildTypes.Release);
                    Thread.Sleep(100);
                }
            }

            public CMTask Run(OnCommandEventArgs args, eCMTaskState end = eCMTaskState.Completed)
            {
                var id = Sess.EnqueueTaskOnCommand(args, Rec, eLangs.EN);
                Assert.NotEqual(Guid.Empty, id);
                var task = Sess.GetTask(id);
                Pump(() => task.State == eCMTaskState.Completed || task.State == eCMTaskState.Failed, args.TaskType.ToString());
                Assert.True(task.State == end, args.TaskType + " " + task.State + ": " + task.ErrorInfo + " | " + Log());
                return task;
            }

            public string Log()
            {
                return string.Join(" | ", Rec.ConnLog.Select(o => o.RecType + " " + o.Wko + " " + o.Message + " " + o.ExceptionMessage));
            }

            public void Dispose()
            {
                try
                {
                    if (Sess.IsAlive)
                    {
                        Mgr.EnqueueDisconnectAll();
                        Pump(() => Sess.State == eSessionState.Disconnected, "disconnect");
                    }
                }
                finally
                {
                    Db.Dispose();
                }
            }
        }

        [Fact]
        public void ConnectionWizard_FindsTheUnitOnUsb()
        {
            var wrk = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var e = new DoWorkEventArgs(null);
            RC5Session.ConnectionWizard_DoWork(new CMConnectionCfg { ConnectionType = eCMConnectionTypes.USB }, eLangs.EN, wrk, e);

            var found = (Dictionary<uint, RC5BaseInfo>)e.Result;
            Assert.Equal(new[] { Serial }, found.Keys.ToArray());
            Assert.Equal("2.76.0", found[Serial].MPMVersionString);
        }

        [Fact]
        public void ReadsStateHardwareInfoSettingsAndLog()
        {
            using (var c = new Connected(meta))
            {
                // The state the unit sends gives the hardware info (as the automation API's WaitHardwareInfo waits).
                c.Pump(() => c.Rec.HwInfos != null && c.Sess.RealRCType.HasValue && c.Rec.FirmwareVersion == "2.76.0", "hardware info");
                Assert.NotNull(c.Rec.LastSysState);

                var stngs = c.Rec.GetSettingsCmdBlock(eWellknownObjects.SysStngs);
                c.Run(stngs.CreateReadArgs());
                Assert.True(c.Rec.SettingsExists(eCMSettingsKinds.LastRead, eWellknownObjects.SysStngs), c.Log());

                var log = c.Rec.LogCmdBlocks.First();
                c.Run(log.CreateReadArgs(true));
                c.Pump(() => log.NewRecordsCount == 1, "log records");
            }
        }

        [Fact]
        public void WritesSettingsAndReadsThemBack()
        {
            using (var c = new Connected(meta))
            {
                c.Pump(() => c.Rec.HwInfos != null, "hardware info");
                var stngs = c.Rec.GetSettingsCmdBlock(eWellknownObjects.SysStngs);
                c.Run(stngs.CreateReadArgs());

                // The rated frequency edited in the settings table, then prepared for writing.
                var settings = c.Rec.LoadSettings(eCMSettingsKinds.Current);
                var infos = new List<Base.vCMInfo>().AddInfo(c.Rec, settings);
                var dt = DTFactory.Create(eDevSeries.RC5, eWellknownObjects.SysStngs, infos, meta, false, eBuildTypes.Release, Base.eStngsEditMode.PrepareToUpload);
                dt.Create(eLangs.EN);
                var nodes = dt.GetNodesSupportedByFw();
                var freq = nodes.First(o => o.iLastDS == 1 && o.iLastDP == 1);
                ((RC5Settings)settings).SetVal(freq, new Version(2, 76, 0), 60, true);
                // RC5Settings takes the system part by "<root>.Sys" and keeps the changes under the given paths
                var written = settings.SavePreparedFiles(c.Rec, new[] { "DeviceSettings.Sys", freq.FullPath }, nodes, meta);
                Assert.Equal(eWellknownObjects.SysStngs, Assert.Single(written));

                c.Run(stngs.CreateWriteArgs());
                c.Run(stngs.CreateReadArgs());
                var read = (RC5Settings)c.Rec.LoadSettings(eCMSettingsKinds.LastRead);
                Assert.Equal(60, read.GetVal(freq, new Version(2, 76, 0)).AsInt);
            }
        }

        /// <summary>Every test ends with a disconnect (Connected.Dispose) unless the unit dropped the link.</summary>
        [Fact]
        public void SendsControlCommand()
        {
            using (var c = new Connected(meta))
            {
                var remoteOn = c.Rec.CmdBlocks.First(o => o.CmdAlias == "RemoteOn");
                c.Run(new OnCommandEventArgs(remoteOn, eWellknownObjects.Undefined, remoteOn, 1, 1));
            }
        }

        [Fact]
        public void UpdatesFirmwareReportingProgress_ThenTheUnitRestarts()
        {
            using (var c = new Connected(meta))
            {
                var id = c.Sess.EnqueueTaskOnCommand(new OnCommandEventArgs(eCMTaskTypes.UpdateFirmware, FirmwarePack(c.Db.Dir), null), c.Rec, eLangs.EN);
                var task = c.Sess.GetTask(id);
                var seen = new List<int>();
                c.Pump(() =>
                {
                    if (task.PercentComplete.HasValue && seen.LastOrDefault() != task.PercentComplete.Value) seen.Add(task.PercentComplete.Value);
                    return task.State == eCMTaskState.Completed || task.State == eCMTaskState.Failed;
                }, "firmware update");
                Assert.True(task.State == eCMTaskState.Completed, task.ErrorInfo + " | " + c.Log());
                Assert.Contains(50, seen);
                Assert.Equal(100, seen.Last());
                // the unit restarts with the new firmware and drops the link
                c.Pump(() => !c.Sess.IsAlive, "restart");
            }
        }

        [Fact]
        public void CancelsFirmwareUpdate()
        {
            using (var c = new Connected(meta))
            {
                var id = c.Sess.EnqueueTaskOnCommand(new OnCommandEventArgs(eCMTaskTypes.UpdateFirmware, FirmwarePack(c.Db.Dir), null), c.Rec, eLangs.EN);
                var update = c.Sess.GetTask(id);
                c.Pump(() => update.State != eCMTaskState.Assigned, "update sent");
                c.Run(new OnCommandEventArgs(eCMTaskTypes.CancelUpdateFirmware, null, null));
                c.Pump(() => update.State == eCMTaskState.Failed, "update cancelled " + update.State);
                Assert.True(c.Sess.IsAlive);
            }
        }

        /// <summary>An RC5 firmware pack header ("TEL", MPM 2.77), as the comms server reads it.</summary>
        static string FirmwarePack(string dir)
        {
            var path = Path.Combine(dir, "RC5_2.77.bin");
            var b = new byte[15];
            b[0] = (byte)'T'; b[1] = (byte)'E'; b[2] = (byte)'L'; b[13] = 2; b[14] = 77;
            File.WriteAllBytes(path, b);
            return path;
        }
    }
}
