using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.CM15.Logs;
using OBDETO.CM15.Settings;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using Xunit;

namespace OBDETO.CM15.Tests
{
    public class EventLogTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "cm15log-" + Guid.NewGuid().ToString("N"));

        public EventLogTests() { Directory.CreateDirectory(_dir); }
        public void Dispose() { Directory.Delete(_dir, true); }

        // v1 record: Gn u32, Ni u32, time YY MM DD hh mm ss msH msL, event code, ...
        static byte[] Record(uint gn, uint ni, int minute, byte evt)
        {
            var recType = typeof(CM15ObjVersions).Assembly.GetType("OBDETO.CM15.Structs.Logs.EventLog.EventLogRec_v1", true);
            var rec = new byte[System.Runtime.InteropServices.Marshal.SizeOf(recType)];
            BitConverter.GetBytes(gn).CopyTo(rec, 0);
            BitConverter.GetBytes(ni).CopyTo(rec, 4);
            new byte[] { 24, 3, 15, 10, (byte)minute, 5, 0, 0 }.CopyTo(rec, 8);
            rec[16] = evt;
            return rec;
        }

        [Fact]
        public void Read_Save_Load()
        {
            var bytes = Record(100, 1, 20, 3).Concat(Record(101, 2, 21, 4)).ToArray();

            var log = new CM15EventLog(bytes, 1);

            Assert.Equal(2, log.RecordCount);
            Assert.Equal(2u, log.LastRecordId);
            Assert.Equal(101u, log.LastRecordGn);
            Assert.Equal(new DateTime(2024, 3, 15, 10, 21, 5), log.LastRecordTime.Value.ToLocalTime());

            var path = Path.Combine(_dir, "EventLog.log");
            Assert.Equal(2, log.SaveRecordsToStorage(path));
            // the same records again are not appended twice
            Assert.Equal(0, log.SaveRecordsToStorage(path));

            var loaded = new CM15EventLog();
            loaded.LoadFromStorage(path, null, true);
            Assert.Equal(new uint[] { 100, 101 }, loaded.Records.Select(o => o.Gn).ToArray());
            Assert.Equal(log.Records[1].Time, loaded.Records[1].Time);
        }

        [Fact]
        public void Read_LengthOfNoKnownVersion_Throws()
        {
            var bytes = Record(1, 1, 0, 1).Concat(new byte[3]).ToArray();
            Assert.Throws<Exception>(() => new CM15EventLog(bytes, 1));
        }
    }
}
