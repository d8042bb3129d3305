using System.IO;
using Xunit;

namespace OBDETO.Automation.Tests
{
    public sealed partial class RC5Script
    {
        /// <summary>A VALVIZO file with one test sequence of two timed steps (EndCond 3) of 1.5 s.</summary>
        const string Valvizo = @"<?xml version=""1.0"" encoding=""utf-8""?>
<TestSequenceBranch>
  <TestSequence Header=""Trip"" isFolder=""false"" SimDrv=""true"" RunTestN=""0"">
    <TestDatas>
      <Test Freq=""50"" Command=""0"" EndCond=""3"" Time=""1.5""><Phasors><Phasor Name=""Ia"" Mag=""400"" Angle=""0"" /></Phasors></Test>
      <Test Freq=""50"" Command=""0"" EndCond=""3"" Time=""1.5""><Phasors><Phasor Name=""Ia"" Mag=""0"" Angle=""0"" /></Phasors></Test>
    </TestDatas>
  </TestSequence>
</TestSequenceBranch>";

        /// <summary>Runs the file's sequence on the unit's sensor simulator to its end, then stops the
        /// simulator: the last step the unit reported, and whether it still simulates.</summary>
        public string SimulateFromValvizoFile(string path)
        {
            File.WriteAllText(path, Valvizo);
            _conn.WaitNextSysState(30);
            _conn.StartSensorSimulatorFromValvizoFile(path);
            _conn.WaitSimulation(10);
            var step = _conn.GetSimulationCurTestN();
            _conn.StopSensorSimulator(30);
            return step + " " + _conn.IsSimulationActive();
        }
    }

    [Collection("ObdetoDB")]
    public class RC5SensorSimTests
    {
        // Runs once 013 takes SensorSimSettings as a settings object (a folder in
        // RecloserNode.GetSpecialDir, a file name in CMFilename.GetSettingFilename).
        [Fact]
        public void RunsTheSequenceOfAValvizoFileOnTheSensorSimulator()
        {
            using (var host = new RC5ScriptHost(true))
            {
                host.Script.ConnectUsb();
                Assert.Equal("2 False", host.Script.SimulateFromValvizoFile(Path.Combine(host.Dir, "trip.valvizo")));
                host.Script.Disconnect();
            }
        }
    }
}
