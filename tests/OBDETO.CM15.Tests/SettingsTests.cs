using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.CM15.Settings;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using Xunit;

namespace OBDETO.CM15.Tests
{
    /// <summary>The shipped Metabase and the StructTreeCache built from it.</summary>
    public sealed class MetaFixture : IDisposable
    {
        public Metabase Meta { get; }

        public MetaFixture()
        {
            var dir = Path.GetDirectoryName(new Uri(typeof(MetaFixture).Assembly.CodeBase).LocalPath);
            // the shipped CM15 profile (with what new CM15 settings read: the rated values struct
            // and a rated frequency enum named by Hz)
            string xml = File.ReadAllText(Path.Combine(dir, "Metabase.xml"));
            int dev = xml.IndexOf("<Dev Alias=\"CM15\">");
            xml = xml.Substring(0, dev) + xml.Substring(dev);
            _tmp = Path.Combine(Path.GetTempPath(), "cm15meta-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(_tmp, xml);
            Meta = Metabase.LoadFromXml(_tmp);
            StructTreeCache.Clear();
            StructTreeCache.Init(Meta, eLangs.EN, null, null);
        }

        readonly string _tmp;

        public void Dispose()
        {
            StructTreeCache.Clear();
            File.Delete(_tmp);
        }
    }

    static class StringExt
    {
        public static string ReplaceFirst(this string s, string what, string with)
        {
            int i = s.IndexOf(what, StringComparison.Ordinal);
            return s.Substring(0, i) + with + s.Substring(i + what.Length);
        }
    }

    [CollectionDefinition("meta")]
    public class MetaCollection : ICollectionFixture<MetaFixture> { }

    [Collection("meta")]
    public class SystemSettingsTests
    {
        readonly Metabase _meta;
        public SystemSettingsTests(MetaFixture f) { _meta = f.Meta; }

        // SysSettings v1: u16 version, u16 reserved, BCD password, SM type, recloser type, reserved, CM type, 8 reserved
        static byte[] Binary(eCM15RecloserType rcType, byte cmType)
        {
            var b = new byte[20];
            b[0] = 1;
            BitConverter.GetBytes(0xFFFF1234u).CopyTo(b, 4); // BCD, unused nibbles 0xF
            b[8] = 2;
            b[9] = (byte)rcType;
            b[11] = cmType;
            return b;
        }

        [Fact]
        public void Binary_Parsed_And_SerializedBack()
        {
            var bytes = Binary(eCM15RecloserType.RRE4, 0);

            var stngs = CM15SystemSettings.Create(bytes, _meta, eCM15RecloserType.RRE4, null);

            Assert.Equal(1, stngs.ObjVersion);
            Assert.Equal("1234", stngs.GetVal(null, null, 901, 1).Val); // BCD password as digits
            Assert.Equal(2, stngs.GetVal(null, null, 901, 2).AsInt);
            Assert.Equal(bytes, stngs.ToBinary(1, _meta, eCM15RecloserType.RRE4, null));
        }
    }

    /// <summary>Settings files of one recloser in a folder: "wko.kind.xml".</summary>
    sealed class FolderStorage : IWellknownObjectStorage
    {
        readonly string _dir;
        public FolderStorage(string dir) { _dir = dir; Directory.CreateDirectory(dir); }
        public string GetSettingPath(eWellknownObjects wko, eCMSettingsKinds kind, bool createDir = false) => Path.Combine(_dir, wko + "." + kind + ".xml");
        public string GetSettingsChangesPath(bool createDir = false) => Path.Combine(_dir, "changes.xml");
        public string GetUDNameCachePath(bool createDir = false) => Path.Combine(_dir, "udnames.xml");
        public string GetLastSysStatePath() => Path.Combine(_dir, "sysstate.xml");
        public string GetLastJournalPath(eWellknownObjects logType) => throw new NotSupportedException();
        public string GetNextJournalVolumePath(eWellknownObjects logType) => throw new NotSupportedException();
        public TimeSpan? GetTimeZoneUtcOffset() => null;
        public CMFuncConf LoadCMFuncConf(eCMSettingsKinds kind) => null;
    }

    [Collection("meta")]
    public class CM15SettingsTests : IDisposable
    {
        readonly Metabase _meta;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "cm15stngs-" + Guid.NewGuid().ToString("N"));
        public CM15SettingsTests(MetaFixture f) { _meta = f.Meta; }
        public void Dispose() { if (Directory.Exists(_dir)) Directory.Delete(_dir, true); }

        [Fact]
        public void Default_Saved_Loaded_Cloned()
        {
            var stngs = new CM15Settings(60, 18d, eCM15RecloserType.RRE4, null, null, _meta, eCMSettingsKinds.Current);
            Assert.Equal((int)eCM15RecloserType.RRE4, stngs.GetRCType());

            var storage = new FolderStorage(_dir);
            stngs.Save(storage, null);
            var loaded = CM15Settings.Load(storage, eCMSettingsKinds.Current, null);

            Assert.Equal((int)eCM15RecloserType.RRE4, loaded.GetRCType());
            Assert.True(loaded.Exists(eWellknownObjects.Sys));
            var clone = loaded.Clone();
            clone.SetRCType((int)eCM15RecloserType.RRE5);
            Assert.Equal((int)eCM15RecloserType.RRE4, loaded.GetRCType());
            Assert.Equal((int)eCM15RecloserType.RRE5, clone.GetRCType());
        }
    }
}
