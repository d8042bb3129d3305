using System;
using System.Runtime.InteropServices;
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Logs.EnergyMeterEventLog
{
    /// <summary>
    /// Packed sequential record, version 2; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataStruct(eWellknownObjects.BCO_CM15_EnergyMeterEventLog, 2)]
    internal struct EnergyMeterEventLogRec_v2 : IEnergyMeterEventLogRec, ILogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterEventLogRec_v2));
                }
                return fSIZE;
            }
        }

        uint fGn;
        ushort fNi;
        ushort fType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        byte fEvent;
        byte fiParam1;
        float fFParam1;
        float fFParam2;
        float fFParam3;
        float fFParam4;

        public int Version
        {
            get
            {
                return 2;
            }
        }

        public uint Gn { get { return fGn; } set { fGn = value; } }
        // Convert.ToUInt16 throws OverflowException for values above 65535 instead of truncating.
        public uint Ni { get { return fNi; } set { fNi = Convert.ToUInt16(value); } }
        public byte[] iDTArray { get { return fiDTArray; } set { fiDTArray = value; } }
        public ushort Type { get { return fType; } set { fType = value; } }
        public byte Event { get { return fEvent; } set { fEvent = value; } }
        public byte iParam1 { get { return fiParam1; } set { fiParam1 = value; } }
        [DataPoint(0, 1, eVT.f32, 1)] public float FParam1 { get { return fFParam1; } set { fFParam1 = value; } }
        [DataPoint(0, 2, eVT.f32, 1)] public float FParam2 { get { return fFParam2; } set { fFParam2 = value; } }
        [DataPoint(0, 3, eVT.f32, 2)] public float FParam3 { get { return fFParam3; } set { fFParam3 = value; } }
        [DataPoint(0, 4, eVT.f32, 2)] public float FParam4 { get { return fFParam4; } set { fFParam4 = value; } }
        public float FParam5 { get { return Single.NaN; } }
        public float FParam6 { get { return Single.NaN; } }
        public float FParam7 { get { return Single.NaN; } }
        public float FParam8 { get { return Single.NaN; } }
    }

    /// <summary>
    /// Packed sequential record, version 3; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataStruct(eWellknownObjects.BCO_CM15_EnergyMeterEventLog, 3)]
    internal struct EnergyMeterEventLogRec_v3 : IEnergyMeterEventLogRec, ILogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterEventLogRec_v3));
                }
                return fSIZE;
            }
        }

        uint fGn;
        ushort fNi;
        ushort fType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        byte fEvent;
        byte fiParam1;
        float fFParam1;
        float fFParam2;
        float fFParam3;
        float fFParam4;
        float fFParam5;
        float fFParam6;
        float fFParam7;
        float fFParam8;

        public int Version
        {
            get
            {
                return 3;
            }
        }

        public uint Gn { get { return fGn; } set { fGn = value; } }
        // Convert.ToUInt16 throws OverflowException for values above 65535 instead of truncating.
        public uint Ni { get { return fNi; } set { fNi = Convert.ToUInt16(value); } }
        public byte[] iDTArray { get { return fiDTArray; } set { fiDTArray = value; } }
        public ushort Type { get { return fType; } set { fType = value; } }
        public byte Event { get { return fEvent; } set { fEvent = value; } }
        public byte iParam1 { get { return fiParam1; } set { fiParam1 = value; } }
        [DataPoint(0, 1, eVT.f32, 1)] public float FParam1 { get { return fFParam1; } set { fFParam1 = value; } }
        [DataPoint(0, 2, eVT.f32, 1)] public float FParam2 { get { return fFParam2; } set { fFParam2 = value; } }
        [DataPoint(0, 3, eVT.f32, 3)] public float FParam3 { get { return fFParam3; } set { fFParam3 = value; } }
        [DataPoint(0, 4, eVT.f32, 3)] public float FParam4 { get { return fFParam4; } set { fFParam4 = value; } }
        [DataPoint(0, 5, eVT.f32, 3)] public float FParam5 { get { return fFParam5; } set { fFParam5 = value; } }
        [DataPoint(0, 6, eVT.f32, 3)] public float FParam6 { get { return fFParam6; } set { fFParam6 = value; } }
        [DataPoint(0, 7, eVT.f32, 3)] public float FParam7 { get { return fFParam7; } set { fFParam7 = value; } }
        [DataPoint(0, 8, eVT.f32, 3)] public float FParam8 { get { return fFParam8; } set { fFParam8 = value; } }
    }

}
