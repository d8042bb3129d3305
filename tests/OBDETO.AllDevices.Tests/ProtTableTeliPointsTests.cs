using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;
using OBDETO.RC5.Enums;
using Xunit;

namespace OBDETO.AllDevices.Tests
{
    [Collection("meta")]
    public class ProtTableTeliPointsTests
    {
        readonly Metabase meta;
        public ProtTableTeliPointsTests(MetaFixture f) { meta = f.Meta; }

        ICMSettings Defaults(eDevSeries series, CMFuncConf fc)
        {
            switch (series)
            {
                case eDevSeries.RC5: return new OBDETO.RC5.RC5Settings(50, 10.0, eRC5RecloserType.Radial, meta, eCMSettingsKinds.Current);
                case eDevSeries.CM15: return new OBDETO.CM15.CM15Settings(50, 10.0, OBDETO.CM15.Structs.eCM15RecloserType.RLE6, "2.0", null, meta, eCMSettingsKinds.Current);
                default: return new OBDETO.CM18.CM18Settings(50, 10.0, "2.0", meta, fc, eCMSettingsKinds.Current);
            }
        }

        // The points of a TELI curve typed into the protection table's tabulated cell, saved as the
        // settings editor saves its changes, and written into the settings (MergeChanges) as the
        // upload does: the settings hold the curve's points.
        [Theory]
        [InlineData(eDevSeries.RC5)]
        [InlineData(eDevSeries.CM15)]
        [InlineData(eDevSeries.CM18)]
        public void TeliPoints_EditedInTheProtectionTable_AndSaved(eDevSeries series)
        {
            int rcType = series == eDevSeries.RC5 ? (int)eRC5RecloserType.Radial : series == eDevSeries.CM15 ? (int)OBDETO.CM15.Structs.eCM15RecloserType.RLE6 : 0;
            using (var db = new TempDb(meta, new RecloserNode("R1", series, rcType) { Id = 1, DeviceId = "11", FirmwareVersion = "2.0" }))
            {
                var rec = db.Recloser;
                var fc = new CMFuncConf { Name = "T", ProtConf = new CMVal[0] };
                if (series == eDevSeries.CM18)
                    rec.SaveCMFuncConf(fc, eCMSettingsKinds.Current);
                Defaults(series, fc).Save(rec, "2.0");

                var cms = new List<vCMInfo>().AddInfo(rec, RecloserHelper.LoadSettings(rec, eCMSettingsKinds.Current, null), fc);
                IDT dt = DTFactory.Create(series, eWellknownObjects.RM_Prot_Stngs, cms, meta, false, eBuildTypes.Release, eStngsEditMode.Recloser);
                dt.Create(eLangs.EN);
                var cell = dt.GetCMCells(cms[0].Id).OfType<vEditCell>().First(o => o.Node.Alias == "TabulatedTELI");
                var points = TCCLibraryTabular.PointsToString(new[] { new TCCPoint(2, 10), new TCCPoint(20, 0.1) });
                dt.SetUserVal(cell, points);
                dt.SaveChanges(dt.GetChangesTree());

                var merged = RecloserHelper.LoadSettings(rec, eCMSettingsKinds.Current, null).CloneForMergeChanges();
                merged.MergeChanges(rec.RCType, "2.0");
                Assert.Equal(new[] { "2:10", "20:0.1" },
                    TCCLibraryTabular.PointsFromString(merged.GetVal(cell.Node, rec.GetFwVer()).AsString).Select(o => o.I + ":" + o.T));
            }
        }
    }
}
