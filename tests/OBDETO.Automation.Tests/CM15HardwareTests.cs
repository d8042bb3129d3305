using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using Xunit;

namespace OBDETO.Automation.Tests
{
    /// <summary>
    /// A unit the database does not know yet, over IP against the CM15 controller stand-in: the
    /// script connects with the address alone and waits for the hardware information.
    /// </summary>
    [Collection("ObdetoDB")]
    public class CM15HardwareTests : IDisposable
    {
        const string Serial = "CM15-008-02";
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));
        readonly StandIn _device = new StandIn("CM15Controller", "-port={0} -serial=" + Serial, "listening");
        readonly ObdetoDB _db;
        readonly Connector _connector;

        public CM15HardwareTests()
        {
            var logger = new Logger(Path.Combine(_dir, "auto.log"), 3, false);
            _db = ObdetoDB.Create(Path.Combine(_dir, "db"), logger, metaPath: CM15ConnectionTests.MetabaseWithAutomationRoots(_dir));
            _connector = new Connector(_db, logger);
            _connector.StartDispatcher();
        }

        public void Dispose()
        {
            _connector.StopDispatcher();
            _device.Dispose();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void NewUnitOverIpGivesItsHardwareInfo()
        {
            var conn = _connector.ConnectIP(eDevSeries.CM15, "127.0.0.1:" + _device.Port, null, null, 30);
            conn.WaitHardwareInfo(30);
            Assert.Equal(Serial, conn.Recloser.DeviceId);
            Assert.Contains("13.0.5", conn.GetSubFirmwares().Values);
            conn.Disconnect(20);
        }
    }
}
