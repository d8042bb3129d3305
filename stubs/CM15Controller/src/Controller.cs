// Stand-in for the state a CM15 controller keeps and hands out over the live link: identity and
// object versions (Ident), sub-functionality, hardware and module versions, system state, settings as last written, logs and
// firmware upload steps. Record and struct layouts are 011's (OBDETO.CM15.Structs) at the object
// versions the Ident reports.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Ident;
using OBDETO.CM15.Structs.Settings;

namespace CM15Controller
{
    internal sealed class Controller
    {
        const ushort DS_UploadSoftware = 0x0306;
        const ushort DS_ApplySoftware = 0x0307;
        const ushort DS_SetPassword = 0x0304;
        const ushort DS_VerInfo = 0x0308;
        const ushort DS_OpCtrl = 0x0300;
        const ushort DS_Erase = 0x0301;
        const ushort DS_Lifetime = 0x030a;
        /// <summary>
        /// 010 ConnHelper's on commands (its off command is the next point) and the system state member (011 SysState part.field)
        /// that reports each: protection and its elements, Wi-Fi, remote control, energy meter display.
        /// </summary>
        static readonly Dictionary<DSDP, string> OnCmd_x_State = new Dictionary<DSDP, string>
        {
            {new DSDP(0x300, 3), "Prot.ProtOn"}, {new DSDP(0x300, 5), "Prot.ARon"}, {new DSDP(0x300, 7), "Prot.ABRon"},
            {new DSDP(0x300, 11), "Prot.HLon"}, {new DSDP(0x300, 13), "Prot.EFon"}, {new DSDP(0x300, 15), "Prot.SEFon"},
            {new DSDP(0x300, 21), "Coils.SetWiFiOn"}, {new DSDP(0x300, 37), "Prot.UVon"}, {new DSDP(0x300, 39), "Prot.UFon"},
            {new DSDP(0x300, 41), "Prot.LSon"}, {new DSDP(0x300, 43), "Prot.VUon"}, {new DSDP(0x300, 45), "Prot.CUon"},
            {new DSDP(0x300, 47), "Prot.NVSon"}, {new DSDP(0x300, 49), "Prot.BFSon"}, {new DSDP(0x300, 51), "Prot.OVon"},
            {new DSDP(0x300, 53), "Prot.LPon"}, {new DSDP(0x300, 55), "Prot.OP1on"}, {new DSDP(0x300, 57), "Prot.BRFon"},
            {new DSDP(0x300, 59), "Prot.UPon"}, {new DSDP(0x300, 61), "Prot.OTon"}, {new DSDP(0x300, 63), "Prot.MSDon"},
            {new DSDP(0x300, 65), "Prot.ESPon"}, {new DSDP(0x300, 67), "Prot.OFon"}, {new DSDP(0x300, 69), "Prot.NAPon"},
            {new DSDP(0x300, 71), "Prot.SECon"}, {new DSDP(0x300, 73), "Prot.CCVon"}, {new DSDP(0x300, 75), "Prot.LASon"},
            {new DSDP(0x305, 1), "Prot.RemoteOn"}, {new DSDP(0x305, 5), "IPQ.ShowEM"},
        };
        /// <summary>010 ConnHelper's SetTotalCO, SetContactWear, SetBatteryLifetime (0x30a, 1..3) and where the state reports each.</summary>
        static readonly string[] Lifetime_x_State = { null, "ProtCounters.Total_CO", "ProtCounters.ContactWear", "PSE.ResidualBatteryLifetime" };
        const int VER_TEXT_SIZE = 32;
        const int PASSWORD_SIZE = 16;
        const int LOG_RECORDS = 3;

        readonly object _sync = new object();

        public readonly string Serial;
        public readonly eCM15RecloserType Type;
        public readonly string SoftwareVersion;
        public readonly byte SubFunctionality;
        public string Password;
        /// <summary>
        /// What the operator commands set, by system state member: at start closed, protection and each element on, group 1,
        /// remote control, as in service.
        /// </summary>
        readonly Dictionary<string, uint> _state = OnCmd_x_State.Values.Where(m => m.StartsWith("Prot."))
            .Concat(new[] { "Prot.Closed", "Prot.Group1On" }).ToDictionary(m => m, m => 1u);

        /// <summary>Object versions reported in the Ident (the newest 011 has layouts for).</summary>
        readonly Dictionary<eWellknownObjects, int> _objVers = new Dictionary<eWellknownObjects, int>
        {
            {eWellknownObjects.SysStngs, 11}, {eWellknownObjects.ProtStngs, 6}, {eWellknownObjects.CommsStngs, 13},
            {eWellknownObjects.UDDGStngs, 3}, {eWellknownObjects.EnergyMeterStngs, 5}, {eWellknownObjects.SystemStatus, 10},
            {eWellknownObjects.EventLog, 3}, {eWellknownObjects.FltProf, 5}, {eWellknownObjects.MalfLog, 1},
            {eWellknownObjects.LdProf, 1}, {eWellknownObjects.ChangeLog, 2}, {eWellknownObjects.CommsLog, 1},
            {eWellknownObjects.Oscilloscope, 1}, {eWellknownObjects.EnergyMeterLog, 2},
            {eWellknownObjects.EnergyMeterMonthlyLog, 2}, {eWellknownObjects.EnergyMeterEventLog, 3},
            {eWellknownObjects.EnergyMeterChangeLog, 2},
        };

        /// <summary>Log address -> log kind.</summary>
        static readonly Dictionary<DSDP, eWellknownObjects> Log_x_Wko = new Dictionary<DSDP, eWellknownObjects>
        {
            {DSDP.EventLog, eWellknownObjects.EventLog}, {DSDP.FaultProfile, eWellknownObjects.FltProf},
            {DSDP.MalfunctionLog, eWellknownObjects.MalfLog}, {DSDP.LoadProfile, eWellknownObjects.LdProf},
            {DSDP.ChangeLog, eWellknownObjects.ChangeLog}, {DSDP.CommsLog, eWellknownObjects.CommsLog},
            {DSDP.OscLog, eWellknownObjects.Oscilloscope}, {DSDP.EnergyMeterLog, eWellknownObjects.EnergyMeterLog},
            {DSDP.MonthEnergyMeterLog, eWellknownObjects.EnergyMeterMonthlyLog},
            {DSDP.EnergyMeterEventLog, eWellknownObjects.EnergyMeterEventLog},
            {DSDP.EnergyMeterChangeLog, eWellknownObjects.EnergyMeterChangeLog},
        };

        /// <summary>Write address -> the address the written data is read back from.</summary>
        static readonly Dictionary<DSDP, DSDP> Write_x_Read = new Dictionary<DSDP, DSDP>
        {
            {DSDP.Write_Sys_Stngs, DSDP.Read_Sys_Stngs}, {DSDP.Write_Prot_Stngs, DSDP.Read_Prot_Stngs},
            {DSDP.Write_Comms_Stngs, DSDP.Read_Comms_Stngs}, {DSDP.Modbus_Points, DSDP.Modbus_Points},
            {DSDP.DNP3_Points, DSDP.DNP3_Points}, {DSDP.IEC_Points, DSDP.IEC_Points},
            {DSDP.Write_Meter_Stngs, DSDP.Read_Meter_Stngs},
            {DSDP.Write_PassiveTariffSchedule_Stngs, DSDP.Read_PassiveTariffSchedule_Stngs},
            {DSDP.Write_UDDG_Stngs, DSDP.Read_UDDG_Stngs}, {DSDP.EnergyMeterPassword, DSDP.EnergyMeterPassword},
        };

        /// <summary>Settings objects by read address, as last written.</summary>
        readonly Dictionary<DSDP, byte[]> _settings = new Dictionary<DSDP, byte[]>();

        /// <summary>Change log event (011 eChangeLogMsg) a settings write records: system, protection, comms settings uploaded.</summary>
        static readonly Dictionary<DSDP, ushort> Write_x_ChangeEvent = new Dictionary<DSDP, ushort>
        {
            {DSDP.Write_Sys_Stngs, 1}, {DSDP.Write_Prot_Stngs, 2}, {DSDP.Write_Comms_Stngs, 3},
        };

        /// <summary>Change log records the writes made (event, written address, time), after the fixed records.</summary>
        readonly List<Tuple<ushort, DSDP, DateTime>> _changes = new List<Tuple<ushort, DSDP, DateTime>>();

        /// <summary>Firmware upload steps in the order they came (also printed).</summary>
        public readonly List<string> FwSteps = new List<string>();

        /// <summary>When the unit started: the fixed log records are the last minutes before it.</summary>
        readonly DateTime _started = DateTime.Now;
        DateTime _clockOffsetBase = DateTime.Now;
        /// <summary>How far the unit's clock is from this machine's (-clock=minutes at start).</summary>
        public TimeSpan ClockOffset;

        public Controller(string serial, eCM15RecloserType type, string password, string softwareVersion, byte subFunctionality)
        {
            Serial = serial;
            Type = type;
            Password = password ?? string.Empty;
            SoftwareVersion = softwareVersion;
            SubFunctionality = subFunctionality;

            _settings[DSDP.Read_Sys_Stngs] = DefaultStruct(eWellknownObjects.SysStngs);
            _settings[DSDP.Read_Prot_Stngs] = DefaultStruct(eWellknownObjects.ProtStngs);
            _settings[DSDP.Read_Comms_Stngs] = DefaultStruct(eWellknownObjects.CommsStngs);
            _settings[DSDP.Read_Meter_Stngs] = DefaultStruct(eWellknownObjects.EnergyMeterStngs);
            // The point maps as the unit keeps them: every slot of each pointset, none mapped.
            foreach (var map in PointMapSlots)
                _settings[map.Key] = UnmappedPointMap(map.Value);
            // No UDDG schemes: the object version word alone.
            _settings[DSDP.Read_UDDG_Stngs] = BitConverter.GetBytes((ushort)_objVers[eWellknownObjects.UDDGStngs]);
            foreach (var empty in new[] {
                DSDP.Read_PassiveTariffSchedule_Stngs, DSDP.Read_ActiveTariffSchedule_Stngs })
                _settings[empty] = new byte[0];
            _settings[DSDP.EnergyMeterPassword] = Pad(Encoding.ASCII.GetBytes("0000"), PASSWORD_SIZE);
        }

        /// <summary>The tariff schedule the unit holds, passive and active alike (a file as written to 1200/4).</summary>
        public void SetTariffSchedule(byte[] schedule)
        {
            _settings[DSDP.Read_PassiveTariffSchedule_Stngs] = _settings[DSDP.Read_ActiveTariffSchedule_Stngs] = schedule;
        }

        /// <summary>
        /// Slots per device and point struct type (0 single, 1-3 with parameters) of each pointset of a point map, by pointset
        /// id (binary inputs, outputs, counters, analog inputs, holding registers, strings, double commands), as 009's
        /// PointsConverter sizes them at comms object version 13 and CStngsTCIMap types them.
        /// </summary>
        static readonly Dictionary<DSDP, int[,]> PointMapSlots = new Dictionary<DSDP, int[,]>
        {
            {DSDP.Modbus_Points, new[,] {{141, 0}, {39, 0}, {0, 0}, {257, 0}, {10, 0}, {0, 0}, {0, 0}}},
            {DSDP.DNP3_Points, new[,] {{141, 0}, {39, 0}, {173, 1}, {88, 1}, {0, 0}, {1, 0}, {0, 0}}},
            {DSDP.IEC_Points, new[,] {{141, 0}, {39, 0}, {173, 2}, {88, 3}, {0, 0}, {141, 0}, {39, 0}}},
        };
        const int POINT_MAP_DEVICES = 32;
        const int POINT_MAP_POINTSETS = 8;

        /// <summary>
        /// A point map of the given slots, every point disabled with address 0: per pointset the header that marks the new
        /// layout (0xFFFFFFFF), the slot count and a u32 of point count (bits 0-15), pointset (16-19), point struct type
        /// (20-21) and the full layout (bit 22 clear), then each point: a u32 of its fields with the struct type in bits
        /// 27-28, and the deadband (u32), deadband and timeout (u16 each) or deadband and its address (u16, u32) of a
        /// struct of type 1, 2 or 3.
        /// </summary>
        static byte[] UnmappedPointMap(int[,] slots)
        {
            var bytes = new List<byte>();
            for (int set = 0; set < POINT_MAP_POINTSETS; set++)
            {
                int count = set < slots.GetLength(0) ? slots[set, 0] * POINT_MAP_DEVICES : 0, type = count > 0 ? slots[set, 1] : 0;
                bytes.AddRange(BitConverter.GetBytes(uint.MaxValue));
                bytes.AddRange(BitConverter.GetBytes((ushort)count));
                bytes.AddRange(BitConverter.GetBytes((uint)(count | set << 16 | type << 20)));
                for (int i = 0; i < count; i++)
                {
                    bytes.AddRange(BitConverter.GetBytes((uint)type << 27));
                    bytes.AddRange(new byte[new[] { 0, 4, 4, 6 }[type]]);
                }
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Answer to one request packet: the Do of the answer and its body. Reads give the data,
        /// writes give one eCM15status byte (0 = OK, 5 = error in data set).
        /// </summary>
        public byte[] Handle(ushort ds, ushort dp, Do @do, byte[] body, out Do answerDo)
        {
            var dsdp = new DSDP(ds, dp);
            lock (_sync)
            {
                if (@do == Do.Read)
                {
                    answerDo = Do.Value;
                    var data = Read(dsdp, body);
                    if (data != null)
                        return data;
                    answerDo = Do.Status;
                    return new byte[] { 5 };
                }

                answerDo = Do.Status;
                return new[] { Write(dsdp, body) };
            }
        }

        byte[] Read(DSDP dsdp, byte[] body)
        {
            byte[] stored;
            if (dsdp == DSDP.ObjVersions)
                return Ident();
            if (dsdp == DSDP.SubFunctionality)
                return new[] { SubFunctionality };
            if (dsdp == DSDP.SysStatus)
                return SysStatus();
            if (dsdp == DSDP.Apply_All_Uploaded_FWs)
                return new byte[] { 1 }; // firmware can be applied
            if (dsdp.DS == DS_VerInfo)
                return VerInfo(dsdp);
            if (_settings.TryGetValue(dsdp, out stored))
                return stored;
            eWellknownObjects log;
            if (Log_x_Wko.TryGetValue(dsdp, out log))
                return LogRecords(log, body);
            return null;
        }

        byte Write(DSDP dsdp, byte[] body)
        {
            DSDP readDsdp;
            string member;
            if (Write_x_Read.TryGetValue(dsdp, out readDsdp))
            {
                _settings[readDsdp] = body ?? new byte[0];
                ushort changeEvent;
                if (Write_x_ChangeEvent.TryGetValue(dsdp, out changeEvent))
                    _changes.Add(Tuple.Create(changeEvent, dsdp, DateTime.Now + ClockOffset));
                return 0;
            }
            if (dsdp == DSDP.Activate_TariffSchedule_Stngs)
                _settings[DSDP.Read_ActiveTariffSchedule_Stngs] = _settings[DSDP.Read_PassiveTariffSchedule_Stngs];
            else if (dsdp.DS == DS_SetPassword && dsdp.DP == 4) // 010 SetPCIPswd: the password the login gives
                Password = Encoding.ASCII.GetString(body ?? new byte[0]).TrimEnd('\0');
            else if (dsdp == DSDP.SetDateTime && body != null && body.Length >= 6)
            {
                _clockOffsetBase = DateTime.Now;
                ClockOffset = new DateTime(2000 + body[0], body[1], body[2], body[3], body[4], body[5]) - _clockOffsetBase;
            }
            else if (dsdp.DS == DS_OpCtrl && dsdp.DP <= 2)
                _state["Prot.Closed"] = OnOff(dsdp.DP == 2, body);
            else if (dsdp.DS == DS_OpCtrl && dsdp.DP >= 17 && dsdp.DP <= 20)
            {
                // Grp1..Grp4; Grp1 with a value selects the group 0..3 it carries.
                var group = dsdp.DP == 17 && body != null && body.Length >= 4 ? BitConverter.ToUInt32(body, 0) : dsdp.DP - 17u;
                if (group > 3)
                    return 10; // ErrCommand
                for (uint i = 0; i < 4; i++)
                    _state["Prot.Group" + (i + 1) + "On"] = i == group ? 1u : 0u;
            }
            else if (OnCmd_x_State.TryGetValue(new DSDP(dsdp.DS, (ushort)(dsdp.DP - (dsdp.DP + 1) % 2)), out member)) // an on command or the off one after it
                _state[member] = OnOff(dsdp.DP % 2 == 1, body);
            else if (dsdp.DS == DS_Lifetime && dsdp.DP >= 1 && dsdp.DP <= 3 && body != null && body.Length >= 4)
                _state[Lifetime_x_State[dsdp.DP]] = BitConverter.ToUInt32(body, 0);
            else if (dsdp.DS == DS_Erase && (dsdp.DP == 5 || dsdp.DP == 6))
                _changes.Clear();
            else if (dsdp.DS == DS_UploadSoftware)
                Step(string.Format("upload {0} ({1} bytes)", (eCM15FwType)dsdp.DP, body != null ? body.Length : 0));
            else if (dsdp.DS == DS_ApplySoftware)
                Step(string.Format("apply {0}", dsdp == DSDP.Unapply_Software ? "unapply" : ((eCM15FwType)dsdp.DP).ToString()));
            else if (dsdp == DSDP.ResetDSP)
                Step("reset DSP");
            // Save commands and the other erases and operator controls are taken as done.
            return 0;
        }

        /// <summary>An on command sets the value it carries (the board's toggle gives 1 or 0; none: 1), an off command 0.</summary>
        static ushort OnOff(bool on, byte[] body)
        {
            return (ushort)(on && (body == null || body.Length < 2 || BitConverter.ToUInt16(body, 0) != 0) ? 1 : 0);
        }

        /// <summary>The system state (011 struct of the reported version) with what the operator commands set and the unit's clock.</summary>
        byte[] SysStatus()
        {
            var bytes = DefaultStruct(eWellknownObjects.SystemStatus);
            var type = CM15ObjVersions.GetStructInfo(eWellknownObjects.SystemStatus, _objVers[eWellknownObjects.SystemStatus]).Type;
            var now = DateTime.Now + ClockOffset;
            var state = new Dictionary<string, uint>(_state)
            {
                {"Time.Year", (uint)now.Year}, {"Time.Month", (uint)now.Month}, {"Time.Day", (uint)now.Day},
                {"Time.Hour", (uint)now.Hour}, {"Time.Minute", (uint)now.Minute}, {"Time.Second", (uint)now.Second},
            };
            foreach (var member in state)
            {
                var names = member.Key.Split('.');
                var part = type.GetField(names[0]).FieldType;
                int offset = (int)Marshal.OffsetOf(type, names[0]) + (int)Marshal.OffsetOf(part, names[1]);
                Array.Copy(BitConverter.GetBytes(member.Value), 0, bytes, offset, Marshal.SizeOf(part.GetField(names[1]).FieldType));
            }
            return bytes;
        }

        void Step(string step)
        {
            FwSteps.Add(step);
            Console.WriteLine("fw step: " + step);
        }

        byte[] Ident()
        {
            var ident = new Ident_v4
            {
                Software_version = SoftwareVersion,
                CM_serial_number = Serial,
                HW_code = new byte[28],
                SysStngs_ObjVer = Ver(eWellknownObjects.SysStngs),
                ProtStngs_ObjVer = Ver(eWellknownObjects.ProtStngs),
                CommsStngs_ObjVer = Ver(eWellknownObjects.CommsStngs),
                UDDGStngs_ObjVer = Ver(eWellknownObjects.UDDGStngs),
                EnergyMeterStngs_ObjVer = Ver(eWellknownObjects.EnergyMeterStngs),
                SystemStatus_ObjVer = Ver(eWellknownObjects.SystemStatus),
                EventLog_ObjVer = Ver(eWellknownObjects.EventLog),
                FltProf_ObjVer = Ver(eWellknownObjects.FltProf),
                MalfLog_ObjVer = Ver(eWellknownObjects.MalfLog),
                LdProf_ObjVer = Ver(eWellknownObjects.LdProf),
                ChangeLog_ObjVer = Ver(eWellknownObjects.ChangeLog),
                CommsLog_ObjVer = Ver(eWellknownObjects.CommsLog),
                Oscilloscope_ObjVer = Ver(eWellknownObjects.Oscilloscope),
                EnergyMeterLog_ObjVer = Ver(eWellknownObjects.EnergyMeterLog),
                EnergyMeterMonthlyLog_ObjVer = Ver(eWellknownObjects.EnergyMeterMonthlyLog),
                EnergyMeterEventLog_ObjVer = Ver(eWellknownObjects.EnergyMeterEventLog),
                EnergyMeterChangeLog_ObjVer = Ver(eWellknownObjects.EnergyMeterChangeLog),
            };
            return ToBytes(ident, Ident_v4.SIZE);
        }

        /// <summary>
        /// Hardware and module versions (0x0308): the host, CPM, SBM, DRVM and IOM modules at the software
        /// version (main version as a number and as text, menu text), ArcNet absent, the flash,
        /// Linux and MPM board texts.
        /// </summary>
        byte[] VerInfo(DSDP dsdp)
        {
            if (dsdp == DSDP.Flash_Info)
                return Encoding.ASCII.GetBytes("NAND 256MB\0");
            if (dsdp == DSDP.Linux_Info)
                return Encoding.ASCII.GetBytes("x4.9-rt\0");
            if (dsdp == DSDP.MPM_Info)
                return Encoding.ASCII.GetBytes("hw:A12 rev\0");
            bool absent = dsdp == DSDP.ArcNet_verInfo;
            var rec = new byte[2 + 2 * VER_TEXT_SIZE];
            BitConverter.GetBytes((ushort)(absent ? 0 : int.Parse(SoftwareVersion.Replace(".", "")))).CopyTo(rec, 0);
            Encoding.ASCII.GetBytes(absent ? "Not detected" : SoftwareVersion).CopyTo(rec, 2);
            if (!absent)
                Encoding.ASCII.GetBytes(SoftwareVersion).CopyTo(rec, 2 + VER_TEXT_SIZE);
            return rec;
        }

        uint Ver(eWellknownObjects wko)
        {
            return (uint)_objVers[wko];
        }

        /// <summary>
        /// A few records of the log, each starting with its id (generation 1, records 1..3, one
        /// minute apart up to the unit's start; the change log then has one record per settings
        /// write, its event and address after the id and time); only those after the asked id
        /// (Gn, Ni) are given.
        /// </summary>
        byte[] LogRecords(eWellknownObjects log, byte[] body)
        {
            int size = log == eWellknownObjects.Oscilloscope
                ? OBDETO.CM15.Structs.Logs.Osc.OscRec.SIZE
                : CM15ObjVersions.GetLogRecSize(log, _objVers[log]);
            uint afterGn = 0, afterNi = 0;
            if (body != null && body.Length >= 8 && BitConverter.ToUInt32(body, 0) != 0xFFFFFFFF)
            {
                afterGn = BitConverter.ToUInt32(body, 0);
                afterNi = BitConverter.ToUInt32(body, 4);
            }

            var records = new List<byte>();
            int count = LOG_RECORDS + (log == eWellknownObjects.ChangeLog ? _changes.Count : 0);
            for (uint ni = 1; ni <= count; ni++)
            {
                if (afterGn == 1 && ni <= afterNi || afterGn > 1)
                    continue;
                var rec = new byte[size];
                BitConverter.GetBytes(1u).CopyTo(rec, 0);
                BitConverter.GetBytes(ni).CopyTo(rec, 4);
                var t = _started.AddMinutes((int)ni - LOG_RECORDS);
                if (ni > LOG_RECORDS)
                {
                    var change = _changes[(int)ni - LOG_RECORDS - 1];
                    t = change.Item3;
                    BitConverter.GetBytes(change.Item1).CopyTo(rec, 16);
                    BitConverter.GetBytes(change.Item2.DS).CopyTo(rec, 18);
                    BitConverter.GetBytes(change.Item2.DP).CopyTo(rec, 20);
                }
                new byte[] { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second,
                    (byte)(t.Millisecond >> 8), (byte)(t.Millisecond & 0xFF) }.CopyTo(rec, 8);
                records.AddRange(rec);
            }
            return records.ToArray();
        }

        /// <summary>The 011 struct of the reported version, initialised for the recloser type where it can be.</summary>
        byte[] DefaultStruct(eWellknownObjects wko)
        {
            var bytes = DefaultStructBody(wko);
            // A settings struct carries its object version in its first word, as the PC reads it.
            if (wko != eWellknownObjects.SystemStatus)
                BitConverter.GetBytes((ushort)_objVers[wko]).CopyTo(bytes, 0);
            return bytes;
        }

        byte[] DefaultStructBody(eWellknownObjects wko)
        {
            var info = CM15ObjVersions.GetStructInfo(wko, _objVers[wko]);
            try
            {
                var obj = Activator.CreateInstance(info.Type);
                var init = obj as IInitializable;
                if (init != null)
                    init.Init(Type);
                return ToBytes(obj, info.Size);
            }
            catch (Exception)
            {
                return new byte[info.Size];
            }
        }

        static byte[] ToBytes(object obj, int size)
        {
            var ptr = Marshal.AllocHGlobal(size);
            try
            {
                for (int i = 0; i < size; i++)
                    Marshal.WriteByte(ptr, i, 0);
                Marshal.StructureToPtr(obj, ptr, false);
                var bytes = new byte[size];
                Marshal.Copy(ptr, bytes, 0, size);
                return bytes;
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        static byte[] Pad(byte[] data, int size)
        {
            var buf = new byte[size];
            Array.Copy(data, buf, Math.Min(data.Length, size));
            return buf;
        }

        /// <summary>
        /// Login check. Protocol 2: 16 ASCII bytes, zero padded (all zero: no password). Protocol 1:
        /// a dword of BCD digits, unused nibbles 0xF (0xFFFFFFFF: no password).
        /// </summary>
        public bool CheckLogin(byte[] login, int protocol)
        {
            lock (_sync)
            {
                string given;
                if (protocol <= 1)
                {
                    if (login == null || login.Length < 4)
                        return false;
                    uint dword = BitConverter.ToUInt32(login, 0);
                    var sb = new StringBuilder();
                    for (int shift = 28; shift >= 0; shift -= 4)
                    {
                        uint nibble = (dword >> shift) & 0xF;
                        if (nibble <= 9)
                            sb.Append((char)('0' + nibble));
                    }
                    given = sb.ToString();
                }
                else
                    given = Encoding.ASCII.GetString(login ?? new byte[0]).TrimEnd('\0');
                return given == Password;
            }
        }
    }
}
