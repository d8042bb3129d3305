using System.ComponentModel;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.Dto;
using OBDETO.AllDevices.Loaders;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using Xunit;

namespace OBDETO.AllDevices.Tests
{
    [Collection("meta")]
    public class PropsLoadersTests
    {
        readonly Metabase meta;

        public PropsLoadersTests(MetaFixture f) { meta = f.Meta; }

        static BackgroundWorker Worker() { return new BackgroundWorker { WorkerReportsProgress = true }; }

        // RC5 recloser turned into a sectionalizer (ring type), as the automation API does it
        // (no worker): the system table takes the new type, and side 2 of protection appears with
        // side 1's values.
        [Fact]
        public void ChangeRecloserProps_RC5_RecloserToSectionalizer()
        {
            using (var db = new TempDb(meta, new RecloserNode("R1", eDevSeries.RC5, (int)eRC5RecloserType.Radial) { DeviceId = "R1" }))
            {
                var rc = db.Recloser;
                var stngs = new RC5Settings(50, 10.0, eRC5RecloserType.Radial, meta, eCMSettingsKinds.Current);
                var ring = StructTreeCache.GetPreloadedStngsTree((int)eRC5RecloserType.Sectional, eDevSeries.RC5);
                StructTreeNode Zsc(int side) { return ring.Nodes.Single(o => o.Path != null && o.Path.EndsWith(".Group1.Side" + side + ".AROC") && o.Alias == "ZSCMode"); }
                stngs.SetVal(Zsc(1), null, 1, true);
                stngs.MergeChanges(rc.RCType, null);
                stngs.Save(rc, null);

                rc.RCType = (int)eRC5RecloserType.Sectional;
                new ChangeRecloserPropsLoader(rc, (int)eRC5RecloserType.Radial, null, meta, eLangs.EN, false, eBuildTypes.Release).Load(null);

                // the new type stands as a saved change of the recloser's settings
                var after = RecloserHelper.LoadSettings(rc, eCMSettingsKinds.Current);
                var tree = StructTreeCache.GetPreloadedStngsTree(rc.RCType, eDevSeries.RC5);
                Assert.Equal((int)eRC5RecloserType.Sectional, after.GetVal(tree.Nodes.First(o => o.Alias == "RecloserType" && o.Path.EndsWith(".Settings")), null).AsInt);
                Assert.Equal(1, after.GetVal(Zsc(2), null).AsInt);
            }
        }

        // CM15 recloser (RR) made a load break switch with a sub-function, as the recloser editor
        // does it (with its worker): type, CM type and sub-function land in the system settings.
        [Fact]
        public void ChangeRecloserProps_CM15_TypeAndSubfunction()
        {
            using (var db = new TempDb(meta, new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.RRE6) { DeviceId = "R1", FirmwareVersion = "12.0" }))
            {
                var rc = db.Recloser;
                new OBDETO.CM15.CM15Settings(50, 10.0, eCM15RecloserType.RRE6, "12.0", null, meta, eCMSettingsKinds.Current).Save(rc, "12.0");

                rc.RCType = (int)eCM15RecloserType.RLE6;
                rc.SubFunctionality = 1;
                new ChangeRecloserPropsLoader(rc, (int)eCM15RecloserType.RRE6, null, meta, eLangs.EN, false, eBuildTypes.Release).Load(Worker());

                var after = RecloserHelper.LoadSettings(rc, eCMSettingsKinds.Current);
                after.MergeChanges(rc.RCType, "12.0");
                Assert.Equal((int)eCM15RecloserType.RLE6, after.GetRCType());
                var tree = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM15);
                Assert.Equal(1, after.GetVal(tree.Nodes.First(o => o.Alias == "SubFunc"), null).AsInt);
            }
        }

        // A feeder's rated frequency and voltage changed: every RC5 and CM15 recloser of the feeder
        // with stored settings gets them (RC5 takes the frequency as its number, CM15 as the enum
        // item named "60").
        [Fact]
        public void ChangeFeederProps_WritesRatedValuesIntoEachSeries()
        {
            using (var db = new TempDb(meta, new RecloserNode("R1", eDevSeries.RC5, (int)eRC5RecloserType.Radial) { DeviceId = "R1" }))
            {
                var rc5 = db.Recloser;
                new RC5Settings(50, 10.0, eRC5RecloserType.Radial, meta, eCMSettingsKinds.Current).Save(rc5, null);
                var cm15 = db.Db.NewRecloser(new RecloserNode("R2", eDevSeries.CM15, (int)eCM15RecloserType.RRE6) { DeviceId = "R2", FirmwareVersion = "12.0" }, db.Feeder);
                db.Db.Nodes.Add(cm15);
                new OBDETO.CM15.CM15Settings(50, 10.0, eCM15RecloserType.RRE6, "12.0", null, meta, eCMSettingsKinds.Current).Save(cm15, "12.0");

                new ChangeFeederPropsLoader(new[] { rc5, cm15 }, 60, 20.0, meta, eLangs.EN, false, eBuildTypes.Release).Load(Worker());

                foreach (var rc in new[] { rc5, cm15 })
                {
                    var after = RecloserHelper.LoadSettings(rc, eCMSettingsKinds.Current);
                    after.MergeChanges(rc.RCType, rc.FirmwareVersion);
                    var tree = StructTreeCache.GetPreloadedStngsTree(rc.RCType, rc.Series);
                    StructTreeNode Node(string alias) { return tree.Nodes.First(o => o.Alias == alias && o.Path.Contains(".Feeder")); }
                    Assert.Equal(20.0, after.GetVal(Node("RatedVoltage"), null).AsDouble);
                    Assert.Equal(rc == rc5 ? "60" : "1", after.GetVal(Node("RatedFrequency"), null).AsString);
                }
            }
        }

        // RecloserHelper: the settings read from a recloser are loaded back; deleting them (as the
        // recloser editor does when the functionality is set to autodetect) removes them and the
        // saved edits.
        [Fact]
        public void RecloserHelper_LoadsAndDeletesSettings()
        {
            using (var db = new TempDb(meta, new RecloserNode("R1", eDevSeries.RC5, (int)eRC5RecloserType.Ring) { DeviceId = "R1" }))
            {
                var rc = db.Recloser;
                new RC5Settings(50, 10.0, eRC5RecloserType.Ring, meta, eCMSettingsKinds.LastRead).Save(rc, null);
                new RC5Settings(50, 10.0, eRC5RecloserType.Ring, meta, eCMSettingsKinds.Current).Save(rc, null);
                Assert.Equal((int)eRC5RecloserType.Ring, RecloserHelper.LoadSettings(rc, eCMSettingsKinds.LastRead).GetRCType());
                Assert.True(System.IO.File.Exists(rc.GetSettingsChangesPath(false)));

                RecloserHelper.DeleteSettings(rc, false);

                Assert.Null(RecloserHelper.LoadSettings(rc, eCMSettingsKinds.LastRead));
                Assert.False(System.IO.File.Exists(rc.GetSettingsChangesPath(false)));
            }
        }

        // RecloserHelper: a legacy export of settings only (a CM15 recloser's system value) is read
        // into a settings export with the system table, as the settings import dialog reads it.
        [Fact]
        public void RecloserHelper_LoadsLegacySettingsOnlyFile()
        {
            using (var db = new TempDb(meta, new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.REC_Radial_re5) { DeviceId = "R1" }))
            {
                var path = System.IO.Path.Combine(db.Dir, "legacy.xml");
                System.IO.File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""utf-8""?>
<Export>
  <Node Key=""F"" Type=""FCM_Feeder"" TypeId=""10000"" Name=""F"">
    <Node Key=""C"" Type=""Configuration setting"" TypeId=""2305"" Name=""Configuration"">
      <FloatProperty Type=""Rated frequency, Hz"" TypeId=""2005"" Value=""1"" />
      <FloatProperty Type=""Rated voltage, kV"" TypeId=""2006"" Value=""10.5"" />
    </Node>
    <Node Key=""D"" Type=""CM Devices"" TypeId=""10001"" Name=""CM Devices"">
      <Node Key=""R"" Type=""Radial recloser Earthed neutral"" TypeId=""11300"" Name=""0"">
        <Node Key=""O"" Type=""Offline settings"" TypeId=""10500"" Name=""Offline settings"">
          <Node Key=""S"" Type=""System settings"" TypeId=""12200"" Name=""System settings"">
            <FloatProperty Type=""CM Serial number"" TypeId=""12722"" Value=""1234"" />
            <FloatProperty Type=""Zero sequence CT ratio"" TypeId=""12651"" Value=""250"" />
          </Node>
        </Node>
      </Node>
    </Node>
  </Node>
</Export>");
                var export = RecloserHelper.LoadLegacyExportFile(path, eDevSeries.CM15, (int)eCM15RecloserType.REC_Radial_re5, meta, eLangs.EN, false, eBuildTypes.Release);

                Assert.Equal(eDevSeries.CM15, export.DevSeries);
                Assert.Contains(eWellknownObjects.SysStngs, export.DataTypes);
            }
        }
    }
}
