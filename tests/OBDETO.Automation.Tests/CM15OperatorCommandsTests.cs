using System;
using OBDETO.Automation.Exceptions;
using Xunit;

namespace OBDETO.Automation.Tests
{
    /// <summary>
    /// The automation API's operator commands on a CM15 (the controller stand-in over IP, its clock 90 minutes
    /// behind), each read back from the state the unit reports.
    /// </summary>
    [Collection("ObdetoDB")]
    public class CM15OperatorCommandsTests
    {
        static readonly string[] Elements = { "ProtOn", "ARon", "ABRon", "HLon", "EFon", "SEFon", "UVon", "UFon", "LSon", "VUon", "CUon", "NVSon", "BFSon", "OVon", "OFon" };

        [Fact]
        public void GroupProtectionsControlModeClockAndCountersFollowTheCalls()
        {
            using (var t = new CM15ConnectionTests("-clock=-90"))
            {
                var conn = t.Connect();
                conn.WaitNextSysState(30);
                Func<string, object> state = path => conn.GetStateVal("SysState." + path);

                conn.SetProtGroup(3);
                conn.WaitNextSysState(30);
                Assert.Equal("Off On", state("Group1On") + " " + state("Group3On"));
                Assert.Throws<ArgumentException>(() => conn.SetProtGroup(5));

                conn.SetAllProtsOff();
                conn.WaitNextSysState(30);
                Assert.All(Elements, e => Assert.Equal("Off", state(e)));
                conn.SetAllProtsOn();
                conn.WaitNextSysState(30);
                Assert.All(Elements, e => Assert.Equal("On", state(e)));

                conn.SetLocalOn();
                conn.WaitNextSysState(30);
                Assert.Equal("Local", state("RemoteOn"));
                conn.SetRemoteOn();
                conn.WaitNextSysState(30);
                Assert.Equal("Remote", state("RemoteOn"));

                Assert.NotEqual(DateTime.Now.Hour, Convert.ToInt32(state("Hour")));
                conn.SyncTime();
                conn.WaitNextSysState(30);
                Assert.Equal(DateTime.Now.Hour, Convert.ToInt32(state("Hour")));

                conn.SetLifetimeCnt("SetTotalCO", 1234);
                conn.WaitNextSysState(30);
                Assert.Equal(1234, Convert.ToInt32(state("TotalCO")));

                Assert.Throws<CommandNotFoundException>(() => conn.IsOpCtrlSupported("XX"));
                conn.Disconnect(20);
            }
        }
    }
}
