/*
 * Holds version 3 of the controller identification record as a packed struct that is marshaled
 * byte for byte: two 16-byte text fields, eight object versions, a 28-byte hardware code and five
 * more object versions. Each stored field has an IIdent property tagged with a DataPoint attribute
 * whose second argument counts 1 to 16 in field order. IIdent members that have no field in this
 * layout return fixed values. Get and ToString pass the whole record to CM15ObjVersions.
 */
using System;
using System.Runtime.InteropServices;
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Ident
{
    /// <summary>
    /// Sequential layout with Pack = 1 makes the declaration order the byte order, with no padding,
    /// so moving or resizing a field shifts every later offset. With the default ANSI strings the
    /// size is 16 + 16 + 8×4 + 28 + 5×4 = 112 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataStruct(eWellknownObjects.iIdent, 3)]
    public struct Ident_v3 : IIdent
    {
        /// <summary>
        /// Cached marshaled size, shared by all instances; 0 means it has not been computed yet.
        /// </summary>
        static int fSIZE;

        /// <summary>
        /// Reserves 16 bytes inline; unmarshaling ends the text at the first zero byte, and a
        /// longer string is cut to fit along with its terminating zero.
        /// </summary>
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
        /// <summary>
        /// Exactly 28 bytes inline; like the strings, it is null in a default-constructed struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        byte[] fHW_code;
        uint fCommsLog_ObjVer;
        uint fOscilloscope_ObjVer;
        uint fSystemStatus_ObjVer;
        uint fUDDGStngs_ObjVer;
        uint fEnergyMeterStngs_ObjVer;

        /// <summary>
        /// Marshal.SizeOf runs only on the first read; this layout is never 0 bytes, so 0 reliably
        /// means the cache is unset.
        /// </summary>
        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(Ident_v3));
                }
                return fSIZE;
            }
        }

        /// <summary>
        /// A constant rather than a field, so it adds no bytes to the layout; it matches the
        /// version in the DataStruct attribute.
        /// </summary>
        public int Version
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// The second DataPoint argument equals the field's position in the layout, from 1 here to
        /// 16 at EnergyMeterStngs_ObjVer.
        /// </summary>
        [DataPoint(1100, 1, eVT.str, 1, ArrLen = 16)]
        public string Software_version
        {
            get
            {
                return fSoftware_version;
            }
            set
            {
                fSoftware_version = value;
            }
        }

        [DataPoint(1100, 2, eVT.str, 1, ArrLen = 16)]
        public string CM_serial_number
        {
            get
            {
                return fCM_serial_number;
            }
            set
            {
                fCM_serial_number = value;
            }
        }

        [DataPoint(1100, 3, eVT.u32, 1)]
        public uint ProtStngs_ObjVer
        {
            get
            {
                return fProtStngs_ObjVer;
            }
            set
            {
                fProtStngs_ObjVer = value;
            }
        }

        [DataPoint(1100, 4, eVT.u32, 1)]
        public uint CommsStngs_ObjVer
        {
            get
            {
                return fCommsStngs_ObjVer;
            }
            set
            {
                fCommsStngs_ObjVer = value;
            }
        }

        [DataPoint(1100, 5, eVT.u32, 1)]
        public uint SysStngs_ObjVer
        {
            get
            {
                return fSysStngs_ObjVer;
            }
            set
            {
                fSysStngs_ObjVer = value;
            }
        }

        [DataPoint(1100, 6, eVT.u32, 1)]
        public uint FltProf_ObjVer
        {
            get
            {
                return fFltProf_ObjVer;
            }
            set
            {
                fFltProf_ObjVer = value;
            }
        }

        [DataPoint(1100, 7, eVT.u32, 1)]
        public uint LdProf_ObjVer
        {
            get
            {
                return fLdProf_ObjVer;
            }
            set
            {
                fLdProf_ObjVer = value;
            }
        }

        [DataPoint(1100, 8, eVT.u32, 1)]
        public uint MalfLog_ObjVer
        {
            get
            {
                return fMalfLog_ObjVer;
            }
            set
            {
                fMalfLog_ObjVer = value;
            }
        }

        [DataPoint(1100, 9, eVT.u32, 1)]
        public uint EventLog_ObjVer
        {
            get
            {
                return fEventLog_ObjVer;
            }
            set
            {
                fEventLog_ObjVer = value;
            }
        }

        [DataPoint(1100, 10, eVT.u32, 1)]
        public uint ChangeLog_ObjVer
        {
            get
            {
                return fChangeLog_ObjVer;
            }
            set
            {
                fChangeLog_ObjVer = value;
            }
        }


        [DataPoint(1100, 11, eVT.u32, 1, ArrLen = 28)]
        public byte[] HW_code
        {
            get
            {
                return fHW_code;
            }
            set
            {
                fHW_code = value;
            }
        }

        [DataPoint(1100, 12, eVT.u32, 1)]
        public uint CommsLog_ObjVer
        {
            get
            {
                return fCommsLog_ObjVer;
            }
            set
            {
                fCommsLog_ObjVer = value;
            }
        }

        [DataPoint(1100, 13, eVT.u32, 1)]
        public uint Oscilloscope_ObjVer
        {
            get
            {
                return fOscilloscope_ObjVer;
            }
            set
            {
                fOscilloscope_ObjVer = value;
            }
        }

        [DataPoint(1100, 14, eVT.u32, 1)]
        public uint SystemStatus_ObjVer
        {
            get
            {
                return fSystemStatus_ObjVer;
            }
            set
            {
                fSystemStatus_ObjVer = value;
            }
        }
        /// <summary>
        /// The last DataPoint argument is 2 here and 3 on the next property, while every earlier
        /// property uses 1.
        /// </summary>
        [DataPoint(1100, 15, eVT.u32, 2)]
        public uint UDDGStngs_ObjVer
        {
            get
            {
                return fUDDGStngs_ObjVer;
            }
            set
            {
                fUDDGStngs_ObjVer = value;
            }
        }
        [DataPoint(1100, 16, eVT.u32, 3)]
        public uint EnergyMeterStngs_ObjVer
        {
            get
            {
                return fEnergyMeterStngs_ObjVer;
            }
            set
            {
                fEnergyMeterStngs_ObjVer = value;
            }
        }
        /// <summary>
        /// This layout stores no energy meter log versions and no manufacturing date; these getters
        /// return 1 and null so that callers going through IIdent still get a value.
        /// </summary>
        public uint EnergyMeterEventLog_ObjVer
        {
            get { return 1; }
        }
        public uint EnergyMeterChangeLog_ObjVer
        {
            get { return 1; }
        }
        public string ManufacturingDate
        {
            get
            {
                return null;
            }
        }
        public uint EnergyMeterLog_ObjVer
        {
            get
            {
                return 1;
            }
        }
        public uint EnergyMeterMonthlyLog_ObjVer
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Passes the requested object and this record to CM15ObjVersions.GetObjVer and returns its
        /// result.
        /// </summary>
        public int Get(eWellknownObjects wko)
        {
            return CM15ObjVersions.GetObjVer(wko, this);
        }

        /// <summary>
        /// The text comes from CM15ObjVersions.ObjVersToString applied to this record.
        /// </summary>
        public override string ToString()
        {
            return CM15ObjVersions.ObjVersToString(this);
        }

    }
}
