using System;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs.EnergyMeterEventLog;
using Xunit;

namespace OBDETO.CM15.Structs.Tests
{
    public class StructsTests
    {
        [Fact]
        public void BCDPassword_PadsWithF_AndReadsBack()
        {
            // The v1 login (010) and the eVT.BCDPassword settings fields (009) share this packing.
            Assert.Equal(new byte[] { 0x34, 0x12, 0xFF, 0xFF }, BCDPassword.ToBytes("1234"));
            Assert.Equal(0xFFFFFFFFu, BCDPassword.ToDword(null));
            Assert.Equal("0012", BCDPassword.FromDword(BCDPassword.ToDword("0012")));
            Assert.Equal("", BCDPassword.FromDword(0xFFFFFFFF));
            Assert.Throws<ArgumentException>(() => BCDPassword.ToDword("12a4"));
            Assert.Throws<ArgumentException>(() => BCDPassword.ToDword("123456789"));
            Assert.Throws<ArgumentException>(() => BCDPassword.FromDword(0xFFFF12A4));
        }

        static byte[] Ident_v3Bytes()
        {
            // 16 + 16 + 8 x 4 + 28 + 5 x 4 = 112 bytes
            var b = new byte[112];
            Encoding.ASCII.GetBytes("13.0.4").CopyTo(b, 0);
            Encoding.ASCII.GetBytes("CM15-000123").CopyTo(b, 16);
            BitConverter.GetBytes(6u).CopyTo(b, 32);   // ProtStngs
            BitConverter.GetBytes(13u).CopyTo(b, 36);  // CommsStngs
            BitConverter.GetBytes(11u).CopyTo(b, 40);  // SysStngs
            BitConverter.GetBytes(5u).CopyTo(b, 44);   // FltProf
            BitConverter.GetBytes(10u).CopyTo(b, 100); // SystemStatus (after HW_code, CommsLog, Osc)
            return b;
        }

        [Fact]
        public void Ident_FromDeviceBytes_AsConnectReadsIt()
        {
            var ident = CM15ObjVersions.CreateIdent(Ident_v3Bytes());

            Assert.NotNull(ident);
            Assert.Equal(3, ident.Version);
            Assert.Equal("13.0.4", ident.Software_version);
            Assert.Equal("CM15-000123", ident.CM_serial_number);
            Assert.Equal(13u, ident.CommsStngs_ObjVer);
            Assert.Equal(10, ident.Get(eWellknownObjects.SystemStatus));
            Assert.Equal(5, ident.Get(eWellknownObjects.FltProf));
            // a length that matches no Ident layout gives null
            Assert.Null(CM15ObjVersions.CreateIdent(new byte[7]));
        }

        [Fact]
        public void LogRecord_FromBytes_MissingParamsAreNaN()
        {
            // Gn 4, Ni 2, Type 2, date 8, Event 1, iParam1 1, U1min 4, Fmin 4
            var b = new byte[26];
            BitConverter.GetBytes(7u).CopyTo(b, 0);
            BitConverter.GetBytes((ushort)3).CopyTo(b, 4);
            b[16] = 12;
            BitConverter.GetBytes(9.5f).CopyTo(b, 18);
            BitConverter.GetBytes(49.8f).CopyTo(b, 22);

            Assert.Equal(b.Length, EnergyMeterEventLogRec_v1.SIZE);
            var rec = Helper.ByteArrayToStructure<EnergyMeterEventLogRec_v1>(b);

            Assert.Equal(7u, rec.Gn);
            Assert.Equal(3u, rec.Ni);
            Assert.Equal(12, rec.Event);
            Assert.Equal(9.5f, rec.FParam1);
            Assert.Equal(49.8f, rec.FParam2);
            Assert.True(float.IsNaN(rec.FParam3));
        }

        [Fact]
        public void ObjVersionLookups_FollowCommsVersionTables()
        {
            // newest struct whose comms version fits; on a tie the first key wins
            Assert.Equal(3, CM15ObjVersions.GetObjVerByComms(eWellknownObjects.SystemStatus, 7));
            Assert.Equal(1, CM15ObjVersions.GetObjVerByComms(eWellknownObjects.SystemStatus, 5));
            // SysStngs workaround: comms 11 and 12 give version 10
            Assert.Equal(10, CM15ObjVersions.GetObjVerByComms(eWellknownObjects.SysStngs, 11));
            Assert.Throws<Exception>(() => CM15ObjVersions.GetObjVerByComms(eWellknownObjects.SysStngs, 1));
            // SystemStatus 8 has no struct
            Assert.Throws<Exception>(() => CM15ObjVersions.GetCommsObjVer(eWellknownObjects.SystemStatus, 8));
            Assert.Equal(13, CM15ObjVersions.GetMaxCommsObjVer());
            Assert.Equal(2, CM15ObjVersions.GetMinCommsObjVer());
        }

        [Fact]
        public void EveryRegisteredVersion_IsFoundBackBySize()
        {
            // versions are told apart by size alone (GetObjVer, GetStructInfoBySize)
            foreach (var wko in new[] { eWellknownObjects.SystemStatus, eWellknownObjects.SysStngs, eWellknownObjects.ProtStngs,
                eWellknownObjects.CommsStngs, eWellknownObjects.EnergyMeterStngs, eWellknownObjects.Ident, eWellknownObjects.ChangeLog,
                eWellknownObjects.EventLog, eWellknownObjects.FltProf, eWellknownObjects.EnergyMeterEventLog,
                eWellknownObjects.EnergyMeterLog, eWellknownObjects.EnergyMeterMonthlyLog, eWellknownObjects.EnergyMeterChangeLog })
            {
                foreach (var svi in CM15ObjVersions.GetStructInfos(wko))
                    Assert.Equal(svi.Version, CM15ObjVersions.GetObjVer(wko, svi.Size));
            }
            Assert.Equal(-1, CM15ObjVersions.GetObjVer(eWellknownObjects.EventLog, 1));
            // the size report walks every registered struct (protection through its group struct)
            var report = CM15ObjVersions.ReportStructSizes();
            Assert.Contains("SysState_v10", report);
            Assert.Contains("ProtSettings_v6", report);
            Assert.Contains("LogFill\tSS_LogFilling_v1\t28", report);
        }

        [Fact]
        public void LogRecSize_ByVersion_UnknownGivesMinusOne()
        {
            Assert.Equal(Logs.FaultProfile.FaultProfileRec_v5.SIZE, CM15ObjVersions.GetLogRecSize(eWellknownObjects.FltProf, 5));
            Assert.Equal(Logs.EventLog.EventLogRec_v1.SIZE, CM15ObjVersions.GetLogRecSize(eWellknownObjects.EventLog, 0));
            Assert.Equal(-1, CM15ObjVersions.GetLogRecSize(eWellknownObjects.EventLog, 9));
            Assert.Equal(-1, CM15ObjVersions.GetLogRecSize(eWellknownObjects.SysStngs, 1));
        }
    }
}
