namespace OBDETO.CM15.Adapter.Conn
{
    /// <summary>
    /// State of a connection as reported in CM15ResultOfConnectionState: progress (Connecting,
    /// Established, SessionClosed) or the reason the session ended. The numeric value is kept in
    /// connection logs as the error code, so members are only appended. Names the callers spell two
    /// ways are aliases of one value.
    /// </summary>
    public enum eCM15ConnectionState
    {
        Undefined = 0,

        Connecting = 1,
        Established = 2,
        SessionClosed = 3,
        Lost = 4,
        Offline = 5,

        // Session errors (LocalSession)
        RepeatLimitError = 10,
        UnexpectedSessionError = 11,
        SessionError = UnexpectedSessionError,
        ProtocolVersionNotSupported = 12,
        AuthFailed = 13,
        PciIncorrectPassword = AuthFailed,
        WrongRecloserType = 14,
        RCTypeMismatch = WrongRecloserType,
        DeviceIdMismatch = 15,
        CreateSslSocketFailed = 16,
        SSLSocketCreateFailed = CreateSslSocketFailed,
        SocketError = 17,
        SocketFailed = SocketError,
        CommsConnFailed = 18,
        HandshakeFailed = CommsConnFailed,

        // Reported by the callers from what they get back
        DeviceIdNonUnique = 30,
        NonUniqueDeviceId = DeviceIdNonUnique,
        UnsupportedModel = 31,
        UnsupportedIdentVersion = 32,
        UnsupportedSysStateVersion = 33,
        ProtocolError = 34,
        ReceiveTimedOut = 35,
        RcNotRespond = 36,
        DisconnectOccured = 37,
        SocketConnectTimeout = 38,

        // Other transports (modem, serial, network); not produced by the TLS link
        AnotherAddress = 50,
        CommsModeMismatch = 51,
        CouldntEstablishModem = 52,
        HandshakeOffline = 53,
        NetworkFailed = 54,
        NetworkOffline = 55,
        SerialPortInUse = 56,
        SerialPortUnavailable = 57,
        SocketOffline = 58,
    }
}
