using System;
using CYDENOR.Common;
using Xunit;

namespace OBDETO.Automation.Tests
{
    public sealed partial class RC5Script
    {
        /// <summary>Sets the PCI password, disconnects, connects without it (the refusal's exception type) and with it.</summary>
        public string SetPCIpswdAndReconnect(string password)
        {
            _conn.SetPCIpswd(password);
            _conn.Disconnect(20);
            string refused = null;
            try { _connector.ConnectUSB(eDevSeries.RC5, "6336", null, 60); }
            catch (Exception e) { refused = e.GetType().Name; }
            _conn = _connector.ConnectUSB(eDevSeries.RC5, "6336", password, 60);
            return refused;
        }
    }

    [Collection("ObdetoDB")]
    public class PciPasswordTests
    {
        [Fact]
        public void CM15NextConnectNeedsThePasswordSetBySetPCIpswd()
        {
            using (var t = new CM15ConnectionTests())
            {
                var conn = t.Connect();
                conn.SetPCIpswd("5678");
                conn.Disconnect(20);
                Assert.ThrowsAny<Exception>(() => t.Connect());
                t.Connect("5678").Disconnect(20);
            }
        }

        [Fact]
        public void RC5NextConnectNeedsThePasswordSetBySetPCIpswd()
        {
            using (var host = new RC5ScriptHost(true))
            {
                host.Script.ConnectUsb();
                Assert.NotNull(host.Script.SetPCIpswdAndReconnect("5678"));
                Assert.True(host.Script.IsAlive);
                host.Script.Disconnect();
            }
        }
    }
}
