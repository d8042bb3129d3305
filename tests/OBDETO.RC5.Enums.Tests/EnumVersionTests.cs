using System;
using System.Linq;
using OBDETO.RC5.Enums;
using Xunit;

namespace OBDETO.RC5.Enums.Tests
{
    public class EnumVersionTests
    {
        // Job: the object versions of a firmware release (MPM version -> object versions).
        [Fact]
        public void ObjVerHistory_GivesObjectVersionsOfRelease()
        {
            var v = RC5ObjVerHistory.MPMVer_x_ObjVers[new Version("2.77.3")];
            Assert.Equal(18, v.StateSys);
            Assert.Equal(17, v.StngsProt1);
            // The TCC library object only came with 2.50.0.
            Assert.Equal(0, RC5ObjVerHistory.MPMVer_x_ObjVers[new Version("2.45.0")].StngsLibTCC);
            Assert.False(RC5ObjVerHistory.MPMVer_x_ObjVers.ContainsKey(new Version("2.44.0")));
        }

        // Job: a ..._LastVer enum resolves to the firmware release it mirrors.
        [Fact]
        public void LastVersion_ResolvesToReleaseEnum()
        {
            Assert.Equal("2.83.1", EnumLastVersion.For(typeof(commsLogRcrdRefusualCmds_LastVer)).Version);
            Assert.Equal("UNKNOWN", EnumVersion.For<commsLogRcrdRefusualCmds_LastVer>().Version);
            Assert.Null(EnumLastVersion.For(null));
        }

        // Versions order numerically: BFon came with 2.76.7, which sorts after 2.76.40 as text.
        [Fact]
        public void ItemVerInfo_GivesFirstAndLastReleaseOfMember()
        {
            var info = EnumItemVerInfo.GetInfo("commsLogRcrdRefusualCmds").ToDictionary(o => o.CppName);

            Assert.Equal(new Version("2.45.0"), info["commsLogRcrdCmdNameOpen"].MinVer);
            Assert.Equal(new Version("2.76.7"), info["commsLogRcrdCmdNameBFon"].MinVer);
            Assert.Equal(new Version("2.83.1"), info["commsLogRcrdCmdNameVVSon"].MinVer);
            Assert.Equal(new Version("2.83.1"), info["commsLogRcrdCmdNameBFon"].MaxVer);
        }

        // Members are gated by the release that brought them in.
        [Fact]
        public void CppAliasTable_GroupsMembersByFirstRelease()
        {
            var s = EnumItemVerInfo.GenerateCPPAliasTable("commsLogRcrdRefusualCmds",
                n => n == "commsLogRcrdCmdNameRstSCADAFltVals" || n == "commsLogRcrdCmdNameVVSon");

            int i79 = s.IndexOf("#if MPM_VERSION >= MAKE_VER(2, 79, 7)");
            int i83 = s.IndexOf("#if MPM_VERSION >= MAKE_VER(2, 83, 1)");
            Assert.True(i79 >= 0 && i83 > i79, s);
            Assert.True(s.IndexOf("commsLogRcrdCmdNameRstSCADAFltVals") < i83, s);
            Assert.True(s.IndexOf("commsLogRcrdCmdNameVVSon") > i83, s);
        }

        // Fixed-up duplicate CStngsComms_valTypes_v2_76_0 and the LastVer members taken from 2.84.1.
        [Fact]
        public void FixedUp_CommsValTypesAndRefusualCmds()
        {
            var v = EnumLastVersion.For(typeof(CStngsComms_valTypes_LastVer));
            Assert.Equal("2.76.0", v.Version);
            Assert.Same(typeof(CStngsComms_valTypes_v2_76_0), RC5EnumHistory.VerAttr_x_EnumType[v]);
            Assert.Equal(4, (int)CStngsComms_valTypes_v2_76_0.valTypeLast);

            Assert.Equal(101, (int)commsLogRcrdRefusualCmds_LastVer.commsLogRcrdCmdNameRstSCADAFltVals);
            Assert.Equal(103, (int)commsLogRcrdRefusualCmds_LastVer.commsLogRcrdCmdNameVVSoff);
            Assert.Equal(104, (int)commsLogRcrdRefusualCmds_LastVer.commsLogRcrdCmdNameLast);
        }
    }
}
