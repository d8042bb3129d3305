using System;
using System.IO;
using System.Linq;
using OBDETO.CM15.Logs;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using Xunit;

namespace OBDETO.CM15.Tests
{
    /// <summary>The other CM15 journals: device records decoded, saved to storage and loaded again.</summary>
    [Collection("meta")]
    public class LogJobTests : IDisposable
    {
        readonly MellaVan.Data.Metabase _meta;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "cm15logs-" + Guid.NewGuid().ToString("N"));
        public LogJobTests(MetaFixture f) { _meta = f.Meta; Directory.CreateDirectory(_dir); }
        public void Dispose() { Directory.Delete(_dir, true); }

        // every record starts with Gn u32, Ni u32, time YY MM DD hh mm ss msH msL
        static byte[] Records(string recType, params uint[] gns)
        {
            var t = typeof(CM15ObjVersions).Assembly.GetType("OBDETO.CM15.Structs.Logs." + recType, true);
            int size = System.Runtime.InteropServices.Marshal.SizeOf(t);
            var all = new byte[size * gns.Length];
            for (int i = 0; i < gns.Length; i++)
            {
                BitConverter.GetBytes(gns[i]).CopyTo(all, i * size);
                BitConverter.GetBytes((uint)i + 1).CopyTo(all, i * size + 4);
                new byte[] { 24, 3, 15, 10, (byte)(20 + i), 5, 0, 0 }.CopyTo(all, i * size + 8);
            }
            return all;
        }

        [Theory]
        [InlineData(typeof(CM15ChangeLog), "ChangeLog.ChangeLogRec_v1")]
        [InlineData(typeof(CM15MalfunctionLog), "MalfunctionLog.MalfLogRec_v1")]
        [InlineData(typeof(CM15CommsLog), "CommsLog.CommsLogRec_v1")]
        [InlineData(typeof(CM15EnergyMeterLog), "EnergyMeterLog.EnergyMeterLogRec_v1")]
        [InlineData(typeof(CM15FaultProfile), "FaultProfile.FaultProfileRec_v1")]
        [InlineData(typeof(CM15LoadProfile), "LoadProfile.LoadProfileRec_v1")]
        public void Log_Read_Save_Load(Type logType, string recType)
        {
            var log = (IJournal)Activator.CreateInstance(logType, Records(recType, 100, 101), 1);
            Assert.Equal(2, log.RecordCount);
            Assert.Equal(101u, log.LastRecordGn);

            var path = Path.Combine(_dir, logType.Name + ".log");
            Assert.Equal(2, log.SaveRecordsToStorage(path));

            var loaded = (IJournal)Activator.CreateInstance(logType);
            loaded.LoadFromStorage(path, null, true);
            Assert.Equal(2, loaded.RecordCount);
            Assert.Equal(101u, loaded.LastRecordGn);
            Assert.Equal(log.LastRecordTime, loaded.LastRecordTime);

            // decoded into a table by the log's record struct
            var table = loaded.AsVisualTable((int)eCM15RecloserType.RRE4, new Version(2, 0), _meta, CYDENOR.Common.eLangs.EN, null, false, CYDENOR.Common.eBuildTypes.Release);
            Assert.Equal(2, table.Rows.Count);
            Assert.All(table.Rows.Cast<System.Data.DataRow>(), r => Assert.IsType<DateTime>(r["DateTime"]));
        }
    }
}
