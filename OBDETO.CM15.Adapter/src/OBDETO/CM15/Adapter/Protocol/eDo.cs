/*
 * Six members numbered by position, from None at 0 to Empty at 5.
 */
namespace OBDETO.CM15.Adapter.Protocol
{
    public enum eDo
    {
        None,
        Write,
        Status,
        Read,
        Value,
        Empty
    }
}
