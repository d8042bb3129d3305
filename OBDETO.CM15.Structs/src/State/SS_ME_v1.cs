/*
 * Declares a fixed binary layout of 47 values for data point group 2010, as unsigned 16-bit,
 * signed 16-bit and signed 32-bit integers. With sequential layout and Pack = 1, each field
 * follows the previous one with no padding, giving 126 bytes in all. Inserting, removing or
 * retyping a field therefore shifts every later offset.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
    /// <summary>
    /// The DataPoint indexes run from 1 to 47 without gaps in declaration order, and each eVT tag
    /// matches the field's C# width, so attribute and field must change together.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct SS_ME_v1
    {
        [DataPoint(2010, 1, eVT.u16, 1)]
        public UInt16 Ia;
        [DataPoint(2010, 2, eVT.u16, 1)]
        public UInt16 Ib;
        [DataPoint(2010, 3, eVT.u16, 1)]
        public UInt16 Ic;
        [DataPoint(2010, 4, eVT.u16, 1)]
        public UInt16 In;
        [DataPoint(2010, 5, eVT.u16, 1)]
        public UInt16 I1;
        [DataPoint(2010, 6, eVT.u16, 1)]
        public UInt16 I2;

        [DataPoint(2010, 7, eVT.u16, 1)]
        public UInt16 U1;
        [DataPoint(2010, 8, eVT.u16, 1)]
        public UInt16 U2;
        [DataPoint(2010, 9, eVT.u16, 1)]
        public UInt16 U0;
        [DataPoint(2010, 10, eVT.u16, 1)]
        public UInt16 F;
        /// <summary>
        /// Indexes 11 to 14 are the only signed 16-bit fields, and they occupy offsets 20 to 27.
        /// </summary>
        [DataPoint(2010, 11, eVT.i16, 1)]
        public Int16 PFa;
        [DataPoint(2010, 12, eVT.i16, 1)]
        public Int16 PFb;
        [DataPoint(2010, 13, eVT.i16, 1)]
        public Int16 PFc;
        [DataPoint(2010, 14, eVT.i16, 1)]
        public Int16 PF;

        [DataPoint(2010, 15, eVT.u16, 1)]
        public UInt16 Ua;
        
        [DataPoint(2010, 16, eVT.u16, 1)]
        public UInt16 Ub;
        [DataPoint(2010, 17, eVT.u16, 1)]
        public UInt16 Uc;
        [DataPoint(2010, 18, eVT.u16, 1)]
        public UInt16 Uab;
        [DataPoint(2010, 19, eVT.u16, 1)]
        public UInt16 Ubc;
        [DataPoint(2010, 20, eVT.u16, 1)]
        public UInt16 Uca;

        /// <summary>
        /// The sixteen signed 32-bit fields, indexes 21 to 36, start at offset 40, after twenty
        /// 16-bit fields of 2 bytes each, and end at offset 103.
        /// </summary>
        [DataPoint(2010, 21, eVT.i32, 1)]
        public Int32 PaLow;
        [DataPoint(2010, 22, eVT.i32, 1)]
        public Int32 PbLow;
        [DataPoint(2010, 23, eVT.i32, 1)]
        public Int32 PcLow;
        [DataPoint(2010, 24, eVT.i32, 1)]
        public Int32 PLow;

        [DataPoint(2010, 25, eVT.i32, 1)]
        public Int32 QaLow;
        [DataPoint(2010, 26, eVT.i32, 1)]
        public Int32 QbLow;
        [DataPoint(2010, 27, eVT.i32, 1)]
        public Int32 QcLow;
        [DataPoint(2010, 28, eVT.i32, 1)]
        public Int32 QLow;
        [DataPoint(2010, 29, eVT.i32, 1)]
        public Int32 WaLow;
        [DataPoint(2010, 30, eVT.i32, 1)]
        public Int32 WbLow;
        [DataPoint(2010, 31, eVT.i32, 1)]
        public Int32 WcLow;
        [DataPoint(2010, 32, eVT.i32, 1)]
        public Int32 WLow;
        [DataPoint(2010, 33, eVT.i32, 1)]
        public Int32 EaLow;
        [DataPoint(2010, 34, eVT.i32, 1)]
        public Int32 EbLow;
        [DataPoint(2010, 35, eVT.i32, 1)]
        public Int32 EcLow;
        [DataPoint(2010, 36, eVT.i32, 1)]
        public Int32 ELow;
        /// <summary>
        /// From index 37 the fields are 16-bit again, starting at offset 104, and the last eleven
        /// fields run to offset 125.
        /// </summary>
        [DataPoint(2010, 37, eVT.u16, 1)]
        public UInt16 PS;
        [DataPoint(2010, 38, eVT.u16, 1)]
        public UInt16 U1_minus;
        [DataPoint(2010, 39, eVT.u16, 1)]
        public UInt16 U2_minus;
        [DataPoint(2010, 40, eVT.u16, 1)]
        public UInt16 U0_minus;
        [DataPoint(2010, 41, eVT.u16, 1)]
        public UInt16 F_minus;

        [DataPoint(2010, 42, eVT.u16, 1)]
        public UInt16 Ua_minus;
        [DataPoint(2010, 43, eVT.u16, 1)]
        public UInt16 Ub_minus;
        [DataPoint(2010, 44, eVT.u16, 1)]
        public UInt16 Uc_minus;
        [DataPoint(2010, 45, eVT.u16, 1)]
        public UInt16 Uab_minus;
        [DataPoint(2010, 46, eVT.u16, 1)]
        public UInt16 Ubc_minus;
        [DataPoint(2010, 47, eVT.u16, 1)]
        public UInt16 Uca_minus;
    }
}
