/*
 * Value-type codes for CStngsSysPSE, numbered 0 to 5 by position, with valTypeLast at 6 as their
 * count.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsSysPSE", "valTypes", "2.45.0",
                  "mpm/include/stngssys.h",
                  "RC02E_Release_2_45")]
    public enum CStngsSysPSE_valTypes
    {
        valSysShutdownLvl,
        valRTUresetCycle,
        valRTUresetDuration,
        valRTUshutdownLvl,
        valRTUratedVolt,
        valRatedBattCap,
        valTypeLast
    }    
}
