using System;
using System.IO;
using System.Linq;
using Xunit;
using OBDETO.RC5.Settings;
using OBDETO.RC5.VALVIZO;

namespace OBDETO.RC5.Tests
{
    public class ValvizoTests
    {
        const string Export =
            "<TestSequenceBranch><TestSequence Header=\"Root\" isFolder=\"true\"><Children>" +
            "<TestSequence Header=\"Fault\" isFolder=\"false\" SimDrv=\"true\"><TestDatas>" +
            "<Test Freq=\"50\" Time=\"0.5\"><Phasors><Phasor Name=\"Ia\" Mag=\"100\" Angle=\"0\" /><Phasor Name=\"In\" Mag=\"12.3\" Angle=\"0\" />" +
            "<Phasor Name=\"Uap\" Mag=\"6.35\" Angle=\"-120\" /></Phasors></Test>" +
            "<Test Freq=\"49.5\" Time=\"1\"><Phasors><Phasor Name=\"Ia\" Mag=\"600\" Angle=\"-30\" /></Phasors></Test>" +
            "</TestDatas></TestSequence></Children></TestSequence></TestSequenceBranch>";

        static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "valvizo_" + Guid.NewGuid().ToString("N") + ".xml");
        }

        /// <summary>
        /// A VALVIZO export is read, written and read again; its sequence becomes the sensor
        /// simulator block, one test and ten sines per step, unset phasors taken from the step before.
        /// </summary>
        [Fact]
        public void ExportIsReadWrittenAndTurnedIntoTheSimulatorBlock()
        {
            var path = TempFile();
            File.WriteAllText(path, Export);
            var copy = TempFile();
            ValvizoExport.ToXmlFile(ValvizoExport.FromXmlFile(path), copy);

            var node = ValvizoExport.FindTestSequenceByName("fault", ValvizoExport.FromXmlFile(copy));
            var tests = node.Data.Tests.ToArray();
            Assert.True(node.Data.SimDrv);
            Assert.Equal(2, tests.Length);
            Assert.Equal(600, tests[1].IaMag);
            Assert.Equal(6.35, tests[1].UapMag);
            Assert.True(node.Chart_x_Visible.ContainsKey("PF3Ph"));

            var sim = new RC5SensorSimSettings(node, new Version(2, 84, 1));
            Assert.Equal(2, sim.Tests.Count);
            Assert.Equal(49500, sim.Tests[1].Freq);
            Assert.Equal(20, sim.Sines.Count);
            Assert.Equal(6350, sim.Sines[14].FirstHarmRMS);   // Uap of the second step
            Assert.Equal(-120, sim.Sines[14].Phase);
        }

        /// <summary>
        /// The neutral current is sent in tenths from firmware 2.76.78 (but not 2.77.11/12), with bit
        /// 15 marking whole amperes from 1000 A up; in tenths on the 2.72 line; as whole amperes otherwise.
        /// </summary>
        [Theory]
        [InlineData("2.84.1", 123)]
        [InlineData("2.77.11", 12)]
        [InlineData("2.72.5", 123)]
        [InlineData("2.70.0", 12)]
        public void NeutralCurrentScaleFollowsTheFirmware(string fwVer, int expected)
        {
            var path = TempFile();
            File.WriteAllText(path, Export);
            var node = ValvizoExport.FindTestSequenceByName("Fault", ValvizoExport.FromXmlFile(path));

            var sim = new RC5SensorSimSettings(node, new Version(fwVer));

            Assert.Equal(expected, sim.Sines[3].FirstHarmRMS);
        }

        // A copied step is edited on its own: the step it was copied from keeps its values.
        [Fact]
        public void CopiedStepIsEditedWithoutTheOriginal()
        {
            var step = new SimTest { IaMag = 100 };
            var copy = step.Clone();
            copy.IaMag = 200;
            Assert.Equal(100, step.IaMag);
        }
    }
}
