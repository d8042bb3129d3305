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

        /// <summary>Downloads all settings, sets one curve type by its path and another in the protection table
        /// of the settings on the computer (as the protection editor saves it), uploads the protection settings:
        /// both types as read back from the unit.</summary>
        public string[] WriteCurveTypes(string byPath, string inTable, string type)
        {
            _conn.DownloadAllSettings(30);
            _conn.Recloser.ChangeSetting(byPath, type);
            var rec = FeederDatabase.Load(_dbDir).Nodes.OfType<RecloserNode>().Single(o => o.DeviceId == "6336");
            var cms = new System.Collections.Generic.List<OBDETO.AllDevices.Base.vCMInfo>().AddInfo(rec, RecloserHelper.LoadSettings(rec, eCMSettingsKinds.Device, null), null);
            var meta = MellaVan.Data.Metabase.LoadFromXml(Path.Combine(Path.GetDirectoryName(_dbDir), "Metabase.xml"));
            var dt = DTFactory.Create(eDevSeries.RC5, eWellknownObjects.RM_Prot_Stngs, cms, meta, false, eBuildTypes.Release, OBDETO.AllDevices.Base.eStngsEditMode.Recloser);
            dt.Create(eLangs.EN);
            var cell = dt.GetCMCells(cms[0].Id).OfType<OBDETO.AllDevices.Base.vEditCell>().Single(o => o.Node.FullPath.EndsWith("." + inTable.Substring("Prot.".Length)));
            dt.SetUserVal(cell, cell.Node.EnumType.GetValue(type, true).Value);
            dt.SaveChanges(dt.GetChangesTree());
            _conn.UploadSettings(SettingsType.Prot, 30);
            return new[] { (string)_conn.Recloser.GetLastReadSetting(byPath), (string)_conn.Recloser.GetLastReadSetting(inTable) };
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

        /// <summary>Group 1's side 2 OC2 curve type (DS 2 at side 2's DP 688) set to TELA by its path and its SEF
        /// one (DS 10 DP 640) in the protection table, uploaded to the unit and read back.</summary>
        [Fact]
        public void RC5CurveTypesByPathAndInTheTableAreWrittenAndReadBack()
        {
            using (var host = new RC5ScriptHost(true))
            {
                host.Script.ConnectUsb();
                Assert.Equal(new[] { "TELA", "TELA" }, host.Script.WriteCurveTypes("Prot.Group1.Side2.OC2.TCCType", "Prot.Group1.SEF.TCCType", "TELA"));
                host.Script.Disconnect();
            }
        }
    }
}
