using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using Xunit;

namespace OBDETO.CM18.Tests
{
    [Collection("meta")]
    public class SettingsTests
    {
        const string Fr = "CommonDeviceSettings.Sys.GenSett.Fr";
        const string Ur = "CommonDeviceSettings.Sys.GenSett.Ur";
        const string Port = "CommonDeviceSettings.Comms.IOI.Port";
        static readonly Version Fw = new Version(2, 0);
        readonly MetaFixture f;

        public SettingsTests(MetaFixture f) { this.f = f; }

        FolderStorage Storage() => new FolderStorage(Path.Combine(f.Tmp, Guid.NewGuid().ToString("N")), MetaFixture.FuncConf(true));

        [Fact]
        public void Defaults_SavedAndLoadedBack()
        {
            var stngs = new CM18Settings(60, 18.0, "2.0", f.Meta, MetaFixture.FuncConf(true), eCMSettingsKinds.Current);
            var storage = Storage();
            stngs.Save(storage, "2.0");

            var loaded = CM18Settings.Load(storage, eCMSettingsKinds.Current, null);

            // 60 Hz is stored as the enum value of "60"; the voltage as given.
            Assert.Equal(1, loaded.GetVal(f.Node(Fr), Fw).AsInt);
            Assert.Equal(18.0, loaded.GetVal(f.Node(Ur), Fw).AsDouble);
            Assert.Equal("2.0", loaded.GetFwVersion(eWellknownObjects.SysSettings));
            Assert.True(loaded.HasSide2);
            Assert.Null(CM18Settings.Load(Storage(), eCMSettingsKinds.Current, null));
        }

        [Fact]
        public void Edits_SavedAsChanges_MergedIntoSubsets()
        {
            var storage = Storage();
            new CM18Settings(60, 18.0, "2.0", f.Meta, MetaFixture.FuncConf(true), eCMSettingsKinds.Current).Save(storage, "2.0");
            var stngs = CM18Settings.Load(storage, eCMSettingsKinds.Current, null);

            stngs.SetVal(f.Node(Ur), Fw, 20.5, true);
            stngs.SetVal(f.Node(Port), Fw, 3, true);
            Assert.Equal(2, stngs.GetChanges(true).Length);
            stngs.SaveChanges(storage);

            var reloaded = CM18Settings.Load(storage, eCMSettingsKinds.Current, null);
            Assert.Empty(reloaded.GetChanges(true));
            Assert.Equal(20.5, reloaded.GetVal(f.Node(Ur), Fw).AsDouble);
            // The stored value changes only once the edits are merged.
            Assert.Equal(18.0, reloaded.GetVal(f.Node(Ur), Fw, noCache: true).AsDouble);
            reloaded.MergeChanges(0, "2.0");
            Assert.Empty(reloaded.GetChanges(false));
            Assert.Equal(20.5, reloaded.GetVal(f.Node(Ur), Fw, noCache: true).AsDouble);
            Assert.Equal(3, reloaded.GetVal(f.Node(Port), Fw, noCache: true).AsInt);
        }

        [Fact]
        public void ProtGroupEdits_ReachOnlyTheirGroup()
        {
            var stngs = new CM18Settings(50, 10.0, "2.0", f.Meta, MetaFixture.FuncConf(true), eCMSettingsKinds.Current);
            var g2 = f.Node("CommonDeviceSettings.Prot.Group2.Side1.OC.Pickup");
            var g3 = f.Node("CommonDeviceSettings.Prot.Group3.Side1.OC.Pickup");

            stngs.SetVal(g2, Fw, 250.0, true);
            stngs.MergeChanges(0, "2.0");

            Assert.Equal(250.0, stngs.GetVal(g2, Fw, noCache: true).AsDouble);
            Assert.Null(stngs.GetVal(g3, Fw, noCache: true));
        }

        [Fact]
        public void Clone_IsIndependent()
        {
            var stngs = new CM18Settings(60, 18.0, "2.0", f.Meta, MetaFixture.FuncConf(true), eCMSettingsKinds.Current);
            stngs.SetVal(f.Node(Ur), Fw, 19.0, true);

            var cln = stngs.Clone();
            cln.SetVal(f.Node(Ur), Fw, 25.0, true);
            cln.MergeChanges(0, "2.0");

            Assert.Equal(19.0, stngs.GetVal(f.Node(Ur), Fw).AsDouble);
            Assert.Equal(18.0, stngs.GetVal(f.Node(Ur), Fw, noCache: true).AsDouble);
            Assert.Equal(25.0, cln.GetVal(f.Node(Ur), Fw, noCache: true).AsDouble);
        }

        [Fact]
        public void FuncConf_DecidesSide2()
        {
            var stngs = new CM18Settings(60, 18.0, "2.0", f.Meta, MetaFixture.FuncConf(true), eCMSettingsKinds.Current);
            Assert.True(stngs.HasSide2);

            stngs.SetFuncConf(MetaFixture.FuncConf(false));
            Assert.False(stngs.HasSide2);
            Assert.Equal("2.0", stngs.GetFwVersion(eWellknownObjects.ProtectionFunctions));
        }

        [Fact]
        public void EnumCondition_FollowsStoredValue()
        {
            // Label is shown only at 60 or 400 Hz (condition Fr = 60 || Fr = 400).
            var label = f.Node("CommonDeviceSettings.Sys.GenSett.Label");
            var funcConf = MetaFixture.FuncConf(true);
            var s60 = new CM18Settings(60, 18.0, "2.0", f.Meta, funcConf, eCMSettingsKinds.Current);
            var s50 = new CM18Settings(50, 18.0, "2.0", f.Meta, funcConf, eCMSettingsKinds.Current);

            Assert.True(f.Tree.CalcNodeVisible(label, s60, Fw, funcConf, true));
            Assert.False(f.Tree.CalcNodeVisible(label, s50, Fw, funcConf, true));
        }

        [Fact]
        public void MergeWithLastRead_TakesEditsTheDeviceReports()
        {
            var storage = Storage();
            var cur = new CM18Settings(60, 18.0, "1.0", f.Meta, MetaFixture.FuncConf(true), eCMSettingsKinds.Current);
            cur.SetVal(f.Node(Ur), Fw, 20.5, true);
            cur.SetVal(f.Node(Port), Fw, 3, true);
            var last = new CM18Settings(60, 18.0, "2.0", f.Meta, MetaFixture.FuncConf(true), eCMSettingsKinds.LastRead);
            last.SetVal(f.Node(Ur), Fw, 20.5, false);
            last.MergeChanges(0, "2.0");

            cur.MergeWithLastRead(storage, eWellknownObjects.SysSettings, last, f.Tree, 0);

            var saved = CM18Settings.Load(storage, eCMSettingsKinds.Current, null);
            Assert.Equal(20.5, saved.GetVal(f.Node(Ur), Fw).AsDouble);
            Assert.Equal("2.0", saved.GetFwVersion(eWellknownObjects.SysSettings));
            // Only the system object was merged; the Comms edit stays pending.
            Assert.False(saved.Exists(eWellknownObjects.CommsSettings));
        }

        [Fact]
        public void Uddg_SavedAndLoadedBack()
        {
            var storage = Storage();
            var stngs = new CM18Settings(60, 18.0, "2.0", f.Meta, MetaFixture.FuncConf(true), eCMSettingsKinds.Current);
            var data = new OBDETO.Data.UDDG.UDDGData();
            data.AddScheme(new OBDETO.Data.UDDG.UDDGSchema { Id = 2, Name = "Feeder logic" });
            stngs.SetUDDG(data);
            stngs.Save(storage, "2.0");

            var loaded = CM18Settings.Load(storage, eCMSettingsKinds.Current, null);

            Assert.Equal("Feeder logic", loaded.GetUDDG().GetScheme(2).Name);
            Assert.Equal("Feeder logic", loaded.GetUDNames(storage)[2]);
        }

        [Fact]
        public void History_LoadsSysAndProtectionFunctions()
        {
            var storage = Storage();
            new CM18Settings(60, 18.0, "2.0", f.Meta, MetaFixture.FuncConf(true), eCMSettingsKinds.Current).Save(storage, "2.0");
            new CM18ProtConfWrapper(MetaFixture.FuncConf(true), "2.0", eCMSettingsKinds.Current).Save(storage, "2.0");
            var files = new[] { eWellknownObjects.SysSettings, eWellknownObjects.ProtectionFunctions }.ToDictionary(o => o,
                o => new CMFilename(1, 1, o, eDevSeries.CM18, false, storage.GetSettingPath(o, eCMSettingsKinds.Current)));

            var hist = CM18Settings.LoadAsHistory(files, eWellknownObjects.SysSettings);
            Assert.Equal(eCMSettingsKinds.History, hist.Kind);
            Assert.Equal(1, hist.GetVal(f.Node(Fr), Fw).AsInt);
            Assert.True(((CM18Settings)hist).HasSide2);
        }
    }
}
