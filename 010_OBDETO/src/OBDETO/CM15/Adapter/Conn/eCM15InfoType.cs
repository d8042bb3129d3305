namespace OBDETO.CM15.Adapter.Conn
{
    public enum eCM15InfoType
    {
        /// <summary>
        /// Starts at 1, so a default zero value matches no member.
        /// </summary>
        ProtocolVer = 1,
        CanApplyFw,
        ConnectionId,
        MeterPassword,
        OnlineState,
        RecloserType,
        ObjVers,
        SectionStructure,
        SubFunctionality,
        HwVerInfos
    }
}
