using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Logs.MalfunctionLog
{
    /// <summary>
    /// Packed sequential record, version 1; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct MalfLogRec_v1 : IMalfLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(MalfLogRec_v1));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        byte fEvent;
        byte fParam;
        byte fType;
        byte fReserved;

        public int Version
        {
            get
            {
                return 1;
            }
        }

        public uint Gn { get { return fGn; } set { fGn = value; } }
        public uint Ni { get { return fNi; } set { fNi = value; } }
        public byte[] iDTArray { get { return fiDTArray; } set { fiDTArray = value; } }
        public byte Event { get { return fEvent; } set { fEvent = value; } }
        public byte Param { get { return fParam; } set { fParam = value; } }
        public byte Type { get { return fType; } set { fType = value; } }
    }

}
