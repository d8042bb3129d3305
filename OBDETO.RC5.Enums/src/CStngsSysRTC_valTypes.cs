/*
 * Value-type codes for CStngsSysRTC, from valDateFormat at 0 to valDaylightSavingTimeEnd at 5,
 * with valTypeLast at 6 as their count.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsSysRTC", "valTypes", "2.45.0",
                  "mpm/include/stngssys.h",
                  "RC02E_Release_2_45")]
    public enum CStngsSysRTC_valTypes
    {
        valDateFormat,
        valTimeFormat,
        valDaylightSavingEn,
        valDaylightSavingOffset,
        valDaylightSavingTimeStart,
        valDaylightSavingTimeEnd,
        valTypeLast
    }    
}
