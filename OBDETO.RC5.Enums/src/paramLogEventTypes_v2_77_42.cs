/*
 * Declares the 'Parameters' log record type codes tagged 2.77.42 by the EnumVersion attribute,
 * numbered 0 to 62 with Last at 63. Members None through Duration carry the same names and values
 * as paramLogEventTypes_LastVer. MaxVoltAngleShift is the only LastVer member missing here, so 63
 * means Last in this enum but a real record type in LastVer. A stored code must therefore be read
 * against the enum that matches its source, because the same number names different members.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Типы записей в журнале 'Параметры'
    /// Сохраняется в файле sys/loggingParams.rcData.
    /// </summary>
    [EnumVersion("", "paramLogEventTypes",
                 "2.77.42", "mpm/include/rclogs.h", "CYSAVIA (2.77.42)-(24.09.2021)")]
    public enum paramLogEventTypes_v2_77_42
    {
        /// <summary>
        /// None holds 0, the value of a default or zero-filled instance, so an unset type reads as
        /// this member.
        /// </summary>
        paramLogEventTypeNone            = 0,
        paramLogEventOnOff               = 1, /* resClsElement */
        paramLogEventCmdSrc              = 2, /* resClsConMode */
        paramLogEventProtElem            = 3, /* resClsProtElem */
        paramLogEventOpCtrl              = 4, /* resClsOpCtrl */
        paramLogEventSrc                 = 5, /* resClsSrc */
        /// <summary>
        /// Codes 1 to 6, together with Closed at 26, are the members whose notes name a resCls
        /// class; all other noted members carry TLim or TValue.
        /// </summary>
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
        /// <summary>
        /// Codes 17 to 24 are codes 7 to 14 with the Max prefix removed, each 10 higher: Ia is
        /// MaxIa plus 10 (7 to 17), through U2 (14 to 24). MinU1 has no plain partner, and F takes
        /// the next code, 25, nine above MinF.
        /// </summary>
        paramLogEventIa                  = 17, /* TValue */
        paramLogEventIb                  = 18, /* TValue */
        paramLogEventIc                  = 19, /* TValue */
        paramLogEventIn                  = 20, /* TValue */
        paramLogEventI1                  = 21, /* TValue */
        paramLogEventI2                  = 22, /* TValue */
        paramLogEventU1                  = 23, /* TValue */
        paramLogEventU2                  = 24, /* TValue */
        paramLogEventF                   = 25, /* TValue */
        /// <summary>
        /// Closed, 26, breaks the run of measured values and, like codes 1 to 6, carries a resCls
        /// note.
        /// </summary>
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
        /// Codes 42 to 47 all carry a TLim note; An at 47 and Convert at 48 share a second note.
        /// </summary>
        paramLogEventSecCount            = 42, /* TLim */
        paramLogEventXf                  = 43, /* TLim */
        paramLogEventX1                  = 44, /* TLim */
        paramLogEventX0                  = 45, /* TLim */
        paramLogEventMaxUn               = 46, /* TLim */
        paramLogEventAn                  = 47, /* TLim, PTP_100_Belaru*/
        paramLogEventConvert             = 48, /* PTP_100_Belaru */
        /// <summary>
        /// MaxdFdt, 49, is the last member with a block note; the codes after it carry none.
        /// </summary>
        paramLogEventMaxdFdt             = 49, /* КРЗП */
        /// <summary>
        /// Codes 50 to 61 give Min/Max for phases a, b and c, first the P set and then the M set.
        /// Matching pairs always differ by 6, as with MaxUbP 53 and MaxUbM 59.
        /// </summary>
        paramLogEventMinUaP              = 50,
        paramLogEventMaxUaP              = 51,
        paramLogEventMinUbP              = 52,
        paramLogEventMaxUbP              = 53,
        paramLogEventMinUcP              = 54,
        paramLogEventMaxUcP              = 55,
        paramLogEventMinUaM              = 56,
        paramLogEventMaxUaM              = 57,
        paramLogEventMinUbM              = 58,
        paramLogEventMaxUbM              = 59,
        paramLogEventMinUcM              = 60,
        paramLogEventMaxUcM              = 61,
        /// <summary>
        /// Duration takes 62, the next free code, and is the highest record type in this enum.
        /// </summary>
        paramLogEventDuration            = 62,  // 2.77.41-(06.09.21)
        /// <summary>
        /// Last equals the number of codes below it, 63, because each of 0 to 62 is used exactly
        /// once.
        /// </summary>
        paramLogEventTypeLast            = 63
    }
}
