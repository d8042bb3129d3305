
/*
 * Indexes the value slots of the UVOV settings block at 2.50.0 and of the UV block at 2.45.0, and
 * both enums carry identical names and values. Each enum has seven base slots, a P group on the
 * same numbers and an M group shifted by valTypeLast.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsProtUVOV", "valTypes", "2.50.0", "mpm/include/stngsprot.h",
        "RC02E_Release_2.50E")]
    public enum CStngsProtUVOV_valTypes
    {
        valMode = 0,
        valUp,
        valTt,
        valRsrvd1,
        valRsrvd2,
        valRsrvd3,
        valRsrvd4,
        valTypeLast,
        /// <summary>
        /// The P members after valModeP number themselves 1 to 6, matching the base slots only
        /// while order and count stay equal.
        /// </summary>
        valModeP = valMode,
        valUpP,
        valTtP,
        valRsvrd1P,
        valRsrvd2P,
        valRsrvd3P,
        valRsrvd4P,
        /// <summary>
        /// Each M value is its base slot plus 7, for example valUpM = 1 + 7 = 8 and valTtM = 9, and
        /// valTypeLastAll = 14.
        /// </summary>
        valModeM = valMode + valTypeLast,
        valUpM = valUp + valTypeLast,
        valTtM = valTt + valTypeLast,
        valRsrvd1M = valRsrvd1 + valTypeLast,
        valRsrvd2M = valRsrvd2 + valTypeLast,
        valRsrvd3M = valRsrvd3 + valTypeLast,
        valRsrvd4M = valRsrvd4 + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }
    
    [EnumVersion("CStngsProtUV", "valTypes", "2.45.0", "mpm/include/stngsprot.h",
        "RC02E_Release_2_45")]
    public enum CStngsProtUV_valTypes
    {
        valMode = 0,
        valUp,
        valTt,
        valRsrvd1,
        valRsrvd2,
        valRsrvd3,
        valRsrvd4,
        valTypeLast,
        valModeP = valMode,
        valUpP,
        valTtP,
        valRsvrd1P,
        valRsrvd2P,
        valRsrvd3P,
        valRsrvd4P,
        valModeM = valMode + valTypeLast,
        valUpM = valUp + valTypeLast,
        valTtM = valTt + valTypeLast,
        valRsrvd1M = valRsrvd1 + valTypeLast,
        valRsrvd2M = valRsrvd2 + valTypeLast,
        valRsrvd3M = valRsrvd3 + valTypeLast,
        valRsrvd4M = valRsrvd4 + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }
}
