/*
 * Names three link channels and five reasons a link was dropped; each enum numbers its members
 * from zero in declaration order.
 */
using System.Net.Sockets;

namespace OBDETO.RC5.Enums.CNotifySrv
{
    public enum channelTypes
    {
        channelRemote,
        channelUSB,
        channelBT
    }

    public enum disconnectedReasons
    {
        disconnectedReason_Automatically,
        disconnectedReason_OpCmd,
        disconnectedReason_Error,
        disconnectedReason_DevRemoval,
        disconnectedReason_InactivityTime,
    }
}
