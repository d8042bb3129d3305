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
    /// <summary>RC5 settings cloned, and merged with the settings last read from the device.</summary>
    [Collection("structtree")]
    public class SettingsMergeTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "rc5merge-" + Guid.NewGuid().ToString("N"));
        readonly Metabase _meta = Metabase.LoadFromXml(Path.Combine(Path.GetDirectoryName(new Uri(typeof(SettingsMergeTests).Assembly.CodeBase).LocalPath), "Metabase.xml"));

        public SettingsMergeTests()
        {
            StructTreeCache.Clear();
            StructTreeCache.Init(_meta, eLangs.EN, null, null);
        }

        public void Dispose() { StructTreeCache.Clear(); if (Directory.Exists(_dir)) Directory.Delete(_dir, true); }

        static decimal Ui(ICMSettings s, MellaVan.Data.Dto.StructTreeNode node) => Convert.ToDecimal(s.GetVal(node, null).GetUIValFormat(node, null).Value);

        [Fact]
        public void Clone_IsIndependent_MergeWithLastRead_TakesTheDeviceEdit()
        {
            var tree = StructTreeCache.GetPreloadedStngsTree((int)eRC5RecloserType.Ring, eDevSeries.RC5);
            var pickup = tree.Nodes.First(o => o.Alias == "Pickup" && o.Path.Contains(".Prot.Group1."));
            var cur = new RC5Settings(60, 18d, eRC5RecloserType.Ring, _meta, eCMSettingsKinds.CurrentSettings);
            cur.SetVal(pickup, null, 250m, true);

            var clone = cur.Clone();
            clone.SetVal(pickup, null, 300m, true);
            clone.MergeChanges((int)eRC5RecloserType.Ring, "2.0");
            Assert.Equal(300m, Ui(clone, pickup));
            Assert.Equal(250m, Ui(cur, pickup));
            Assert.Single(cur.GetChanges(true));

            // the device reports the edit: it is merged into the current settings, which are saved
            var last = new RC5Settings(60, 18d, eRC5RecloserType.Ring, _meta, eCMSettingsKinds.LastRead);
            last.SetVal(pickup, null, 250m, false);
            last.MergeChanges((int)eRC5RecloserType.Ring, "2.0");
            cur.MergeWithLastRead(new FolderStorage(_dir), eWellknownObjects.protSettings, last, tree, (int)eRC5RecloserType.Ring);

            var saved = RC5Settings.Load(new FolderStorage(_dir), eCMSettingsKinds.CurrentSettings, null);
            Assert.Equal(250m, Ui(saved, pickup));
        }
    }
}
