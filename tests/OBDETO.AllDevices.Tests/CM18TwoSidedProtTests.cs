using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.AllDevices.Tests
{
    [Collection("meta")]
    public class CM18TwoSidedProtTests
    {
        readonly Metabase meta;
        public CM18TwoSidedProtTests(MetaFixture f) { meta = f.Meta; }

        // Two CM18 reclosers whose function configuration has a bidirectional OC (two sides):
        // the protection table fills their default settings and compares them, side by side, and finds
        // a changed side-2 pickup.
        [Fact]
        public void TwoSidedProtection_DefaultsFilledAndCompared()
        {
            var cms = new List<vCMInfo>();
            foreach (var id in new[] { 1, 2 })
            {
                var fc = new CMFuncConf
                {
                    Name = "Bidirectional",
                    ProtConf = new[]
                    {
                        new CMVal { DS = "Prot.Conf.OC", DP = "dirMode", Atom = eAtomTypes.atLong, Val = "3075" },
                        new CMVal { DS = "Prot.Conf.OC", DP = "switchOn", Atom = eAtomTypes.atLong, Val = "1" },
                    }
                };
                var stngs = new OBDETO.CM18.CM18Settings(50, 10.0, "2.0", meta, fc, eCMSettingsKinds.Current);
                Assert.True(stngs.HasSide2);
                cms.AddInfo(new RecloserNode("R" + id, eDevSeries.CM18, 0) { Id = id, FirmwareVersion = "2.0" }, stngs, fc);
            }

            // the OC of each side is split apart for a bidirectional OC
            var tree = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM18);
            var side2Oc = tree.Nodes.Single(o => o.FullPath == "CommonDeviceSettings.Prot.Group1.Side2.OC");
            Assert.True(tree.CalcNodeVisible(side2Oc, cms[0].Data, new System.Version(2, 0), cms[0].FuncConf, false));

            IDT dt = DTFactory.Create(eDevSeries.CM18, eWellknownObjects.RM_Prot_Stngs, cms, meta, false, eBuildTypes.Release, eStngsEditMode.RecloserCompare);
            dt.Create(eLangs.EN);

            var side2 = dt.GetCMCells(2).OfType<vEditCell>().Where(o => o.Node.FullPath.EndsWith(".Side2.OC.Pickup")).ToArray();
            Assert.NotEmpty(side2);
            Assert.All(side2, c => Assert.Equal(100, System.Convert.ToInt32(c.Value)));
            Assert.DoesNotContain(dt.GetDiffs(), o => o.Alias == "Pickup");

            // a changed side-2 pickup of the second recloser is the one difference (the table has 4 groups)
            dt.SetUserVal(side2.First(o => o.Node.FullPath.Contains(".Group1.")), 250);
            var diff = Assert.Single(dt.GetDiffs(), o => o.Alias == "Pickup");
            Assert.Equal(new[] { 100, 250 }, diff.Values.Select(System.Convert.ToInt32));
        }
    }
}
