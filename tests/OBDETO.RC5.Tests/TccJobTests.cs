using System.Linq;
using Xunit;
using OBDETO.Data.TCC;
using OBDETO.RC5.Settings;

namespace OBDETO.RC5.Tests
{
    public class TccJobTests
    {
        [Fact]
        public void TabularLibraryKeepsItsPointsThroughTheRC5Slot()
        {
            var lib = new TCCLibraryTabular("Fuse 40K", null, new double[,] { { 2, 10 }, { 5, 1.5 }, { 20, 0.1 } });

            var slot = RC5TccLib.FromTCCLibrary(lib, 3);
            Assert.Equal(3, slot.Id);
            Assert.Equal(new[] { "2, 10", "5, 1.5", "20, 0.1" }, slot.Points.Select(o => o.ToString()));
            Assert.NotNull(slot.UniqueKey);

            var back = (TCCLibraryTabular)slot.ToTCCLibrary();
            Assert.Equal(new[] { 2.0, 5, 20 }, back.Points.Select(o => o.I));
            Assert.Equal(new[] { 10, 1.5, 0.1 }, back.Points.Select(o => o.T));
        }
    }
}
