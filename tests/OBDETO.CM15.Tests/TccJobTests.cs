using System.Linq;
using CYDENOR.Common;
using OBDETO.CM15.Settings;
using OBDETO.Data.TCC;
using Xunit;

namespace OBDETO.CM15.Tests
{
    public class TccJobTests
    {
        [Fact]
        public void TabulatedPoints_KeptPerDsDp_ThroughTheSettingsXml()
        {
            var group = new CM15ProtGroupSettings(1);
            group.SetTabulatedTCCPoints(new[] { new TCCPoint(2, 10), new TCCPoint(20, 0.1) }, 60001, 40);
            group.SetTabulatedTCCPoints(new[] { new TCCPoint(3, 5) }, 60001, 40);   // replaces, no second entry
            group.SetTabulatedTCCPoints(new[] { new TCCPoint(4, 1) }, 60002, 40);

            var loaded = Helper.DeserializeFromString<CM15ProtGroupSettings>(Helper.SerializeToString(group));

            Assert.Equal(new[] { "3:5" }, loaded.GetTabulatedTCCPoints(60001, 40).Select(o => o.I + ":" + o.T));
            Assert.Equal(new[] { "4:1" }, loaded.GetTabulatedTCCPoints(60002, 40).Select(o => o.I + ":" + o.T));
            Assert.Null(loaded.GetTabulatedTCCPoints(60003, 40));
        }
    }
}
