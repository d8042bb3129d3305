using System;
using System.IO;
using System.Linq;
using OBDETO.Automation;
using OBDETO.Automation.Exceptions;
using Xunit;

namespace OBDETO.Automation.Tests
{
    // ObdetoDB loads its metabase into process-wide caches, so tests that open one run one at a time.
    [Collection("ObdetoDB")]
    public class ObdetoDBTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        [Fact]
        public void CreatesDatabaseAndFindsItsNodesWhenOpenedAgain()
        {
            var db = ObdetoDB.Create(_dir);
            db.CreateFolder("Substation");
            var feeder = db.CreateFeeder("Line 1", 50, 10.0);
            Assert.Equal(50u, feeder.RatedFrequency);

            var again = ObdetoDB.Create(_dir);
            Assert.Equal(new[] { "Substation" }, again.GetAllFolders().Select(o => o.Name).ToArray());
            var f = again.GetAllFeeders().Single();
            Assert.Equal("Line 1", f.Name);
            Assert.Equal(10.0, f.RatedVoltage);
            Assert.Empty(again.GetAllReclosers());
        }

        [Fact]
        public void RejectsSecondNodeOfSameNameIgnoringCaseAndDeletes()
        {
            var db = ObdetoDB.Create(_dir);
            var feeder = db.CreateFeeder("Line 1");
            Assert.Throws<NonUniqueNameException>(() => db.CreateFolder("LINE 1"));

            db.Delete(feeder);
            Assert.Empty(db.GetAllFeeders());
            Assert.Empty(ObdetoDB.Create(_dir).GetAllFeeders());
        }

        [Fact]
        public void CreatesReclosersForNewUnitsWithTheAutomationFunctionalities()
        {
            // Feeder.CreateRecloser's default (no functionality) and OneSource must map to an RC type.
            var feeder = ObdetoDB.Create(_dir).CreateFeeder("Line 1");
            Assert.Equal(CYDENOR.Common.eCMFunctionality.Undefined, feeder.CreateRecloser(CYDENOR.Common.eDevSeries.RC5, "RC1").Functionality);
            feeder.CreateRecloser(CYDENOR.Common.eDevSeries.RC5, "RC2", "0002", CYDENOR.Common.eCMFunctionality.OneSource);

            var rec = ObdetoDB.Create(_dir).GetAllReclosers().Single(o => o.Name == "RC2");
            Assert.Equal("0002", rec.DeviceId);
            Assert.Equal(CYDENOR.Common.eCMFunctionality.Recloser, rec.Functionality);
        }
    }
}
