using System;
using System.Data;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.RC5.Logs;
using Xunit;

namespace OBDETO.RC5.Tests
{
    /// <summary>RC5 fault and load profile records shown as table rows with their measured values (shipped Metabase).</summary>
    [Collection("structtree")]
    public class ProfileTableTests
    {
        static readonly DateTime T0 = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
        static readonly MellaVan.Data.Metabase Meta = MellaVan.Data.Metabase.LoadFromXml(
            Path.Combine(Path.GetDirectoryName(new Uri(typeof(ProfileTableTests).Assembly.CodeBase).LocalPath), "Metabase.xml"));
        static RC5Val Val(ushort ds, ushort dp, string val) { return new RC5Val { DS = ds, DP = dp, iVT = (ushort)eVARENUM.VT_I4, Val = val }; }

        static DataRow Row(IJournal log)
        {
            var row = log.AsVisualTable(0, new Version(2, 0), Meta, eLangs.EN, null, false, eBuildTypes.Release).Rows.Cast<DataRow>().Single();
            Assert.False((bool)row["HasError"]);
            return row;
        }

        [Fact]
        public void FaultAndLoadProfiles_ShowCurrentsAndVoltages()
        {
            var fault = Row(new RC5FaultProfile { ProviderVer = "2.84.1", Records = new[] { new RC5FaultProfileRec { Id = 1, Time = T0,
                Vals = new[] { Val(0, 17, "812"), Val(0, 18, "790"), Val(0, 19, "805"), Val(0, 23, "1000") } } } });
            Assert.Equal(812m, fault["Ia"]);
            Assert.Equal(805m, fault["Ic"]);
            Assert.Equal(10m, fault["U1P"]);

            var load = Row(new RC5LoadProfile { ProviderVer = "2.84.1", Records = new[] { new RC5LoadProfileRec { Id = 1, Time = T0,
                Vals = new[] { Val(0, 3, "120"), Val(0, 7, "1000") } } } });
            Assert.Equal(120m, load["Ia"]);
            Assert.Equal(10m, load["Uab"]);
        }

        // The neutral current, kept in tenths when DS 1 / DP 40 is absent, is shown alike each time the record is.
        [Fact]
        public void FaultProfile_NeutralCurrentIsShownAlikeEachTime()
        {
            var log = new RC5FaultProfile { ProviderVer = "2.84.1", Records = new[] { new RC5FaultProfileRec { Id = 1, Time = T0,
                Vals = new[] { Val(0, 20, "12") } } } };
            Assert.Equal(120m, Row(log)["In"]);
            Assert.Equal(120m, Row(log)["In"]);
        }
    }
}
