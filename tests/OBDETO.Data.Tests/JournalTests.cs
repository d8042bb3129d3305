using System;
using System.IO;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.Data.Tests
{
    public class JournalTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_jrn_" + Guid.NewGuid().ToString("N"));
        private readonly RecloserNode _recloser;

        public JournalTests()
        {
            FeederDatabase.CreateEmptyAndSave(_dir);
            var db = FeederDatabase.Load(_dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            _recloser = db.NewRecloser(new RecloserNode("RC", eDevSeries.RC5, 1), feeder);
            Directory.CreateDirectory(_recloser.GetSpecialDir(eWellknownObjects.Log));
        }

        public void Dispose()
        {
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        private static string Line(uint id, DateTime utc)
        {
            return id + "\t" + utc.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'ffff'Z'") + "\tpayload";
        }

        [Fact]
        public void LastRecordIsReadFromTheEndOfTheJournal()
        {
            string path = _recloser.GetLastJournalPath(eWellknownObjects.Log);
            var t0 = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            File.WriteAllText(path, string.Join("\r\n", Enumerable.Range(1, 2000).Select(i => Line((uint)i, t0.AddMinutes(i)))) + "\r\n\r\n", Encoding.UTF8);

            LogRecAtom last = JournalMethods.ReadLastRec(path, eDevSeries.RC5);

            Assert.Equal(2000u, last.Id);
            Assert.Equal(t0.AddMinutes(2000), last.Time.ToUniversalTime());
            File.WriteAllText(path, "");
            Assert.Null(JournalMethods.ReadLastRec(path, eDevSeries.RC5));
        }

        [Fact]
        public void FullJournalIsMovedIntoAVolumeWithHeader()
        {
            string path = _recloser.GetLastJournalPath(eWellknownObjects.Log);
            var t0 = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            File.WriteAllLines(path, Enumerable.Range(1, 10).Select(i => Line((uint)i, t0.AddHours(i))));

            JournalMethods.SplitLastJournalIfNeeded(_recloser, eDevSeries.RC5, eWellknownObjects.Log, 1L << 20);
            Assert.True(File.Exists(path));
            JournalMethods.SplitLastJournalIfNeeded(_recloser, eDevSeries.RC5, eWellknownObjects.Log, 100);

            Assert.False(File.Exists(path));
            JournalVolumeInfo volume = _recloser.LoadVolumeInfos(eWellknownObjects.Log).Single();
            Assert.Equal(1, volume.No);
            Assert.Equal(10, volume.Header.RecordCount);
            Assert.Equal(t0.AddHours(1), volume.Header.FirstRecDate.ToUniversalTime());
            Assert.Equal(t0.AddHours(10), volume.Header.LastRecDate.ToUniversalTime());
            Assert.Equal(11, File.ReadAllLines(volume.Path).Length);
            Assert.EndsWith("Log.2.journal", _recloser.GetNextJournalVolumePath(eWellknownObjects.Log));
        }

        [Theory]
        [InlineData(eDateRange.All, "0001-01-01")]
        [InlineData(eDateRange.Week, "2024-03-03")]
        [InlineData(eDateRange.Quarter, "2023-12-10")]
        [InlineData(eDateRange.Custom, "2024-02-01")]
        public void MinDateIsCountedBackFromTheMaxDate(eDateRange range, string expected)
        {
            var max = new DateTime(2024, 3, 10);
            Assert.Equal(DateTime.Parse(expected), JournalMethods.GetMinDate(range, new DateTime(2024, 2, 1), max));
        }
    }
}
