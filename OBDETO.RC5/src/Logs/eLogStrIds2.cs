namespace OBDETO.RC5.Logs
{
    ///<summary>
    ///Enum : LOG_STR_IDS_2
    ///Space Size : 4 bytes
    ///</summary>
    public enum eLogStrIds2
    {
        ///<summary>(0) NULL</summary>
        NULL = 0,
        ///<summary>(1) idsOn</summary>
        idsOn = 1,
        ///<summary>(2) idsOff</summary>
        idsOff = 2,
        ///<summary>(3) idsSystemSettingsUploaded</summary>
        idsSystemSettingsUploaded = 3,
        ///<summary>(4) idsProtectionSettingsUploaded</summary>
        idsProtectionSettingsUploaded = 4,
        ///<summary>(5) idsCommsSettingsUploaded</summary>
        idsCommsSettingsUploaded = 5,
        ///<summary>(6) idsPCIPasswordChanged</summary>
        idsPCIPasswordChanged = 6,
        ///<summary>(7) idsProtectionStatusChanged</summary>
        idsProtectionStatusChanged = 7,
        ///<summary>(8) idsElementCountersErased</summary>
        idsElementCountersErased = 8,
    }
}
