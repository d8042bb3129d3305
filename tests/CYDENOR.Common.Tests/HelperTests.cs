using System;
using System.Globalization;
using System.IO;
using System.Threading;
using CYDENOR.Common;
using Xunit;

namespace CYDENOR.Common.Tests
{
    public class Sample
    {
        public string Name { get; set; }
        public int Count { get; set; }
        public eDevSeries Series { get; set; }
    }

    public class HelperTests
    {
        [Fact]
        public void Fill_FormatsInvariantAndLeavesTextWithoutArgsAlone()
        {
            var saved = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
                Assert.Equal("RC 7: 1.50", Helper.Fill("RC {0}: {1:0.00}", 7, 1.5));
                Assert.Equal("x=2", "x={0}".Fill(2));
                Assert.Equal("{not a format}", "{not a format}".Fill());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void CaseInsensitiveCompares()
        {
            Assert.True(Helper.StrCmpI(".ZIP", ".zip"));
            Assert.True(Helper.StrCmpI(null, null));
            Assert.False(Helper.StrCmpI(".zip", null));
            Assert.True(Helper.StartsWithI("Strings-EN.xml", "strings-"));
            Assert.True("c:\\db\\ConnLog.XML".EndsWithI("connlog.xml"));
            Assert.False(Helper.StartsWithI(null, "a"));
        }

        [Fact]
        public void RemovePrefixSuffixAndUnQuote()
        {
            Assert.Equal("1.2.3", Helper.RemovePrefix("FwVer=1.2.3", "FwVer="));
            Assert.Equal("fwver=1.2.3", Helper.RemovePrefix("fwver=1.2.3", "FwVer="));   // case-sensitive
            Assert.Equal("Settings", Helper.RemovePrefixI("rc5.Settings", "RC5."));
            Assert.Equal("Prot", Helper.RemoveSuffix(Helper.RemoveSuffix("ProtCommonSide", "Side"), "Common"));
            Assert.Equal("backup", Helper.RemoveSuffixI("backup.ZIP", ".zip"));
            Assert.Equal("a \"b\" c", Helper.UnQuote("\"a \"b\" c\""));
            Assert.Equal("\"open", Helper.UnQuote("\"open"));
        }

        [Fact]
        public void Serialize_RoundTripsThroughStringAndFile()
        {
            var s = new Sample { Name = "Feeder 1", Count = 3, Series = eDevSeries.Rc5 };
            string xml = Helper.SerializeToString(s, false, false, true);
            Assert.StartsWith("<?xml version=\"1.0\"?>", xml);
            Assert.DoesNotContain("xmlns:xsi", xml);
            Assert.Contains("<Series>RC5</Series>", xml);
            var back = Helper.DeserializeFromString<Sample>(xml);
            Assert.Equal("Feeder 1", back.Name);
            Assert.Equal(eDevSeries.RC5, back.Series);

            string path = Path.Combine(Path.GetTempPath(), "cydenor-common-test-" + Guid.NewGuid() + ".xml");
            try
            {
                Helper.Serialize(s, path);
                Assert.Equal(3, Helper.DeserializeFromFile<Sample>(path).Count);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ZeroTerminatedStrings_StopAtZeroAndReplaceNonPrintables()
        {
            var bytes = new byte[] { (byte)'A', (byte)'B', 0x01, (byte)'C', 0, (byte)'D' };
            Assert.Equal("AB_C", Helper.ToZeroTerminatedAsciiString(bytes, '_'));
            Assert.Equal("AB C", bytes.ToZeroTerminatedString());
            Assert.Equal("XYZ", new byte[] { (byte)'X', (byte)'Y', (byte)'Z' }.ToZeroTerminatedAsciiString());
        }

        [Fact]
        public void ToInstanceOfEnumAndIn()
        {
            Assert.Equal(eWellknownObjects.SysState, Helper.To<eWellknownObjects>(7));
            Assert.Equal(eLangs.PL, ((uint)2).To<eLangs>());
            Assert.True(eDevSeries.Cm15.In(eDevSeries.RC5, eDevSeries.CM15));
            Assert.False(Helper.In("Side", "Common", "Group1"));
        }
    }

    public class TDictAndEnumTests
    {
        [Fact]
        public void Get_GivesTheLanguageAndFallsBackToEnglish()
        {
            var t = new TDict("Close", "Закрыть");
            var full = new TDict { EN = "Collapse", RU = "Свернуть", PL = "Zwiń", CN = "折叠" };
            Assert.Equal("Закрыть", t.Get(eLangs.RU));
            Assert.Equal("Закрыть", t.Get(eLangs.RUS));
            Assert.Equal("Close", t.Get(eLangs.PL));
            Assert.Equal("Close", t.Get(eLangs.CN, false));
            Assert.Null(t.Get(eLangs.CN, true));
            Assert.Equal("Zwiń", full.Get(eLangs.PL));
            Assert.Equal("Collapse", full.Get(eLangs.ES));
        }

        [Fact]
        public void AliasesShareTheValueAndToStringGivesTheOwnName()
        {
            // Folder names and metabase aliases are built from ToString, so every spelling must
            // print as its object's own name.
            Assert.Equal("RC5", eDevSeries.Series7xx.ToString());
            Assert.Equal("CM18", eDevSeries.Devices.ToString());
            Assert.Equal("RU", eLangs.RUS.ToString());
            Assert.Equal("SysStngs", eWellknownObjects.Stngs_Sys.ToString());
            Assert.Equal("EventLog", eWellknownObjects.LogEvent.ToString());
            Assert.Equal(eWellknownObjects.OscLog, eWellknownObjects.OscJournalLog);
            Assert.Equal(new object[] { eCMFunctionality.Recloser, eWellknownObjects.ProtStngs, eWellknownObjects.CommsStngs, eDevSeries.CM15 }, new object[] { eCMFunctionality.SingleSide, eWellknownObjects.RP, eWellknownObjects.COMM, eDevSeries.ObdeTo });
            // The same for every value: ToString never gives an alias (aliases carry XmlIgnore).
            foreach (var t in new[] { typeof(eDevSeries), typeof(eLangs), typeof(eWellknownObjects), typeof(eBuildTypes), typeof(eCMFunctionality) })
                foreach (var v in Enum.GetValues(t))
                    Assert.False(t.GetField(v.ToString()).IsDefined(typeof(System.Xml.Serialization.XmlIgnoreAttribute), false), t.Name + "." + v);
        }

        [Fact]
        public void WkoKinds()
        {
            Assert.True(Helper.IsStngs(eWellknownObjects.RM_Comms_Stngs));
            Assert.False(Helper.IsStngs(eWellknownObjects.SysState));
            Assert.True(Helper.IsLog(eWellknownObjects.Rc5Syslog));
            Assert.False(Helper.IsLog(eWellknownObjects.ConnLog));
            Assert.True(Helper.IsEnergyMeterLog(eWellknownObjects.LogMeterEvent));
            Assert.False(Helper.IsEnergyMeterLog(eWellknownObjects.EventLog));
        }
    }
}
