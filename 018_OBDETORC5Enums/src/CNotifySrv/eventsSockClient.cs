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
        eventClosed = 6
    };

}
