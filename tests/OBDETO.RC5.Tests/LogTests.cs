using System;
using System.IO;
using System.Linq;
using Xunit;
using CYDENOR.Common;
using OBDETO.RC5;
using OBDETO.RC5.Logs;

namespace OBDETO.RC5.Tests
{
    public class LogTests
    {
        static RC5Val Val(ushort ds, ushort dp, eVARENUM vt, string val)
        {
            return new RC5Val { DS = ds, DP = dp, iVT = (ushort)vt, Val = val };
        }

        static RC5EventLogRec Rec(uint id, DateTime time, int eventType, params RC5Val[] vals)
        {
            return new RC5EventLogRec { Id = id, Time = time, iEventType = eventType, Vals = vals };
        }

        [Fact]
        public void EventLogIsSavedAndLoadedAgain()
        {
            var t0 = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
            var path = Path.Combine(Path.GetTempPath(), "rc5evlog_" + Guid.NewGuid().ToString("N") + ".txt");
            var log = new RC5EventLog
            {
                ProviderVer = "2.84.1",
                DAL = "File",
                Records = new[] {
                    Rec(1, t0, 5, Val(1, 2, eVARENUM.VT_I4, "10"), Val(3, 4, eVARENUM.VT_R8, "2.5")),
                    Rec(2, t0.AddSeconds(1), 7),
                }
            };
            // The comms service hands the journal over as XML.
            log = Helper.DeserializeFromString<RC5EventLog>(Helper.SerializeToString(log));
            Assert.Equal(2, log.SaveRecordsToStorage(path));

            // Saving again with checkDubs appends only the record newer than the last stored one.
            log.Records = new[] { log.Records[1], Rec(3, t0.AddSeconds(2), 9) };
            Assert.Equal(1, log.SaveRecordsToStorage(path));

            var loaded = new RC5EventLog();
            loaded.LoadFromStorage(path, null, true);
            Assert.Equal(new uint[] { 1, 2, 3 }, loaded.Records.Select(o => o.Id).ToArray());
            Assert.Equal(3u, loaded.LastRecordId);
            var first = loaded.Records[0];
            Assert.Equal(t0, first.Time);
            Assert.Equal(5, first.iEventType);
            Assert.Equal("2.84.1", first.ProviderVerStr);
            Assert.Equal("File", first.DAL);
            Assert.Equal(10, first.Vals[0].AsInt);
            Assert.Equal(eVARENUM.VT_I4, first.Vals[0].VT);
            Assert.Equal(2.5, first.Vals[1].AsDouble);
            Assert.Equal(eVARENUM.VT_R8, first.Vals[1].VT);
        }
    }
}
