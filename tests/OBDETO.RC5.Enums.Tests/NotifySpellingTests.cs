using OBDETO.RC5.Enums.CNotifySrv;
using Xunit;

namespace OBDETO.RC5.Enums.Tests
{
    public class NotifySpellingTests
    {
        // Job: 007 reads a device search through its own spellings; they must carry the numbers
        // the comms server sends (connection-failed notice, reason none, serials in slave address
        // and the found-serial block, which 007 walks from prmDevSerialNo2 to prmDevSerialNo17).
        [Fact]
        public void SearchSpellings_MatchServerNumbers()
        {
            Assert.Equal(12, (int)notifyStateChangeTypes.DeviceDisconnectNotify);
            Assert.Equal(failedReasonTypes.failedReasonTypeNone, failedReasonTypes.rcprgComplete);
            Assert.Equal(paramTypes.paramConnFailedReason, paramTypes.prmReason);
            Assert.Equal(paramTypes.paramSlaveAdr, paramTypes.prmDevSerialNo);
            Assert.Equal(paramTypes.paramFoundSerNum1, paramTypes.prmDevSerialNo2);
            Assert.Equal(16, paramTypes.prmDevSerialNo17 - paramTypes.prmDevSerialNo2 + 1);
        }
    }
}
