/*
 * Declares the 8-byte packed layout for data point group 2009: a 32-bit value at offset 0 and
 * 16-bit values at offsets 4 and 6.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct SS_Ident_v1
    {
        [DataPoint(2009, 1, eVT.u32, 1)]
        public UInt32 FCMSerialNumber;
        [DataPoint(2009, 2, eVT.u16, 1)]
        public UInt16 FCMtype; // FCM type
        [DataPoint(2009, 3, eVT.u16, 1)]
        public UInt16 SMtype;
    };
}
