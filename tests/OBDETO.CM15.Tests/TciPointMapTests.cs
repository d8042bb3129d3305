using System.Collections.Generic;
using System.Linq;
using OBDETO.CM15.Settings;
using OBDETO.CM15.Settings.TCI;
using Xunit;

namespace OBDETO.CM15.Tests
{
    /// <summary>
    /// The TCI point maps of the comms settings as far as they run without the firmware's point
    /// tables (Settings/TCI/PointTypes.cs): the IEC101 map, which PointsConverter sizes and fills
    /// with the firmware defaults alone, written in the old layout and read back.
    /// </summary>
    [Collection("meta")]
    public class TciPointMapTests
    {
        [Fact]
        public void Iec101Map_WrittenForOldComms_ReadBack()
        {
            var comms = new CM15CommsSettings
            {
                SCADAPointProtocols = new List<CM15PointProtocolCfg> { new CM15PointProtocolCfg(eCM15ScadaProtocol.IEC101) }
            };

            // comms object version 8 and later has no IEC101 map
            Assert.Empty(comms.TCIPointsToBinary(8));

            var bytes = comms.TCIPointsToBinary(7)[eCM15ScadaProtocol.IEC101];
            var map = new CStngsTCIMap(eCM15ScadaProtocol.IEC101);
            map.Deserialize(bytes);

            // 32 devices per point; every slot carries the firmware's default group 1
            var sizes = new Dictionary<eCM15ScadaPointSet, int>
            {
                { eCM15ScadaPointSet.BinInput, 110 * 32 }, { eCM15ScadaPointSet.String, 110 * 32 },
                { eCM15ScadaPointSet.BinOutput, 17 * 32 }, { eCM15ScadaPointSet.AnalogInput, 31 * 32 },
                { eCM15ScadaPointSet.BinCounter, 168 * 32 }, { eCM15ScadaPointSet.HoldingReg, 31 * 32 },
                { eCM15ScadaPointSet.DoubleBinCmd, 17 * 32 }, { eCM15ScadaPointSet.iec101SetPntCmd, 32 },
            };
            foreach (var s in sizes)
            {
                var pnts = map.GetArrPnts(s.Key);
                Assert.Equal(s.Value, pnts.Count);
                Assert.All(pnts, p => Assert.Equal(1, p.Group));
            }

            // IEC101 maps are not parsed back into points
            Assert.Empty(PointsConverter.Deserialize(eCM15ScadaProtocol.IEC101, bytes, 7).PointSets);
        }
    }
}
