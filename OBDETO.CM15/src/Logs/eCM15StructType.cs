namespace MellaVan.Data
{
    /// <summary>
    /// DS codes of the CM15 device structures as change messages and the Metabase name them
    /// (Group_Struct[__Member]). Ranges matter: every Settings_* code lies between Settings__Base
    /// and Settings_Sensors.
    /// </summary>
    public static class eCM15StructType
    {
        public const int Primary__Base = 900;

        public const int Settings__Base = 901;
        public const int Settings_Protection1 = 902;
        public const int Settings_Protection2 = 903;
        public const int Settings_EMSetting = 904;
        public const int Settings_Sensors = 905;

        public const int TCI_TCISettings = 1000;
        public const int TCI_TCISettings__PsgSetting = 1010;

        public const int IOI_IOInew = 1001;
        public const int IOI_UDSinvert2 = 1002;
        public const int IOI_UDS1AR = 1003;
        public const int IOI_UDS2AR = 1004;
        public const int IOI_UDS3AR = 1005;
        public const int IOI_UDS4AR = 1006;
        public const int IOI_UDS5AR = 1007;
    }

    /// <summary>
    /// DS codes of the IEC 104 configuration parts packed into PsgSetting DP 92 and DP 116
    /// </summary>
    public static class eCM15StructType_Extra
    {
        public const int TCI_TCISettings__CfgOne = 1011;
        public const int TCI_TCISettings__CfgTwo = 1012;
    }

    /// <summary>
    /// DS codes that older firmware used in change messages for structures that now have the codes of
    /// eCM15StructType; the change log maps them to those.
    /// </summary>
    public static class eCM15StructType_Extra3
    {
        public const int Primary__SysTime = 3900;
        public const int EMSetting__EMSetting = 3904;
        public const int TCI_TCISettings__PsgSetting = 4010;
        public const int IOI_UDSinvert1 = 4002;
        public const int IOI_UDS1AR = 4003;
        public const int IOI_UDS2AR = 4004;
        public const int IOI_UDS3AR = 4005;
        public const int IOI_UDS4AR = 4006;
        public const int IOI_UDS5AR = 4007;
    }
}
