/*
 * Numbers a short set of value slots from zero in base, P and M groups of seven entries each.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsProtNVS", "valTypes", "2.75.0", "mpm/include/stngsprot.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum CStngsProtNVS_valTypes
    {
        valMode,
        valUp,
        valTt,
        valRsrvd1,
        valRsrvd2,
        valRsrvd3,
        valRsrvd4,
        valTypeLast,
        valModeP = 0,
        valUpP,
        valTtP,
        valRsvrd1P,
        valRsrvd2P,
        valRsrvd3P,
        valRsrvd4P,
        /// <summary>
        /// M entries start at valTypeLast, which is 7, so valTtM is 9 and valTypeLastAll is 14.
        /// </summary>
        valModeM,
        valUpM,
        valTtM,
        valRsrvd1M,
        valRsrvd2M,
        valRsrvd3M,
        valRsrvd4M,
        valTypeLastAll,
    }
}
