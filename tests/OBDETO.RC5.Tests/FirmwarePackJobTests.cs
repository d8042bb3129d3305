using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using Xunit;
using OBDETO.RC5;

namespace OBDETO.RC5.Tests
{
    public class FirmwarePackJobTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        static object Info(byte major, byte minor, string verStr = null)
        {
            var t = typeof(RC5FirmwarePack).GetNestedType("tagFirmwareInfo", Any);
            var fi = Activator.CreateInstance(t);
            var ver = Activator.CreateInstance(typeof(RC5FirmwarePack).GetNestedType("tagVersion", Any));
            ver.GetType().GetField("Major").SetValue(ver, major);
            ver.GetType().GetField("Minor").SetValue(ver, minor);
            t.GetField("Version").SetValue(fi, ver);
            var reserved = new byte[256];
            if (verStr != null) System.Text.Encoding.ASCII.GetBytes(verStr).CopyTo(reserved, 0);
            t.GetField("Reserved").SetValue(fi, reserved);
            return fi;
        }

        static byte[] ToBytes(object o)
        {
            var bytes = new byte[Marshal.SizeOf(o.GetType())];
            var h = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(o, h.AddrOfPinnedObject(), false);
            h.Free();
            return bytes;
        }

        // A pack header "TEL" v1.0 with MPM 2.61 (version string 0.2.61.0.4), PSM 8.52, DRVM 7.11 and its CRC-64.
        static string WritePack()
        {
            var t = typeof(RC5FirmwarePack).GetNestedType("tagHeader", Any);
            var h = Activator.CreateInstance(t);
            t.GetField("Ident").SetValue(h, new byte[] { 84, 69, 76 });
            var ver = Activator.CreateInstance(typeof(RC5FirmwarePack).GetNestedType("tagVersion", Any));
            ver.GetType().GetField("Major").SetValue(ver, (byte)1);
            t.GetField("Version").SetValue(h, ver);
            t.GetField("MPM").SetValue(h, Info(2, 0x61, "0.2.61.0.4"));
            t.GetField("PSM").SetValue(h, Info(8, 52));
            t.GetField("DRVMWork").SetValue(h, Info(7, 11));
            t.GetField("DRVMReserv").SetValue(h, Info(7, 11));
            t.GetField("Reserved").SetValue(h, new byte[1024]);
            var bytes = ToBytes(h);
            var crc = (ulong)typeof(RC5FirmwarePack).GetNestedType("Crc64", Any).GetMethod("Compute", Any)
                .Invoke(null, new object[] { bytes, bytes.Length - 8, 0xFFFFFFFFFFFFFFFFUL });
            BitConverter.GetBytes(crc).CopyTo(bytes, bytes.Length - 8);
            var path = Path.Combine(Path.GetTempPath(), "rc5pack_" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void PackIsOpenedAndCheckedAgainstTheUnitsVersions()
        {
            var path = WritePack();
            try
            {
                var pack = RC5FirmwarePack.Create(path, null, false);
                Assert.Equal(new Version(2, 0x61, 0, 4), pack.MPMver);
                Assert.Equal(new Version(8, 52, 0), pack.PSMver);
                Assert.Equal(new Version(7, 11, 0), pack.DRVMver);

                Assert.True(pack.CalcIsCompatible(100, new Version(2, 50), new Version(8, 1), new Version(7, 2), eLangs.EN));
                // A unit whose PSM has another major version refuses the pack.
                Assert.False(pack.CalcIsCompatible(100, new Version(2, 50), new Version(9, 1), new Version(7, 2), eLangs.EN));
                Assert.False(pack.IsCompatibleWith(eSoftTypes.FW_PSM));
                Assert.True(pack.CriticalCompatibilityErrors.ContainsKey(eSoftTypes.FW_PSM));

                // The header's module sizes are checked against the file: this one holds no firmware.
                Assert.Throws<Exception>(() => RC5FirmwarePack.Create(path));
                var bytes = File.ReadAllBytes(path);
                bytes[10] ^= 1;
                File.WriteAllBytes(path, bytes);
                Assert.Throws<Exception>(() => RC5FirmwarePack.Create(path, null, false));
            }
            finally { File.Delete(path); }
        }

        // A pack with the unit's MPM version and a newer PSM is an upgrade.
        [Fact]
        public void PackWithTheUnitsMPMAndANewerPSMIsAnUpgrade()
        {
            var path = WritePack();
            try
            {
                var pack = RC5FirmwarePack.Create(path, null, false);
                pack.SetUpdateType(pack.MPMver, new Version(8, 50, 0), pack.DRVMver);
                Assert.Equal(OBDETO.Data.eUpdateTypes.Upgrade, pack.UpdateType);
            }
            finally { File.Delete(path); }
        }
    }
}
