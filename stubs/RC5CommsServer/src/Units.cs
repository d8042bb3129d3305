// Stand-in for the RC5 controllers behind the comms server CommSrv\telcomms.exe (outside
// hardware): each unit has its serial, recloser type, module versions (hardware info), password,
// the data files it answers with (state, settings as last written, logs) and the steps of a
// firmware update. Read from RC5Units.xml:
//   <Units Provider="2.9.0.0">
//     <Unit Serial="6336" RCType="1" MPM="2.76.0" PSM="1.5.0" DRVM="1.3.0" Password="" PswdMode="0"
//           ProtOn="1" RemoteOn="0" FstAuxVolt="1" SecAuxVolt="0"    protection, remote control, auxiliary voltages (1 on)
//           Closed="1" Clock="2026-01-05T10:00:00">        the switch (1 closed) and the unit's clock at start (default the server's)
//       <Data Type="9"> <SysState …/> </Data>        state, settings (file type number, inline XML)
//       <Log Type="1"> <ChangeLog …/> </Log>           logs (log type number, inline XML)
//       <FwSteps FailAt="" Reason="">0 50 100</FwSteps> progress % of a firmware update, one per poll
//     </Unit>
//   </Units>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using OBDETO.RC5.Enums;

namespace RC5CommsServer
{
    class Unit
    {
        public uint Serial;
        public int RCType;
        public string MPM = "2.76.0", PSM = "1.5.0", DRVM = "1.3.0";
        public string Password = "";
        public int PswdMode;
        /// <summary>The auxiliary voltages (state section 6, CStatePSE valFstAuxVolt, valSecAuxVolt) the unit reports in its system state.</summary>
        public int FstAuxVolt, SecAuxVolt;
        /// <summary>What the operator commands set, as the unit reports it: state section 12 by CStateIDC item (protection,
        /// remote control, active group from 1, each protection element, counters, fault flags), the switch (section 4,
        /// CStateDRVE valClosed) and the clock (section 3, CStateMon valSysTime: the server's time plus ClockOffset).</summary>
        public Dictionary<int, int> Idc = new Dictionary<int, int>();
        public int Closed;
        public TimeSpan ClockOffset;
        /// <summary>File type (fileTypes numbers) to data XML: state, settings as last written.</summary>
        public Dictionary<int, string> Data = new Dictionary<int, string>();
        /// <summary>Log type (1..8, same numbers as the log file types) to log XML.</summary>
        public Dictionary<int, string> Logs = new Dictionary<int, string>();
        /// <summary>Log types whose records the client has read since the unit started.</summary>
        public HashSet<int> ReadLogs = new HashSet<int>();
        public List<int> FwSteps = new List<int> { 0, 25, 50, 75, 100 };
        public int? FwFailAt;
        public int FwFailReason;

        public bool Connected;
        /// <summary>Seconds between the system states the unit sends while connected (the Connect
        /// command's StateInterval; 0: none); when the next one is due.</summary>
        public int StateInterval;
        public DateTime NextState;
        /// <summary>Steps of the running firmware update not yet reported; null when none runs.</summary>
        public Queue<int> FwPending;
        public int FwRID;
        /// <summary>MPM version of the pack being flashed; the unit reports it once the update completes.</summary>
        public string FwNewMPM;
        public List<string> OpCommands = new List<string>();
    }

    static class Units
    {
        public static string Provider = "2.9.0.0";

        public static List<Unit> Load(string path)
        {
            var res = new List<Unit>();
            if (!File.Exists(path))
            {
                return res;
            }
            var root = XElement.Load(path);
            Provider = (string)root.Attribute("Provider") ?? Provider;
            foreach (var e in root.Elements("Unit"))
            {
                var u = new Unit
                {
                    Serial = (uint)e.Attribute("Serial"),
                    RCType = (int?)e.Attribute("RCType") ?? 0,
                    MPM = (string)e.Attribute("MPM") ?? "2.76.0",
                    PSM = (string)e.Attribute("PSM") ?? "1.5.0",
                    DRVM = (string)e.Attribute("DRVM") ?? "1.3.0",
                    Password = (string)e.Attribute("Password") ?? "",
                    PswdMode = (int?)e.Attribute("PswdMode") ?? 0,
                    Closed = (int?)e.Attribute("Closed") ?? 1,
                    FstAuxVolt = (int?)e.Attribute("FstAuxVolt") ?? 1,
                    SecAuxVolt = (int?)e.Attribute("SecAuxVolt") ?? 0,
                };
                // every protection element on, group 1 active, counters and fault flags 0
                foreach (var st in CommServer.CmdStates.Values)
                {
                    u.Idc[(int)st] = 1;
                }
                foreach (var st in CommServer.ProtCounters.Concat(CommServer.FaultFlags).Concat(new[] { CStateIDC_valTypes_LastVer.valTotalCO, CStateIDC_valTypes_LastVer.valContactWear }))
                {
                    u.Idc[(int)st] = 0;
                }
                u.Idc[(int)CStateIDC_valTypes_LastVer.valProtOn] = (int?)e.Attribute("ProtOn") ?? 1;
                u.Idc[(int)CStateIDC_valTypes_LastVer.valRemoteOn] = (int?)e.Attribute("RemoteOn") ?? 0;
                u.ClockOffset = e.Attribute("Clock") != null ? (DateTime)e.Attribute("Clock") - DateTime.Now : TimeSpan.Zero;
                foreach (var d in e.Elements("Data").Where(o => o.Elements().Any()))
                {
                    u.Data[(int)d.Attribute("Type")] = d.Elements().First().ToString();
                }
                foreach (var d in e.Elements("Log").Where(o => o.Elements().Any()))
                {
                    u.Logs[(int)d.Attribute("Type")] = d.Elements().First().ToString();
                }
                var fw = e.Element("FwSteps");
                if (fw != null)
                {
                    u.FwSteps = fw.Value.Split(new[] { ' ', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
                    u.FwFailAt = (int?)fw.Attribute("FailAt");
                    u.FwFailReason = (int?)fw.Attribute("Reason") ?? 0;
                }
                res.Add(u);
            }
            return res;
        }
    }
}
