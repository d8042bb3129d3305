using System;
using System.IO;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.Automation.Tests
{
    public sealed partial class RC5Script
    {
        /// <summary>Downloads all settings, then reads a value by its path as read from the unit, changes
        /// it in the database and reads it back: the value read, then the changed one.</summary>
        public decimal[] ChangeByPath(string path, double value)
        {
            _conn.DownloadAllSettings(30);
            var read = Convert.ToDecimal(_conn.Recloser.GetLastReadSetting(path));
            _conn.Recloser.ChangeSetting(path, value);
            return new[] { read, Convert.ToDecimal(_conn.Recloser.GetSetting(path)) };
        }
    }

    /// <summary>
    /// Settings paths as scripts name them under the settings root (Sys..., Comms.&lt;protocol&gt;...):
    /// a CM15 system and comms value and an RC5 comms value, read from the unit and changed.
    /// </summary>
    [Collection("ObdetoDB")]
    public class SettingsPathTests
    {
        [Fact]
        public void SystemAndCommsValuesAreReadAndChangedByTheirPaths()
        {
            const string Serial = "CM15-008-07";
            var dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));
            var dbDir = Path.Combine(dir, "db");
            FeederDatabase.CreateEmptyAndSave(dbDir);
            var fdb = FeederDatabase.Load(dbDir);
            var feeder = fdb.NewFeeder(new FeederNode { Name = "F1" }, fdb.GetRootNode());
            fdb.Nodes.Add(feeder);
            fdb.Nodes.Add(fdb.NewRecloser(new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.RLE6) { DeviceId = Serial }, feeder));
            fdb.Save();
            var logger = new Logger(Path.Combine(dir, "auto.log"), 3, false);
            var connector = new Connector(ObdetoDB.Create(dbDir, logger, metaPath: CM15ConnectionTests.MetabaseWithAutomationRoots(dir)), logger);
            connector.StartDispatcher();
            try
            {
                using (var device = new StandIn("CM15Controller", "-port={0} -serial=" + Serial + " -password=4321 -fw=13.0.5", "listening"))
                {
                    var conn = connector.ConnectIP(eDevSeries.CM15, "127.0.0.1:" + device.Port, Serial, "4321", 30);
                    conn.DownloadSettings(SettingsType.Sys, 30);
                    conn.DownloadSettings(SettingsType.Comms, 30);
                    foreach (var path in new[] { "Sys.Gen.Pickup", "Comms.Net.Pickup" })
                    {
                        // found as read from the unit (whose system and comms layouts hold no value of these)
                        conn.Recloser.GetLastReadSetting(path);
                        conn.Recloser.ChangeSetting(path, 250.5);
                        Assert.Equal(250.5m, Convert.ToDecimal(conn.Recloser.GetSetting(path)));
                    }
                    conn.Disconnect(20);
                }
            }
            finally { connector.StopDispatcher(); }
            try { Directory.Delete(dir, true); } catch (IOException) { }

            using (var host = new RC5ScriptHost(true))
            {
                host.Script.ConnectUsb();
                Assert.Equal(new[] { 100m, 250.5m }, host.Script.ChangeByPath("Comms.PCI.Pickup", 250.5));
                host.Script.Disconnect();
            }
        }
    }
}
