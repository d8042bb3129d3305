using System;
using System.Data;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.RC5.Logs;
using Xunit;

namespace OBDETO.RC5.Tests
{
    /// <summary>Event and change log records shown as table rows, named through the Metabase.</summary>
    [Collection("structtree")]
    public class LogTableTests
    {
        static readonly DateTime T0 = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
        static readonly MellaVan.Data.Metabase Meta = MellaVan.Data.Metabase.LoadFromXml(
            Path.Combine(Path.GetDirectoryName(new Uri(typeof(LogTableTests).Assembly.CodeBase).LocalPath), "Metabase.xml"));

        static DataRow[] Rows(IJournal log)
        {
            var rows = log.AsVisualTable(0, new Version(2, 0), Meta, eLangs.EN, null, false, eBuildTypes.Release).Rows.Cast<DataRow>().ToArray();
            Assert.All(rows, r => Assert.False((bool)r["HasError"]));
            return rows;
        }

        [Fact]
        public void EventLog_EventNamedByTheMetabaseEnum()
        {
            var rows = Rows(new RC5EventLog { ProviderVer = "2.84.1", Records = new[] { new RC5EventLogRec { Id = 1, Time = T0, iEventType = 1 } } });
            Assert.Equal("Rsys Sgr Event Log 1", rows[0]["Event"]);
            Assert.IsType<DateTime>(rows[0]["DateTime"]);
        }

        [Fact]
        public void ChangeLog_MessageAndSource()
        {
            var rows = Rows(new RC5ChangeLog { ProviderVer = "2.84.1", DAL = "0.150", Records = new[]
            {
                // system settings written at boot (fileCmbStngsSys), from command source 1 (018 cmdSrcTypes_LastVer)
                new RC5ChangeLogRec { Id = 1, Time = T0, iFileType = 23, iCmdSrc = 1 },
            } });
            Assert.Equal("System settings uploaded", rows[0]["Message"]);
            Assert.Equal("cmdSrcMMI", rows[0]["Source"]);
        }
    }
}
