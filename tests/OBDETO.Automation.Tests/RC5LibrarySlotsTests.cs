using System.Linq;
using Xunit;
using static OBDETO.Data.TCC.TCCLibrary;

namespace OBDETO.Automation.Tests
{
    public sealed partial class RC5Script
    {
        /// <summary>Downloads all settings, sets four curve elements of group 1 (OC1, EF2 and side 2's EF1, SEF) each to
        /// its own library by type and name, uploads the protection settings: the libraries read back from the unit.</summary>
        public string[] WriteFourCurveLibraries()
        {
            var set = new[] { "OC1", "IEC", "VI", "Side2.EF1", "ANSI", "EI", "EF2", "IEC", "I", "Side2.SEF", "ANSI", "MI" };
            _conn.DownloadAllSettings(30);
            for (int i = 0; i < set.Length; i += 3)
            {
                _conn.Recloser.ChangeSetting("Prot.Group1." + set[i] + ".TCCType", set[i + 1]);
                _conn.Recloser.ChangeSetting("Prot.Group1." + set[i] + ".Library.TCCLibrary", set[i + 2]);
            }
            _conn.UploadSettings(SettingsType.Prot, 30);
            return Enumerable.Range(0, 4).Select(i => System.Convert.ToString(_conn.Recloser.GetLastReadSetting("Prot.Group1." + set[i * 3] + ".Library.TCCLibrary"))).ToArray();
        }
    }

    [Collection("ObdetoDB")]
    public class RC5LibrarySlotsTests
    {
        [Fact]
        public void FourElementsOnFourLibrariesAreUploadedAndReadBack()
        {
            using (var host = new RC5ScriptHost(true))
            {
                host.Script.ConnectUsb();
                Assert.Equal(new[] { KEY_IEC_VI, KEY_ANSI_EI, KEY_IEC_I, KEY_ANSI_MI }, host.Script.WriteFourCurveLibraries());
                host.Script.Disconnect();
            }
        }
    }
}
