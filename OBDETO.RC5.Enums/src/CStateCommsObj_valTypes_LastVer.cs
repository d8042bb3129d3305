/*
 * Codes for communication-object value types, the newest form of this list; it carries no version
 * of its own, so EnumLastVersion.For follows its attribute to the v2_51_0 type to find one.
 */
namespace OBDETO.RC5.Enums
{
    [EnumLastVersion(typeof(CStateCommsObj_valTypes_v2_51_0))]
    public enum CStateCommsObj_valTypes_LastVer : int
    {
        /// <summary>
        /// valTypeStart and valState share 0, as do several later pairs, so casting a number back
        /// and calling ToString may give either name.
        /// </summary>
        valTypeStart = 0,
        valState = 0,
        valTxBytes = 1,
        valRxBytes = 2,
        valTxFrames = 3,
        valRxFrames = 4,
        valTxFrmts = 5,
        valRxFrmts = 6,
        valCRCErrors = 7,
        valTimeouts = 8,
        valExceptions = 9,
        valURs = 10,
        valSpontaneousSent = 10,
        valRequests = 11,
        valEventsClass1 = 12,
        valSpontaneousBufferFilling = 12,
        valEventsClass2 = 13,
        valEventsClass3 = 14,
        valTimerClass1 = 15,
        valTimerClass2 = 16,
        valTimerClass3 = 17,
        valIP_DstAdr = 18,
        valIP_SrcAdr = 19,
        valIP_TxDatagrams = 20,
        valIP_RxDatagrams = 21,
        valIP_CRCErrors = 22,
        valTCP_TxSegments = 23,
        valTCP_RxSegments = 24,
        valTCP_CRCErrors = 25,
        valTCP_Retransmissions = 26,
        valPPP_TxPackets = 27,
        valPPP_RxPackets = 28,
        valPPP_CRCErrors = 29,
        valCommsDrvState = 30,
        valCommsDrvState2 = 31,
        valPortLines = 32,
        valCommsDrv_TxBytes = 33,
        valCommsDrv_RxBytes = 34,
        valCommsDrv_Collisions = 35,
        valCommsDrv_CallAttempts = 36,
        valCommsDrv_CallUnanswered = 37,
        valCommsDrv_CallBusy = 38,
        valCommsDrv_CallDropOuts = 39,
        valsStatusTCPIP = 40,
        valsStatusProtocol = 41,
        valsStatusDrv = 42,
        /// <summary>
        /// valTypeLast closes the first block at 43, but valActive reuses 43 and the codes go on to
        /// 101.
        /// </summary>
        valTypeLast = 43,
        /// <summary>
        /// These two reuse 22 and 42, the values of valIP_CRCErrors and valsStatusDrv.
        /// </summary>
        valSimBalance = 22,
        valsSimBalance = 42,
        valActive = 43,
        valProtocolType = 44,
        valRTUtype = 45,
        valCommsDrvtype = 46,
        valStateOpenClose = 47,
        valDrvStateTime = 48,
        valIP_sDstAdr = 49,
        valIP_sSrcAdr = 50,
        /// <summary>
        /// Start and End bound 51 to 94, 44 codes with no names between them.
        /// </summary>
        valTimeTypeStart = 51,
        valTimeTypeEnd = 94,
        valPortLineDTR = 95,
        valPortLineRTS = 96,
        valPortLineDSR = 97,
        valPortLineCTS = 98,
        valPortLineDCD = 99,
        valPortLineRI = 100,
        /// <summary>
        /// One past the last port-line code, valPortLineRI at 100.
        /// </summary>
        valTypeLastAll = 101,
    }
}
