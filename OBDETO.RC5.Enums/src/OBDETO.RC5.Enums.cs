
/*
 * Numeric code tables for event log types, event states and file actions, kept as families of
 * enums. Each versioned type carries an EnumVersion attribute with a family name, a version string
 * and a header path. Each _LastVer type carries EnumLastVersion naming one versioned type, and it
 * repeats that type's members and values. The types hold no logic, so all meaning lies in the
 * numbers. Within one type, several numbering groups each restart at zero, so a number only means
 * something once the reader knows which group the field belongs to.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Three separate code spaces share this one enum: the event log type codes (eventLogTypeFirst
    /// to eventLogOpen2LockoutVVS), the protection-group indexes from eventGrpProtTypeFirst, and
    /// the variable-type indexes from eventGrpVarTypeFirst. All three start at 0, so the value 0
    /// alone has six names here. C# allows such duplicates, but turning a number back into a name
    /// with ToString or GetName may return any name that shares the value. Decoded text for a raw
    /// number is therefore not reliable unless its group is known.
    /// </summary>
    [EnumVersion("", "eventLogTypes", "2.83.1", "mpm/include/rclogs.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
    public enum eventLogTypes_v2_84_1
    {
        eventLogTypeFirst = 0,
        eventLogFltBF = 0,
        eventLogFltShortCircuit = 1,
        eventLogFltSEF = 2,
        eventLogFltVU = 3,
        eventLogFltCU = 4,
        eventLogFltUV = 5,
        eventLogFltUF = 6,
        eventLogFltLS = 7,
        eventLogFltDropout = 8,
        eventLogOpen2Lockout = 9,
        eventLogOpen2Reclose = 10,
        eventLogClosed = 11,
        eventLogReclosed = 12,
        eventLogZSC = 13,
        eventLogTripReq = 14,
        eventLogCloseReq = 15,
        eventLogSimStartTestN = 16,
        eventLogProtElemAlarm = 17,
        eventLogRsrvd1 = 18,
        eventLogAddition = 19,
        eventLogFltOV = 20,
        eventLogSourcePlus = 21,
        eventLogSourceMinus = 22,
        eventLogSourceLost = 23,
        eventLogSourceFound = 24,
        eventLogProtElemResetting = 25,
        eventLogCLPpassive = 26,
        eventLogCLPcharged = 27,
        eventLogCLPtimingUp = 28,
        eventLogABRtimingUp = 29,
        eventLogFltOF = 30,
        eventLogFltNVS = 31,
        eventLogFltNAP = 32,
        eventLogFltOCID = 33,
        eventLogFltEFID = 34,
        eventLogFltSEFID = 35,
        eventLogProtElemDetected = 36,
        eventLogProtElemInterrupted = 37,
        eventLogProtElemOCFlag = 38,
        eventLogProtElemEFFlag = 39,
        eventLogProtElemSEFFlag = 40,
        eventLogFltROCOF = 41,
        /// <summary>
        /// This bound is inclusive, because 41 is also the real member eventLogFltROCOF. A check
        /// for the basic event codes is therefore value &lt;= 41, while the codes from 42 on are
        /// grouped by Start/End pairs.
        /// </summary>
        eventLogTypeLast = 41,
        /// <summary>
        /// From here the codes are split into blocks with Start and End members. Each End shares
        /// its number with the next block's Start, and sometimes with a real member too: 168 is
        /// both eventLogOpen2LockoutEnd and eventLogOpen2RecloseOC1A. End has to be read as
        /// exclusive for the blocks not to overlap.
        /// </summary>
        eventLogTripReqStart = 42,
        /// <summary>
        /// In the trip-request, close-request, open-via and close-via blocks, each source sits at
        /// the same offset from its block's Start. MMI is +1, IOI +2, PCI +3, TCI +4, TDI +5,
        /// Manual +6, Undef +7, AGT +8, RTC +9, Sim +10, and VIOM +11 where present. For example,
        /// eventLogTripReqTCI is 42 + 4 = 46 and eventLogCloseViaTCI is 201 + 4 = 205.
        /// </summary>
        eventLogTripReqMMI = 43,
        eventLogTripReqIOI = 44,
        eventLogTripReqPCI = 45,
        eventLogTripReqTCI = 46,
        eventLogTripReqTDI = 47,
        eventLogTripReqManual = 48,
        eventLogTripReqUnusedUndef = 49,
        eventLogTripReqUnusedAGT = 50,
        eventLogTripReqUnusedRTC = 51,
        eventLogTripReqSim = 52,
        /// <summary>
        /// 53 has no name. OC1a sits at Start + 12 both here (42 + 12 = 54) and in the
        /// close-request block (90 + 12 = 102).
        /// </summary>
        eventLogTripReqOC1a = 54,
        /// <summary>
        /// These four codes, 55 to 58, have values that lie between eventLogTripReqStart and
        /// eventLogTripReqEnd.
        /// </summary>
        eventLogSagsSwellsStart = 55,
        eventLogSagsSwellsFinish = 56,
        eventLogSagsSwellsOverlimit = 57,
        eventLogFltVVS = 58,
        /// <summary>
        /// 59 to 88 have no names. 89 marks the end of the protection trip requests, and 90 closes
        /// the block while also being eventLogCloseReqStart.
        /// </summary>
        eventLogTripReqProtEnd = 89,
        eventLogTripReqEnd = 90,
        eventLogCloseReqStart = 90,
        eventLogCloseReqMMI = 91,
        eventLogCloseReqIOI = 92,
        eventLogCloseReqPCI = 93,
        eventLogCloseReqTCI = 94,
        eventLogCloseReqTDI = 95,
        eventLogCloseReqUnusedManual = 96,
        eventLogCloseReqUnusedUndef = 97,
        eventLogCloseReqUnusedAGT = 98,
        eventLogCloseReqUnusedRTC = 99,
        eventLogCloseReqSim = 100,
        eventLogCloseReqVIOM = 101,
        eventLogCloseReqOC1a = 102,
        /// <summary>
        /// 103 to 136 have no names. 137 and 138 play the same roles as 89 and 90 in the
        /// trip-request block, and 138 also opens the lockout block.
        /// </summary>
        eventLogCloseReqProtEnd = 137,
        eventLogCloseReqEnd = 138,
        /// <summary>
        /// Each open-to-lockout code is eventLogOpen2LockoutStart plus the protection-group index
        /// from the eventGrpProt members further down. eventLogOpen2LockoutOC1A is 138 + eventOC1A
        /// (0) = 138, and eventLogOpen2LockoutBF is 138 + eventBF (28) = 166. Indexes 21 to 27 have
        /// no name in this block. eventLogOpen2LockoutEnd is 168, which is 138 + 30, so indexes up
        /// to 29 (eventLS) fit.
        /// </summary>
        eventLogOpen2LockoutStart = 138,
        eventLogOpen2LockoutOC1A = 138,
        eventLogOpen2LockoutOC1B = 139,
        eventLogOpen2LockoutOC1C = 140,
        eventLogOpen2LockoutOC2A = 141,
        eventLogOpen2LockoutOC2B = 142,
        eventLogOpen2LockoutOC2C = 143,
        eventLogOpen2LockoutOC3A = 144,
        eventLogOpen2LockoutOC3B = 145,
        eventLogOpen2LockoutOC3C = 146,
        eventLogOpen2LockoutEF1 = 147,
        eventLogOpen2LockoutEF2 = 148,
        eventLogOpen2LockoutEF3 = 149,
        eventLogOpen2LockoutLLOCA = 150,
        eventLogOpen2LockoutLLOCB = 151,
        eventLogOpen2LockoutLLOCC = 152,
        eventLogOpen2LockoutLLEF = 153,
        eventLogOpen2LockoutSEF = 154,
        eventLogOpen2LockoutVU = 155,
        eventLogOpen2LockoutCU = 156,
        eventLogOpen2LockoutUV = 157,
        eventLogOpen2LockoutUF = 158,
        eventLogOpen2LockoutBF = 166,
        eventLogOpen2LockoutLS = 167,
        eventLogOpen2LockoutEnd = 168,
        /// <summary>
        /// The same scheme applies with base 168. eventLogOpen2RecloseSEF is 168 + eventSEF (16) =
        /// 184, and eventLogOpen2RecloseUF is 168 + eventUF (20) = 188. Indexes 12 to 15, 17 and 18
        /// have no name here, and eventLogOpen2RecloseEnd is 189, which is 168 + 21.
        /// </summary>
        eventLogOpen2RecloseStart = 168,
        eventLogOpen2RecloseOC1A = 168,
        eventLogOpen2RecloseOC1B = 169,
        eventLogOpen2RecloseOC1C = 170,
        eventLogOpen2RecloseOC2A = 171,
        eventLogOpen2RecloseOC2B = 172,
        eventLogOpen2RecloseOC2C = 173,
        eventLogOpen2RecloseOC3A = 174,
        eventLogOpen2RecloseOC3B = 175,
        eventLogOpen2RecloseOC3C = 176,
        eventLogOpen2RecloseEF1 = 177,
        eventLogOpen2RecloseEF2 = 178,
        eventLogOpen2RecloseEF3 = 179,
        eventLogOpen2RecloseSEF = 184,
        eventLogOpen2RecloseUV = 187,
        eventLogOpen2RecloseUF = 188,
        eventLogOpen2RecloseEnd = 189,
        /// <summary>
        /// The open-via block runs from 189 to 201. Its end value is shared with
        /// eventLogCloseViaStart.
        /// </summary>
        eventLogOpenViaStart = 189,
        eventLogOpenViaMMI = 190,
        eventLogOpenViaIOI = 191,
        eventLogOpenViaPCI = 192,
        eventLogOpenViaTCI = 193,
        eventLogOpenViaTDI = 194,
        eventLogOpenViaManual = 195,
        eventLogOpenViaUnusedUndef = 196,
        eventLogOpenViaUnusedAGT = 197,
        eventLogOpenViaUnusedRTC = 198,
        eventLogOpenViaSim = 199,
        eventLogOpenViaVIOM = 200,
        eventLogOpenViaEnd = 201,
        eventLogCloseViaStart = 201,
        eventLogCloseViaMMI = 202,
        eventLogCloseViaIOI = 203,
        eventLogCloseViaPCI = 204,
        eventLogCloseViaTCI = 205,
        eventLogCloseViaTDI = 206,
        eventLogCloseViaManual = 207,
        eventLogCloseViaUndef = 208,
        /// <summary>
        /// These three names leave out Via but still sit at offsets +8, +9 and +10 of the close-via
        /// block.
        /// </summary>
        eventLogCloseUnusedAGT = 209,
        eventLogCloseUnusedRTC = 210,
        eventLogCloseSim = 211,
        eventLogCloseViaVIOM = 212,
        eventLogCloseViaEnd = 213,
        /// <summary>
        /// eventLogCloseViaEnd is 213 and this Start is 214, so 213 belongs to neither block and
        /// has no other name.
        /// </summary>
        eventLogReclosedStart = 214,
        eventLogReclosedAROC_1 = 214,
        eventLogReclosedAROC_2 = 215,
        eventLogReclosedAROC_3 = 216,
        eventLogReclosedARSEF_1 = 217,
        eventLogReclosedARSEF_2 = 218,
        eventLogReclosedARSEF_3 = 219,
        eventLogReclosedARUV = 220,
        eventLogReclosedARUF = 221,
        eventLogReclosedABR = 222,
        eventLogZSC_1 = 223,
        eventLogZSC_2 = 224,
        eventLogZSC_3 = 225,
        eventLogReclosedARNAP_1 = 226,
        eventLogReclosedARNAP_2 = 227,
        eventLogReclosedARNAP_3 = 228,
        /// <summary>
        /// 229 ends the main event codes and is also the first resetting-request code. The
        /// resetting codes reach eventLogResettingTypeLast at 264, but only 229 to 237 are named.
        /// </summary>
        eventLogMainTypeLast = 229,
        eventLogResettingReqOC1a = 229,
        eventLogResettingReqOC1b = 230,
        eventLogResettingReqOCc = 231,
        eventLogResettingReqOCIDa = 232,
        eventLogResettingReqOCIDb = 233,
        eventLogResettingReqOCIDc = 234,
        eventLogResettingReqEFID = 235,
        eventLogResettingReqSEFID = 236,
        eventLogResettingReqNSOC = 237,
        eventLogResettingTypeLast = 264,
        /// <summary>
        /// Additional events start at 265. eventLogReserved6_11 names 274 only, and 275 to 280 have
        /// no names before eventLogAdditionEnd at 281.
        /// </summary>
        eventLogAdditionStart = 265,
        eventLogPowerQualityRestoration = 265,
        eventLogPowerQualityFail = 266,
        eventLogReclosingBlockedByART = 267,
        eventLogReclosingSuspendedByVRC = 268,
        eventLogABRdisarmed = 269,
        eventLogDbg2 = 270,
        eventLogDbg3 = 271,
        eventLogDbg4 = 272,
        eventLogDbg5 = 273,
        eventLogReserved6_11 = 274,
        eventLogAdditionEnd = 281,
        /// <summary>
        /// Codes from 282 on are listed one by one, without the Start-plus-index scheme.
        /// eventLogOpen2LockoutOV is 282, whereas 138 + eventOV (32) would give 170.
        /// </summary>
        eventLogNewStart = 282,
        eventLogOpen2LockoutOV = 282,
        eventLogOpen2LockoutOF = 283,
        eventLogOpen2LockoutNVS = 284,
        eventLogOpen2LockoutNAP = 285,
        eventLogOpen2LockoutARSEC = 286,
        eventLogOpen2RecloseOV = 287,
        eventLogOpen2RecloseOF = 288,
        eventLogOpen2RecloseLS = 289,
        eventLogOpen2RecloseNAP = 290,
        eventLogOpen2RecloseARSEC = 291,
        eventLogReclosedAROV = 292,
        eventLogReclosedAROF = 293,
        eventLogReclosedARLS = 294,
        eventLogReclosedARNAP = 295,
        eventLogReclosureSECRezip = 296,
        eventLogOpen2LockoutNSOC = 297,
        eventLogOpen2RecloseNSOC = 298,
        eventLogOpen2LockoutROCOF = 299,
        eventLogOpen2LockoutHLNSOC = 300,
        eventLogSwellStartP = 301,
        eventLogSwellFinishP = 302,
        eventLogSwellStartM = 303,
        eventLogSwellFinishM = 304,
        eventLogSagStartP = 305,
        eventLogSaglFinishP = 306,
        eventLogSagStartM = 307,
        eventLogSaglFinishM = 308,
        eventLogSagTimeOverLimit = 309,
        eventLogSwellTimeOverLimit = 310,
        eventLogOpen2LockoutVVS = 311,

        /// <summary>
        /// Protection-group indexes restart at 0 and then take implicit values, counting up by one.
        /// Inserting or moving a member shifts every later index, and with it any block code that
        /// equals a Start plus an index. Worked values: eventEF1 is 9, eventSEF 16, eventBF 28,
        /// eventOV 32 and eventVVS 54.
        /// </summary>
        eventGrpProtTypeFirst = 0,
        eventOC1A = 0,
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
        eventVVS,
        /// <summary>
        /// This is 55, one past eventVVS, so it equals the number of protection groups rather than
        /// naming one. It shares the value 55 with eventSagRSTState and eventLogSagsSwellsStart.
        /// </summary>
        eventGrpProtTypeLast,

        /// <summary>
        /// Variable-type indexes restart at 0 and are numbered only by position. eventOpCtrlProt is
        /// 1, eventDRVE_OpenSent 10, eventSensorSimTestSeqChanged 31 and eventOpCtrlVVS 58.
        /// </summary>
        eventGrpVarTypeFirst = 0,
        eventChangedStngs = 0,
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
        eventOpCtrlAllEnabledProtOn,
        eventOpCtrlAllEnabledProtOff,
        eventOpCtrlNSOC,
        eventOpCtrlROCOF,
        eventSagABCState,
        eventSagRSTState,
        eventSwellABCState,
        eventSwellRSTState,
        eventOpCtrlVVS, 
        /// <summary>
        /// This is 59, one past eventOpCtrlVVS.
        /// </summary>
        eventGrpVarTypeLast,

        /// <summary>
        /// This is a second name for 46, the value of eventLogTripReqTCI. Without the explicit
        /// value it would take 60, the next implicit number after eventGrpVarTypeLast.
        /// </summary>
        eventLogTripReqTCI1 = 46
    }

    /// <summary>
    /// The current ABR state codes, with the same members and values as eventStateABRTypes_v2_57_3,
    /// the type named in the attribute.
    /// </summary>
    [EnumLastVersion(typeof(eventStateABRTypes_v2_57_3))]
    public enum eventStateABRTypes_LastVer
    {
        eventStateABRBlocked = 0,
        eventStateABROpen = 1,
        eventStateABRTimingUp = 2,
        eventStateABRCloseReq = 3,
        eventStateUnknown = 4
    }

    /// <summary>
    /// Four states, 0 to 3, with no eventStateUnknown, so a stored 4 has no name in this table.
    /// </summary>
    [EnumVersion("", "eventStateABRTypes", "2.45.0", "mpm/include/rclogs.h", "RC02E_Release_2_45")]
    public enum eventStateABRTypes_v2_45_0
    {
        eventStateABRBlocked = 0,
        eventStateABROpen = 1,
        eventStateABRTimingUp = 2,
        eventStateABRCloseReq = 3
    }

    // 2bf7bba951fd19698dc5980d4fe120c790c6f405
    [EnumVersion("", "eventStateABRTypes", "2.57.3", "mpm/include/rclogs.h", "2bf7bba951fd19698dc5980d4fe120c790c6f405")]
    public enum eventStateABRTypes_v2_57_3
    {
        /// <summary>
        /// This table differs from eventStateABRTypes_v2_45_0 only by eventStateUnknown = 4.
        /// </summary>
        eventStateABRBlocked = 0,
        eventStateABROpen = 1,
        eventStateABRTimingUp = 2,
        eventStateABRCloseReq = 3,
        eventStateUnknown = 4
    }

    /// <summary>
    /// The current event state codes, matching eventStateTypes_v2_77_44 member for member. Several
    /// groups each restart at 0: on/off, protection element states, auto-reclose states,
    /// close-control and sync states, and settings-change kinds. The value alone does not tell
    /// which group it belongs to.
    /// </summary>
    [EnumLastVersion(typeof(eventStateTypes_v2_77_44))]
    public enum eventStateTypes_LastVer
    {
        eventStateOff = 0,
        eventStateOn = 1,

        /// <summary>
        /// Element states run from 0 to 20. From eventStateElemDetected on they take implicit
        /// values, so eventStateElemDetected is 16 and eventStateElemSEFFlag is 20.
        /// </summary>
        eventStateElemBlocked = 0,
        eventStateElemPassive = 1,
        eventStateElemResetting = 2,
        eventStateElemTimingUp = 3,
        eventStateElemTripping = 4,
        eventStateElemClosing = 5,
        eventStateCLPcharged = 6,
        eventStateVRCpowerGood = 7,
        eventStateVRCpowerFailed = 8,
        eventStateSDsourceP = 9,
        eventStateSDsourceM = 10,
        eventStateSDsourceLost = 11,
        eventStateSDsourceFound = 12,
        eventStateARTimeout = 13,
        eventStateElemShortCircuit = 14,
        eventStateElemAlarm = 15,
        eventStateElemDetected,
        eventStateElemInterrupted,
        eventStateElemOCFlag,
        eventStateElemEFFlag,
        eventStateElemSEFFlag,
        /// <summary>
        /// Because this equals eventStateElemTripping (4), turning 4 back into a name can yield
        /// either one.
        /// </summary>
        eventStateElemOverLimit = 4,    // reused due to similarities

        /// <summary>
        /// Auto-reclose states run from 0 to 27, and every value is given explicitly.
        /// </summary>
        eventStateArOpen = 0,
        eventStateArPassive = 1,
        eventStateArClosed1 = 2,
        eventStateArClosed2 = 3,
        eventStateArClosed3 = 4,
        eventStateArClosed4 = 5,
        eventStateArOpen1 = 6,
        eventStateArOpen2 = 7,
        eventStateArOpen3 = 8,
        eventStateArClosing1 = 9,
        eventStateArClosing2 = 10,
        eventStateArClosing3 = 11,
        eventStateArZSC1 = 12,
        eventStateArZSC2 = 13,
        eventStateArZSC3 = 14,
        eventStateArPickUp1 = 15,
        eventStateArPickUp2 = 16,
        eventStateArPickUp3 = 17,
        eventStateArInterr1 = 18,
        eventStateArInterr2 = 19,
        eventStateArInterr3 = 20,
        eventStateArInterr4 = 21,
        eventStateArInterr5 = 22,
        eventStateArBlockedClosed = 23,
        eventStateArTripReq1 = 24,
        eventStateArTripReq2 = 25,
        eventStateArClosed= 26,
        eventStateArCloseReq= 27,
      
        /// <summary>
        /// The eventStateCLC pair takes 0 and 1 and the eventStateSI pair continues at 2 and 3. The
        /// two pairs do not overlap each other, though both overlap every other group.
        /// </summary>
        eventStateCLC_BlockClose = 0,
        eventStateCLC_AllowClose = 1,

        eventStateSI_NotSync = 2,
        eventStateSI_Sync = 3,

        /// <summary>
        /// Settings-change kinds run from 0 to 3. The two fault-location parameter states that
        /// follow continue at 4 and 5 instead of restarting at 0.
        /// </summary>
        eventChangeStngsProt = 0,
        eventChangeStngsSys = 1,
        eventChangeStngsComms = 2,
        eventChangeStngsUDDG = 3,

        eventStateFLParamsAddedXfX1 = 4,
        eventStateFLParamsAddedXfX0 = 5,
    }

    /// <summary>
    /// This table has no eventStateElemShortCircuit, no close-control or sync states and no
    /// fault-location states, and its auto-reclose states stop at 17.
    /// </summary>
    [EnumVersion("", "eventStateTypes", "2.45.0", "mpm/include/rclogs.h", "RC02E_Release_2_45")]
    public enum eventStateTypes_v2_45_0
    {
        eventStateOff = 0,
        eventStateOn = 1,

        eventStateElemBlocked = 0,
        eventStateElemPassive = 1,
        eventStateElemResetting = 2,
        eventStateElemTimingUp = 3,
        eventStateElemTripping = 4,
        eventStateElemClosing = 5,
        eventStateCLPcharged = 6,
        eventStateVRCpowerGood = 7,
        eventStateVRCpowerFailed = 8,
        eventStateSDsourceP = 9,
        eventStateSDsourceM = 10,
        eventStateSDsourceLost = 11,
        eventStateSDsourceFound = 12,
        eventStateARTimeout = 13,

        eventStateArOpen = 0,
        eventStateArPassive = 1,
        eventStateArClosed1 = 2,
        eventStateArClosed2 = 3,
        eventStateArClosed3 = 4,
        eventStateArClosed4 = 5,
        eventStateArOpen1 = 6,
        eventStateArOpen2 = 7,
        eventStateArOpen3 = 8,
        eventStateArClosing1 = 9,
        eventStateArClosing2 = 10,
        eventStateArClosing3 = 11,
        eventStateArZSC1 = 12,
        eventStateArZSC2 = 13,
        eventStateArZSC3 = 14,
        eventStateArPickUp1 = 15,
        eventStateArPickUp2 = 16,
        eventStateArPickUp3 = 17,

        eventChangeStngsProt = 0,
        eventChangeStngsSys = 1,
        eventChangeStngsComms = 2,
        eventChangeStngsUDDG = 3,
    }

    [EnumVersion("", "eventStateTypes", "2.54.0", "mpm/include/rclogs.h", "RC02E_Release_2.54E")]
    public enum eventStateTypes_v2_54_0
    {
        eventStateOff = 0,
        eventStateOn = 1,

        eventStateElemBlocked = 0,
        eventStateElemPassive = 1,
        eventStateElemResetting = 2,
        eventStateElemTimingUp = 3,
        eventStateElemTripping = 4,
        eventStateElemClosing = 5,
        eventStateCLPcharged = 6,
        eventStateVRCpowerGood = 7,
        eventStateVRCpowerFailed = 8,
        eventStateSDsourceP = 9,
        eventStateSDsourceM = 10,
        eventStateSDsourceLost = 11,
        eventStateSDsourceFound = 12,
        eventStateARTimeout = 13,
        /// <summary>
        /// 14 is the one code this table has that eventStateTypes_v2_45_0 lacks.
        /// </summary>
        eventStateElemShortCircuit = 14,

        eventStateArOpen = 0,
        eventStateArPassive = 1,
        eventStateArClosed1 = 2,
        eventStateArClosed2 = 3,
        eventStateArClosed3 = 4,
        eventStateArClosed4 = 5,
        eventStateArOpen1 = 6,
        eventStateArOpen2 = 7,
        eventStateArOpen3 = 8,
        eventStateArClosing1 = 9,
        eventStateArClosing2 = 10,
        eventStateArClosing3 = 11,
        eventStateArZSC1 = 12,
        eventStateArZSC2 = 13,
        eventStateArZSC3 = 14,
        eventStateArPickUp1 = 15,
        eventStateArPickUp2 = 16,
        eventStateArPickUp3 = 17,

        eventChangeStngsProt = 0,
        eventChangeStngsSys = 1,
        eventChangeStngsComms = 2,
        eventChangeStngsUDDG = 3,

    }

    [EnumVersion("", "eventStateTypes", "2.67.0", "mpm/include/rclogs.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
    public enum eventStateTypes_v2_67_0
    {
        eventStateOff = 0,
        eventStateOn = 1,

        eventStateElemBlocked = 0,
        eventStateElemPassive = 1,
        eventStateElemResetting = 2,
        eventStateElemTimingUp = 3,
        eventStateElemTripping = 4,
        eventStateElemClosing = 5,
        eventStateCLPcharged = 6,
        eventStateVRCpowerGood = 7,
        eventStateVRCpowerFailed = 8,
        eventStateSDsourceP = 9,
        eventStateSDsourceM = 10,
        eventStateSDsourceLost = 11,
        eventStateSDsourceFound = 12,
        eventStateARTimeout = 13,
        eventStateElemShortCircuit = 14,

        eventStateArOpen = 0,
        eventStateArPassive = 1,
        eventStateArClosed1 = 2,
        eventStateArClosed2 = 3,
        eventStateArClosed3 = 4,
        eventStateArClosed4 = 5,
        eventStateArOpen1 = 6,
        eventStateArOpen2 = 7,
        eventStateArOpen3 = 8,
        eventStateArClosing1 = 9,
        eventStateArClosing2 = 10,
        eventStateArClosing3 = 11,
        eventStateArZSC1 = 12,
        eventStateArZSC2 = 13,
        eventStateArZSC3 = 14,
        eventStateArPickUp1 = 15,
        eventStateArPickUp2 = 16,
        eventStateArPickUp3 = 17,
      
        /// <summary>
        /// The close-control and sync states are what this table adds to eventStateTypes_v2_54_0.
        /// </summary>
        eventStateCLC_BlockClose = 0,
        eventStateCLC_AllowClose = 1,

        eventStateSI_NotSync = 2,
        eventStateSI_Sync = 3,

        eventChangeStngsProt = 0,
        eventChangeStngsSys = 1,
        eventChangeStngsComms = 2,
        eventChangeStngsUDDG = 3,
    }

    [EnumVersion("", "eventStateTypes", "2.68.0", "mpm/include/rclogs.h", "c5c1b8298d3c4010a750d9510da346417e72f949")]
    public enum eventStateTypes_v2_68_0
    {
        eventStateOff = 0,
        eventStateOn = 1,

        eventStateElemBlocked = 0,
        eventStateElemPassive = 1,
        eventStateElemResetting = 2,
        eventStateElemTimingUp = 3,
        eventStateElemTripping = 4,
        eventStateElemClosing = 5,
        eventStateCLPcharged = 6,
        eventStateVRCpowerGood = 7,
        eventStateVRCpowerFailed = 8,
        eventStateSDsourceP = 9,
        eventStateSDsourceM = 10,
        eventStateSDsourceLost = 11,
        eventStateSDsourceFound = 12,
        eventStateARTimeout = 13,
        eventStateElemShortCircuit = 14,
        /// <summary>
        /// eventStateElemAlarm, 15, is the only code this table adds to eventStateTypes_v2_67_0.
        /// </summary>
        eventStateElemAlarm = 15,

        eventStateArOpen = 0,
        eventStateArPassive = 1,
        eventStateArClosed1 = 2,
        eventStateArClosed2 = 3,
        eventStateArClosed3 = 4,
        eventStateArClosed4 = 5,
        eventStateArOpen1 = 6,
        eventStateArOpen2 = 7,
        eventStateArOpen3 = 8,
        eventStateArClosing1 = 9,
        eventStateArClosing2 = 10,
        eventStateArClosing3 = 11,
        eventStateArZSC1 = 12,
        eventStateArZSC2 = 13,
        eventStateArZSC3 = 14,
        eventStateArPickUp1 = 15,
        eventStateArPickUp2 = 16,
        eventStateArPickUp3 = 17,
      
        eventStateCLC_BlockClose = 0,
        eventStateCLC_AllowClose = 1,

        eventStateSI_NotSync = 2,
        eventStateSI_Sync = 3,

        eventChangeStngsProt = 0,
        eventChangeStngsSys = 1,
        eventChangeStngsComms = 2,
        eventChangeStngsUDDG = 3,
    }

    /// <summary>
    /// Compared with eventStateTypes_v2_68_0, this table adds the element states 16 to 20, the
    /// auto-reclose states 18 to 27 and the two fault-location states at 4 and 5.
    /// </summary>
    [EnumVersion("", "eventStateTypes", "2.75.0", "mpm/include/rclogs.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum eventStateTypes_v2_75_0
    {
        eventStateOff = 0,
        eventStateOn = 1,

        eventStateElemBlocked = 0,
        eventStateElemPassive = 1,
        eventStateElemResetting = 2,
        eventStateElemTimingUp = 3,
        eventStateElemTripping = 4,
        eventStateElemClosing = 5,
        eventStateCLPcharged = 6,
        eventStateVRCpowerGood = 7,
        eventStateVRCpowerFailed = 8,
        eventStateSDsourceP = 9,
        eventStateSDsourceM = 10,
        eventStateSDsourceLost = 11,
        eventStateSDsourceFound = 12,
        eventStateARTimeout = 13,
        eventStateElemShortCircuit = 14,
        eventStateElemAlarm = 15,
        eventStateElemDetected,
        eventStateElemInterrupted,
        eventStateElemOCFlag,
        eventStateElemEFFlag,
        eventStateElemSEFFlag,

        eventStateArOpen = 0,
        eventStateArPassive = 1,
        eventStateArClosed1 = 2,
        eventStateArClosed2 = 3,
        eventStateArClosed3 = 4,
        eventStateArClosed4 = 5,
        eventStateArOpen1 = 6,
        eventStateArOpen2 = 7,
        eventStateArOpen3 = 8,
        eventStateArClosing1 = 9,
        eventStateArClosing2 = 10,
        eventStateArClosing3 = 11,
        eventStateArZSC1 = 12,
        eventStateArZSC2 = 13,
        eventStateArZSC3 = 14,
        eventStateArPickUp1 = 15,
        eventStateArPickUp2 = 16,
        eventStateArPickUp3 = 17,
        eventStateArInterr1 = 18,
        eventStateArInterr2 = 19,
        eventStateArInterr3 = 20,
        eventStateArInterr4 = 21,
        eventStateArInterr5 = 22,
        eventStateArBlockedClosed = 23,
        eventStateArTripReq1 = 24,
        eventStateArTripReq2 = 25,
        eventStateArClosed= 26,
        eventStateArCloseReq= 27,
      
        eventStateCLC_BlockClose = 0,
        eventStateCLC_AllowClose = 1,

        eventStateSI_NotSync = 2,
        eventStateSI_Sync = 3,

        eventChangeStngsProt = 0,
        eventChangeStngsSys = 1,
        eventChangeStngsComms = 2,
        eventChangeStngsUDDG = 3,

        eventStateFLParamsAddedXfX1 = 4,
        eventStateFLParamsAddedXfX0 = 5,
    }

    
    [EnumVersion("", "eventStateTypes", "2.77.44", "mpm/include/rclogs.h", "TELCOMMS (2.77.44)-(07.12.2021)")]
    public enum eventStateTypes_v2_77_44
    {
        eventStateOff = 0,
        eventStateOn = 1,

        eventStateElemBlocked = 0,
        eventStateElemPassive = 1,
        eventStateElemResetting = 2,
        eventStateElemTimingUp = 3,
        eventStateElemTripping = 4,
        eventStateElemClosing = 5,
        eventStateCLPcharged = 6,
        eventStateVRCpowerGood = 7,
        eventStateVRCpowerFailed = 8,
        eventStateSDsourceP = 9,
        eventStateSDsourceM = 10,
        eventStateSDsourceLost = 11,
        eventStateSDsourceFound = 12,
        eventStateARTimeout = 13,
        eventStateElemShortCircuit = 14,
        eventStateElemAlarm = 15,
        eventStateElemDetected,
        eventStateElemInterrupted,
        eventStateElemOCFlag,
        eventStateElemEFFlag,
        eventStateElemSEFFlag,
        /// <summary>
        /// This alias of 4 is the only member that eventStateTypes_v2_75_0 lacks.
        /// </summary>
        eventStateElemOverLimit = 4,    // reused due to similarities

        eventStateArOpen = 0,
        eventStateArPassive = 1,
        eventStateArClosed1 = 2,
        eventStateArClosed2 = 3,
        eventStateArClosed3 = 4,
        eventStateArClosed4 = 5,
        eventStateArOpen1 = 6,
        eventStateArOpen2 = 7,
        eventStateArOpen3 = 8,
        eventStateArClosing1 = 9,
        eventStateArClosing2 = 10,
        eventStateArClosing3 = 11,
        eventStateArZSC1 = 12,
        eventStateArZSC2 = 13,
        eventStateArZSC3 = 14,
        eventStateArPickUp1 = 15,
        eventStateArPickUp2 = 16,
        eventStateArPickUp3 = 17,
        eventStateArInterr1 = 18,
        eventStateArInterr2 = 19,
        eventStateArInterr3 = 20,
        eventStateArInterr4 = 21,
        eventStateArInterr5 = 22,
        eventStateArBlockedClosed = 23,
        eventStateArTripReq1 = 24,
        eventStateArTripReq2 = 25,
        eventStateArClosed= 26,
        eventStateArCloseReq= 27,
      
        eventStateCLC_BlockClose = 0,
        eventStateCLC_AllowClose = 1,

        eventStateSI_NotSync = 2,
        eventStateSI_Sync = 3,

        eventChangeStngsProt = 0,
        eventChangeStngsSys = 1,
        eventChangeStngsComms = 2,
        eventChangeStngsUDDG = 3,

        eventStateFLParamsAddedXfX1 = 4,
        eventStateFLParamsAddedXfX0 = 5,
    }

	/// <summary>
	/// File action codes hold two fields. The low byte (fileActionTypeMask, 0xFF) picks the action,
	/// and bit 0x100 (fileActionMask) picks get or set. For example, fileActionSetValue |
	/// fileActionRolloutSave is 0x100 | 4 = 0x104. Then 0x104 &amp; 0xFF = 4 gives the action and
	/// 0x104 &amp; 0x100 = 0x100 gives set, while a clear bit means fileActionGetValue. The members
	/// match fileActionTypes_v2_50_0.
	/// </summary>
	[EnumLastVersion(typeof(fileActionTypes_v2_50_0))]
	public enum fileActionTypes_LastVer
	{
		fileActionExpand = 0,
		fileActionRollout = 1,	
		fileActionRolloutTCI = 2,
		fileActionRolloutLogWithStartRcrd = 3,
		fileActionRolloutSave = 4,
		/// <summary>
		/// This is 5, one past fileActionRolloutSave, so it counts the actions rather than naming
		/// one.
		/// </summary>
		fileActionTypeLast = 5,

		/// <summary>
		/// fileActionGetValue shares 0 with fileActionExpand, so a combined value of 0 reads as
		/// Expand with Get.
		/// </summary>
		fileActionGetValue = 0x00,
		fileActionSetValue = 0x100,	
		fileActionTypeMask = 0xFF,
		fileActionMask = 0x100	
	}

	/// <summary>
	/// This table has four actions, 0 to 3, with fileActionTypeLast at 4.
	/// </summary>
	[EnumVersion("", "fileActionTypes", "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
	public enum fileActionTypes_v2_45_0
	{
		fileActionExpand = 0,
		fileActionRollout = 1,	
		fileActionRolloutTCI = 2,
		/// <summary>
		/// This is 3 here but 4 in fileActionTypes_v2_50_0, where 3 is
		/// fileActionRolloutLogWithStartRcrd. A raw action number has to be read with the table for
		/// the version it came from.
		/// </summary>
		fileActionRolloutSave = 3,
		fileActionTypeLast = 4,

		fileActionGetValue = 0x00,
		fileActionSetValue = 0x100,	
		fileActionTypeMask = 0xFF,
		fileActionMask = 0x100	
	}

	[EnumVersion("", "fileActionTypes", "2.50.0", "mpm/include/rctypes.h", "RC02E_Release_2.50E")]
	public enum fileActionTypes_v2_50_0
	{
		fileActionExpand = 0,
		fileActionRollout = 1,	
		fileActionRolloutTCI = 2,
            /// <summary>
            /// Placing this member at 3 moves fileActionRolloutSave to 4 and fileActionTypeLast to
            /// 5. The get/set bit and the masks stay the same as in fileActionTypes_v2_45_0.
            /// </summary>
            fileActionRolloutLogWithStartRcrd = 3,
            fileActionRolloutSave = 4,
		fileActionTypeLast = 5,

		fileActionGetValue = 0x00,
		fileActionSetValue = 0x100,	
		fileActionTypeMask = 0xFF,
		fileActionMask = 0x100	
	}
}
