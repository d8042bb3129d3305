using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data;
using Xunit;

namespace OBDETO.CM18.Tests
{
    [Collection("meta")]
    public class ProtConfSysStateTests
    {
        const string SwitchOn = "CommonDeviceSettings.ProtConf.OC.switchOn";
        static readonly Version Fw = new Version(2, 0);
        readonly MetaFixture f;

        public ProtConfSysStateTests(MetaFixture f) { this.f = f; }

        [Fact]
        public void ProtConfWrapper_EditSavedAndLoadedBack()
        {
            var storage = new FolderStorage(Path.Combine(f.Tmp, Guid.NewGuid().ToString("N")), MetaFixture.FuncConf(true));
            var wrapper = new CM18ProtConfWrapper(MetaFixture.FuncConf(true), "2.0", eCMSettingsKinds.Current);
            Assert.Equal(1, wrapper.GetVal(f.Node(SwitchOn), Fw).AsInt);

            wrapper.SetVal(f.Node(SwitchOn), Fw, 0, true);
            wrapper.SaveChanges(storage);

            var loaded = CM18ProtConfWrapper.Load(storage, eCMSettingsKinds.Current, null);
            Assert.Equal(0, loaded.GetVal(f.Node(SwitchOn), Fw).AsInt);
            Assert.Equal(new[] { "dirMode=3075", "switchOn=0" }, loaded.GetValues().Select(o => o.DP + "=" + o.Val).ToArray());
            Assert.Equal("2.0", loaded.GetFwVersion(eWellknownObjects.ezProt));
        }

        [Fact]
        public void ProtConfWrapper_OtherKindsKeepChangesPending()
        {
            var storage = new FolderStorage(Path.Combine(f.Tmp, Guid.NewGuid().ToString("N")), null);
            var wrapper = new CM18ProtConfWrapper(MetaFixture.FuncConf(true), "2.0", eCMSettingsKinds.Prepared);
            wrapper.SetVal(f.Node(SwitchOn), Fw, 0, true);

            wrapper.SaveChanges(storage);

            Assert.Single(wrapper.GetChanges(true));
            Assert.Null(CM18ProtConfWrapper.Load(storage, eCMSettingsKinds.Prepared, null));
        }

        [Fact]
        public void SysState_LoadedFromFile_AnswersStateAndProtConfNodes()
        {
            var state = new CM18SysState { FwVerStr = "2.0", Values = new[] { new CM18Val { VT = MellaVan.Data.DAL.eAtomTypes.atLfloat, DS = "Ind.Gen", DP = "Ia", Val = "12.5" } } };
            string path = Path.Combine(f.Tmp, Guid.NewGuid().ToString("N") + ".xml");
            state.Serialize(path);

            var loaded = CM18SysStateWrapper.LoadHistory(path, MetaFixture.FuncConf(false));
            ICMSettings wrapper = loaded;
            var ia = StructTreeCache.GetPreloded(eSysStructs.Struct_Ind, eDevSeries.CM18).Nodes.Single(o => o.Alias == "Ia");

            Assert.Equal(12.5, ((ICMSysState)loaded).GetVal("Ind.Gen", "Ia", eBuildTypes.Release).AsDouble);
            Assert.Equal(12.5, wrapper.GetVal(ia, Fw).AsDouble);
            Assert.Equal(0, wrapper.GetVal(f.Node(SwitchOn), Fw).AsInt);
            Assert.Equal(eCMSettingsKinds.History, wrapper.Kind);
            Assert.Throws<NotSupportedException>(() => wrapper.GetChanges(true));
        }
    }
}
