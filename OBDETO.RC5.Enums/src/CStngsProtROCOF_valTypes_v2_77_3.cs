
/*
 * Sets out the numbering of the ROCOF settings values in two enums with identical numbers: one
 * carries the version attribute, and the other is marked as the latest layout and points at it
 * through its attribute's type argument. Each value has a base slot, a P name with the same number
 * and an M slot shifted by the base count.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Kept in step with CStngsProtROCOF_valTypes_v2_77_3 as the latest layout. There are 7 base
    /// values, so the M values are offset by 7 and valTypeLastAll is 14.
    /// </summary>
    [EnumLastVersion(typeof(CStngsProtROCOF_valTypes_v2_77_3))]
    public enum CStngsProtROCOF_valTypes_LastVer
    {
        valMode = 0,
        valUmin,
        valT,
        valdFdt,
        valTt,
        valFdz,
        valFwz,
        valTypeLast,
        /// <summary>
        /// valModeP resets the count to 0, so valUminP to valFwzP take 1 to 6 implicitly, matching
        /// their base values.
        /// </summary>
        valModeP = valMode,
        valUminP,
        valTP,
        valdFdtP,
        valTtP,
        valFdzP,
        valFwzP,
        /// <summary>
        /// valModeM is 0 + 7 = 7, the same number as valTypeLast, so a raw 7 cannot tell the two
        /// apart.
        /// </summary>
        valModeM = valMode + valTypeLast,
        valUminM = valUmin + valTypeLast,
        valTM = valT + valTypeLast,
        valdFdtM = valdFdt + valTypeLast,
        valTtM = valTt + valTypeLast,
        valFdzM = valFdz + valTypeLast,
        valFwzM = valFwz + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }

    [EnumVersion("CStngsProtROCOF", "valTypes", "2.77.3", "mpm/include/stngsprot.h",
        "TELCOMMS (2.77.3)-(09.04.2021)")]
    public enum CStngsProtROCOF_valTypes_v2_77_3
    {
        /// <summary>
        /// Each number here must stay equal to the LastVer enum above, which names this type as its
        /// latest version.
        /// </summary>
        valMode = 0,
        valUmin,
        valT,
        valdFdt,
        valTt,
        valFdz,
        valFwz,
        valTypeLast,
        valModeP = valMode,
        valUminP,
        valTP,
        valdFdtP,
        valTtP,
        valFdzP,
        valFwzP,
        valModeM = valMode + valTypeLast,
        valUminM = valUmin + valTypeLast,
        valTM = valT + valTypeLast,
        valdFdtM = valdFdt + valTypeLast,
        valTtM = valTt + valTypeLast,
        valFdzM = valFdz + valTypeLast,
        valFwzM = valFwz + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }
}
