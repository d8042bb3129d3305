using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.CM15.Adapter.Conn.Result;
using OBDETO.CM15.Structs;
using Xunit;

namespace OBDETO.CM15.Adapter.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void RequestDupsChecker_HoldsARequestUntilItIsAnswered()
        {
            var checker = new RequestDupsChecker();
            Assert.False(checker.IsDuplicate(eCmd.ReadSysStatus));

            checker.Register(eCmd.ReadSysStatus, 5);
            Assert.True(checker.IsDuplicate(eCmd.ReadSysStatus));
            Assert.False(checker.IsDuplicate(eCmd.ReadProtStngs));

            checker.Release(6);
            Assert.True(checker.IsDuplicate(eCmd.ReadSysStatus));
            checker.Release(5);
            Assert.False(checker.IsDuplicate(eCmd.ReadSysStatus));
        }

        [Fact]
        public void Connect_WithNothingListening_ReportsSocketError()
        {
            // A port that was free a moment ago: nothing listens there.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = (ushort)((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            using (var connector = new CM15Connector(null))
            {
                connector.Connect("127.0.0.1", port, null, TimeSpan.FromSeconds(5));
                var request = connector.SendConnectTask("12345", default(eCM15RecloserType), "R1", "F1");
                Assert.Equal(eCM15RequestError.None, request.Error);

                CM15ResultOfConnectionState state = null;
                var watch = Stopwatch.StartNew();
                while (state == null && watch.Elapsed < TimeSpan.FromSeconds(20))
                {
                    Thread.Sleep(50);
                    state = connector.GetResults()?.OfType<CM15ResultOfConnectionState>().FirstOrDefault();
                }

                Assert.NotNull(state);
                Assert.Equal(eCM15ConnectionState.SocketError, state.State);
                Assert.IsType<SocketException>(state.Error);
                Assert.False(connector.IsConnected());
            }
        }
    }
}
