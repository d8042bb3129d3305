/*
 * Lists the record types of the 'Parameters' log kept in sys/loggingParams.rcData as integer codes
 * numbered 0 to 64 without gaps. The attribute ties the enum to paramLogEventTypes_v2_84_1, and
 * the two declare the same 65 names with the same values. A stored type is read by casting its
 * integer to this enum. A number above 64 still casts without error but matches no named member.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Типы записей в журнале 'Параметры'
    /// Сохраняется в файле sys/loggingParams.rcData.
    /// </summary>
    [EnumLastVersion(typeof(paramLogEventTypes_v2_84_1))]
    public enum paramLogEventTypes_LastVer
    {
        /// <summary>
        /// Zero is the value a default or zero-filled instance of this enum takes, so an unset type
        /// reads as None.
        /// </summary>
        paramLogEventTypeNone            = 0,
        paramLogEventOnOff               = 1, /* resClsElement */
        paramLogEventCmdSrc              = 2, /* resClsConMode */
        paramLogEventProtElem            = 3, /* resClsProtElem */
        paramLogEventOpCtrl              = 4, /* resClsOpCtrl */
        paramLogEventSrc                 = 5, /* resClsSrc */
        paramLogEventArStep              = 6, /* resClsProtElemStep */
        /// <summary>
        /// Codes 7 to 16 carry a TLim note and codes 17 to 25 a TValue note; the notes are left as
        /// they stand.
        /// </summary>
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
        /// <summary>
        /// Codes 29 to 38 form two sets with the same five names in the same order, one with suffix
        /// P (29 to 33) and one with suffix M (34 to 38), so each M code is its P code plus 5, for
        /// example MaxU2P 31 and MaxU2M 36.
        /// </summary>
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
        /// Codes 39 to 41 repeat that pattern for MaxF: the plain code, then P, then M.
        /// </summary>
        paramLogEventMaxF                = 39, /* TLim */
        paramLogEventMaxFP               = 40, /* TLim */
        paramLogEventMaxFM               = 41, /* TLim */
        paramLogEventSecCount            = 42, /* TLim */
        paramLogEventXf                  = 43, /* TLim */
        paramLogEventX1                  = 44, /* TLim */
        paramLogEventX0                  = 45, /* TLim */
        paramLogEventMaxUn               = 46, /* TLim */
        paramLogEventAn                  = 47, /* TLim, PTP_100_Belaru*/
        paramLogEventConvert             = 48, /* PTP_100_Belaru */
        paramLogEventMaxdFdt             = 49, /* КРЗП */
        /// <summary>
        /// Codes 50 to 61 run as Min/Max pairs over phases a, b and c, first with suffix P (50 to
        /// 55) and then with suffix M (56 to 61), so each M code is its P code plus 6, as with
        /// MinUaP 50 and MinUaM 56.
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
        paramLogEventDuration            = 62,  // 2.77.41-(06.09.21)
        /// <summary>
        /// Code 63 is the one member this enum has beyond paramLogEventTypes_v2_77_42, where 63 is
        /// taken by that enum's Last.
        /// </summary>
        paramLogEventMaxVoltAngleShift   = 63,
        /// <summary>
        /// Last, 64, is one past the highest record code, 63, and so equals the count of codes 0 to
        /// 63. A loop from 0 to Last minus one visits every type. Adding a code before Last means
        /// raising this value by one to keep that relation.
        /// </summary>
        paramLogEventTypeLast            = 64
    }
}
