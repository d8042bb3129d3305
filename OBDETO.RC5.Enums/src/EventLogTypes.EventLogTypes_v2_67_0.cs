namespace OBDETO.RC5.Enums
{
    // EventLogTypes.v2_67_0
    [EnumVersion("", "eventLogTypes", "2.67.0", "mpm/include/rclogs.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
    public enum eventLogTypes_v2_67_0 {
        /* Each 'event types interval' defines an order:
		the greater interval - the more critical this log event type is.
	*/
	eventLogTypeFirst = 0,

	/* 0 - 30, including Main Events, Trip Requests and Close Requests */
	eventLogFltBF = eventLogTypeFirst,
	eventLogFltShortCircuit,	/* For reports only (1 time logging, instead individual phase faults) */
	eventLogFltSEF,				/* NEW for Imax. For reports only (1 time logging, instead individual SEF) */
	eventLogFltVU,              /* Modified 02.05.2002, 3 time logging (was: eventLogStVU) */
	eventLogFltCU,              /* Modified 02.05.2002, 3 time logging (was: eventLogStCU) */
	eventLogFltUV,              /* Modified 08.11.2004, 3 time logging (was: eventLogStUV) */
	eventLogFltUF,
	eventLogFltLS,
	eventLogFltDropout,
	/// <summary>
	/// Open2Lockout (9) sits below Open2Reclose (10). Within the first interval a lower number is
	/// parsed first, so these two must not be swapped.
	/// </summary>
	eventLogOpen2Lockout, /* more critical than eventLogOpen2Reclose to get parsed first */
	eventLogOpen2Reclose,
	eventLogClosed,
	eventLogReclosed,
	eventLogZSC,
	eventLogTripReq,
	eventLogCloseReq,
	eventLogSimStartTestN,
	eventLogSimTestSeqCompleted,
	eventLogSimTestSeqAborted,
	eventLogAddition,
	eventLogFltOV,
	eventLogSourcePlus,
	eventLogSourceMinus,
	eventLogSourceLost,
	eventLogSourceFound,
	eventLogProtElemResetting,
	eventLogCLPpassive,
	eventLogCLPcharged,
	eventLogCLPtimingUp,
	eventLogABRtimingUp,
	eventLogFltOF,

	/// <summary>
	/// This is 30, so the trip-request block starts at 31. Adding a main event here moves every
	/// later code up by one. That is exactly the difference from 2.68.0.
	/// </summary>
	eventLogTypeLast = eventLogFltOF,
	/* End of Main Events*/

	/* 31 - 77 Trip Requests */
	eventLogTripReqStart = eventLogTypeLast + 1,
	eventLogTripReqMMI = eventLogTripReqStart + 1,
	eventLogTripReqIOI,
	eventLogTripReqPCI,
	eventLogTripReqTCI,
	eventLogTripReqTDI,
	eventLogTripReqManual,
	eventLogTripReqUnusedUndef,
	eventLogTripReqUnusedAGT,
	eventLogTripReqUnusedRTC,
	eventLogTripReqSim,
	/// <summary>
	/// eventLogTripReqOC1a is 42. Codes 43 to 76 are left for later protection reasons, up to the
	/// fixed eventLogTripReqProtEnd of 77.
	/// </summary>
	eventLogTripReqOC1a,    /* This MUST be the last by the reason (protection(s)) */
	/* We reserved 30 times.. give as much as we need */
	eventLogTripReqProtEnd = 77,
	/// <summary>
	/// Both this (78) and eventLogCloseReqStart equal 78. Whichever name ToString returns for 78 is
	/// not defined by C#.
	/// </summary>
	eventLogTripReqEnd,

	/* 78 - 124 Close Requests */
	eventLogCloseReqStart = eventLogTripReqEnd,
	eventLogCloseReqMMI = eventLogCloseReqStart + 1,
	eventLogCloseReqIOI,
	eventLogCloseReqPCI,
	eventLogCloseReqTCI,
	eventLogCloseReqTDI,
	eventLogCloseReqUnusedManual,
	eventLogCloseReqUnusedUndef,
	eventLogCloseReqUnusedAGT,
	eventLogCloseReqUnusedRTC,
	eventLogCloseReqSim,
	eventLogCloseReqOC1a,
	/* We reserved 45 times.. give as much as we need */
	eventLogCloseReqProtEnd = 124,
	eventLogCloseReqEnd,

	/* 125 - 155 Lockout reasons */
	eventLogOpen2LockoutStart = eventLogCloseReqEnd,
	/// <summary>
	/// The lockout reason code is eventLogOpen2LockoutStart plus the protection element's index in
	/// the eventGrp block. For example, OC1A is 125+0 = 125 and UF is 125+20 = 145.
	/// </summary>
	eventLogOpen2LockoutOC1A = eventLogOpen2LockoutStart,
	eventLogOpen2LockoutOC1B,
	eventLogOpen2LockoutOC1C,
	eventLogOpen2LockoutOC2A,
	eventLogOpen2LockoutOC2B,
	eventLogOpen2LockoutOC2C,
	eventLogOpen2LockoutOC3A,
	eventLogOpen2LockoutOC3B,
	eventLogOpen2LockoutOC3C,
	eventLogOpen2LockoutEF1,
	eventLogOpen2LockoutEF2,
	eventLogOpen2LockoutEF3,
	eventLogOpen2LockoutLLOCA,
	eventLogOpen2LockoutLLOCB,
	eventLogOpen2LockoutLLOCC,
	eventLogOpen2LockoutLLEF,
	eventLogOpen2LockoutSEF,
	eventLogOpen2LockoutVU,
	eventLogOpen2LockoutCU,
	eventLogOpen2LockoutUV,
	eventLogOpen2LockoutUF,
	/// <summary>
	/// The +8 jump keeps that index mapping: BF is 125+28 = 153, matching eventBF = 28. LS then
	/// follows at 154, matching eventLS = 29.
	/// </summary>
	eventLogOpen2LockoutBF = eventLogOpen2LockoutUF+8,
	eventLogOpen2LockoutLS,
	eventLogOpen2LockoutEnd,

	/* 155-176 Open2Reclose reasons */
	eventLogOpen2RecloseStart = eventLogOpen2LockoutEnd,
	eventLogOpen2RecloseOC1A = eventLogOpen2RecloseStart,
	eventLogOpen2RecloseOC1B,
	eventLogOpen2RecloseOC1C,
	eventLogOpen2RecloseOC2A,
	eventLogOpen2RecloseOC2B,
	eventLogOpen2RecloseOC2C,

	eventLogOpen2RecloseOC3A,
	eventLogOpen2RecloseOC3B,
	eventLogOpen2RecloseOC3C,

	eventLogOpen2RecloseEF1,
	eventLogOpen2RecloseEF2,
	eventLogOpen2RecloseEF3,

	/// <summary>
	/// EF3 is 166 and SEF is 171, which is 155+16 to match eventSEF. This is the same
	/// start-plus-element-index rule as the lockout reasons.
	/// </summary>
	eventLogOpen2RecloseSEF = eventLogOpen2RecloseEF3+5,
	/// <summary>
	/// 171+3 = 174, which is 155+19 to match eventUV. UF follows at 175 and the block ends at 176.
	/// </summary>
	eventLogOpen2RecloseUV = eventLogOpen2RecloseSEF+3,
	eventLogOpen2RecloseUF,
	eventLogOpen2RecloseEnd,

	/* 176-187 Open Via [Trip] (L=L) */
	eventLogOpenViaStart = eventLogOpen2RecloseEnd,
	eventLogOpenViaMMI = eventLogOpenViaStart + 1,
	eventLogOpenViaIOI,
	eventLogOpenViaPCI,
	eventLogOpenViaTCI,
	eventLogOpenViaTDI,
	eventLogOpenViaManual,
	eventLogOpenViaUnusedUndef,
	eventLogOpenViaUnusedAGT,
	eventLogOpenViaUnusedRTC,
	eventLogOpenViaSim,
	eventLogOpenViaEnd,
	/// <summary>
	/// Open-via ends and close-via starts on the same value, 187, so the two names share one
	/// number.
	/// </summary>
	eventLogCloseViaStart = eventLogOpenViaEnd,

	/* 187,198 - Close Via */
	eventLogCloseViaMMI = eventLogCloseViaStart + 1,
	eventLogCloseViaIOI,
	eventLogCloseViaPCI,
	eventLogCloseViaTCI,
	eventLogCloseViaTDI,
	eventLogCloseViaManual,
	eventLogCloseViaUndef,
	eventLogCloseUnusedAGT,
	eventLogCloseUnusedRTC,
	eventLogCloseSim,
	eventLogCloseViaEnd,

	/* 199-210 eventLogReclosed reasons */
	eventLogReclosedStart = eventLogCloseViaEnd + 1,

	eventLogReclosedAROC_1 = eventLogReclosedStart,
	eventLogReclosedAROC_2,
	eventLogReclosedAROC_3,
	eventLogReclosedARSEF_1,
	eventLogReclosedARSEF_2,
	eventLogReclosedARSEF_3,
	eventLogReclosedARUV,
	eventLogReclosedARUF,
	eventLogReclosedABR,
	eventLogZSC_1,
	eventLogZSC_2,
	eventLogZSC_3,

	/* 211-246 Resetting reasons */
	eventLogMainTypeLast = eventLogZSC_3+1,
	/// <summary>
	/// Reclosed reasons fill 199 to 210. Resetting reasons start at 211, the same value as
	/// eventLogMainTypeLast.
	/// </summary>
	eventLogResettingReqOC1a = eventLogMainTypeLast,
	eventLogResettingReqOC1b = eventLogMainTypeLast + 1,
	eventLogResettingReqOCc = eventLogMainTypeLast + 2,
	/// <summary>
	/// This is fixed at 246, so adding resetting reasons up to that point does not move the
	/// additional types, which start at 247.
	/// </summary>
	eventLogResettingTypeLast = 246,

	/* 247-277   Additional types */
	eventLogAdditionStart = eventLogResettingTypeLast + 1,
	/* Notes:
	    PQ = Power Quality
        ART = Automatic Reclosing Termination
        VRC = Voltage Restoration Check
        ABR = Automatic Backup Reclosing
        OC = Overcurrent
        SEF = Sensitive Earth Fault
        OV = OverVoltage
        UV = UnderVoltage
        OF = OverFrequency
        UF = UnderFrequency
        LS = LevelSensor
    */

	eventLogPowerQualityRestoration = eventLogAdditionStart, /* "PQ Not Failed" */
	eventLogPowerQualityFail, /* "PQ Failed until ART, VRC or ABR" */
	eventLogReclosingBlockedByART,
	eventLogReclosingSuspendedByVRC,

	eventLogDbg1,
	eventLogDbg2,
	eventLogDbg3,
	eventLogDbg4,
	eventLogDbg5,
	eventLogReserved6_11,

	/// <summary>
	/// The additional types run 247 to 256. The fixed 263 reserves the gap, and later types start
	/// at the fixed 264.
	/// </summary>
	eventLogAdditionEnd = 263, 
	
	eventLogNewStart = 264,
	/// <summary>
	/// OV and OF lockout reasons are outside the start-plus-index block. They are numbered from
	/// 264, and three reserved slots follow.
	/// </summary>
	eventLogOpen2LockoutOV=eventLogNewStart,
	eventLogOpen2LockoutOF,
	eventLogOpen2LockoutRsrvd1,
	eventLogOpen2LockoutRsrvd2,
	eventLogOpen2LockoutRsrvd3,

	eventLogOpen2RecloseOV=eventLogOpen2LockoutRsrvd3+1,
	eventLogOpen2RecloseOF,
	eventLogOpen2RecloseLS,
	eventLogOpen2RecloseRsrvd2,
	eventLogOpen2RecloseRsrvd3,

	eventLogReclosedAROV = eventLogOpen2RecloseRsrvd3+1,
	eventLogReclosedAROF,
	eventLogReclosedARLS,

	/* End of Full Log Event Types */
	
	/* Decision-making event types interval */
	eventGrpProtTypeFirst = 0,
	/// <summary>
	/// Numbering restarts at 0, so these names share values with the log types above. For example,
	/// eventOC1A and eventLogFltBF are both 0. A raw number needs its group known before it can be
	/// named.
	/// </summary>
	eventOC1A = eventGrpProtTypeFirst,       /* P1_OVERCRNT1A */
	eventOC1B,          /* P1_OVERCRNT1B */
	eventOC1C,          /* P1_OVERCRNT1C */
	eventOC2A,          /* P1_OVERCRNT2A */
	eventOC2B,          /* P1_OVERCRNT2B */
	eventOC2C,          /* P1_OVERCRNT2C */
	eventOC3A,          /* P1_OVERCRNT3A */
	eventOC3B,          /* P1_OVERCRNT3B */
	eventOC3C,          /* P1_OVERCRNT3C */
	eventEF1,           /* P2_EARTHFLT1  */
	eventEF2,           /* P2_EARTHFLT2  */
	eventEF3,           /* P2_EARTHFLT3  */
	eventLLOCA,         /* P3_DEVIATION1A */
	eventLLOCB,         /* P3_DEVIATION1B */
	eventLLOCC,         /* P3_DEVIATION1C */
	eventLLEF,          /* P4_DEVIATION2  */
	eventSEF,           /* P5_SENS_EF     */
	eventVU,            /* P6_VOLTAGE_DEP */
	eventCU,            /* P7_CURRENT_DEP */
	eventUV,            /* P8_VLTG_INTERR */
	eventUF,            /* P9_VLTG_DROP   */
	eventVRC,
	eventAROC,
	eventARSEF,
	eventARUV,
	eventARUF,
	eventABR,
	eventCLP,           /* P10_COLD_LOAD_P   */
	eventBF,            /* P13_BREAKER_FAIL  */
	eventLS,            /* P14_LEVEL_SENSOR  */
	eventSD,            /* P?_SOURCE_DROPOUT */
	eventART,           /* P?_AUTO_RECL_TERM */
	eventOV,
	eventAROV,
	eventOF,
	eventAROF,
	eventARLS,
	eventSI,            /* F_PROT_SYST_INF   */
	eventCLC,           /* CLOSE LOCKED OUT */
	eventFltProf,
	eventFltLoc,
	/// <summary>
	/// This is one past eventFltLoc (40), so 41.
	/// </summary>
	eventGrpProtTypeLast = eventFltLoc + 1,
	
	/* Operative Events */
	eventGrpVarTypeFirst = 0,
	/// <summary>
	/// This group also restarts at 0 and overlaps both groups above.
	/// </summary>
	eventChangedStngs = eventGrpVarTypeFirst, /* R_CHNGD_SETTINGS */
	eventOpCtrlProt,
	eventOpCtrlEF,
	eventOpCtrlSEF,
	eventOpCtrlLL,
	eventOpCtrlCLP,
	eventOpCtrlAR,
	eventOpCtrlABR,
	eventOpCtrlGrpN,
	eventOpCtrlCCV,
	eventDRVE_OpenSent,
	eventDRVE_CloseSent,
	eventDRVE_StateOpen,
	eventDRVE_StateClosed,
	eventDRVE_DrvNotReady,
	eventDRVE_DrvCmdAccepted,
	eventExcessiveTt,
	eventExcessiveTc,
	eventOpenToLockout,
	eventAuxTripInfo1,
	eventAuxTripInfo2,
	eventAuxTripInfo3,
	eventAuxTripInfo4,
	eventLockoutState,		/* no lockout label, no disable lockout label */
	eventDSPMngrState,
	eventAuxFltLoc,
	eventLogFltVals,		/* Use this instead of "Auxilary - 150 bytes.." in debug FRAM.log.bin calc */
	eventAuxRsrvd3,
	eventAuxRsrvd4,
	eventCloseBlockedByCLC, /* closing blocked by CLC*/
	/// <summary>
	/// In this release eventSensorSimTestSeqChanged is 30. In 2.68.0 an inserted entry shifts it
	/// and everything after it by one.
	/// </summary>
	eventSensorSimTestSeqChanged,     /* was: eventStateBiDef1 - do NOT start new Sens Sim test */
	eventSensorSimTestModeChanged,    /* was: eventStateBiDef2 */
	eventSensorSimTestFinishedOnEvent,/* was: eventStateBiDef3 */
	eventSensorSimTestFinishedOnTime, /* was: eventStateBiDef4 - test finished on simulated time */
	eventSensorSimAborted,            /* was: eventStateBiDef5 - test aborted on time out */
	eventSensorSimStop,             /* was: eventStateBiDef6 - ..RC reboot */
	eventSensorSimCompleted,        /* was: eventStateBiDef7 - logged when test finished and need to apply changes */
	eventGrpVarTypeLast = eventSensorSimCompleted + 1,
	/// <summary>
	/// This alias of eventLogTripReqTCI is 35 here and 36 in 2.68.0.
	/// </summary>
	eventLogTripReqTCI1 = eventLogTripReqTCI,
    }
}
