using System;
using System.IO;
using System.Text;
using CYDENOR.Common;
using OBDETO.CM15.Tests;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.Automation.Tests
{
    /// <summary>
    /// A CM15 firmware pack sent to the CM15 controller stand-in over IP: the controller takes the
    /// IOM image and applies it.
    /// </summary>
    [Collection("ObdetoDB")]
    public class CM15FirmwareTests : IDisposable
    {
        const string Serial = "CM15-008-03";
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));
        readonly StandIn _device = new StandIn("CM15Controller", "-port={0} -serial=" + Serial + " -fw=13.0.5", "listening");
        readonly Connector _connector;

        public CM15FirmwareTests()
        {
            var logger = new Logger(Path.Combine(_dir, "auto.log"), 3, false);
            var db = ObdetoDB.Create(Path.Combine(_dir, "db"), logger, metaPath: CM15ConnectionTests.MetabaseWithAutomationRoots(_dir));
            _connector = new Connector(db, logger);
            _connector.StartDispatcher();
        }

        public void Dispose()
        {
            _connector.StopDispatcher();
            _device.Dispose();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Assembly 13.1.1 for comms settings object version 13: the DSP image carries the assembly
        /// in its text header ("#rev dspver Smajor.minor. commit x"), objects.yml the object version.
        /// </summary>
        string WritePack()
        {
            var dsp = new byte[200];
            Encoding.ASCII.GetBytes("#1 42 S13.1.  gi.abc x ").CopyTo(dsp, 16);
            var path = Path.Combine(_dir, "FS-CS_ImSoft_Assembly_131(x).tar");
            File.WriteAllBytes(path, TarBuilder.Build(
                TarBuilder.Entry("p_compat/objects.yml", "object_versions:\n  CommsSettings: 13\n"),
                Tuple.Create("p_dsp/cm15_Dsp.bin", dsp),
                TarBuilder.Entry("p_hwcode/hwcode", "iom: h3\n"),
                TarBuilder.Entry("p_iom/iom-mp-h3-s12.bin", "iom")));
            return path;
        }

        [Fact]
        public void UpdatesTheIomFirmwareOfTheUnit()
        {
            var pack = WritePack();
            var conn = _connector.ConnectIP(eDevSeries.CM15, "127.0.0.1:" + _device.Port, Serial, null, 30);
            conn.WaitHardwareInfo(30);
            conn.UpdateFirmware(pack, false, new[] { FirmwareType.IOM }, 2);
            Assert.False(conn.IsAlive); // the session is closed after the update
        }

        [Fact]
        public void AModuleThePackLacksIsRefusedBeforeAnythingIsSent()
        {
            var pack = WritePack();
            var conn = _connector.ConnectIP(eDevSeries.CM15, "127.0.0.1:" + _device.Port, Serial, null, 30);
            conn.WaitHardwareInfo(30);
            var e = Assert.Throws<Exception>(() => conn.UpdateFirmware(pack, false, new[] { FirmwareType.Host }, 2));
            Assert.StartsWith("Firmware pack does not contains", e.Message);
            Assert.True(conn.IsAlive);
            conn.Disconnect(20);
        }
    }
}
