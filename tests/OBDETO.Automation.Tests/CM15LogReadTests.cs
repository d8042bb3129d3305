using System;
using Xunit;

namespace OBDETO.Automation.Tests
{
    /// <summary>The CM15 event and change logs read through the automation API from the controller stand-in.</summary>
    [Collection("ObdetoDB")]
    public class CM15LogReadTests
    {
        [Fact]
        public void EventAndChangeLogs_Downloaded_AndEventReadWithItsTime()
        {
            using (var t = new CM15ConnectionTests())
            {
                var conn = t.Connect();
                Assert.Equal(3, conn.DownloadLog(LogType.EventLog, true, 30));
                Assert.Equal(3, conn.DownloadLog(LogType.ChangeLog, true, 30));

                var rec = conn.WaitEventLogRec("Unknown event", 30);
                Assert.True(rec.Time > DateTime.Now.AddHours(-1));
                conn.Disconnect(20);
            }
        }

        [Fact]
        public void SettingsUpload_FoundInTheChangeLog()
        {
            using (var t = new CM15ConnectionTests())
            {
                var conn = t.Connect();
                conn.DownloadSettings(SettingsType.Sys, 30);
                var upload = DateTime.Now;
                conn.UploadSettings(SettingsType.Sys, 30);
                // the unit records the upload in its change log, after the records it holds
                var rec = conn.WaitChangeLogRec("System settings uploaded", 30);
                Assert.True(rec.Time >= upload.AddSeconds(-1));
                conn.Disconnect(20);
            }
        }
    }
}
