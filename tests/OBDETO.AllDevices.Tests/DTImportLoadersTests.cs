using System.IO;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.Dto;
using OBDETO.CM18;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.AllDevices.Tests
{
    [Collection("meta")]
    public class DTImportLoadersTests
    {
        readonly Metabase meta;

        public DTImportLoadersTests(MetaFixture f) { meta = f.Meta; }

        static StructTreeNode Cm18Node(string pathEnd)
        {
            return StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM18).Nodes.Single(o => o.FullPath.EndsWith(pathEnd));
        }

        static RecloserNode Cm18(string name, string fw)
        {
            return new RecloserNode(name, eDevSeries.CM18, 0) { DeviceId = name, FirmwareVersion = fw };
        }

        // A CM18 recloser's settings (all five kinds, from the system table with its visibility
        // condition to the energy meter) are exported to a file as the board does and imported
        // into a second recloser as the import dialog does.
        [Fact]
        public void ExportSettings_ThenImportSettings_CarriesValuesToAnotherRecloser()
        {
            using (var db = new TempDb(meta, Cm18("R1", "2.0")))
            {
                var src = db.Recloser;
                var fc = new CMFuncConf { Name = "T", ProtConf = new CMVal[0] };
                src.SaveCMFuncConf(fc, eCMSettingsKinds.Current);
                var stngs = new CM18Settings(50, 10.0, "2.0", meta, fc, eCMSettingsKinds.Current);
                StructTreeNode cycles = Cm18Node(".Group1.AR.Cycles"), port = Cm18Node(".IOI.Port"), meter = Cm18Node(".EnergyMeter.Meter.Enabled");
                stngs.SetVal(cycles, null, 3, true);
                stngs.SetVal(port, null, 5, true);
                stngs.SetVal(meter, null, false, true);
                stngs.MergeChanges(0, "2.0");
                stngs.Save(src, "2.0");

                var export = DTFactory.ExportSettings(src, meta, eLangs.EN, false, eBuildTypes.Release);
                Assert.Equal(src.GetSettingsWKOs().Length, export.DataTypes.Length);
                var file = Path.Combine(db.Dir, "R1.cmexp");
                Helper.Serialize(export, file);

                var dst = db.Db.NewRecloser(Cm18("R2", null), db.Feeder);
                db.Db.Nodes.Add(dst);
                dst.SaveCMFuncConf(fc, eCMSettingsKinds.Current);
                DTFactory.ImportSettings(dst, Helper.DeserializeFromFile<CMExport>(file), meta, eLangs.EN, false, eBuildTypes.Release);

                var imported = RecloserHelper.LoadSettings(dst, eCMSettingsKinds.Current, null);
                Assert.Equal(3, imported.GetVal(cycles, null).AsInt);
                Assert.Equal(5, imported.GetVal(port, null).AsInt);
                Assert.False(imported.GetVal(meter, null).AsBool);
                // The package's firmware version is given to the recloser that had none.
                Assert.Equal("2.0", dst.FirmwareVersion);
            }
        }
        // One table's export imported into the same table of another recloser (the table's own
        // Import): each value arrives in its cell's type, the choice as the int the combo holds
        // (the export carries it as text), the flag as bool.
        [Fact]
        public void TableImport_GivesEachCellItsOwnType()
        {
            var cms = new System.Collections.Generic.List<Base.vCMInfo>();
            foreach (var id in new[] { 1, 2 })
                cms.AddInfo(new RecloserNode("R" + id, eDevSeries.RC5, (int)OBDETO.RC5.Enums.eRC5RecloserType.Radial) { Id = id },
                    new OBDETO.RC5.RC5Settings(50, 10.0, OBDETO.RC5.Enums.eRC5RecloserType.Radial, meta));
            var src = DTFactory.Create(eDevSeries.RC5, eWellknownObjects.CommsStngs, cms.Take(1).ToList(), meta, false, eBuildTypes.Release, Base.eStngsEditMode.Recloser);
            src.Create(eLangs.EN);
            Base.vEditCell Cell(Base.IDT dt, string alias) { return dt.GetCMCells(dt.CMs[0].Id).OfType<Base.vEditCell>().First(o => o.Node.Alias == alias); }
            src.SetUserVal(Cell(src, "Mode"), 0);
            src.SetUserVal(Cell(src, "Enabled"), false);
            src.SetUserVal(Cell(src, "Pickup"), 150);

            var dst = DTFactory.Create(eDevSeries.RC5, eWellknownObjects.CommsStngs, cms.Skip(1).ToList(), meta, false, eBuildTypes.Release, Base.eStngsEditMode.Recloser);
            dst.Create(eLangs.EN);
            // as the import dialog puts a table's nodes together (GetResult)
            dst.ImportNodes(new CMExport(cms[0].Recloser, null, meta.Version, null) { DataTypes = new[] { src.Wko }, Nodes = src.CreateExportNodes(src.CMs[0]) });

            Assert.Equal(0, Cell(dst, "Mode").Value);
            Assert.Equal(false, Cell(dst, "Enabled").Value);
            Assert.Equal(150, System.Convert.ToInt32(Cell(dst, "Pickup").Value));
            Assert.True(Cell(dst, "Mode").IsChanged);
        }
        // The CM18 system table's label shows only at 60 or 400 Hz (an OR group of two
        // conditions on the frequency), as the table's cells evaluate it.
        [Theory]
        [InlineData(0, false)]
        [InlineData(1, true)]
        [InlineData(2, true)]
        public void VisibilityCondition_FollowsTheFrequency(int fr, bool visible)
        {
            var fc = new CMFuncConf { Name = "T", ProtConf = new CMVal[0] };
            var stngs = new CM18Settings(50, 10.0, "2.0", meta, fc, eCMSettingsKinds.Current);
            stngs.SetVal(Cm18Node(".GenSett.Fr"), null, fr, true);
            var tree = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM18);
            Assert.Equal(visible, tree.CalcNodeVisible(Cm18Node(".GenSett.Label"), stngs, null, fc));
        }
        // The CM15 communications table holds each point set of its protocols (Modbus 4, DNP3 5,
        // IEC 104 6) as a point table of its own (one row per point, one column per point field).
        [Fact]
        public void Cm15CommsTable_HasItsPointTable()
        {
            var cms = new System.Collections.Generic.List<Base.vCMInfo>();
            cms.AddInfo(new RecloserNode("R1", eDevSeries.CM15, (int)OBDETO.CM15.Structs.eCM15RecloserType.RLE6) { Id = 1, FirmwareVersion = "2.0" },
                new OBDETO.CM15.CM15Settings(50, 10.0, OBDETO.CM15.Structs.eCM15RecloserType.RLE6, "2.0", null, meta, eCMSettingsKinds.Current));
            var dt = DTFactory.Create(eDevSeries.CM15, eWellknownObjects.RM_Comms_Stngs, cms, meta, false, eBuildTypes.Release, Base.eStngsEditMode.Recloser);
            dt.Create(eLangs.EN);

            var tables = (Base.IDT[])dt.GetType().GetProperty("SubDTs2").GetValue(dt);
            Assert.Equal(15, tables.Length);
            var points = tables.Single(o => ((Base.vBlock)o.GetType().GetProperty("Block").GetValue(o)).Member.Alias == "Points_BinInput");
            Assert.Equal(141, points.Table.Rows.Count);
            Assert.Equal(new[] { "Class", "Index", "Mode" }, points.GetCMCells(1).OfType<Base.vEditCell>().Select(o => o.Node.Alias).Distinct().OrderBy(o => o).ToArray());
        }
    }
}
