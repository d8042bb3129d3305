using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
    /// <summary>
    /// Group 2003 record of seven 16-bit input words packed without padding, 14 bytes. Field order
    /// is the wire order, and the item numbers 1 to 7 must stay in step with it. This layout is the
    /// first seven items of SS_IOI_v2, so a record of this size maps onto the start of that struct
    /// unchanged.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct SS_IOI_v1
    {
        /// Params for for discrete input information object
        [DataPoint(2003, 1, eVT.u16, 1)]
        public UInt16 Input1;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 2, eVT.u16, 1)]
        public UInt16 Input2;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 3, eVT.u16, 1)]
        public UInt16 Input3;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 4, eVT.u16, 1)]
        public UInt16 Input4;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 5, eVT.u16, 1)]
        public UInt16 Input5;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 6, eVT.u16, 1)]
        public UInt16 Input6;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 7, eVT.u16, 1)]
        public UInt16 Input7;      // Params for for discrete input information object
    };

    /// <summary>
    /// Extends the first layout by Input8 to Input10, tagged version 2, giving ten 16-bit words and
    /// 20 bytes with Pack = 1. The first seven fields must keep the same offsets as in SS_IOI_v1 so
    /// both layouts read the shared items from the same bytes. New items belong only at the end.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct SS_IOI_v2
    {
        /// Params for for discrete input information object
        [DataPoint(2003, 1, eVT.u16, 1)]
        public UInt16 Input1;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 2, eVT.u16, 1)]
        public UInt16 Input2;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 3, eVT.u16, 1)]
        public UInt16 Input3;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 4, eVT.u16, 1)]
        public UInt16 Input4;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 5, eVT.u16, 1)]
        public UInt16 Input5;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 6, eVT.u16, 1)]
        public UInt16 Input6;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 7, eVT.u16, 1)]
        public UInt16 Input7;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 8, eVT.u16, 2)]
        public UInt16 Input8;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 9, eVT.u16, 2)]
        public UInt16 Input9;      // Params for for discrete input information object
        /// Params for for discrete input information object
        [DataPoint(2003, 10, eVT.u16, 2)]
        public UInt16 Input10;      // Params for for discrete input information object
    };
}
