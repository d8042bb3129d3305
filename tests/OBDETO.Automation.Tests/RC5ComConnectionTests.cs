using CYDENOR.Common;
using Xunit;

namespace OBDETO.Automation.Tests
{
    public sealed partial class RC5Script
    {
        public void ConnectCom(int port) { _conn = _connector.ConnectCOM(eDevSeries.RC5, port, "6336"); }
    }

    [Collection("ObdetoDB")]
    public class RC5ComConnectionTests
    {
        [Fact]
        public void ConnectsOverACommPort()
        {
            using (var host = new RC5ScriptHost(true))
            {
                var s = host.Script;
                s.ConnectCom(3);
                Assert.Contains("2.76.0", s.HardwareInfo());
                s.Disconnect();
            }
        }
    }
}
