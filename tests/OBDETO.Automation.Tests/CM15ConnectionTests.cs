using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Automation.Exceptions;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.Automation.Tests
{
    /// <summary>
    /// The automation API against the CM15 controller stand-in over IP: a script opens the
    /// database, starts the dispatcher, connects and works with the unit.
    /// </summary>
    [Collection("ObdetoDB")]
    public class CM15ConnectionTests : IDisposable
    {
        const string Serial = "CM15-008-01";
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));
        readonly StandIn _device = new StandIn("CM15Controller", "-port={0} -serial=" + Serial + " -password=4321 -fw=13.0.5", "listening");
        readonly ObdetoDB _db;
        readonly Connector _connector;

        public CM15ConnectionTests()
        {
            // A database holding the unit, as the desktop manager leaves it.
            var dbDir = Path.Combine(_dir, "db");
            FeederDatabase.CreateEmptyAndSave(dbDir);
            var fdb = FeederDatabase.Load(dbDir);
            var feeder = fdb.NewFeeder(new FeederNode { Name = "F1" }, fdb.GetRootNode());
            fdb.Nodes.Add(feeder);
            fdb.Nodes.Add(fdb.NewRecloser(new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.RLE6) { DeviceId = Serial }, feeder));
            fdb.Save();

            var logger = new Logger(Path.Combine(_dir, "auto.log"), 3, false);
            _db = ObdetoDB.Create(dbDir, logger, metaPath: MetabaseWithAutomationRoots(_dir));
            _connector = new Connector(_db, logger);
            _connector.StartDispatcher();
        }

        public void Dispose()
        {
            _connector.StopDispatcher();
            _device.Dispose();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// The project's metabase source (which holds the two roots the automation API reads: HST, the
        /// command tree of each series, and SystemStates, the state tree).
        /// </summary>
        internal static string MetabaseWithAutomationRoots(string dir)
        {
            var src = StandIn.Find("023_MellaVanData", "Metabase", "Metabase.xml");
            var path = Path.Combine(dir, "Metabase.xml");
            Directory.CreateDirectory(dir);
            File.Copy(src, path, true);
            return path;
        }

        Connection Connect()
        {
            return _connector.ConnectIP(eDevSeries.CM15, "127.0.0.1:" + _device.Port, Serial, "4321", 30);
        }

        [Fact]
        public void ConnectsOverIpReadsStateAndDisconnects()
        {
            var conn = Connect();
            Assert.True(conn.IsAlive);
            Assert.Equal((int)eCM15RecloserType.RLE6, conn.RealRCType);
            Assert.Equal(Serial, conn.Recloser.DeviceId);
            conn.WaitNextSysState(30);
            conn.Disconnect(20);
            Assert.False(conn.IsAlive);
        }

        [Fact]
        public void DownloadsSystemSettingsIntoTheDatabase()
        {
            var conn = Connect();
            conn.DownloadSettings(SettingsType.Sys, 30);
            // the settings as read from the unit are stored with the recloser in the database
            var rec = FeederDatabase.Load(Path.Combine(_dir, "db")).Nodes.OfType<RecloserNode>().Single(o => o.DeviceId == Serial);
            Assert.True(rec.SettingsExists(eCMSettingsKinds.LastRead, eWellknownObjects.SysStngs));
            conn.Disconnect(20);
        }

        [Fact]
        public void UnitThatNeverAnswersEndsInTimeoutExpired()
        {
            // a port that takes the connection and then stays silent
            var silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                var port = ((System.Net.IPEndPoint)silent.LocalEndpoint).Port;
                var e = Assert.Throws<TimeoutExpiredException>(() => _connector.ConnectIP(eDevSeries.CM15, "127.0.0.1:" + port, Serial, null, 5));
                Assert.Equal(TimeSpan.FromSeconds(5), e.Timeout);
            }
            finally
            {
                silent.Stop();
            }
        }
    }
}
