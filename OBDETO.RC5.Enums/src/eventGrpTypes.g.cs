namespace OBDETO.RC5.Enums
{
    public enum eventSagSwellStatesEnum
    {
        /// <summary>
        /// Finish SAG/Swell condition.
        /// </summary>
        eventEndSagSwell = 0,
        /// <summary>
        /// Start SAG/swell condition.
        /// </summary>
        eventStartSagSwell = 1,
        /// <summary>
        /// SAG/Swell sample buffer overflow.
        /// </summary>
        eventSampleBufOverflow = 2,
    }

    /* grp prot element types */
    public enum eventGrpProtTypes_LastVer
    {
        /// <summary>
        /// Group Variables LOG types FIRST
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
        /// Group Variable LOG types LAST
        /// </summary>
        eventGrpProtTypeLast = 55,
    }

    /* grp variables element types */
    public enum eventGrpVarTypes_LastVer
    {
        /// <summary>
        /// Group Variables LOG types ELEMENT FIRST
        /// </summary>
        eventGrpVarTypeFirst = 0,
        /// <summary>
        /// changed setpoints
        /// </summary>
        eventChangedStngs = 0,
        /// <summary>
        /// selected control of protections 
        /// </summary>
        eventOpCtrlProt = 1,
        /// <summary>
        /// selected control of EF
        /// </summary>
        eventOpCtrlEF = 2,
        /// <summary>
        /// selected control of SEF
        /// </summary>
        eventOpCtrlSEF = 3,
        /// <summary>
        /// selected control of LineLoss
        /// </summary>
        eventOpCtrlLL = 4,
        /// <summary>
        /// selected control of CLP
        /// </summary>
        eventOpCtrlCLP = 5,
        /// <summary>
        /// selected control of AR
        /// </summary>
        eventOpCtrlAR = 6,
        /// <summary>
        /// selected control of ABR
        /// </summary>
        eventOpCtrlABR = 7,
        /// <summary>
        /// selected control of Settings group N
        /// </summary>
        eventOpCtrlGrpN = 8,
        /// <summary>
        /// selected control of CCV
        /// </summary>
        eventOpCtrlCCV = 9,
        /// <summary>
        /// selected control of Driver
        /// </summary>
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
        /// <summary>
        /// fault loc. results
        /// </summary>
        eventAuxFltLoc = 25,
        /// <summary>
        /// fault loc. values
        /// </summary>
        eventLogFltVals = 26,
        /// <summary>
        /// reset fault flags
        /// </summary>
        eventOpCtrlRstFltFlgs = 27,

        /// <summary>
        /// Reserved id:28
        /// </summary>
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
        eventGrpVarTypeLast = 59
    }
}
