using System;
using System.IO;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.Automation.Tests
{
    /// <summary>The CM15 event and change logs read through the automation API from the controller stand-in.</summary>
    [Collection("ObdetoDB")]
    public class Issue19CM15LogTests : IDisposable
    {
        const string Serial = "CM15-019-01";
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_auto19_" + Guid.NewGuid().ToString("N"));
        readonly StandIn _device = new StandIn("CM15Controller", "-port={0} -serial=" + Serial + " -password=4321 -fw=13.0.5", "listening");
        readonly Connector _connector;

        public Issue19CM15LogTests()
        {
            var dbDir = Path.Combine(_dir, "db");
            FeederDatabase.CreateEmptyAndSave(dbDir);
            var fdb = FeederDatabase.Load(dbDir);
            var feeder = fdb.NewFeeder(new FeederNode { Name = "F1" }, fdb.GetRootNode());
            fdb.Nodes.Add(feeder);
            fdb.Nodes.Add(fdb.NewRecloser(new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.RLE6) { DeviceId = Serial }, feeder));
            fdb.Save();
            var logger = new Logger(Path.Combine(_dir, "auto.log"), 3, false);
            var db = ObdetoDB.Create(dbDir, logger, metaPath: CM15ConnectionTests.MetabaseWithAutomationRoots(_dir));
            _connector = new Connector(db, logger);
            _connector.StartDispatcher();
        }

        public void Dispose()
        {
            _connector.StopDispatcher();
            _device.Dispose();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void EventAndChangeLogs_Downloaded_AndEventReadWithItsTime()
        {
            var conn = _connector.ConnectIP(eDevSeries.CM15, "127.0.0.1:" + _device.Port, Serial, "4321", 30);
            Assert.Equal(3, conn.DownloadLog(LogType.EventLog, true, 30));
            Assert.Equal(3, conn.DownloadLog(LogType.ChangeLog, true, 30));

            var rec = conn.WaitEventLogRec("Unknown event", 30);
            Assert.True(rec.Time > DateTime.Now.AddHours(-1));
            conn.Disconnect(20);
        }

        [Fact]
        public void SettingsUpload_FoundInTheChangeLog()
        {
            var conn = _connector.ConnectIP(eDevSeries.CM15, "127.0.0.1:" + _device.Port, Serial, "4321", 30);
            conn.DownloadSettings(SettingsType.Sys, 30);
            var upload = DateTime.Now;
            conn.UploadSettings(SettingsType.Sys, 30);
            // the unit records the upload in its change log, after the records it holds
            var rec = conn.WaitChangeLogRec("System settings uploaded", 30);
            Assert.True(rec.Time >= upload.AddSeconds(-1));
            conn.Disconnect(20);
        }
    }
}
