/*
 * Aliases share values: none, close and stop are 0; open and start are 1.
 */
using System.Net.Sockets;

namespace OBDETO.RC5.Enums.CNotifySrv
{
    public enum eventsOpenClose
    {
        eventNone = 0,

        eventClose = 0,
        eventStop = 0,
        eventOpen = 1,
        eventStart = 1
    };
}
