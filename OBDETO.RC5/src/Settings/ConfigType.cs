namespace OBDETO.RC5.Settings
{
    /// <summary>
    /// File type code of the sensor simulator settings (RC5SensorSimSettings).
    /// </summary>
    public enum ConfigType
    {
        SensorSim = OBDETO.RC5.Enums.fileTypes_LastVer.fileStngsSensorSim,
    }
}
