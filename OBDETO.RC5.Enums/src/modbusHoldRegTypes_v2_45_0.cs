/*
 * Names the holding-register numbers of the 2.45.0 table, numbered implicitly from 0. The three
 * DateTime parts and the summer-time entry take 0 to 3, and year through milliseconds take 4 to
 * 10.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("", "modbusHoldRegTypes", "2.45.0", "mpm/include/commspnts.h", "RC02E_Release_2_45")]
    public enum modbusHoldRegTypes_v2_45_0 : int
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
        /// <summary>
        /// Equals 11 here, because this table has no modbusHoldRegReserved entry.
        /// </summary>
        modbusHoldRegTypeLast,
    };
}
