
/*
 * Indexes the SEFID settings value slots with ten base slots 0 to 9, a P group that reuses those
 * numbers and an M group at 10 to 19.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsProtSEFID", "valTypes", "2.75.0", "mpm/include/stngsprot.h",
        "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum CStngsProtSEFID_valTypes
    {
        valOperMode = 0,
        valDetType,
        valIp,
        valAt,
        valTd,
        valTres,
        valFITres,
        valRsrvd1,
        valRsrvd2,
        valRsrvd3,
        valTypeLast,
        valOperModeP = valOperMode,
        valDetTypeP,
        valIpP,
        valAtP,
        valTdP,
        valTresP,
        valFITresP,
        valRsvrd1P,
        valRsrvd2P,
        valRsrvd3P,
        /// <summary>
        /// Each M value is its base slot plus 10, for example valTresM = 5 + 10 = 15, and
        /// valTypeLastAll = 20 counts both groups.
        /// </summary>
        valOperModeM = valOperMode + valTypeLast,
        valDetTypeM = valDetType + valTypeLast,
        valIpM = valIp + valTypeLast,
        valAtM = valAt + valTypeLast,
        valTdM = valTd + valTypeLast,
        valTresM = valTres + valTypeLast,
        valFITresM = valFITres + valTypeLast,
        valRsrvd1M = valRsrvd1 + valTypeLast,
        valRsrvd2M = valRsrvd2 + valTypeLast,
        valRsrvd3M = valRsrvd3 + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }
}
