using OBDETO.CM15.Settings;
using OBDETO.CM15.Settings.TCI;
using Xunit;

namespace OBDETO.CM15.Tests
{
    public class TciMapTests
    {
        static CStngsTCIMap Map()
        {
            var map = new CStngsTCIMap(eCM15ScadaProtocol.Modbus);
            var pnts = map.GetArrPnts(eCM15ScadaPointSet.BinInput);
            for (int i = 0; i < 40; i++)
                pnts.Add(CStngsTCIPnt.Create(map.GetPointStructType(eCM15ScadaPointSet.BinInput), eCM15ScadaPointSet.BinInput));
            pnts[3].Enable = true; pnts[3].LogN = 7;
            pnts[30].Enable = true; pnts[30].LogN = 9;
            return map;
        }

        static void AssertPoints(CStngsTCIMap back)
        {
            var pnts = back.GetArrPnts(eCM15ScadaPointSet.BinInput);
            Assert.Equal(40, pnts.Count);
            Assert.True(pnts.GetPnt(3).Enable);
            Assert.Equal(7u, pnts.GetPnt(3).LogN);
            Assert.Equal(9u, pnts.GetPnt(30).LogN);
            Assert.False(pnts.GetPnt(4).Enable);
            Assert.Null(pnts.GetPnt(40));
        }

        [Fact]
        public void Map_RoundTrip_AllSlots()
        {
            var back = new CStngsTCIMap(eCM15ScadaProtocol.Modbus);
            back.Deserialize(Map().Serialize(10));
            AssertPoints(back);
        }

        [Fact]
        public void Map_RoundTrip_SparseWhenFewPointsKept()
        {
            var map = Map();
            var full = map.Serialize(10);
            var sparse = map.Serialize(10, (n, p) => p.Enable);
            Assert.True(sparse.Length < full.Length);

            var back = new CStngsTCIMap(eCM15ScadaProtocol.Modbus);
            back.Deserialize(sparse);
            AssertPoints(back);
        }

        [Fact]
        public void Map_RoundTrip_WholeWhenOneSlotIsLeftOut()
        {
            // one of 40 slots filtered out: the whole table is still cheaper, with a filler in that slot
            var back = new CStngsTCIMap(eCM15ScadaProtocol.Modbus);
            back.Deserialize(Map().Serialize(10, (n, p) => n != 5));
            AssertPoints(back);
        }
    }
}
