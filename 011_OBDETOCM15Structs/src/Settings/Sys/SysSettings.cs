using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Settings.Sys
{
    /// <summary>
    /// System settings, object version 1 (group 901, Pack = 1, wire order).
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
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 8)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[8];
        }
    }

    /// <summary>
    /// System settings, object version 3 (group 901, Pack = 1, wire order).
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
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 24)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[24];
        }
    }

    /// <summary>
    /// System settings, object version 4 (group 901, Pack = 1, wire order).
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
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 32)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[32];
        }
    }

    /// <summary>
    /// System settings, object version 5 (group 901, Pack = 1, wire order).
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
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 40)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[40];
        }
    }

    /// <summary>
    /// System settings, object version 6 (group 901, Pack = 1, wire order).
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
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 48)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[48];
        }
    }

    /// <summary>
    /// System settings, object version 7 (group 901, Pack = 1, wire order).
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
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 56)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[56];
        }
    }

    /// <summary>
    /// System settings, object version 8 (group 901, Pack = 1, wire order).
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
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 64)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[64];
        }
    }

    /// <summary>
    /// System settings, object version 9 (group 901, Pack = 1, wire order).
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
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 72)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 72)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[72];
        }
    }

    /// <summary>
    /// System settings, object version 10 (group 901, Pack = 1, wire order).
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
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 80)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[80];
        }
    }

    /// <summary>
    /// System settings, object version 11 (group 901, Pack = 1, wire order).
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
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        [DataPoint(901, 250, eVT.Reserved, 1, ArrLen = 88)]
        public byte[] Reserved;

        /// <summary>
        /// Fixed values of the recloser type: the type itself and the CM model it runs on.
        /// </summary>
        public void Init(eCM15RecloserType rcType)
        {
            RecloserType = (byte)rcType;
            CMType = (byte)CM15Helper.GetCMtype(rcType, false);
            if (Reserved == null)
                Reserved = new byte[88];
        }
    }

}
