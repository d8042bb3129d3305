using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.Automation.Tests
{
    public sealed partial class RC5Script
    {
        /// <summary>Reads the system settings alone from the unit found on USB (a recloser made
        /// for it, of the default type) and reads their rated frequency by path.</summary>
        public int ReadOneKindRatedFrequency()
        {
            _conn.DownloadSettings(SettingsType.Sys, 30);
            return Convert.ToInt32(_conn.Recloser.GetLastReadSetting("Sys.Sets.RatedFrequency"));
        }
    }

    /// <summary>
    /// A script reconnecting after a refused password to the CM15 controller stand-in (password
    /// 4321). The dispatcher starts in the constructor, as a script starts it before its work.
    /// </summary>
    [Collection("ObdetoDB")]
    public class CM15ReconnectTests : IDisposable
    {
        const string Serial = "CM15-008-21";
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));
        readonly StandIn _device = new StandIn("CM15Controller", "-port={0} -serial=" + Serial + " -password=4321 -fw=13.0.5", "listening");
        readonly Connector _connector;

        public CM15ReconnectTests()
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

        [Fact]
        public void AfterARefusedPasswordTheRightOneConnects()
        {
            var ip = "127.0.0.1:" + _device.Port;
            Assert.ThrowsAny<Exception>(() => _connector.ConnectIP(eDevSeries.CM15, ip, Serial, "1111", 30));
            var conn = _connector.ConnectIP(eDevSeries.CM15, ip, Serial, "4321", 30);
            Assert.True(conn.IsAlive);
            conn.Disconnect(20);
        }
    }

    /// <summary>Reading one settings kind of an RC5 unit, and creating default settings.</summary>
    [Collection("ObdetoDB")]
    public class RC5SettingsKindTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void OneSettingsKindReadIsReadableByItsPath()
        {
            using (var host = new RC5ScriptHost())
            {
                host.Script.ConnectUsb();
                Assert.Equal(50, host.Script.ReadOneKindRatedFrequency()); // the unit's own 50 Hz
                host.Script.Disconnect();
            }
        }

        [Fact]
        public void DefaultSettingsCarryTheMetabaseDefaults()
        {
            ObdetoDB.Create(_dir).CreateFeeder("Line 1").CreateRecloser(eDevSeries.RC5, "R1", "0001", eCMFunctionality.OneSource).CreateDefaultSettings(null, 50);

            // the stored settings hold the Metabase default of a value no rated value sets (umbilical length 7)
            var rec = FeederDatabase.Load(_dir).Nodes.OfType<RecloserNode>().Single();
            var node = StructTreeCache.GetPreloadedStngsTree(rec.RCType, eDevSeries.RC5).Nodes.Find(o => o.Alias == "UmbilicalLength");
            Assert.Equal(7, RecloserHelper.LoadSettings(rec, eCMSettingsKinds.Current).GetVal(node, null).AsInt);
        }
    }
}
