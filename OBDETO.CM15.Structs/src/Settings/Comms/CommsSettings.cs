using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Settings.Comms
{
    /// <summary>
    /// Communication settings, object version 2 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v2 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v2));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 16)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[16];
        }
    }

    /// <summary>
    /// Communication settings, object version 3 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v3 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v3));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 24)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[24];
        }
    }

    /// <summary>
    /// Communication settings, object version 4 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v4 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v4));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 32)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[32];
        }
    }

    /// <summary>
    /// Communication settings, object version 5 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v5 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v5));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        [StructDataPoint]
        public IOI_v5 IOI;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 40)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[40];
        }
    }

    /// <summary>
    /// Communication settings, object version 6 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v6 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v6));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        [StructDataPoint]
        public IOI_v5 IOI;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 48)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[48];
        }
    }

    /// <summary>
    /// Communication settings, object version 7 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v7 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v7));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        [StructDataPoint]
        public IOI_v5 IOI;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 56)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[56];
        }
    }

    /// <summary>
    /// Communication settings, object version 8 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v8 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v8));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        [StructDataPoint]
        public IOI_v5 IOI;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 64)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[64];
        }
    }

    /// <summary>
    /// Communication settings, object version 9 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v9 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v9));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        [StructDataPoint]
        public IOI_v5 IOI;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 72)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 72)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[72];
        }
    }

    /// <summary>
    /// Communication settings, object version 10 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v10 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v10));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        [StructDataPoint]
        public IOI_v5 IOI;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 80)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[80];
        }
    }

    /// <summary>
    /// Communication settings, object version 11 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v11 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v11));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        [StructDataPoint]
        public IOI_v5 IOI;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 88)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[88];
        }
    }

    /// <summary>
    /// Communication settings, object version 12 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v12 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v12));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        [StructDataPoint]
        public IOI_v5 IOI;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 96)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[96];
        }
    }

    /// <summary>
    /// Communication settings, object version 13 (group 1000; from version 5 on the IOI block,
    /// group 1001, follows).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommsSettings_v13 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(CommsSettings_v13));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1000, 1, eVT.Password_BCD, 2)]
        public UInt32 CommsPassword;
        [DataPoint(1000, 2, eVT.u08, 2)]
        public byte TCI_Protocol;
        [DataPoint(1000, 3, eVT.u16, 2)]
        public UInt16 TCI_Address;
        [StructDataPoint]
        public IOI_v5 IOI;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 104)]
        [DataPoint(1000, 250, eVT.Reserved, 1, ArrLen = 104)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[104];
        }
    }

}
