namespace OBDETO.CM15.Adapter.Protocol
{
    /// <summary>
    /// Interface id carried in every fragment header; a PC on the local TLS link is 0x21.
    /// </summary>
    internal enum eInterfaceId : byte
    {
        Local = 0x21,
    }
}
