using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;
using Xunit.Abstractions;

namespace OBDETO.AllDevices.Tests
{
    [Collection("meta")]
    public class Probe
    {
        readonly MellaVan.Data.Metabase meta; readonly W o = new W();
        public class W { public System.Text.StringBuilder sb = new System.Text.StringBuilder(); public void WriteLine(string s) { sb.AppendLine(s); } }
        public Probe(MetaFixture f, ITestOutputHelper o) { meta = f.Meta;  }

        [Fact]
        public void All()
        {
            var wkos = new[] { eWellknownObjects.RM_Sys_Stngs, eWellknownObjects.RM_Prot_Stngs, eWellknownObjects.RM_Comms_Stngs, eWellknownObjects.RM_UDDG_Stngs, eWellknownObjects.RM_EnergyMeter, eWellknownObjects.RM_Sys_State, eWellknownObjects.RM_ProtConf };
            foreach (var series in new[] { eDevSeries.RC5, eDevSeries.CM15, eDevSeries.CM18 })
            {
                List<vCMInfo> cms;
                try { cms = Make(series); } catch (Exception e) { o.WriteLine(series + " settings: " + e); continue; }
                foreach (var wko in wkos)
                {
                    try
                    {
                        var dt = DTFactory.Create(series, wko, cms, meta, false, eBuildTypes.Release, eStngsEditMode.Recloser);
                        if (dt == null) { o.WriteLine(series + " " + wko + ": null"); continue; }
                        dt.Create(eLangs.EN);
                        o.WriteLine(series + " " + wko + ": rows " + dt.Table.Rows.Count + " cells " + dt.GetCMCells(1).OfType<vEditCell>().Count());
                    }
                    catch (Exception e) { o.WriteLine(series + " " + wko + ": " + e.GetType().Name + " " + e.Message + "\n" + e.StackTrace.Split('\n').Take(6).Aggregate((a, b) => a + "\n" + b)); }
                }
            }
            Assert.True(false, o.sb.ToString());
        }

        List<vCMInfo> Make(eDevSeries s)
        {
            var cms = new List<vCMInfo>();
            if (s == eDevSeries.RC5)
                cms.AddInfo(new RecloserNode("R", s, (int)OBDETO.RC5.Enums.eRC5RecloserType.Radial) { Id = 1 }, new OBDETO.RC5.RC5Settings(50, 10.0, OBDETO.RC5.Enums.eRC5RecloserType.Radial, meta));
            else if (s == eDevSeries.CM15)
                cms.AddInfo(new RecloserNode("R", s, (int)OBDETO.CM15.Structs.eCM15RecloserType.RRE6) { Id = 1, FirmwareVersion = "2.0" }, new OBDETO.CM15.CM15Settings(50, 10.0, OBDETO.CM15.Structs.eCM15RecloserType.RRE6, "2.0", null, meta, eCMSettingsKinds.Current));
            else
            {
                var fc = new CMFuncConf { Name = "T", ProtConf = new CMVal[0] };
                cms.AddInfo(new RecloserNode("R", s, 0) { Id = 1, FirmwareVersion = "2.0" }, new OBDETO.CM18.CM18Settings(50, 10.0, "2.0", meta, fc, eCMSettingsKinds.Current), fc);
            }
            return cms;
        }
    }
}
