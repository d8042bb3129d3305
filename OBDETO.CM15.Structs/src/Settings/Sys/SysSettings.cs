using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Settings.Sys
{
    /// <summary>
    /// System settings, object version 1 (groups 901 and 902, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysSettings_v1 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysSettings_v1));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(901, 1, eVT.Password_BCD, 1)]
        public UInt32 SystemPassword;
        [DataPoint(901, 2, eVT.u08, 1)]
        public byte SMType;
        [DataPoint(901, 3, eVT.u08, 1)]
        public byte RecloserType;
        [DataPoint(901, 4, eVT.u08, 1)]
        public byte Reserved1;
        [DataPoint(901, 5, eVT.u08, 1)]
        public byte CMType;
        [DataPoint(902, 1, eVT.enm, 1)]
        public byte RatedFrequency;
        [DataPoint(902, 2, eVT.f32, 1)]
        public float Un;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 3)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[3];
        }
    }

    /// <summary>
    /// System settings, object version 3 (groups 901 and 902, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysSettings_v3 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysSettings_v3));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(901, 1, eVT.Password_BCD, 1)]
        public UInt32 SystemPassword;
        [DataPoint(901, 2, eVT.u08, 1)]
        public byte SMType;
        [DataPoint(901, 3, eVT.u08, 1)]
        public byte RecloserType;
        [DataPoint(901, 4, eVT.u08, 1)]
        public byte Reserved1;
        [DataPoint(901, 5, eVT.u08, 1)]
        public byte CMType;
        [DataPoint(902, 1, eVT.enm, 1)]
        public byte RatedFrequency;
        [DataPoint(902, 2, eVT.f32, 1)]
        public float Un;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 19)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[19];
        }
    }

    /// <summary>
    /// System settings, object version 4 (groups 901 and 902, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysSettings_v4 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysSettings_v4));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(901, 1, eVT.Password_BCD, 1)]
        public UInt32 SystemPassword;
        [DataPoint(901, 2, eVT.u08, 1)]
        public byte SMType;
        [DataPoint(901, 3, eVT.u08, 1)]
        public byte RecloserType;
        [DataPoint(901, 4, eVT.u08, 1)]
        public byte Reserved1;
        [DataPoint(901, 5, eVT.u08, 1)]
        public byte CMType;
        [DataPoint(902, 1, eVT.enm, 1)]
        public byte RatedFrequency;
        [DataPoint(902, 2, eVT.f32, 1)]
        public float Un;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 27)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 27)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[27];
        }
    }

    /// <summary>
    /// System settings, object version 5 (groups 901 and 902, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysSettings_v5 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysSettings_v5));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(901, 1, eVT.Password_BCD, 1)]
        public UInt32 SystemPassword;
        [DataPoint(901, 2, eVT.u08, 1)]
        public byte SMType;
        [DataPoint(901, 3, eVT.u08, 1)]
        public byte RecloserType;
        [DataPoint(901, 4, eVT.u08, 1)]
        public byte Reserved1;
        [DataPoint(901, 5, eVT.u08, 1)]
        public byte CMType;
        [DataPoint(902, 1, eVT.enm, 1)]
        public byte RatedFrequency;
        [DataPoint(902, 2, eVT.f32, 1)]
        public float Un;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 35)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 35)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[35];
        }
    }

    /// <summary>
    /// System settings, object version 6 (groups 901 and 902, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysSettings_v6 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysSettings_v6));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(901, 1, eVT.Password_BCD, 1)]
        public UInt32 SystemPassword;
        [DataPoint(901, 2, eVT.u08, 1)]
        public byte SMType;
        [DataPoint(901, 3, eVT.u08, 1)]
        public byte RecloserType;
        [DataPoint(901, 4, eVT.u08, 1)]
        public byte Reserved1;
        [DataPoint(901, 5, eVT.u08, 1)]
        public byte CMType;
        [DataPoint(902, 1, eVT.enm, 1)]
        public byte RatedFrequency;
        [DataPoint(902, 2, eVT.f32, 1)]
        public float Un;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 43)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 43)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[43];
        }
    }

    /// <summary>
    /// System settings, object version 7 (groups 901 and 902, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysSettings_v7 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysSettings_v7));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(901, 1, eVT.Password_BCD, 1)]
        public UInt32 SystemPassword;
        [DataPoint(901, 2, eVT.u08, 1)]
        public byte SMType;
        [DataPoint(901, 3, eVT.u08, 1)]
        public byte RecloserType;
        [DataPoint(901, 4, eVT.u08, 1)]
        public byte Reserved1;
        [DataPoint(901, 5, eVT.u08, 1)]
        public byte CMType;
        [DataPoint(902, 1, eVT.enm, 1)]
        public byte RatedFrequency;
        [DataPoint(902, 2, eVT.f32, 1)]
        public float Un;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 51)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[51];
        }
    }

    /// <summary>
    /// System settings, object version 8 (groups 901 and 902, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysSettings_v8 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysSettings_v8));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(901, 1, eVT.Password_BCD, 1)]
        public UInt32 SystemPassword;
        [DataPoint(901, 2, eVT.u08, 1)]
        public byte SMType;
        [DataPoint(901, 3, eVT.u08, 1)]
        public byte RecloserType;
        [DataPoint(901, 4, eVT.u08, 1)]
        public byte Reserved1;
        [DataPoint(901, 5, eVT.u08, 1)]
        public byte CMType;
        [DataPoint(902, 1, eVT.enm, 1)]
        public byte RatedFrequency;
        [DataPoint(902, 2, eVT.f32, 1)]
        public float Un;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 59)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 59)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[59];
        }
    }

    /// <summary>
    /// System settings, object version 9 (groups 901 and 902, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysSettings_v9 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysSettings_v9));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(901, 1, eVT.Password_BCD, 1)]
        public UInt32 SystemPassword;
        [DataPoint(901, 2, eVT.u08, 1)]
        public byte SMType;
        [DataPoint(901, 3, eVT.u08, 1)]
        public byte RecloserType;
        [DataPoint(901, 4, eVT.u08, 1)]
        public byte Reserved1;
        [DataPoint(901, 5, eVT.u08, 1)]
        public byte CMType;
        [DataPoint(902, 1, eVT.enm, 1)]
        public byte RatedFrequency;
        [DataPoint(902, 2, eVT.f32, 1)]
        public float Un;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 67)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 67)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[67];
        }
    }

    /// <summary>
    /// System settings, object version 10 (groups 901 and 902, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysSettings_v10 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysSettings_v10));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(901, 1, eVT.Password_BCD, 1)]
        public UInt32 SystemPassword;
        [DataPoint(901, 2, eVT.u08, 1)]
        public byte SMType;
        [DataPoint(901, 3, eVT.u08, 1)]
        public byte RecloserType;
        [DataPoint(901, 4, eVT.u08, 1)]
        public byte Reserved1;
        [DataPoint(901, 5, eVT.u08, 1)]
        public byte CMType;
        [DataPoint(902, 1, eVT.enm, 1)]
        public byte RatedFrequency;
        [DataPoint(902, 2, eVT.f32, 1)]
        public float Un;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 75)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 75)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[75];
        }
    }

    /// <summary>
    /// System settings, object version 11 (groups 901, 902 and 908, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SysSettings_v11 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(SysSettings_v11));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(901, 1, eVT.Password_BCD, 1)]
        public UInt32 SystemPassword;
        [DataPoint(901, 2, eVT.u08, 1)]
        public byte SMType;
        [DataPoint(901, 3, eVT.u08, 1)]
        public byte RecloserType;
        [DataPoint(901, 4, eVT.u08, 1)]
        public byte Reserved1;
        [DataPoint(901, 5, eVT.u08, 1)]
        public byte CMType;
        [DataPoint(902, 1, eVT.enm, 1)]
        public byte RatedFrequency;
        [DataPoint(902, 2, eVT.f32, 1)]
        public float Un;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [DataPoint(908, 1, eVT.str, 11)]
        public string GprsSecIP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [DataPoint(908, 2, eVT.str, 11)]
        public string GprsPrimIP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [DataPoint(908, 5, eVT.str, 11)]
        public string SatPrimIP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [DataPoint(908, 6, eVT.str, 11)]
        public string SatSecIP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [DataPoint(908, 7, eVT.str, 11)]
        public string SatDnsIP;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 3)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[3];
        }
    }

}
