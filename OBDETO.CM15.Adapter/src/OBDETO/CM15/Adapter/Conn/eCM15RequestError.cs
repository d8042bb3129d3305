/*
 * Reasons a request can be refused, with None at 0 as the default.
 */
namespace OBDETO.CM15.Adapter.Conn
{
    public enum eCM15RequestError
    {
        None,

        InvalidSectConfig, 
        NoStngsToWrite,

        UnsupportedCommand, 
        IncorrectCommandParams, 

        ConnectionNotFound
    }
}
