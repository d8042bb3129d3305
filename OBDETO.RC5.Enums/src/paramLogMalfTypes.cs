namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Важность записей в журнале 'Параметры'
    /// Сохраняется в файле sys/loggingParams.rcData.
    /// </summary>
    [EnumVersion("", "paramLogMalfTypes",
                 "2.45.0", "mpm/include/rclogs.h", "RC02E_Release_2_45")]
    public enum paramLogMalfTypes
    {
        /// <summary>
        /// Severities are kept in one numbering shared by all releases here, tagged 2.45.0.
        /// </summary>
        paramLogMalfWarn    = 0,
        paramLogMalfMalf    = 1,
        paramLogMalfWarnUDDG     = 2,
        paramLogMalfMalfUDDG      = 3,
        paramLogMalfCmb     = 4,
        /// <summary>
        /// The end marker is 4 + 1 = 5, the count of severity codes.
        /// </summary>
        paramLogMalfTypeLast = 5
    }
}
