/*
 * Numbers a set of value slots the same way, in base, P and M groups, but starting at 640 instead
 * of zero.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsProtNSOC", "valTypes", "2.76.40", "mpm/include/stngsprot.h", "TELCOMMS (2.76.40)-(01.03.2021)")]
    public enum CStngsProtNSOC_valTypes
    {
        valTCCType = 640,
        valLibTCC_Ias,
        valLibTCC_Ip,
        valLibTCC_Tmax,
        valLibTCC_Tmin,
        valLibTCC_Tm,
        valLibTCC_Ta,
        valLibTCC_Tres,
        valTD_Ip,
        valTD_Tt,
        valMode,
        valHLBM,
        /// <summary>
        /// Equals 652, one past the last base value rather than a count; subtracting 640 gives the
        /// 12 entries.
        /// </summary>
        valTypeLast,
        valTCCTypeP = 640,
        valLibTCC_IasP,
        valLibTCC_IpP,
        valLibTCC_TmaxP,
        valLibTCC_TminP,
        valLibTCC_TmP,
        valLibTCC_TaP,
        valLibTCC_TresP,
        valTD_IpP,
        valTD_TtP,
        valModeP,
        valHLBMP,
        /// <summary>
        /// M entries start at 652, so valModeM is 650 plus 12, or 662, and valTypeLastAll is 664.
        /// </summary>
        valTCCTypeM,
        valLibTCC_IasM,
        valLibTCC_IpM,
        valLibTCC_TmaxM,
        valLibTCC_TminM,
        valLibTCC_TmM,
        valLibTCC_TaM,
        valLibTCC_TresM,
        valTD_IpM,
        valTD_TtM,
        valModeM,
        valHLBMM,
        valTypeLastAll 
    }
}
