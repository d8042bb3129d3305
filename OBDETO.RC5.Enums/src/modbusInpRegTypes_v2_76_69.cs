/*
 * Assigns fixed integer numbers to named input-register entries, with one enum member per entry.
 * The attribute tags the enum with the header path and version strings given in its summary.
 * Members are declared in groups whose numbers do not follow declaration order: the block starting
 * at 200 comes first, the 0–199 block follows, and a few members numbered 362–366 are placed among
 * the 270s. Many entries are a low member followed by a high member at the next number. Not every
 * number from 0 to 366 is used, and one number is shared by two members, so casting an integer to
 * this type does not always give a single named member.
 */
namespace OBDETO.RC5.Enums {
    /// <summary>
    ///<para>Source: mpm/include/commspnts.h</para>
    ///<para>ImageVersion: TELCOMMS (2.76.69)-(11.06.2020)</para>
    ///<para>SourceVersion: 2.76.69</para>
    ///</summary>
    [EnumVersion("", "modbusInpRegTypes", "2.76.69", "mpm/include/commspnts.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
    public enum modbusInpRegTypes_v2_76_69 {
        
        /// <summary>
        /// Declared first, but 200 is also the value of modbusInpRegTypeLast at the end of the
        /// enum, so the two compare equal and one switch cannot have a case label for each. The
        /// sixteen members down to modbusInpRegE3phhigh fill 200–215 as low/high pairs, with the
        /// low member at the even number.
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
        /// No member uses 216–231, so numbering resumes here at 232 and continues as low/high pairs
        /// up to modbusInpRegPPPRxPacketsHigh at 253. An integer in the gap cast to this type gives
        /// an unnamed value, and Enum.IsDefined returns false for it.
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
        /// From here to modbusInpRegE3phM, the numbers 254–269 run one per member with no low/high
        /// pairing: first the four W entries and then the four E entries, with the P suffix before
        /// the M suffix.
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
        /// The counters start at 270, but declaration order does not follow numeric order here.
        /// Some members numbered 362–366 are interleaved with them, so Enum.GetValues, which sorts
        /// by value, lists those after modbusInpRegUD12 rather than next to their neighbours.
        /// </summary>
        modbusInpRegBFTrips = 270,
        
        modbusInpRegOCTrips = 271,
        
        modbusInpRegEFTrips = 272,
        
        modbusInpRegSEFTrips = 273,
        
        modbusInpRegVUTrips = 274,
        
        modbusInpRegCUTrips = 275,
        
        modbusInpRegUVTrips = 276,
        
        /// <summary>
        /// Gets 362 even though it is declared between 276 and 277. No member uses 324–361, so this
        /// member and the others at 363–366 form a separate run.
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
        /// At 366 this is the largest number in the type, which fits easily in int, the default
        /// underlying type.
        /// </summary>
        modbusInpRegARLSReclosures = 366,
        
        modbusInpRegABRReclosures = 283,
        
        /// <summary>
        /// Numbers continue one per member from 284 through 294 with no gaps, ending at
        /// modbusInpRegReceivedFrames.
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
        
        /// <summary>
        /// No member uses 295 or 296, so this member is 297 and does not directly follow
        /// modbusInpRegReceivedFrames at 294.
        /// </summary>
        modbusInpRegCRCErrors = 297,
        
        modbusInpRegTimeouts = 298,
        
        modbusInpRegExceptionResponses = 299,
        
        /// <summary>
        /// No member uses 300–303 either. Numbering resumes at 304 and runs without gaps through
        /// 311.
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
        /// The twelve UD members use 312–323 in order, so UDn equals 311 plus n; for example,
        /// modbusInpRegUD5 is 316.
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
        /// The second block starts at 0 with three low/high pairs at 0–5, low at the even number:
        /// for example, modbusInpRegDRVMserNlow is 4 and modbusInpRegDRVMserNhigh is 5.
        /// </summary>
        modbusInpRegMPMserNlow = 0,
        
        modbusInpRegMPMserNhigh = 1,
        
        modbusInpRegPSMserNlow = 2,
        
        modbusInpRegPSMserNhigh = 3,
        
        modbusInpRegDRVMserNlow = 4,
        
        modbusInpRegDRVMserNhigh = 5,
        
        /// <summary>
        /// Twelve low/high pairs use 22–45, and pair n has its low member at 20 plus 2n, so
        /// modbusInpRegFltLoc3low is 26 and its high member is 27. The single members
        /// modbusInpRegFltLoc1 to 12 further down use 82–93.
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
        /// Declared here but numbered 98–100, after modbusInpRegCbt at 94 and before 110. No member
        /// uses 95–97 or 101–109.
        /// </summary>
        modbusInpRegMPMSoftVer = 98,
        
        modbusInpRegPSMSoftVer = 99,
        
        modbusInpRegDRVMSoftVer = 100,
        
        /// <summary>
        /// These low/high pairs at 6–21 fill the space between the pairs at 0–5 and those starting
        /// at 22, although they are declared after members numbered up to 100.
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
        /// From here through modbusInpRegCbt, the numbers run from 46 to 94 one per member, with no
        /// pairing and no gaps.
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
        
        /// <summary>
        /// modbusInpRegFltLocn equals 81 plus n, so modbusInpRegFltLoc12 is 93.
        /// </summary>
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
        /// The numbers 110–112 form a short run, and no member uses 113–117.
        /// </summary>
        modbusInpRegPhAngDiffU1 = 110,
        
        modbusInpRegPhAngDiffU0I0 = 111,
        
        modbusInpRegFltZSA = 112,
        
        /// <summary>
        /// Numbered 168–181 although declared before the run starting at 118. These members fill
        /// the space in the later entries between modbusInpRegUcM5h at 167 and modbusInpRegUcM7h at
        /// 182.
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
        /// Numbers run one per member from 118 through modbusInpRegUcM5h at 167 with no gaps,
        /// including modbusInpRegAppPowerLow and modbusInpRegAppPowerHigh at 137 and 138.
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
        
        modbusInpRegAppPowerLow = 137,
        
        modbusInpRegAppPowerHigh = 138,
        
        modbusInpRegLastSagMin = 139,
        
        modbusInpRegLastSagMax = 140,
        
        /// <summary>
        /// Each U group has five members in the order 3h, 5h, 7h, 9h, THD, so the modbusInpRegUaP
        /// group uses 141–145 and the modbusInpRegUbP group starts at 146.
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
        /// Jumps from 167 to 182 because 168–181 belong to members declared earlier. From here the
        /// remaining members continue without gaps up to modbusInpRegIcTHD at 199.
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
        /// Equals 200, one above modbusInpRegIcTHD and the same value as modbusInpRegWalow. It is
        /// not an upper bound on the type's values, because other members reach 366. Enum.GetName
        /// or ToString on 200 may return either name.
        /// </summary>
        modbusInpRegTypeLast = 200,
    }
}
