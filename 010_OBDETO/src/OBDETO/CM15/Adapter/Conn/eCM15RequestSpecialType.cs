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
    }
}
