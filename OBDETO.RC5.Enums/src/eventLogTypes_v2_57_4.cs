namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Possible Event Log types version 2.57.4
    /// </summary>
    [EnumVersion("", "eventLogTypes", "2.57.4", "mpm/include/rclogs.h", "3f2c168cd997bffad8e0fe3487e49f53a27ebbe6")]
    public enum eventLogTypes_v2_57_4
    {
        /* Types of log entries */
        eventLogTypeFirst   = 0,
        /// <summary>
        /// Breaker Failure shares code 0 with eventLogTypeFirst.
        /// </summary>
        eventLogFltBF       = eventLogTypeFirst,// Breaker Failure
        eventLogFltShortCircuit = 1,            // Short Circuit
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
        /// <summary>
        /// eventLogFltOF is 30, which closes the basic entry types.
        /// </summary>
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
        /// OC1a is 42. Protection trip reasons run from here to eventLogTripReqProtEnd: 42 + 35 =
        /// 77.
        /// </summary>
        eventLogTripReqOC1a,            // 42    // From this item on see Timer.H, #define OC1a 0

        /// <summary>
        /// The trip range ends at 78, and the close reasons start on that same value.
        /// </summary>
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
        eventLogCloseReqUnusedUndef, // 85    // Undefined trip reason
        eventLogCloseReqUnusedAGT,   // 86    // Close request was initiated from AGT
        eventLogCloseReqUnusedRTC,   // 87    // Close request initiated from RTC
        eventLogCloseReqSim,    // 88    // Close request initiated from fault simulator
        /// <summary>
        /// OC1a is 89. Close protection reasons run to 89 + 35 = 124, and eventLogCloseReqEnd is
        /// 125.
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
        /// <summary>
        /// UF is 145, so the + 8 puts BF at 153 and leaves codes 146 to 152 unnamed. LS is then
        /// 154, and the lockout range ends at 155.
        /// </summary>
        eventLogOpen2LockoutBF = eventLogOpen2LockoutUF + 8,
        eventLogOpen2LockoutLS,
        eventLogOpen2LockoutEnd,

        /// <summary>
        /// Open-to-reclose codes start at 155 and end at 176. The gaps are 167 to 170 before SEF
        /// and 172 to 173 before UV (174).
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
        /// <summary>
        /// Code 211 ends the main entry types. The ResettingReq range reuses it as its first code.
        /// </summary>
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
        /// <summary>
        /// This reserved slot must stay last among the additional events. It is 256, and
        /// eventLogAdditionEnd is 256 + 7 = 263.
        /// </summary>
        eventLogReserved6_11,// 256 = 0x100 must be declared at the end so as not to disturb the list of additional log events
        eventLogAdditionEnd = eventLogReserved6_11 + 7,

        /// <summary>
        /// Newer lockout, reclose and reclosed codes start at 264, directly after
        /// eventLogAdditionEnd. Reserved slots keep each group's following codes fixed.
        /// </summary>
        eventLogNewStart = 264,
        eventLogOpen2LockoutOV = eventLogNewStart,
        eventLogOpen2LockoutOF, //265

        eventLogOpen2LockoutRsrvd1,//266
        eventLogOpen2LockoutRsrvd2,//267
        eventLogOpen2LockoutRsrvd3,//268

        eventLogOpen2RecloseOV,//269
        eventLogOpen2RecloseOF,//270
        eventLogOpen2RecloseRsrvd1,//271
        eventLogOpen2RecloseRsrvd2,//272
        eventLogOpen2RecloseRsrvd3,//273

        eventLogReclosedAROV,// 274
        eventLogReclosedAROF,// 275

        // Event group types and types of the corresponding variation of one event group type
        // Types of groups
        eventGrpProtTypeFirst = 0x00,
        eventOC1A = eventGrpProtTypeFirst,
        eventOC1B,//1
        eventOC1C,
        eventOC2A,
        eventOC2B,
        eventOC2C, //5
        eventOC3A,
        eventOC3B,
        eventOC3C,
        eventEF1,
        eventEF2, // 10
        eventEF3,
        eventLLOCA, //12
        eventLLOCB,
        eventLLOCC,
        eventLLEF, //15
        eventSEF, //16
        eventVU,
        eventCU,
        eventUV,
        eventUF, //20
        eventVRC, //21
        eventAROC,
        eventARSEF,
        eventARUV, //24
        eventARUF,
        eventABR, //26
        eventCLP, //27
        eventBF,//28
        eventLS,
        eventSD, //30
        eventART, //31
        eventOV,//32
        eventAROV, //33
        eventOF,//34
        eventAROF,//35
        eventFltProf,//36
        /// <summary>
        /// In this version the last group is eventFltLoc at 37.
        /// </summary>
        eventFltLoc,//37 event grp scroll offset ends
        eventGrpProtTypeLast,
        

        // Thereafter comes the data which is always sent to the RC
        eventGrpVarTypeFirst = 0x00,
        eventChangedStngs = eventGrpVarTypeFirst,//0 - variables
        eventOpCtrlProt, //1
        eventOpCtrlEF, //2
        eventOpCtrlSEF, //3
        eventOpCtrlLL, //4
        eventOpCtrlCLP, //5
        eventOpCtrlAR, //6
        eventOpCtrlABR, //7 = ABR
        eventOpCtrlGrpN, //8
        eventDRVE_OpenSent, //9
        eventDRVE_CloseSent, //10
        eventDRVE_StateOpen, //11
        eventDRVE_StateClosed, //12
        eventDRVE_DrvNotReady, //13
        eventDRVE_DrvCmdAccepted, //14
        /// <summary>
        /// By position this member is 15, which the comment shows as hex 0f.
        /// </summary>
        eventExcessiveTt, //0f
        eventExcessiveTc, //10
        eventOpenToLockout, //11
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
        eventSensorSimCompleted, //34
        /// <summary>
        /// eventGrpVarTypeLast is 35. eventLogTripReqTCI1 takes the same value.
        /// </summary>
        eventGrpVarTypeLast, //35
        eventLogTripReqTCI1 = eventGrpVarTypeLast
    }
}
