namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Типы записей в журнале 'Параметры'
    /// Сохраняется в файле sys/loggingParams.rcData.
    /// </summary>
    [EnumVersion("", "paramLogEventTypes",
                 "2.45.0", "mpm/include/rclogs.h", "RC02E_Release_2_45")]
    public enum paramLogEventTypes_v2_45_0
    {
        /// <summary>
        /// The oldest numbering shown; later ones keep codes 0 to 38 unchanged and only append
        /// after them.
        /// </summary>
        paramLogEventTypeNone            = 0,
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
        /// <summary>
        /// The end marker is 38 + 1 = 39; later numberings reuse 39 for a real code, so the marker
        /// value differs per release and must be taken from the matching type.
        /// </summary>
        paramLogEventTypeLast            = 39
    }

    /// <summary>
    /// Типы записей в журнале 'Параметры'
    /// Сохраняется в файле sys/loggingParams.rcData.
    /// </summary>
    [EnumVersion("", "paramLogEventTypes",
                 "2.57.4", "mpm/include/rclogs.h", "3f2c168cd997bffad8e0fe3487e49f53a27ebbe6")]
    public enum paramLogEventTypes_v2_57_4
    {
        /// <summary>
        /// This type sits in the same file as the 2.45.0 numbering but is a separate release with
        /// its own attribute.
        /// </summary>
        paramLogEventTypeNone            = 0,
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
        /// <summary>
        /// Codes 39 to 41 are added here; in 2.45.0 the value 39 is the end marker, so a log read
        /// with the wrong numbering shows a wrong or bounding code.
        /// </summary>
        paramLogEventMaxF                = 39, /* TLim */
        paramLogEventMaxFP               = 40, /* TLim */
        paramLogEventMaxFM               = 41, /* TLim */
        /// <summary>
        /// The end marker is 41 + 1 = 42.
        /// </summary>
        paramLogEventTypeLast            = 42
    }

    /// <summary>
    /// Типы записей в журнале 'Параметры'
    /// Сохраняется в файле sys/loggingParams.rcData.
    /// </summary>
    [EnumVersion("", "paramLogEventTypes",
                 "2.75.0", "mpm/include/rclogs.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum paramLogEventTypes_v2_75_0
    {
        /// <summary>
        /// Codes 0 to 41 match 2.57.4 exactly.
        /// </summary>
        paramLogEventTypeNone            = 0,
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
        /// <summary>
        /// Codes 42 to 47 are appended in this release.
        /// </summary>
        paramLogEventSecCount            = 42, /* TLim */
        paramLogEventXf                  = 43, /* TLim */
        paramLogEventX1                  = 44, /* TLim */
        paramLogEventX0                  = 45, /* TLim */
        paramLogEventMaxUn               = 46, /* TLim */
        /// <summary>
        /// The remark here lacks the PTP_100_Belaru note that later numberings carry, while the
        /// value 47 stays the same.
        /// </summary>
        paramLogEventAn                  = 47, /* TLim */
        /// <summary>
        /// The end marker is 47 + 1 = 48.
        /// </summary>
        paramLogEventTypeLast            = 48
    }

    /// <summary>
    /// Типы записей в журнале 'Параметры'
    /// Сохраняется в файле sys/loggingParams.rcData.
    /// </summary>
    [EnumVersion("", "paramLogEventTypes",
                 "2.75.30", "mpm/include/rclogs.h", "174b6bb8e3947aee6f2aa8024524f88841e42661")]
    public enum paramLogEventTypes_v2_75_30
    {
        /// <summary>
        /// Identical to 2.75.0 except for the one appended code.
        /// </summary>
        paramLogEventTypeNone            = 0,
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
        paramLogEventAn                  = 47, /* TLim */
        /// <summary>
        /// Added in this release; it takes 48, which is the end marker in 2.75.0.
        /// </summary>
        paramLogEventConvert             = 48, /* PTP_100_Belaru */
        /// <summary>
        /// The end marker is 48 + 1 = 49.
        /// </summary>
        paramLogEventTypeLast            = 49
    }
}
