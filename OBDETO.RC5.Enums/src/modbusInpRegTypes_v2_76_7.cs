/*
 * Assigns fixed integer numbers to named input-register entries, and the attribute tags the enum
 * with the header path and version strings from its summary. Members are declared in groups out of
 * numeric order: the block from 200 comes first, then the block starting at 0. A few members
 * numbered 362–366 are placed among the 270s. Many entries are a low member followed by a high
 * member at the next number. Every member has its own number, but many integers between 0 and 366
 * belong to no member.
 */
namespace OBDETO.RC5.Enums {
    /// <summary>
    ///<para>Source: mpm/include/commspnts.h</para>
    ///<para>ImageVersion: TELCOMMS (2.76.7)-(12.12.2019)</para>
    ///<para>SourceVersion: 2.76.7</para>
    ///</summary>
    [EnumVersion("", "modbusInpRegTypes", "2.76.7", "mpm/include/commspnts.h", "TELCOMMS (2.76.7)-(12.12.2019)")]
    public enum modbusInpRegTypes_v2_76_7 {
        
        /// <summary>
        /// The sixteen members down to modbusInpRegE3phhigh use 200–215 as low/high pairs, with low
        /// at the even number; for example, modbusInpRegEblow is 210 and modbusInpRegEbhigh is 211.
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
        /// No member uses 216–231, so this run starts at 232 and pairs low/high up to 253. Casting
        /// an integer from the gap gives a value for which Enum.IsDefined returns false.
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
        /// Numbers 254–269 run one per member without pairing: the W entries first and then the E
        /// entries, with P before M.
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
        /// The counters begin at 270, but the members at 362–366 are declared among them.
        /// Enum.GetValues sorts by value, so it lists those members last instead of in declaration
        /// order.
        /// </summary>
        modbusInpRegBFTrips = 270,
        
        modbusInpRegOCTrips = 271,
        
        modbusInpRegEFTrips = 272,
        
        modbusInpRegSEFTrips = 273,
        
        modbusInpRegVUTrips = 274,
        
        modbusInpRegCUTrips = 275,
        
        modbusInpRegUVTrips = 276,
        
        /// <summary>
        /// Numbered 362 even though it is declared between 276 and 277. No member uses 324–361.
        /// </summary>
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
        
        /// <summary>
        /// At 366 this is the highest number in the type.
        /// </summary>
        modbusInpRegARLSReclosures = 366,
        
        modbusInpRegABRReclosures = 283,
        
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
        
        /// <summary>
        /// No member uses 295–296 or 300–303, so the counters from here continue at 297–299 and
        /// then at 304–311.
        /// </summary>
        modbusInpRegCRCErrors = 297,
        
        modbusInpRegTimeouts = 298,
        
        modbusInpRegExceptionResponses = 299,
        
        modbusInpRegCollisions = 304,
        
        modbusInpRegCallAttempts = 305,
        
        modbusInpRegCallUnAnswered = 306,
        
        modbusInpRegCallBusy = 307,
        
        modbusInpRegCallDropOuts = 308,
        
        modbusInpRegIPCRCerrors = 309,
        
        modbusInpRegTCPCRCerrors = 310,
        
        modbusInpRegPPPCRCerrors = 311,
        
        /// <summary>
        /// The UD members use 312–323 in order, so UDn equals 311 plus n; for example,
        /// modbusInpRegUD12 is 323.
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
        /// Numbering of the second block starts at 0 with three low/high pairs at 0–5.
        /// </summary>
        modbusInpRegMPMserNlow = 0,
        
        modbusInpRegMPMserNhigh = 1,
        
        modbusInpRegPSMserNlow = 2,
        
        modbusInpRegPSMserNhigh = 3,
        
        modbusInpRegDRVMserNlow = 4,
        
        modbusInpRegDRVMserNhigh = 5,
        
        /// <summary>
        /// Twelve low/high pairs use 22–45, with pair n's low member at 20 plus 2n, so
        /// modbusInpRegFltLoc12low is 44. The single modbusInpRegFltLocn members use 81 plus n,
        /// from 82 to 93.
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
        /// Numbered 98–100 and declared before the pairs at 6–21. No member uses 95–97 or 101–109.
        /// </summary>
        modbusInpRegMPMSoftVer = 98,
        
        modbusInpRegPSMSoftVer = 99,
        
        modbusInpRegDRVMSoftVer = 100,
        
        /// <summary>
        /// These pairs at 6–21 fit between the pairs at 0–5 and those starting at 22.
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
        /// From here through modbusInpRegCbt, numbers run 46–94 one per member with no gaps.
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
        /// The numbers 110–112 are a short run, and no member uses 113–117.
        /// </summary>
        modbusInpRegPhAngDiffU1 = 110,
        
        modbusInpRegPhAngDiffU0I0 = 111,
        
        modbusInpRegFltZSA = 112,
        
        /// <summary>
        /// Numbered 168–181 but declared before the run starting at 118. No member uses 138–167 or
        /// 182–199, so this run is separate from its neighbours on both sides.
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
        
        /// <summary>
        /// Numbers run one per member from 118 through modbusInpRegLongitude at 137 with no gaps.
        /// </summary>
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
        
        modbusInpRegBattVolt = 135,
        
        modbusInpRegLatitude = 136,
        
        modbusInpRegLongitude = 137,
        
        /// <summary>
        /// Set to 138, one above modbusInpRegLongitude, and shared with no other member. Members at
        /// 168–181 and 200–366 are higher, so this is not an upper bound on the type's values, and
        /// a test such as value &lt; modbusInpRegTypeLast leaves those members out.
        /// </summary>
        modbusInpRegTypeLast = 138,
    }
}
