/*
 * Holds copies of the newest CStngsSysIDC and CStngsSysCfg value lists, each tagged with
 * EnumLastVersion naming the versioned type it copies. Nothing in the language checks that the
 * members match the named type, so they must be edited together.
 */
namespace OBDETO.RC5.Enums
{
  /// <summary>View of all enum's last version</summary>
  [EnumLastVersion( typeof( CStngsSysIDC_valTypes_v2_84_1 ) )]
  public enum CStngsSysIDC_valTypes_LastVer
  {
    valLdProfStep = 0,
    valAGTenable = 1,
    valSummerWeekendGrpN = 2,
    valSummerWorkingDaysGrpN = 3,
    valWinterWeekendGrpN = 4,
    valWinterWorkingDaysGrpN = 5,
    valSummerStart = 6,
    valSummerEnd = 7,
    valWeekendStart = 8,
    valWeekendEnd = 9,
    valOscSampleRate = 10,
    valTypeLast = 11,
    valLdProfStepIdx = 12,            // selector
    valSwellMode = 13,
    valSwellTd = 14,
    valSwellTr = 15,
    valSwellUp = 16,
    valSagMode = 17,
    valSagTd = 18,
    valSagTr = 19,
    valSagUp = 20,
    valSwellTlim = 21,
    valSagTlim = 22,
    valTpreFault = 23,
    valTFault = 24,
    valTpostFault = 25,
    valModeClosed = 26,
    valTd = 27,
    valModeTimer = 28,
    valTr = 29,
    /// <summary>
    /// Implicit 30 here, matching the numbering of the 2.83.1 list, including the shifted
    /// valModeClosed to valTr.
    /// </summary>
    valTypeLastAll        // val + selector
  }

  /// <summary>View of all enum's last version</summary>
  [EnumLastVersion( typeof( CStngsSysCfg_valTypes_v2_77_42 ) )]
  public enum CStngsSysCfg_valTypes_LastVer
  {
    valRecloserType = 0,
    valFrated,
    valUrated,
    valSideTerm,
    valWireTerm,
    valModeCPM,
    valModeIOM,
    valModeBTM,
    valModeRTU1,
    valModeRS232_2,
    valsSourceP,
    valsSourceM,
    valNetworkType,
    valModeTripBlocking,
    /// <summary>
    /// valSMType is 14 and valTypeLast is 15, matching the 2.77.42 type named in the attribute.
    /// </summary>
    valSMType,
    valTypeLast
  }
}
