/*
 * Keeps the 8-byte size of group 2009 but splits its last two bytes: SMtype is one byte at offset
 * 6, and Revision_CM, tagged 4 rather than 1, sits at offset 7.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct SS_Ident_v4
    {
        [DataPoint(2009, 1, eVT.u32, 1)]
        public UInt32 FCMSerialNumber; // Serial number of FCM
        [DataPoint(2009, 2, eVT.u16, 1)]
        public UInt16 FCMtype; // type of FCM
        [DataPoint(2009, 3, eVT.u08, 1)]
        public byte SMtype;
        [DataPoint(2009, 4, eVT.u08, 4)]
        public byte Revision_CM; // revision of CM
    };
}
