using System.Collections.Generic;
using System.Linq;
using OBDETO.CM15.Settings;
using OBDETO.CM15.Settings.TCI;
using Xunit;

namespace OBDETO.CM15.Tests
{
    /// <summary>
    /// The TCI point maps of the comms settings: the IEC101 map, which PointsConverter sizes and
    /// fills with the firmware defaults alone, written in the old layout and read back; and the
    /// slots of slave devices of Modbus registers made of several parts.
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

        /// <summary>A Low input register (two slots a device) and a Medium holding register (three) of
        /// slave devices land in their own slots and read back as the same point and device.</summary>
        [Fact]
        public void ModbusMultiPartRegistersOfSlaveDevices_ReadBackAsWritten()
        {
            var cfg = new CM15PointProtocolCfg(eCM15ScadaProtocol.Modbus);
            foreach (var t in CM15PointSetCfg.GetPointsetTypes(eCM15ScadaProtocol.Modbus))
                cfg.PointSets.Add(new CM15PointSetCfg(eCM15ScadaProtocol.Modbus, t));
            var tree = OBDETO.Data.StructTreeCache.GetPreloadedStngsTree(CYDENOR.Common.eDevSeries.CM15);
            int dpLow = tree.Nodes.First(o => o.Alias == "TCIProtocolLow").iLastDP.Value;
            int dpMedium = tree.Nodes.First(o => o.Alias == "HR001Medium").iLastDP.Value;
            cfg.PointSets.Single(o => o.Type == eCM15ScadaPointSet.AnalogInput).Points.Add(new CM15PointCfg(dpLow) { DevLogicalNo = 3, Enable = true, LogN = 5 });
            cfg.PointSets.Single(o => o.Type == eCM15ScadaPointSet.HoldingReg).Points.Add(new CM15PointCfg(dpMedium) { DevLogicalNo = 2, Enable = true, LogN = 6 });

            var back = PointsConverter.EtalonDeserialize(eCM15ScadaProtocol.Modbus, PointsConverter.EtalonSerialize(cfg, 13), 13);

            var mapped = back.PointSets.SelectMany(o => o.Points).Where(o => o.Enable).Select(o => o.Alias + "/" + o.DevLogicalNo + "/" + o.LogN + "/" + o.ArrIndex);
            // device 3 of the Low part: slot 3 * 2 after it; device 2 of the Medium part: 2 * 3 after it
            Assert.Equal(new[] { "TCIProtocolLow/3/5/6", "HR001Medium/2/6/7" }, mapped);
        }
    }
}
