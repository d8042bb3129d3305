// Stand-in for the command handling of the RC5 comms server CommSrv\telcomms.exe (outside Windows
// program) and the answers of the controllers behind it. Every command gets an immediate answer
// (Success with the caller's RID, or Error); what the controller sends later (notifications, state,
// settings, logs, firmware update steps) is queued and handed out one item per ReadResponse.
// A connected unit also sends its system state every StateInterval seconds of its Connect command.
// Notification and parameter numbers are those of OBDETO.RC5.Enums.CNotifySrv (018).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using OBDETO.RC5.Enums;
using OBDETO.RC5.Enums.CNotifySrv;

namespace RC5CommsServer
{
    class CommServer
    {
        // eRC5ErrorCodes (020) numbers carried by the Error answers.
        const int ERR_SOCK_CMD_FAILED = 4, ERR_UNSUPPORTED_FILETYPE = 7, ERR_WRONG_INPUT_XML = 10, ERR_FW_UPDATE_FAILED = 13;
        const int FILE_FIRMWARE = 22; // file type that request notifications of a firmware update carry
        const int VT_I4 = 3, VT_BSTR = 8, VT_DATETIME = 0x2011; // a date: VT_UI1 | VT_ARRAY, as 017 RC5Val reads it

        readonly object lockObj = new object();
        readonly List<Unit> units;
        readonly Queue<string> queue = new Queue<string>();
        /// <summary>Request ids of the server's own requests (the programmer's), apart from the clients' RIDs.</summary>
        int lastSrvRID = 100000;
        /// <summary>Running sensor simulations: start time and the time of each test (s).</summary>
        readonly Dictionary<Unit, KeyValuePair<DateTime, double[]>> sims = new Dictionary<Unit, KeyValuePair<DateTime, double[]>>();

        public bool ShutdownRequested { get; private set; }

        public CommServer(List<Unit> units)
        {
            this.units = units;
        }

        public string Handle(XElement cmd)
        {
            lock (lockObj)
            {
                string name = (string)cmd.Attribute("Name");
                uint serial = (uint?)cmd.Attribute("DevSerialNo") ?? 0;
                int rid = (int?)cmd.Attribute("RID") ?? 0;
                int type = (int?)cmd.Attribute("Type") ?? 0;
                var unit = units.FirstOrDefault(o => o.Serial == serial);
                switch (name)
                {
                    case "Version": return Units.Provider;
                    case "ReadResponse": return Next();
                    case "IsConnected": return unit != null && unit.Connected ? "1" : "0";
                    case "Shutdown": ShutdownRequested = true; return "";
                    case "Connect": return Connect(serial, unit, (string)cmd.Attribute("Pswd"), (int?)cmd.Attribute("StateInterval") ?? 0);
                    case "Disconnect":
                        if (unit != null) { unit.Connected = false; unit.FwPending = null; }
                        return Success(0, serial);
                    case "SysStateFromBytes":
                    case "LogFromLegacyXml":
                        // the stand-in carries no object converters
                        return Error(ERR_UNSUPPORTED_FILETYPE);
                }

                if (unit == null || !unit.Connected)
                {
                    return Error(ERR_SOCK_CMD_FAILED, (int)sockCmdRsltTypes.sockCmdRsltNotConnectedToRC);
                }
                switch (name)
                {
                    case "RequestData":
                    case "RequestLog":
                        return Request(unit, rid, type);
                    case "WriteSettings":
                        return WriteSettings(unit, rid, type, cmd.Value);
                    case "OpCommand":
                        unit.OpCommands.Add(string.Format("{0}:{1}:{2}", type, (int)cmd.Attribute("Arg1"), (int)cmd.Attribute("Arg2")));
                        // a log reset (cmdRstLogChMsg 32 .. cmdRstLogSys 38) erases log file type 1 .. 7, cmdRstLogs all
                        if (type >= (int)COpCtrl_cmdTypes_LastVer.cmdRstLogChMsg && type <= (int)COpCtrl_cmdTypes_LastVer.cmdRstLogSys)
                            unit.Logs.Remove(type - (int)COpCtrl_cmdTypes_LastVer.cmdRstLogChMsg + (int)fileTypes_LastVer.fileLogChMsg);
                        else if (type == (int)COpCtrl_cmdTypes_LastVer.cmdRstLogs)
                            unit.Logs.Clear();
                        bool done = OpCommand(unit, (COpCtrl_cmdTypes_LastVer)type, (int)cmd.Attribute("Arg1"));
                        QueueReq(unit, rid, (int)fileTypes_LastVer.fileOpCtrl, done ? requestStateTypes.requestStateExecOk : requestStateTypes.requestStateExecError,
                            done ? (reqErrReasons?)null : reqErrReasons.rsltErrReq);
                        // the unit reports its new state
                        Queue(GetData(unit, (int)fileTypes_LastVer.fileStateSys));
                        return Success(rid, serial);
                    case "SetPassword":
                        // the link is logged in: a current password, if one is given, must be the unit's
                        if (unit.Password != "" && (string)cmd.Attribute("Cur") != "" && (string)cmd.Attribute("Cur") != unit.Password)
                        {
                            QueueReq(unit, rid, (int)fileTypes_LastVer.fileOpCtrl, requestStateTypes.requestStateExecError, reqErrReasons.rsltAuthFailed);
                        }
                        else
                        {
                            // the PCI password is the one a connect gives
                            if (type == (int)COpCtrl_cmdTypes_LastVer.cmdPCIpswd)
                                unit.Password = (string)cmd.Attribute("New") ?? "";
                            QueueReq(unit, rid, (int)fileTypes_LastVer.fileOpCtrl, requestStateTypes.requestStateExecOk);
                        }
                        return Success(rid, serial);
                    case "UpdateFirmware":
                        if (!System.IO.File.Exists((string)cmd.Attribute("Pack") ?? ""))
                        {
                            return Error(ERR_FW_UPDATE_FAILED);
                        }
                        unit.FwPending = new Queue<int>(unit.FwSteps);
                        unit.FwNewMPM = PackMPM((string)cmd.Attribute("Pack"));
                        unit.FwRID = rid;
                        // the programmer sends the pack to the controller under a request of its own
                        QueueReq(unit, ++lastSrvRID, FILE_FIRMWARE, requestStateTypes.requestStateExecStarted);
                        return Success(rid, serial);
                    case "CancelFirmwareUpdate":
                        if (unit.FwPending != null)
                        {
                            unit.FwPending = null;
                            // the cancel's reason alone, as a failure's: the readers take it as the failed state
                            Queue(Notify(unit, notifyStateChangeTypes.notifyProgrammerStateChanged, "Firmware update cancelled",
                                P(paramTypes.paramRCPrgTaskFailedReason, (int)rcPrgTaskFailedReasons.failedBreakByUser)));
                            QueueReq(unit, rid, FILE_FIRMWARE, requestStateTypes.requestStateExecOk);
                        }
                        else
                        {
                            QueueReq(unit, rid, FILE_FIRMWARE, requestStateTypes.requestStateExecError, reqErrReasons.rsltErrReq);
                        }
                        return Success(rid, serial);
                }
                return Error(ERR_SOCK_CMD_FAILED, (int)sockCmdRsltTypes.sockCmdRsltWrongCmd);
            }
        }

        /// <summary>The operator commands (018 COpCtrl_cmdTypes) that set a CStateIDC item to their first argument: on 1, off 0
        /// (the control mode's: remote 1, local 0, as 008 SetLocalOn and 001 send it), the group from 0, a lifetime counter's value.</summary>
        internal static readonly Dictionary<COpCtrl_cmdTypes_LastVer, CStateIDC_valTypes_LastVer> CmdStates = new Dictionary<COpCtrl_cmdTypes_LastVer, CStateIDC_valTypes_LastVer>
        {
            { COpCtrl_cmdTypes_LastVer.cmdLocalMode, CStateIDC_valTypes_LastVer.valRemoteOn }, { COpCtrl_cmdTypes_LastVer.cmdProt, CStateIDC_valTypes_LastVer.valProtOn },
            { COpCtrl_cmdTypes_LastVer.cmdEF, CStateIDC_valTypes_LastVer.valEFon }, { COpCtrl_cmdTypes_LastVer.cmdSEF, CStateIDC_valTypes_LastVer.valSEFon },
            { COpCtrl_cmdTypes_LastVer.cmdLL, CStateIDC_valTypes_LastVer.valLLon }, { COpCtrl_cmdTypes_LastVer.cmdCLP, CStateIDC_valTypes_LastVer.valCLPon },
            { COpCtrl_cmdTypes_LastVer.cmdAR, CStateIDC_valTypes_LastVer.valARon }, { COpCtrl_cmdTypes_LastVer.cmdABR, CStateIDC_valTypes_LastVer.valABRon },
            { COpCtrl_cmdTypes_LastVer.cmdGrpN, CStateIDC_valTypes_LastVer.valActiveGrpN }, { COpCtrl_cmdTypes_LastVer.cmdCCV, CStateIDC_valTypes_LastVer.valCCVon },
            { COpCtrl_cmdTypes_LastVer.cmdLifetimeTotalCO, CStateIDC_valTypes_LastVer.valTotalCO }, { COpCtrl_cmdTypes_LastVer.cmdLifetimeContactWear, CStateIDC_valTypes_LastVer.valContactWear },
            { COpCtrl_cmdTypes_LastVer.cmdUV, CStateIDC_valTypes_LastVer.valUVon }, { COpCtrl_cmdTypes_LastVer.cmdOV, CStateIDC_valTypes_LastVer.valOVon },
            { COpCtrl_cmdTypes_LastVer.cmdUF, CStateIDC_valTypes_LastVer.valUFon }, { COpCtrl_cmdTypes_LastVer.cmdOF, CStateIDC_valTypes_LastVer.valOFon },
            { COpCtrl_cmdTypes_LastVer.cmdVU, CStateIDC_valTypes_LastVer.valVUon }, { COpCtrl_cmdTypes_LastVer.cmdCU, CStateIDC_valTypes_LastVer.valCUon },
            { COpCtrl_cmdTypes_LastVer.cmdBF, CStateIDC_valTypes_LastVer.valBFon }, { COpCtrl_cmdTypes_LastVer.cmdLS, CStateIDC_valTypes_LastVer.valLSon },
            { COpCtrl_cmdTypes_LastVer.cmdNVS, CStateIDC_valTypes_LastVer.valNVSon }, { COpCtrl_cmdTypes_LastVer.cmdNAP, CStateIDC_valTypes_LastVer.valNAPon },
        };

        /// <summary>The trip and reclosure counters cmdRstProtCts resets; the fault flags cmdResetFltFlags resets.</summary>
        internal static readonly CStateIDC_valTypes_LastVer[] ProtCounters = Enumerable.Range((int)CStateIDC_valTypes_LastVer.valTripsBF, 14).Cast<CStateIDC_valTypes_LastVer>().ToArray(),
            FaultFlags = { CStateIDC_valTypes_LastVer.valOCFlagOn, CStateIDC_valTypes_LastVer.valEFFlagOn, CStateIDC_valTypes_LastVer.valSEFFlagOn };

        /// <summary>Acts on an operator command as the unit does; false for a group out of 0..3 and a counter below 0.</summary>
        static bool OpCommand(Unit unit, COpCtrl_cmdTypes_LastVer cmd, int arg)
        {
            CStateIDC_valTypes_LastVer st;
            if (cmd == COpCtrl_cmdTypes_LastVer.cmdClose)
                unit.Closed = arg != 0 ? 1 : 0;
            else if (cmd == COpCtrl_cmdTypes_LastVer.cmdSysTime)
                unit.ClockOffset = TimeSpan.Zero; // the server's clock
            else if (cmd == COpCtrl_cmdTypes_LastVer.cmdRstProtCts || cmd == COpCtrl_cmdTypes_LastVer.cmdResetFltFlags)
                foreach (var c in cmd == COpCtrl_cmdTypes_LastVer.cmdRstProtCts ? ProtCounters : FaultFlags) unit.Idc[(int)c] = 0;
            else if (cmd == COpCtrl_cmdTypes_LastVer.cmdGrpN)
            {
                if (arg < 0 || arg > 3) return false;
                unit.Idc[(int)CStateIDC_valTypes_LastVer.valActiveGrpN] = arg + 1;
            }
            else if (CmdStates.TryGetValue(cmd, out st))
            {
                if (arg < 0) return false;
                unit.Idc[(int)st] = st == CStateIDC_valTypes_LastVer.valTotalCO || st == CStateIDC_valTypes_LastVer.valContactWear ? arg : arg != 0 ? 1 : 0;
            }
            return true;
        }

        string Connect(uint serial, Unit unit, string pswd, int stateInterval)
        {
            if (serial == uint.MaxValue)
            {
                // search: the programmer reports the serials it found and drops the link
                var ps = new List<XElement>();
                if (units.Count > 0)
                {
                    ps.Add(P(paramTypes.paramConnFailedReason, (int)failedReasonTypes.failedReasonTypeNone));
                    ps.Add(P(paramTypes.paramSlaveAdr, units[0].Serial));
                    for (int i = 0; i < units.Count && i < 16; i++)
                    {
                        ps.Add(P(paramTypes.paramFoundSerNum1 + i, units[i].Serial));
                    }
                }
                else
                {
                    ps.Add(P(paramTypes.paramConnFailedReason, (int)failedReasonTypes.failedReasonTypeCommChannelNotFound));
                }
                Queue(Notify(null, notifyStateChangeTypes.notifyStateChangedConnectionFailed, "Search complete", ps.ToArray()));
                return Success(0, 0);
            }
            if (unit == null)
            {
                Queue(Notify(null, notifyStateChangeTypes.notifyStateChangedConnectionFailed, "Serial number mismatch",
                    P(paramTypes.paramConnFailedReason, (int)failedReasonTypes.failedReasonTypeSerialNumMissMatch)));
                return Success(0, serial);
            }
            if (unit.Password != "" && pswd != unit.Password)
            {
                Queue(Notify(unit, notifyStateChangeTypes.notifyStateChangedConnectionFailed, "Authentication failed",
                    P(paramTypes.paramConnFailedReason, (int)failedReasonTypes.failedReasonAuthFailed)));
                return Success(0, serial);
            }
            unit.Connected = true;
            unit.StateInterval = stateInterval;
            unit.NextState = DateTime.Now;
            Queue(Notify(unit, notifyStateChangeTypes.notifyStateChangedConnectedRC, "Connected",
                P(paramTypes.paramRecloserType, unit.RCType),
                PS(paramTypes.paramMPMVersion, unit.MPM),
                P(paramTypes.paramRecloserTypePswdMode, unit.PswdMode),
                P(paramTypes.paramSockClientEvents, (int)eventsSockClient.eventConnect)));
            return Success(0, serial);
        }

        string Request(Unit unit, int rid, int type)
        {
            string data = GetData(unit, type);
            if (data == null)
            {
                QueueReq(unit, rid, type, requestStateTypes.requestStateExecError, reqErrReasons.rsltErrReq);
                return Success(rid, unit.Serial);
            }
            QueueReq(unit, rid, type, requestStateTypes.requestStateExecStarted);
            Queue(data);
            QueueReq(unit, rid, type, requestStateTypes.requestStateExecOk);
            if (unit.Logs.ContainsKey(type))
            {
                unit.ReadLogs.Add(type);
            }
            return Success(rid, unit.Serial);
        }

        string WriteSettings(Unit unit, int rid, int type, string xml)
        {
            XElement e;
            try
            {
                e = XElement.Parse(xml);
            }
            catch (XmlException)
            {
                return Error(ERR_WRONG_INPUT_XML);
            }
            unit.Data[type] = e.ToString();
            if (type == (int)fileTypes_LastVer.fileStngsSensorSim)
            {
                StartSim(unit, e);
            }
            QueueReq(unit, rid, type, requestStateTypes.requestStateExecStarted);
            QueueReq(unit, rid, type, requestStateTypes.requestStateExecOk);
            return Success(rid, unit.Serial);
        }

        /// <summary>The data file of a type with ObjType and DevSerialNo set; null for a type the unit does not answer.</summary>
        string GetData(Unit unit, int type)
        {
            string xml;
            if (!unit.Data.TryGetValue(type, out xml) && !unit.Logs.TryGetValue(type, out xml))
            {
                string root = DefaultRoot(type);
                if (root == null)
                {
                    return null;
                }
                xml = type == (int)fileTypes_LastVer.fileStateSys ? DefaultSysState(unit) : new XElement(root).ToString();
            }
            var e = XElement.Parse(xml);
            if (type == (int)fileTypes_LastVer.fileStateSys && unit.Data.ContainsKey(type))
            {
                // a state given in RC5Units.xml carries the module versions the unit reports too
                var vals = e.Element("Values") ?? new XElement("Values");
                if (vals.Parent == null) e.Add(vals);
                vals.Add(XElement.Parse(DefaultSysState(unit)).Element("Values").Elements());
            }
            if (type == (int)fileTypes_LastVer.fileStateSys)
            {
                AddSimState(unit, e);
                AddLogState(unit, e);
            }
            e.SetAttributeValue("ObjType", type);
            e.SetAttributeValue("DevSerialNo", (int)unit.Serial);
            e.SetAttributeValue("FwVerMPM", unit.MPM);
            e.SetAttributeValue("Time", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.RoundtripKind));
            e.SetAttributeValue("Provider", Units.Provider);
            e.SetAttributeValue("DAL", "telcomms");
            return e.ToString(SaveOptions.DisableFormatting);
        }

        static string DefaultRoot(int type)
        {
            switch ((fileTypes_LastVer)type)
            {
                case fileTypes_LastVer.fileLogChMsg: return "ChangeLog";
                case fileTypes_LastVer.fileLogComms: return "CommsLog";
                case fileTypes_LastVer.fileLogEvent: return "EventLog";
                case fileTypes_LastVer.fileLogLdProf: return "LoadProfile";
                case fileTypes_LastVer.fileLogFltProf: return "FaultProfile";
                case fileTypes_LastVer.fileLogMalf: return "MalfunctionLog";
                case fileTypes_LastVer.fileLogSys: return "SysLog";
                case fileTypes_LastVer.fileLogSysCts: return "SysCounters";
                case fileTypes_LastVer.fileOsc: return "OscLog";
                case fileTypes_LastVer.fileStateSys: return "SysState";
                case fileTypes_LastVer.fileCmbStngsSys:
                case fileTypes_LastVer.fileCmbStngsGrps:
                case fileTypes_LastVer.fileCmbStngsComms: return "CombinedSettings";
                case fileTypes_LastVer.fileStngsUDDG: return "UDDGSettings";
                case fileTypes_LastVer.fileStngsSensorSim: return "SensorSimSettings";
                case fileTypes_LastVer.fileStngsLibTCC: return "TCCLibSettings";
                default: return null;
            }
        }

        /// <summary>System state with the module versions (hardware info) in state section 13, what the operator commands set
        /// in section 12 (IDC), the switch in section 4 (DRVE), the clock in section 3 (Mon) and the auxiliary voltages in section 6 (PSE).</summary>
        static string DefaultSysState(Unit unit)
        {
            var vals = new XElement("Values", unit.Idc.Select(o => Val(12, o.Key, VT_I4, o.Value.ToString())),
                Val(4, (int)CStateDRVE_valTypes_v2_84_1.valClosed, VT_I4, unit.Closed.ToString()),
                Val(3, (int)CStateMon_valTypes_LastVer.valSysTime, VT_DATETIME, (DateTime.Now + unit.ClockOffset).ToString("s")),
                Val(6, (int)CStatePSE_valTypes_LastVer.valFstAuxVolt, VT_I4, unit.FstAuxVolt.ToString()), Val(6, (int)CStatePSE_valTypes_LastVer.valSecAuxVolt, VT_I4, unit.SecAuxVolt.ToString()));
            AddVer(vals, unit.MPM, "Mpm", CStateIdent_valTypes_LastVer.valMPM_ver, CStateIdent_valTypes_LastVer.valMPM_major, CStateIdent_valTypes_LastVer.valMPM_minor);
            AddVer(vals, unit.PSM, "Psm", CStateIdent_valTypes_LastVer.valPSM_ver, CStateIdent_valTypes_LastVer.valPSM_major, CStateIdent_valTypes_LastVer.valPSM_minor);
            AddVer(vals, unit.DRVM, "Drvm", CStateIdent_valTypes_LastVer.valDRVM_ver, CStateIdent_valTypes_LastVer.valDRVM_major, CStateIdent_valTypes_LastVer.valDRVM_minor);
            return new XElement("SysState", vals).ToString();
        }

        /// <summary>Adds the version string, major and minor of one module; the item numbers are
        /// taken by the names OBDETO.RC5 reads (MpmVerStr, MpmMainVer, MpmAssyVer) where 018 has them.</summary>
        static void AddVer(XElement vals, string ver, string module, CStateIdent_valTypes_LastVer str, CStateIdent_valTypes_LastVer major, CStateIdent_valTypes_LastVer minor)
        {
            var v = new Version(ver);
            vals.Add(Val(13, Item(module + "VerStr", str), VT_BSTR, ver));
            vals.Add(Val(13, Item(module + "MainVer", major), VT_I4, v.Major.ToString()));
            vals.Add(Val(13, Item(module + "AssyVer", minor), VT_I4, v.Minor.ToString()));
        }

        /// <summary>Sensor simulator settings with Mode Active="true" start the tests one after the
        /// other (each for its Time in hundredths of a second, an untimed test for 1 s); any other
        /// settings stop the simulation.</summary>
        void StartSim(Unit unit, XElement e)
        {
            sims.Remove(unit);
            var mode = e.Element("Mode");
            if (mode != null && (string)mode.Attribute("Active") == "true")
            {
                var times = e.Elements("Tests").Elements("Test").Select(o => Math.Max((double?)o.Attribute("Time") ?? 0, 100) / 100).ToArray();
                sims[unit] = new KeyValuePair<DateTime, double[]>(DateTime.Now, times);
            }
        }

        /// <summary>Simulator state (state section 3, stateMon): valSim (12) active, 58 the running test
        /// number (1 up; the last one once the simulation has ended).</summary>
        void AddSimState(Unit unit, XElement e)
        {
            int active = 0, testN = 0;
            KeyValuePair<DateTime, double[]> sim;
            if (sims.TryGetValue(unit, out sim))
            {
                double t = (DateTime.Now - sim.Key).TotalSeconds, end = 0;
                testN = sim.Value.Length;
                for (int i = 0; i < sim.Value.Length; i++)
                {
                    end += sim.Value[i];
                    if (t < end) { active = 1; testN = i + 1; break; }
                }
            }
            var vals = e.Element("Values") ?? new XElement("Values");
            if (vals.Parent == null) e.Add(vals);
            vals.Add(Val(3, 12, VT_I4, active.ToString()), Val(3, 58, VT_I4, testN.ToString()));
        }

        /// <summary>Records a log holds before it wraps (its filling is 100 %).</summary>
        const int LogCapacity = 100;

        /// <summary>Filling (%) and unread flag of the event log, the load profile and the fault profile in state
        /// section 12 (IDC), from the records the unit holds and whether the client has read them since.</summary>
        static void AddLogState(Unit unit, XElement e)
        {
            var vals = e.Element("Values") ?? new XElement("Values");
            if (vals.Parent == null) e.Add(vals);
            foreach (var log in new[]
            {
                new { Type = fileTypes_LastVer.fileLogEvent, Filling = CStateIDC_valTypes_LastVer.valFillingLogEvent, Unread = CStateIDC_valTypes_LastVer.valUnreadRecsLogEvent },
                new { Type = fileTypes_LastVer.fileLogLdProf, Filling = CStateIDC_valTypes_LastVer.valFillingLogLdProf, Unread = CStateIDC_valTypes_LastVer.valUnreadRecsLogLdProf },
                new { Type = fileTypes_LastVer.fileLogFltProf, Filling = CStateIDC_valTypes_LastVer.valFillingLogFltProf, Unread = CStateIDC_valTypes_LastVer.valUnreadRecsLogFltProf },
            })
            {
                string xml;
                int count = unit.Logs.TryGetValue((int)log.Type, out xml) ? XElement.Parse(xml).Descendants("r").Count() : 0;
                bool unread = count > 0 && !unit.ReadLogs.Contains((int)log.Type);
                vals.Add(Val(12, (int)log.Filling, VT_I4, Math.Min(100, count * 100 / LogCapacity).ToString()),
                    Val(12, (int)log.Unread, VT_I4, unread ? "1" : "0"));
            }
        }

        static int Item(string name, CStateIdent_valTypes_LastVer fallback)
        {
            CStateIdent_valTypes_LastVer r;
            return Enum.TryParse(name, out r) ? (int)r : (int)fallback;
        }

        /// <summary>MPM version in the header of an RC5 firmware pack: after the "TEL" ident and header
        /// version, the MPM entry's size and offset, then its version bytes (major.minor.0) and the
        /// version string the pack may carry in the entry's reserved bytes ("x.major.minor.button.build",
        /// hex fields), which the flashed unit then reports as major.minor.button.build.</summary>
        static string PackMPM(string path)
        {
            var b = new byte[15 + 256];
            using (var f = System.IO.File.OpenRead(path))
            {
                if (f.Read(b, 0, 15) < 15 || b[0] != 'T' || b[1] != 'E' || b[2] != 'L')
                {
                    return null;
                }
                f.Read(b, 15, 256);
            }
            int len = Array.IndexOf(b, (byte)0, 15) - 15;
            string[] vs = System.Text.Encoding.ASCII.GetString(b, 15, len < 0 ? 256 : len).Trim().Split('.');
            if (vs.Length >= 5)
            {
                return string.Join(".", vs.Skip(1).Take(4).Select(o => Convert.ToInt32(o, 16).ToString()));
            }
            return string.Format("{0}.{1}.0", b[13], b[14]);
        }

        #region Queue

        string Next()
        {
            if (queue.Count > 0)
            {
                return queue.Dequeue();
            }
            // the next step of a running firmware update
            var unit = units.FirstOrDefault(o => o.FwPending != null);
            if (unit == null)
            {
                // a connected unit sends its system state every StateInterval seconds
                var due = units.FirstOrDefault(o => o.Connected && o.StateInterval > 0 && DateTime.Now >= o.NextState);
                if (due == null)
                {
                    return "";
                }
                due.NextState = DateTime.Now.AddSeconds(due.StateInterval);
                return GetData(due, (int)fileTypes_LastVer.fileStateSys);
            }
            if (unit.FwPending.Count == 0)
            {
                // done: the controller restarts with the new firmware and drops the link
                unit.FwPending = null;
                unit.MPM = unit.FwNewMPM ?? unit.MPM;
                unit.Connected = false;
                Queue(Notify(unit, notifyStateChangeTypes.notifyStateChangedConnectionFailed, "Controller restarts",
                    P(paramTypes.paramConnFailedReason, (int)failedReasonTypes.failedReasonTypeCommSessionClosed)));
                return Notify(unit, notifyStateChangeTypes.notifyProgrammerStateChanged, "Firmware update complete",
                    P(paramTypes.paramClientReqID, unit.FwRID),
                    P(paramTypes.paramRCPrgTaskState, (int)rcprgTaskStates.rcprgStateTaskCompleted),
                    P(paramTypes.paramRCPrgCurrOperationState, 100));
            }
            int pct = unit.FwPending.Dequeue();
            if (unit.FwFailAt != null && pct >= unit.FwFailAt.Value)
            {
                unit.FwPending = null;
                // the failure reason alone, while the task runs: the readers take it as the failed state
                return Notify(unit, notifyStateChangeTypes.notifyProgrammerStateChanged, "Firmware update failed",
                    P(paramTypes.paramClientReqID, unit.FwRID),
                    P(paramTypes.paramRCPrgTaskFailedReason, unit.FwFailReason));
            }
            return Notify(unit, notifyStateChangeTypes.notifyProgrammerStateChanged, "Firmware update",
                P(paramTypes.paramClientReqID, unit.FwRID),
                P(paramTypes.paramRCPrgTaskState, (int)rcprgTaskStates.rcprgTaskStateProcessing),
                // the operation under way (writing the firmware blocks) and its state, done at 100 %
                P(paramTypes.paramRCPrgCurrentOperation, (int)rcPrgOperationTypes.rcPrgOperationWriteBlock),
                P(paramTypes.paramRCPrgTaskCurrentState, (int)(pct >= 100 ? rcprgTaskStates.rcprgStateTaskCompleted : rcprgTaskStates.rcprgTaskStateProcessing)),
                P(paramTypes.paramRCPrgCurrOperationState, pct));
        }

        void Queue(string xml)
        {
            queue.Enqueue(xml);
        }

        void QueueReq(Unit unit, int rid, int fileType, requestStateTypes state, reqErrReasons? reason = null)
        {
            var ps = new List<XElement>
            {
                P(paramTypes.paramClientReqID, rid),
                P(paramTypes.paramRequestState, (int)state),
                P(paramTypes.paramFileType, fileType),
            };
            if (reason != null)
            {
                ps.Add(P(paramTypes.paramErrReqReasons, (int)reason.Value));
            }
            Queue(Notify(unit, notifyStateChangeTypes.notifyStateChangedReq, state.ToString(), ps.ToArray()));
        }

        #endregion

        #region XML

        static string Notify(Unit unit, notifyStateChangeTypes type, string text, params XElement[] ps)
        {
            var prms = new XElement("Params");
            if (unit != null)
            {
                prms.Add(P(paramTypes.paramSlaveAdr, unit.Serial));
            }
            prms.Add(ps);
            var n = new XElement("Notify",
                new XAttribute("Time", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.RoundtripKind)),
                new XAttribute("Type", (int)type),
                new XElement("Text", text),
                prms);
            // the array itself names no unit (DevSerialNo); each notice names its unit (paramSlaveAdr)
            var arr = new XElement("NotifyArray", new XAttribute("Provider", Units.Provider), new XAttribute("DAL", "telcomms"),
                new XElement("Items", n));
            return arr.ToString(SaveOptions.DisableFormatting);
        }

        static XElement P(paramTypes p, long val)
        {
            return Val(0, (int)p, VT_I4, ((int)val).ToString());
        }

        static XElement PS(paramTypes p, string val)
        {
            return Val(0, (int)p, VT_BSTR, val);
        }

        static XElement Val(int ds, int dp, int vt, string val)
        {
            return new XElement("i", new XAttribute("Ds", ds), new XAttribute("Dp", dp), new XAttribute("VT", vt), new XAttribute("Val", val));
        }

        static string Success(int rid, uint serial)
        {
            var e = new XElement("Success", new XAttribute("RID", rid));
            if (serial != 0 && serial != uint.MaxValue)
            {
                e.SetAttributeValue("DevSerialNo", (int)serial);
            }
            return e.ToString(SaveOptions.DisableFormatting);
        }

        static string Error(int code, int sockCmdRes = 0)
        {
            var e = new XElement("Error", new XAttribute("Code", code));
            if (sockCmdRes != 0)
            {
                e.SetAttributeValue("SockCmdRes", sockCmdRes);
            }
            return e.ToString(SaveOptions.DisableFormatting);
        }

        #endregion
    }
}
