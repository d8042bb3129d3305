using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using CYDENOR.Common;
using OBDETO.RC5.Logs;

namespace OBDETO.RC5.Tests
{
    /// <summary>
    /// Fault-locator records (DS 2 = rcrdFltLocType, phasor values in DS 0) inside the fault profile:
    /// kept through save and load, and left out of the fault events of the profile table.
    /// </summary>
    [Collection("structtree")]
    public class FaultLocatorTests
    {
        static readonly DateTime T0 = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
        static RC5Val Val(ushort ds, ushort dp, string val) { return new RC5Val { DS = ds, DP = dp, iVT = (ushort)eVARENUM.VT_I4, Val = val }; }

        [Fact]
        public void FaultLocatorRecord_KeptApartFromFaultEvents()
        {
            var log = new RC5FaultProfile { ProviderVer = "2.84.1", Records = new[]
            {
                new RC5FaultProfileRec { Id = 1, Time = T0, Vals = new[] { Val(4, 1, "14") } },
                new RC5FaultProfileRec { Id = 2, Time = T0.AddSeconds(1), Vals = new[] { Val(2, 0, "1"), Val(0, 0, "1600"), Val(0, 6, "320") } },
            } };
            var path = Path.Combine(Path.GetTempPath(), "rc5flt_" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                log.SaveRecordsToStorage(path);
                var loaded = new RC5FaultProfile();
                loaded.LoadFromStorage(path, null, true);
                Assert.Equal(RC5FaultProfileRec.eFltProfRecTypes.rcrdFltProf, loaded.Records[0].GetRecType());
                Assert.Equal(RC5FaultProfileRec.eFltProfRecTypes.rcrdFltLocType, loaded.Records[1].GetRecType());
                Assert.Equal(320, loaded.Records[1].Vals[2].AsInt);

                var meta = MellaVan.Data.Metabase.LoadFromXml(Path.Combine(Path.GetDirectoryName(new Uri(typeof(FaultLocatorTests).Assembly.CodeBase).LocalPath), "Metabase.xml"));
                var rows = loaded.AsVisualTable(0, new Version(2, 0), meta, eLangs.EN, null, false, eBuildTypes.Release).Rows.Cast<DataRow>().ToArray();
                Assert.All(rows, r => Assert.False((bool)r["HasError"]));
                // the profile record is part of the fault events; the locator record fills nothing beyond the base columns
                Assert.Equal(false, rows[0]["ProtActive"]);
                Assert.Equal(DBNull.Value, rows[1]["ProtActive"]);
            }
            finally { File.Delete(path); }
        }
    }
}
