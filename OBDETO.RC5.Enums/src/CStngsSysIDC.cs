/*
 * Declares the per-version value list for CStngsSysIDC with explicit numbers. valTypeLast is 11
 * and marks the end of the plain values 0 to 10, not the end of the enum; the selector sits at 12,
 * and later versions append further values after it. valTypeLastAll is implicit, one past the
 * highest member: 13 when the list stops at the selector, up to 30 in 2.83.1. A loop bounded by
 * valTypeLast never reaches the selector or the appended values. One renumbering appears, with
 * 2.83.1 shifting four members that 2.79.7 places at 23 to 26.
 */
namespace OBDETO.RC5.Enums
{
  /// <summary>View of enum CStngsSysIDC::valTypes in version 2.45.0</summary>
  [EnumVersion( "CStngsSysIDC", "valTypes", "2.45.0",
    "mpm/include/stngssys.h", "RC02E_Release_2_45")]
  public enum CStngsSysIDC_valTypes_v2_45_0
  {
    /// <summary>
    /// Values are explicit here, so a member's number does not depend on its position, unlike the
    /// implicit list in CStngsSysCfg.
    /// </summary>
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
    /// <summary>
    /// 11 is only a bound, with no member of its own, so values 0 to 10 are the eleven plain
    /// values.
    /// </summary>
    valTypeLast = 11,
    valLdProfStepIdx = 12,            // selector
    /// <summary>
    /// Implicit 13, one past the selector at 12.
    /// </summary>
    valTypeLastAll        // val + selector
  };

  /// <summary>View of enum CStngsSysIDC::valTypes in version 2.76.69</summary>
  [EnumVersion( "CStngsSysIDC", "valTypes", "2.76.69",
	"mpm/include/stngssys.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
  public enum CStngsSysIDC_valTypes_v2_76_69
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
	/// <summary>
	/// Swell and sag values take 13 to 20, above both valTypeLast and the selector, so
	/// valTypeLastAll becomes 21.
	/// </summary>
	valSwellMode = 13,
	valSwellTd = 14,
	valSwellTr = 15,
	valSwellUp = 16,
	valSagMode = 17,
	valSagTd = 18,
	valSagTr = 19,
	valSagUp = 20,
	valTypeLastAll        // val + selector
  };

  /// <summary>View of enum CStngsSysIDC::valTypes in version 2.76.85</summary>
  [EnumVersion( "CStngsSysIDC", "valTypes", "2.76.85",
	"mpm/include/stngssys.h", "TELCOMMS (2.76.85)-(06.02.2020)")]
  public enum CStngsSysIDC_valTypes_v2_76_85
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
	/// <summary>
	/// This version stops at the selector, so valTypeLastAll is 13 and codes 13 to 20 have no name.
	/// </summary>
	valTypeLastAll        // val + selector
  };

  /// <summary>View of enum CStngsSysIDC::valTypes in version 2.76.92</summary>
  [EnumVersion( "CStngsSysIDC", "valTypes", "2.76.92",
	"mpm/include/stngssys.h", "TELCOMMS (2.76.92)-(25.12.2020)")]
  public enum CStngsSysIDC_valTypes_v2_76_92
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
	/// <summary>
	/// Same swell and sag values as 2.76.69, and valTypeLastAll is 21.
	/// </summary>
	valTypeLastAll        // val + selector
  };

  /// <summary>View of enum CStngsSysIDC::valTypes in version 2.77.3</summary>
  [EnumVersion( "CStngsSysIDC", "valTypes", "2.77.3",
	"mpm/include/stngssys.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
  public enum CStngsSysIDC_valTypes_v2_77_3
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
	/// <summary>
	/// Again ends at the selector, so valTypeLastAll is 13.
	/// </summary>
	valTypeLastAll        // val + selector
  };

  /// <summary>View of enum CStngsSysIDC::valTypes in version 2.77.42</summary>
  [EnumVersion( "CStngsSysIDC", "valTypes", "2.77.42",
	"mpm/include/stngssys.h", "TELCOMMS (2.77.42)-(24.09.2021)")]
  public enum CStngsSysIDC_valTypes_v2_77_42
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
    /// <summary>
    /// valSwellTlim at 21 and valSagTlim at 22 give valTypeLastAll 23.
    /// </summary>
    valSwellTlim = 21,
    valSagTlim = 22,
    valTypeLastAll        // val + selector
  }

  /// <summary>View of enum CStngsSysIDC::valTypes in version 2.79.7</summary>
  [EnumVersion("CStngsSysIDC", "valTypes", "2.79.7",
	"mpm/include/stngssys.h", "TELCOMMS (2.79.007)-(30.01.2023)")]
  public enum CStngsSysIDC_valTypes_v2_79_7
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
	/// <summary>
	/// Four values take 23 to 26, giving valTypeLastAll 27.
	/// </summary>
	valModeClosed = 23,
	valTd = 24,
	valModeTimer = 25,
	valTr = 26,
	valTypeLastAll        // val + selector
  }

  /// <summary>View of enum CStngsSysIDC::valTypes in version 2.83.1</summary>
  [EnumVersion("CStngsSysIDC", "valTypes", "2.83.1",
	"mpm/include/stngssys.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
  public enum CStngsSysIDC_valTypes_v2_84_1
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
	/// <summary>
	/// Three values are inserted at 23 to 25, so valModeClosed, valTd, valModeTimer and valTr move
	/// from 23 to 26 in 2.79.7 to 26 to 29 here. A stored 23 therefore means valModeClosed under
	/// 2.79.7 but valTpreFault here.
	/// </summary>
	valTpreFault = 23,
	valTFault = 24,
	valTpostFault = 25,
	valModeClosed = 26,
	valTd = 27,
	valModeTimer = 28,
	valTr = 29,
	/// <summary>
	/// Implicit 30, one past valTr.
	/// </summary>
	valTypeLastAll        // val + selector
  }
}
