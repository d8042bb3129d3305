using System;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data;
using OBDETO.RC5.Enums;
using Xunit;

namespace OBDETO.AllDevices.Tests
{
    /// <summary>The Metabase names every value the code casts from its own enums, where a placeholder stood.</summary>
    [Collection("meta")]
    public class SysEnumNamesTests
    {
        readonly Metabase meta;

        public SysEnumNamesTests(MetaFixture f) { meta = f.Meta; }

        [Fact]
        public void EveryValueOfTheCodesEnumHasAName()
        {
            var cm15 = typeof(OBDETO.CM15.Structs.eCM15RecloserType).Assembly;
            var checks = new Tuple<eSysEnums, eDevSeries?, Type>[]
            {
                // 006's tree (RecloserHelper.GetFunctionality), 022's chart title, 017's change and malfunction logs
                Tuple.Create(eSysEnums.dev_funcs, (eDevSeries?)null, typeof(eCMFunctionality)),
                Tuple.Create(eSysEnums.seRcFunctionality, (eDevSeries?)null, typeof(eCMFunctionality)),
                Tuple.Create(eSysEnums.eDateRange, (eDevSeries?)null, typeof(eDateRange)),
                Tuple.Create(eSysEnums.OperativeCtrlCommand, (eDevSeries?)eDevSeries.RC5, typeof(COpCtrl_cmdTypes_LastVer)),
                Tuple.Create(eSysEnums.ChangeCmdSource, (eDevSeries?)eDevSeries.RC5, typeof(cmdSrcTypes_LastVer)),
                Tuple.Create(eSysEnums.MalfunctionEvent, (eDevSeries?)eDevSeries.RC5, typeof(malfEventTypes_LastVer)),
                // 009's CM15 change, event and energy meter event logs
                Tuple.Create(eSysEnums.ChangeLog_Source, (eDevSeries?)eDevSeries.CM15, cm15.GetType("OBDETO.CM15.Structs.Logs.eSource", true)),
                Tuple.Create(eSysEnums.Interface, (eDevSeries?)eDevSeries.CM15, cm15.GetType("OBDETO.CM15.Structs.Logs.eInterface", true)),
                Tuple.Create(eSysEnums.eInterface, (eDevSeries?)eDevSeries.CM15, cm15.GetType("OBDETO.CM15.Structs.Logs.eInterface", true)),
                Tuple.Create(eSysEnums.eSelfDiagError, (eDevSeries?)eDevSeries.CM15,
                    typeof(OBDETO.CM15.Logs.CM15EnergyMeterEventLogRec).GetNestedType("eSelfDiagError", System.Reflection.BindingFlags.NonPublic)),
            };
            foreach (var c in checks)
            {
                var title = meta.GetSysEnum(c.Item2, c.Item1).Name.GetByLang(eLangs.EN);
                foreach (var g in c.Item3.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).GroupBy(o => Convert.ToInt32(o.GetRawConstantValue())))
                {
                    // range markers (cmdTypeLast, eSource.Count) and 017's commands beyond the device's codes are no values a record carries
                    if (g.All(o => System.Text.RegularExpressions.Regex.IsMatch(o.Name, "(First|Last|Count)$")) || g.Key >= 0x100)
                        continue;
                    var name = meta.GetSysEnumValName(c.Item2, c.Item1, g.Key, eLangs.EN, false);
                    Assert.False(string.IsNullOrEmpty(name) || name == title + " " + g.Key, c.Item1 + " " + g.Key + ": " + name);
                }
            }
        }
    }
}
