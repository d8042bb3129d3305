namespace OBDETO.RC5.Enums
{
    // EventLogTypes.v2_68_0
    [EnumVersion("", "eventLogTypes", "2.68.0", "mpm/include/rclogs.h", "c5c1b8298d3c4010a750d9510da346417e72f949")]
    public enum eventLogTypes_v2_68_0 {
        /* Each 'event types interval' defines an order:
		the greater interval - the more critical this log event type is.
	*/
	eventLogTypeFirst = 0,

	/* 0 - 31, including Main Events, Trip Requests and Close Requests */
	eventLogFltBF = eventLogTypeFirst,
	eventLogFltShortCircuit,	/* For reports only (1 time logging, instead individual phase faults) */
	eventLogFltSEF,				/* NEW for Imax. For reports only (1 time logging, instead individual SEF) */
	eventLogFltVU,              /* Modified 02.05.2002, 3 time logging (was: eventLogStVU) */
	eventLogFltCU,              /* Modified 02.05.2002, 3 time logging (was: eventLogStCU) */
	eventLogFltUV,              /* Modified 08.11.2004, 3 time logging (was: eventLogStUV) */
	eventLogFltUF,
	eventLogFltLS,
	eventLogFltDropout,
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
	/// This new main event takes 31. Every code from the trip-request block onward is one higher
	/// than in 2.67.0, so the same raw code means different events in the two releases.
	/// </summary>
	eventLogProtElemAlarm,
    eventLogTypeLast = eventLogProtElemAlarm,
	/* End of Main Events*/

	/* 32 - 78 Trip Requests - 47 log types total */
	eventLogTripReqStart = eventLogTypeLast + 1,
	/// <summary>
	/// The start marker is 32 and MMI is 33. eventLogTripReqOC1a ends the named requests at 43,
	/// with 44 to 77 free before eventLogTripReqProtEnd (78).
	/// </summary>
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
	eventLogTripReqOC1a,    /* This MUST be the last by the reason (protection(s)) */
	/* 43 types we reserved 35 times.. give as much as we need */
	eventLogTripReqProtEnd = 78,
	/// <summary>
	/// This is set explicitly to 79 and equals eventLogCloseReqStart. C# allows the duplicate, but
	/// which name ToString gives for 79 is not defined.
	/// </summary>
	eventLogTripReqEnd = 79,

	/* 79 - 125 Close Requests - 47 log types total*/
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
	/* 45+1 types we reserved 45+1 times.. give as much as we need */
	eventLogCloseReqProtEnd = 125,
	eventLogCloseReqEnd,

	/* 126 - 156 Lockout reasons - 47 log types total */
	eventLogOpen2LockoutStart = eventLogCloseReqEnd,
	/// <summary>
	/// Each lockout reason is Start (126) plus the protection element index. OC1A is 126 and UF is
	/// 146.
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
	/// +8 keeps BF at 126+28 = 154, matching eventBF = 28. LS is 155 and End is 156.
	/// </summary>
	eventLogOpen2LockoutBF = eventLogOpen2LockoutUF+8,
	eventLogOpen2LockoutLS,
	eventLogOpen2LockoutEnd,

	/* 156-177 Open2Reclose reasons - 47 log types total */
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
	/// 166+5... (EF3 is 167 here) so SEF is 172, which is 156+16, matching eventSEF.
	/// </summary>
	eventLogOpen2RecloseSEF = eventLogOpen2RecloseEF3+5,
	/// <summary>
	/// UV is 172+3 = 175, which is 156+19. UF is 176 and the block ends at 177.
	/// </summary>
	eventLogOpen2RecloseUV = eventLogOpen2RecloseSEF+3,
	eventLogOpen2RecloseUF,
	eventLogOpen2RecloseEnd,

	/* 177-188 Open Via [Trip] (L=L) - 13 log types total */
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
	/// The close-via start shares the value 188 with eventLogOpenViaEnd.
	/// </summary>
	eventLogCloseViaStart = eventLogOpenViaEnd,

	/* 188,199 - Close Via - 12 log types total */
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

	/* 200-211 eventLogReclosed reasons - 13 log types total */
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
	/* 212-247 Resetting reasons - 35 log types total */
	eventLogMainTypeLast = eventLogZSC_3+1,
	/// <summary>
	/// Reclosed reasons fill 200 to 211. Resetting reasons start at 212, the same value as
	/// eventLogMainTypeLast.
	/// </summary>
	eventLogResettingReqOC1a = eventLogMainTypeLast,
	eventLogResettingReqOC1b = eventLogMainTypeLast + 1,
	eventLogResettingReqOCc = eventLogMainTypeLast + 2,
	/// <summary>
	/// Fixed at 247, one higher than in 2.67.0, so the additional types start at 248 and run to
	/// 257.
	/// </summary>
	eventLogResettingTypeLast = 247,

	/* 248-278   Additional types - 30 log types total */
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

	eventLogAdditionEnd = 264, 
	
	/// <summary>
	/// Fixed at 265, so the OV, OF and LS lockout, reclose and reclosed codes sit one above their
	/// 2.67.0 values.
	/// </summary>
	eventLogNewStart = 265,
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
	/// Numbering restarts at 0 and overlaps the log types. The eventGrpProt values are the same as
	/// in 2.67.0, so eventGrpProtTypeLast is still 41.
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
	eventGrpProtTypeLast = eventFltLoc + 1,
	
	/* Operative Events */
	eventGrpVarTypeFirst = 0,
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
	/// This entry is new here. It moves the sensor-simulation events to 31 through 37 and
	/// eventGrpVarTypeLast to 38, one higher than in 2.67.0.
	/// </summary>
	eventProtElemAlarm,
	eventSensorSimTestSeqChanged,     /* was: eventStateBiDef1 - do NOT start new Sens Sim test */
	eventSensorSimTestModeChanged,    /* was: eventStateBiDef2 */
	eventSensorSimTestFinishedOnEvent,/* was: eventStateBiDef3 */
	eventSensorSimTestFinishedOnTime, /* was: eventStateBiDef4 - test finished on simulated time */
	eventSensorSimAborted,            /* was: eventStateBiDef5 - test aborted on time out */
	eventSensorSimStop,             /* was: eventStateBiDef6 - ..RC reboot */
	eventSensorSimCompleted,        /* was: eventStateBiDef7 - logged when test finished and need to apply changes */
	eventGrpVarTypeLast = eventSensorSimCompleted + 1,
	/// <summary>
	/// This alias of eventLogTripReqTCI is 36.
	/// </summary>
	eventLogTripReqTCI1 = eventLogTripReqTCI,
    }
}
