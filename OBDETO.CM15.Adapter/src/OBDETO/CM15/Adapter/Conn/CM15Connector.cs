using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using OBDETO.CM15.Adapter.Conn.Args;
using OBDETO.CM15.Adapter.Conn.Result;
using OBDETO.CM15.Adapter.Protocol;
using OBDETO.CM15.Structs;

namespace OBDETO.CM15.Adapter.Conn
{
    /// <summary>
    /// Facade of the CM15 live link. Connect gives the address, SendConnectTask names the device
    /// and starts the TLS session; the Send…Task calls queue requests and return them at once.
    /// Answers, state changes and progress are collected by polling GetResults.
    /// </summary>
    public sealed class CM15Connector : IDisposable
    {
        #region Consts

        /// <summary>
        /// Composite requests get ids above the 16-bit range of the link's request ids.
        /// </summary>
        private const int FIRST_COMPOSITE_ID = 0x10000;

        /// <summary>
        /// A connect, disconnect or password text on the wire: 16 ASCII bytes, zero padded.
        /// </summary>
        private const int PASSWORD_SIZE = 16;

        /// <summary>
        /// Data sets of the firmware upload and apply commands; the data point is the firmware type.
        /// </summary>
        private const UInt16 DS_UploadSoftware = 0x0306;
        private const UInt16 DS_ApplySoftware = 0x0307;

        /// <summary>
        /// Settings part -> address it is written to.
        /// </summary>
        private static readonly Dictionary<eCM15Stngs, DSDP> Stngs_x_WriteDSDP = new Dictionary<eCM15Stngs, DSDP>
        {
            {eCM15Stngs.SystemSettings, DSDP.Write_Sys_Stngs},
            {eCM15Stngs.ProtectionSettings, DSDP.Write_Prot_Stngs},
            {eCM15Stngs.CommsSettings_General, DSDP.Write_Comms_Stngs},
            {eCM15Stngs.Points_Modbus, DSDP.Modbus_Points},
            {eCM15Stngs.Points_DNP3, DSDP.DNP3_Points},
            {eCM15Stngs.Points_IEC, DSDP.IEC_Points},
            {eCM15Stngs.EnergyMeterSettings, DSDP.Write_Meter_Stngs},
            {eCM15Stngs.PassiveTariffSchedule, DSDP.Write_PassiveTariffSchedule_Stngs},
            {eCM15Stngs.UDDGSettings, DSDP.Write_UDDG_Stngs},
        };

        /// <summary>
        /// Write command -> parts it may carry and the commands that store them afterwards.
        /// </summary>
        private static readonly Dictionary<eCmd, eCM15Stngs[]> WriteCmd_x_Stngs = new Dictionary<eCmd, eCM15Stngs[]>
        {
            {eCmd.WriteSysStngs, new[] {eCM15Stngs.SystemSettings}},
            {eCmd.WriteProtStngs, new[] {eCM15Stngs.ProtectionSettings}},
            {eCmd.WriteCommsStngs, new[] {eCM15Stngs.CommsSettings_General, eCM15Stngs.Points_Modbus, eCM15Stngs.Points_DNP3, eCM15Stngs.Points_IEC}},
            {eCmd.WriteMeterStngs, new[] {eCM15Stngs.EnergyMeterSettings, eCM15Stngs.PassiveTariffSchedule}},
            {eCmd.WriteUddgStngs, new[] {eCM15Stngs.UDDGSettings}},
        };

        #endregion

        #region Fields

        private readonly object _sync = new object();
        private readonly List<Connection> _connections = new List<Connection>();
        private readonly List<CM15ResultBase> _results = new List<CM15ResultBase>();

        private LocalSession _session;
        private bool _sessionCloseReported;

        private string _host;
        private UInt16 _port;
        private string _password;
        private TimeSpan _timeout = TimeSpan.MinValue;

        private uint _lastConnectionId;
        private int _lastCompositeId = FIRST_COMPOSITE_ID;
        private DateTime _lastPercentCheckTime = DateTime.MinValue;

        #endregion

        #region Construction

        /// <param name="logDir">Folder of the debug log (DEBUG builds); null for none.</param>
        public CM15Connector(string logDir)
        {
            if (!string.IsNullOrEmpty(logDir))
                Dbg.LogDir = logDir;
        }

        public void Dispose()
        {
            LocalSession session;
            lock (_sync)
            {
                session = _session;
                _session = null;
                _connections.Clear();
                _results.Clear();
            }
            if (session != null)
                session.Close();
        }

        #endregion

        #region Members used by the session

        internal object SyncConnections
        {
            get { return _sync; }
        }

        internal List<Connection> Connections
        {
            get { return _connections; }
        }

        internal bool HasConnections
        {
            get { return _connections.Count > 0; }
        }

        internal bool SectionConnectionExists()
        {
            lock (_sync)
                return _connections.Any(o => o.IsSection);
        }

        internal Connection GetConnectionByDeviceId(string deviceId)
        {
            lock (_sync)
                return _connections.FindByDeviceId(deviceId);
        }

        /// <summary>
        /// The master first, then the slaves of the section.
        /// </summary>
        internal List<Connection> GetSectionConnections(Connection master)
        {
            lock (_sync)
            {
                var list = new List<Connection> { master };
                list.AddRange(_connections.Where(o => o != master && o.IsSection_Slave));
                return list;
            }
        }

        /// <summary>
        /// Called from the session thread as fragments of a request go out or come in.
        /// </summary>
        internal void SetRequestPercentComplete(uint connectionId, int requestId, int fragmentCount, int fragmentNo)
        {
            lock (_sync)
            {
                var conn = FindConnection(connectionId);
                var req = conn != null ? conn.FindRequest(requestId) : null;
                if (req == null)
                    return;

                int percent = fragmentCount > 0 ? Math.Min(100, fragmentNo * 100 / fragmentCount) : 100;
                req.SetPercentComplete(percent);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Sets the address and password of the controller. The session starts with the first
        /// SendConnectTask. TimeSpan.MinValue waits for the TCP connect without limit.
        /// </summary>
        public void Connect(string host, UInt16 port, string password, TimeSpan timeout)
        {
            lock (_sync)
            {
                if (_session != null && (_host != host || _port != port || _password != password))
                {
                    _session.Close();
                    _session = null;
                }
                _host = host;
                _port = port;
                _password = password;
                _timeout = timeout;
            }
        }

        /// <summary>
        /// True from the start of the session until it has closed.
        /// </summary>
        public bool IsConnected()
        {
            lock (_sync)
                return _session != null && !_session.IsClosed;
        }

        public CM15Request SendConnectTask(string deviceId, eCM15RecloserType recloserType, string recloserId, string feederId)
        {
            var args = new ConnectArgs(deviceId, recloserType, recloserId, feederId);
            lock (_sync)
            {
                if (_host == null)
                    return CM15Request.NewError(eCmd.Connect, null, eCM15RequestError.IncorrectCommandParams);

                var conn = deviceId.IsNotEmpty() ? _connections.FindByDeviceId(deviceId) : null;
                if (conn == null)
                {
                    conn = new Connection(++_lastConnectionId, args.DeviceId, args.RecloserType, args.RecloserId, args.FeederId);
                    _connections.Add(conn);
                }
                conn.SetState(eConnectionState.Connecting);

                if (_session == null || _session.IsClosed)
                {
                    _sessionCloseReported = false;
                    _session = new LocalSession(this, _host, _port, _password, _timeout);
                }

                return new CM15Request(0, eCmd.Connect, conn.Id);
            }
        }

        /// <summary>
        /// Closes the session of the device; GetResults then reports SessionClosed for it.
        /// </summary>
        public CM15Request SendDisconnectTask(string deviceId)
        {
            LocalSession session = null;
            Connection conn;
            lock (_sync)
            {
                conn = _connections.FindByDeviceId(deviceId) ?? (_connections.Count == 1 ? _connections[0] : null);
                if (conn == null)
                    return CM15Request.NewError(eCmd.Disconnect, null, eCM15RequestError.ConnectionNotFound);

                _connections.Remove(conn);
                conn.SetState(eConnectionState.Unknown);
                conn.DuplicateChecker.Clear();
                _results.Add(new CM15ResultOfConnectionState(conn, eCM15ConnectionState.SessionClosed));

                if (_connections.Count == 0)
                {
                    session = _session;
                    _session = null;
                }
            }
            if (session != null)
                session.Close();

            return new CM15Request(0, eCmd.Disconnect, conn.Id);
        }

        public CM15Request SendReadSysStatusTask(string deviceId)
        {
            return SendRead(deviceId, eCmd.ReadSysStatus, DSDP.SysStatus);
        }

        /// <summary>
        /// Reads one settings area (wko as in ConnHelper.GetReadCmd). Comms and meter settings are
        /// read as several parts in one composite request.
        /// </summary>
        public CM15Request SendReadStngsTask(string deviceId, eWellknownObjects wko)
        {
            var cmd = ConnHelper.GetReadCmd(wko);
            if (!cmd.IsReadStngs())
                return CM15Request.NewError(cmd, null, eCM15RequestError.UnsupportedCommand);

            Dictionary<DoDSDP, byte[]> parts = null;
            if (cmd == eCmd.ReadCommsStngs)
                parts = ReadParts(DSDP.Read_Comms_Stngs, DSDP.Modbus_Points, DSDP.DNP3_Points, DSDP.IEC_Points);
            else if (cmd == eCmd.ReadMeterStngs)
                parts = ReadParts(DSDP.Read_Meter_Stngs, DSDP.Read_PassiveTariffSchedule_Stngs, DSDP.Read_ActiveTariffSchedule_Stngs);

            if (parts != null)
                return SendComposite(deviceId, cmd, parts, true);

            var dsdp = ConnHelper.GetDsDp(cmd);
            if (dsdp == DSDP.EMPTY)
                return CM15Request.NewError(cmd, null, eCM15RequestError.UnsupportedCommand);
            return SendRead(deviceId, cmd, dsdp);
        }

        /// <summary>
        /// Writes the given parts of one settings area, then the store command(s) of the area. The
        /// parts go out as suspended requests: a part the controller refuses drops the rest up to
        /// the store command, which then reports the refusal.
        /// </summary>
        public CM15Request SendWriteStngsTask(string deviceId, eWellknownObjects wko, Dictionary<eCM15Stngs, byte[]> stngs)
        {
            var cmd = ConnHelper.GetWriteCmd(wko);
            eCM15Stngs[] allowed;
            if (!WriteCmd_x_Stngs.TryGetValue(cmd, out allowed))
                return CM15Request.NewError(cmd, null, eCM15RequestError.UnsupportedCommand);

            var conn = FindConnection(deviceId);
            var args = new WriteStngsArgs(cmd, conn != null ? conn.Id : 0, stngs);

            var parts = new Dictionary<DoDSDP, byte[]>();
            foreach (var part in allowed)
            {
                var data = args.GetData(part);
                if (data != null)
                    parts.Add(new DoDSDP(eDo.Write, Stngs_x_WriteDSDP[part]), data);
            }
            if (parts.Count == 0)
                return CM15Request.NewError(cmd, args.ConnectionId, eCM15RequestError.NoStngsToWrite);

            foreach (var save in GetSaveDSDPs(cmd, args))
                parts.Add(new DoDSDP(eDo.Write, save), null);

            return SendComposite(deviceId, cmd, parts, false);
        }

        /// <summary>
        /// Reads a log from the record (startGn, startNi) on, or from its start when startGn is 0.
        /// The time is not sent: CM15 logs are read by record id.
        /// </summary>
        public CM15Request SendReadLogTask(string deviceId, eWellknownObjects wko, uint startGn, uint startNi, DateTime? time)
        {
            var cmd = ConnHelper.GetReadCmd(wko);
            if (!cmd.IsReadLog())
                return CM15Request.NewError(cmd, null, eCM15RequestError.UnsupportedCommand);

            byte[] data = null;
            if (startGn > 0)
            {
                data = new byte[8];
                Array.Copy(BitConverter.GetBytes(startGn), 0, data, 0, 4);
                Array.Copy(BitConverter.GetBytes(startNi), 0, data, 4, 4);
            }
            return Send(deviceId, cmd, ConnHelper.GetDsDp(cmd), eDo.Read, data);
        }

        /// <summary>
        /// An operator control at (ds, dp). The parameter is a password (string), a lifetime
        /// counter (number) or raw bytes; ReadMeterPswd reads the meter password instead.
        /// </summary>
        public CM15Request SendOpCtrlTask(string deviceId, int ds, int dp, object param)
        {
            var dsdp = new DSDP((UInt16)ds, (UInt16)dp);
            var cmd = ConnHelper.GetCmd(dsdp);

            if (cmd == eCmd.ReadMeterPswd && param == null)
                return Send(deviceId, cmd, dsdp, eDo.Read, null);

            byte[] data;
            try
            {
                data = GetOpCtrlData(cmd, param);
            }
            catch (Exception)
            {
                return CM15Request.NewError(cmd, null, eCM15RequestError.IncorrectCommandParams);
            }
            return Send(deviceId, cmd == eCmd.Unknown ? eCmd.WriteData : cmd, dsdp, eDo.Write, data);
        }

        /// <summary>
        /// Uploads the firmware pack, one upload and one apply step per firmware type (all merged
        /// when none is named); each step is reported through GetUploadFwStep.
        /// </summary>
        public CM15Request SendUploadFwTask(string deviceId, string fwAssemblyPath, eCM15FwType[] fwToUpload,
            Dictionary<Structs.DspFwPatcher.eValType, string> connStngs)
        {
            var conn = FindConnection(deviceId);
            var args = new UploadFwArgs(fwAssemblyPath, conn != null ? conn.Id : 0,
                conn != null ? conn.RecloserType : default(eCM15RecloserType), fwToUpload, connStngs);

            if (!File.Exists(args.FwAssemblyPath))
                return CM15Request.NewError(eCmd.UploadSoft, args.ConnectionId, eCM15RequestError.IncorrectCommandParams);

            var image = File.ReadAllBytes(args.FwAssemblyPath);
            var types = args.FirmwaresToUpload.IsEmpty() ? new[] { eCM15FwType.AllMerged } : args.FirmwaresToUpload;

            var parts = new Dictionary<DoDSDP, byte[]>();
            foreach (var type in types.Distinct())
            {
                parts.Add(new DoDSDP(eDo.Write, GetUploadDSDP(type)), image);
                parts.Add(new DoDSDP(eDo.Write, GetApplyDSDP(type)), null);
            }
            return SendComposite(deviceId, eCmd.UploadSoft, parts, true);
        }

        /// <summary>
        /// Step of a firmware upload that the request to (ds, dp) performs.
        /// </summary>
        public static eCM15FwUploadStep GetUploadFwStep(int ds, int dp)
        {
            var dsdp = new DSDP((UInt16)ds, (UInt16)dp);
            if (dsdp == DSDP.ResetDSP)
                return eCM15FwUploadStep.ResetDSP;
            if (dsdp == DSDP.Unapply_Software)
                return eCM15FwUploadStep.UnapplySoftware;

            foreach (eCM15FwType type in Enum.GetValues(typeof(eCM15FwType)))
            {
                if (type == eCM15FwType.Unknown)
                    continue;
                // Upload of type N is step 2N-1, its apply step 2N (UploadMPM = 1 for DSP = 1).
                if (dsdp == GetUploadDSDP(type))
                    return (eCM15FwUploadStep)(2 * (int)type - 1);
                if (dsdp == GetApplyDSDP(type))
                    return (eCM15FwUploadStep)(2 * (int)type);
            }
            return eCM15FwUploadStep.Undefined;
        }

        /// <summary>
        /// Everything that came in since the last call: connection states, answers to requests and
        /// progress of requests under way. Null when there is nothing.
        /// </summary>
        public CM15ResultBase[] GetResults()
        {
            lock (_sync)
            {
                var session = _session;
                if (session != null)
                {
                    ChannelData response;
                    while ((response = session.GetResponse()) != null)
                        ProcessResponse(session, response);
                    session.FreeReleasedResponses();

                    if (session.IsClosed && !_sessionCloseReported)
                    {
                        _sessionCloseReported = true;
                        var state = session.CloseStatus == eCM15ConnectionState.Undefined
                            ? eCM15ConnectionState.SessionClosed : session.CloseStatus;
                        foreach (var conn in _connections)
                        {
                            conn.SetState(eConnectionState.Unknown);
                            conn.DuplicateChecker.Clear();
                            _results.Add(new CM15ResultOfConnectionState(conn, state, session.CloseError));
                        }
                    }
                }

                var checkTime = DateTime.Now;
                foreach (var conn in _connections)
                    _results.AddRange(conn.GetRequestCompletePercentages(_lastPercentCheckTime));
                _lastPercentCheckTime = checkTime;

                if (_results.Count == 0)
                    return null;

                var results = _results.ToArray();
                _results.Clear();
                return results;
            }
        }

        #endregion

        #region Sending

        private Connection FindConnection(uint connectionId)
        {
            return _connections.FirstOrDefault(o => o.Id == connectionId);
        }

        /// <summary>
        /// The connection of the device; with a single connection whose id the device has not told
        /// yet (or an empty id asked), that one.
        /// </summary>
        private Connection FindConnection(string deviceId)
        {
            lock (_sync)
            {
                var conn = _connections.FindByDeviceId(deviceId);
                if (conn == null && _connections.Count == 1 && (deviceId.IsEmpty() || _connections[0].DeviceId.IsEmpty()))
                    conn = _connections[0];
                return conn;
            }
        }

        private CM15Request SendRead(string deviceId, eCmd cmd, DSDP dsdp)
        {
            return Send(deviceId, cmd, dsdp, eDo.Read, null);
        }

        /// <summary>
        /// A single request. A read of a command that is still unanswered is not sent again: the
        /// request in flight is returned instead.
        /// </summary>
        private CM15Request Send(string deviceId, eCmd cmd, DSDP dsdp, eDo @do, byte[] data)
        {
            lock (_sync)
            {
                var conn = FindConnection(deviceId);
                if (conn == null || _session == null)
                    return CM15Request.NewError(cmd, null, eCM15RequestError.ConnectionNotFound);

                if (@do == eDo.Read && conn.DuplicateChecker.IsDuplicate(cmd))
                {
                    var pending = conn.FindRequest(conn.DuplicateChecker.GetPendingRequestId(cmd));
                    if (pending != null)
                    {
                        pending.KeepAlive();
                        return pending;
                    }
                }

                var request = new CM15Request(conn.Id, cmd, dsdp, @do, data);
                if (!conn.EnqueueRequest(_session, request))
                    return CM15Request.NewError(cmd, conn.Id, eCM15RequestError.ConnectionNotFound);

                if (@do == eDo.Read)
                    conn.DuplicateChecker.Register(cmd, request.Id);
                return request;
            }
        }

        private CM15Request SendComposite(string deviceId, eCmd cmd, Dictionary<DoDSDP, byte[]> parts, bool sequencial)
        {
            lock (_sync)
            {
                var conn = FindConnection(deviceId);
                if (conn == null || _session == null)
                    return CM15Request.NewError(cmd, null, eCM15RequestError.ConnectionNotFound);

                var request = conn.EnqueueCompositeRequest(++_lastCompositeId, _session, cmd, parts, sequencial);
                return request ?? CM15Request.NewError(cmd, conn.Id, eCM15RequestError.ConnectionNotFound);
            }
        }

        private static Dictionary<DoDSDP, byte[]> ReadParts(params DSDP[] dsdps)
        {
            var parts = new Dictionary<DoDSDP, byte[]>();
            foreach (var dsdp in dsdps)
                parts.Add(new DoDSDP(eDo.Read, dsdp), null);
            return parts;
        }

        private static IEnumerable<DSDP> GetSaveDSDPs(eCmd cmd, WriteStngsArgs args)
        {
            switch (cmd)
            {
                case eCmd.WriteSysStngs: yield return DSDP.Save_Sys_Stngs; break;
                case eCmd.WriteProtStngs: yield return DSDP.Save_Prot_Stngs; break;
                case eCmd.WriteCommsStngs: yield return DSDP.Save_Comms_Stngs; break;
                case eCmd.WriteMeterStngs:
                    yield return DSDP.Save_Meter_Stngs;
                    if (args.GetData(eCM15Stngs.PassiveTariffSchedule) != null)
                        yield return DSDP.Activate_TariffSchedule_Stngs;
                    break;
            }
        }

        /// <summary>
        /// Upload and apply of one firmware type: the data point is the type.
        /// </summary>
        private static DSDP GetUploadDSDP(eCM15FwType type)
        {
            return new DSDP(DS_UploadSoftware, (UInt16)type);
        }

        private static DSDP GetApplyDSDP(eCM15FwType type)
        {
            return new DSDP(DS_ApplySoftware, (UInt16)type);
        }

        /// <summary>
        /// Data of an operator control: passwords as on login (16 ASCII bytes, BCD for protocol
        /// version 1), counters as UInt32, bytes as given; none without a parameter.
        /// </summary>
        private byte[] GetOpCtrlData(eCmd cmd, object param)
        {
            if (cmd == eCmd.SyncDateTime)
                return new byte[8]; // stamped when sent (BaseSession.DequeueRequest)
            if (param == null)
                return null;
            if (param is byte[])
                return (byte[])param;

            if (cmd.IsSetPswd() || param is string && !cmd.IsSetLifetimeCnt())
            {
                var password = Convert.ToString(param);
                var session = _session;
                if (session != null && session.Version <= 1)
                    return BCDPassword.ToBytes(password);

                var bytes = new byte[PASSWORD_SIZE];
                var text = Encoding.ASCII.GetBytes(password);
                Array.Copy(text, bytes, Math.Min(text.Length, PASSWORD_SIZE));
                return bytes;
            }

            var args = new LifetimeCntArgs(cmd, Convert.ToUInt32(param), 0);
            return BitConverter.GetBytes(args.Value);
        }

        #endregion

        #region Receiving

        private void ProcessResponse(LocalSession session, ChannelData response)
        {
            var conn = FindConnection(response.ConnectionId);

            switch (response.Type)
            {
                case eNotifyType.Inner:
                    if (conn != null)
                        ProcessInner(session, conn, (eCmd)response.DSDP.AsUint, response);
                    break;

                case eNotifyType.Unsubscribe:
                    if (conn != null)
                    {
                        conn.SetState(eConnectionState.Connecting);
                        _results.Add(new CM15ResultOfConnectionState(conn, (eCM15ConnectionState)response.DSDP.AsUint));
                    }
                    break;

                case eNotifyType.Data:
                case eNotifyType.Undefined:
                    if (conn == null)
                        conn = _connections.FirstOrDefault(o => o.FindRequest(response.RequestId) != null);
                    if (conn != null)
                        ProcessAnswer(session, conn, response);
                    break;
            }
        }

        private void ProcessInner(LocalSession session, Connection conn, eCmd cmd, ChannelData response)
        {
            switch (cmd)
            {
                case eCmd.Connect:
                case eCmd.NotifyDeviceTypeChanged:
                    conn.TimeConnected = DateTime.Now;
                    _results.Add(new CM15ResultOfConnectionState(conn, eCM15ConnectionState.Established));
                    if (cmd == eCmd.Connect)
                    {
                        // The object versions tell the record layouts of everything read later;
                        // the sub-functionality tells which functions the controller has; the
                        // hardware and module versions are read in one composite request.
                        conn.EnqueueRequest(session, new CM15Request(conn.Id, eCmd.ReadObjVers, DSDP.ObjVersions, eDo.Read, null));
                        conn.EnqueueRequest(session, new CM15Request(conn.Id, eCmd.ReadSubFunc, DSDP.SubFunctionality, eDo.Read, null));
                        conn.EnqueueCompositeRequest(++_lastCompositeId, session, eCmd.ReadHwVerInfos, ReadParts(DSDP.Host_verInfo, DSDP.CPM_verInfo,
                            DSDP.SBM_verInfo, DSDP.DRVM1_verInfo, DSDP.IOM1_verInfo, DSDP.ArcNet_verInfo, DSDP.Flash_Info, DSDP.Linux_Info, DSDP.MPM_Info), true);
                    }
                    break;

                case eCmd.NotifySectionStructure:
                    _results.Add(new CM15ResultOfReadData(cmd, conn, 0, eCM15status.OK,
                        response.Data != null ? response.Data.Bytes : null, null));
                    break;
            }
        }

        private void ProcessAnswer(LocalSession session, Connection conn, ChannelData response)
        {
            var request = conn.FindRequest(response.RequestId);
            if (request == null)
                return;

            request.SetResult(response);
            conn.RemoveRequest(request);
            conn.DuplicateChecker.Release(request.Id);

            var status = GetStatus(request, response);

            if (request.ParentId == null)
            {
                Finish(conn, request, status);
                return;
            }

            var parent = conn.FindRequest(request.ParentId.Value);
            if (parent == null)
                return;

            if (status != eCM15status.OK)
            {
                // A refused part ends the composite request with the refusal.
                foreach (var sub in parent.SubRequests.Where(o => o.Id > 0))
                    conn.RemoveRequest(sub);
                Finish(conn, parent, status);
                return;
            }

            var next = parent.SubRequests.FirstOrDefault(o => o.Id <= 0);
            if (parent.Sequencial && next != null)
            {
                if (!conn.EnqueueRequest(session, next))
                    Finish(conn, parent, eCM15status.Fail);
            }
            else if (next == null && parent.SubRequests.All(o => conn.FindRequest(o.Id) == null))
            {
                Finish(conn, parent, status);
            }
        }

        /// <summary>
        /// The first byte of the answer to a write is the controller's status; a read is OK.
        /// </summary>
        private static eCM15status GetStatus(CM15Request request, ChannelData response)
        {
            if (request.Operation == CM15Request.eOperation.Write || response.Type == eNotifyType.Undefined)
            {
                var data = response.Data != null ? response.Data.Bytes : null;
                if (data != null && data.Length > 0)
                    return (eCM15status)data[0];
            }
            return eCM15status.OK;
        }

        private void Finish(Connection conn, CM15Request request, eCM15status status)
        {
            conn.RemoveRequest(request);

            var cmd = request.Cmd;
            if (cmd == eCmd.ReadObjVers && request.Data != null)
                conn.Ident = CM15ObjVersions.CreateIdent(request.Data);
            if (cmd.IsReadLog() && request.Data != null)
                conn.SaveLogLastRecId(ConnHelper.GetLogWko(cmd), request.Data);

            CM15ResultBase result;
            if (cmd == eCmd.ReadMeterPswd)
            {
                var text = request.Data != null ? Encoding.ASCII.GetString(request.Data).TrimEnd('\0', ' ') : null;
                conn.EnergyMeterPassword = text;
                result = new CM15ResultOfReadPassword(cmd, conn, request.Id, status, text, request.DSDP);
            }
            else if (cmd == eCmd.ReadCommsStngs && request.IsComposite)
                result = new CM15ResultOfReadCommsStngs(cmd, conn, request.Id, status, request);
            else if (cmd == eCmd.ReadMeterStngs && request.IsComposite)
                result = new CM15ResultOfReadMeterStngs(cmd, conn, request.Id, status, request);
            else if (request.IsComposite && !cmd.IsWriteStngs() && cmd != eCmd.UploadSoft)
                result = new CM15ResultOfReadData(cmd, conn, request.Id, status, request, null);
            else if (!request.IsComposite && request.Operation == CM15Request.eOperation.Read)
                result = new CM15ResultOfReadData(cmd, conn, request.Id, status, request.Data, request.DSDP);
            else
                result = new CM15ResultOfTask(cmd, conn, request.Id, status,
                    request.IsComposite ? null : request.WriteResult, request.IsComposite ? (DSDP?)null : request.DSDP);

            _results.Add(result);
        }

        #endregion
    }
}
