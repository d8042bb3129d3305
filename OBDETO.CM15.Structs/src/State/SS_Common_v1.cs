/*
 * A 16-byte packed layout for data point group 2000: two UInt32 fields, then eight bytes
 * marshalled inline as a fixed array typed as a date.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_Common_v1
    {
        [DataPoint(2000, 01, eVT.u32, 1)]
        public UInt32 Gn;
        [DataPoint(2000, 02, eVT.u32, 1)]
        public UInt32 Version;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8), DataPoint(2000, 3, eVT.Date, 1, ArrLen = 8)]
        public byte[] iDTArray;
    }
}
