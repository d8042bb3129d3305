using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Settings.EnergyMeter
{
    /// <summary>
    /// Energy meter settings, object version 1 (group 1200, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EnergyMeterSettings_v1 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterSettings_v1));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1200, 1, eVT.Password_BCD, 1)]
        public UInt32 MeterPassword;
        [DataPoint(1200, 2, eVT.u16, 1)]
        public UInt16 ProfileStep;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        [DataPoint(1200, 250, eVT.Reserved, 1, ArrLen = 8)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[8];
        }
    }

    /// <summary>
    /// Energy meter settings, object version 2 (group 1200, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EnergyMeterSettings_v2 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterSettings_v2));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1200, 1, eVT.Password_BCD, 1)]
        public UInt32 MeterPassword;
        [DataPoint(1200, 2, eVT.u16, 1)]
        public UInt16 ProfileStep;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        [DataPoint(1200, 250, eVT.Reserved, 1, ArrLen = 16)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[16];
        }
    }

    /// <summary>
    /// Energy meter settings, object version 3 (group 1200, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EnergyMeterSettings_v3 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterSettings_v3));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1200, 1, eVT.Password_BCD, 1)]
        public UInt32 MeterPassword;
        [DataPoint(1200, 2, eVT.u16, 1)]
        public UInt16 ProfileStep;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        [DataPoint(1200, 250, eVT.Reserved, 1, ArrLen = 24)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[24];
        }
    }

    /// <summary>
    /// Energy meter settings, object version 4 (group 1200, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EnergyMeterSettings_v4 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterSettings_v4));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1200, 1, eVT.Password_BCD, 1)]
        public UInt32 MeterPassword;
        [DataPoint(1200, 2, eVT.u16, 1)]
        public UInt16 ProfileStep;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        [DataPoint(1200, 250, eVT.Reserved, 1, ArrLen = 32)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[32];
        }
    }

    /// <summary>
    /// Energy meter settings, object version 5 (group 1200, Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EnergyMeterSettings_v5 : IInitializable, BinarySettings
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterSettings_v5));
                }
                return fSIZE;
            }
        }

        UInt16 fObjVersion;
        UInt16 fReserved0;

        public UInt16 ObjVersion { get { return fObjVersion; } set { fObjVersion = value; } }

        [DataPoint(1200, 1, eVT.Password_BCD, 1)]
        public UInt32 MeterPassword;
        [DataPoint(1200, 2, eVT.u16, 1)]
        public UInt16 ProfileStep;
        /// <summary>
        /// Bytes of the layout this code does not interpret; they travel unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        [DataPoint(1200, 250, eVT.Reserved, 1, ArrLen = 40)]
        public byte[] Reserved;

        public void Init(eCM15RecloserType rcType)
        {
            if (Reserved == null)
                Reserved = new byte[40];
        }
    }

}
