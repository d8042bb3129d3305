using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data;
using Xunit;

namespace OBDETO.AllDevices.Tests
{
    /// <summary>Connection log error texts name codes by the code's own enum names where the Metabase gives none.</summary>
    [Collection("meta")]
    public class ConnLogNamesTests
    {
        readonly Metabase meta;

        public ConnLogNamesTests(MetaFixture f) { meta = f.Meta; }

        [Fact]
        public void RC5FailedFirmwareTaskIsNamedByItsReason()
        {
            // RC5Session's error id of a failed programmer task: 13, the task state, the reason (failedReasonUnknown)
            Assert.Equal("failedReasonUnknown", ConnLogHelper.GetErrorMessage(eDevSeries.RC5, "13.2.0", eCMConnectionTypes.USB, meta, eLangs.EN));
        }

        [Fact]
        public void CM15TypeMismatchNamesBothRecloserTypes()
        {
            // eCM15ConnectionState.RCTypeMismatch (14), with the recloser's type RLE4 and the unit's RLE5
            var details = new ConnErrRCTypeMismatch(4, 3).ToXml();
            Assert.Equal("Recloser type mismatch: RLE4 in the database, RLE5 in the device",
                ConnLogHelper.GetErrorMessage(eDevSeries.CM15, "14", eCMConnectionTypes.Ethernet, meta, eLangs.EN, details));
        }
    }
}
