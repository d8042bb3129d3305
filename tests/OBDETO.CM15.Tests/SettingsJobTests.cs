using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.Dto;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using Xunit;

namespace OBDETO.CM15.Tests
{
    /// <summary>
    /// CM15 settings edited by the nodes of the Metabase settings tree (DS/DP and editor of the node):
    /// kept as changes, saved and loaded, merged into their subset, and merged with the last read.
    /// </summary>
    [Collection("meta")]
    public class SettingsJobTests : IDisposable
    {
        static readonly Version Fw = new Version(2, 0);
        readonly Metabase _meta;
        readonly StructTree _tree;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "cm15edit-" + Guid.NewGuid().ToString("N"));
        public SettingsJobTests(MetaFixture f)
        {
            _meta = f.Meta;
            _tree = StructTreeCache.GetPreloadedStngsTree((int)eCM15RecloserType.RRE4, eDevSeries.CM15);
        }
        public void Dispose() { if (Directory.Exists(_dir)) Directory.Delete(_dir, true); }

        StructTreeNode Node(string path) => _tree.Nodes.Single(o => o.Path + "." + o.Alias == path);
        StructTreeNode SysSubFunc => Node("AnalogInputsSettings.Sys.Settings.SubFunc");
        StructTreeNode Grp(int n) => Node("AnalogInputsSettings.Prot.Group" + n + ".AROC.ReclosingSequence");

        CM15Settings New(eCMSettingsKinds kind) => new CM15Settings(60, 18d, eCM15RecloserType.RRE4, "2.0", null, _meta, kind);

        [Fact]
        public void Edits_SavedAsChanges_MergedIntoTheirSubsets()
        {
            var storage = new FolderStorage(_dir);
            New(eCMSettingsKinds.Current).Save(storage, "2.0");
            var stngs = CM15Settings.Load(storage, eCMSettingsKinds.Current, null);

            stngs.SetVal(SysSubFunc, Fw, 250m, true);
            stngs.SetVal(Grp(2), Fw, 33, true);
            Assert.Equal(2, stngs.GetChanges(true).Length);
            stngs.SaveChanges(storage);

            var reloaded = CM15Settings.Load(storage, eCMSettingsKinds.Current, null);
            Assert.Empty(reloaded.GetChanges(true));
            Assert.Equal(250, reloaded.GetVal(SysSubFunc, Fw).AsDouble);
            Assert.Null(reloaded.GetVal(SysSubFunc, Fw, noCache: true));  // stored only once merged
            reloaded.MergeChanges((int)eCM15RecloserType.RRE4, "2.0");
            Assert.Empty(reloaded.GetChanges(false));
            Assert.Equal(250, reloaded.GetVal(SysSubFunc, Fw, noCache: true).AsDouble);
            Assert.Equal(33, reloaded.GetVal(Grp(2), Fw, noCache: true).AsDouble);
            Assert.Null(reloaded.GetVal(Grp(3), Fw, noCache: true));

            reloaded.Save(storage, "2.0");
            Assert.Equal(33, CM15Settings.Load(storage, eCMSettingsKinds.Current, null).GetVal(Grp(2), Fw).AsDouble);
        }

        [Fact]
        public void MergeWithLastRead_TakesTheEditsTheDeviceReports()
        {
            var storage = new FolderStorage(_dir);
            var cur = New(eCMSettingsKinds.Current);
            cur.SetVal(SysSubFunc, Fw, 250m, true);
            cur.SetVal(Grp(1), Fw, 33, true);
            var last = New(eCMSettingsKinds.LastRead);
            last.SetVal(SysSubFunc, Fw, 250m, false);
            last.MergeChanges((int)eCM15RecloserType.RRE4, "2.0");

            cur.MergeWithLastRead(storage, eWellknownObjects.Sys, last, _tree, (int)eCM15RecloserType.RRE4);

            var saved = CM15Settings.Load(storage, eCMSettingsKinds.Current, null);
            Assert.Equal(250, saved.GetVal(SysSubFunc, Fw).AsDouble);
            // only the system subset was merged: the protection edit stays pending
            Assert.False(saved.Exists(eWellknownObjects.Prot));
        }
    }
}
