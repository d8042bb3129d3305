namespace OBDETO.CM15.Adapter.Conn
{
    /// <summary>
    /// Per-connection state of the automatic oscillogram request. Its timing lives in
    /// Connection.OscRequestTime (ActualizeOscRequestTime / ClearOscRequestTime); nothing else of
    /// it is used by the adapter yet.
    /// </summary>
    internal class OscAutoRequestHelper
    {
    }
}
