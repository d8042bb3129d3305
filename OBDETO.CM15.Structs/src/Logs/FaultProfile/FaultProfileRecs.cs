using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Logs.FaultProfile
{
    /// <summary>
    /// Packed sequential record, version 1; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FaultProfileRec_v1 : IFaultProfileRec, IFaultProfileRecEditable
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(FaultProfileRec_v1));
                }
                return fSIZE;
            }
        }

        public const int ME_LEN = 22;
        public const int STATES_LEN = 4;

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ME_LEN)]
        float[] fMEArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = STATES_LEN)]
        UInt32[] fStates;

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
        public float[] MEArray { get { return fMEArray; } set { fMEArray = value; } }
        public int MEArrayLen { get { return ME_LEN; } }
        public UInt32[] States { get { return fStates; } set { fStates = value; } }
        public int StatesArrayLen { get { return STATES_LEN; } }

        float GetME(int idx) { return fMEArray == null ? 0 : fMEArray[idx]; }
        void SetME(int idx, float value)
        {
            if (fMEArray == null)
                fMEArray = new float[ME_LEN];
            fMEArray[idx] = value;
        }

        public float IAs { get { return GetME((int)eFltMEIndex_v1.IAs); } set { SetME((int)eFltMEIndex_v1.IAs, value); } }
        public float IAc { get { return GetME((int)eFltMEIndex_v1.IAc); } set { SetME((int)eFltMEIndex_v1.IAc, value); } }
        public float IBs { get { return GetME((int)eFltMEIndex_v1.IBs); } set { SetME((int)eFltMEIndex_v1.IBs, value); } }
        public float IBc { get { return GetME((int)eFltMEIndex_v1.IBc); } set { SetME((int)eFltMEIndex_v1.IBc, value); } }
        public float ICs { get { return GetME((int)eFltMEIndex_v1.ICs); } set { SetME((int)eFltMEIndex_v1.ICs, value); } }
        public float ICc { get { return GetME((int)eFltMEIndex_v1.ICc); } set { SetME((int)eFltMEIndex_v1.ICc, value); } }
        public float UAs { get { return GetME((int)eFltMEIndex_v1.UAs); } set { SetME((int)eFltMEIndex_v1.UAs, value); } }
        public float UAc { get { return GetME((int)eFltMEIndex_v1.UAc); } set { SetME((int)eFltMEIndex_v1.UAc, value); } }
        public float UBs { get { return GetME((int)eFltMEIndex_v1.UBs); } set { SetME((int)eFltMEIndex_v1.UBs, value); } }
        public float UBc { get { return GetME((int)eFltMEIndex_v1.UBc); } set { SetME((int)eFltMEIndex_v1.UBc, value); } }
        public float UCs { get { return GetME((int)eFltMEIndex_v1.UCs); } set { SetME((int)eFltMEIndex_v1.UCs, value); } }
        public float UCc { get { return GetME((int)eFltMEIndex_v1.UCc); } set { SetME((int)eFltMEIndex_v1.UCc, value); } }
        public float URs { get { return GetME((int)eFltMEIndex_v1.URs); } set { SetME((int)eFltMEIndex_v1.URs, value); } }
        public float URc { get { return GetME((int)eFltMEIndex_v1.URc); } set { SetME((int)eFltMEIndex_v1.URc, value); } }
        public float USs { get { return GetME((int)eFltMEIndex_v1.USs); } set { SetME((int)eFltMEIndex_v1.USs, value); } }
        public float USc { get { return GetME((int)eFltMEIndex_v1.USc); } set { SetME((int)eFltMEIndex_v1.USc, value); } }
        public float UTs { get { return GetME((int)eFltMEIndex_v1.UTs); } set { SetME((int)eFltMEIndex_v1.UTs, value); } }
        public float UTc { get { return GetME((int)eFltMEIndex_v1.UTc); } set { SetME((int)eFltMEIndex_v1.UTc, value); } }
        public float I30s { get { return GetME((int)eFltMEIndex_v1.I30s); } set { SetME((int)eFltMEIndex_v1.I30s, value); } }
        public float I30c { get { return GetME((int)eFltMEIndex_v1.I30c); } set { SetME((int)eFltMEIndex_v1.I30c, value); } }
        public float U0s { get { return 0; } set { } }
        public float U0c { get { return 0; } set { } }
        public float Fplus { get { return GetME((int)eFltMEIndex_v1.Fplus); } set { SetME((int)eFltMEIndex_v1.Fplus, value); } }
        public float Fminus { get { return GetME((int)eFltMEIndex_v1.Fminus); } set { SetME((int)eFltMEIndex_v1.Fminus, value); } }
    }

    /// <summary>
    /// Packed sequential record, version 2; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FaultProfileRec_v2 : IFaultProfileRec, IFaultProfileRecEditable
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(FaultProfileRec_v2));
                }
                return fSIZE;
            }
        }

        public const int ME_LEN = 22;
        public const int STATES_LEN = 6;

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ME_LEN)]
        float[] fMEArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = STATES_LEN)]
        UInt32[] fStates;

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
        public float[] MEArray { get { return fMEArray; } set { fMEArray = value; } }
        public int MEArrayLen { get { return ME_LEN; } }
        public UInt32[] States { get { return fStates; } set { fStates = value; } }
        public int StatesArrayLen { get { return STATES_LEN; } }

        float GetME(int idx) { return fMEArray == null ? 0 : fMEArray[idx]; }
        void SetME(int idx, float value)
        {
            if (fMEArray == null)
                fMEArray = new float[ME_LEN];
            fMEArray[idx] = value;
        }

        public float IAs { get { return GetME((int)eFltMEIndex_v1.IAs); } set { SetME((int)eFltMEIndex_v1.IAs, value); } }
        public float IAc { get { return GetME((int)eFltMEIndex_v1.IAc); } set { SetME((int)eFltMEIndex_v1.IAc, value); } }
        public float IBs { get { return GetME((int)eFltMEIndex_v1.IBs); } set { SetME((int)eFltMEIndex_v1.IBs, value); } }
        public float IBc { get { return GetME((int)eFltMEIndex_v1.IBc); } set { SetME((int)eFltMEIndex_v1.IBc, value); } }
        public float ICs { get { return GetME((int)eFltMEIndex_v1.ICs); } set { SetME((int)eFltMEIndex_v1.ICs, value); } }
        public float ICc { get { return GetME((int)eFltMEIndex_v1.ICc); } set { SetME((int)eFltMEIndex_v1.ICc, value); } }
        public float UAs { get { return GetME((int)eFltMEIndex_v1.UAs); } set { SetME((int)eFltMEIndex_v1.UAs, value); } }
        public float UAc { get { return GetME((int)eFltMEIndex_v1.UAc); } set { SetME((int)eFltMEIndex_v1.UAc, value); } }
        public float UBs { get { return GetME((int)eFltMEIndex_v1.UBs); } set { SetME((int)eFltMEIndex_v1.UBs, value); } }
        public float UBc { get { return GetME((int)eFltMEIndex_v1.UBc); } set { SetME((int)eFltMEIndex_v1.UBc, value); } }
        public float UCs { get { return GetME((int)eFltMEIndex_v1.UCs); } set { SetME((int)eFltMEIndex_v1.UCs, value); } }
        public float UCc { get { return GetME((int)eFltMEIndex_v1.UCc); } set { SetME((int)eFltMEIndex_v1.UCc, value); } }
        public float URs { get { return GetME((int)eFltMEIndex_v1.URs); } set { SetME((int)eFltMEIndex_v1.URs, value); } }
        public float URc { get { return GetME((int)eFltMEIndex_v1.URc); } set { SetME((int)eFltMEIndex_v1.URc, value); } }
        public float USs { get { return GetME((int)eFltMEIndex_v1.USs); } set { SetME((int)eFltMEIndex_v1.USs, value); } }
        public float USc { get { return GetME((int)eFltMEIndex_v1.USc); } set { SetME((int)eFltMEIndex_v1.USc, value); } }
        public float UTs { get { return GetME((int)eFltMEIndex_v1.UTs); } set { SetME((int)eFltMEIndex_v1.UTs, value); } }
        public float UTc { get { return GetME((int)eFltMEIndex_v1.UTc); } set { SetME((int)eFltMEIndex_v1.UTc, value); } }
        public float I30s { get { return GetME((int)eFltMEIndex_v1.I30s); } set { SetME((int)eFltMEIndex_v1.I30s, value); } }
        public float I30c { get { return GetME((int)eFltMEIndex_v1.I30c); } set { SetME((int)eFltMEIndex_v1.I30c, value); } }
        public float U0s { get { return 0; } set { } }
        public float U0c { get { return 0; } set { } }
        public float Fplus { get { return GetME((int)eFltMEIndex_v1.Fplus); } set { SetME((int)eFltMEIndex_v1.Fplus, value); } }
        public float Fminus { get { return GetME((int)eFltMEIndex_v1.Fminus); } set { SetME((int)eFltMEIndex_v1.Fminus, value); } }
    }

    /// <summary>
    /// Packed sequential record, version 3; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FaultProfileRec_v3 : IFaultProfileRec, IFaultProfileRecEditable
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(FaultProfileRec_v3));
                }
                return fSIZE;
            }
        }

        public const int ME_LEN = 24;
        public const int STATES_LEN = 6;

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ME_LEN)]
        float[] fMEArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = STATES_LEN)]
        UInt32[] fStates;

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
        public float[] MEArray { get { return fMEArray; } set { fMEArray = value; } }
        public int MEArrayLen { get { return ME_LEN; } }
        public UInt32[] States { get { return fStates; } set { fStates = value; } }
        public int StatesArrayLen { get { return STATES_LEN; } }

        float GetME(int idx) { return fMEArray == null ? 0 : fMEArray[idx]; }
        void SetME(int idx, float value)
        {
            if (fMEArray == null)
                fMEArray = new float[ME_LEN];
            fMEArray[idx] = value;
        }

        public float IAs { get { return GetME((int)eFltMEIndex_v3.IAs); } set { SetME((int)eFltMEIndex_v3.IAs, value); } }
        public float IAc { get { return GetME((int)eFltMEIndex_v3.IAc); } set { SetME((int)eFltMEIndex_v3.IAc, value); } }
        public float IBs { get { return GetME((int)eFltMEIndex_v3.IBs); } set { SetME((int)eFltMEIndex_v3.IBs, value); } }
        public float IBc { get { return GetME((int)eFltMEIndex_v3.IBc); } set { SetME((int)eFltMEIndex_v3.IBc, value); } }
        public float ICs { get { return GetME((int)eFltMEIndex_v3.ICs); } set { SetME((int)eFltMEIndex_v3.ICs, value); } }
        public float ICc { get { return GetME((int)eFltMEIndex_v3.ICc); } set { SetME((int)eFltMEIndex_v3.ICc, value); } }
        public float UAs { get { return GetME((int)eFltMEIndex_v3.UAs); } set { SetME((int)eFltMEIndex_v3.UAs, value); } }
        public float UAc { get { return GetME((int)eFltMEIndex_v3.UAc); } set { SetME((int)eFltMEIndex_v3.UAc, value); } }
        public float UBs { get { return GetME((int)eFltMEIndex_v3.UBs); } set { SetME((int)eFltMEIndex_v3.UBs, value); } }
        public float UBc { get { return GetME((int)eFltMEIndex_v3.UBc); } set { SetME((int)eFltMEIndex_v3.UBc, value); } }
        public float UCs { get { return GetME((int)eFltMEIndex_v3.UCs); } set { SetME((int)eFltMEIndex_v3.UCs, value); } }
        public float UCc { get { return GetME((int)eFltMEIndex_v3.UCc); } set { SetME((int)eFltMEIndex_v3.UCc, value); } }
        public float URs { get { return GetME((int)eFltMEIndex_v3.URs); } set { SetME((int)eFltMEIndex_v3.URs, value); } }
        public float URc { get { return GetME((int)eFltMEIndex_v3.URc); } set { SetME((int)eFltMEIndex_v3.URc, value); } }
        public float USs { get { return GetME((int)eFltMEIndex_v3.USs); } set { SetME((int)eFltMEIndex_v3.USs, value); } }
        public float USc { get { return GetME((int)eFltMEIndex_v3.USc); } set { SetME((int)eFltMEIndex_v3.USc, value); } }
        public float UTs { get { return GetME((int)eFltMEIndex_v3.UTs); } set { SetME((int)eFltMEIndex_v3.UTs, value); } }
        public float UTc { get { return GetME((int)eFltMEIndex_v3.UTc); } set { SetME((int)eFltMEIndex_v3.UTc, value); } }
        public float I30s { get { return GetME((int)eFltMEIndex_v3.I30s); } set { SetME((int)eFltMEIndex_v3.I30s, value); } }
        public float I30c { get { return GetME((int)eFltMEIndex_v3.I30c); } set { SetME((int)eFltMEIndex_v3.I30c, value); } }
        public float U0s { get { return GetME((int)eFltMEIndex_v3.U0s); } set { SetME((int)eFltMEIndex_v3.U0s, value); } }
        public float U0c { get { return GetME((int)eFltMEIndex_v3.U0c); } set { SetME((int)eFltMEIndex_v3.U0c, value); } }
        public float Fplus { get { return GetME((int)eFltMEIndex_v3.Fplus); } set { SetME((int)eFltMEIndex_v3.Fplus, value); } }
        public float Fminus { get { return GetME((int)eFltMEIndex_v3.Fminus); } set { SetME((int)eFltMEIndex_v3.Fminus, value); } }
    }

    /// <summary>
    /// Packed sequential record, version 4; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FaultProfileRec_v4 : IFaultProfileRec, IFaultProfileRecEditable
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(FaultProfileRec_v4));
                }
                return fSIZE;
            }
        }

        public const int ME_LEN = 24;
        public const int STATES_LEN = 8;

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ME_LEN)]
        float[] fMEArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = STATES_LEN)]
        UInt32[] fStates;

        public int Version
        {
            get
            {
                return 4;
            }
        }

        public uint Gn { get { return fGn; } set { fGn = value; } }
        public uint Ni { get { return fNi; } set { fNi = value; } }
        public byte[] iDTArray { get { return fiDTArray; } set { fiDTArray = value; } }
        public float[] MEArray { get { return fMEArray; } set { fMEArray = value; } }
        public int MEArrayLen { get { return ME_LEN; } }
        public UInt32[] States { get { return fStates; } set { fStates = value; } }
        public int StatesArrayLen { get { return STATES_LEN; } }

        float GetME(int idx) { return fMEArray == null ? 0 : fMEArray[idx]; }
        void SetME(int idx, float value)
        {
            if (fMEArray == null)
                fMEArray = new float[ME_LEN];
            fMEArray[idx] = value;
        }

        public float IAs { get { return GetME((int)eFltMEIndex_v3.IAs); } set { SetME((int)eFltMEIndex_v3.IAs, value); } }
        public float IAc { get { return GetME((int)eFltMEIndex_v3.IAc); } set { SetME((int)eFltMEIndex_v3.IAc, value); } }
        public float IBs { get { return GetME((int)eFltMEIndex_v3.IBs); } set { SetME((int)eFltMEIndex_v3.IBs, value); } }
        public float IBc { get { return GetME((int)eFltMEIndex_v3.IBc); } set { SetME((int)eFltMEIndex_v3.IBc, value); } }
        public float ICs { get { return GetME((int)eFltMEIndex_v3.ICs); } set { SetME((int)eFltMEIndex_v3.ICs, value); } }
        public float ICc { get { return GetME((int)eFltMEIndex_v3.ICc); } set { SetME((int)eFltMEIndex_v3.ICc, value); } }
        public float UAs { get { return GetME((int)eFltMEIndex_v3.UAs); } set { SetME((int)eFltMEIndex_v3.UAs, value); } }
        public float UAc { get { return GetME((int)eFltMEIndex_v3.UAc); } set { SetME((int)eFltMEIndex_v3.UAc, value); } }
        public float UBs { get { return GetME((int)eFltMEIndex_v3.UBs); } set { SetME((int)eFltMEIndex_v3.UBs, value); } }
        public float UBc { get { return GetME((int)eFltMEIndex_v3.UBc); } set { SetME((int)eFltMEIndex_v3.UBc, value); } }
        public float UCs { get { return GetME((int)eFltMEIndex_v3.UCs); } set { SetME((int)eFltMEIndex_v3.UCs, value); } }
        public float UCc { get { return GetME((int)eFltMEIndex_v3.UCc); } set { SetME((int)eFltMEIndex_v3.UCc, value); } }
        public float URs { get { return GetME((int)eFltMEIndex_v3.URs); } set { SetME((int)eFltMEIndex_v3.URs, value); } }
        public float URc { get { return GetME((int)eFltMEIndex_v3.URc); } set { SetME((int)eFltMEIndex_v3.URc, value); } }
        public float USs { get { return GetME((int)eFltMEIndex_v3.USs); } set { SetME((int)eFltMEIndex_v3.USs, value); } }
        public float USc { get { return GetME((int)eFltMEIndex_v3.USc); } set { SetME((int)eFltMEIndex_v3.USc, value); } }
        public float UTs { get { return GetME((int)eFltMEIndex_v3.UTs); } set { SetME((int)eFltMEIndex_v3.UTs, value); } }
        public float UTc { get { return GetME((int)eFltMEIndex_v3.UTc); } set { SetME((int)eFltMEIndex_v3.UTc, value); } }
        public float I30s { get { return GetME((int)eFltMEIndex_v3.I30s); } set { SetME((int)eFltMEIndex_v3.I30s, value); } }
        public float I30c { get { return GetME((int)eFltMEIndex_v3.I30c); } set { SetME((int)eFltMEIndex_v3.I30c, value); } }
        public float U0s { get { return GetME((int)eFltMEIndex_v3.U0s); } set { SetME((int)eFltMEIndex_v3.U0s, value); } }
        public float U0c { get { return GetME((int)eFltMEIndex_v3.U0c); } set { SetME((int)eFltMEIndex_v3.U0c, value); } }
        public float Fplus { get { return GetME((int)eFltMEIndex_v3.Fplus); } set { SetME((int)eFltMEIndex_v3.Fplus, value); } }
        public float Fminus { get { return GetME((int)eFltMEIndex_v3.Fminus); } set { SetME((int)eFltMEIndex_v3.Fminus, value); } }
    }

    /// <summary>
    /// Packed sequential record, version 5; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FaultProfileRec_v5 : IFaultProfileRec, IFaultProfileRecEditable
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(FaultProfileRec_v5));
                }
                return fSIZE;
            }
        }

        public const int ME_LEN = 24;
        public const int STATES_LEN = 10;

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ME_LEN)]
        float[] fMEArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = STATES_LEN)]
        UInt32[] fStates;

        public int Version
        {
            get
            {
                return 5;
            }
        }

        public uint Gn { get { return fGn; } set { fGn = value; } }
        public uint Ni { get { return fNi; } set { fNi = value; } }
        public byte[] iDTArray { get { return fiDTArray; } set { fiDTArray = value; } }
        public float[] MEArray { get { return fMEArray; } set { fMEArray = value; } }
        public int MEArrayLen { get { return ME_LEN; } }
        public UInt32[] States { get { return fStates; } set { fStates = value; } }
        public int StatesArrayLen { get { return STATES_LEN; } }

        float GetME(int idx) { return fMEArray == null ? 0 : fMEArray[idx]; }
        void SetME(int idx, float value)
        {
            if (fMEArray == null)
                fMEArray = new float[ME_LEN];
            fMEArray[idx] = value;
        }

        public float IAs { get { return GetME((int)eFltMEIndex_v3.IAs); } set { SetME((int)eFltMEIndex_v3.IAs, value); } }
        public float IAc { get { return GetME((int)eFltMEIndex_v3.IAc); } set { SetME((int)eFltMEIndex_v3.IAc, value); } }
        public float IBs { get { return GetME((int)eFltMEIndex_v3.IBs); } set { SetME((int)eFltMEIndex_v3.IBs, value); } }
        public float IBc { get { return GetME((int)eFltMEIndex_v3.IBc); } set { SetME((int)eFltMEIndex_v3.IBc, value); } }
        public float ICs { get { return GetME((int)eFltMEIndex_v3.ICs); } set { SetME((int)eFltMEIndex_v3.ICs, value); } }
        public float ICc { get { return GetME((int)eFltMEIndex_v3.ICc); } set { SetME((int)eFltMEIndex_v3.ICc, value); } }
        public float UAs { get { return GetME((int)eFltMEIndex_v3.UAs); } set { SetME((int)eFltMEIndex_v3.UAs, value); } }
        public float UAc { get { return GetME((int)eFltMEIndex_v3.UAc); } set { SetME((int)eFltMEIndex_v3.UAc, value); } }
        public float UBs { get { return GetME((int)eFltMEIndex_v3.UBs); } set { SetME((int)eFltMEIndex_v3.UBs, value); } }
        public float UBc { get { return GetME((int)eFltMEIndex_v3.UBc); } set { SetME((int)eFltMEIndex_v3.UBc, value); } }
        public float UCs { get { return GetME((int)eFltMEIndex_v3.UCs); } set { SetME((int)eFltMEIndex_v3.UCs, value); } }
        public float UCc { get { return GetME((int)eFltMEIndex_v3.UCc); } set { SetME((int)eFltMEIndex_v3.UCc, value); } }
        public float URs { get { return GetME((int)eFltMEIndex_v3.URs); } set { SetME((int)eFltMEIndex_v3.URs, value); } }
        public float URc { get { return GetME((int)eFltMEIndex_v3.URc); } set { SetME((int)eFltMEIndex_v3.URc, value); } }
        public float USs { get { return GetME((int)eFltMEIndex_v3.USs); } set { SetME((int)eFltMEIndex_v3.USs, value); } }
        public float USc { get { return GetME((int)eFltMEIndex_v3.USc); } set { SetME((int)eFltMEIndex_v3.USc, value); } }
        public float UTs { get { return GetME((int)eFltMEIndex_v3.UTs); } set { SetME((int)eFltMEIndex_v3.UTs, value); } }
        public float UTc { get { return GetME((int)eFltMEIndex_v3.UTc); } set { SetME((int)eFltMEIndex_v3.UTc, value); } }
        public float I30s { get { return GetME((int)eFltMEIndex_v3.I30s); } set { SetME((int)eFltMEIndex_v3.I30s, value); } }
        public float I30c { get { return GetME((int)eFltMEIndex_v3.I30c); } set { SetME((int)eFltMEIndex_v3.I30c, value); } }
        public float U0s { get { return GetME((int)eFltMEIndex_v3.U0s); } set { SetME((int)eFltMEIndex_v3.U0s, value); } }
        public float U0c { get { return GetME((int)eFltMEIndex_v3.U0c); } set { SetME((int)eFltMEIndex_v3.U0c, value); } }
        public float Fplus { get { return GetME((int)eFltMEIndex_v3.Fplus); } set { SetME((int)eFltMEIndex_v3.Fplus, value); } }
        public float Fminus { get { return GetME((int)eFltMEIndex_v3.Fminus); } set { SetME((int)eFltMEIndex_v3.Fminus, value); } }
    }

}
