using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.RC5.Logs;
using Xunit;

namespace OBDETO.RC5.Tests
{
    /// <summary>
    /// An oscillogram from the comms service (XML), saved into the recloser's oscillogram journal,
    /// found again by its event log record and exported as COMTRADE.
    /// </summary>
    [Collection("structtree")]
    public class OscJobTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "rc5osc-" + Guid.NewGuid().ToString("N"));
        public void Dispose() { Directory.Delete(_dir, true); }

        [Fact]
        public void Oscillogram_SavedFoundByEventAndExportedAsComtrade()
        {
            FeederDatabase.CreateEmptyAndSave(_dir);
            var db = FeederDatabase.Load(_dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            var recloser = db.NewRecloser(new RecloserNode("R1", eDevSeries.RC5, 0) { DeviceId = "11" }, feeder);
            db.Nodes.Add(recloser);
            db.Save();

            var t = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
            var osc = new RC5Oscillogram
            {
                Id = 1, Time = t, EventLogId = 7, iEventCode = 3, TimeRecStart = t.AddMilliseconds(-40), TimeRecEnd = t.AddMilliseconds(60),
                SampleRate = 32, RatedFreq = 50,
                Rows = new[]
                {
                    new RC5OscillogramRow { Number = 1, SampleTime = 625, iIa = 200, Closed = true },
                    new RC5OscillogramRow { Number = 0, SampleTime = 0, iIa = -100 },
                },
            };
            var fromService = Helper.DeserializeFromString<RC5OscLog>(Helper.SerializeToString(new RC5OscLog { ProviderVer = "2.84.1", Records = new[] { osc } }));
            var path = recloser.GetLastJournalPath(eWellknownObjects.OscLog);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Assert.Equal(1, fromService.SaveRecordsToStorage(path, true));
            Assert.Equal(0, fromService.SaveRecordsToStorage(path, true));   // the same oscillogram is not added twice

            Assert.Null(RC5OscLog.LoadOscByEvent(8, t, recloser));
            var found = RC5OscLog.LoadOscByEvent(7, t, recloser);
            Assert.Equal(new[] { 0, 1 }, found.Rows.Select(o => o.Number));
            Assert.Equal(200, found.Rows[1].iIa);
            Assert.Equal(100, found.DurationMs);

            var meta = MellaVan.Data.Metabase.LoadFromXml(Path.Combine(Path.GetDirectoryName(new Uri(typeof(OscJobTests).Assembly.CodeBase).LocalPath), "Metabase.xml"));
            var cfg = Path.Combine(_dir, "osc.cfg");
            found.ToComtrade(cfg, "Trip", recloser, meta, eLangs.EN);
            var cfgLines = File.ReadAllLines(cfg);
            Assert.Equal("R1,11,1999", cfgLines[0]);
            Assert.Equal("9,7A,2D", cfgLines[1]);                        // the analog and binary channels of the Metabase oscillogram struct
            Assert.Contains("1600,2", cfgLines);                        // 32 samples a period at 50 Hz; two samples
            Assert.Equal(new[] { "1,0", "2,625" }, File.ReadAllLines(Path.ChangeExtension(cfg, ".dat")).Select(l => string.Join(",", l.Split(',').Take(2))));
            Assert.Equal(new[] { "0", "1" }, File.ReadAllLines(Path.ChangeExtension(cfg, ".dat")).Select(l => l.Split(',')[9]));  // Closed
            Assert.Equal("Trip", File.ReadAllLines(Path.ChangeExtension(cfg, ".hdr"))[0]);
        }
    }
}
