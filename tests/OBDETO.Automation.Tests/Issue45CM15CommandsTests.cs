using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Automation.Exceptions;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.Automation.Tests
{
    /// <summary>
    /// Issue 45: the automation API's operator commands on a CM15 (the controller stand-in over IP, its clock 90 minutes
    /// behind), each read back from the state the unit reports.
    /// </summary>
    [Collection("ObdetoDB")]
    public class Issue45CM15CommandsTests : IDisposable
    {
        const string Serial = "CM15-008-45";
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));
        readonly StandIn _device = new StandIn("CM15Controller", "-port={0} -serial=" + Serial + " -password=4321 -clock=-90", "listening");
        readonly Connector _connector;

        public Issue45CM15CommandsTests()
        {
            var dbDir = Path.Combine(_dir, "db");
            FeederDatabase.CreateEmptyAndSave(dbDir);
            var fdb = FeederDatabase.Load(dbDir);
            var feeder = fdb.NewFeeder(new FeederNode { Name = "F1" }, fdb.GetRootNode());
            fdb.Nodes.Add(feeder);
            fdb.Nodes.Add(fdb.NewRecloser(new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.RLE6) { DeviceId = Serial }, feeder));
            fdb.Save();
            var logger = new Logger(Path.Combine(_dir, "auto.log"), 3, false);
            _connector = new Connector(ObdetoDB.Create(dbDir, logger, metaPath: CM15ConnectionTests.MetabaseWithAutomationRoots(_dir)), logger);
            _connector.StartDispatcher();
        }

        public void Dispose()
        {
            _connector.StopDispatcher();
            _device.Dispose();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        static readonly string[] Elements = { "ProtOn", "ARon", "ABRon", "HLon", "EFon", "SEFon", "UVon", "UFon", "LSon", "VUon", "CUon", "NVSon", "BFSon", "OVon", "OFon" };

        [Fact]
        public void GroupProtectionsControlModeClockAndCountersFollowTheCalls()
        {
            var conn = _connector.ConnectIP(eDevSeries.CM15, "127.0.0.1:" + _device.Port, Serial, "4321", 30);
            conn.WaitNextSysState(30);
            Func<string, object> state = path => conn.GetStateVal("SysState." + path);

            conn.SetProtGroup(3);
            conn.WaitNextSysState(30);
            Assert.Equal("Off On", state("Group1On") + " " + state("Group3On"));
            Assert.Throws<ArgumentException>(() => conn.SetProtGroup(5));

            conn.SetAllProtsOff();
            conn.WaitNextSysState(30);
            Assert.All(Elements, e => Assert.Equal("Off", state(e)));
            conn.SetAllProtsOn();
            conn.WaitNextSysState(30);
            Assert.All(Elements, e => Assert.Equal("On", state(e)));

            conn.SetLocalOn();
            conn.WaitNextSysState(30);
            Assert.Equal("Local", state("RemoteOn"));
            conn.SetRemoteOn();
            conn.WaitNextSysState(30);
            Assert.Equal("Remote", state("RemoteOn"));

            Assert.NotEqual(DateTime.Now.Hour, Convert.ToInt32(state("Hour")));
            conn.SyncTime();
            conn.WaitNextSysState(30);
            Assert.Equal(DateTime.Now.Hour, Convert.ToInt32(state("Hour")));

            conn.SetLifetimeCnt("SetTotalCO", 1234);
            conn.WaitNextSysState(30);
            Assert.Equal(1234, Convert.ToInt32(state("TotalCO")));

            Assert.Throws<CommandNotFoundException>(() => conn.IsOpCtrlSupported("XX"));
            conn.Disconnect(20);
        }
    }
}
