using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data;
using Xunit;

namespace OBDETO.CM18.Tests
{
    /// <summary>
    /// The shipped Metabase.xml with its CM18 profile replaced by CM18.TestProfile.xml (a small
    /// device: Sys/Comms/Prot groups with two sides/ProtConf settings, indication), and the
    /// StructTreeCache built from it.
    /// </summary>
    public sealed class MetaFixture : IDisposable
    {
        public static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(MetaFixture).Assembly.CodeBase).LocalPath);
        public readonly string Tmp = Path.Combine(Path.GetTempPath(), "cm18-" + Guid.NewGuid().ToString("N"));
        public Metabase Meta { get; }
        public StructTree Tree { get; }

        public MetaFixture()
        {
            Directory.CreateDirectory(Tmp);
            string xml = File.ReadAllText(Path.Combine(Dir, "Metabase.xml"));
            string profile = File.ReadAllText(Path.Combine(Dir, "CM18.TestProfile.xml"));
            xml = Regex.Replace(xml, "<Dev Alias=\"CM18\">.*?</Dev>", profile.Trim(), RegexOptions.Singleline);
            string path = Path.Combine(Tmp, "Metabase.xml");
            File.WriteAllText(path, xml);
            Meta = Metabase.LoadFromXml(path);

            StructTreeCache.Clear();
            StructTreeCache.Init(Meta, eLangs.EN, null, null);
            Tree = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM18);
        }

        public StructTreeNode Node(string fullPath)
        {
            return Tree.Nodes.Single(o => o.FullPath == fullPath);
        }

        /// <summary>Function configuration: OC bidirectional (dirMode 3075) and switched on or off.</summary>
        public static CMFuncConf FuncConf(bool ocOn)
        {
            return new CMFuncConf
            {
                Name = "Test",
                ProtConf = new[]
                {
                    new CMVal { DS = "Prot.Conf.OC", DP = "dirMode", Atom = eAtomTypes.atLong, Val = "3075" },
                    new CMVal { DS = "Prot.Conf.OC", DP = "switchOn", Atom = eAtomTypes.atLong, Val = ocOn ? "1" : "0" },
                }
            };
        }

        public void Dispose()
        {
            StructTreeCache.Clear();
            Directory.Delete(Tmp, true);
        }
    }

    [CollectionDefinition("meta")]
    public class MetaCollection : ICollectionFixture<MetaFixture> { }

    /// <summary>Settings files of one recloser in a folder: "wko.kind.xml".</summary>
    sealed class FolderStorage : IWellknownObjectStorage
    {
        readonly string _dir;
        readonly CMFuncConf _funcConf;

        public FolderStorage(string dir, CMFuncConf funcConf)
        {
            _dir = dir;
            _funcConf = funcConf;
            Directory.CreateDirectory(dir);
        }

        public string GetSettingPath(eWellknownObjects wko, eCMSettingsKinds kind, bool createDir = false) => Path.Combine(_dir, wko + "." + kind + ".xml");
        public string GetSettingsChangesPath(bool createDir = false) => Path.Combine(_dir, "changes.xml");
        public string GetUDNameCachePath(bool createDir = false) => Path.Combine(_dir, "udnames.xml");
        public string GetLastSysStatePath() => Path.Combine(_dir, "sysstate.xml");
        public string GetLastJournalPath(eWellknownObjects logType) => throw new NotSupportedException();
        public string GetNextJournalVolumePath(eWellknownObjects logType) => throw new NotSupportedException();
        public TimeSpan? GetTimeZoneUtcOffset() => null;
        public CMFuncConf LoadCMFuncConf(eCMSettingsKinds kind) => _funcConf;
    }
}
