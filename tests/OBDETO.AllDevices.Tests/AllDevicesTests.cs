using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.AllDevices.Tests
{
    /// <summary>The shipped Metabase, loaded as the programs load it.</summary>
    public sealed class MetaFixture
    {
        public Metabase Meta { get; }

        public MetaFixture()
        {
            if (!PathService.IsInitialized)
                PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(MetaFixture).Assembly.Location), "OBDETO.exe"));
            Meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: true);
        }
    }

    [CollectionDefinition("meta")]
    public class MetaCollection : ICollectionFixture<MetaFixture> { }

    [Collection("meta")]
    public class AllDevicesTests
    {
        readonly Metabase meta;

        public AllDevicesTests(MetaFixture f) { meta = f.Meta; }

        List<vCMInfo> Cms(params double[] ratedVoltages)
        {
            var cms = new List<vCMInfo>();
            int id = 1;
            foreach (var u in ratedVoltages)
            {
                var rec = new RecloserNode("R" + id, eDevSeries.RC5, (int)eRC5RecloserType.Radial) { Id = id };
                ICMSettings stngs = new RC5Settings(50, u, eRC5RecloserType.Radial, meta);
                cms.AddInfo(rec, stngs);
                id++;
            }
            return cms;
        }

        List<vCMInfo> Cms(eDevSeries series)
        {
            if (series == eDevSeries.RC5)
                return Cms(10.0);
            var cms = new List<vCMInfo>();
            if (series == eDevSeries.CM15)
                cms.AddInfo(new RecloserNode("R1", series, (int)OBDETO.CM15.Structs.eCM15RecloserType.RLE6) { Id = 1, FirmwareVersion = "2.0" },
                    new OBDETO.CM15.CM15Settings(50, 10.0, OBDETO.CM15.Structs.eCM15RecloserType.RLE6, "2.0", null, meta, eCMSettingsKinds.Current));
            else
            {
                var fc = new CMFuncConf { Name = "T", ProtConf = new CMVal[0] };
                cms.AddInfo(new RecloserNode("R1", series, 0) { Id = 1, FirmwareVersion = "2.0" },
                    new OBDETO.CM18.CM18Settings(50, 10.0, "2.0", meta, fc, eCMSettingsKinds.Current), fc);
            }
            return cms;
        }

        // RC5 system and protection tables (curve library slots with their reference counts),
        // CM15 protection, and the CM18 tables whose root the profile holds under another name
        // (Comms for CommsStngs, ProtConf for ddg_cm18).
        [Theory]
        [InlineData(eDevSeries.RC5, eWellknownObjects.CommsStngs)]
        [InlineData(eDevSeries.RC5, eWellknownObjects.SysState)]
        [InlineData(eDevSeries.RC5, eWellknownObjects.RM_Sys_Stngs)]
        [InlineData(eDevSeries.RC5, eWellknownObjects.RM_Prot_Stngs)]
        [InlineData(eDevSeries.CM15, eWellknownObjects.RM_Prot_Stngs)]
        [InlineData(eDevSeries.CM18, eWellknownObjects.RM_Comms_Stngs)]
        [InlineData(eDevSeries.CM18, eWellknownObjects.RM_ProtConf)]
        public void DTFactory_BuildsTableWithRowsFromMetabase(eDevSeries series, eWellknownObjects wko)
        {
            IDT dt = DTFactory.Create(series, wko, Cms(series), meta, false, eBuildTypes.Release, eStngsEditMode.Recloser);
            dt.Create(eLangs.EN);

            Assert.Equal(series, dt.DevSeries);
            Assert.True(dt.DataCreated);
            Assert.NotEmpty(dt.Blocks);
            Assert.True(dt.Table.Rows.Count > 0);
            Assert.NotEmpty(dt.GetCMCells(1).OfType<vEditCell>());
        }

        [Fact]
        public void DTFactory_KindWithoutTableGivesNull_UnknownSeriesThrows()
        {
            // RC5 has no table for the function configuration.
            Assert.Null(DTFactory.Create(eDevSeries.RC5, eWellknownObjects.ProtConf, Cms(10.0), meta));
            Assert.Throws<UnsupportedDevSeriesException>(() => DTFactory.Create(eDevSeries.UNKNOWN, eWellknownObjects.SysStngs, new List<vCMInfo>(), meta));
        }

        [Fact]
        public void EditedCell_IsChanged_AndDiffersFromSecondDevice()
        {
            IDT dt = DTFactory.Create(eDevSeries.RC5, eWellknownObjects.CommsStngs, Cms(10.0, 10.0), meta, false, eBuildTypes.Release, eStngsEditMode.Recloser);
            dt.Create(eLangs.EN);
            Assert.DoesNotContain(dt.GetDiffs(), o => o.Alias == "Pickup");

            var cell = dt.GetCMCells(1).OfType<vEditCell>().First(o => o.Node.Alias == "Pickup");
            dt.SetUserVal(cell, 150);

            Assert.True(cell.IsChanged);
            var diff = Assert.Single(dt.GetDiffs(), o => o.Alias == "Pickup");
            Assert.Equal(eWellknownObjects.CommsStngs, diff.Wko);
            Assert.Equal(150, Convert.ToInt32(diff.Values[0]));
            // The second device keeps the editor's default.
            Assert.Equal(100, Convert.ToInt32(diff.Values[1]));
        }

        [Fact]
        public void CmdBlockMaker_MakesBlocksOfMetabase_PerSeries()
        {
            var log = CmdBlockMaker.CreateLogCmds(meta, eDevSeries.CM15, eLangs.EN).Single(o => o.Wko == eWellknownObjects.LogFltProf); // beside the event and change logs
            // The log block's second command (Cmd1) is its erase command.
            Assert.Equal(eCMTaskTypes.ReadLog, log.TaskType);
            Assert.NotNull(log.CmdErase);
            Assert.Equal(5, CmdBlockMaker.CreateSettingsCmds(meta, eDevSeries.RC5, eLangs.EN).Count()); // Sys, Prot, Comms, UDDG, SensorSim
            // Together: RC5's logs, CM15's energy meter logs only, RC6 (CM18) logs of a kind not yet
            // listed; all three series have the same fault profile log, so it and RC5's event log and load profile are left.
            Assert.Equal(3, CmdBlockMaker.CreateLogCmds(meta, eLangs.EN).Count());
            // A series without blocks gives none, without the series check.
            Assert.Empty(CmdBlockMaker.CreateLogCmds(meta, eDevSeries.UNKNOWN, eLangs.EN));
        }

        [Fact]
        public void RecloserHelper_FirmwareVersionText_PerSeries()
        {
            Assert.Equal("1.2", eDevSeries.CM18.FwVerToString(new Version(1, 2)));
            Assert.Null(eDevSeries.CM18.FwVerToString(null));
            Assert.Equal(new Version(1, 2), RecloserHelper.GetFwVer("1.2", eDevSeries.CM18));
            Assert.Throws<UnsupportedDevSeriesException>(() => eDevSeries.UNKNOWN.FwVerToString(new Version(1, 2)));
        }

        [Fact]
        public void ExportSettings_TakesTheRecloserSettingsAsNodes()
        {
            using (var db = new TempDb(meta, new RecloserNode("R1", eDevSeries.RC5, (int)eRC5RecloserType.Radial) { DeviceId = "11", FirmwareVersion = "2.76.0" }))
            {
                var src = db.Recloser;
                new RC5Settings(50, 10.0, eRC5RecloserType.Radial, meta, eCMSettingsKinds.Current).Save(src, src.FirmwareVersion);
                var export = DTFactory.ExportSettings(src, meta, eLangs.EN, false, eBuildTypes.Release);

                Assert.Equal(4, export.DataTypes.Length); // Sys, Prot, Comms and the (empty) UDDG part
                Assert.Contains(export.Nodes, o => o.Alias == "Sys");
            }
        }
    }
}
