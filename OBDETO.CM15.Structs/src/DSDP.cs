using System;

namespace OBDETO.CM15.Structs
{
    /// <summary>
    /// Address of an object on the controller: data set (DS) and data point (DP), the first two
    /// words of every packet. AsUint packs them as DS in the high word and DP in the low word.
    /// </summary>
    [Serializable]
    public struct DSDP : IEquatable<DSDP>
    {
        public readonly UInt16 DS;
        public readonly UInt16 DP;

        public DSDP(UInt16 ds, UInt16 dp)
        {
            DS = ds;
            DP = dp;
        }

        public DSDP(uint asUint)
            : this((UInt16)(asUint >> 16), (UInt16)(asUint & 0xFFFF))
        {
        }

        public uint AsUint { get { return ((uint)DS << 16) | DP; } }

        #region Named addresses
        // Every named address is distinct, so a command can be found back from its address.

        /// <summary>No address (a command that is not sent to the controller).</summary>
        public static readonly DSDP EMPTY = new DSDP(0, 0);
        /// <summary>Marks "no request" where a DSDP value must be held.</summary>
        public static readonly DSDP UNUSED = new DSDP(0xFFFF, 0xFFFF);

        // Identification and state
        public static readonly DSDP ObjVersions = new DSDP(1100, 0);
        public static readonly DSDP SysStatus = new DSDP(2000, 0);
        public static readonly DSDP SubFunctionality = new DSDP(0x0303, 1);

        // Service commands
        public static readonly DSDP SetDateTime = new DSDP(0x0302, 1);
        public static readonly DSDP ResetDSP = new DSDP(0x0302, 2);
        public static readonly DSDP RestartComms = new DSDP(0x0302, 3);

        // Settings: DP 0 reads, 1 writes, 2 saves what was written
        public static readonly DSDP Read_Sys_Stngs = new DSDP(901, 0);
        public static readonly DSDP Write_Sys_Stngs = new DSDP(901, 1);
        public static readonly DSDP Save_Sys_Stngs = new DSDP(901, 2);
        public static readonly DSDP Read_Prot_Stngs = new DSDP(107, 0);
        public static readonly DSDP Write_Prot_Stngs = new DSDP(107, 1);
        public static readonly DSDP Save_Prot_Stngs = new DSDP(107, 2);
        public static readonly DSDP Read_Comms_Stngs = new DSDP(1000, 0);
        public static readonly DSDP Write_Comms_Stngs = new DSDP(1000, 1);
        public static readonly DSDP Save_Comms_Stngs = new DSDP(1000, 2);
        public static readonly DSDP Modbus_Points = new DSDP(1000, 3);
        public static readonly DSDP DNP3_Points = new DSDP(1000, 4);
        public static readonly DSDP IEC_Points = new DSDP(1000, 5);
        public static readonly DSDP Read_Meter_Stngs = new DSDP(1200, 0);
        public static readonly DSDP Write_Meter_Stngs = new DSDP(1200, 1);
        public static readonly DSDP Save_Meter_Stngs = new DSDP(1200, 2);
        public static readonly DSDP Read_PassiveTariffSchedule_Stngs = new DSDP(1200, 3);
        public static readonly DSDP Write_PassiveTariffSchedule_Stngs = new DSDP(1200, 4);
        public static readonly DSDP Read_ActiveTariffSchedule_Stngs = new DSDP(1200, 5);
        public static readonly DSDP Activate_TariffSchedule_Stngs = new DSDP(1200, 6);
        public static readonly DSDP EnergyMeterPassword = new DSDP(1200, 7);
        public static readonly DSDP Read_UDDG_Stngs = new DSDP(1300, 0);
        public static readonly DSDP Write_UDDG_Stngs = new DSDP(1300, 1);

        // Logs
        public static readonly DSDP EventLog = new DSDP(0x0400, 1);
        public static readonly DSDP FaultProfile = new DSDP(0x0400, 2);
        public static readonly DSDP MalfunctionLog = new DSDP(0x0400, 3);
        public static readonly DSDP LoadProfile = new DSDP(0x0400, 4);
        public static readonly DSDP ChangeLog = new DSDP(0x0400, 5);
        public static readonly DSDP CommsLog = new DSDP(0x0400, 6);
        public static readonly DSDP OscLog = new DSDP(0x0400, 7);
        public static readonly DSDP EnergyMeterLog = new DSDP(0x0400, 8);
        public static readonly DSDP MonthEnergyMeterLog = new DSDP(0x0400, 9);
        public static readonly DSDP EnergyMeterEventLog = new DSDP(0x0400, 10);
        public static readonly DSDP EnergyMeterChangeLog = new DSDP(0x0400, 11);

        // Firmware upload (0x0306 uploads and 0x0307 applies one firmware type; see CM15Connector)
        public static readonly DSDP Apply_All_Uploaded_FWs = new DSDP(0x0307, 0xFF);
        public static readonly DSDP Unapply_Software = new DSDP(0x0307, 0xFE);
        public static readonly DSDP Get_CanApplySoftware = new DSDP(0x0307, 0xFD);

        // Hardware and module version information
        public static readonly DSDP Host_verInfo = new DSDP(0x0308, 1);
        public static readonly DSDP CPM_verInfo = new DSDP(0x0308, 2);
        public static readonly DSDP SBM_verInfo = new DSDP(0x0308, 3);
        public static readonly DSDP DRVM1_verInfo = new DSDP(0x0308, 4);
        public static readonly DSDP IOM1_verInfo = new DSDP(0x0308, 5);
        public static readonly DSDP ArcNet_verInfo = new DSDP(0x0308, 6);
        public static readonly DSDP Flash_Info = new DSDP(0x0308, 7);
        public static readonly DSDP Linux_Info = new DSDP(0x0308, 8);
        public static readonly DSDP MPM_Info = new DSDP(0x0308, 9);
        #endregion

        public bool Equals(DSDP other)
        {
            return DS == other.DS && DP == other.DP;
        }

        public override bool Equals(object obj)
        {
            return obj is DSDP && Equals((DSDP)obj);
        }

        public override int GetHashCode()
        {
            return (int)AsUint;
        }

        public static bool operator ==(DSDP a, DSDP b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(DSDP a, DSDP b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return string.Format("{0}:{1}", DS, DP);
        }
    }
}
