namespace OBDETO.RC5.Enums
{   
    /// <summary>
    /// Possible Event Log types version 2.62.0
    /// </summary>
    [EnumVersion("", "eventLogTypes", "2.62.0", "mpm/include/rclogs.h", "775f583e5de801b71f1d5128843f8d9ae2ac7541")]
    public enum eventLogTypes_v2_62_0
    {
        /* Types of log entries */
        eventLogTypeFirst   = 0,
        /// <summary>
        /// Breaker Failure shares code 0 with eventLogTypeFirst.
        /// </summary>
        eventLogFltBF       = eventLogTypeFirst,// Breaker Failure
        eventLogFltShortCircuit = 1,// Short Circuit
        eventLogFltSEF,
        eventLogFltVU,
        eventLogFltCU,
        eventLogFltUV,
        eventLogFltUF,
        eventLogFltLS       = 7,                // Loss of Source
        eventLogFltDropout,                     // Dropout
        eventLogOpen2Lockout, //9                   // Open to Lockout
        eventLogOpen2Reclose, //10                  // Open to Reclose
        eventLogClosed,       //11                // "Closed"
        eventLogReclosed,     //12                // "Reclosed"
        eventLogZSC,          //13                // ZSC protection
        eventLogTripReq,      //14                // Trip Request
        eventLogCloseReq,     //15                // Close Request
        eventLogSimStartTestN,//16                // Automatic simulated fault
        eventLogSimTestSeqCompleted,//17           // Test sequence completed
        eventLogSimTestSeqAborted,//18             // Test sequence aborted
        /// <summary>
        /// Code 19 is the base for the trip reasons. 19 + 12 gives eventLogTripReqStart = 31.
        /// </summary>
        eventLogAddition,     //19 = 0x13            // Additional state
        eventLogFltOV,
        eventLogSourcePlus,
        eventLogSourceMinus,
        eventLogSourceLost,
        eventLogSourceFound,
        eventLogProtElemResetting,
        eventLogCLPpassive,
        eventLogCLPcharged,
        eventLogCLPtimingUp,
        eventLogABRtimingUp,//29
        eventLogFltOF, //0x1E                      // Over frequency
        eventLogTypeLast    = eventLogFltOF,

        /* Trip reasons, please don't change relative order of reasons */
        eventLogTripReqStart = 19 + 12,// 31
        eventLogTripReqMMI,             // 32    // Trip request initiated through MMI
        eventLogTripReqIOI,             // 33    // Trip request initiated through the input
        eventLogTripReqPCI,             // 34    // Trip request initiated through PCI
        eventLogTripReqTCI,             // 35    // Trip request initiated through TCI
        eventLogTripReqTDI,             // 36    // Trip request initiated through TDI
        eventLogTripReqManual,          // 37    // Manual Trip request
        eventLogTripReqUnusedUndef,     // 38    // Undefined trip reason
        eventLogTripReqUnusedAGT,       // 39    // Trip request was initiated from AGT
        eventLogTripReqUnusedRTC,       // 40    // Trip request was initiated from RTC
        eventLogTripReqSim,             // 41    // Trip request was initiated from simulated fault
        /// <summary>
        /// OC1a is 42. Trip protection reasons end at 42 + 35 = 77, and the trip range ends at 78.
        /// </summary>
        eventLogTripReqOC1a,            // 42    // From this item on see Timer.H, #define OC1a 0

        eventLogTripReqProtEnd  = eventLogTripReqOC1a + 35,
        eventLogTripReqEnd      = eventLogTripReqProtEnd + 1,

        /* Close reasons, please don't change relative order of reasons */
        eventLogCloseReqStart   = eventLogTripReqEnd,
        eventLogCloseReqMMI,    // 79    // Close request initiated through MMI
        eventLogCloseReqIOI,    // 80    // Close request initiated through the input
        eventLogCloseReqPCI,    // 81    // Close request initiated through PCI
        eventLogCloseReqTCI,    // 82    // Close request initiated through TCI
        eventLogCloseReqTDI,    // 83    // Close request initiated through TDI
        eventLogCloseReqUnusedManual,// 84    // KEEP for compatibility only!!!
        eventLogCloseReqUnusedUndef,    // 85    // Undefined trip reason
        eventLogCloseReqUnusedAGT,         // 86    // Close request was initiated from AGT
        eventLogCloseReqUnusedRTC,         // 87    // Close request initiated from RTC
        eventLogCloseReqSim,    // 88    // Close request initiated from fault simulator
        /// <summary>
        /// OC1a is 89. Close protection reasons end at 124, and the close range ends at 125.
        /// </summary>
        eventLogCloseReqOC1a,   // 89    // From this item on see Timer.H, #define OC1a 0

        eventLogCloseReqProtEnd = eventLogCloseReqOC1a + 35,
        eventLogCloseReqEnd     = eventLogCloseReqProtEnd + 1,

        /* Open2Lockout and Open2Reclose type events */ 
        eventLogOpen2LockoutStart = eventLogCloseReqEnd,
        eventLogOpen2LockoutOC1A  = eventLogOpen2LockoutStart,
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
        eventLogOpen2LockoutSEF,   // 141
        eventLogOpen2LockoutVU,
        eventLogOpen2LockoutCU,
        eventLogOpen2LockoutUV,
        eventLogOpen2LockoutUF,
        eventLogOpen2LockoutBF = eventLogOpen2LockoutUF + 8,
        eventLogOpen2LockoutLS,
        eventLogOpen2LockoutEnd,

        /// <summary>
        /// Reclose codes run from 155 to 176. The numbers skipped before SEF (171) and UV (174)
        /// stay unnamed.
        /// </summary>
        eventLogOpen2RecloseStart  = eventLogOpen2LockoutEnd,
        eventLogOpen2RecloseOC1A   = eventLogOpen2RecloseStart,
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
        eventLogOpen2RecloseEF3, // 166
        eventLogOpen2RecloseSEF = eventLogOpen2RecloseEF3 + 5,// 171
        eventLogOpen2RecloseUV  = eventLogOpen2RecloseSEF + 3,
        eventLogOpen2RecloseUF,
        eventLogOpen2RecloseEnd,

        /* "Opened by" events */
        eventLogOpenViaStart = eventLogOpen2RecloseEnd,
        eventLogOpenViaMMI,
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
        eventLogCloseViaStart  = eventLogOpenViaEnd,
        eventLogCloseViaMMI,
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

        /* "Reclosed" events */
        eventLogReclosedStart = eventLogCloseViaEnd + 1,
        eventLogReclosedAROC_1  = eventLogReclosedStart,
        eventLogReclosedAROC_2,
        eventLogReclosedAROC_3,
        eventLogReclosedARSEF_1,
        eventLogReclosedARSEF_2,
        eventLogReclosedARSEF_3, // 204
        eventLogReclosedARUV  = eventLogReclosedARSEF_3 + 1, // 205
        eventLogReclosedARUF,
        eventLogReclosedABR,
        eventLogZSC_1,
        eventLogZSC_2,
        eventLogZSC_3,
        eventLogMainTypeLast, // typicalLogEntryLast2 = 211

        /* ResettingReq type events (offset must be >= typicalLogEntryLast2) */
        eventLogResettingReqOC1a = eventLogMainTypeLast,
        eventLogResettingReqOC1b,
        eventLogResettingReqOCc,    // >> DRVE_
        eventLogResettingTypeLast = eventLogResettingReqOC1a + 35, // additional log types, please increment for new additions

        // 246
        eventLogAdditionStart = 247,
        eventLogPowerQualityRestoration = eventLogAdditionStart,
        eventLogPowerQualityFail,

        eventLogReclosingBlockedByART,//249
        eventLogReclosingSuspendedByVRC, //250 

        eventLogDbg1,// 251
        eventLogDbg2,
        eventLogDbg3,
        eventLogDbg4,
        eventLogDbg5,
        eventLogReserved6_11,// 256 = 0x100 must be declared at the end so as not to disturb the list of additional log events
        eventLogAdditionEnd = eventLogReserved6_11 + 7,

        /// <summary>
        /// From 264 onward each group keeps fixed reserved slots, so filling one does not move
        /// later codes.
        /// </summary>
        eventLogNewStart = 264, 
        eventLogOpen2LockoutOV = eventLogNewStart, 
        eventLogOpen2LockoutOF, //265

        eventLogOpen2LockoutRsrvd1,//266
        eventLogOpen2LockoutRsrvd2,//267
        eventLogOpen2LockoutRsrvd3,//268

        eventLogOpen2RecloseOV,//269
        eventLogOpen2RecloseOF,//270
        /// <summary>
        /// LS now uses the first reclose reserved slot, 271. Codes 272 and after are unchanged from
        /// 2.57.4.
        /// </summary>
        eventLogOpen2RecloseLS,//271
        eventLogOpen2RecloseRsrvd2,//272
        eventLogOpen2RecloseRsrvd3,//273

        eventLogReclosedAROV,// 274
        eventLogReclosedAROF,// 275
        /// <summary>
        /// This member is new at 276, after AROF.
        /// </summary>
        eventLogReclosedARLS,// 276

        // Event group types and types of the corresponding variation of one event group type
        // Types of groups
        eventGrpProtTypeFirst = 0x00,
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
        /// <summary>
        /// eventARLS is inserted at 36, which shifts eventFltProf to 37, eventFltLoc to 38 and
        /// eventGrpProtTypeLast to 39 relative to 2.57.4.
        /// </summary>
        eventARLS,
        eventFltProf,
        eventFltLoc,
        eventGrpProtTypeLast,
        

        // Thereafter comes the data which is always sent to the RC
        eventGrpVarTypeFirst = 0x00,
        eventChangedStngs = eventGrpVarTypeFirst,
        eventOpCtrlProt, 
        eventOpCtrlEF,
        eventOpCtrlSEF, 
        eventOpCtrlLL, 
        eventOpCtrlCLP,
        eventOpCtrlAR, 
        eventOpCtrlABR,
        eventOpCtrlGrpN, 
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
        eventAuxRsrvd3,
        eventAuxRsrvd4,
        eventSensorSimTestSeqChanged,
        eventSensorSimTestModeChanged,
        eventSensorSimTestFinishedOnEvent,
        eventSensorSimTestFinishedOnTime,
        eventSensorSimAborted,
        eventSensorSimStop,
        eventSensorSimCompleted, 
        eventGrpVarTypeLast,
        /// <summary>
        /// This member shares 35 with eventGrpVarTypeLast.
        /// </summary>
        eventLogTripReqTCI1 = eventGrpVarTypeLast
    }
}
