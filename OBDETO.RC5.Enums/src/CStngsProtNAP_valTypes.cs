/*
 * Numbers one set of value slots in three aligned groups: base names, P names that reuse the same
 * numbers, and M names that follow them. A base name and its P twin therefore compare equal.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsProtNAP", "valTypes", "2.75.0", "mpm/include/stngsprot.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum CStngsProtNAP_valTypes
    {
        valProtType,
        valDirMode,
        valOperMode,
        valAdmPickup,
        valCondPickup,
        valSuscPickup,
        valAngle,
        valMinU0,
        valTt,
        valTres,
        valRsrvd1,
        valRsrvd2,
        valRsrvd3,
        valRsrvd4,
        /// <summary>
        /// Equals 14, the count of base values, and it is also the number valProtTypeM receives.
        /// </summary>
        valTypeLast,
        valProtTypeP = 0,
        valDirModeP,
        valOperModeP,
        valAdmPickupP,
        valCondPickupP,
        valSuscPickupP,
        valAngleP,
        valMinU0P,
        valTtP,
        valTresP,
        valRsvrd1P,
        valRsrvd2P,
        valRsrvd3P,
        valRsrvd4P,
        /// <summary>
        /// M entries are offset by 14, so valAngleM is 6 plus 14, or 20, and valTypeLastAll ends at
        /// 28.
        /// </summary>
        valProtTypeM,
        valDirModeM,
        valOperModeM,
        valAdmPickupM,
        valCondPickupM,
        valSuscPickupM,
        valAngleM,
        valMinU0M,
        valTtM,
        valTresM,
        valRsrvd1M,
        valRsrvd2M,
        valRsrvd3M,
        valRsrvd4M,
        valTypeLastAll,
    }
}
