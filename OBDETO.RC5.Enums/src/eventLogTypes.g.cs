
namespace OBDETO.RC5.Enums
{
    [EnumLastVersion(typeof(eventLogTypes_v2_84_1))]
    public enum eventLogTypes_LastVer
    {
        /// <summary>
        /// Event log element types FIRST
        /// </summary>
        eventLogTypeFirst = 0,

        /// <summary>
        /// BF fault
        /// </summary>
        eventLogFltBF = 0,

        /// <summary>
        /// short-circuit fault
        /// </summary>
        eventLogFltShortCircuit = 1,

        /// <summary>
        /// SEF fault
        /// </summary>
        eventLogFltSEF = 2,

        /// <summary>
        /// VU fault
        /// </summary>
        eventLogFltVU = 3,

        /// <summary>
        /// CU fault
        /// </summary>
        eventLogFltCU = 4,

        /// <summary>
        /// UV fault
        /// </summary>
        eventLogFltUV = 5,

        /// <summary>
        /// UF fault
        /// </summary>
        eventLogFltUF = 6,

        /// <summary>
        /// LS fault
        /// </summary>
        eventLogFltLS = 7,

        /// <summary>
        /// Dropout started
        /// </summary>
        eventLogFltDropout = 8,

        /// <summary>
        /// Open-to-lockout
        /// </summary>
        eventLogOpen2Lockout = 9,

        /// <summary>
        /// Open-to-reclose
        /// </summary>
        eventLogOpen2Reclose = 10,

        /// <summary>
        /// Closed by protection request
        /// </summary>
        eventLogClosed = 11,

        /// <summary>
        /// Reclosed
        /// </summary>
        eventLogReclosed = 12,

        /// <summary>
        /// ZSC has been detected
        /// </summary>
        eventLogZSC = 13,

        eventLogTripReq = 14,
        eventLogCloseReq = 15,
        eventLogSimStartTestN = 16,
        eventLogProtElemAlarm = 17,
        eventLogRsrvd1 = 18,
        eventLogAddition = 19,
        /// <summary>
        /// OV failure
        /// </summary>
        eventLogFltOV = 20,
        /// <summary>+ substation
        /// </summary>
        eventLogSourcePlus = 21,
        /// <summary>- substation
        /// </summary>
        eventLogSourceMinus = 22,
        /// <summary>signal lost
        /// </summary>
        eventLogSourceLost = 23,
        /// <summary>signal found
        /// </summary>
        eventLogSourceFound = 24,
        /// <summary>Preparing to trip
        /// </summary>
        eventLogProtElemResetting = 25,
        /// <summary>+ state (passive)
        /// </summary>
        eventLogCLPpassive = 26,
        /// <summary>+ state (charged)
        /// </summary>
        eventLogCLPcharged = 27,
        /// <summary>+ state (timing up)
        /// </summary>
        eventLogCLPtimingUp = 28,
        eventLogABRtimingUp = 29,
        /// <summary>OF failure
        /// </summary>
        eventLogFltOF = 30,
        /// <summary>NVS failure
        /// </summary>
        eventLogFltNVS = 31,
        /// <summary>NAP failure
        /// </summary>
        eventLogFltNAP = 32,
        /// <summary>OCID failure
        /// </summary>
        eventLogFltOCID = 33,
        /// <summary>EFID failure
        /// </summary>
        eventLogFltEFID = 34,
        /// <summary>SEFID failure
        /// </summary>
        eventLogFltSEFID = 35,
        /// <summary> start
        /// </summary>
        eventLogProtElemDetected = 36,
        eventLogProtElemInterrupted = 37,
        eventLogProtElemOCFlag = 38,
        eventLogProtElemEFFlag = 39,
        eventLogProtElemSEFFlag = 40,
        eventLogFltROCOF = 41,

        /// <summary>
        /// Event log element types LAST
        /// </summary>
        eventLogTypeLast = 41,

        /// <summary>
        /// Event log element types  FIRST for trip reqs
        /// </summary>
        eventLogTripReqStart = 42,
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
        eventLogTripReqOC1a = 54,
        eventLogSagsSwellsStart = 55,
        eventLogSagsSwellsFinish = 56,
        eventLogSagsSwellsOverlimit = 57,
        eventLogFltVVS = 58,
        eventLogTripReqProtEnd = 89,
        eventLogTripReqEnd = 90,
        /// <summary>
        /// Event log element types FIRST for close reqs
        /// </summary>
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
        eventLogCloseReqProtEnd = 137,
        /// <summary>
        /// Event log element types LAST for close reqs
        /// </summary>
        eventLogCloseReqEnd = 138,
        /// <summary>
        /// Event log element types FIRST for open-2-lockout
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
        /// <summary>
        /// Event log element types LAST for open-2-lockout
        /// </summary>
        eventLogOpen2LockoutEnd = 168,
        /// <summary>
        /// Event log element types FIRST for open-2-reclose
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
        /// <summary>
        /// Event log element types LAST for open-2-reclose
        /// </summary>
        eventLogOpen2RecloseEnd = 189,
        /// <summary>
        /// Event log element types FIRST for open-via-xxx reqs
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
        /// <summary>
        /// Event log element types LAST for open-via-xxx reqs
        /// </summary>
        eventLogOpenViaEnd = 201,
        /// <summary>
        /// Event log element types FIRST for close-via-xxx reqs
        /// </summary>
        eventLogCloseViaStart = 201,
        eventLogCloseViaMMI = 202,
        eventLogCloseViaIOI = 203,
        eventLogCloseViaPCI = 204,
        eventLogCloseViaTCI = 205,
        eventLogCloseViaTDI = 206,
        eventLogCloseViaManual = 207,
        eventLogCloseViaUndef = 208,
        eventLogCloseUnusedAGT = 209,
        eventLogCloseUnusedRTC = 210,
        eventLogCloseSim = 211,
        eventLogCloseViaVIOM = 212,

        /// <summary>
        /// Event log element types LAST for close-via-xxx reqs
        /// </summary>
        eventLogCloseViaEnd = 213,
        /// <summary>
        /// Event log element types FIRST for reclose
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
        /// Event log element types LAST
        /// </summary>
        eventLogMainTypeLast = 229,
        // secondary protection elements' timers (resetting)
        eventLogResettingReqOC1a = 229,
        eventLogResettingReqOC1b = 230,
        eventLogResettingReqOCc = 231,
        eventLogResettingReqOCIDa = 232,
        eventLogResettingReqOCIDb = 233,
        eventLogResettingReqOCIDc = 234,
        eventLogResettingReqEFID = 235,
        eventLogResettingReqSEFID = 236,
        eventLogResettingReqNSOC = 237,
        /// <summary>
        /// Event log element types LAST
        /// </summary>
        eventLogResettingTypeLast = 264,
        /// <summary>
        /// Event log element types FIRST for Addition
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
        /// <summary>
        /// Event log element types LAST for Addition
        /// </summary>
        eventLogAdditionEnd = 281,
        /// <summary>
        /// Added
        /// </summary>
        eventLogNewStart = 282,
        eventLogOpen2LockoutOV = eventLogNewStart,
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
        /// Group protection element types FIRST
        /// </summary>
        eventGrpProtTypeFirst = 0,
        eventOC1A = 0,
        eventOC1B = 1,
        eventOC1C = 2,
        eventOC2A = 3,
        eventOC2B = 4,
        eventOC2C = 5,
        eventOC3A = 6,
        eventOC3B = 7,
        eventOC3C = 8,
        eventEF1 = 9,
        eventEF2 = 10,
        eventEF3 = 11,
        eventLLOCA = 12,
        eventLLOCB = 13,
        eventLLOCC = 14,
        eventLLEF = 15,
        eventSEF = 16,
        eventVU = 17,
        eventCU = 18,
        eventUV = 19,
        eventUF = 20,
        eventVRC = 21,
        eventAROC = 22,
        eventARSEF = 23,
        eventARUV = 24,
        eventARUF = 25,
        eventABR = 26,
        eventCLP = 27,
        eventBF = 28,
        eventLS = 29,
        eventSD = 30,
        eventART = 31,
        eventOV = 32,
        eventAROV = 33,
        eventOF = 34,
        eventAROF = 35,
        eventARLS = 36,
        eventSI = 37,
        eventCLC = 38,
        eventFltProf = 39,
        eventFltLoc = 40,
        eventNVS = 41,
        eventNAP = 42,
        eventARNAP = 43,
        eventSEC = 44,
        eventOCIDA = 45,
        eventOCIDB = 46,
        eventOCIDC = 47,
        eventEFID = 48,
        eventSEFID = 49,
        eventARSEC = 50,
        eventNSOC = 51,
        eventROCOF = 52,
        eventHLNSOC = 53,
        eventVVS = 54,
        /// <summary>
        /// Group protection element types LAST
        /// </summary>
        eventGrpProtTypeLast = 55,

        /// <summary>
        /// Group Variables LOG types ELEMENT FIRST
        /// </summary>
        eventGrpVarTypeFirst = 0,
        eventChangedStngs = 0,
        eventOpCtrlProt = 1,
        eventOpCtrlEF = 2,
        eventOpCtrlSEF = 3,
        eventOpCtrlLL = 4,
        eventOpCtrlCLP = 5,
        eventOpCtrlAR = 6,
        eventOpCtrlABR = 7,
        eventOpCtrlGrpN = 8,
        eventOpCtrlCCV = 9,
        eventDRVE_OpenSent = 10,
        eventDRVE_CloseSent = 11,
        eventDRVE_StateOpen = 12,
        eventDRVE_StateClosed = 13,
        eventDRVE_DrvNotReady = 14,
        eventDRVE_DrvCmdAccepted = 15,
        eventExcessiveTt = 16,
        eventExcessiveTc = 17,
        eventOpenToLockout = 18,
        eventAuxTripInfo1 = 19,
        eventAuxTripInfo2 = 20,
        eventAuxTripInfo3 = 21,
        eventAuxTripInfo4 = 22,
        eventLockoutState = 23,
        eventDSPMngrState = 24,
        eventAuxFltLoc = 25,
        eventLogFltVals = 26,
        eventOpCtrlRstFltFlgs = 27,
        eventAuxRsrvd4 = 28,
        eventCloseBlockedByCLC = 29,
        eventProtElemAlarm = 30,
        eventSensorSimTestSeqChanged = 31,
        eventSensorSimTestModeChanged = 32,
        eventSensorSimTestFinishedOnEvent = 33,
        eventSensorSimTestFinishedOnTime = 34,
        eventSensorSimAborted = 35,
        eventSensorSimStop = 36,
        eventSensorSimCompleted = 37,
        eventOpCtrlUV = 38,
        eventOpCtrlOV = 39,
        eventOpCtrlUF = 40,
        eventOpCtrlOF = 41,
        eventOpCtrlVU = 42,
        eventOpCtrlCU = 43,
        eventOpCtrlBF = 44,
        eventOpCtrlLS = 45,
        eventOpCtrlNVS = 46,
        eventOpCtrlNAP = 47,
        eventOpCtrlVoltProt = 48,
        eventOpCtrlFreqProt = 49,
        eventOpCtrlAllEnabledProtOn = 50,
        eventOpCtrlAllEnabledProtOff = 51,
        eventOpCtrlNSOC = 52,
        eventOpCtrlROCOF = 53,
        eventSagABCState = 54,
        eventSagRSTState = 55,
        eventSwellABCState = 56,
        eventSwellRSTState = 57,
        eventOpCtrlVVS = 58,
        /// <summary>
        /// Group Variables LOG types  ELEMENT LAST
        /// </summary>
        eventGrpVarTypeLast = 59,

        eventLogTripReqTCI1 = eventLogTripReqTCI
    }
}
