using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Logs.ChangeLog
{
    /// <summary>
    /// Packed sequential record, version 1; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ChangeLogRec_v1 : IChangeLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(ChangeLogRec_v1));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        public const int VAL_LEN = 4;

        ushort fEvent;
        ushort fDS;
        ushort fDP;
        byte fDataType;
        byte fSource;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VAL_LEN)]
        byte[] fOldVal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VAL_LEN)]
        byte[] fNewVal;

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
        public ushort Event { get { return fEvent; } set { fEvent = value; } }
        public ushort DS { get { return fDS; } set { fDS = value; } }
        public ushort DP { get { return fDP; } set { fDP = value; } }
        public byte DataType { get { return fDataType; } set { fDataType = value; } }
        public byte Source { get { return fSource; } set { fSource = value; } }
        public byte[] OldVal { get { return fOldVal; } set { fOldVal = value; } }
        public byte[] NewVal { get { return fNewVal; } set { fNewVal = value; } }
        public int ValArrayLen { get { return VAL_LEN; } }
    }

    /// <summary>
    /// Packed sequential record, version 2; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ChangeLogRec_v2 : IChangeLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(ChangeLogRec_v2));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        public const int VAL_LEN = 8;

        ushort fEvent;
        ushort fDS;
        ushort fDP;
        byte fDataType;
        byte fSource;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VAL_LEN)]
        byte[] fOldVal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VAL_LEN)]
        byte[] fNewVal;

        public int Version
        {
            get
            {
                return 2;
            }
        }

        public uint Gn { get { return fGn; } set { fGn = value; } }
        public uint Ni { get { return fNi; } set { fNi = value; } }
        public byte[] iDTArray { get { return fiDTArray; } set { fiDTArray = value; } }
        public ushort Event { get { return fEvent; } set { fEvent = value; } }
        public ushort DS { get { return fDS; } set { fDS = value; } }
        public ushort DP { get { return fDP; } set { fDP = value; } }
        public byte DataType { get { return fDataType; } set { fDataType = value; } }
        public byte Source { get { return fSource; } set { fSource = value; } }
        public byte[] OldVal { get { return fOldVal; } set { fOldVal = value; } }
        public byte[] NewVal { get { return fNewVal; } set { fNewVal = value; } }
        public int ValArrayLen { get { return VAL_LEN; } }
    }

    /// <summary>
    /// Packed sequential record, version 3; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ChangeLogRec_v3 : IChangeLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(ChangeLogRec_v3));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        public const int VAL_LEN = 16;

        ushort fEvent;
        ushort fDS;
        ushort fDP;
        byte fDataType;
        byte fSource;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VAL_LEN)]
        byte[] fOldVal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VAL_LEN)]
        byte[] fNewVal;

        public int Version
        {
            get
            {
                return 3;
            }
        }

        public uint Gn { get { return fGn; } set { fGn = value; } }
        public uint Ni { get { return fNi; } set { fNi = value; } }
        public byte[] iDTArray { get { return fiDTArray; } set { fiDTArray = value; } }
        public ushort Event { get { return fEvent; } set { fEvent = value; } }
        public ushort DS { get { return fDS; } set { fDS = value; } }
        public ushort DP { get { return fDP; } set { fDP = value; } }
        public byte DataType { get { return fDataType; } set { fDataType = value; } }
        public byte Source { get { return fSource; } set { fSource = value; } }
        public byte[] OldVal { get { return fOldVal; } set { fOldVal = value; } }
        public byte[] NewVal { get { return fNewVal; } set { fNewVal = value; } }
        public int ValArrayLen { get { return VAL_LEN; } }
    }

    /// <summary>
    /// Packed sequential record, version 1; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EnergyMeterChangeLogRec_v1 : IChangeLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterChangeLogRec_v1));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        public const int VAL_LEN = 4;

        ushort fEvent;
        ushort fDS;
        ushort fDP;
        byte fDataType;
        byte fSource;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VAL_LEN)]
        byte[] fOldVal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VAL_LEN)]
        byte[] fNewVal;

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
        public ushort Event { get { return fEvent; } set { fEvent = value; } }
        public ushort DS { get { return fDS; } set { fDS = value; } }
        public ushort DP { get { return fDP; } set { fDP = value; } }
        public byte DataType { get { return fDataType; } set { fDataType = value; } }
        public byte Source { get { return fSource; } set { fSource = value; } }
        public byte[] OldVal { get { return fOldVal; } set { fOldVal = value; } }
        public byte[] NewVal { get { return fNewVal; } set { fNewVal = value; } }
        public int ValArrayLen { get { return VAL_LEN; } }
    }

    /// <summary>
    /// Packed sequential record, version 2; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EnergyMeterChangeLogRec_v2 : IChangeLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterChangeLogRec_v2));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        public const int VAL_LEN = 8;

        ushort fEvent;
        ushort fDS;
        ushort fDP;
        byte fDataType;
        byte fSource;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VAL_LEN)]
        byte[] fOldVal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = VAL_LEN)]
        byte[] fNewVal;

        public int Version
        {
            get
            {
                return 2;
            }
        }

        public uint Gn { get { return fGn; } set { fGn = value; } }
        public uint Ni { get { return fNi; } set { fNi = value; } }
        public byte[] iDTArray { get { return fiDTArray; } set { fiDTArray = value; } }
        public ushort Event { get { return fEvent; } set { fEvent = value; } }
        public ushort DS { get { return fDS; } set { fDS = value; } }
        public ushort DP { get { return fDP; } set { fDP = value; } }
        public byte DataType { get { return fDataType; } set { fDataType = value; } }
        public byte Source { get { return fSource; } set { fSource = value; } }
        public byte[] OldVal { get { return fOldVal; } set { fOldVal = value; } }
        public byte[] NewVal { get { return fNewVal; } set { fNewVal = value; } }
        public int ValArrayLen { get { return VAL_LEN; } }
    }

}
