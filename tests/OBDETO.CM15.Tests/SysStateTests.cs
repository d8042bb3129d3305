using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using OBDETO.CM15.Structs;
using Xunit;

namespace OBDETO.CM15.Tests
{
    public class SysStateTests
    {
        static int SizeOf(string internalType)
        {
            return Marshal.SizeOf(typeof(CM15ObjVersions).Assembly.GetType(internalType, true));
        }

        [Fact]
        public void SysState_DecodedFromDeviceBytes_WithNestedGroups()
        {
            var bytes = new byte[SizeOf("OBDETO.CM15.Structs.State.SysState_v1")];
            BitConverter.GetBytes(77u).CopyTo(bytes, 0);  // Common.Gn, the first field

            var state = CM15SysState.Create(bytes, (int)eCM15RecloserType.RRE4, 2);

            Assert.Equal(1, state.ObjVersion);
            Assert.Equal(2, state.SubFunc);
            Assert.Equal(77, state.GetVal(2000, 1).AsInt);
            Assert.Equal("77", state.GetVal("2000", "1", eBuildTypes.Unknown).AsString);
            // values of the nested state groups are there too, ordered by DS/DP
            Assert.True(state.Values.Select(o => o.DS).Distinct().Count() > 1);
            Assert.Null(state.GetVal(1, 1));
        }

        [Fact]
        public void SysState_OfUnknownSize_Throws()
        {
            Assert.Throws<Exception>(() => CM15SysState.Create(new byte[3], (int)eCM15RecloserType.RRE4, null));
        }

        static byte[] ModuleInfo(ushort main, string stat, string menu)
        {
            var b = new byte[Marshal.SizeOf(typeof(CM15ModuleVerInfo))];
            BitConverter.GetBytes(main).CopyTo(b, 0);
            Encoding.ASCII.GetBytes(stat).CopyTo(b, 2);
            Encoding.ASCII.GetBytes(menu).CopyTo(b, 34);
            return b;
        }

        [Fact]
        public void HwInfos_DecodedFromModuleRecords()
        {
            var dict = new Dictionary<uint, byte[]>
            {
                { DSDP.MPM_Info.AsUint, Encoding.ASCII.GetBytes("hw:A12 rev\0") },
                { DSDP.Linux_Info.AsUint, Encoding.ASCII.GetBytes("x4.9-rt\0") },
                { DSDP.Host_verInfo.AsUint, ModuleInfo(305, "3.5", "") },
                { DSDP.IOM1_verInfo.AsUint, ModuleInfo(0, "Not detected", "") },
                { DSDP.CPM_verInfo.AsUint, ModuleInfo(12, "1.2", "CPM 1.2") },
            };

            var vers = CM15HwInfos.Create(dict).GetVersions();

            Assert.Equal("A12", vers[eSoftTypes.Hardware]);
            Assert.Equal("4.9", vers[eSoftTypes.SoftLinux]);
            Assert.Equal("3.5", vers[eSoftTypes.SoftHost]);
            Assert.Equal("1.2", vers[eSoftTypes.SoftCPM]);
            Assert.Equal("305", vers[eSoftTypes.SoftFW]);      // no menu text: the numeric version
            Assert.False(vers.ContainsKey(eSoftTypes.SoftIOM)); // absent module
        }
    }
}
