namespace OBDETO.AllDevices.Prot
{
    /// <summary>
    /// Aliases of the hardcode expressions (EditorConfig.HardcodeExpression.Alias) that bind a
    /// protection cell's limits to other settings; vProtEditCell.CalcHardcode parses the alias by name.
    /// </summary>
    public enum eHardcodeAliases
    {
        MaxRatedVoltage,
        MaxI1,
        MinIpThresholds,
        MaxI1Thresholds,
        MaxT2Reclose,
        MinTmaxT1Reclose,
        MinT2TmaxReclose,
        MaxIpOneSection,
        TmaxThreholds,
        MinFirstReclose,
        MinSecondReclose,
        MinThirdReclose,
        FrequencyFull,
        Voltage100In10Mv,
        Minimum10mHz,
        MaximumDeadZone,
    }
}
