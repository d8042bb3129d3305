namespace OBDETO.CM15.Adapter.Conn
{
    public enum eCM15RequestSpecialType
    {
        /// <summary>
        /// Unknown is 0, the value of an unset field.
        /// </summary>
        Unknown,

        ReadObjVers, 
        ReadSubFunc, 
        ReadHwVerInfos, 

        ReadSectionStructure, 

        Connect,

        ReadMeterPswd, 

        // Names the callers (007) use: the first four are the reads above, the others have no
        // request of their own in this adapter.
        IdentParts = ReadObjVers,
        Nfo = ReadSubFunc,
        HwInfos = ReadHwVerInfos,
        Password = ReadMeterPswd,
        CustSets = ReadMeterPswd + 1,
        SysStats,
    }
}
