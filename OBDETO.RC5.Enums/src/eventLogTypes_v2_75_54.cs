/*
 * Defines one integer enum that packs several independent numbering schemes for event-log codes.
 * The event-log type codes come first, then a protection-element group and a variable group that
 * each restart at zero. Many names are aliases. First/Last/Start/End markers share values with
 * real members, and the three schemes overlap numerically. A raw integer therefore maps to a
 * single name only when the caller already knows which scheme it came from.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The version argument 2.75.54 matches the suffix of the enum name, so keep the two in step if
    /// either one changes.
    /// </summary>
    [EnumVersion("", "eventLogTypes", "2.75.54", "mpm/include/rclogs.h", "TELCOMMS (2.75.54)-(17.03.2022)")]
    public enum eventLogTypes_v2_75_54
    {
        /// <summary>
        /// eventLogTypeFirst is an alias of eventLogFltBF, so range checks that start at the first
        /// marker include code 0.
        /// </summary>
        eventLogTypeFirst = 0x00000000,
        eventLogFltBF = 0x00000000,
        eventLogFltShortCircuit = 0x00000001,
        eventLogFltSEF = 0x00000002,
        eventLogFltVU = 0x00000003,
        eventLogFltCU = 0x00000004,
        eventLogFltUV = 0x00000005,
        eventLogFltUF = 0x00000006,
        eventLogFltLS = 0x00000007,
        eventLogFltDropout = 0x00000008,
        eventLogOpen2Lockout = 0x00000009,
        eventLogOpen2Reclose = 0x0000000A,
        eventLogClosed = 0x0000000B,
        eventLogReclosed = 0x0000000C,
        eventLogZSC = 0x0000000D,
        eventLogTripReq = 0x0000000E,
        eventLogCloseReq = 0x0000000F,
        eventLogSimStartTestN = 0x00000010,
        eventLogProtElemAlarm = 0x00000011,
        eventLogRsrvd1 = 0x00000012,
        eventLogAddition = 0x00000013,
        eventLogFltOV = 0x00000014,
        eventLogSourcePlus = 0x00000015,
        eventLogSourceMinus = 0x00000016,
        eventLogSourceLost = 0x00000017,
        eventLogSourceFound = 0x00000018,
        eventLogProtElemResetting = 0x00000019,
        eventLogCLPpassive = 0x0000001A,
        eventLogCLPcharged = 0x0000001B,
        eventLogCLPtimingUp = 0x0000001C,
        eventLogABRtimingUp = 0x0000001D,
        eventLogFltOF = 0x0000001E,
        eventLogFltNVS = 0x0000001F,
        eventLogFltNAP = 0x00000020,
        eventLogFltOCID = 0x00000021,
        eventLogFltEFID = 0x00000022,
        eventLogFltSEFID = 0x00000023,
        eventLogProtElemDetected = 0x00000024,
        eventLogProtElemInterrupted = 0x00000025,
        eventLogProtElemOCFlag = 0x00000026,
        eventLogProtElemEFFlag = 0x00000027,
        eventLogProtElemSEFFlag = 0x00000028,
        /// <summary>
        /// This Last marker is inclusive, because it equals eventLogProtElemSEFFlag (0x28). The
        /// trip-request marker that follows starts one higher at 0x29.
        /// </summary>
        eventLogTypeLast = 0x00000028,
        /// <summary>
        /// This Start marker sits one below its first real member. The request sources MMI through
        /// Sim follow at offsets 1 to 10, and the close-request, open-via and close-via blocks use
        /// the same order.
        /// </summary>
        eventLogTripReqStart = 0x00000029,
        eventLogTripReqMMI = 0x0000002A,
        eventLogTripReqIOI = 0x0000002B,
        eventLogTripReqPCI = 0x0000002C,
        eventLogTripReqTCI = 0x0000002D,
        eventLogTripReqTDI = 0x0000002E,
        eventLogTripReqManual = 0x0000002F,
        eventLogTripReqUnusedUndef = 0x00000030,
        eventLogTripReqUnusedAGT = 0x00000031,
        eventLogTripReqUnusedRTC = 0x00000032,
        eventLogTripReqSim = 0x00000033,
        /// <summary>
        /// From OC1a (0x34) to ProtEnd (0x57) the span is 0x23 values, but only 0x34 to 0x37 are
        /// named. Codes 0x38 to 0x56 fall in the range with no name of their own.
        /// </summary>
        eventLogTripReqOC1a = 0x00000034,
        eventLogProtElemAlarmCU = 0x00000035,
        eventLogProtElemAlarmVU = 0x00000036,
        eventLogProtElemAlarmSEF = 0x00000037,
        eventLogTripReqProtEnd = 0x00000057,
        /// <summary>
        /// This End marker is exclusive, because it equals eventLogCloseReqStart (0x58). A test of
        /// Start &lt; v &lt; End for trip requests therefore never overlaps close requests.
        /// </summary>
        eventLogTripReqEnd = 0x00000058,
        eventLogCloseReqStart = 0x00000058,
        eventLogCloseReqMMI = 0x00000059,
        eventLogCloseReqIOI = 0x0000005A,
        eventLogCloseReqPCI = 0x0000005B,
        eventLogCloseReqTCI = 0x0000005C,
        eventLogCloseReqTDI = 0x0000005D,
        eventLogCloseReqUnusedManual = 0x0000005E,
        eventLogCloseReqUnusedUndef = 0x0000005F,
        eventLogCloseReqUnusedAGT = 0x00000060,
        eventLogCloseReqUnusedRTC = 0x00000061,
        eventLogCloseReqSim = 0x00000062,
        eventLogCloseReqOC1a = 0x00000063,
        /// <summary>
        /// The close-request protection span has the same width as the trip one: OC1a at 0x63 plus
        /// 0x23 gives ProtEnd at 0x86.
        /// </summary>
        eventLogCloseReqProtEnd = 0x00000086,
        eventLogCloseReqEnd = 0x00000087,
        /// <summary>
        /// Here the Start marker is an alias of the first member, not one below it. Each lockout
        /// code equals 0x87 plus the matching eventGrpProt value. For example, eventUF is 0x14,
        /// giving 0x9B, and eventBF is 0x1C, giving 0xA3.
        /// </summary>
        eventLogOpen2LockoutStart = 0x00000087,
        eventLogOpen2LockoutOC1A = 0x00000087,
        eventLogOpen2LockoutOC1B = 0x00000088,
        eventLogOpen2LockoutOC1C = 0x00000089,
        eventLogOpen2LockoutOC2A = 0x0000008A,
        eventLogOpen2LockoutOC2B = 0x0000008B,
        eventLogOpen2LockoutOC2C = 0x0000008C,
        eventLogOpen2LockoutOC3A = 0x0000008D,
        eventLogOpen2LockoutOC3B = 0x0000008E,
        eventLogOpen2LockoutOC3C = 0x0000008F,
        eventLogOpen2LockoutEF1 = 0x00000090,
        eventLogOpen2LockoutEF2 = 0x00000091,
        eventLogOpen2LockoutEF3 = 0x00000092,
        eventLogOpen2LockoutLLOCA = 0x00000093,
        eventLogOpen2LockoutLLOCB = 0x00000094,
        eventLogOpen2LockoutLLOCC = 0x00000095,
        eventLogOpen2LockoutLLEF = 0x00000096,
        eventLogOpen2LockoutSEF = 0x00000097,
        eventLogOpen2LockoutVU = 0x00000098,
        eventLogOpen2LockoutCU = 0x00000099,
        eventLogOpen2LockoutUV = 0x0000009A,
        eventLogOpen2LockoutUF = 0x0000009B,
        /// <summary>
        /// By the 0x87 offset, group values 0x15 to 0x1B (eventVRC through eventCLP) would land on
        /// 0x9C to 0xA2. Those codes have no lockout name.
        /// </summary>
        eventLogOpen2LockoutBF = 0x000000A3,
        eventLogOpen2LockoutLS = 0x000000A4,
        eventLogOpen2LockoutEnd = 0x000000A5,
        /// <summary>
        /// The reclose block follows the same rule with base 0xA5. For example, eventSEF is 0x10,
        /// so 0xA5 + 0x10 gives 0xB5.
        /// </summary>
        eventLogOpen2RecloseStart = 0x000000A5,
        eventLogOpen2RecloseOC1A = 0x000000A5,
        eventLogOpen2RecloseOC1B = 0x000000A6,
        eventLogOpen2RecloseOC1C = 0x000000A7,
        eventLogOpen2RecloseOC2A = 0x000000A8,
        eventLogOpen2RecloseOC2B = 0x000000A9,
        eventLogOpen2RecloseOC2C = 0x000000AA,
        eventLogOpen2RecloseOC3A = 0x000000AB,
        eventLogOpen2RecloseOC3B = 0x000000AC,
        eventLogOpen2RecloseOC3C = 0x000000AD,
        eventLogOpen2RecloseEF1 = 0x000000AE,
        eventLogOpen2RecloseEF2 = 0x000000AF,
        eventLogOpen2RecloseEF3 = 0x000000B0,
        /// <summary>
        /// Offsets 0x0C to 0x0F and 0x11 to 0x12 have no reclose entry. That leaves 0xB1 to 0xB4,
        /// 0xB6 and 0xB7 unnamed.
        /// </summary>
        eventLogOpen2RecloseSEF = 0x000000B5,
        eventLogOpen2RecloseUV = 0x000000B8,
        eventLogOpen2RecloseUF = 0x000000B9,
        eventLogOpen2RecloseEnd = 0x000000BA,
        /// <summary>
        /// As with trip and close requests, the marker precedes the sources. MMI is Start + 1, and
        /// End (0xC5) doubles as the close-via Start.
        /// </summary>
        eventLogOpenViaStart = 0x000000BA,
        eventLogOpenViaMMI = 0x000000BB,
        eventLogOpenViaIOI = 0x000000BC,
        eventLogOpenViaPCI = 0x000000BD,
        eventLogOpenViaTCI = 0x000000BE,
        eventLogOpenViaTDI = 0x000000BF,
        eventLogOpenViaManual = 0x000000C0,
        eventLogOpenViaUnusedUndef = 0x000000C1,
        eventLogOpenViaUnusedAGT = 0x000000C2,
        eventLogOpenViaUnusedRTC = 0x000000C3,
        eventLogOpenViaSim = 0x000000C4,
        eventLogOpenViaEnd = 0x000000C5,
        eventLogCloseViaStart = 0x000000C5,
        eventLogCloseViaMMI = 0x000000C6,
        eventLogCloseViaIOI = 0x000000C7,
        eventLogCloseViaPCI = 0x000000C8,
        eventLogCloseViaTCI = 0x000000C9,
        eventLogCloseViaTDI = 0x000000CA,
        eventLogCloseViaManual = 0x000000CB,
        eventLogCloseViaUndef = 0x000000CC,
        eventLogCloseUnusedAGT = 0x000000CD,
        eventLogCloseUnusedRTC = 0x000000CE,
        eventLogCloseSim = 0x000000CF,
        /// <summary>
        /// Here End and the next Start differ by one. The value 0xD0 carries only this marker name,
        /// while the reclosed block begins at 0xD1.
        /// </summary>
        eventLogCloseViaEnd = 0x000000D0,
        eventLogReclosedStart = 0x000000D1,
        eventLogReclosedAROC_1 = 0x000000D1,
        eventLogReclosedAROC_2 = 0x000000D2,
        eventLogReclosedAROC_3 = 0x000000D3,
        eventLogReclosedARSEF_1 = 0x000000D4,
        eventLogReclosedARSEF_2 = 0x000000D5,
        eventLogReclosedARSEF_3 = 0x000000D6,
        eventLogReclosedARUV = 0x000000D7,
        eventLogReclosedARUF = 0x000000D8,
        eventLogReclosedABR = 0x000000D9,
        /// <summary>
        /// These three names sit inside the numeric run of the reclosed block, between
        /// eventLogReclosedABR (0xD9) and eventLogReclosedARNAP_1 (0xDD).
        /// </summary>
        eventLogZSC_1 = 0x000000DA,
        eventLogZSC_2 = 0x000000DB,
        eventLogZSC_3 = 0x000000DC,
        eventLogReclosedARNAP_1 = 0x000000DD,
        eventLogReclosedARNAP_2 = 0x000000DE,
        eventLogReclosedARNAP_3 = 0x000000DF,
        /// <summary>
        /// This marker is an alias of eventLogResettingReqOC1a (0xE0), so the main range ends
        /// exclusively where resetting codes begin.
        /// </summary>
        eventLogMainTypeLast = 0x000000E0,
        eventLogResettingReqOC1a = 0x000000E0,
        eventLogResettingReqOC1b = 0x000000E1,
        eventLogResettingReqOCc = 0x000000E2,
        eventLogResettingReqOCIDa = 0x000000E3,
        eventLogResettingReqOCIDb = 0x000000E4,
        eventLogResettingReqOCIDc = 0x000000E5,
        eventLogResettingReqEFID = 0x000000E6,
        eventLogResettingReqSEFID = 0x000000E7,
        /// <summary>
        /// Resetting names stop at 0xE7, while this marker is 0x103. Codes 0xE8 to 0x102 count as
        /// resetting types but have no names.
        /// </summary>
        eventLogResettingTypeLast = 0x00000103,
        eventLogAdditionStart = 0x00000104,
        eventLogPowerQualityRestoration = 0x00000104,
        eventLogPowerQualityFail = 0x00000105,
        eventLogReclosingBlockedByART = 0x00000106,
        eventLogReclosingSuspendedByVRC = 0x00000107,
        eventLogABRdisarmed = 0x00000108,
        eventLogDbg2 = 0x00000109,
        eventLogDbg3 = 0x0000010A,
        eventLogDbg4 = 0x0000010B,
        eventLogDbg5 = 0x0000010C,
        /// <summary>
        /// The named additions end here at 0x10D, while the End marker is 0x114. Codes 0x10E to
        /// 0x113 lie inside the addition range unnamed.
        /// </summary>
        eventLogReserved6_11 = 0x0000010D,
        eventLogAdditionEnd = 0x00000114,
        /// <summary>
        /// This Start marker is an alias of its first member. The lockout, reclose and reclosed
        /// codes in this block are listed one after another and do not follow the earlier
        /// base-plus-group-value rule. For example, eventOV is 0x20, but its lockout code is 0x115.
        /// </summary>
        eventLogNewStart = 0x00000115,
        eventLogOpen2LockoutOV = 0x00000115,
        eventLogOpen2LockoutOF = 0x00000116,
        eventLogOpen2LockoutNVS = 0x00000117,
        eventLogOpen2LockoutNAP = 0x00000118,
        eventLogOpen2LockoutARSEC = 0x00000119,
        eventLogOpen2RecloseOV = 0x0000011A,
        eventLogOpen2RecloseOF = 0x0000011B,
        eventLogOpen2RecloseLS = 0x0000011C,
        eventLogOpen2RecloseNAP = 0x0000011D,
        eventLogOpen2RecloseARSEC = 0x0000011E,
        eventLogReclosedAROV = 0x0000011F,
        eventLogReclosedAROF = 0x00000120,
        eventLogReclosedARLS = 0x00000121,
        eventLogReclosedARNAP = 0x00000122,
        eventLogReclosureSECRezip = 0x00000123,
        /// <summary>
        /// The protection-element group restarts at zero, so every value here duplicates an
        /// event-log code. For example, eventEF1 and eventLogOpen2Reclose are both 9. For
        /// duplicated values, Enum.ToString and Enum.GetName may return any of the names, so names
        /// read back from a cast integer are not reliable.
        /// </summary>
        eventGrpProtTypeFirst = 0x00000000,
        eventOC1A = 0x00000000,
        eventOC1B = 0x00000001,
        eventOC1C = 0x00000002,
        eventOC2A = 0x00000003,
        eventOC2B = 0x00000004,
        eventOC2C = 0x00000005,
        eventOC3A = 0x00000006,
        eventOC3B = 0x00000007,
        eventOC3C = 0x00000008,
        eventEF1 = 0x00000009,
        eventEF2 = 0x0000000A,
        eventEF3 = 0x0000000B,
        eventLLOCA = 0x0000000C,
        eventLLOCB = 0x0000000D,
        eventLLOCC = 0x0000000E,
        eventLLEF = 0x0000000F,
        eventSEF = 0x00000010,
        eventVU = 0x00000011,
        eventCU = 0x00000012,
        eventUV = 0x00000013,
        eventUF = 0x00000014,
        eventVRC = 0x00000015,
        eventAROC = 0x00000016,
        eventARSEF = 0x00000017,
        eventARUV = 0x00000018,
        eventARUF = 0x00000019,
        eventABR = 0x0000001A,
        eventCLP = 0x0000001B,
        eventBF = 0x0000001C,
        eventLS = 0x0000001D,
        eventSD = 0x0000001E,
        eventART = 0x0000001F,
        eventOV = 0x00000020,
        eventAROV = 0x00000021,
        eventOF = 0x00000022,
        eventAROF = 0x00000023,
        eventARLS = 0x00000024,
        eventSI = 0x00000025,
        eventCLC = 0x00000026,
        eventFltProf = 0x00000027,
        eventFltLoc = 0x00000028,
        eventNVS = 0x00000029,
        eventNAP = 0x0000002A,
        eventARNAP = 0x0000002B,
        eventSEC = 0x0000002C,
        eventOCIDA = 0x0000002D,
        eventOCIDB = 0x0000002E,
        eventOCIDC = 0x0000002F,
        eventEFID = 0x00000030,
        eventSEFID = 0x00000031,
        eventARSEC = 0x00000032,
        /// <summary>
        /// This Last marker is one past the final member, eventARSEC (0x32). It is exclusive,
        /// unlike eventLogTypeLast.
        /// </summary>
        eventGrpProtTypeLast = 0x00000033,
        /// <summary>
        /// The variable group also restarts at zero and collides with both earlier schemes. For
        /// example, value 0x10 is eventExcessiveTt, eventSEF and eventLogSimStartTestN.
        /// </summary>
        eventGrpVarTypeFirst = 0x00000000,
        eventChangedStngs = 0x00000000,
        eventOpCtrlProt = 0x00000001,
        eventOpCtrlEF = 0x00000002,
        eventOpCtrlSEF = 0x00000003,
        eventOpCtrlLL = 0x00000004,
        eventOpCtrlCLP = 0x00000005,
        eventOpCtrlAR = 0x00000006,
        eventOpCtrlABR = 0x00000007,
        eventOpCtrlGrpN = 0x00000008,
        eventOpCtrlCCV = 0x00000009,
        eventDRVE_OpenSent = 0x0000000A,
        eventDRVE_CloseSent = 0x0000000B,
        eventDRVE_StateOpen = 0x0000000C,
        eventDRVE_StateClosed = 0x0000000D,
        eventDRVE_DrvNotReady = 0x0000000E,
        eventDRVE_DrvCmdAccepted = 0x0000000F,
        eventExcessiveTt = 0x00000010,
        eventExcessiveTc = 0x00000011,
        eventOpenToLockout = 0x00000012,
        eventAuxTripInfo1 = 0x00000013,
        eventAuxTripInfo2 = 0x00000014,
        eventAuxTripInfo3 = 0x00000015,
        eventAuxTripInfo4 = 0x00000016,
        eventLockoutState = 0x00000017,
        eventDSPMngrState = 0x00000018,
        eventAuxFltLoc = 0x00000019,
        eventLogFltVals = 0x0000001A,
        eventOpCtrlRstFltFlgs = 0x0000001B,
        eventAuxRsrvd4 = 0x0000001C,
        eventCloseBlockedByCLC = 0x0000001D,
        eventProtElemAlarm = 0x0000001E,
        eventSensorSimTestSeqChanged = 0x0000001F,
        eventSensorSimTestModeChanged = 0x00000020,
        eventSensorSimTestFinishedOnEvent = 0x00000021,
        eventSensorSimTestFinishedOnTime = 0x00000022,
        eventSensorSimAborted = 0x00000023,
        eventSensorSimStop = 0x00000024,
        eventSensorSimCompleted = 0x00000025,
        /// <summary>
        /// This marker is exclusive as well, one past eventSensorSimCompleted (0x25).
        /// </summary>
        eventGrpVarTypeLast = 0x00000026,
        /// <summary>
        /// This is a third name for 0x2D, alongside eventLogTripReqTCI and eventOCIDA. Parsing any
        /// of the three names yields the same integer.
        /// </summary>
        eventLogTripReqTCI1 = 0x0000002D,
    }
}
