/*
 * Describes a controller identification record independent of its layout version: software
 * version, serial number, hardware code, manufacturing date, and one object version number for
 * each settings area, log, profile and status object. Get returns the version for one well-known
 * object.
 */
using System;
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Ident
{
    public interface IIdent
    {
        int Version { get; }
        string Software_version { get; }
        string CM_serial_number { get; }


        uint ProtStngs_ObjVer { get; }
        uint CommsStngs_ObjVer { get; }
        uint SysStngs_ObjVer { get; }

        uint FltProf_ObjVer { get; }
        uint LdProf_ObjVer { get; }

        uint MalfLog_ObjVer { get; }
        uint EventLog_ObjVer { get; }
        uint ChangeLog_ObjVer { get; }

        byte[] HW_code { get; }

        uint CommsLog_ObjVer { get; }

        uint Oscilloscope_ObjVer { get; }

        uint SystemStatus_ObjVer { get; }
        uint UDDGStngs_ObjVer { get; }
        uint EnergyMeterStngs_ObjVer { get; }

        uint EnergyMeterEventLog_ObjVer { get; }
        uint EnergyMeterChangeLog_ObjVer { get; }
        uint EnergyMeterLog_ObjVer { get; }
        uint EnergyMeterMonthlyLog_ObjVer { get; }
        string ManufacturingDate { get; }

        int Get(eWellknownObjects wko);
    }
}
