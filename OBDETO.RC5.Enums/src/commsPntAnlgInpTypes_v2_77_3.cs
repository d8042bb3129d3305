/*
 * Gives fixed integer codes to analog input communication points for version 2.77.3, so callers
 * can cast between a stored number and a readable name. Codes 0 to 45 come in even/odd pairs named
 * low and high. Codes 46 to 139 name single points, and 140 follows the last of them. Codes 200
 * and 380 bound a separate block with no named members in between.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
/// commsPntAnlgInpTypes version 2.77.3
/// </summary>
/// <remarks>
/// Generated from "mpm/include/commspnts.h", structure commsPntAnlgInpTypes
/// in TELCOMMS (2.77.3)-(09.04.2021)
/// </remarks>
[EnumVersion("", "commsPntAnlgInpTypes", "2.77.3", "mpm/include/commspnts.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
public enum commsPntAnlgInpTypes_v2_77_3
{
  /// <summary>
  /// Each low member takes an even code and its high partner the next odd code, for example Pa low
  /// 6 and Pa high 7. The pairs run through FltLoc12 at 44 and 45, which gives 46 codes in all.
  /// </summary>
  commsPntAnlgInpMPMserNlow = 0,
  commsPntAnlgInpMPMserNhigh = 1,
  commsPntAnlgInpPSMserNlow = 2,
  commsPntAnlgInpPSMserNhigh = 3,
  commsPntAnlgInpDRVMserNlow = 4,
  commsPntAnlgInpDRVMserNhigh = 5,
  commsPntAnlgInpPaLow = 6,
  commsPntAnlgInpPaHigh = 7,
  commsPntAnlgInpPbLow = 8,
  commsPntAnlgInpPbHigh = 9,
  commsPntAnlgInpPcLow = 10,
  commsPntAnlgInpPcHigh = 11,
  commsPntAnlgInpP3phLow = 12,
  commsPntAnlgInpP3phHigh = 13,
  commsPntAnlgInpQaLow = 14,
  commsPntAnlgInpQaHigh = 15,
  commsPntAnlgInpQbLow = 16,
  commsPntAnlgInpQbHigh = 17,
  commsPntAnlgInpQcLow = 18,
  commsPntAnlgInpQcHigh = 19,
  commsPntAnlgInpQ3phLow = 20,
  commsPntAnlgInpQ3phHigh = 21,
  commsPntAnlgInpFltLoc1low = 22,
  commsPntAnlgInpFltLoc1high = 23,
  commsPntAnlgInpFltLoc2low = 24,
  commsPntAnlgInpFltLoc2high = 25,
  commsPntAnlgInpFltLoc3low = 26,
  commsPntAnlgInpFltLoc3high = 27,
  commsPntAnlgInpFltLoc4low = 28,
  commsPntAnlgInpFltLoc4high = 29,
  commsPntAnlgInpFltLoc5low = 30,
  commsPntAnlgInpFltLoc5high = 31,
  commsPntAnlgInpFltLoc6low = 32,
  commsPntAnlgInpFltLoc6high = 33,
  commsPntAnlgInpFltLoc7low = 34,
  commsPntAnlgInpFltLoc7high = 35,
  commsPntAnlgInpFltLoc8low = 36,
  commsPntAnlgInpFltLoc8high = 37,
  commsPntAnlgInpFltLoc9low = 38,
  commsPntAnlgInpFltLoc9high = 39,
  commsPntAnlgInpFltLoc10low = 40,
  commsPntAnlgInpFltLoc10high = 41,
  commsPntAnlgInpFltLoc11low = 42,
  commsPntAnlgInpFltLoc11high = 43,
  commsPntAnlgInpFltLoc12low = 44,
  commsPntAnlgInpFltLoc12high = 45,
  /// <summary>
  /// HalfLast is 46, the number of paired codes from 0 to 45, and it shares that value with Ia on
  /// the next line. Because two names map to one number, ToString or Enum.GetName on 46 may return
  /// either name, so compare these members by value and not by name.
  /// </summary>
  commsPntAnlgInpTypeHalfLast = 46,
  commsPntAnlgInpIa = 46,
  commsPntAnlgInpIb = 47,
  commsPntAnlgInpIc = 48,
  commsPntAnlgInpIn = 49,
  commsPntAnlgInpUaP = 50,
  commsPntAnlgInpUbP = 51,
  commsPntAnlgInpUcP = 52,
  commsPntAnlgInpUaM = 53,
  commsPntAnlgInpUbM = 54,
  commsPntAnlgInpUcM = 55,
  commsPntAnlgInpUabP = 56,
  commsPntAnlgInpUbcP = 57,
  commsPntAnlgInpUcaP = 58,
  commsPntAnlgInpUabM = 59,
  commsPntAnlgInpUbcM = 60,
  commsPntAnlgInpUcaM = 61,
  commsPntAnlgInpI1 = 62,
  commsPntAnlgInpI2 = 63,
  commsPntAnlgInpU1P = 64,
  commsPntAnlgInpU2P = 65,
  commsPntAnlgInpU1M = 66,
  commsPntAnlgInpU2M = 67,
  commsPntAnlgInpFP = 68,
  commsPntAnlgInpFM = 69,
  commsPntAnlgInpPa = 70,
  commsPntAnlgInpPb = 71,
  commsPntAnlgInpPc = 72,
  commsPntAnlgInpP3ph = 73,
  commsPntAnlgInpQa = 74,
  commsPntAnlgInpQb = 75,
  commsPntAnlgInpQc = 76,
  commsPntAnlgInpQ3ph = 77,
  commsPntAnlgInpPFa = 78,
  commsPntAnlgInpPFb = 79,
  commsPntAnlgInpPFc = 80,
  commsPntAnlgInpPF3ph = 81,
  commsPntAnlgInpFltLoc1 = 82,
  commsPntAnlgInpFltLoc2 = 83,
  commsPntAnlgInpFltLoc3 = 84,
  commsPntAnlgInpFltLoc4 = 85,
  commsPntAnlgInpFltLoc5 = 86,
  commsPntAnlgInpFltLoc6 = 87,
  commsPntAnlgInpFltLoc7 = 88,
  commsPntAnlgInpFltLoc8 = 89,
  commsPntAnlgInpFltLoc9 = 90,
  commsPntAnlgInpFltLoc10 = 91,
  commsPntAnlgInpFltLoc11 = 92,
  commsPntAnlgInpFltLoc12 = 93,
  commsPntAnlgInpCbt = 94,
  commsPntAnlgInpMPMserN = 95,
  commsPntAnlgInpPSMserN = 96,
  commsPntAnlgInpDRVMserN = 97,
  commsPntAnlgInpMPMSoftVer = 98,
  commsPntAnlgInpPSMSoftVer = 99,
  commsPntAnlgInpDRVMSoftVer = 100,
  commsPntAnlgInpFltIa = 101,
  commsPntAnlgInpFltIb = 102,
  commsPntAnlgInpFltIc = 103,
  commsPntAnlgInpFltIn = 104,
  commsPntAnlgInpFltI1 = 105,
  commsPntAnlgInpFltI2 = 106,
  commsPntAnlgInpFltU1 = 107,
  commsPntAnlgInpFltU2 = 108,
  commsPntAnlgInpFltFreq = 109,
  commsPntAnlgInpPhAngDiffU1 = 110,
  commsPntAnlgInpPhAngDiffU0I0 = 111,
  commsPntAnlgInpFltZSA = 112,
  /// <summary>
  /// This is the one member in the list whose name lacks the commsPntAnlgInp prefix, yet its code
  /// 113 lies inside the single-point run.
  /// </summary>
  commsPntRCintrnlTmpr = 113,
  commsPntAnlgInpMaxIaLastFlt = 114,
  commsPntAnlgInpMaxIbLastFlt = 115,
  commsPntAnlgInpMaxIcLastFlt = 116,
  commsPntAnlgInpMaxInLastFlt = 117,
  commsPntAnlgInpFlXfPickup = 118,
  commsPntAnlgInpFlXfTripReq = 119,
  commsPntAnlgInpFlXfOpt = 120,
  commsPntAnlgInpFlX0_Fault = 121,
  commsPntAnlgInpFlX1_Fault = 122,
  commsPntAnlgInpFl_Rab = 123,
  commsPntAnlgInpFl_Xab = 124,
  commsPntAnlgInpFl_Rbc = 125,
  commsPntAnlgInpFl_Xbc = 126,
  commsPntAnlgInpFl_Rca = 127,
  commsPntAnlgInpFl_Xca = 128,
  commsPntAnlgInpFl_Rag = 129,
  commsPntAnlgInpFl_Xag = 130,
  commsPntAnlgInpFl_Rbg = 131,
  commsPntAnlgInpFl_Xbg = 132,
  commsPntAnlgInpFl_Rcg = 133,
  commsPntAnlgInpFl_Xcg = 134,
  commsPntAnlgInpBattVolt = 135,
  commsPntAnlgInpLatitude = 136,
  commsPntAnlgInpLongitude = 137,
  commsPntAnlgInpMaxI2LastFlt = 138,
  commsPntAnlgInpMaxdFdtLastFlt = 139,
  /// <summary>
  /// 140 is one past the highest code above it, 139, so a range from 0 up to but not including it
  /// covers every code from 0 to 139.
  /// </summary>
  commsPntAnlgInpTypeLast = 140,
  /// <summary>
  /// Codes 141 to 199 have no name. A cast into this enum still accepts them, but Enum.IsDefined
  /// returns false for them. Start at 200 and Last at 380 mark the ends of a block, and the 179
  /// values strictly between them are also unnamed.
  /// </summary>
  commsPntAnlgInpMappedBinCtStart = 200,
  commsPntAnlgInpMappedBinCtLast = 380,
}
}
