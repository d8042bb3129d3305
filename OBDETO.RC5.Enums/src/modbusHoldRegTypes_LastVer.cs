/*
 * Mirrors modbusHoldRegTypes_v2_75_0, the type named in the attribute, member for member. Implicit
 * values run from 0 for modbusHoldRegDateTimeHigh to 11 for modbusHoldRegReserved, so
 * modbusHoldRegTypeLast is 12.
 */
namespace OBDETO.RC5.Enums
{
    [EnumLastVersion(typeof(modbusHoldRegTypes_v2_75_0))]
    public enum modbusHoldRegTypes_LastVer : int
    {
        modbusHoldRegDateTimeHigh   = 0,   
        modbusHoldRegDateTimeMiddle,      
        modbusHoldRegDateTimeLow,         
        modbusHoldRegSummerTime,           
        modbusHoldRegYear,                 
        modbusHoldRegMonth,               
        modbusHoldRegDayMonth,            
        modbusHoldRegHours,                
        modbusHoldRegMinutes,              
        modbusHoldRegSec,                 
        modbusHoldRegMillisec,            
        modbusHoldRegReserved,  
        modbusHoldRegTypeLast,
    };
}
