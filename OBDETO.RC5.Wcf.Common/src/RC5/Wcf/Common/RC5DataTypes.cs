/*
 * Defines serializable enums for data kinds, error codes, log types, settings kinds and local
 * connection types, each with explicit numbers. Several members are aliases that share a value
 * with an earlier member. When an enum holds such a value, the name printed by ToString may be any
 * of the names that share it. The numbers in eRC5LogTypes and eRC5Settings equal the matching
 * members of eRC5DataTypes, so values can be cast between these enums; keep them in step when
 * editing.
 */
using System;

namespace OBDETO.RC5.Wcf.Common
{
    /// <summary>
    /// Values are explicit and not contiguous: no member has value 28, so code should not assume a
    /// dense range.
    /// </summary>
    [Serializable]
    public enum eRC5DataTypes
    {
        TypeNone = 0,
        LogChMsg = 1,
        LogComms = 2,
        LogEvent = 3,
        LogLdProf = 4,
        LogFltProf = 5,
        LogMalf = 6,
        LogSys = 7,
        LogSysCts = 8,
        StateSys = 9,
        StngsSys = 10,
        StngsProt1 = 11,
        StngsProt2 = 12,
        StngsProt3 = 13,
        StngsProt4 = 14,
        StngsPCI = 15,
        StngsTCI = 16,
        StngsTDI = 17,
        StngsUDDG = 18,
        StngsSensorSim = 19,
        SysCfg = 20,
        OpCtrl = 21,
        CmdCtrl = 22,
        CmbStngsSys = 23,
        CmbStngsGrps = 24,
        CmbStngsComms = 25,
        Osc = 26,
        StngsLibTCC = 27,
        StngsIS = 29,
        StateIS = 30,
        CtrlIS = 31,
        RespsHdrIS = 32,

        /// <summary>
        /// Alias of StngsTCI (16); it adds a name but no new value.
        /// </summary>
        StngsTCI1 = StngsTCI,

        /// <summary>Name used by TestDAL for the settings request (the settings groups file).</summary>
        Settings = CmbStngsGrps,
    };

    /// <summary>
    /// No member has value 0, so a zero or unset code casts to an unnamed value that prints as "0".
    /// </summary>
    [Serializable]
    public enum eRC5ErrorCodes
    {
        NamedPipeConnFailed = 1,
        TimeoutExceeded = 2,

        CommsSrvConnFailed = 3,

        SockCmdFailed = 4,
        ConnectionFailed = 5,

        WrongSerialN = 6,
        UnsupportedFiletype = 7,
        EmptyResponse = 8,
        UnsupportedResponse = 9,
        WrongInputXml = 10,
        UnsupportedSettings = 11,

        CmdRequestFailed = 12,
        FirmwareUpdateFailed = 13,

        ObjConvertFailed = 14,

        RecloserTypeMismatch = 15,
        UDDGDataIsToBig = 16,
        WrongCOMPortSettings = 17,
        ResponceReceiveTimeout = 18,

        DisconnectedDueSettingsUpload = 19,

        // Names used by 007 (RC5Session, CMSessionManager, RC5ConnLogHelper) for the same codes;
        // RC5ConnLogHelper's examples ('5.20', '3.46') fix which code each one shares.
        CouldNotOpenTheSock = NamedPipeConnFailed,
        /// <summary>
        /// Four names share value 3 here, so printing a code of 3, as RC5ErrorResult.ToString does,
        /// may show any one of them.
        /// </summary>
        CommSrvNA = CommsSrvConnFailed,
        Socket = CommsSrvConnFailed,
        RC_PARSE_CRCERR = CommsSrvConnFailed,
        PortNotOpen = SockCmdFailed,
        RC_CMD_CODE_FAILED = SockCmdFailed,
        RC_CHECK_RESP_FAILED = ConnectionFailed,
        RC5ConnectionClosed = ConnectionFailed,
        DeviceDisconnected = ConnectionFailed,
        ResponseTimeout = TimeoutExceeded,
        ConnectionAttemptTimeout = TimeoutExceeded,
        RC_WCF_OPERATION_TIMEOUT = TimeoutExceeded,
        RC_SIMPLE_TASK_FAILED = CmdRequestFailed,
        RC_COMPLEX_TASK_FAILED = FirmwareUpdateFailed,
        RCTypeMismatch = RecloserTypeMismatch,
        RC_TYPE_NOT_MATCHED = RecloserTypeMismatch,
        ResponseReceiveTimeout = ResponceReceiveTimeout,
        RC_SOCKETSTATE_ERR = ResponceReceiveTimeout,
        ConnectionRequest = DisconnectedDueSettingsUpload,
        RC_SETTINGS_UPLOAD = DisconnectedDueSettingsUpload,
    };

    /// <summary>
    /// Values 1 to 8 line up with LogChMsg through LogSysCts in eRC5DataTypes, for example
    /// LoadProfile = 4 = LogLdProf.
    /// </summary>
    [Serializable]
    public enum eRC5LogTypes
    {
        ChangeMessage = 1,
        Comms = 2,
        Event = 3,
        LoadProfile = 4,
        FaultProfile = 5,
        Malfuntion = 6,
        System = 7,
        SystemCounters = 8,

        // Names used by 019 (TestDAL) and 015 (RC5HistoryReader) for the same logs.
        ChangeLog = ChangeMessage,
        CommsLog = Comms,
        EventLog = Event,
        TrendProfile = LoadProfile,
        MalfunctionLog = Malfuntion,
    };

    /// <summary>
    /// Each value equals the matching eRC5DataTypes member, for example Prot1 = 11 = StngsProt1 and
    /// UDDG = 18 = StngsUDDG. SensorSim is listed last but has value 19.
    /// </summary>
    [Serializable]
    public enum eRC5Settings
    {
        Prot1 = 11,
        Prot2 = 12,
        Prot3 = 13,
        Prot4 = 14,
        UDDG = 18,
        CmbSys = 23,
        CmbGrps = 24,
        CmbComms = 25,
        LibTCC = 27,
        SensorSim = 19,

        /// <summary>Name used by 019 (ServiceImpl) for the communication settings.</summary>
        CommunicationSettings = CmbComms,
    };

    /// <summary>
    /// None is 0, so a default value of this enum means no local link.
    /// </summary>
    [Serializable]
    public enum eRC5LocalConnTypes
    {
        None = 0,
        Bluetooth = 1,
        USB = 2,
        Ethernet = 3,

        /// <summary>Name used by 019 (TestDAL) for the network link.</summary>
        TCPIP = Ethernet,
    };
}
