using System;
using Xunit;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using OBDETO.RC5;
using OBDETO.RC5.Enums;

namespace OBDETO.RC5.Tests
{
    public class StateTests
    {
        static RC5Val Int(CStateIdent_valTypes_LastVer dp, int val)
        {
            return new RC5Val { DS = 13, DP = (ushort)dp, iVT = (ushort)eVARENUM.VT_I4, Val = val.ToString() };
        }

        [Fact]
        public void ModuleVersionsAreReadFromTheIdentState()
        {
            var state = new RC5SysState
            {
                Values = new[] {
                    new RC5Val { DS = 13, DP = (ushort)CStateIdent_valTypes_LastVer.MpmVerStr, iVT = (ushort)eVARENUM.VT_BSTR, Val = "2.84.1" },
                    Int(CStateIdent_valTypes_LastVer.MpmMainVer, 2),
                    Int(CStateIdent_valTypes_LastVer.MpmAssyVer, 84),
                    Int(CStateIdent_valTypes_LastVer.MpmMainOffset, 1),
                    Int(CStateIdent_valTypes_LastVer.MpmSlaveOffset, 0),
                    Int(CStateIdent_valTypes_LastVer.PsmMainVer, 1),
                    Int(CStateIdent_valTypes_LastVer.PsmAssyVer, 7),
                }
            };

            var hw = RC5HwInfos.Create(state, eBuildTypes.Release);

            Assert.Equal(new Version(2, 84, 1, 0), hw.MPM.Ver);
            Assert.Equal("2.84.1", hw.MPM.VerStr);
            Assert.Equal(new Version(1, 7, 0, 0), hw.PSM.Ver);
            Assert.Equal("1.7", hw.PSM.VerStr);
            // A module the state does not mention reads as version 0.0.
            Assert.Equal("0.0", hw.GetVersions()[eSoftTypes.Drvm]);
            Assert.Equal(new Version(2, 84, 1), RC5HardwareInfo.GetMPMVer(hw.MPM.VerStr));
            Assert.Null(RC5HardwareInfo.GetMPMVer("no version"));
        }

        [Fact]
        public void ConnectionFailedNoticeIsFoundWithItsReason()
        {
            var xml = Helper.Fill(
                "<NotifyArray><Items><Notify Time=\"2024-01-02T03:04:05\" Type=\"{0}\"><Text>lost</Text>" +
                "<Params><i Ds=\"0\" Dp=\"{1}\" VT=\"3\" Val=\"5\" /></Params></Notify></Items></NotifyArray>",
                (int)Enums.CNotifySrv.notifyStateChangeTypes.notifyStateChangedConnectionFailed,
                (int)Enums.CNotifySrv.paramTypes.paramConnFailedReason);

            var array = Helper.DeserializeFromString<RC5SrvNotifyArray>(xml);

            var failed = array.GetConnectionFailed();
            Assert.NotNull(failed);
            Assert.Equal(5u, failed.GetParam(Enums.CNotifySrv.paramTypes.paramConnFailedReason).AsDword);
            Assert.Null(failed.GetParam(Enums.CNotifySrv.paramTypes.paramPortN));
            Assert.Contains("lost", array.ToString());
        }
    }
}
