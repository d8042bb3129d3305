/*
 * Link states, where Disconnected is an alias of Unknown and both are 0.
 */
namespace OBDETO.CM15.Adapter.Conn
{
    internal enum eConnectionState
    {
        Unknown, 
        Disconnected = Unknown,
        Connecting,
        Connected
    }
}
