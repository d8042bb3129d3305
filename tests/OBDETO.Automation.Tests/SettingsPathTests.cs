using System;
using CYDENOR.Common;
using OBDETO.Data;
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

        /// <summary>Changes a comms text by its path, uploads the comms settings and downloads them:
        /// the text read before, then the one read back from the unit.</summary>
        public string[] WriteCommsTextByPath(string path, string value)
        {
            var read = (string)_conn.Recloser.GetLastReadSetting(path);
            _conn.Recloser.ChangeSetting(path, value);
            _conn.UploadSettings(SettingsType.Comms, 30);
            _conn.DownloadSettings(SettingsType.Comms, 30);
            return new[] { read, (string)_conn.Recloser.GetLastReadSetting(path) };
        }
    }

    /// <summary>
    /// Settings paths as scripts name them under the settings root (Comms.&lt;protocol&gt;...): an RC5
    /// comms value read from the unit and changed, and a comms text written to the unit and read back
    /// (the CM15 ones: CM15ConnectionTests).
    /// </summary>
    [Collection("ObdetoDB")]
    public class SettingsPathTests
    {
        [Fact]
        public void RC5CommsValueIsReadAndChangedByItsPath()
        {
            using (var host = new RC5ScriptHost(true))
            {
                host.Script.ConnectUsb();
                Assert.Equal(new[] { 100m, 250.5m }, host.Script.ChangeByPath("Comms.PCI.Pickup", 250.5));
                Assert.Equal(new[] { "PCI", "Feeder 7 PCI" }, host.Script.WriteCommsTextByPath("Comms.PCI.Label", "Feeder 7 PCI"));
                host.Script.Disconnect();
            }
        }
    }
}
