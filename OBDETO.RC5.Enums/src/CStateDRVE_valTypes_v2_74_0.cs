/*
 * Lays out the same groups and numbers as CStateDRVE_valTypes_v2_73_0, tagged 2.74.0 with its own
 * header id. The Start/Last bracketing and the overlaps between groups are unchanged, and only one
 * closed code gets a new name.
 */
namespace OBDETO.RC5.Enums
{
  /// <summary>mpm/include/statesys.h id: 4a6bbabb1dbdc93f31bdb50f6be3b9a1b8f58a44</summary>
  [EnumVersion("CStateDRVE", "valTypes", "2.74.0", "mpm/include/statesys.h", "4a6bbabb1dbdc93f31bdb50f6be3b9a1b8f58a44")]
  public enum CStateDRVE_valTypes_v2_74_0
  {
    /// <summary>
    /// Zero is shared by valTypeStart and valClosed, so a name lookup on 0 may return either.
    /// </summary>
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
    /// Open codes start at 16 while reg states run to 22, so each of 16 to 22 carries two names.
    /// For example, 20 is both valRegStateOSMcoilIsolated and valOpenOC2b.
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
    valOpenSkipVRC = 37,
    valOpenSkipAROC = 38,
    valOpenSkipARSEF = 39,
    valOpenSkipARUV = 40,
    valOpenSkipARUF = 41,
    valOpenSkipABR = 42,
    valOpenSkipCLP = 43,
    valOpenBF = 44,
    valOpenLS = 45,
    valOpenSkipSD = 46,
    valOpenSkipART = 47,
    valOpenOV = 48,
    valOpenSkipAROV = 49,
    valOpenOF = 50,
    valOpenTypeOpCtrl = 51,
    valOpenMMI = 52,
    valOpenIOI = 53,
    valOpenPCI = 54,
    valOpenTCI = 55,
    valOpenTDI = 56,
    valOpenManual = 57,
    valOpenUndef = 58,
    valOpenCmbStart = 59,
    valOpenOC1 = 59,
    valOpenOC2 = 60,
    valOpenOC3 = 61,
    valOpenOC = 62,
    valOpenEF = 63,
    valOpenLLOC = 64,
    valOpenCmbRsrvd1 = 65,
    valOpenCmbRsrvd2 = 66,
    valOpenCmbRsrvd3 = 67,
    valOpenCmbRsrvd4 = 68,
    valOpenTypeLast = 69,
    valClosedTypeStart = 69,
    valClosedAROC = 69,
    valClosedARSEF = 70,
    valClosedARUV = 71,
    valClosedARUF = 72,
    valClosedABR = 73,
    valClosedAROV = 74,
    valClosedAROF = 75,
    /// <summary>
    /// Code 76, reserved as valClosedRsrvd1 in the 2.73.0 enum, is named valClosedARLS here. Every
    /// other member keeps the same name and number as in that enum.
    /// </summary>
    valClosedARLS = 76,
    valClosedRsrvd2 = 77,
    valClosedTypeOpCtrl = 78,
    valClosedMMI = 79,
    valClosedIOI = 80,
    valClosedPCI = 81,
    valClosedTCI = 82,
    valClosedTDI = 83,
    valClosedManual = 84,
    valClosedUndef = 85,
    valClosedCmbStart = 86,
    valClosedAR = 86,
    valClosedCmbRsrvd1 = 87,
    valClosedCmbRsrvd2 = 88,
    valClosedCmbRsrvd3 = 89,
    valClosedCmbRsrvd4 = 90,
    /// <summary>
    /// valClosedTypeLast and valTypeLastAll are both 91, the exclusive upper bound, so the closed
    /// group spans 69 to 90.
    /// </summary>
    valClosedTypeLast = 91,
    valTypeLastAll = 91,
  }
}
