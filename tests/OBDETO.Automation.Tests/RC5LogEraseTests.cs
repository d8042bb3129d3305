using Xunit;

namespace OBDETO.Automation.Tests
{
    public sealed partial class RC5Script
    {
        /// <summary>Erases the fault profile log on the unit; the records then downloaded from the
        /// fault profile and from the event log.</summary>
        public string EraseFaultProfile()
        {
            _conn.EraseLog(LogType.FaultProfile, 30);
            return _conn.DownloadLog(LogType.FaultProfile, true, 30) + " " + _conn.DownloadLog(LogType.EventLog, true, 30);
        }
    }

    [Collection("ObdetoDB")]
    public class RC5LogEraseTests
    {
        [Fact]
        public void ErasingTheFaultProfileErasesThatLogAlone()
        {
            using (var host = new RC5ScriptHost(true))
            {
                host.Script.ConnectUsb();
                // the unit's one fault profile record is gone, its two event log records stay
                Assert.Equal("0 2", host.Script.EraseFaultProfile());
                host.Script.Disconnect();
            }
        }
    }
}
