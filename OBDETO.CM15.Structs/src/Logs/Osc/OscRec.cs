using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Logs.Osc
{
    /// <summary>
    /// One oscillogram record: the 8-byte header shared by all oscillogram records (Gn, Ni,
    /// RecType) and the 14 body bytes, 22 bytes in all. RecType is an eOscRecType value that
    /// tells which of the Osc*_v1 layouts the body has.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct OscRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(OscRec));
                }
                return fSIZE;
            }
        }

        public uint Gn;
        public ushort Ni;
        public ushort RecType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] Body;

        /// <summary>
        /// The record's id as the log-read requests carry it (no date in this header).
        /// </summary>
        public LogRecId ToRecId()
        {
            return new LogRecId(Gn, Ni, null);
        }
    }
}
