namespace OBDETO.RC5.Enums
{
    //#mpm/include/rclogs.h (TELCOMMS (2.76.85)-(06.02.2020) )
    [EnumVersion("", "eventLogTypes", "2.76.85", "mpm/include/rclogs.h", "TELCOMMS (2.76.85)-(06.02.2020)")]
    public enum eventLogTypes_v2_76_85
    {
        /// <summary>
        /// Three code sets share this enum, and each restarts at 0: log types, protection element
        /// indices from eventGrpProtTypeFirst, and setting-change codes from eventGrpVarTypeFirst.
        /// Many names therefore share a value. A raw code cast to this enum has no single reliable
        /// name, so the caller must know which set the code comes from.
        /// </summary>
        eventLogTypeFirst = 0,
        eventLogFltBF = 0,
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
        // os 2.68.7 - protection element alarm
        eventLogProtElemAlarm,
        eventLogRsrvd1,
        eventLogAddition,
        eventLogFltOV,
        // 21 == ECAS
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

        // 33 == added for RC
        eventLogFltOCID,
        eventLogFltEFID,
        eventLogFltSEFID,
        // added for detected and interrupted actions, for example auto-reclosing and relay start
        eventLogProtElemDetected,
        eventLogProtElemInterrupted,
        // os 2.67.40 (for ShadowFlags control)
        eventLogProtElemOCFlag,
        eventLogProtElemEFFlag,
        eventLogProtElemSEFFlag,
        /// <summary>
        /// This marker is inclusive. The implicit members above run from 0 to 40, so inserting one
        /// before here moves every later implicit value and this marker. The explicit ranges from
        /// 41 do not move.
        /// </summary>
        eventLogTypeLast = eventLogProtElemSEFFlag, // 40

        // 41 == TripReq
        eventLogTripReqStart = 41,
        eventLogTripReqMMI = 42,
        eventLogTripReqIOI = 43,
        eventLogTripReqPCI = 44,
        eventLogTripReqTCI = 45,
        eventLogTripReqTDI = 46,
        eventLogTripReqManual = 47,
        eventLogTripReqUnusedUndef = 48,
        eventLogTripReqUnusedAGT = 49,
        eventLogTripReqUnusedRTC = 50,
        eventLogTripReqSim = 51,
        /// <summary>
        /// From OC1a up to TripReqProtEnd there are 35 codes, 52 to 86. Only the first of them is
        /// named.
        /// </summary>
        eventLogTripReqOC1a = 52,

        eventLogTripReqProtEnd = 87,
        eventLogTripReqEnd = 88,
        eventLogCloseReqStart = 88,
        eventLogCloseReqMMI = 89,
        eventLogCloseReqIOI = 90,
        eventLogCloseReqPCI = 91,
        eventLogCloseReqTCI = 92,
        eventLogCloseReqTDI = 93,
        eventLogCloseReqUnusedManual = 94,
        eventLogCloseReqUnusedUndef = 95,
        eventLogCloseReqUnusedAGT = 96,
        eventLogCloseReqUnusedRTC = 97,
        eventLogCloseReqSim = 98,
        /// <summary>
        /// CloseReqOC1a to CloseReqProtEnd is the same 35-code span, 99 to 133.
        /// </summary>
        eventLogCloseReqOC1a = 99,
        eventLogCloseReqProtEnd = 134,
        eventLogCloseReqEnd = 135,

        // Open2Lockout
        eventLogOpen2LockoutStart = 135,
        /// <summary>
        /// A lockout code is 135 plus the element index from the protection group below. OC1A at
        /// index 0 gives 135, BF at 28 gives 163 and LS at 29 gives 164. So End 165 covers indices
        /// 0 to 29, and 156 to 162 have no name.
        /// </summary>
        eventLogOpen2LockoutOC1A = 135,
        eventLogOpen2LockoutOC1B = 136,
        eventLogOpen2LockoutOC1C = 137,
        eventLogOpen2LockoutOC2A = 138,
        eventLogOpen2LockoutOC2B = 139,
        eventLogOpen2LockoutOC2C = 140,
        eventLogOpen2LockoutOC3A = 141,
        eventLogOpen2LockoutOC3B = 142,
        eventLogOpen2LockoutOC3C = 143,

        eventLogOpen2LockoutEF1 = 144,
        eventLogOpen2LockoutEF2 = 145,
        eventLogOpen2LockoutEF3 = 146,

        eventLogOpen2LockoutLLOCA = 147,
        eventLogOpen2LockoutLLOCB = 148,
        eventLogOpen2LockoutLLOCC = 149,
        eventLogOpen2LockoutLLEF = 150,
        eventLogOpen2LockoutSEF = 151,
        eventLogOpen2LockoutVU = 152,
        eventLogOpen2LockoutCU = 153,
        eventLogOpen2LockoutUV = 154,
        eventLogOpen2LockoutUF = 155,
        eventLogOpen2LockoutBF = 163,
        eventLogOpen2LockoutLS = 164,

        eventLogOpen2LockoutEnd = 165,

        // Open2Reclose
        eventLogOpen2RecloseStart = 165,
        /// <summary>
        /// This uses the same layout from 165. SEF at index 16 gives 181 and UF at 20 gives 185.
        /// End 186 only reaches index 20.
        /// </summary>
        eventLogOpen2RecloseOC1A = 165,
        eventLogOpen2RecloseOC1B = 166,
        eventLogOpen2RecloseOC1C = 167,
        eventLogOpen2RecloseOC2A = 168,
        eventLogOpen2RecloseOC2B = 169,
        eventLogOpen2RecloseOC2C = 170,
        eventLogOpen2RecloseOC3A = 171,
        eventLogOpen2RecloseOC3B = 172,
        eventLogOpen2RecloseOC3C = 173,

        eventLogOpen2RecloseEF1 = 174,
        eventLogOpen2RecloseEF2 = 175,
        eventLogOpen2RecloseEF3 = 176,

        eventLogOpen2RecloseSEF = 181,

        eventLogOpen2RecloseUV = 184,
        eventLogOpen2RecloseUF = 185,

        eventLogOpen2RecloseEnd = 186, // 165 + 21

        // Opening
        eventLogOpenViaStart = 186,
        eventLogOpenViaMMI = 187,
        eventLogOpenViaIOI = 188,
        eventLogOpenViaPCI = 189,
        eventLogOpenViaTCI = 190,
        eventLogOpenViaTDI = 191,
        eventLogOpenViaManual = 192,
        eventLogOpenViaUnusedUndef = 193,
        eventLogOpenViaUnusedAGT = 194,
        eventLogOpenViaUnusedRTC = 195,
        eventLogOpenViaSim = 196,
        eventLogOpenViaEnd = 197,

        // Closing
        eventLogCloseViaStart = 197,
        eventLogCloseViaMMI = 198,
        eventLogCloseViaIOI = 199,
        eventLogCloseViaPCI = 200,
        eventLogCloseViaTCI = 201,
        eventLogCloseViaTDI = 202,
        eventLogCloseViaManual = 203,
        eventLogCloseViaUndef = 204,
        eventLogCloseUnusedAGT = 205,
        eventLogCloseUnusedRTC = 206,
        eventLogCloseSim = 207,
        eventLogCloseViaEnd = 208,

        // Reclosed
        eventLogReclosedStart = 209,

        eventLogReclosedAROC_1 = 209,
        eventLogReclosedAROC_2 = 210,
        eventLogReclosedAROC_3 = 211,

        eventLogReclosedARSEF_1 = 212,
        eventLogReclosedARSEF_2 = 213,
        eventLogReclosedARSEF_3 = 214,

        eventLogReclosedARUV = 215,
        eventLogReclosedARUF = 216,

        eventLogReclosedABR = 217,

        eventLogZSC_1 = 218,
        eventLogZSC_2 = 219,
        eventLogZSC_3 = 220,

        eventLogReclosedARNAP_1 = 221,
        eventLogReclosedARNAP_2 = 222,
        eventLogReclosedARNAP_3 = 223,

        /// <summary>
        /// This marker is exclusive, and its value is the first resetting code.
        /// </summary>
        eventLogMainTypeLast = 224,

        // OS 2.68.8,, Auxs log added

        eventLogResettingReqOC1a = 224,
        eventLogResettingReqOC1b = 225,
        eventLogResettingReqOCc = 226,
        eventLogResettingReqOCIDa = 227,
        eventLogResettingReqOCIDb = 228,
        eventLogResettingReqOCIDc = 229,
        eventLogResettingReqEFID = 230,
        eventLogResettingReqSEFID = 231,

        eventLogResettingTypeLast = 259, // 224 + 35

        eventLogAdditionStart = 260,
        eventLogPowerQualityRestoration = 260,
        eventLogPowerQualityFail = 261,

        eventLogReclosingBlockedByART = 262,
        eventLogReclosingSuspendedByVRC = 263,

        eventLogABRdisarmed = 264,

        eventLogDbg2 = 265,
        eventLogDbg3 = 266,
        eventLogDbg4 = 267,
        eventLogDbg5 = 268,

        eventLogReserved6_11 = 269,
        eventLogAdditionEnd = 276,

        // 29.10.2015 - added new types
        eventLogNewStart = 277,

        // Open2Lockout
        eventLogOpen2LockoutOV = 277,
        eventLogOpen2LockoutOF = 278,
        eventLogOpen2LockoutNVS = 279,
        eventLogOpen2LockoutNAP = 280,
        eventLogOpen2LockoutARSEC = 281,

        // Open2Reclose
        eventLogOpen2RecloseOV = 282,
        eventLogOpen2RecloseOF = 283,
        eventLogOpen2RecloseLS = 284,
        eventLogOpen2RecloseNAP = 285,
        eventLogOpen2RecloseARSEC = 286,

        // Reclosed
        eventLogReclosedAROV = 287,
        eventLogReclosedAROF = 288,
        eventLogReclosedARLS = 289,
        eventLogReclosedARNAP = 290,

        /// <summary>
        /// This is the highest log code in this release.
        /// </summary>
        eventLogReclosureSECRezip = 291,

    // MikroV2 structures for defines protection types and variable types in group in RC

    /*
    ** Group HW
    */
    // The order of elements must be the same as in 
    // rc_node\config\mpm\protmpm_hw\inc\rcGrpFltProt.h
        eventGrpProtTypeFirst = 0,
        eventOC1A = 0,	// over current short circuit
        eventOC1B,		// over current short circuit
        eventOC1C,		// over current short circuit
        eventOC2A,		// over current short circuit
        eventOC2B,		// over current short circuit
        eventOC2C,		// over current short circuit
        eventOC3A,		// over current short circuit
        eventOC3B,		// over current short circuit
        eventOC3C,		// over current short circuit
        eventEF1,		// earth fault
        eventEF2,		// earth fault
        eventEF3,		// earth fault
        eventLLOCA,		// phase a-b current difference protection
        eventLLOCB,		// phase b-c current difference protection
        eventLLOCC,		// phase c-a current difference protection
        eventLLEF,		// leakage earth fault protection
        eventSEF,		// sensitive earth fault
        eventVU,		// voltage unbalance
        eventCU,		// current unbalance 
        eventUV,		// under voltage 
        eventUF,		// under frequency 
        eventVRC,		// current voltage reclosing control
        eventAROC,		// auto reclose on over current short circuit, earth fault 
        eventARSEF,		// auto reclose on sensitive earth fault
        eventARUV,		// auto reclose on under voltage
        eventARUF,		// auto reclose on under frequency
        eventABR,		// automated busbar refeeding setup protection
        eventCLP,		// cold load pickup function protection
        eventBF,		// battery fail
        eventLS,		// loss of source
        eventSD,		// sensor diagnostics
        eventART,		// anti reclosing test
        eventOV,		// overvoltage
        eventAROV,		// auto reclose on over voltage 
        eventOF,		// overfrequency 
        eventAROF,		// auto reclose on over frequency 
        eventARLS,		// Auto reclose on Loss of Source
        eventSI,		// Sensor Initialization
        eventCLC,		// Closing Lock
        eventFltProf,	// Fault Oscillography Protection
        eventFltLoc,	// Fault Location Protection
        eventNVS,		// Voltage Sags and Swells
        eventNAP,		// Active Power Direction
        eventARNAP,		// auto reclose on Active Power Direction
        eventSEC,		// Sensitive Earth Fault DIR protection
        eventOCIDA,		// overcurrent in directional protection phase a
        eventOCIDB,		// overcurrent in directional protection phase b
        eventOCIDC,		// overcurrent in directional protection phase c
        eventEFID,		// earth fault in directional protection
        eventSEFID,		// sensitive earth fault in directional protecion
        eventARSEC,		// auto reclosing in Sensitive Earth Fault DIR
        /// <summary>
        /// This marker is exclusive and counts indices 0 to 50, whereas eventLogTypeLast names its
        /// last member.
        /// </summary>
        eventGrpProtTypeLast = 51,

    /*
    ** Group OS
    */

    // The order of elements must be the same as in 
    // rc_node\config\mpm\common\inc\mpm_osinfo.h
        eventGrpVarTypeFirst = 0,
        eventChangedStngs = 0,
        // os 2.68.5 - default group ProtOnOff changed 
        eventOpCtrlProt,
        eventOpCtrlEF,
        eventOpCtrlSEF,
        eventOpCtrlLL,
        eventOpCtrlCLP,
        eventOpCtrlAR,
        eventOpCtrlABR,
        // os 2.68.6 - AltSgrp ProtOnOff changed 
        eventOpCtrlGrpN,
        // os 2.68.60 - siParams::CCV changed 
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
        // os 2.68.8,, new structure for triplog 
        eventAuxTripInfo1,
        eventAuxTripInfo2,
        eventAuxTripInfo3,
        eventAuxTripInfo4,
        // OS-part logs
        eventLockoutState,
        eventDSPMngrState,
        // os 2.68.8
        eventAuxFltLoc,
        eventLogFltVals,
        eventOpCtrlRstFltFlgs,
        eventAuxRsrvd4,
        // 2.70.9
        eventCloseBlockedByCLC,
        eventProtElemAlarm,
        // 2.71.12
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
        eventOpCtrlAllEnabledProt,
        /// <summary>
        /// This value is implicit, so it is 51. Inserting any member above shifts it along with
        /// every code after the insertion point.
        /// </summary>
        eventGrpVarTypeLast,
        /// <summary>
        /// This alias has the value 45. Being explicit, it adds no step to the sequence above. The
        /// value 45 is also eventOCIDA and eventOpCtrlLS, so the name produced for 45 is not fixed.
        /// </summary>
        eventLogTripReqTCI1 = eventLogTripReqTCI
    };
}
