using System;
using System.Runtime.InteropServices;
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Ident
{
    /// <summary>
    /// Identification block layout version 1 (Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataStruct(eWellknownObjects.iIdent, 1)]
    public struct Ident_v1 : IIdent
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(Ident_v1));
                }
                return fSIZE;
            }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fSoftware_version;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fCM_serial_number;
        uint fProtStngs_ObjVer;
        uint fCommsStngs_ObjVer;
        uint fSysStngs_ObjVer;
        uint fFltProf_ObjVer;
        uint fLdProf_ObjVer;
        uint fMalfLog_ObjVer;
        uint fEventLog_ObjVer;
        uint fChangeLog_ObjVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        byte[] fHW_code;
        uint fCommsLog_ObjVer;
        uint fOscilloscope_ObjVer;
        uint fSystemStatus_ObjVer;

        public int Version
        {
            get
            {
                return 1;
            }
        }

        [DataPoint(1100, 1, eVT.str, 1, ArrLen = 16)]
        public string Software_version { get { return fSoftware_version; } set { fSoftware_version = value; } }
        [DataPoint(1100, 2, eVT.str, 1, ArrLen = 16)]
        public string CM_serial_number { get { return fCM_serial_number; } set { fCM_serial_number = value; } }
        [DataPoint(1100, 3, eVT.u32, 1)]
        public uint ProtStngs_ObjVer { get { return fProtStngs_ObjVer; } set { fProtStngs_ObjVer = value; } }
        [DataPoint(1100, 4, eVT.u32, 1)]
        public uint CommsStngs_ObjVer { get { return fCommsStngs_ObjVer; } set { fCommsStngs_ObjVer = value; } }
        [DataPoint(1100, 5, eVT.u32, 1)]
        public uint SysStngs_ObjVer { get { return fSysStngs_ObjVer; } set { fSysStngs_ObjVer = value; } }
        [DataPoint(1100, 6, eVT.u32, 1)]
        public uint FltProf_ObjVer { get { return fFltProf_ObjVer; } set { fFltProf_ObjVer = value; } }
        [DataPoint(1100, 7, eVT.u32, 1)]
        public uint LdProf_ObjVer { get { return fLdProf_ObjVer; } set { fLdProf_ObjVer = value; } }
        [DataPoint(1100, 8, eVT.u32, 1)]
        public uint MalfLog_ObjVer { get { return fMalfLog_ObjVer; } set { fMalfLog_ObjVer = value; } }
        [DataPoint(1100, 9, eVT.u32, 1)]
        public uint EventLog_ObjVer { get { return fEventLog_ObjVer; } set { fEventLog_ObjVer = value; } }
        [DataPoint(1100, 10, eVT.u32, 1)]
        public uint ChangeLog_ObjVer { get { return fChangeLog_ObjVer; } set { fChangeLog_ObjVer = value; } }
        [DataPoint(1100, 12, eVT.u32, 1)]
        public uint CommsLog_ObjVer { get { return fCommsLog_ObjVer; } set { fCommsLog_ObjVer = value; } }
        [DataPoint(1100, 13, eVT.u32, 1)]
        public uint Oscilloscope_ObjVer { get { return fOscilloscope_ObjVer; } set { fOscilloscope_ObjVer = value; } }
        [DataPoint(1100, 14, eVT.u32, 1)]
        public uint SystemStatus_ObjVer { get { return fSystemStatus_ObjVer; } set { fSystemStatus_ObjVer = value; } }
        public uint UDDGStngs_ObjVer { get { return 0; } }
        public uint EnergyMeterStngs_ObjVer { get { return 0; } }
        public uint EnergyMeterEventLog_ObjVer { get { return 0; } }
        public uint EnergyMeterChangeLog_ObjVer { get { return 0; } }
        public uint EnergyMeterLog_ObjVer { get { return 0; } }
        public uint EnergyMeterMonthlyLog_ObjVer { get { return 0; } }
        [DataPoint(1100, 11, eVT.u32, 1, ArrLen = 28)]
        public byte[] HW_code { get { return fHW_code; } set { fHW_code = value; } }
        /// <summary>
        /// No manufacturing date exists in this layout, so it always returns null.
        /// </summary>
        public string ManufacturingDate { get { return null; } }

        public int Get(eWellknownObjects wko)
        {
            return CM15ObjVersions.GetObjVer(wko, this);
        }

        public override string ToString()
        {
            return CM15ObjVersions.ObjVersToString(this);
        }
    }

    /// <summary>
    /// Identification block layout version 2 (Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataStruct(eWellknownObjects.iIdent, 2)]
    public struct Ident_v2 : IIdent
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(Ident_v2));
                }
                return fSIZE;
            }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fSoftware_version;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fCM_serial_number;
        uint fProtStngs_ObjVer;
        uint fCommsStngs_ObjVer;
        uint fSysStngs_ObjVer;
        uint fFltProf_ObjVer;
        uint fLdProf_ObjVer;
        uint fMalfLog_ObjVer;
        uint fEventLog_ObjVer;
        uint fChangeLog_ObjVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        byte[] fHW_code;
        uint fCommsLog_ObjVer;
        uint fOscilloscope_ObjVer;
        uint fSystemStatus_ObjVer;
        uint fUDDGStngs_ObjVer;

        public int Version
        {
            get
            {
                return 2;
            }
        }

        [DataPoint(1100, 1, eVT.str, 1, ArrLen = 16)]
        public string Software_version { get { return fSoftware_version; } set { fSoftware_version = value; } }
        [DataPoint(1100, 2, eVT.str, 1, ArrLen = 16)]
        public string CM_serial_number { get { return fCM_serial_number; } set { fCM_serial_number = value; } }
        [DataPoint(1100, 3, eVT.u32, 1)]
        public uint ProtStngs_ObjVer { get { return fProtStngs_ObjVer; } set { fProtStngs_ObjVer = value; } }
        [DataPoint(1100, 4, eVT.u32, 1)]
        public uint CommsStngs_ObjVer { get { return fCommsStngs_ObjVer; } set { fCommsStngs_ObjVer = value; } }
        [DataPoint(1100, 5, eVT.u32, 1)]
        public uint SysStngs_ObjVer { get { return fSysStngs_ObjVer; } set { fSysStngs_ObjVer = value; } }
        [DataPoint(1100, 6, eVT.u32, 1)]
        public uint FltProf_ObjVer { get { return fFltProf_ObjVer; } set { fFltProf_ObjVer = value; } }
        [DataPoint(1100, 7, eVT.u32, 1)]
        public uint LdProf_ObjVer { get { return fLdProf_ObjVer; } set { fLdProf_ObjVer = value; } }
        [DataPoint(1100, 8, eVT.u32, 1)]
        public uint MalfLog_ObjVer { get { return fMalfLog_ObjVer; } set { fMalfLog_ObjVer = value; } }
        [DataPoint(1100, 9, eVT.u32, 1)]
        public uint EventLog_ObjVer { get { return fEventLog_ObjVer; } set { fEventLog_ObjVer = value; } }
        [DataPoint(1100, 10, eVT.u32, 1)]
        public uint ChangeLog_ObjVer { get { return fChangeLog_ObjVer; } set { fChangeLog_ObjVer = value; } }
        [DataPoint(1100, 12, eVT.u32, 1)]
        public uint CommsLog_ObjVer { get { return fCommsLog_ObjVer; } set { fCommsLog_ObjVer = value; } }
        [DataPoint(1100, 13, eVT.u32, 1)]
        public uint Oscilloscope_ObjVer { get { return fOscilloscope_ObjVer; } set { fOscilloscope_ObjVer = value; } }
        [DataPoint(1100, 14, eVT.u32, 1)]
        public uint SystemStatus_ObjVer { get { return fSystemStatus_ObjVer; } set { fSystemStatus_ObjVer = value; } }
        [DataPoint(1100, 15, eVT.u32, 2)]
        public uint UDDGStngs_ObjVer { get { return fUDDGStngs_ObjVer; } set { fUDDGStngs_ObjVer = value; } }
        public uint EnergyMeterStngs_ObjVer { get { return 0; } }
        public uint EnergyMeterEventLog_ObjVer { get { return 0; } }
        public uint EnergyMeterChangeLog_ObjVer { get { return 0; } }
        public uint EnergyMeterLog_ObjVer { get { return 0; } }
        public uint EnergyMeterMonthlyLog_ObjVer { get { return 0; } }
        [DataPoint(1100, 11, eVT.u32, 1, ArrLen = 28)]
        public byte[] HW_code { get { return fHW_code; } set { fHW_code = value; } }
        /// <summary>
        /// No manufacturing date exists in this layout, so it always returns null.
        /// </summary>
        public string ManufacturingDate { get { return null; } }

        public int Get(eWellknownObjects wko)
        {
            return CM15ObjVersions.GetObjVer(wko, this);
        }

        public override string ToString()
        {
            return CM15ObjVersions.ObjVersToString(this);
        }
    }

    /// <summary>
    /// Identification block layout version 4 (Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataStruct(eWellknownObjects.iIdent, 4)]
    public struct Ident_v4 : IIdent
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(Ident_v4));
                }
                return fSIZE;
            }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fSoftware_version;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fCM_serial_number;
        uint fProtStngs_ObjVer;
        uint fCommsStngs_ObjVer;
        uint fSysStngs_ObjVer;
        uint fFltProf_ObjVer;
        uint fLdProf_ObjVer;
        uint fMalfLog_ObjVer;
        uint fEventLog_ObjVer;
        uint fChangeLog_ObjVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        byte[] fHW_code;
        uint fCommsLog_ObjVer;
        uint fOscilloscope_ObjVer;
        uint fSystemStatus_ObjVer;
        uint fUDDGStngs_ObjVer;
        uint fEnergyMeterStngs_ObjVer;
        uint fEnergyMeterEventLog_ObjVer;
        uint fEnergyMeterChangeLog_ObjVer;
        uint fEnergyMeterLog_ObjVer;
        uint fEnergyMeterMonthlyLog_ObjVer;

        public int Version
        {
            get
            {
                return 4;
            }
        }

        [DataPoint(1100, 1, eVT.str, 1, ArrLen = 16)]
        public string Software_version { get { return fSoftware_version; } set { fSoftware_version = value; } }
        [DataPoint(1100, 2, eVT.str, 1, ArrLen = 16)]
        public string CM_serial_number { get { return fCM_serial_number; } set { fCM_serial_number = value; } }
        [DataPoint(1100, 3, eVT.u32, 1)]
        public uint ProtStngs_ObjVer { get { return fProtStngs_ObjVer; } set { fProtStngs_ObjVer = value; } }
        [DataPoint(1100, 4, eVT.u32, 1)]
        public uint CommsStngs_ObjVer { get { return fCommsStngs_ObjVer; } set { fCommsStngs_ObjVer = value; } }
        [DataPoint(1100, 5, eVT.u32, 1)]
        public uint SysStngs_ObjVer { get { return fSysStngs_ObjVer; } set { fSysStngs_ObjVer = value; } }
        [DataPoint(1100, 6, eVT.u32, 1)]
        public uint FltProf_ObjVer { get { return fFltProf_ObjVer; } set { fFltProf_ObjVer = value; } }
        [DataPoint(1100, 7, eVT.u32, 1)]
        public uint LdProf_ObjVer { get { return fLdProf_ObjVer; } set { fLdProf_ObjVer = value; } }
        [DataPoint(1100, 8, eVT.u32, 1)]
        public uint MalfLog_ObjVer { get { return fMalfLog_ObjVer; } set { fMalfLog_ObjVer = value; } }
        [DataPoint(1100, 9, eVT.u32, 1)]
        public uint EventLog_ObjVer { get { return fEventLog_ObjVer; } set { fEventLog_ObjVer = value; } }
        [DataPoint(1100, 10, eVT.u32, 1)]
        public uint ChangeLog_ObjVer { get { return fChangeLog_ObjVer; } set { fChangeLog_ObjVer = value; } }
        [DataPoint(1100, 12, eVT.u32, 1)]
        public uint CommsLog_ObjVer { get { return fCommsLog_ObjVer; } set { fCommsLog_ObjVer = value; } }
        [DataPoint(1100, 13, eVT.u32, 1)]
        public uint Oscilloscope_ObjVer { get { return fOscilloscope_ObjVer; } set { fOscilloscope_ObjVer = value; } }
        [DataPoint(1100, 14, eVT.u32, 1)]
        public uint SystemStatus_ObjVer { get { return fSystemStatus_ObjVer; } set { fSystemStatus_ObjVer = value; } }
        [DataPoint(1100, 15, eVT.u32, 2)]
        public uint UDDGStngs_ObjVer { get { return fUDDGStngs_ObjVer; } set { fUDDGStngs_ObjVer = value; } }
        [DataPoint(1100, 16, eVT.u32, 3)]
        public uint EnergyMeterStngs_ObjVer { get { return fEnergyMeterStngs_ObjVer; } set { fEnergyMeterStngs_ObjVer = value; } }
        [DataPoint(1100, 17, eVT.u32, 4)]
        public uint EnergyMeterEventLog_ObjVer { get { return fEnergyMeterEventLog_ObjVer; } set { fEnergyMeterEventLog_ObjVer = value; } }
        [DataPoint(1100, 18, eVT.u32, 4)]
        public uint EnergyMeterChangeLog_ObjVer { get { return fEnergyMeterChangeLog_ObjVer; } set { fEnergyMeterChangeLog_ObjVer = value; } }
        [DataPoint(1100, 19, eVT.u32, 4)]
        public uint EnergyMeterLog_ObjVer { get { return fEnergyMeterLog_ObjVer; } set { fEnergyMeterLog_ObjVer = value; } }
        [DataPoint(1100, 20, eVT.u32, 4)]
        public uint EnergyMeterMonthlyLog_ObjVer { get { return fEnergyMeterMonthlyLog_ObjVer; } set { fEnergyMeterMonthlyLog_ObjVer = value; } }
        [DataPoint(1100, 11, eVT.u32, 1, ArrLen = 28)]
        public byte[] HW_code { get { return fHW_code; } set { fHW_code = value; } }
        /// <summary>
        /// No manufacturing date exists in this layout, so it always returns null.
        /// </summary>
        public string ManufacturingDate { get { return null; } }

        public int Get(eWellknownObjects wko)
        {
            return CM15ObjVersions.GetObjVer(wko, this);
        }

        public override string ToString()
        {
            return CM15ObjVersions.ObjVersToString(this);
        }
    }

    /// <summary>
    /// Identification block layout version 5 (Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataStruct(eWellknownObjects.iIdent, 5)]
    public struct Ident_v5 : IIdent
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(Ident_v5));
                }
                return fSIZE;
            }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fSoftware_version;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fCM_serial_number;
        uint fProtStngs_ObjVer;
        uint fCommsStngs_ObjVer;
        uint fSysStngs_ObjVer;
        uint fFltProf_ObjVer;
        uint fLdProf_ObjVer;
        uint fMalfLog_ObjVer;
        uint fEventLog_ObjVer;
        uint fChangeLog_ObjVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        byte[] fHW_code;
        uint fCommsLog_ObjVer;
        uint fOscilloscope_ObjVer;
        uint fSystemStatus_ObjVer;
        uint fUDDGStngs_ObjVer;
        uint fEnergyMeterStngs_ObjVer;
        uint fEnergyMeterEventLog_ObjVer;
        uint fEnergyMeterChangeLog_ObjVer;
        uint fEnergyMeterLog_ObjVer;
        uint fEnergyMeterMonthlyLog_ObjVer;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fManufacturingDate;

        public int Version
        {
            get
            {
                return 5;
            }
        }

        [DataPoint(1100, 1, eVT.str, 1, ArrLen = 16)]
        public string Software_version { get { return fSoftware_version; } set { fSoftware_version = value; } }
        [DataPoint(1100, 2, eVT.str, 1, ArrLen = 16)]
        public string CM_serial_number { get { return fCM_serial_number; } set { fCM_serial_number = value; } }
        [DataPoint(1100, 3, eVT.u32, 1)]
        public uint ProtStngs_ObjVer { get { return fProtStngs_ObjVer; } set { fProtStngs_ObjVer = value; } }
        [DataPoint(1100, 4, eVT.u32, 1)]
        public uint CommsStngs_ObjVer { get { return fCommsStngs_ObjVer; } set { fCommsStngs_ObjVer = value; } }
        [DataPoint(1100, 5, eVT.u32, 1)]
        public uint SysStngs_ObjVer { get { return fSysStngs_ObjVer; } set { fSysStngs_ObjVer = value; } }
        [DataPoint(1100, 6, eVT.u32, 1)]
        public uint FltProf_ObjVer { get { return fFltProf_ObjVer; } set { fFltProf_ObjVer = value; } }
        [DataPoint(1100, 7, eVT.u32, 1)]
        public uint LdProf_ObjVer { get { return fLdProf_ObjVer; } set { fLdProf_ObjVer = value; } }
        [DataPoint(1100, 8, eVT.u32, 1)]
        public uint MalfLog_ObjVer { get { return fMalfLog_ObjVer; } set { fMalfLog_ObjVer = value; } }
        [DataPoint(1100, 9, eVT.u32, 1)]
        public uint EventLog_ObjVer { get { return fEventLog_ObjVer; } set { fEventLog_ObjVer = value; } }
        [DataPoint(1100, 10, eVT.u32, 1)]
        public uint ChangeLog_ObjVer { get { return fChangeLog_ObjVer; } set { fChangeLog_ObjVer = value; } }
        [DataPoint(1100, 12, eVT.u32, 1)]
        public uint CommsLog_ObjVer { get { return fCommsLog_ObjVer; } set { fCommsLog_ObjVer = value; } }
        [DataPoint(1100, 13, eVT.u32, 1)]
        public uint Oscilloscope_ObjVer { get { return fOscilloscope_ObjVer; } set { fOscilloscope_ObjVer = value; } }
        [DataPoint(1100, 14, eVT.u32, 1)]
        public uint SystemStatus_ObjVer { get { return fSystemStatus_ObjVer; } set { fSystemStatus_ObjVer = value; } }
        [DataPoint(1100, 15, eVT.u32, 2)]
        public uint UDDGStngs_ObjVer { get { return fUDDGStngs_ObjVer; } set { fUDDGStngs_ObjVer = value; } }
        [DataPoint(1100, 16, eVT.u32, 3)]
        public uint EnergyMeterStngs_ObjVer { get { return fEnergyMeterStngs_ObjVer; } set { fEnergyMeterStngs_ObjVer = value; } }
        [DataPoint(1100, 17, eVT.u32, 4)]
        public uint EnergyMeterEventLog_ObjVer { get { return fEnergyMeterEventLog_ObjVer; } set { fEnergyMeterEventLog_ObjVer = value; } }
        [DataPoint(1100, 18, eVT.u32, 4)]
        public uint EnergyMeterChangeLog_ObjVer { get { return fEnergyMeterChangeLog_ObjVer; } set { fEnergyMeterChangeLog_ObjVer = value; } }
        [DataPoint(1100, 19, eVT.u32, 4)]
        public uint EnergyMeterLog_ObjVer { get { return fEnergyMeterLog_ObjVer; } set { fEnergyMeterLog_ObjVer = value; } }
        [DataPoint(1100, 20, eVT.u32, 4)]
        public uint EnergyMeterMonthlyLog_ObjVer { get { return fEnergyMeterMonthlyLog_ObjVer; } set { fEnergyMeterMonthlyLog_ObjVer = value; } }
        [DataPoint(1100, 11, eVT.u32, 1, ArrLen = 28)]
        public byte[] HW_code { get { return fHW_code; } set { fHW_code = value; } }
        [DataPoint(1100, 21, eVT.str, 5, ArrLen = 16)]
        public string ManufacturingDate { get { return fManufacturingDate; } set { fManufacturingDate = value; } }

        public int Get(eWellknownObjects wko)
        {
            return CM15ObjVersions.GetObjVer(wko, this);
        }

        public override string ToString()
        {
            return CM15ObjVersions.ObjVersToString(this);
        }
    }

    /// <summary>
    /// Identification block layout version 6 (Pack = 1, wire order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataStruct(eWellknownObjects.iIdent, 6)]
    public struct Ident_v6 : IIdent
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(Ident_v6));
                }
                return fSIZE;
            }
        }

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fSoftware_version;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fCM_serial_number;
        uint fProtStngs_ObjVer;
        uint fCommsStngs_ObjVer;
        uint fSysStngs_ObjVer;
        uint fFltProf_ObjVer;
        uint fLdProf_ObjVer;
        uint fMalfLog_ObjVer;
        uint fEventLog_ObjVer;
        uint fChangeLog_ObjVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        byte[] fHW_code;
        uint fCommsLog_ObjVer;
        uint fOscilloscope_ObjVer;
        uint fSystemStatus_ObjVer;
        uint fUDDGStngs_ObjVer;
        uint fEnergyMeterStngs_ObjVer;
        uint fEnergyMeterEventLog_ObjVer;
        uint fEnergyMeterChangeLog_ObjVer;
        uint fEnergyMeterLog_ObjVer;
        uint fEnergyMeterMonthlyLog_ObjVer;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        string fManufacturingDate;
        /// <summary>
        /// Spare block the layout reserves after the manufacturing date.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        byte[] fReserved;

        public int Version
        {
            get
            {
                return 6;
            }
        }

        [DataPoint(1100, 1, eVT.str, 1, ArrLen = 16)]
        public string Software_version { get { return fSoftware_version; } set { fSoftware_version = value; } }
        [DataPoint(1100, 2, eVT.str, 1, ArrLen = 16)]
        public string CM_serial_number { get { return fCM_serial_number; } set { fCM_serial_number = value; } }
        [DataPoint(1100, 3, eVT.u32, 1)]
        public uint ProtStngs_ObjVer { get { return fProtStngs_ObjVer; } set { fProtStngs_ObjVer = value; } }
        [DataPoint(1100, 4, eVT.u32, 1)]
        public uint CommsStngs_ObjVer { get { return fCommsStngs_ObjVer; } set { fCommsStngs_ObjVer = value; } }
        [DataPoint(1100, 5, eVT.u32, 1)]
        public uint SysStngs_ObjVer { get { return fSysStngs_ObjVer; } set { fSysStngs_ObjVer = value; } }
        [DataPoint(1100, 6, eVT.u32, 1)]
        public uint FltProf_ObjVer { get { return fFltProf_ObjVer; } set { fFltProf_ObjVer = value; } }
        [DataPoint(1100, 7, eVT.u32, 1)]
        public uint LdProf_ObjVer { get { return fLdProf_ObjVer; } set { fLdProf_ObjVer = value; } }
        [DataPoint(1100, 8, eVT.u32, 1)]
        public uint MalfLog_ObjVer { get { return fMalfLog_ObjVer; } set { fMalfLog_ObjVer = value; } }
        [DataPoint(1100, 9, eVT.u32, 1)]
        public uint EventLog_ObjVer { get { return fEventLog_ObjVer; } set { fEventLog_ObjVer = value; } }
        [DataPoint(1100, 10, eVT.u32, 1)]
        public uint ChangeLog_ObjVer { get { return fChangeLog_ObjVer; } set { fChangeLog_ObjVer = value; } }
        [DataPoint(1100, 12, eVT.u32, 1)]
        public uint CommsLog_ObjVer { get { return fCommsLog_ObjVer; } set { fCommsLog_ObjVer = value; } }
        [DataPoint(1100, 13, eVT.u32, 1)]
        public uint Oscilloscope_ObjVer { get { return fOscilloscope_ObjVer; } set { fOscilloscope_ObjVer = value; } }
        [DataPoint(1100, 14, eVT.u32, 1)]
        public uint SystemStatus_ObjVer { get { return fSystemStatus_ObjVer; } set { fSystemStatus_ObjVer = value; } }
        [DataPoint(1100, 15, eVT.u32, 2)]
        public uint UDDGStngs_ObjVer { get { return fUDDGStngs_ObjVer; } set { fUDDGStngs_ObjVer = value; } }
        [DataPoint(1100, 16, eVT.u32, 3)]
        public uint EnergyMeterStngs_ObjVer { get { return fEnergyMeterStngs_ObjVer; } set { fEnergyMeterStngs_ObjVer = value; } }
        [DataPoint(1100, 17, eVT.u32, 4)]
        public uint EnergyMeterEventLog_ObjVer { get { return fEnergyMeterEventLog_ObjVer; } set { fEnergyMeterEventLog_ObjVer = value; } }
        [DataPoint(1100, 18, eVT.u32, 4)]
        public uint EnergyMeterChangeLog_ObjVer { get { return fEnergyMeterChangeLog_ObjVer; } set { fEnergyMeterChangeLog_ObjVer = value; } }
        [DataPoint(1100, 19, eVT.u32, 4)]
        public uint EnergyMeterLog_ObjVer { get { return fEnergyMeterLog_ObjVer; } set { fEnergyMeterLog_ObjVer = value; } }
        [DataPoint(1100, 20, eVT.u32, 4)]
        public uint EnergyMeterMonthlyLog_ObjVer { get { return fEnergyMeterMonthlyLog_ObjVer; } set { fEnergyMeterMonthlyLog_ObjVer = value; } }
        [DataPoint(1100, 11, eVT.u32, 1, ArrLen = 28)]
        public byte[] HW_code { get { return fHW_code; } set { fHW_code = value; } }
        [DataPoint(1100, 21, eVT.str, 5, ArrLen = 16)]
        public string ManufacturingDate { get { return fManufacturingDate; } set { fManufacturingDate = value; } }

        public int Get(eWellknownObjects wko)
        {
            return CM15ObjVersions.GetObjVer(wko, this);
        }

        public override string ToString()
        {
            return CM15ObjVersions.ObjVersToString(this);
        }
    }

}
