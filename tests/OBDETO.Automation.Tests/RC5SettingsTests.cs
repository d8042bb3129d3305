using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.UDDG;
using Xunit;

namespace OBDETO.Automation.Tests
{
    public sealed partial class RC5Script
    {
        const string RatedFrequency = "Sys.Sets.RatedFrequency";

        /// <summary>Downloads all settings of the unit, sets its rated frequency to 60 Hz in the
        /// database and uploads the system settings: the rated frequency read from the unit before, and
        /// after the upload (its read-back, from the last-read file and through GetLastReadSetting).</summary>
        public int[] ChangeRatedFrequency()
        {
            _conn.DownloadAllSettings(30);
            var read = LastReadRatedFrequency();
            _conn.Recloser.ChangeSetting(RatedFrequency, 60);
            _conn.UploadSettings(SettingsType.Sys, 30);
            return new[] { read, LastReadRatedFrequency(), System.Convert.ToInt32(_conn.Recloser.GetLastReadSetting(RatedFrequency)) };
        }

        int LastReadRatedFrequency()
        {
            var rec = FeederDatabase.Load(_dbDir).Nodes.OfType<RecloserNode>().Single(o => o.DeviceId == "6336");
            var node = StructTreeCache.GetPreloadedStngsTree(rec.RCType, eDevSeries.RC5).Nodes.Find(o => o.Alias == "RatedFrequency");
            return RecloserHelper.LoadSettings(rec, eCMSettingsKinds.LastRead).GetVal(node, null).AsInt;
        }

        /// <summary>Downloads all settings, sets group 1's OC1 curve type to IEC and its library by name to VI and side 2's EF1
        /// type to ANSI and its library by name to EI (the rows one level below the type, as 008 looks them up), uploads the
        /// protection settings: the types and libraries read back from the unit.</summary>
        public string[] WriteCurveLibrariesByName()
        {
            var paths = new[] { "Prot.Group1.OC1.TCCType", "Prot.Group1.OC1.Library.TCCLibrary", "Prot.Group1.Side2.EF1.TCCType", "Prot.Group1.Side2.EF1.Library.TCCLibrary" };
            _conn.DownloadAllSettings(30);
            _conn.Recloser.ChangeSetting(paths[0], "IEC");
            _conn.Recloser.ChangeSetting(paths[1], "VI");
            _conn.Recloser.ChangeSetting(paths[2], "ANSI");
            _conn.Recloser.ChangeSetting(paths[3], "EI");
            _conn.UploadSettings(SettingsType.Prot, 30);
            return paths.Select(o => System.Convert.ToString(_conn.Recloser.GetLastReadSetting(o))).ToArray();
        }

        /// <summary>Downloads the unit's UDDG, puts two schemes (ids 0 and 1, out = AND(signal 1,
        /// signal 2)) into the settings on the computer and uploads the UDDG: the scheme ids read back.</summary>
        public int[] UploadUddgSchemes0And1()
        {
            _conn.DownloadSettings(SettingsType.UDDG, 30);
            var rec = FeederDatabase.Load(_dbDir).Nodes.OfType<RecloserNode>().Single(o => o.DeviceId == "6336");
            var stngs = (OBDETO.RC5.RC5Settings)RecloserHelper.LoadSettings(rec, eCMSettingsKinds.OnComputer);
            stngs.SetUDDG(CM15ConnectionTests.TwoSchemes(1, 2));
            stngs.Save(rec, rec.FirmwareVersion);
            _conn.UploadSettings(SettingsType.UDDG, 30);
            var back = RecloserHelper.LoadSettings(rec, eCMSettingsKinds.LastRead).GetUDDG();
            return back.Schemes.Where(o => o.Circuit != null).Select(o => (int)o.Id).OrderBy(o => o).ToArray();
        }
    }

    [Collection("ObdetoDB")]
    public class RC5SettingsTests
    {
        [Fact]
        public void DownloadsAllSettingsAndUploadsTheSystemSettings()
        {
            using (var host = new RC5ScriptHost(true))
            {
                host.Script.ConnectUsb();
                // the unit's own 50 Hz, then the changed 60 Hz read back after the upload
                Assert.Equal(new[] { 50, 60, 60 }, host.Script.ChangeRatedFrequency());
                host.Script.Disconnect();
            }
        }

        [Fact]
        public void CurveLibrariesSetByNameAreUploadedAndReadBack()
        {
            using (var host = new RC5ScriptHost(true))
            {
                host.Script.ConnectUsb();
                Assert.Equal(new[] { "IEC", OBDETO.Data.TCC.TCCLibrary.KEY_IEC_VI, "ANSI", OBDETO.Data.TCC.TCCLibrary.KEY_ANSI_EI }, host.Script.WriteCurveLibrariesByName());
                host.Script.Disconnect();
            }
        }

        [Fact]
        public void UploadsUddgSchemes0And1AndReadsBothBack()
        {
            using (var host = new RC5ScriptHost(true))
            {
                host.Script.ConnectUsb();
                Assert.Equal(new[] { 0, 1 }, host.Script.UploadUddgSchemes0And1());
                host.Script.Disconnect();
            }
        }
    }
}
