/*
 * Numbers the value slots of the CStateMon state for two tagged releases, plus a LastVer copy that
 * its EnumLastVersion attribute ties to the v2_74_0 type. Each layout has a first group ending at
 * valTypeLast (25) and a second group continuing from 26, and it ends with valTypeLastAll. The
 * later release only appends open and closed timer entries, so the numbers it shares with the
 * older release stay the same.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Members and values match CStateMon_valTypes_v2_72_14 exactly.
    /// </summary>
    [EnumLastVersion(typeof(CStateMon_valTypes_v2_74_0))]
    public enum CStateMon_valTypes_LastVer
    {
        valIDStngsSys,
        valIDStngsProt1,
        valIDStngsProt2,
        valIDStngsProt3,
        valIDStngsProt4,
        valIDStngsPCI,
        valIDStngsTCI,
        valIDStngsTDI,
        valIDStngsUDDG,
        valIDSysCfg,
        valSysRestart,
        valDSPrestart,
        valSim,
        valContrast,
        valRollTime,
        valContactWear,
        valTmprCPM,
        valStngsInfo,
        valDspWdt,
        valState3,
        valState4,
        valState5,
        valState6,
        valState7,
        valState8,
        /// <summary>
        /// valTypeLast is itself a member, so valSysTime continues at 26 instead of restarting the
        /// count.
        /// </summary>
        valTypeLast,
        valSysTime,
        valDateTimeHigh,
        valDateTimeMiddle,
        valDateTimeLow,
        valSummerTime,
        valYear,
        valMonth,
        valDayMonth,
        valHours,
        valMinutes,
        valSeconds,
        valMilliseconds,
        valAROk,
        valCloseABR,
        valOpCtrlOpen,
        valOpCtrlClose,
        /// <summary>
        /// Opening timer slots run from 42 to 50 (valOpenProt through valOpenManual), and
        /// valOpenTmrStart and valOpenTmrLast mark the two ends.
        /// </summary>
        valOpenTmrStart,
        /// <summary>
        /// An alias takes no new number: valOpenToLockout follows as 43, one after the alias's 42.
        /// </summary>
        valOpenProt = valOpenTmrStart,
        valOpenToLockout,
        valOpenToReclose,
        valOpenMMI,
        valOpenIOI,
        valOpenPCI,
        valOpenTCI,
        valOpenTDI,
        valOpenManual,
        valOpenTmrLast = valOpenManual,
        /// <summary>
        /// Closing timer slots run from 51 to 56, with the same start and end aliases.
        /// </summary>
        valClosedTmrStart,
        valClosedProt = valClosedTmrStart,
        valClosedMMI,
        valClosedIOI,
        valClosedPCI,
        valClosedTCI,
        valClosedTDI,
        valClosedTmrLast = valClosedTDI,
        /// <summary>
        /// Gets 57, so it counts every distinct number from 0 to 56, valTypeLast included.
        /// </summary>
        valTypeLastAll,
    }

    [EnumVersion("CStateMon", "valTypes", "2.45.0", "mpm/include/statesys.h", "RC02E_Release_2_45")]
    public enum CStateMon_valTypes_v2_45_0
    {
        valIDStngsSys,
        valIDStngsProt1,
        valIDStngsProt2,
        valIDStngsProt3,
        valIDStngsProt4,
        valIDStngsPCI,
        valIDStngsTCI,
        valIDStngsTDI,
        valIDStngsUDDG,
        valIDSysCfg,
        valSysRestart,
        valDSPrestart,
        valSim,
        valContrast,
        valRollTime,
        valContactWear,
        valTmprCPM,
        valStngsInfo,
        valDspWdt,
        valState3,
        valState4,
        valState5,
        valState6,
        valState7,
        valState8,
        valTypeLast,
        valSysTime,
        valDateTimeHigh,
        valDateTimeMiddle,
        valDateTimeLow,
        valSummerTime,
        valYear,
        valMonth,
        valDayMonth,
        valHours,
        valMinutes,
        valSeconds,
        valMilliseconds,
        valAROk,
        valCloseABR,
        valOpCtrlOpen,
        valOpCtrlClose,
        /// <summary>
        /// Here valTypeLastAll is 42, one past valOpCtrlClose at 41; the later layouts put
        /// valOpenTmrStart at 42 instead.
        /// </summary>
        valTypeLastAll,
    }

    [EnumVersion("CStateMon", "valTypes", "2.72.14", "mpm/include/statesys.h", "ba2df1a3fdcca6847aec506c6c563037d3f4d58d")]
    public enum CStateMon_valTypes_v2_72_14
    {
        valIDStngsSys,
        valIDStngsProt1,
        valIDStngsProt2,
        valIDStngsProt3,
        valIDStngsProt4,
        valIDStngsPCI,
        valIDStngsTCI,
        valIDStngsTDI,
        valIDStngsUDDG,
        valIDSysCfg,
        valSysRestart,
        valDSPrestart,
        valSim,
        valContrast,
        valRollTime,
        valContactWear,
        valTmprCPM,
        valStngsInfo,
        valDspWdt,
        valState3,
        valState4,
        valState5,
        valState6,
        valState7,
        valState8,
        valTypeLast,
        valSysTime,
        valDateTimeHigh,
        valDateTimeMiddle,
        valDateTimeLow,
        valSummerTime,
        valYear,
        valMonth,
        valDayMonth,
        valHours,
        valMinutes,
        valSeconds,
        valMilliseconds,
        valAROk,
        valCloseABR,
        valOpCtrlOpen,
        valOpCtrlClose,
        valOpenTmrStart,
        valOpenProt = valOpenTmrStart,
        valOpenToLockout,
        valOpenToReclose,
        valOpenMMI,
        valOpenIOI,
        valOpenPCI,
        valOpenTCI,
        valOpenTDI,
        valOpenManual,
        valOpenTmrLast = valOpenManual,
        valClosedTmrStart,
        valClosedProt = valClosedTmrStart,
        valClosedMMI,
        valClosedIOI,
        valClosedPCI,
        valClosedTCI,
        valClosedTDI,
        valClosedTmrLast = valClosedTDI,
        /// <summary>
        /// Moves from 42 in the 2.45.0 layout to 57 here, the only existing name whose number
        /// differs between the two.
        /// </summary>
        valTypeLastAll,
    }
}
