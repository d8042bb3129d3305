/*
 * Names input-register numbers for the table the attribute ties to modbusInpRegTypes_v2_84_1.
 * Every member except modbusInpRegTypeLast has an explicit value, and lines are grouped by kind
 * rather than sorted, so the numeric layout has to be read from the values. Values run from 0 to
 * 401, with unnamed gaps such as 95 to 97, 101 to 109, 216 to 231 and 324 to 361. Many quantities
 * span two entries named low and high; most pairs are adjacent, but some halves sit far apart.
 */
namespace OBDETO.RC5.Enums
{
    [EnumLastVersion(typeof(modbusInpRegTypes_v2_84_1))]
    public enum modbusInpRegTypes_LastVer : int
    {
        /// <summary>
        /// The W and E entries each take a low and high pair from 200 to 215, with low on the even
        /// number, ordered a, b, c, 3ph. For example, modbusInpRegEblow is the sixth pair: 200 +
        /// 2×5 = 210.
        /// </summary>
        modbusInpRegWalow = 200,
        modbusInpRegWahigh = 201,
        modbusInpRegWblow = 202,
        modbusInpRegWbhigh = 203,
        modbusInpRegWclow = 204,
        modbusInpRegWchigh = 205,
        modbusInpRegW3phlow = 206,
        modbusInpRegW3phhigh = 207,
        modbusInpRegEalow = 208,
        modbusInpRegEahigh = 209,
        modbusInpRegEblow = 210,
        modbusInpRegEbhigh = 211,
        modbusInpRegEclow = 212,
        modbusInpRegEchigh = 213,
        modbusInpRegE3phlow = 214,
        modbusInpRegE3phhigh = 215,
        /// <summary>
        /// The counters from 232 to 253 use the same low-then-high pairing; 216 to 231 are left
        /// unnamed between them and the W and E pairs.
        /// </summary>
        modbusInpRegTxFramesLow = 232,
        modbusInpRegTxFramesHigh = 233,
        modbusInpRegRxFramesLow = 234,
        modbusInpRegRxFramesHigh = 235,
        modbusInpRegTxBytesLow = 236,
        modbusInpRegTxBytesHigh = 237,
        modbusInpRegRxBytesLow = 238,
        modbusInpRegRxBytesHigh = 239,
        modbusInpRegIPTxDatagramsLow = 240,
        modbusInpRegIPTxDatagramsHigh = 241,
        modbusInpRegIPRxDatagramsLow = 242,
        modbusInpRegIPRxDatagramsHigh = 243,
        modbusInpRegTCPTxSegmentsLow = 244,
        modbusInpRegTCPTxSegmentsHigh = 245,
        modbusInpRegTCPRxSegmentsLow = 246,
        modbusInpRegTCPRxSegmentsHigh = 247,
        modbusInpRegTCPReTxLow = 248,
        modbusInpRegTCPReTxHigh = 249,
        modbusInpRegPPPTxPacketsLow = 250,
        modbusInpRegPPPTxPacketsHigh = 251,
        modbusInpRegPPPRxPacketsLow = 252,
        modbusInpRegPPPRxPacketsHigh = 253,
        /// <summary>
        /// The single-entry W and E values start at 254, with P suffixes at 254 to 261 and M
        /// suffixes at 262 to 269, each set ordered a, b, c, 3ph.
        /// </summary>
        modbusInpRegWaP = 254,
        modbusInpRegWbP = 255,
        modbusInpRegWcP = 256,
        modbusInpRegW3phP = 257,
        modbusInpRegEaP = 258,
        modbusInpRegEbP = 259,
        modbusInpRegEcP = 260,
        modbusInpRegE3phP = 261,
        modbusInpRegWaM = 262,
        modbusInpRegWbM = 263,
        modbusInpRegWcM = 264,
        modbusInpRegW3phM = 265,
        modbusInpRegEaM = 266,
        modbusInpRegEbM = 267,
        modbusInpRegEcM = 268,
        modbusInpRegE3phM = 269,
        /// <summary>
        /// Trip and reclosure counts start at 270, but the OV, OF and ARLS entries take 362 to 366.
        /// Listing order and numeric order therefore differ here: modbusInpRegUFTrips is 277 even
        /// though the line before it is 362.
        /// </summary>
        modbusInpRegBFTrips = 270,
        modbusInpRegOCTrips = 271,
        modbusInpRegEFTrips = 272,
        modbusInpRegSEFTrips = 273,
        modbusInpRegVUTrips = 274,
        modbusInpRegCUTrips = 275,
        modbusInpRegUVTrips = 276,
        modbusInpRegOVTrips = 362,
        modbusInpRegUFTrips = 277,
        modbusInpRegOFTrips = 364,
        modbusInpRegLSTrips = 278,
        modbusInpRegAROCReclosures = 279,
        modbusInpRegARSEFReclosures = 280,
        modbusInpRegARUVReclosures = 281,
        modbusInpRegAROVReclosures = 363,
        modbusInpRegARUFReclosures = 282,
        modbusInpRegAROFReclosures = 365,
        modbusInpRegARLSReclosures = 366,
        modbusInpRegABRReclosures = 283,
        /// <summary>
        /// From 284 to 294 the values run without a gap; 295 and 296 are unnamed.
        /// </summary>
        modbusInpRegTotalCO = 284,
        modbusInpRegMechWear = 285,
        modbusInpRegContactWear = 286,
        modbusInpRegFillingLdProf = 287,
        modbusInpRegFillingLogEvent = 288,
        modbusInpRegFillingFltProf = 289,
        modbusInpRegFillingLogMalf = 290,
        modbusInpRegFillingLogChMsg = 291,
        modbusInpRegFillingLogComms = 292,
        modbusInpRegTransmittedFrames = 293,
        modbusInpRegReceivedFrames = 294,
        modbusInpRegCRCErrors = 297,
        modbusInpRegTimeouts = 298,
        modbusInpRegExceptionResponses = 299,
        /// <summary>
        /// 300 to 303 are unnamed, and the collision, call and CRC counters run from 304 to 311.
        /// </summary>
        modbusInpRegCollisions = 304,
        modbusInpRegCallAttempts = 305,
        modbusInpRegCallUnAnswered = 306,
        modbusInpRegCallBusy = 307,
        modbusInpRegCallDropOuts = 308,
        modbusInpRegIPCRCerrors = 309,
        modbusInpRegTCPCRCerrors = 310,
        modbusInpRegPPPCRCerrors = 311,
        /// <summary>
        /// The twelve UD entries take 312 to 323, UD n being 311 + n.
        /// </summary>
        modbusInpRegUD1 = 312,
        modbusInpRegUD2 = 313,
        modbusInpRegUD3 = 314,
        modbusInpRegUD4 = 315,
        modbusInpRegUD5 = 316,
        modbusInpRegUD6 = 317,
        modbusInpRegUD7 = 318,
        modbusInpRegUD8 = 319,
        modbusInpRegUD9 = 320,
        modbusInpRegUD10 = 321,
        modbusInpRegUD11 = 322,
        modbusInpRegUD12 = 323,
        /// <summary>
        /// The lowest values, 0 to 5, appear here in the middle of the list; with explicit values,
        /// declaration order has no effect on any number.
        /// </summary>
        modbusInpRegMPMserNlow = 0,
        modbusInpRegMPMserNhigh = 1,
        modbusInpRegPSMserNlow = 2,
        modbusInpRegPSMserNhigh = 3,
        modbusInpRegDRVMserNlow = 4,
        modbusInpRegDRVMserNhigh = 5,
        /// <summary>
        /// FltLoc1 to FltLoc12 each take a low and high pair from 22 to 45, with low = 22 + 2×(n −
        /// 1). For example, FltLoc12low is 22 + 22 = 44. The single-entry FltLoc members further
        /// down take 82 to 93 instead.
        /// </summary>
        modbusInpRegFltLoc1low = 22,
        modbusInpRegFltLoc1high = 23,
        modbusInpRegFltLoc2low = 24,
        modbusInpRegFltLoc2high = 25,
        modbusInpRegFltLoc3low = 26,
        modbusInpRegFltLoc3high = 27,
        modbusInpRegFltLoc4low = 28,
        modbusInpRegFltLoc4high = 29,
        modbusInpRegFltLoc5low = 30,
        modbusInpRegFltLoc5high = 31,
        modbusInpRegFltLoc6low = 32,
        modbusInpRegFltLoc6high = 33,
        modbusInpRegFltLoc7low = 34,
        modbusInpRegFltLoc7high = 35,
        modbusInpRegFltLoc8low = 36,
        modbusInpRegFltLoc8high = 37,
        modbusInpRegFltLoc9low = 38,
        modbusInpRegFltLoc9high = 39,
        modbusInpRegFltLoc10low = 40,
        modbusInpRegFltLoc10high = 41,
        modbusInpRegFltLoc11low = 42,
        modbusInpRegFltLoc11high = 43,
        modbusInpRegFltLoc12low = 44,
        modbusInpRegFltLoc12high = 45,
        /// <summary>
        /// The SoftVer entries take 98 to 100, leaving 95 to 97 and 101 to 109 unnamed around them.
        /// </summary>
        modbusInpRegMPMSoftVer = 98,
        modbusInpRegPSMSoftVer = 99,
        modbusInpRegDRVMSoftVer = 100,
        /// <summary>
        /// The P and Q low and high pairs fill 6 to 21, between the serN pairs at 0 to 5 and the
        /// FltLoc pairs from 22.
        /// </summary>
        modbusInpRegPaLow = 6,
        modbusInpRegPaHigh = 7,
        modbusInpRegPbLow = 8,
        modbusInpRegPbHigh = 9,
        modbusInpRegPcLow = 10,
        modbusInpRegPcHigh = 11,
        modbusInpRegP3phLow = 12,
        modbusInpRegP3phHigh = 13,
        modbusInpRegQaLow = 14,
        modbusInpRegQaHigh = 15,
        modbusInpRegQbLow = 16,
        modbusInpRegQbHigh = 17,
        modbusInpRegQcLow = 18,
        modbusInpRegQcHigh = 19,
        modbusInpRegQ3phLow = 20,
        modbusInpRegQ3phHigh = 21,
        /// <summary>
        /// From 46 to 94 the single entries run without a gap, ending at modbusInpRegCbt.
        /// </summary>
        modbusInpRegIa = 46,
        modbusInpRegIb = 47,
        modbusInpRegIc = 48,
        modbusInpRegIn = 49,
        modbusInpRegUaP = 50,
        modbusInpRegUbP = 51,
        modbusInpRegUcP = 52,
        modbusInpRegUaM = 53,
        modbusInpRegUbM = 54,
        modbusInpRegUcM = 55,
        modbusInpRegUabP = 56,
        modbusInpRegUbcP = 57,
        modbusInpRegUcaP = 58,
        modbusInpRegUabM = 59,
        modbusInpRegUbcM = 60,
        modbusInpRegUcaM = 61,
        modbusInpRegI1 = 62,
        modbusInpRegI2 = 63,
        modbusInpRegU1P = 64,
        modbusInpRegU2P = 65,
        modbusInpRegU1M = 66,
        modbusInpRegU2M = 67,
        modbusInpRegFP = 68,
        modbusInpRegFM = 69,
        modbusInpRegPa = 70,
        modbusInpRegPb = 71,
        modbusInpRegPc = 72,
        modbusInpRegP3ph = 73,
        modbusInpRegQa = 74,
        modbusInpRegQb = 75,
        modbusInpRegQc = 76,
        modbusInpRegQ3ph = 77,
        modbusInpRegPFa = 78,
        modbusInpRegPFb = 79,
        modbusInpRegPFc = 80,
        modbusInpRegPF3ph = 81,
        modbusInpRegFltLoc1 = 82,
        modbusInpRegFltLoc2 = 83,
        modbusInpRegFltLoc3 = 84,
        modbusInpRegFltLoc4 = 85,
        modbusInpRegFltLoc5 = 86,
        modbusInpRegFltLoc6 = 87,
        modbusInpRegFltLoc7 = 88,
        modbusInpRegFltLoc8 = 89,
        modbusInpRegFltLoc9 = 90,
        modbusInpRegFltLoc10 = 91,
        modbusInpRegFltLoc11 = 92,
        modbusInpRegFltLoc12 = 93,
        modbusInpRegCbt = 94,
        /// <summary>
        /// The entries 110 to 112 stand alone; 113 to 117 are unnamed before the Fl entries begin
        /// at 118.
        /// </summary>
        modbusInpRegPhAngDiffU1 = 110,
        modbusInpRegPhAngDiffU0I0 = 111,
        modbusInpRegFltZSA = 112,
        /// <summary>
        /// The NVS, NAP, SEC, IDFltDetect and MaxLastFlt entries fill 168 to 181 without a gap,
        /// inside the range used by the harmonic entries.
        /// </summary>
        modbusInpRegNVSTrips = 168,
        modbusInpRegNAPTrips = 169,
        modbusInpRegARNAPReclosures = 170,
        modbusInpRegOCSECTrips = 171,
        modbusInpRegEFSECTrips = 172,
        modbusInpRegSEFSECTrips = 173,
        modbusInpRegARSECReclosures = 174,
        modbusInpRegOCIDFltDetect = 175,
        modbusInpRegEFIDFltDetect = 176,
        modbusInpRegSEFIDFltDetect = 177,
        modbusInpRegMaxIaLastFlt = 178,
        modbusInpRegMaxIbLastFlt = 179,
        modbusInpRegMaxIcLastFlt = 180,
        modbusInpRegMaxInLastFlt = 181,
        modbusInpRegFlXfPickup = 118,
        modbusInpRegFlXfTripReq = 119,
        modbusInpRegFlXfOpt = 120,
        modbusInpRegFlX0_Fault = 121,
        modbusInpRegFlX1_Fault = 122,
        modbusInpRegFl_Rab = 123,
        modbusInpRegFl_Xab = 124,
        modbusInpRegFl_Rbc = 125,
        modbusInpRegFl_Xbc = 126,
        modbusInpRegFl_Rca = 127,
        modbusInpRegFl_Xca = 128,
        modbusInpRegFl_Rag = 129,
        modbusInpRegFl_Xag = 130,
        modbusInpRegFl_Rbg = 131,
        modbusInpRegFl_Xbg = 132,
        modbusInpRegFl_Rcg = 133,
        modbusInpRegFl_Xcg = 134,
        /// <summary>
        /// LatitudeLow, LongitudeLow and AppPowerLow sit at 136 to 138, but their high halves are
        /// at 390, 391 and 394, so a high half cannot be assumed to be at low + 1.
        /// </summary>
        modbusInpRegBattVolt = 135,
        modbusInpRegLatitudeLow = 136,
        modbusInpRegLongitudeLow = 137,
        modbusInpRegAppPowerLow = 138,
        modbusInpRegLastSagMinP = 139,
        modbusInpRegLastSagMaxP = 140,
        /// <summary>
        /// Each voltage set lists 3h, 5h, 7h, 9h and THD, five entries per phase, so UaP3h at 141
        /// is followed five places later by UbP3h at 146.
        /// </summary>
        modbusInpRegUaP3h = 141,
        modbusInpRegUaP5h = 142,
        modbusInpRegUaP7h = 143,
        modbusInpRegUaP9h = 144,
        modbusInpRegUaPTHD = 145,
        modbusInpRegUbP3h = 146,
        modbusInpRegUbP5h = 147,
        modbusInpRegUbP7h = 148,
        modbusInpRegUbP9h = 149,
        modbusInpRegUbPTHD = 150,
        modbusInpRegUcP3h = 151,
        modbusInpRegUcP5h = 152,
        modbusInpRegUcP7h = 153,
        modbusInpRegUcP9h = 154,
        modbusInpRegUcPTHD = 155,
        modbusInpRegUaM3h = 156,
        modbusInpRegUaM5h = 157,
        modbusInpRegUaM7h = 158,
        modbusInpRegUaM9h = 159,
        modbusInpRegUaMTHD = 160,
        modbusInpRegUbM3h = 161,
        modbusInpRegUbM5h = 162,
        modbusInpRegUbM7h = 163,
        modbusInpRegUbM9h = 164,
        modbusInpRegUbMTHD = 165,
        modbusInpRegUcM3h = 166,
        modbusInpRegUcM5h = 167,
        /// <summary>
        /// Jumps to 182 because 168 to 181 hold the trip and fault entries; the harmonic run then
        /// continues without a gap to 199.
        /// </summary>
        modbusInpRegUcM7h = 182,
        modbusInpRegUcM9h = 183,
        modbusInpRegUcMTHD = 184,
        modbusInpRegIa3h = 185,
        modbusInpRegIa5h = 186,
        modbusInpRegIa7h = 187,
        modbusInpRegIa9h = 188,
        modbusInpRegIaTHD = 189,
        modbusInpRegIb3h = 190,
        modbusInpRegIb5h = 191,
        modbusInpRegIb7h = 192,
        modbusInpRegIb9h = 193,
        modbusInpRegIbTHD = 194,
        modbusInpRegIc3h = 195,
        modbusInpRegIc5h = 196,
        modbusInpRegIc7h = 197,
        modbusInpRegIc9h = 198,
        modbusInpRegIcTHD = 199,
        /// <summary>
        /// 367 to 385 are unnamed; numbering resumes at 386 and runs without a gap to 401.
        /// </summary>
        modbusInpRegNSOCTrips = 386,
        modbusInpRegMaxdAdT = 387,
        modbusInpRegROCOFTrips = 388,
        modbusInpRegMaxdFdtLastFlt = 389,
        /// <summary>
        /// LatitudeHigh and LongitudeHigh pair with the low halves at 136 and 137. LastSagMinM and
        /// LastSagMaxM at 392 and 393 sit apart from the P entries at 139 and 140.
        /// </summary>
        modbusInpRegLatitudeHigh = 390,
        modbusInpRegLongitudeHigh = 391,
        modbusInpRegLastSagMinM = 392,
        modbusInpRegLastSagMaxM = 393,
        modbusInpRegAppPowerHigh = 394,
        /// <summary>
        /// Per-phase apparent power uses adjacent low and high pairs at 395 to 400, unlike the
        /// total, whose halves are at 138 and 394.
        /// </summary>
        modbusInpRegAppPowerPhALow = 395,
        modbusInpRegAppPowerPhAHigh = 396,
        modbusInpRegAppPowerPhBLow = 397,
        modbusInpRegAppPowerPhBHigh = 398,
        modbusInpRegAppPowerPhCLow = 399,
        modbusInpRegAppPowerPhCHigh = 400,
        modbusInpRegVVSTrips = 401,
        /// <summary>
        /// Has no explicit value, so it takes one more than the entry listed just before it: 401 +
        /// 1 = 402. It stays one above the highest value only while the largest entry is listed
        /// last; appending an entry with a smaller value would change it.
        /// </summary>
        modbusInpRegTypeLast
    };
}
