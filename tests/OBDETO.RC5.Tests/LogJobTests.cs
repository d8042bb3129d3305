using System;
using System.IO;
using System.Linq;
using Xunit;
using CYDENOR.Common;
using OBDETO.RC5;
using OBDETO.RC5.Logs;

namespace OBDETO.RC5.Tests
{
    /// <summary>The other RC5 journals, each saved to its storage file and loaded again.</summary>
    public class LogJobTests
    {
        static readonly DateTime T0 = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
        static readonly MellaVan.Data.Metabase Meta = MellaVan.Data.Metabase.LoadFromXml(
            Path.Combine(Path.GetDirectoryName(new Uri(typeof(LogJobTests).Assembly.CodeBase).LocalPath), "Metabase.xml"));
        static RC5Val Val(ushort ds, ushort dp, string val) { return new RC5Val { DS = ds, DP = dp, iVT = (ushort)eVARENUM.VT_I4, Val = val }; }

        static TLog RoundTrip<TLog, TRec>(TLog log, params TRec[] recs) where TLog : RC5JournalBase<TRec>, new() where TRec : RC5BaseLogRec, new()
        {
            for (int i = 0; i < recs.Length; i++) { recs[i].Id = (uint)i + 1; recs[i].Time = T0.AddSeconds(i); }
            log.ProviderVer = "2.84.1";
            log.DAL = "0.150";  // the service's DAL version, which change-log records read back
            log.Records = recs;
            var path = Path.Combine(Path.GetTempPath(), "rc5log_" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                Assert.Equal(recs.Length, log.SaveRecordsToStorage(path));
                var loaded = new TLog();
                loaded.LoadFromStorage(path, null, true);
                Assert.Equal(recs.Select(o => o.Id), loaded.Records.Select(o => o.Id));
                Assert.Equal(T0.AddSeconds(recs.Length - 1), loaded.LastRecordTime);

                // decoded into a table by the log's record struct
                var table = loaded.AsVisualTable(0, new Version(2, 0), Meta, eLangs.EN, null, false, eBuildTypes.Release);
                Assert.Equal(recs.Length, table.Rows.Count);
                return loaded;
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ChangeMalfunctionCommsLoadAndFaultLogsSavedAndLoadedAgain()
        {
            var ch = RoundTrip(new RC5ChangeLog(), new RC5ChangeLogRec { iFileType = 2, iCmdSrc = 3, OldVal = Val(5, 6, "1"), NewVal = Val(5, 6, "7") });
            Assert.Equal(3, ch.Records[0].iCmdSrc);
            Assert.Equal(7, ch.Records[0].NewVal.AsInt);

            var malf = RoundTrip(new RC5MalfunctionLog(), new RC5MalfunctionLogRec { iEventType = 4 }, new RC5MalfunctionLogRec { iEventType = 9 });
            Assert.Equal(new[] { 4, 9 }, malf.Records.Select(o => o.iEventType));

            var comms = RoundTrip(new RC5CommsLog(), new RC5CommsLogRec { iEventType = 8, Vals = new[] { Val(1, 2, "11") } });
            Assert.Equal(11, comms.Records[0].Vals[0].AsInt);

            var load = RoundTrip(new RC5LoadProfile(), new RC5LoadProfileRec { Vals = new[] { Val(1, 2, "12"), Val(1, 3, "13") } });
            Assert.Equal(13, load.Records[0].Vals[1].AsInt);

            var fault = RoundTrip(new RC5FaultProfile(), new RC5FaultProfileRec { Vals = new[] { Val(4, 1, "14") } });
            Assert.Equal(14, fault.Records[0].Vals[0].AsInt);
        }
    }
}
