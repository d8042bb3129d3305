using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using Xunit;

namespace OBDETO.Automation.Tests
{
    [Collection("ObdetoDB")]
    public class ObdetoDBSettingsTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        [Fact]
        public void WritesAndReadsASettingByItsPath()
        {
            var rec = ObdetoDB.Create(_dir).CreateFeeder("Line 1").CreateRecloser(eDevSeries.RC5, "R1", "0001", eCMFunctionality.OneSource);
            rec.CreateDefaultSettings(null, 50);
            rec.ChangeSetting("Sys.Sets.RatedFrequency", 60);

            var again = ObdetoDB.Create(_dir).GetAllReclosers().Single();
            Assert.Equal(60, Convert.ToInt32(again.GetSetting("Sys.Sets.RatedFrequency")));
        }

        [Fact]
        public void FindsTheRC5FirmwarePacksOfAVersion()
        {
            var packs = Path.Combine(_dir, "packs");
            Directory.CreateDirectory(packs);
            CMFwUpdater.Tests.FirmwarePackFile.Write(Path.Combine(packs, "a" + RC5.RC5FirmwarePack.EXT), new Version(2, 76, 0), new Version(1, 5), new Version(1, 3));
            CMFwUpdater.Tests.FirmwarePackFile.Write(Path.Combine(packs, "b" + RC5.RC5FirmwarePack.EXT), new Version(2, 77, 0), new Version(1, 5), new Version(1, 3));

            Assert.Equal(2, ObdetoDB.EnumerateFwAssembliesFast(packs, eDevSeries.RC5).Count());
            var found = ObdetoDB.FindRC5FwAssemblies("2.77", packs, false).Single();
            Assert.Equal("b" + RC5.RC5FirmwarePack.EXT, Path.GetFileName(found.Path));
        }
    }
}
