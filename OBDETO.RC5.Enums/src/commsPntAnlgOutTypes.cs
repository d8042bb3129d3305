/*
 * Gives integer codes 0 to 10 to analog output communication points for version 2.45.0, with a
 * date-time split into three parts followed by separate calendar and clock fields.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
/// commsPntAnlgOutTypes version 2.45.0
/// </summary>
/// <remarks>
/// Generated from "mpm/include/commspnts.h", structure commsPntAnlgOutTypes
/// in RC02E_Release_2_45
/// </remarks>
[EnumVersion("", "commsPntAnlgOutTypes", "2.45.0", "mpm/include/commspnts.h", "RC02E_Release_2_45")]
public enum commsPntAnlgOutTypes
{
  commsPntAnlgOutDateTimeHigh = 0,
  commsPntAnlgOutDateTimeMiddle = 1,
  commsPntAnlgOutDateTimeLow = 2,
  commsPntAnlgOutSummerTime = 3,
  commsPntAnlgOutYear = 4,
  commsPntAnlgOutMonth = 5,
  commsPntAnlgOutDayMonth = 6,
  commsPntAnlgOutHours = 7,
  commsPntAnlgOutMinutes = 8,
  commsPntAnlgOutSec = 9,
  commsPntAnlgOutMillisec = 10,
  /// <summary>
  /// 11 is one past Millisec at 10, so it equals the count of members before it.
  /// </summary>
  commsPntAnlgOutTypesLast = 11,
}
}
