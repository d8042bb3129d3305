/*
 * Gives names to Modbus input register numbers for the modbusInpRegTypes set tagged 2.76.40, so a
 * register can be addressed by member rather than by raw number. Each member carries an explicit
 * value, some written as base-plus-offset sums that fold into a single constant at compile time,
 * so moving a declaration leaves every value unchanged. Members occupy the blocks 0 to 140, 168 to
 * 181 and 200 to 366, and numbers in the gaps between them have no name.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute records the name modbusInpRegTypes, the version string 2.76.40 and the header
    /// path mpm/include/commspnts.h, followed by one more string argument.
    /// </summary>
    [EnumVersion("",
        "modbusInpRegTypes",
        "2.76.40",
        "mpm/include/commspnts.h",
        "TELCOMMS (2.76.40)-(01.03.2021)"
    )]
    public enum modbusInpRegTypes_v2_76_40
    {
        /// <summary>
        /// Low members always take an even number and the matching high member the odd number after
        /// it, as with 200 and 201; every pair in this enum follows that rule.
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
        /// Nothing is named at 216 to 231, so a cast from one of those numbers yields a value that
        /// ToString prints as the bare number.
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
        /// WaP through E3phM, at 254 to 269, are one register each with no high partner.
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

        modbusInpRegBFTrips = 270,
        modbusInpRegOCTrips = 271,
        modbusInpRegEFTrips = 272,
        modbusInpRegSEFTrips = 273,
        modbusInpRegVUTrips = 274,
        modbusInpRegCUTrips = 275,
        modbusInpRegUVTrips = 276,
        /// <summary>
        /// OVTrips and OFTrips sit at 362 and 364, and the AROV, AROF and ARLS reclosure members at
        /// 363, 365 and 366, far from the neighbouring members in 270 to 283; sorting members by
        /// value therefore splits these groups.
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
        /// 295, 296 and 300 to 303 are left unnamed within the 293 to 311 run.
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
        /// UDn is 311 + n, for example UD12 at 323, which is the top of the block that starts at
        /// 312.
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
        /// A leading zero does not make an octal literal in C#, so 00 + 5 is simply 5, the
        /// DRVMserNhigh register.
        /// </summary>
        modbusInpRegMPMserNlow = 00 + 0,
        modbusInpRegMPMserNhigh = 00 + 1,
        modbusInpRegPSMserNlow = 00 + 2,
        modbusInpRegPSMserNhigh = 00 + 3,
        modbusInpRegDRVMserNlow = 00 + 4,
        modbusInpRegDRVMserNhigh = 00 + 5,
        /// <summary>
        /// FltLocN low equals 20 + 2N, so FltLoc6 takes 32 and 33 and FltLoc12 takes 44 and 45.
        /// </summary>
        modbusInpRegFltLoc1low = 20 + 2,
        modbusInpRegFltLoc1high = 20 + 3,
        modbusInpRegFltLoc2low = 20 + 4,
        modbusInpRegFltLoc2high = 20 + 5,
        modbusInpRegFltLoc3low = 20 + 6,
        modbusInpRegFltLoc3high = 20 + 7,
        modbusInpRegFltLoc4low = 20 + 8,
        modbusInpRegFltLoc4high = 20 + 9,
        modbusInpRegFltLoc5low = 20 + 10,
        modbusInpRegFltLoc5high = 20 + 11,
        modbusInpRegFltLoc6low = 20 + 12,
        modbusInpRegFltLoc6high = 20 + 13,
        modbusInpRegFltLoc7low = 20 + 14,
        modbusInpRegFltLoc7high = 20 + 15,
        modbusInpRegFltLoc8low = 20 + 16,
        modbusInpRegFltLoc8high = 20 + 17,
        modbusInpRegFltLoc9low = 20 + 18,
        modbusInpRegFltLoc9high = 20 + 19,
        modbusInpRegFltLoc10low = 20 + 20,
        modbusInpRegFltLoc10high = 20 + 21,
        modbusInpRegFltLoc11low = 20 + 22,
        modbusInpRegFltLoc11high = 20 + 23,
        modbusInpRegFltLoc12low = 20 + 24,
        modbusInpRegFltLoc12high = 20 + 25,

        /// <summary>
        /// 84 + 14 to 84 + 16 give 98 to 100, above Cbt at 94, leaving 95 to 97 unnamed.
        /// </summary>
        modbusInpRegMPMSoftVer = 84 + 14,
        modbusInpRegPSMSoftVer = 84 + 15,
        modbusInpRegDRVMSoftVer = 84 + 16,

        /// <summary>
        /// Declared later, these sixteen members still occupy 6 to 21, directly after the serial
        /// number pairs and before FltLoc1low at 22.
        /// </summary>
        modbusInpRegPaLow = 00 + 6,
        modbusInpRegPaHigh = 00 + 7,
        modbusInpRegPbLow = 00 + 8,
        modbusInpRegPbHigh = 00 + 9,
        modbusInpRegPcLow = 00 + 10,
        modbusInpRegPcHigh = 00 + 11,
        modbusInpRegP3phLow = 00 + 12,
        modbusInpRegP3phHigh = 00 + 13,
        modbusInpRegQaLow = 00 + 14,
        modbusInpRegQaHigh = 00 + 15,
        modbusInpRegQbLow = 00 + 16,
        modbusInpRegQbHigh = 00 + 17,
        modbusInpRegQcLow = 00 + 18,
        modbusInpRegQcHigh = 00 + 19,
        modbusInpRegQ3phLow = 00 + 20,
        modbusInpRegQ3phHigh = 00 + 21,
        /// <summary>
        /// One register per member from Ia at 46 through FltLoc12 at 93 with no gap; these single
        /// FltLoc members are distinct from the FltLoc low/high pairs at 22 to 45.
        /// </summary>
        modbusInpRegIa = 0 + 46,
        modbusInpRegIb = 0 + 47,
        modbusInpRegIc = 0 + 48,
        modbusInpRegIn = 0 + 49,
        modbusInpRegUaP = 0 + 50,
        modbusInpRegUbP = 0 + 51,
        modbusInpRegUcP = 0 + 52,
        modbusInpRegUaM = 0 + 53,
        modbusInpRegUbM = 0 + 54,
        modbusInpRegUcM = 0 + 55,
        modbusInpRegUabP = 0 + 56,
        modbusInpRegUbcP = 0 + 57,
        modbusInpRegUcaP = 0 + 58,
        modbusInpRegUabM = 0 + 59,
        modbusInpRegUbcM = 0 + 60,
        modbusInpRegUcaM = 0 + 61,
        modbusInpRegI1 = 0 + 62,
        modbusInpRegI2 = 0 + 63,
        modbusInpRegU1P = 0 + 64,
        modbusInpRegU2P = 0 + 65,
        modbusInpRegU1M = 0 + 66,
        modbusInpRegU2M = 0 + 67,
        modbusInpRegFP = 0 + 68,
        modbusInpRegFM = 0 + 69,
        modbusInpRegPa = 0 + 70,
        modbusInpRegPb = 0 + 71,
        modbusInpRegPc = 0 + 72,
        modbusInpRegP3ph = 0 + 73,
        modbusInpRegQa = 0 + 74,
        modbusInpRegQb = 0 + 75,
        modbusInpRegQc = 0 + 76,
        modbusInpRegQ3ph = 0 + 77,
        modbusInpRegPFa = 0 + 78,
        modbusInpRegPFb = 0 + 79,
        modbusInpRegPFc = 0 + 80,
        modbusInpRegPF3ph = 0 + 81,
        modbusInpRegFltLoc1 = 0 + 82,
        modbusInpRegFltLoc2 = 0 + 83,
        modbusInpRegFltLoc3 = 0 + 84,
        modbusInpRegFltLoc4 = 0 + 85,
        modbusInpRegFltLoc5 = 0 + 86,
        modbusInpRegFltLoc6 = 0 + 87,
        modbusInpRegFltLoc7 = 0 + 88,
        modbusInpRegFltLoc8 = 0 + 89,
        modbusInpRegFltLoc9 = 0 + 90,
        modbusInpRegFltLoc10 = 0 + 91,
        modbusInpRegFltLoc11 = 0 + 92,
        modbusInpRegFltLoc12 = 0 + 93,
        /// <summary>
        /// These sums evaluate to 94, 110, 111 and 112.
        /// </summary>
        modbusInpRegCbt = 0 + 30 + 64,
        modbusInpRegPhAngDiffU1 = 0 + 30 + 80,
        modbusInpRegPhAngDiffU0I0 = 0 + 30 + 81,
        modbusInpRegFltZSA = 0 + 30 + 82,

        /// <summary>
        /// Declared ahead of the 118 block, these members lie numerically at 168 to 181, above
        /// TypeLast.
        /// </summary>
        modbusInpRegNVSTrips = 0 + 168,
        modbusInpRegNAPTrips = 0 + 169,
        modbusInpRegARNAPReclosures = 0 + 170,
        modbusInpRegOCSECTrips = 0 + 171,
        modbusInpRegEFSECTrips = 0 + 172,
        modbusInpRegSEFSECTrips = 0 + 173,
        modbusInpRegARSECReclosures = 0 + 174,
        modbusInpRegOCIDFltDetect = 0 + 175,
        modbusInpRegEFIDFltDetect = 0 + 176,
        modbusInpRegSEFIDFltDetect = 0 + 177,
        modbusInpRegMaxIaLastFlt = 0 + 178,
        modbusInpRegMaxIbLastFlt = 0 + 179,
        modbusInpRegMaxIcLastFlt = 0 + 180,
        modbusInpRegMaxInLastFlt = 0 + 181,

        modbusInpRegFlXfPickup = 00 + 118,
        modbusInpRegFlXfTripReq = 00 + 119,
        modbusInpRegFlXfOpt = 00 + 120,
        modbusInpRegFlX0_Fault = 00 + 121,
        modbusInpRegFlX1_Fault = 00 + 122,
        modbusInpRegFl_Rab = 00 + 123,
        modbusInpRegFl_Xab = 00 + 124,
        modbusInpRegFl_Rbc = 00 + 125,
        modbusInpRegFl_Xbc = 00 + 126,
        modbusInpRegFl_Rca = 00 + 127,
        modbusInpRegFl_Xca = 00 + 128,
        modbusInpRegFl_Rag = 00 + 129,
        modbusInpRegFl_Xag = 00 + 130,
        modbusInpRegFl_Rbg = 00 + 131,
        modbusInpRegFl_Xbg = 00 + 132,
        modbusInpRegFl_Rcg = 00 + 133,
        modbusInpRegFl_Xcg = 00 + 134,
        /// <summary>
        /// BattVolt to MaxI2LastFlt continue straight on from Fl_Xcg at 134 with 135 to 139; in
        /// modbusInpRegTypes_v2_75_0 the number 135 names TypeLast, so a number from 135 to 140
        /// maps to a different member depending on which of the two enums it is cast to.
        /// </summary>
        modbusInpRegBattVolt = 00 + 135,
        modbusInpRegLatitude = 00 + 136,
        modbusInpRegLongitude = 00 + 137,
        modbusInpRegNSOCTrips = 00 + 138,
        modbusInpRegMaxI2LastFlt = 00 + 139,

        /// <summary>
        /// TypeLast is 140, one past MaxI2LastFlt; members at 168 to 181 and from 200 up are
        /// larger, so a loop bounded by TypeLast covers only 0 to 139.
        /// </summary>
        modbusInpRegTypeLast = 00 + 140,
    }
}
