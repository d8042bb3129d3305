
/*
 * Indexes the VU settings value slots with seven base slots, a P group on the same numbers and an
 * M group shifted by valTypeLast.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsProtVU", "valTypes", "2.45.0", "mpm/include/stngsprot.h",
        "RC02E_Release_2_45")]
    public enum CStngsProtVU_valTypes
    {
        valMode = 0,
        valUu,
        valTt,
        valRsrvd1,
        valRsrvd2,
        valRsrvd3,
        valRsrvd4,
        valTypeLast,
        valModeP = valMode,
        valUuP,
        valTtP,
        valRsvrd1P,
        valRsrvd2P,
        valRsrvd3P,
        valRsrvd4P,
        /// <summary>
        /// valUuM = 1 + 7 = 8 and valTtM = 2 + 7 = 9, and valTypeLastAll = 14 covers both groups.
        /// </summary>
        valModeM = valMode + valTypeLast,
        valUuM = valUu + valTypeLast,
        valTtM = valTt + valTypeLast,
        valRsrvd1M = valRsrvd1 + valTypeLast,
        valRsrvd2M = valRsrvd2 + valTypeLast,
        valRsrvd3M = valRsrvd3 + valTypeLast,
        valRsrvd4M = valRsrvd4 + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }
}
