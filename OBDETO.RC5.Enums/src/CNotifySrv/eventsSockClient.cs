using System.Net.Sockets;

namespace OBDETO.RC5.Enums.CNotifySrv
{
    /// <summary>
    /// Values start at 1, so 0 and the default value match no member.
    /// </summary>
    public enum eventsSockClient
    {
        eventDisconnect = 1,
        eventConnect = 2,
        eventConnectFailed = 3,
        eventConnectTooMany = 4,
        eventAborted = 5,
        eventClosed = 6,

        // Spellings used by 007 (RC5Session, CMSessionManager): a link opened, a link broken by a
        // socket read/write error, a refused password.
        ConnectToDevice = eventConnect,
        ErrorRecycle = eventAborted,
        SocketReadingError = eventAborted,
        SocketWritingError = eventAborted,
        PasswordSendingFailed = eventConnectFailed,
        PasswordFailed = eventConnectFailed
    };

}
