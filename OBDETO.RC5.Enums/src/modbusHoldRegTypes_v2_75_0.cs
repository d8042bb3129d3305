/*
 * Names the holding-register numbers of the 2.75.0 table, implicitly numbered from 0. The DateTime
 * parts, the summer-time entry and year through milliseconds keep the values 0 to 10 used in
 * modbusHoldRegTypes_v2_45_0.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("", "modbusHoldRegTypes", "2.75.0", "mpm/include/commspnts.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum modbusHoldRegTypes_v2_75_0 : int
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
        /// modbusHoldRegReserved takes 11, which pushes modbusHoldRegTypeLast from 11 in the 2.45.0
        /// table to 12.
        /// </summary>
        modbusHoldRegReserved,            
        modbusHoldRegTypeLast,
    };
}
