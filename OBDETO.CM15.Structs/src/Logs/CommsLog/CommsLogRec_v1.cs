using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Logs.CommsLog
{
    /// <summary>
    /// Packed sequential record, version 1; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsLogRec_v1 : ICommsLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsLogRec_v1));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        uint fEvent;
        uint fPar1;
        uint fPar2;
        uint fPar3;
        uint fPar4;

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
        public uint Event { get { return fEvent; } set { fEvent = value; } }
        [DataPoint(0, (int)eCommsLogParam.Param1, eVT.u32, 1)] public uint Par1 { get { return fPar1; } set { fPar1 = value; } }
        [DataPoint(0, (int)eCommsLogParam.Param2, eVT.u32, 1)] public uint Par2 { get { return fPar2; } set { fPar2 = value; } }
        [DataPoint(0, (int)eCommsLogParam.Param3, eVT.u32, 1)] public uint Par3 { get { return fPar3; } set { fPar3 = value; } }
        [DataPoint(0, (int)eCommsLogParam.Param4, eVT.u32, 1)] public uint Par4 { get { return fPar4; } set { fPar4 = value; } }
    }

}
