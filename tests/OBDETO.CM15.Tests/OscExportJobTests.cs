using System;
using System.IO;
using System.Reflection;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.CM15.Logs;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.CM15.Tests
{
    [Collection("meta")]
    public class OscExportJobTests
    {
        readonly Metabase _meta;
        public OscExportJobTests(MetaFixture f) { _meta = f.Meta; }

        [Fact]
        public void Osc_ExportedAsComtrade()
        {
            var bytes = (byte[])typeof(OscillogramTests).GetMethod("Osc_v2", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { 3 });
            var osc = CM15Oscillogram.Create(bytes, 2);
            var dir = Path.Combine(Path.GetTempPath(), "cm15osc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var cfg = Path.Combine(dir, "osc.cfg");
                osc.ToComtrade(cfg, "Trip", new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.RRE4), _meta, eLangs.EN);
                Assert.Contains("1600", File.ReadAllText(cfg));
                Assert.Equal(3, File.ReadAllLines(Path.ChangeExtension(cfg, ".dat")).Length);
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
