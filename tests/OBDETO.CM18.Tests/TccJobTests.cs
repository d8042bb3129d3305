using System.Linq;
using CYDENOR.Common;
using OBDETO.CM18.Settings;
using OBDETO.Data.TCC;
using Xunit;

namespace OBDETO.CM18.Tests
{
    public class TccJobTests
    {
        [Fact]
        public void TabulatedPoints_KeptPerElement_ThroughTheSettingsXml()
        {
            var group = new CM18ProtGroupSettings(1);
            group.SetTabulatedTCCPoints(new[] { new TCCPoint(2, 10), new TCCPoint(20, 0.1) }, "OC1", "TabulatedTELI");
            group.SetTabulatedTCCPoints(new[] { new TCCPoint(3, 5) }, "OC1", "TabulatedTELI");   // replaces, no second entry
            group.SetTabulatedTCCPoints(null, "EF1", "TabulatedTELI");

            var loaded = Helper.DeserializeFromString<CM18ProtGroupSettings>(Helper.SerializeToString(group));

            Assert.Equal(new[] { "3:5" }, loaded.GetTabulatedTCCPoints("OC1", "TabulatedTELI").Select(o => o.I + ":" + o.T));
            Assert.Empty(loaded.GetTabulatedTCCPoints("EF1", "TabulatedTELI"));
            Assert.Null(loaded.GetTabulatedTCCPoints("EF2", "TabulatedTELI"));
        }
    }
}
