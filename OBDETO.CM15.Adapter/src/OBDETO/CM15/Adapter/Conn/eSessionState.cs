/*
 * Session states numbered by position, from Unknown at 0 to Closed at 3.
 */
namespace OBDETO.CM15.Adapter.Conn
{
    internal enum eSessionState
    {
        Unknown, 
        Connecting,

        Connected,

        Closed
    }
}
