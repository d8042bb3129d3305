using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data.TCC;
using Xunit;

namespace OBDETO.Data.Tests
{
    [Collection("TCC library cache")]
    public class PathServiceTests
    {
        [Fact]
        public void ShippedMetabaseLoadsWithTreeCacheAndTccLibraries()
        {
            if (!PathService.IsInitialized)
                PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(TccTests).Assembly.Location), "OBDETO.exe"));
            StructTreeCache.Clear();

            Metabase meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: true);

            Assert.NotNull(meta.Version);
            StructTree rc5 = StructTreeCache.GetPreloadedStngsTree(1, eDevSeries.RC5);
            Assert.NotEmpty(rc5.Nodes);
            StructTree cm15 = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM15);
            Assert.NotEmpty(cm15.Nodes);
            Assert.Contains(TCCLibraryManager.GetLibraries(), o => o.StorageType == eTCCStorages.System);
            Assert.Throws<Exception>(() => PathService.Init("again.exe"));
        }

        [Fact]
        public void StateViewAndSettingsTableRootsArePreloadedForEverySeries()
        {
            if (!PathService.IsInitialized)
                PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(TccTests).Assembly.Location), "OBDETO.exe"));
            StructTreeCache.Clear();

            Metabase meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: true);

            // A state view and a settings table take their tree from the cache and make blocks of its
            // inner structs.
            foreach (var root in new[] { (eDevSeries.CM15, eSysStructs.SysState_CM15), (eDevSeries.CM15, eSysStructs.SysStngs),
                (eDevSeries.RC5, eSysStructs.SysState), (eDevSeries.RC5, eSysStructs.RcConfiguration),
                (eDevSeries.CM18, eSysStructs.SysState), (eDevSeries.CM18, eSysStructs.CM18_SysStngsStruct), (eDevSeries.CM18, eSysStructs.CommsStngs) })
                Assert.Contains(StructTreeCache.GetPreloded(root.Item2, root.Item1).Nodes, o => o.IsTypeOfStruct && o.ParentNodeId != null);
            // The function config (DevStatus, ProtGroup) and the MMI (Struct_Ind, Struct_Prot_sett_gen) name one struct.
            Assert.Same(StructTreeCache.GetPreloded(eSysStructs.Struct_Ind, eDevSeries.CM18), StructTreeCache.GetPreloded(eSysStructs.DevStatus, eDevSeries.CM18));
            Assert.NotNull(meta.GetSysStruct(eSysStructs.ProtGroup, eDevSeries.CM18));
            Assert.Equal("Struct_Prot_sett_side", Metabase.GetAlias(eSysStructs.ProtGroupSide));
            Assert.Contains(StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM18).Nodes, o => o.FullPath == "CommonDeviceSettings.Prot.Group1.Side2.OC.Pickup");
        }

        [Fact]
        public void ChildsRecursiveLeavesTheChildListAsItWas()
        {
            if (!PathService.IsInitialized)
                PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(TccTests).Assembly.Location), "OBDETO.exe"));
            StructTreeCache.Clear();
            PathService.LoadMetabase(null, eLangs.EN, loadCache: true);
            StructTree tree = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM15);
            var root = tree.Nodes.First(o => !o.ParentNodeId.HasValue);
            var childs = tree.GetChilds(root).ToArray();

            Assert.True(tree.GetChildsRecursive(root).Length > childs.Length);
            Assert.Equal(childs, tree.GetChilds(root));
        }
    }
}
