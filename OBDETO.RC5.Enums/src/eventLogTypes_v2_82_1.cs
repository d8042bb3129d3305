/*
 * Maps the numeric codes of an event log to names, with three series in one enum: log event codes
 * from 0 to 310, protection-element indexes that restart at 0 and end at 54, and variable indexes
 * that restart at 0 and end at 58. Log codes are grouped into blocks, each anchored by a *Start
 * member, and block members are that Start plus a fixed offset. Pinned offsets and ends keep every
 * later value independent of how many names a block holds. Overlapping series give one value
 * several names, so converting a number back to text may pick any of them.
 */
namespace OBDETO.RC5.Enums 
{ 
    /// <summary>
    /// The version argument 2.82.1 matches the type-name suffix. Values are int, and unnamed gaps
    /// can be cast to the type but fail Enum.IsDefined.
    /// </summary>
    [EnumVersion("", "eventLogTypes", "2.82.1", @"mpm/include/rclogs.h", "TELCOMMS (2.82.001)-(17.05.2023)")]
    public enum eventLogTypes_v2_82_1 {
        /// <summary>
        /// The basic event types count one by one from 0 (eventLogFltBF) to 41 (eventLogFltROCOF).
        /// </summary>
        eventLogTypeFirst = 0,
        eventLogFltBF = eventLogTypeFirst,
        eventLogFltShortCircuit,
        eventLogFltSEF,
        eventLogFltVU,
        eventLogFltCU,
        eventLogFltUV,
        eventLogFltUF,
        eventLogFltLS,
        eventLogFltDropout,
        eventLogOpen2Lockout,
        eventLogOpen2Reclose,
        eventLogClosed,
        eventLogReclosed,
        eventLogZSC,
        eventLogTripReq,
        eventLogCloseReq,
        eventLogSimStartTestN,
        eventLogProtElemAlarm,
        eventLogRsrvd1,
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
        eventLogFltNVS,
        eventLogFltNAP,
        eventLogFltOCID,
        eventLogFltEFID,
        eventLogFltSEFID,
        eventLogProtElemDetected,
        eventLogProtElemInterrupted,
        eventLogProtElemOCFlag,
        eventLogProtElemEFFlag,
        eventLogProtElemSEFFlag,
        eventLogFltROCOF,
        /// <summary>
        /// This is an alias for 41, so the trip-request block starts at 42.
        /// </summary>
        eventLogTypeLast = eventLogFltROCOF,
        /// <summary>
        /// Trip requests span 42 to 89, with the end at 42 + 48 = 90. MMI through Sim fill offsets
        /// 1 to 10, which are the values 43 to 52.
        /// </summary>
        eventLogTripReqStart,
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
        /// Shares the value 46 with eventLogTripReqTCI.
        /// </summary>
        eventLogTripReqTCI1 = eventLogTripReqTCI,
        /// <summary>
        /// The value 53 is unnamed, and pinning OC1a at 54 puts the sag and swell codes at 55 to
        /// 57, with 58 to 89 left unnamed.
        /// </summary>
        eventLogTripReqOC1a = eventLogTripReqStart + 12,
        eventLogSagsSwellsStart = eventLogTripReqStart + 13,
        eventLogSagsSwellsFinish,
        eventLogSagsSwellsOverlimit,
        /// <summary>
        /// This is a forward reference to the next member, which C# resolves to 90 - 1 = 89.
        /// </summary>
        eventLogTripReqProtEnd = eventLogTripReqEnd - 1,
        eventLogTripReqEnd = eventLogTripReqStart + 48,
        /// <summary>
        /// Close requests start at 90 with the same offsets as trip requests: MMI is 91 and Sim is
        /// 100.
        /// </summary>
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
        /// <summary>
        /// VIOM takes offset 11, which is 101. Because OC1a is pinned at + 12 (102), every later
        /// value is the same with or without this member.
        /// </summary>
        eventLogCloseReqVIOM,
        eventLogCloseReqOC1a = eventLogCloseReqStart + 12,
        /// <summary>
        /// The end is 90 + 48 = 138, so ProtEnd is 137.
        /// </summary>
        eventLogCloseReqProtEnd = eventLogCloseReqEnd - 1,
        eventLogCloseReqEnd = eventLogCloseReqStart + 48,
        /// <summary>
        /// Lockout offsets match the protection-element indexes below: OC1A to UF are 138 to 158,
        /// matching eventOC1A to eventUF at 0 to 20.
        /// </summary>
        eventLogOpen2LockoutStart = eventLogCloseReqEnd,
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
        /// 138 + 28 = 166 matches eventBF = 28 and leaves 159 to 165 unnamed. LS is 167 and the end
        /// is 168.
        /// </summary>
        eventLogOpen2LockoutBF = eventLogOpen2LockoutStart + 28,
        eventLogOpen2LockoutLS,
        eventLogOpen2LockoutEnd,
        /// <summary>
        /// Reclose codes use the element offsets again, from 168: OC1A to EF3 are 168 to 179.
        /// </summary>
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
        /// 168 + 16 = 184 matches eventSEF = 16, leaving 180 to 183 unnamed.
        /// </summary>
        eventLogOpen2RecloseSEF = eventLogOpen2RecloseStart + 16,
        /// <summary>
        /// 168 + 19 = 187 matches eventUV = 19, so 185 and 186 are unnamed and UF is 188, with the
        /// end at 189.
        /// </summary>
        eventLogOpen2RecloseUV = eventLogOpen2RecloseStart + 19,
        eventLogOpen2RecloseUF,
        eventLogOpen2RecloseEnd,
        /// <summary>
        /// Open-via offsets 1 to 11 give MMI at 190 through VIOM at 200, and the end at 201.
        /// </summary>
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
        eventLogOpenViaVIOM,
        eventLogOpenViaEnd,
        /// <summary>
        /// Close-via offsets from 201 give MMI at 202, VIOM at 212 and the end at 213.
        /// </summary>
        eventLogCloseViaStart = eventLogOpenViaEnd,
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
        eventLogCloseViaVIOM,
        eventLogCloseViaEnd,
        /// <summary>
        /// 213 + 1 = 214, so the reclosure codes begin one code past the close-via end.
        /// </summary>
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
        eventLogReclosedARNAP_1,
        eventLogReclosedARNAP_2,
        eventLogReclosedARNAP_3,
        /// <summary>
        /// Fifteen names from 214 bring this to 229, which the first resetting code shares.
        /// </summary>
        eventLogMainTypeLast,
        eventLogResettingReqOC1a = eventLogMainTypeLast, /* 229 */
        eventLogResettingReqOC1b,
        eventLogResettingReqOCc,
        eventLogResettingReqOCIDa,
        eventLogResettingReqOCIDb,
        eventLogResettingReqOCIDc,
        eventLogResettingReqEFID,
        eventLogResettingReqSEFID,
        eventLogResettingReqNSOC, /* 237 */
        /// <summary>
        /// 229 + 35 = 264, beyond the last named resetting code at 237, so 238 to 263 are unnamed.
        /// </summary>
        eventLogResettingTypeLast = eventLogResettingReqOC1a + 35,
        /// <summary>
        /// 264 + 1 = 265 starts the additional events.
        /// </summary>
        eventLogAdditionStart,
        eventLogPowerQualityRestoration = eventLogAdditionStart, /* 265 */
        eventLogPowerQualityFail, /* 266 */
        eventLogReclosingBlockedByART, /* 267 */
        eventLogReclosingSuspendedByVRC, /* 268 */
        eventLogABRdisarmed, /* 269 */
        eventLogDbg2, /* 270 */
        eventLogDbg3, /* 271 */
        eventLogDbg4, /* 272 */
        eventLogDbg5, /* 273 */
        eventLogReserved6_11, /* 274 */
        /// <summary>
        /// 274 + 7 = 281, so 275 to 280 carry no name and the next block starts at 282.
        /// </summary>
        eventLogAdditionEnd = eventLogReserved6_11 + 7, /* 281 */
        eventLogNewStart, /* 282 */
        eventLogOpen2LockoutOV = eventLogNewStart, /* 282 */
        eventLogOpen2LockoutOF, /* 283 */
        eventLogOpen2LockoutNVS, /* 284 */
        eventLogOpen2LockoutNAP, /* 285 */
        eventLogOpen2LockoutARSEC, /* 286 */
        eventLogOpen2RecloseOV, /* 287 */
        eventLogOpen2RecloseOF, /* 288 */
        eventLogOpen2RecloseLS, /* 289 */
        eventLogOpen2RecloseNAP, /* 290 */
        /// <summary>
        /// Members without a marker keep counting: 291 here, then 292 to 295 up to
        /// eventLogReclosureSECRezip at 296.
        /// </summary>
        eventLogOpen2RecloseARSEC,
        eventLogReclosedAROV,
        eventLogReclosedAROF,
        eventLogReclosedARLS,
        eventLogReclosedARNAP,
        eventLogReclosureSECRezip, /* 296 */
        eventLogOpen2LockoutNSOC, /* 297 */
        eventLogOpen2RecloseNSOC, /* 298 */
        eventLogOpen2LockoutROCOF, /* 299 */
        eventLogOpen2LockoutHLNSOC, /* 300 */
        eventLogSwellStartP, /* 301 */
        eventLogSwellFinishP, /* 302 */
        eventLogSwellStartM, /* 303 */
        eventLogSwellFinishM, /* 304 */
        eventLogSagStartP, /* 305 */
        eventLogSaglFinishP, /* 306 */
        eventLogSagStartM, /* 307 */
        eventLogSaglFinishM, /* 308 */
        eventLogSagTimeOverLimit, /* 309 */
        /// <summary>
        /// 310 is the top log code, and no end member follows it.
        /// </summary>
        eventLogSwellTimeOverLimit, /* 310 */

        /// <summary>
        /// Resetting to 0 makes the element indexes reuse log values, so eventOC1A, eventLogFltBF
        /// and eventLogTypeFirst are all 0.
        /// </summary>
        eventGrpProtTypeFirst = 0,
        eventOC1A = eventGrpProtTypeFirst,
        eventOC1B,
        eventOC1C,
        eventOC2A,
        eventOC2B,
        eventOC2C,
        eventOC3A,
        eventOC3B,
        eventOC3C,
        eventEF1,
        eventEF2,
        eventEF3,
        eventLLOCA,
        eventLLOCB,
        eventLLOCC,
        eventLLEF,
        eventSEF,
        eventVU,
        eventCU,
        eventUV,
        eventUF,
        eventVRC,
        eventAROC,
        eventARSEF,
        eventARUV,
        eventARUF,
        eventABR,
        eventCLP,
        eventBF,
        eventLS,
        eventSD,
        eventART,
        eventOV,
        eventAROV,
        eventOF,
        eventAROF,
        eventARLS,
        eventSI,
        eventCLC,
        eventFltProf,
        eventFltLoc,
        eventNVS,
        eventNAP,
        eventARNAP,
        eventSEC,
        eventOCIDA,
        eventOCIDB,
        eventOCIDC,
        eventEFID,
        eventSEFID,
        eventARSEC,
        eventNSOC,
        eventROCOF,
        eventHLNSOC,
        /// <summary>
        /// One past eventHLNSOC (53), so 54 counts the protection elements.
        /// </summary>
        eventGrpProtTypeLast, // = eventHLNSOC + 1

        /// <summary>
        /// The variable indexes restart at 0 as well and overlap both series above.
        /// </summary>
        eventGrpVarTypeFirst = 0,
        eventChangedStngs = eventGrpVarTypeFirst,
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
        eventLockoutState,
        eventDSPMngrState,
        eventAuxFltLoc,
        eventLogFltVals,
        eventOpCtrlRstFltFlgs,
        eventAuxRsrvd4,
        eventCloseBlockedByCLC,
        eventProtElemAlarm,
        eventSensorSimTestSeqChanged,
        eventSensorSimTestModeChanged,
        eventSensorSimTestFinishedOnEvent,
        eventSensorSimTestFinishedOnTime,
        eventSensorSimAborted,
        eventSensorSimStop,
        eventSensorSimCompleted,
        eventOpCtrlUV,
        eventOpCtrlOV,
        eventOpCtrlUF,
        eventOpCtrlOF,
        eventOpCtrlVU,
        eventOpCtrlCU,
        eventOpCtrlBF,
        eventOpCtrlLS,
        eventOpCtrlNVS,
        eventOpCtrlNAP,
        eventOpCtrlVoltProt,
        eventOpCtrlFreqProt,
        eventOpCtrlAllEnabledProtOn, /* 50 */
        eventOpCtrlAllEnabledProtOff, /* 51 */
        eventOpCtrlNSOC, /* 52 */
        eventOpCtrlROCOF, /* 53 */
        /// <summary>
        /// Counting from eventOpCtrlROCOF = 53 puts these four states at 54 to 57.
        /// </summary>
        eventSagABCState,
        eventSagRSTState,
        eventSwellABCState,
        eventSwellRSTState,
        /// <summary>
        /// 58, one past eventSwellRSTState, which gives the number of variable indexes.
        /// </summary>
        eventGrpVarTypeLast, // = eventSwellRSTState + 1
    }
}
