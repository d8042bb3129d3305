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
        HwVerInfos,

        // Names the callers (007) use for the same kinds of information, then kinds of their own.
        Ident = ObjVers,
        Nfo = SubFunctionality,
        HwInfos = HwVerInfos,
        Password = MeterPassword,
        CustSets = HwVerInfos + 1,
        FunctionalityRights,
        RcInfo,
        RcSectionDescrs,
        RcSuboxes,
        USpyPwd,
    }
}
