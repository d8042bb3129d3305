using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace CMFwUpdater.Tests
{
    /// <summary>
    /// Writes a small RC5 firmware pack as RC5FirmwarePack reads it (017): the "TEL" header of
    /// version 1.2 with the MPM, PSM and DRVM (work and reserve) images it points to, the MPM version
    /// string in hex fields ("0.major.minor.button.build") and the header CRC-64.
    /// </summary>
    static class FirmwarePackFile
    {
        [StructLayout(LayoutKind.Sequential)]
        struct Ver { public byte Major, Minor; }

        [StructLayout(LayoutKind.Sequential)]
        struct FwInfo
        {
            public uint Size, Shift;
            public Ver Version;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] Reserved;
            public ulong CRC;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct Header
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] Ident;
            public Ver Version;
            public FwInfo MPM, PSM, DRVMWork, DRVMReserv;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] Reserved;
            public ulong CRC;
        }

        const int IMAGE = 16;

        public static void Write(string path, Version mpm, Version psm, Version drvm, bool withVersionString = true)
        {
            int len = Marshal.SizeOf(typeof(Header));
            Func<int, Version, string, FwInfo> info = (i, v, s) =>
            {
                var r = new FwInfo { Size = IMAGE, Shift = (uint)(len + i * IMAGE), Version = new Ver { Major = (byte)v.Major, Minor = (byte)v.Minor }, Reserved = new byte[256] };
                if (s != null) Encoding.ASCII.GetBytes(s).CopyTo(r.Reserved, 0);
                return r;
            };
            var h = new Header
            {
                Ident = Encoding.ASCII.GetBytes("TEL"),
                Version = new Ver { Major = 1, Minor = 2 },
                MPM = info(0, mpm, withVersionString ? string.Format("0.{0:x}.{1:x}.{2:x}.0", mpm.Major, mpm.Minor, Math.Max(mpm.Build, 0)) : null),
                PSM = info(1, psm, null),
                DRVMWork = info(2, drvm, null),
                DRVMReserv = info(3, drvm, null),
                Reserved = new byte[1024],
            };
            var bytes = ToBytes(h, len);
            h.CRC = Crc64(bytes, len - 8);
            bytes = ToBytes(h, len);
            using (var f = File.Create(path))
            {
                f.Write(bytes, 0, len);
                f.Write(new byte[4 * IMAGE], 0, 4 * IMAGE);
            }
        }

        static byte[] ToBytes(Header h, int len)
        {
            var buf = new byte[len];
            var p = Marshal.AllocHGlobal(len);
            try
            {
                Marshal.Copy(buf, 0, p, len); // padding bytes stay zero
                Marshal.StructureToPtr(h, p, false);
                Marshal.Copy(p, buf, 0, len);
            }
            finally { Marshal.FreeHGlobal(p); }
            return buf;
        }

        /// <summary>CRC-64 (reflected polynomial 0x95AC9329AC4BC9B5, start all ones), as the pack header carries.</summary>
        static ulong Crc64(byte[] s, int n)
        {
            ulong crc = ulong.MaxValue;
            for (int i = 0; i < n; i++)
            {
                ulong c = (byte)(crc ^ s[i]);
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? (c >> 1) ^ 0x95AC9329AC4BC9B5UL : c >> 1;
                crc = c ^ (crc >> 8);
            }
            return crc;
        }
    }
}
