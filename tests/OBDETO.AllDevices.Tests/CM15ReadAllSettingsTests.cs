using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices.CM15;
using OBDETO.AllDevices.CM15.Task;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.AllDevices.Tests
{
    /// <summary>Reading protection, comms and UDDG settings from the CM15 controller stand-in (run under flock /tmp/rc5.lock).</summary>
    [Collection("meta")]
    public class CM15ReadAllSettingsTests
    {
        readonly Metabase meta;

        public CM15ReadAllSettingsTests(MetaFixture f) { meta = f.Meta; }

        void Pump(CMSessionManager mgr, RecloserNode rec, Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), what + ": " + string.Join(" | ", rec.ConnLog.Select(o => o.Message + " " + o.ExceptionMessage)));
                mgr.Dispatch(new[] { rec }, null, meta, eLangs.EN, false, eBuildTypes.Release);
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void CM15Session_ReadsProtCommsUddgSettings_IntoRecloserFiles()
        {
            const string serial = "CM15-007-02";
            using (var device = new StandIn(StandIn.Find("stubs", "CM15Controller", "bin", "Debug", "CM15Controller.exe"), "-port={0} -serial=" + serial, "listening"))
            using (var db = new TempDb(meta, new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.RLE6) { DeviceId = serial }))
            {
                var rec = db.Recloser;
                var mgr = new CMSessionManager();
                var cfg = new CMConnectionCfg { ConnectionType = eCMConnectionTypes.Ethernet, IPAddress = "127.0.0.1:" + device.Port, TimeoutSec = 10 };
                var sessId = rec.MaxSessionId = rec.MaxSessionId + 1;
                Assert.True(mgr.EnqueueConnectTask(new CM15ConnectTask(rec.vId, db.Feeder.vId, rec.GetConnLogPath(sessId, true), rec.DeviceId, cfg, sessId, false)));
                var sess = mgr.GetSession(rec.vId);
                Pump(mgr, rec, () => sess.State == eSessionState.Connected && rec.LastSysState != null, "connect");

                foreach (var wko in new[] { eWellknownObjects.ProtStngs, eWellknownObjects.CommsStngs, eWellknownObjects.UDDGStngs })
                {
                    var task = sess.GetTask(sess.EnqueueTaskOnCommand(rec.GetSettingsCmdBlock(wko).CreateReadArgs(), rec, eLangs.EN));
                    Pump(mgr, rec, () => task.State == eCMTaskState.Completed || task.State == eCMTaskState.Failed, wko.ToString());
                    Assert.True(task.State == eCMTaskState.Completed, wko + ": " + task.ErrorInfo);
                    Assert.True(rec.SettingsExists(eCMSettingsKinds.Current, wko), wko + ": " + string.Join(" | ", rec.ConnLog.Select(o => o.Message + " " + o.ExceptionMessage)));
                }
                mgr.EnqueueDisconnectAll();
                Pump(mgr, rec, () => sess.State == eSessionState.Disconnected, "disconnect");
            }
        }
    }
}
