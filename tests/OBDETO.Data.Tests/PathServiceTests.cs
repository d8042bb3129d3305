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
    }
}
