
/*
 * Indexes the value slots of the UFOF settings block at 2.57.4 and of the UF block at 2.45.0, in
 * two enums with the same member list and values. Each enum has seven base slots, a P group
 * reusing 0 to 6 and an M group at 7 to 13.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsProtUFOF", "valTypes", "2.57.4", "mpm/include/stngsprot.h",
        "3f2c168cd997bffad8e0fe3487e49f53a27ebbe6")]
    public enum CStngsProtUFOF_valTypes
    {
        valMode = 0,
        valFp,
        valTt,
        valRsrvd1,
        valRsrvd2,
        valRsrvd3,
        valRsrvd4,
        valTypeLast,
        /// <summary>
        /// The P members after valModeP number themselves 1 to 6, so they match the base slots only
        /// while order and count stay equal.
        /// </summary>
        valModeP = valMode,
        valFpP,
        valTtP,
        valRsvrd1P,
        valRsrvd2P,
        valRsrvd3P,
        valRsrvd4P,
        /// <summary>
        /// Each M value is its base slot plus 7, for example valFpM = 1 + 7 = 8, and valTypeLastAll
        /// is 14.
        /// </summary>
        valModeM = valMode + valTypeLast,
        valFpM = valFp + valTypeLast,
        valTtM = valTt + valTypeLast,
        valRsrvd1M = valRsrvd1 + valTypeLast,
        valRsrvd2M = valRsrvd2 + valTypeLast,
        valRsrvd3M = valRsrvd3 + valTypeLast,
        valRsrvd4M = valRsrvd4 + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }
    
    /// <summary>
    /// Its values equal those of CStngsProtUFOF_valTypes member for member, so a cast between the
    /// two through int keeps the same slot.
    /// </summary>
    [EnumVersion("CStngsProtUF", "valTypes", "2.45.0", "mpm/include/stngsprot.h",
        "RC02E_Release_2_45")]
    public enum CStngsProtUF_valTypes
    {
        valMode = 0,
        valFp,
        valTt,
        valRsrvd1,
        valRsrvd2,
        valRsrvd3,
        valRsrvd4,
        valTypeLast,
        valModeP = valMode,
        valFpP,
        valTtP,
        valRsvrd1P,
        valRsrvd2P,
        valRsrvd3P,
        valRsrvd4P,
        valModeM = valMode + valTypeLast,
        valFpM = valFp + valTypeLast,
        valTtM = valTt + valTypeLast,
        valRsrvd1M = valRsrvd1 + valTypeLast,
        valRsrvd2M = valRsrvd2 + valTypeLast,
        valRsrvd3M = valRsrvd3 + valTypeLast,
        valRsrvd4M = valRsrvd4 + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }
}
