namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// File type codes of the settings files under the names 017 (RC5SystemSettings,
    /// RC5ProtGroupSettings) gives them: system settings and the four protection groups.
    /// </summary>
    public enum eSettingsDataTypes
    {
        rcSettSys = fileTypes_LastVer.fileStngsSys,
        rcSettProtMain = fileTypes_LastVer.fileStngsProt1,
        rcSettProtE = fileTypes_LastVer.fileStngsProt2,
        rcSettProtUROV = fileTypes_LastVer.fileStngsProt3,
        rcSettUserConfig = fileTypes_LastVer.fileStngsProt4,
    }

    /// <summary>
    /// File type code of the UDDG settings under its 2012 name (017 RC5UddgDataWrapper).
    /// </summary>
    public enum fileTypes_V2012
    {
        UDDG = fileTypes_LastVer.fileStngsUDDG,
    }

    /// <summary>
    /// DS numbers of the system settings groups (the CStngsSys elements), as 017 (RC5ChangeLogRec) names them.
    /// </summary>
    public enum eDS_Groups
    {
        SysIOI = CStngsSys_elemTypes.elemIOI,
    }

    /// <summary>
    /// UDDG input signals that 017 (RC5Settings) compares when it merges circuits: the external
    /// direct-enable signal and its enable/disable variant. The firmware tables here carry no ids
    /// for them, so they take values outside the signal range and match no device signal.
    /// </summary>
    public enum eLgcInSignal : uint
    {
        ExternalDirect_Enable = 0x10000,
        ExternalDirectEnable_Disable,
    }
}
