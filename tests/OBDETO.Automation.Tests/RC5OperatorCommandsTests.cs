using System;
using System.Linq;
using OBDETO.Automation.Exceptions;
using Xunit;

namespace OBDETO.Automation.Tests
{
    public sealed partial class RC5Script
    {
        static readonly string[] ProtStates = "ProtOn EFon SEFon LLon CLPon ARon ABRon CCVon UVon OVon UFon OFon VUon CUon BFon LSon NVSon NAPon".Split(' ');

        string State(string path) { return Convert.ToString(_conn.GetStateVal("SysState." + path)); }

        string StateAfter(Action command, string path)
        {
            command();
            _conn.WaitNextSysState(60);
            return State(path);
        }

        /// <summary>008's operator commands, each with the state the unit reports after it: the active group, every protection
        /// element after all off and all on, the control mode after local and remote, the clock's minutes off the PC's before and
        /// after the sync, a lifetime counter set; then the refusals of group 5 and of an unknown command.</summary>
        public string[] OperatorCommands()
        {
            _conn.WaitNextSysState(60);
            Func<string> prots = () => string.Join(" ", ProtStates.Select(o => State("IDC." + o)).Distinct());
            Func<string> clockOff = () => Math.Round(Math.Abs((Convert.ToDateTime(_conn.GetStateVal("SysState.Main.Time")) - DateTime.Now).TotalMinutes)).ToString();
            var res = new[]
            {
                StateAfter(() => _conn.SetProtGroup(3), "IDC.ActiveGrpN"),
                StateAfter(() => _conn.SetAllProtsOff(), "IDC.ProtOn") + " " + prots(),
                StateAfter(() => _conn.SetAllProtsOn(), "IDC.ProtOn") + " " + prots(),
                StateAfter(() => _conn.SetLocalOn(), "IDC.RemoteOn"),
                StateAfter(() => _conn.SetRemoteOn(), "IDC.RemoteOn"),
                clockOff() == "0" ? "clock was the PC's" : StateAfter(() => _conn.SyncTime(), "Main.Time") == "" ? null : clockOff(),
                StateAfter(() => _conn.SetLifetimeCnt("LifetimeTotalCO", 1234), "IDC.TotalCO"),
                null, null,
            };
            try { _conn.SetProtGroup(5); } catch (ArgumentException e) { res[7] = e.ParamName + " " + State("IDC.ActiveGrpN"); }
            try { _conn.IsOpCtrlSupported("XX"); } catch (CommandNotFoundException e) { res[8] = e.Message; }
            return res;
        }
    }

    [Collection("ObdetoDB")]
    public class RC5OperatorCommandsTests
    {
        [Fact]
        public void OperatorCommandsChangeWhatTheUnitReports()
        {
            using (var host = new RC5ScriptHost(true))
            {
                host.Script.ConnectUsb();
                Assert.Equal(new[] { "3", "Off Off", "On On", "Local", "Remote", "0", "1234", "group 3", "Command 'XX' not found" }, host.Script.OperatorCommands());
                host.Script.Disconnect();
            }
        }
    }
}
