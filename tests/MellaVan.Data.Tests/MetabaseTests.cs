using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using Ionic.Zip;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Transl;
using Xunit;

namespace MellaVan.Data.Tests
{
    public class MetabaseTests : IDisposable
    {
        private static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(MetabaseTests).Assembly.CodeBase).LocalPath);
        // Metabase.zip is the snapshot the build makes from Metabase.xml (023 MellaVan.Data.csproj).
        private static readonly string ZipPath = Path.Combine(Dir, "Metabase.zip");
        private static readonly string XmlPath = Path.Combine(Dir, "Metabase.xml");
        private readonly string tmp = Path.Combine(Path.GetTempPath(), "mvdata-" + Guid.NewGuid().ToString("N"));

        public MetabaseTests()
        {
            Directory.CreateDirectory(tmp);
        }

        public void Dispose()
        {
            Directory.Delete(tmp, true);
        }

        [Fact]
        public void LoadFromXml_SaveToXml_RoundTrip()
        {
            var meta = Metabase.LoadFromXml(XmlPath);
            string first = Path.Combine(tmp, "first.xml"), second = Path.Combine(tmp, "second.xml");
            meta.SaveToXml(first);
            var again = Metabase.LoadFromXml(first);
            again.SaveToXml(second);

            Assert.Equal(File.ReadAllText(first), File.ReadAllText(second));
            Assert.Equal(meta.Version, again.Version);
            Assert.Equal(meta.Structs.Sum(o => o.Members.Count), again.Structs.Sum(o => o.Members.Count));
            var pickup = again.GetSysStruct(eSysStructs.AnalogInputsSettings, eDevSeries.CM15).Members.Single(o => o.Alias == "Pickup");
            Assert.Equal(eEditorTypes.Spin, pickup.EditorTypeId);
            Assert.Equal(1000m, pickup.EditorConfig.NumericEditor.MaxVal);
            Assert.Equal("A", pickup.Units.Alias);
        }

        [Fact]
        public void SaveToXml_KeepsChineseText()
        {
            var meta = Metabase.LoadFromXml(XmlPath);
            var pickup = meta.GetSysStruct(eSysStructs.AnalogInputsSettings, eDevSeries.CM15).Members.Single(o => o.Alias == "Pickup");
            pickup.Name.CN = "CN text";
            string path = Path.Combine(tmp, "cn.xml");
            meta.SaveToXml(path);

            var again = Metabase.LoadFromXml(path);
            Assert.Equal("CN text", again.GetSysStruct(eSysStructs.AnalogInputsSettings, eDevSeries.CM15).Members.Single(o => o.Alias == "Pickup").Name.CN);
        }

        [Fact]
        public void LoadFromFileStorage_AnswersQueries()
        {
            var meta = Metabase.LoadFromFileStorage(ZipPath, eLangs.EN, null, null, loadOvrCache: true);

            Assert.Equal(new Version(2, 0, 0, 1), meta.Version);
            Assert.NotNull(meta.OvrCache);
            Assert.Contains(meta.GetSysStruct(eSysStructs.Commands, eDevSeries.RC5).Members, o => o.Alias == "FaultProfile");
            Assert.Equal("EVENTS log", meta.GetLogTypeName(eWellknownObjects.Log_S_EVENTS, eDevSeries.CM18, eLangs.EN));
            // Without a series: the series of the metabase are tried (eDevSeries.Undefined has no Commands).
            Assert.Equal("EVENTS log", meta.GetLogTypeName(eWellknownObjects.Log_S_EVENTS, eLangs.EN));
            // A series without its own enum of that alias gets the global one.
            Assert.Equal("Включен", meta.GetSysEnumValName(eDevSeries.CM15, eSysEnums.State, 1, eLangs.RU));

            var tree = meta.CreateStructTree(eSysStructs.AnalogInputsSettings, eDevSeries.CM15, null);
            // root + 5 members + the table roots under the names the settings code reads with their blocks
            // (Sys 14 with the modem addresses of data set 908, EnergyMeter 4 + its passive and active tariff schedules of 565
            // nodes each (4 blocks, 32 daily, 32 weekly, 16 seasonal and 32 special-day slots with 6, 3, 4 and 3 fields), UDDG 321 nodes with its 64 UDDG slots) + Prot
            // with 4 groups of the reclose sequence (AROC), side 2's (Side2.AROC), OC1's curve type, library
            // (Library.TCCLibrary) and TELI curve points, the curve type and library of OC2, EF1, EF2 and SEF's curve type on each side
            // and side 2's OC1 curve type and library (1 + 4 * 43; no General block: the 011 layouts carry no DS 50; CM15 keeps no
            // curve library slots), + Comms 6903: TCI's protocol,
            // IOI's 2 values and TCI's point lists of Modbus, DNP3 and IEC 104 (15 Points_* pointsets with a slot per device-0 point
            // of their map: binary inputs 4 * 141, outputs 4 * 39, input registers 257, holding registers 10, counters and analog
            // inputs 2 * 173 and 2 * 88, one string; each slot with its Mode and address, DNP3's inputs, counters and analog inputs
            // with a Class, counters and analog inputs with a Dband, IEC 104's status points, measurements and counters with a Group
            // and Spontaneous, its commands with a ReqSelect, measurements with a DbandAddr and counters with a Timeout)
            Assert.Equal(8551, tree.Count);
            var group2 = tree.Single(o => o.Alias == "Group2");
            Assert.Equal("AnalogInputsSettings.Prot", group2.Path);
            Assert.Equal(new[] { "AROC", "OC1", "OC2", "EF1", "EF2", "SEF", "Side2" }, tree.Where(o => o.Path == "AnalogInputsSettings.Prot.Group2").Select(o => o.Alias));
            // CM15 (and RC5) DS/DP are numbers, and the nodes carry them as such; CM18's are names.
            var seq = tree.Single(o => o.Path == "AnalogInputsSettings.Prot.Group2.AROC" && o.Alias == "ReclosingSequence");
            Assert.Equal(new int?[] { 107, 8 }, new[] { seq.iLastDS, seq.iLastDP });
            Assert.Null(meta.CreateStructTree(eSysStructs.CommonDeviceSettings, eDevSeries.CM18, null).First(o => o.Alias == "Ur").iLastDS);

            var block = meta.GetBlocks(eDevSeries.RC5, eCmdBlockTypes.Status).First(); // the state block; the firmware wizard's Prot block follows
            Assert.Equal("Status", block.MainCmd.CmdMember.Alias);
            Assert.Equal("Position", block.MainCmd.SysStateMember.Alias);
        }

        [Theory]
        [InlineData(eFileMetaStorageFormat.XML)]
        [InlineData(eFileMetaStorageFormat.Binary)]
        public void SaveToStorage_OtherFormats_LoadBack(eFileMetaStorageFormat format)
        {
            var meta = Metabase.LoadFromXml(XmlPath);
            string path = Path.Combine(tmp, "Metabase.zip");
            meta.SaveToStorage(path, new System.Collections.Generic.List<MellaVan.Data.Dto.TreeOvrCache>(), format);

            var loaded = Metabase.LoadFromFileStorage(path, eLangs.EN, null, null, loadOvrCache: true);
            Assert.Equal(meta.Structs.Sum(o => o.Members.Count), loaded.Structs.Sum(o => o.Members.Count));
            var delay = loaded.GetSysStruct(eSysStructs.NetworkSettings, eDevSeries.RC5).Members.Single(o => o.Alias == "Delay");
            Assert.Equal(TimeSpan.FromMinutes(10), delay.EditorConfig.TimeSpanEditor.MaxVal);
            Assert.Equal("s", delay.EditorConfig.TimeSpanEditor.ValUnits.Alias);
        }

        [Fact]
        public void CsvTable_TextWithBackslashes_LoadsBackUnchanged()
        {
            // As FileMetaStorage writes and reads a CSV table: a path with "\t", "\r" and "\n" in it, and a real tab.
            string text = @"C:\temp\reports\new\\" + "\tend";
            string csv = CSVHelper.Save(new[] { new Translation(text) }, '\t', false, true);

            Assert.Equal(text, CSVHelper.Load<Translation>(ref csv, '\t').Single().EN);
        }

        [Fact]
        public void LoadTranslationOnlyFromFile_LoadsTextsAndEnums()
        {
            var meta = Metabase.LoadTranslationOnlyFromFile(ZipPath, eLangs.EN, null);

            Assert.Equal(new Version(2, 0, 0, 1), meta.Version);
            Assert.Contains(meta.Translations, o => o.EN == "Pickup current" && o.RU == "Ток срабатывания");
            Assert.Equal("Closed", meta.GetSysEnumValName(null, eSysEnums.State, 1, eLangs.EN));
        }

        [Fact]
        public void GetSysStruct_Missing_ThrowsOrNull()
        {
            var meta = Metabase.LoadFromFileStorage(ZipPath, eLangs.EN, null, null, loadOvrCache: false);

            var ex = Assert.Throws<Exception>(() => meta.GetSysStruct(eSysStructs.OSC, eDevSeries.CM15));
            Assert.Equal("System struct 'OSC' was not found", ex.Message);
            Assert.Null(meta.GetSysStruct(eSysStructs.OSC, eDevSeries.CM15, throwEx: false));
        }

        [Fact]
        public void EnumValAssign_FromMinMax_ReplacesTheRangeList()
        {
            var item = new EnumVal { sFWs = "[2.0; 3.0)" };
            item.CalcFWMinMax();
            var from = new EnumVal { sFWMin = "1.5", sFWMax = "2.5" };
            from.CalcFWMinMax();

            item.Assign(from);

            Assert.Null(item.FWs);
            Assert.Equal(new Version(1, 5), item.FWMin);
            Assert.Equal("2.5", item.sFWMax);
        }

        [Theory]
        [InlineData("StructMember.csv", true, "Invalid table 'StructMember.csv' hash")]
        [InlineData("Func.csv", false, "Decompression error: file 'Func.csv' not exists in archive")]
        [InlineData("TreeOvrCache.bin", false, "Decompression error: file 'TreeOvrCache.bin' not exists in archive")]
        [InlineData("Manifest.xml", false, "Decompression error: file 'Manifest.xml' not exists in archive")]
        public void LoadFromFileStorage_DamagedOrMissingEntry_Throws(string entry, bool damage, string message)
        {
            string path = Path.Combine(tmp, "Metabase.zip");
            File.Copy(ZipPath, path);
            using (var zip = ZipFile.Read(path))
            {
                if (damage)
                {
                    string text;
                    using (var reader = new StreamReader(zip[entry].OpenReader()))
                        text = reader.ReadToEnd();
                    zip.UpdateEntry(entry, text.Replace("Pickup", "Pickup2"));
                }
                else
                    zip.RemoveEntry(entry);
                zip.Save();
            }

            var ex = Assert.Throws<Exception>(() => Metabase.LoadFromFileStorage(path, eLangs.EN, null, null, loadOvrCache: true));
            Assert.StartsWith(message, ex.Message);
        }

        [Fact]
        public void TranslChanges_Load_MergesIntoMetabase()
        {
            string path = Path.Combine(tmp, "translation changes.v2.xml");
            File.WriteAllText(path,
@"<?xml version=""1.0"" encoding=""utf-8""?>
<TranslChanges>
  <Structs>
    <i Alias=""AnalogInputsSettings""><DevSeries>CM15</DevSeries><Name><RU>Аналоговые входы</RU></Name></i>
  </Structs>
  <StructMembers>
    <i ParentAlias=""AnalogInputsSettings"" Alias=""Label""><DevSeries>RC5</DevSeries><Name><RU>Не та серия</RU></Name></i>
  </StructMembers>
</TranslChanges>");
            var meta = Metabase.LoadFromFileStorage(ZipPath, eLangs.RU, null, null, loadOvrCache: false);

            var changes = TranslChanges.Load(path);
            changes.Merge(meta, eLangs.RU);

            var st = meta.GetSysStruct(eSysStructs.AnalogInputsSettings, eDevSeries.CM15);
            Assert.Equal("Аналоговые входы", st.Name.RU);
            Assert.Equal("Analog Inputs Settings (CM15)", st.Name.EN);
            // the member change names RC5, and CM15 has no such struct member change
            Assert.Equal("Метка", st.Members.Single(o => o.Alias == "Label").Name.RU);
        }
    }
}
