namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Типы записей в журнале 'Параметры'
    /// Сохраняется в файле sys/loggingParams.rcData.
    /// </summary>
    [EnumVersion("", "paramLogEventTypes",
                 "2.77.3", "mpm/include/rclogs.h", "CYSAVIA (2.77.3)-(09.04.2021)")]
    public enum paramLogEventTypes_v2_77_3
    {
        /// <summary>
        /// Codes 0 to 49 keep the same names and values as in 2.75.30, so a record stored under
        /// either numbering decodes the same up to here.
        /// </summary>
        paramLogEventTypeNone            = 0,
        /// <summary>
        /// The trailing remarks give the payload kind each code carries, for example a TLim limit
        /// or a TValue reading.
        /// </summary>
        paramLogEventOnOff               = 1, /* resClsElement */
        paramLogEventCmdSrc              = 2, /* resClsConMode */
        paramLogEventProtElem            = 3, /* resClsProtElem */
        paramLogEventOpCtrl              = 4, /* resClsOpCtrl */
        paramLogEventSrc                 = 5, /* resClsSrc */
        paramLogEventArStep              = 6, /* resClsProtElemStep */
        paramLogEventMaxIa               = 7, /* TLim */
        paramLogEventMaxIb               = 8, /* TLim */
        paramLogEventMaxIc               = 9, /* TLim */
        paramLogEventMaxIn               = 10, /* TLim */
        paramLogEventMaxI1               = 11, /* TLim */
        paramLogEventMaxI2               = 12, /* TLim */
        paramLogEventMaxU1               = 13, /* TLim */
        paramLogEventMaxU2               = 14, /* TLim */
        paramLogEventMinU1               = 15, /* TLim */
        paramLogEventMinF                = 16, /* TLim */
        paramLogEventIa                  = 17, /* TValue */
        paramLogEventIb                  = 18, /* TValue */
        paramLogEventIc                  = 19, /* TValue */
        paramLogEventIn                  = 20, /* TValue */
        paramLogEventI1                  = 21, /* TValue */
        paramLogEventI2                  = 22, /* TValue */
        paramLogEventU1                  = 23, /* TValue */
        paramLogEventU2                  = 24, /* TValue */
        paramLogEventF                   = 25, /* TValue */
        paramLogEventClosed              = 26, /* resClsClosed */
        paramLogEventSimTestN            = 27, /* TValue */
        paramLogEventSimCmd              = 28, /* TValue */
        paramLogEventMinU1P              = 29, /* TLim */
        paramLogEventMaxU1P              = 30, /* TLim */
        paramLogEventMaxU2P              = 31, /* TLim */
        paramLogEventMaxUnP              = 32, /* TLim */
        paramLogEventMinFP               = 33, /* TLim */
        paramLogEventMinU1M              = 34, /* TLim */
        paramLogEventMaxU1M              = 35, /* TLim */
        paramLogEventMaxU2M              = 36, /* TLim */
        paramLogEventMaxUnM              = 37, /* TLim */
        paramLogEventMinFM               = 38, /* TLim */
        paramLogEventMaxF                = 39, /* TLim */
        paramLogEventMaxFP               = 40, /* TLim */
        paramLogEventMaxFM               = 41, /* TLim */
        paramLogEventSecCount            = 42, /* TLim */
        paramLogEventXf                  = 43, /* TLim */
        paramLogEventX1                  = 44, /* TLim */
        paramLogEventX0                  = 45, /* TLim */
        paramLogEventMaxUn               = 46, /* TLim */
        /// <summary>
        /// The name carries an extra remark compared with 2.75.30, while its value 47 is unchanged.
        /// </summary>
        paramLogEventAn                  = 47, /* TLim, PTP_100_Belaru*/
        paramLogEventConvert             = 48, /* PTP_100_Belaru */
        /// <summary>
        /// Added after 2.75.30; it takes 49, the value that closed the earlier list.
        /// </summary>
        paramLogEventMaxdFdt             = 49, /* КРЗП */
        /// <summary>
        /// The end marker is one past the highest code, 49 + 1 = 50, so it counts the codes rather
        /// than naming one.
        /// </summary>
        paramLogEventTypeLast            = 50
    }
}
