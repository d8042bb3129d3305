using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data;
using OBDETO.RC5.Enums;
using Xunit;

namespace OBDETO.RC5.Tests
{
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

    /// <summary>RC5 jobs on the shipped Metabase.</summary>
    [Collection("structtree")]
    public class SettingsJobTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "rc5stngs-" + Guid.NewGuid().ToString("N"));
        public void Dispose() { StructTreeCache.Clear(); if (Directory.Exists(_dir)) Directory.Delete(_dir, true); }

        /// <summary>The shipped Metabase names every step of the Linux update (the step values 10..90).</summary>
        [Fact]
        public void ShippedMetabaseNamesEveryLinuxUpdateStep()
        {
            var dir = Path.GetDirectoryName(new Uri(typeof(SettingsJobTests).Assembly.CodeBase).LocalPath);
            var meta = Metabase.LoadFromXml(Path.Combine(dir, "Metabase.xml"));
            foreach (Linux.eRC5LinuxUpdateStep step in Enum.GetValues(typeof(Linux.eRC5LinuxUpdateStep)))
                Assert.False(string.IsNullOrEmpty(Linux.RC5LinuxUpdater.GetStepName(step, meta, eLangs.EN)), step.ToString());
        }

        /// <summary>With the shipped Metabase: new settings (SetsStruct), saved and loaded back, a protection
        /// value changed, merged by its path (".Prot.Group1.") and DS/DP (numeric for RC5), saved and loaded.</summary>
        [Fact]
        public void NewSettingsSavedLoadedChangedAndMerged()
        {
            var dir = Path.GetDirectoryName(new Uri(typeof(SettingsJobTests).Assembly.CodeBase).LocalPath);
            var meta = Metabase.LoadFromXml(Path.Combine(dir, "Metabase.xml"));
            StructTreeCache.Clear();
            StructTreeCache.Init(meta, eLangs.EN, null, null);

            var tree = StructTreeCache.GetPreloadedStngsTree((int)eRC5RecloserType.Ring, eDevSeries.RC5);
            var stngs = new RC5Settings(60, 18d, eRC5RecloserType.Ring, meta, eCMSettingsKinds.CurrentSettings);
            var storage = new FolderStorage(_dir);
            stngs.Save(storage, "2.0");
            var loaded = RC5Settings.Load(storage, eCMSettingsKinds.CurrentSettings, null);
            Assert.Equal((int)eRC5RecloserType.Ring, loaded.GetRCType());

            var node = tree.Nodes.First(o => o.Alias == "Pickup" && o.Path.Contains(".Prot.Group1."));
            loaded.SetVal(node, null, 250m, true);
            Assert.Single(loaded.GetChanges(true));
            loaded.MergeChanges((int)eRC5RecloserType.Ring, "2.0");
            loaded.Save(storage, "2.0");
            var again = RC5Settings.Load(storage, eCMSettingsKinds.CurrentSettings, null);
            Assert.Equal(250m, Convert.ToDecimal(again.GetVal(node, null).GetUIValFormat(node, null).Value));
        }
    }
}
