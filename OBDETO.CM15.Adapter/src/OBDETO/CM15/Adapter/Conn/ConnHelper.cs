/*
 * Sorts eCmd values into fixed static arrays, and the Is… extension predicates test membership in
 * them. IsOpCtrlNoParam, IsOpCtrlParam1 and IsSupportTimeoutAndStatusCode are unions built from
 * those smaller groups. GetWko, GetReadCmd and GetWriteCmd translate between commands and
 * eWellknownObjects. GetDsDp and GetCmd use the Cmd_x_DSDP table in both directions. GetDSDPName
 * builds a second, name-based table by reflection over DSDP's public static fields on its first
 * call. The arrays and tables are static, so every caller shares them, and the queue and list
 * helpers do not touch them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
// ReSharper disable UnusedMethodReturnValue.Global

namespace OBDETO.CM15.Adapter.Conn
{
    internal static class ConnHelper
    {
        /// <summary>
        /// Commands that switch one feature on or off; each entry has an address in Cmd_x_DSDP, so
        /// GetDsDp never falls back to DSDP.EMPTY for them. IsOpCtrlNoParam counts all of them as
        /// parameterless controls.
        /// </summary>
        private static eCmd[] CMDs_OpCtrl_OnOff =
        {
            eCmd.RemoteOn, eCmd.RemoteOff, eCmd.ShowEMOn, eCmd.ShowEMOff, eCmd.WiFiOn, eCmd.WiFiOff,
            eCmd.MainSwitchOff, eCmd.MainSwitchOn, eCmd.ProtOn, eCmd.ProtOff,
            eCmd.EFon, eCmd.EFoff, eCmd.SEFon, eCmd.SEFoff, eCmd.ARon, eCmd.ARoff, eCmd.ABRon, eCmd.ABRoff, eCmd.HLon,
            eCmd.HLoff, eCmd.CCVon, eCmd.CCVoff, eCmd.UVon, eCmd.UVoff, eCmd.UFon, eCmd.UFoff, eCmd.LSon, eCmd.LSoff,
            eCmd.VUon, eCmd.VUoff, eCmd.CUon, eCmd.CUoff, eCmd.NVSon, eCmd.NVSoff, eCmd.OVon, eCmd.OVoff, eCmd.OFon,
            eCmd.OFoff, eCmd.NAPon, eCmd.NAPoff, eCmd.SECon, eCmd.SECoff, eCmd.BFSon, eCmd.BFSoff, eCmd.LPon, eCmd.LPoff,
            eCmd.OP1on, eCmd.OP1off, eCmd.BFon, eCmd.BFoff, eCmd.UPon, eCmd.UPoff, eCmd.OTon, eCmd.OToff, eCmd.MSDon,
            eCmd.MSDoff, eCmd.ESPon, eCmd.ESPoff, eCmd.LASon, eCmd.LASoff
        };

        /// <summary>
        /// Password-setting commands, which IsOpCtrlParam1 treats as taking one argument.
        /// SetMeterPswd shares its address with ReadMeterPswd in Cmd_x_DSDP.
        /// </summary>
        private static eCmd[] CMDs_OpCtrl_SetPswd =
        {
            eCmd.SetSystemPswd, eCmd.SetMeterPswd, eCmd.SetProtPswd, eCmd.SetCommsPswd, eCmd.SetPCIPswd
        };

        /// <summary>
        /// Lifetime-counter setters; each has an address in Cmd_x_DSDP, and all three share the
        /// same DS with DP 1 to 3.
        /// </summary>
        private static eCmd[] CMDs_OpCtrl_SetLifetimeCnt =
        {
            eCmd.SetTotalCO, eCmd.SetContactWear, eCmd.SetBatteryLifetime
        };

        /// <summary>
        /// Erase and reset commands, which count as parameterless controls. ClearEMLog sits under a
        /// different DS from the others in Cmd_x_DSDP.
        /// </summary>
        private static eCmd[] CMDs_OpCtrl_Erase =
        {
            eCmd.EraseProtCtrs, eCmd.EraseTCICtrs, eCmd.EraseTDICtrs, eCmd.EraseEnergyMeters, eCmd.EraseLogs,
            eCmd.EraseLogsAll, eCmd.EraseMeterLogs, eCmd.ClearEMLog, eCmd.ResetFaultFlags
        };

        /// <summary>
        /// ReadCommsStngs and ReadAllSettings have no entry in Cmd_x_DSDP, so GetDsDp returns
        /// DSDP.EMPTY for them. GetStngsWko also has no case for ReadAllSettings.
        /// </summary>
        private static eCmd[] CMDs_ReadStngs =
        {
            eCmd.ReadSysStngs, eCmd.ReadProtStngs, eCmd.ReadCommsStngs, eCmd.ReadMeterStngs, eCmd.ReadUddgStngs,
            eCmd.ReadAllSettings
        };

        /// <summary>
        /// None of these write commands is in Cmd_x_DSDP. They do count toward
        /// IsSupportTimeoutAndStatusCode.
        /// </summary>
        private static eCmd[] CMDs_WriteStngs =
        {
            eCmd.WriteSysStngs, eCmd.WriteProtStngs, eCmd.WriteCommsStngs, eCmd.WriteMeterStngs, eCmd.WriteUddgStngs
        };

        /// <summary>
        /// All eleven log reads appear in Cmd_x_DSDP, GetLogWko and GetReadCmd, so command and
        /// object convert cleanly in both directions.
        /// </summary>
        private static eCmd[] CMDs_ReadLog =
        {
            eCmd.ReadLogEvent, eCmd.ReadLogFltProf, eCmd.ReadLogMalf, eCmd.ReadLogLdProf, eCmd.ReadLogChMsg,
            eCmd.ReadLogComms,
            eCmd.ReadLogElectricPower, eCmd.ReadLogMonthElectricPower, eCmd.ReadLogMeterEvent, eCmd.ReadLogMeterChangeLog,
            eCmd.ReadLogOsc
        };

        /// <summary>
        /// Maps each command to its DSDP address. Keys must be unique, because a duplicate in this
        /// initializer throws while the type initializes. Values may repeat: EnergyMeterPassword
        /// serves two commands, which matters for the reverse lookup in GetCmd.
        /// </summary>
        private static Dictionary<eCmd, DSDP> Cmd_x_DSDP = new Dictionary<eCmd, DSDP>()
        {
            {eCmd.RemoteOn, new DSDP(0x0305, 1)},
            {eCmd.RemoteOff, new DSDP(0x0305, 2)},
            {eCmd.ShowEMOn, new DSDP(0x0305, 5)},
            {eCmd.ShowEMOff, new DSDP(0x0305, 6)},
            {eCmd.WiFiOn, new DSDP(0x300, 0x15)},
            {eCmd.WiFiOff, new DSDP(0x300, 0x16)},
            {eCmd.SyncDateTime, DSDP.SetDateTime},
            {eCmd.ApplyAllUploadedSoftware, DSDP.Apply_All_Uploaded_FWs},
            {eCmd.ResetDSP, DSDP.ResetDSP},
            {eCmd.RestartComms, DSDP.RestartComms},

            {eCmd.ReadObjVers, DSDP.ObjVersions},
            {eCmd.ReadSubFunc, DSDP.SubFunctionality},
            {eCmd.MainSwitchOff, new DSDP(0x300, 1)},
            {eCmd.MainSwitchOn, new DSDP(0x300, 2)},
            {eCmd.ProtOn, new DSDP(0x300, 3)},
            {eCmd.ProtOff, new DSDP(0x300, 4)},
            {eCmd.ARon, new DSDP(0x300, 5)},
            {eCmd.ARoff, new DSDP(0x300, 6)},
            {eCmd.ABRon, new DSDP(0x300, 7)},
            {eCmd.ABRoff, new DSDP(0x300, 8)},
            {eCmd.HLon, new DSDP(0x300, 11)},
            {eCmd.HLoff, new DSDP(0x300, 12)},
            {eCmd.EFon, new DSDP(0x300, 13)},
            {eCmd.EFoff, new DSDP(0x300, 14)},
            {eCmd.SEFon, new DSDP(0x300, 15)},
            {eCmd.SEFoff, new DSDP(0x300, 16)},
            {eCmd.Grp1, new DSDP(0x300, 17)},
            {eCmd.Grp2, new DSDP(0x300, 18)},
            {eCmd.Grp3, new DSDP(0x300, 19)},
            {eCmd.Grp4, new DSDP(0x300, 20)},
            {eCmd.UVon, new DSDP(0x300, 37)},
            {eCmd.UVoff, new DSDP(0x300, 38)},
            {eCmd.UFon, new DSDP(0x300, 39)},
            {eCmd.UFoff, new DSDP(0x300, 40)},
            {eCmd.LSon, new DSDP(0x300, 41)},
            {eCmd.LSoff, new DSDP(0x300, 42)},
            {eCmd.VUon, new DSDP(0x300, 43)},
            {eCmd.VUoff, new DSDP(0x300, 44)},
            {eCmd.CUon, new DSDP(0x300, 45)},
            {eCmd.CUoff, new DSDP(0x300, 46)},
            {eCmd.NVSon, new DSDP(0x300, 47)},
            {eCmd.NVSoff, new DSDP(0x300, 48)},
            {eCmd.BFSon, new DSDP(0x300, 49)},
            {eCmd.BFSoff, new DSDP(0x300, 50)},
            {eCmd.OVon, new DSDP(0x300, 51)},
            {eCmd.OVoff, new DSDP(0x300, 52)},
            {eCmd.LPon, new DSDP(0x300, 53)},
            {eCmd.LPoff, new DSDP(0x300, 54)},
            {eCmd.OP1on, new DSDP(0x300, 55)},
            {eCmd.OP1off, new DSDP(0x300, 56)},
            {eCmd.BFon, new DSDP(0x300, 57)},
            {eCmd.BFoff, new DSDP(0x300, 58)},
            {eCmd.UPon, new DSDP(0x300, 59)},
            {eCmd.UPoff, new DSDP(0x300, 60)},
            {eCmd.OTon, new DSDP(0x300, 61)},
            {eCmd.OToff, new DSDP(0x300, 62)},
            {eCmd.MSDon, new DSDP(0x300, 63)},
            {eCmd.MSDoff, new DSDP(0x300, 64)},
            {eCmd.ESPon, new DSDP(0x300, 65)},
            {eCmd.ESPoff, new DSDP(0x300, 66)},
            {eCmd.OFon, new DSDP(0x300, 67)},
            {eCmd.OFoff, new DSDP(0x300, 68)},
            {eCmd.NAPon, new DSDP(0x300, 69)},
            {eCmd.NAPoff, new DSDP(0x300, 70)},
            {eCmd.SECon, new DSDP(0x300, 71)},
            {eCmd.SECoff, new DSDP(0x300, 72)},
            {eCmd.CCVon, new DSDP(0x300, 73)},
            {eCmd.CCVoff, new DSDP(0x300, 74)},
            {eCmd.LASon, new DSDP(0x300, 75)},
            {eCmd.LASoff, new DSDP(0x300, 76)},
            {eCmd.EraseProtCtrs, new DSDP(0x0301, 2)},
            {eCmd.EraseTCICtrs, new DSDP(0x0301, 3)},
            {eCmd.EraseTDICtrs, new DSDP(0x0301, 4)},
            {eCmd.EraseEnergyMeters, new DSDP(0x0301, 1)},
            {eCmd.EraseLogs, new DSDP(0x0301, 5)},
            {eCmd.EraseLogsAll, new DSDP(0x0301, 6)},
            {eCmd.EraseMeterLogs, new DSDP(0x0301, 7)},
            {eCmd.ClearEMLog, new DSDP(0x03E6, 12)},
            {eCmd.ResetFaultFlags, new DSDP(0x0301, 8)},
            {eCmd.SetProtPswd, new DSDP(0x0304, 1)},
            {eCmd.SetCommsPswd, new DSDP(0x0304, 2)},
            {eCmd.SetSystemPswd, new DSDP(0x0304, 3)},
            {eCmd.SetPCIPswd, new DSDP(0x0304, 4)},
            {eCmd.SetMeterPswd, DSDP.EnergyMeterPassword},
            {eCmd.ReadMeterPswd, DSDP.EnergyMeterPassword},
            {eCmd.SetBatteryLifetime, new DSDP(0x030a, 3)},

            {eCmd.SetTotalCO, new DSDP(0x030a, 1)},
            {eCmd.SetContactWear, new DSDP(0x030a, 2)},
            {eCmd.ReadLogEvent, DSDP.EventLog},
            {eCmd.ReadLogFltProf, DSDP.FaultProfile},
            {eCmd.ReadLogMalf, DSDP.MalfunctionLog},
            {eCmd.ReadLogLdProf, DSDP.LoadProfile},
            {eCmd.ReadLogChMsg, DSDP.ChangeLog},
            {eCmd.ReadLogComms, DSDP.CommsLog},
            {eCmd.ReadLogElectricPower, DSDP.EnergyMeterLog},
            {eCmd.ReadLogMonthElectricPower, DSDP.MonthEnergyMeterLog},
            {eCmd.ReadLogMeterEvent, DSDP.EnergyMeterEventLog},
            {eCmd.ReadLogMeterChangeLog, DSDP.EnergyMeterChangeLog},
            {eCmd.ReadLogOsc, DSDP.OscLog},
            {eCmd.ReadSysStatus, DSDP.SysStatus},
            {eCmd.ReadSysStngs, DSDP.Read_Sys_Stngs},
            {eCmd.ReadProtStngs, DSDP.Read_Prot_Stngs},
            {eCmd.ReadMeterStngs, DSDP.Read_Meter_Stngs},
            {eCmd.ReadUddgStngs, DSDP.Read_UDDG_Stngs},
        };
        /// <summary>
        /// Puts item at the head by copying the queue to an array, clearing it, then enqueuing item
        /// followed by the old items. For example, [a, b] plus x becomes [x, a, b]. This costs O(n)
        /// per call, and a null queue is silently left alone.
        /// </summary>
        public static void AddToFront<T>(this Queue<T> queue, T item)
        {
            if (queue != null)
            {
                T[] array = queue.ToArray();
                queue.Clear();
                queue.Enqueue(item);

                foreach (T i in array)
                    queue.Enqueue(i);
            }
        }

        /// <summary>
        /// Linear search that returns the first connection whose DeviceId equals the given id under
        /// ordinal, case-sensitive string equality. Null entries are skipped, and a null list or id
        /// gives null.
        /// </summary>
        public static Connection FindByDeviceId(this List<Connection> list, string deviceId)
        {
            if (list != null && deviceId != null)            
                foreach (Connection conn in list)
                    if (conn != null && conn.DeviceId == deviceId)
                        return conn;            
            return null;
        }        
       
        /// <summary>
        /// Each of these group predicates is a LINQ Contains scan over its array, so its cost grows
        /// with the size of the group.
        /// </summary>
        internal static bool IsOnOff(this eCmd cmd) =>
            CMDs_OpCtrl_OnOff.Contains(cmd);

        internal static bool IsSetPswd(this eCmd cmd) =>
            CMDs_OpCtrl_SetPswd.Contains(cmd);

        internal static bool IsSetLifetimeCnt(this eCmd cmd) =>
            CMDs_OpCtrl_SetLifetimeCnt.Contains(cmd);

        internal static bool IsReadStngs(this eCmd cmd) =>
            CMDs_ReadStngs.Contains(cmd);

        internal static bool IsWriteStngs(this eCmd cmd) =>
            CMDs_WriteStngs.Contains(cmd);

        internal static bool IsReadLog(this eCmd cmd) =>
            CMDs_ReadLog.Contains(cmd);

        /// <summary>
        /// True for the eight listed commands, the erase group and the on/off group. Grp1 to Grp4
        /// qualify only through the explicit list, since they are not in the on/off array.
        /// </summary>
        internal static bool IsOpCtrlNoParam(this eCmd cmd) =>
            cmd.In(eCmd.SyncDateTime, eCmd.ApplyAllUploadedSoftware, eCmd.Grp1, eCmd.Grp2, eCmd.Grp3, eCmd.Grp4, eCmd.ResetDSP, eCmd.RestartComms) ||
            CMDs_OpCtrl_Erase.Contains(cmd) || cmd.IsOnOff();

        /// <summary>
        /// Commands that carry one argument: UploadSoft, the password setters and the lifetime
        /// setters. UploadSoft has no Cmd_x_DSDP entry.
        /// </summary>
        internal static bool IsOpCtrlParam1(this eCmd cmd) =>
            cmd == eCmd.UploadSoft || cmd.IsSetPswd() || cmd.IsSetLifetimeCnt();

        /// <summary>
        /// The union of both control kinds, the settings writes and WriteData. Settings reads, log
        /// reads and status reads fall outside it.
        /// </summary>
        internal static bool IsSupportTimeoutAndStatusCode(this eCmd cmd) =>
            cmd.IsOpCtrlNoParam() || cmd.IsOpCtrlParam1() || cmd.IsWriteStngs() || cmd == eCmd.WriteData;
               

        /// <summary>
        /// Any command not listed here, including non-log commands, yields Unknown.
        /// </summary>
        public static eWellknownObjects GetLogWko(eCmd cmd)
        {
            switch (cmd)
            {
                case eCmd.ReadLogEvent: return eWellknownObjects.LogEvent;
                case eCmd.ReadLogFltProf: return eWellknownObjects.LogFltProf;
                case eCmd.ReadLogMalf: return eWellknownObjects.LogMalf;
                case eCmd.ReadLogLdProf: return eWellknownObjects.LogLdProf;
                case eCmd.ReadLogChMsg: return eWellknownObjects.LogChMsg;
                case eCmd.ReadLogComms: return eWellknownObjects.LogComms;
                case eCmd.ReadLogOsc: return eWellknownObjects.LogOsc;
                case eCmd.ReadLogElectricPower: return eWellknownObjects.LogElectricPower;
                case eCmd.ReadLogMonthElectricPower: return eWellknownObjects.LogMonthElectricPower;
                case eCmd.ReadLogMeterEvent: return eWellknownObjects.LogMeterEvent;
                case eCmd.ReadLogMeterChangeLog: return eWellknownObjects.LogMeterChangeLog;

                default: return eWellknownObjects.Unknown;
            }
        }
        /// <summary>
        /// A read command and its matching write command share one object. For example,
        /// ReadProtStngs and WriteProtStngs both give Stngs_Prot.
        /// </summary>
        public static eWellknownObjects GetStngsWko(eCmd cmd)
        {
            switch (cmd)
            {
                case eCmd.ReadSysStngs:
                case eCmd.WriteSysStngs: return eWellknownObjects.Stngs_Sys;
                case eCmd.ReadProtStngs:
                case eCmd.WriteProtStngs: return eWellknownObjects.Stngs_Prot;
                case eCmd.ReadCommsStngs:
                case eCmd.WriteCommsStngs: return eWellknownObjects.Stngs_Comms;
                case eCmd.ReadMeterStngs:
                case eCmd.WriteMeterStngs: return eWellknownObjects.Stngs_Meter;
                case eCmd.ReadUddgStngs:
                case eCmd.WriteUddgStngs: return eWellknownObjects.Stngs_Uddg;

                default: return eWellknownObjects.Unknown;
            }
        }
        /// <summary>
        /// The checks run in order: status, then logs, then settings. ReadSysStatusAll gives
        /// Status_Sys. ReadAllSettings passes IsReadStngs but has no case in GetStngsWko, so it
        /// ends as Unknown.
        /// </summary>
        public static eWellknownObjects GetWko(eCmd cmd)
        {
            if (cmd.In(eCmd.ReadSysStatus, eCmd.ReadSysStatusAll)) return eWellknownObjects.Status_Sys;
            if (cmd.IsReadLog()) return GetLogWko(cmd);
            if (cmd.IsReadStngs() || cmd.IsWriteStngs()) return GetStngsWko(cmd);
            return eWellknownObjects.Unknown;
        }

        /// <summary>
        /// Reverse of GetWko for reads. Status_Sys goes to ReadSysStatus, so ReadSysStatusAll does
        /// not survive a round trip. Stngs_Comms yields ReadCommsStngs, which has no DSDP address.
        /// </summary>
        public static eCmd GetReadCmd(eWellknownObjects dataType)
        {
            switch (dataType)
            {
                case eWellknownObjects.LogEvent: return eCmd.ReadLogEvent;
                case eWellknownObjects.LogChMsg: return eCmd.ReadLogChMsg;
                case eWellknownObjects.LogComms: return eCmd.ReadLogComms;
                case eWellknownObjects.LogFltProf: return eCmd.ReadLogFltProf;
                case eWellknownObjects.LogLdProf: return eCmd.ReadLogLdProf;
                case eWellknownObjects.LogMalf: return eCmd.ReadLogMalf;
                case eWellknownObjects.LogOsc: return eCmd.ReadLogOsc;
                case eWellknownObjects.LogElectricPower: return eCmd.ReadLogElectricPower;
                case eWellknownObjects.LogMeterEvent: return eCmd.ReadLogMeterEvent;
                case eWellknownObjects.LogMeterChangeLog: return eCmd.ReadLogMeterChangeLog;
                case eWellknownObjects.LogMonthElectricPower: return eCmd.ReadLogMonthElectricPower;
                case eWellknownObjects.Status_Sys: return eCmd.ReadSysStatus;

                case eWellknownObjects.Stngs_Sys: return eCmd.ReadSysStngs;
                case eWellknownObjects.Stngs_Prot: return eCmd.ReadProtStngs;
                case eWellknownObjects.Stngs_Comms: return eCmd.ReadCommsStngs;
                case eWellknownObjects.Stngs_Meter: return eCmd.ReadMeterStngs;
                case eWellknownObjects.Stngs_Uddg: return eCmd.ReadUddgStngs;
                default: return eCmd.Unknown;
            }
        }
        /// <summary>
        /// Only the five settings objects have a write command here; logs and status give Unknown.
        /// </summary>
        public static eCmd GetWriteCmd(eWellknownObjects dataType)
        {
            switch (dataType)
            {
                case eWellknownObjects.Stngs_Sys: return eCmd.WriteSysStngs;
                case eWellknownObjects.Stngs_Prot: return eCmd.WriteProtStngs;
                case eWellknownObjects.Stngs_Comms: return eCmd.WriteCommsStngs;
                case eWellknownObjects.Stngs_Meter: return eCmd.WriteMeterStngs;
                case eWellknownObjects.Stngs_Uddg: return eCmd.WriteUddgStngs;
                default: return eCmd.Unknown;
            }
        }

        /// <summary>
        /// A command with no table entry returns DSDP.EMPTY instead of throwing.
        /// </summary>
        public static DSDP GetDsDp(eCmd cmd) =>
            Cmd_x_DSDP.TryGetValue(cmd, out DSDP dsdp) ? dsdp : DSDP.EMPTY;

        /// <summary>
        /// Scans the table and returns the first key whose value equals dsdp under DSDP's ==
        /// operator. For EnergyMeterPassword it returns either SetMeterPswd or ReadMeterPswd,
        /// whichever enumeration reaches first. An address with no entry gives Unknown.
        /// </summary>
        public static eCmd GetCmd(DSDP dsdp)
        {
            foreach (var entry in Cmd_x_DSDP)
                if (entry.Value == dsdp)
                    return entry.Key;
            return eCmd.Unknown;
        }
        
        /// <summary>
        /// The ints are cast to ushort. In an unchecked context 65537 becomes 1 and -1 becomes
        /// 65535 before the lookup.
        /// </summary>
        public static eCmd GetCmd(int ds, int dp) => GetCmd(new DSDP((ushort)ds, (ushort)dp));

        
        /// <summary>
        /// Maps each address to the name of the DSDP static field holding it; stays null until
        /// GetDSDPName first runs.
        /// </summary>
        private static Dictionary<DSDP, string> dsdp_x_Name;
        /// <summary>
        /// On the first call, it reflects over DSDP's public static fields of type DSDP and records
        /// each value with its field name. Add throws if two such fields hold equal values. Later
        /// calls reuse the cached table, and the ints are cast to ushort as in GetCmd.
        /// </summary>
        public static string GetDSDPName(int ds, int dp)
        {
            if (ConnHelper.dsdp_x_Name == null)
            {
                ConnHelper.dsdp_x_Name = new Dictionary<DSDP, string>();

                foreach (FieldInfo fi in typeof(DSDP).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (fi.FieldType == typeof(DSDP))
                        ConnHelper.dsdp_x_Name.Add((DSDP)fi.GetValue(null), fi.Name);
                }
            }

            // TryGetValue leaves name null when no field matches, so an unnamed pair returns null.
            string name = null;
            ConnHelper.dsdp_x_Name.TryGetValue(new DSDP((ushort)ds, (ushort)dp), out name);
            return name;
        }
    }
}
