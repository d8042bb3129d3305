/*
 * Numbers the CStateDRVE value types for 2.75.0 in the same bracketed groups as the 2.73.0 and
 * 2.74.0 enums. New open and closed codes are inserted mid-range, so most codes from 37 up name
 * different members than before. A number decoded under an earlier layout and cast to this enum
 * can give the wrong member. For example, 44 is valOpenBF in CStateDRVE_valTypes_v2_73_0 but
 * valOpenSkipVRC here.
 */
namespace OBDETO.RC5.Enums
{
  /// <summary>mpm/include/statesys.h id: ae2702958ae41afdd5703d5fbfcd9d6946613361</summary>
  [EnumVersion("CStateDRVE", "valTypes", "2.75.0", "mpm/include/statesys.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
  public enum CStateDRVE_valTypes_v2_75_0
  {
    valTypeStart = 0,
    valClosed = 0,
    valOpenClosedSource = 1,
    valRegState = 2,
    valRegMalf1 = 3,
    valRegMalf2 = 4,
    valRegWarn = 5,
    valSoftVer = 6,
    valTypeLast = 7,
    valRegStateClosing = 7,
    valRegStateCloseAccepted = 8,
    valRegStateTripping = 9,
    valRegStateTripAccepted = 10,
    valRegStateNotReady = 11,
    valRegStateDRVMwarn = 12,
    valRegStateDRVMmalf = 13,
    valRegStateReloadPrgMem = 14,
    valRegStateReadyClose1 = 15,
    valRegStateReadyClose2 = 16,
    valRegStateReadyClose3 = 17,
    valRegStateReadyTrip = 18,
    valRegStateClosed = 19,
    valRegStateOSMcoilIsolated = 20,
    valRegStateOSMcoilShortCircuit = 21,
    valRegStateOSMdisconnected = 22,
    /// <summary>
    /// Open codes again start at 16, overlapping the reg states from 16 to 22.
    /// </summary>
    valOpenTypeStart = 16,
    valOpenOC1a = 16,
    valOpenOC1b = 17,
    valOpenOC1c = 18,
    valOpenOC2a = 19,
    valOpenOC2b = 20,
    valOpenOC2c = 21,
    valOpenOC3a = 22,
    valOpenOC3b = 23,
    valOpenOC3c = 24,
    valOpenEF1 = 25,
    valOpenEF2 = 26,
    valOpenEF3 = 27,
    valOpenLLOCA = 28,
    valOpenLLOCB = 29,
    valOpenLLOCC = 30,
    valOpenLLEF = 31,
    valOpenSEF = 32,
    valOpenVU = 33,
    valOpenCU = 34,
    valOpenUV = 35,
    valOpenUF = 36,
    /// <summary>
    /// Seven codes, 37 to 43, are inserted here. This pushes valOpenSkipVRC from 37 to 44 and moves
    /// each later open code up by seven, through valOpenOF at 57.
    /// </summary>
    valOpenNVS = 37,
    valOpenNAP = 38,
    valOpenOCIDa = 39,
    valOpenOCIDb = 40,
    valOpenOCIDc = 41,
    valOpenEFID = 42,
    valOpenSEFID = 43,
    valOpenSkipVRC = 44,
    valOpenSkipAROC = 45,
    valOpenSkipARSEF = 46,
    valOpenSkipARUV = 47,
    valOpenSkipARUF = 48,
    valOpenSkipABR = 49,
    valOpenSkipCLP = 50,
    valOpenBF = 51,
    valOpenLS = 52,
    valOpenSkipSD = 53,
    valOpenSkipART = 54,
    valOpenOV = 55,
    valOpenSkipAROV = 56,
    valOpenOF = 57,
    /// <summary>
    /// valOpenSkipSEC takes one more slot, so from valOpenTypeOpCtrl onward the shift is eight. For
    /// example, valOpenMMI moves from 52 to 60.
    /// </summary>
    valOpenSkipSEC = 58,
    valOpenTypeOpCtrl = 59,
    valOpenMMI = 60,
    valOpenIOI = 61,
    valOpenPCI = 62,
    valOpenTCI = 63,
    valOpenTDI = 64,
    valOpenManual = 65,
    valOpenUndef = 66,
    valOpenCmbStart = 67,
    valOpenOC1 = 67,
    valOpenOC2 = 68,
    valOpenOC3 = 69,
    valOpenOC = 70,
    valOpenEF = 71,
    valOpenLLOC = 72,
    /// <summary>
    /// The first three Cmb slots after valOpenLLOC, 73 to 75, now carry names instead of being
    /// reserved. The group still ends at valOpenCmbRsrvd4, one below valOpenTypeLast (77).
    /// </summary>
    valOpenCmbOCID = 73,
    valOpenCmbEFID = 74,
    valOpenCmbSEFID = 75,
    valOpenCmbRsrvd4 = 76,
    valOpenTypeLast = 77,
    valClosedTypeStart = 77,
    valClosedAROC = 77,
    valClosedARSEF = 78,
    valClosedARUV = 79,
    valClosedARUF = 80,
    valClosedABR = 81,
    valClosedAROV = 82,
    valClosedAROF = 83,
    valClosedARLS = 84,
    /// <summary>
    /// valClosedARNAP and valClosedARSEC take 85 and 86, which moves valClosedTypeOpCtrl to 87 and
    /// valTypeLastAll to 100. The closed group now spans 77 to 99.
    /// </summary>
    valClosedARNAP = 85,
    valClosedARSEC = 86,
    valClosedTypeOpCtrl = 87,
    valClosedMMI = 88,
    valClosedIOI = 89,
    valClosedPCI = 90,
    valClosedTCI = 91,
    valClosedTDI = 92,
    valClosedManual = 93,
    valClosedUndef = 94,
    valClosedCmbStart = 95,
    valClosedAR = 95,
    valClosedCmbRsrvd1 = 96,
    valClosedCmbRsrvd2 = 97,
    valClosedCmbRsrvd3 = 98,
    valClosedCmbRsrvd4 = 99,
    valClosedTypeLast = 100,
    valTypeLastAll = 100,
  }
}
