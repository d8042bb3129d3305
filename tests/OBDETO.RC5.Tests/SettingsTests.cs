using Xunit;
using OBDETO.RC5.Settings;

namespace OBDETO.RC5.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SensorSimulatorSettingsGoToTheDevicePacketAndBack()
        {
            var bytes = RC5SensorSimSettings.CreateDummy().SerializeToBytes();

            // version, VarCtrl, Mode, one test of six words, ten sines of four words
            Assert.Equal(6 + 12 + 10 * 8, bytes.Length);
            var back = RC5SensorSimSettings.DeserializeFromBytes(bytes);
            Assert.Single(back.Tests);
            Assert.Equal(538, back.Tests[0].Ctrl1.Data);
            Assert.Equal(10, back.Sines.Count);
            Assert.Equal(-120, back.Sines[1].Phase);
            Assert.Equal(6200, back.Sines[4].FirstHarmRMS);
            Assert.Equal(bytes, back.SerializeToBytes());
        }

        [Fact]
        public void SettingsWithoutValuesGiveNoValue()
        {
            var grp = new RC5ProtGroupSettings();

            Assert.Null(grp.GetVal("RC5.Prot.Group1.OC1", "Pickup", 1, 2));
        }
    }
}
