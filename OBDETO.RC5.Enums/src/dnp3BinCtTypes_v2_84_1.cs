/*
 * Defines the numeric indices of binary counter points as one enum, tagged with an EnumVersion
 * attribute that records a version label and a C header path. Values 0–53 come in Low/High pairs
 * and 54–123 are single counters. The remaining members use 162–184, which leaves 124–161 and 167
 * with no member. dnp3BinCtTypeLast sits one above the largest real value. Source order is not
 * numeric order, but reflection over an enum sorts by value, so the order in the source does not
 * change what Enum.GetValues returns.
 */
#region Imports


#endregion

namespace OBDETO.RC5.Enums
{
    [EnumVersion("", "dnp3BinCtTypes", "2.83.1", "mpm/include/commspnts.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
    public enum dnp3BinCtTypes_v2_84_1
    {
        /// <summary>
        /// Each Low member is even and its High partner is the next odd value, so for a Low value v
        /// the High member is v + 1 and v / 2 is the pair index. Values 0–53 hold 27 such pairs;
        /// for example dnp3BinCtWbPlow = 2 pairs with dnp3BinCtWbPhigh = 3 at index 1.
        /// </summary>
        dnp3BinCtWaPlow = 0,
        dnp3BinCtWaPhigh = 1,
        dnp3BinCtWbPlow = 2,
        dnp3BinCtWbPhigh = 3,
        dnp3BinCtWcPlow = 4,
        dnp3BinCtWcPhigh = 5,
        dnp3BinCtW3phPlow = 6,
        dnp3BinCtW3phPhigh = 7,
        dnp3BinCtEaPlow = 8,
        dnp3BinCtEaPhigh = 9,
        dnp3BinCtEbPlow = 10,
        dnp3BinCtEbPhigh = 11,
        dnp3BinCtEcPlow = 12,
        dnp3BinCtEcPhigh = 13,
        dnp3BinCtE3phPlow = 14,
        dnp3BinCtE3phPhigh = 15,
        dnp3BinCtWaMlow = 16,
        dnp3BinCtWaMhigh = 17,
        dnp3BinCtWbMlow = 18,
        dnp3BinCtWbMhigh = 19,
        dnp3BinCtWcMlow = 20,
        dnp3BinCtWcMhigh = 21,
        dnp3BinCtW3phMlow = 22,
        dnp3BinCtW3phMhigh = 23,
        dnp3BinCtEaMlow = 24,
        dnp3BinCtEaMhigh = 25,
        dnp3BinCtEbMlow = 26,
        dnp3BinCtEbMhigh = 27,
        dnp3BinCtEcMlow = 28,
        dnp3BinCtEcMhigh = 29,
        dnp3BinCtE3phMlow = 30,
        dnp3BinCtE3phMhigh = 31,
        dnp3BinCtTxFramesLow = 32,
        dnp3BinCtTxFramesHigh = 33,
        dnp3BinCtRxFramesLow = 34,
        dnp3BinCtRxFramesHigh = 35,
        dnp3BinCtTxBytesLow = 36,
        dnp3BinCtTxBytesHigh = 37,
        dnp3BinCtRxBytesLow = 38,
        dnp3BinCtRxBytesHigh = 39,
        dnp3BinCtIPTxDatagramsLow = 40,
        dnp3BinCtIPTxDatagramsHigh = 41,
        dnp3BinCtIPRxDatagramsLow = 42,
        dnp3BinCtIPRxDatagramsHigh = 43,
        dnp3BinCtTCPTxSegmentsLow = 44,
        dnp3BinCtTCPTxSegmentsHigh = 45,
        dnp3BinCtTCPRxSegmentsLow = 46,
        dnp3BinCtTCPRxSegmentsHigh = 47,
        dnp3BinCtTCPReTxLow = 48,
        dnp3BinCtTCPReTxHigh = 49,
        dnp3BinCtPPPTxPacketsLow = 50,
        dnp3BinCtPPPTxPacketsHigh = 51,
        dnp3BinCtPPPRxPacketsLow = 52,
        dnp3BinCtPPPRxPacketsHigh = 53,
        /// <summary>
        /// Values 54–69 give one member for each of the 16 W/E quantities that 0–31 split into
        /// pairs, in the same order, so the single value is 54 plus the pair index: dnp3BinCtWaM
        /// pairs at 16–17 (index 8) and sits at 62.
        /// </summary>
        dnp3BinCtWaP = 54,
        dnp3BinCtWbP = 55,
        dnp3BinCtWcP = 56,
        dnp3BinCtW3phP = 57,
        dnp3BinCtEaP = 58,
        dnp3BinCtEbP = 59,
        dnp3BinCtEcP = 60,
        dnp3BinCtE3phP = 61,
        dnp3BinCtWaM = 62,
        dnp3BinCtWbM = 63,
        dnp3BinCtWcM = 64,
        dnp3BinCtW3phM = 65,
        dnp3BinCtEaM = 66,
        dnp3BinCtEbM = 67,
        dnp3BinCtEcM = 68,
        dnp3BinCtE3phM = 69,
        dnp3BinCtBFTrips = 70,
        dnp3BinCtOCTrips = 71,
        dnp3BinCtEFTrips = 72,
        dnp3BinCtSEFTrips = 73,
        dnp3BinCtVUTrips = 74,
        dnp3BinCtCUTrips = 75,
        dnp3BinCtUVTrips = 76,
        /// <summary>
        /// Declared among the trip counters but valued 162, outside the run 70–83; Enum.GetValues
        /// and Enum.GetNames list it after dnp3BinCtUD12 (123), not after dnp3BinCtUVTrips.
        /// </summary>
        dnp3BinCtOVTrips = 162,
        dnp3BinCtUFTrips = 77,
        dnp3BinCtOFTrips = 164,
        dnp3BinCtLSTrips = 78,
        dnp3BinCtAROCReclosures = 79,
        dnp3BinCtARSEFReclosures = 80,
        dnp3BinCtARUVReclosures = 81,
        dnp3BinCtAROVReclosures = 163,
        dnp3BinCtARUFReclosures = 82,
        dnp3BinCtAROFReclosures = 165,
        dnp3BinCtARLSReclosures = 166,
        dnp3BinCtABRReclosures = 83,
        dnp3BinCtTotalCO = 84,
        dnp3BinCtMechWear = 85,
        dnp3BinCtContactWear = 86,
        dnp3BinCtFillingLdProf = 87,
        dnp3BinCtFillingLogEvent = 88,
        dnp3BinCtFillingFltProf = 89,
        dnp3BinCtFillingLogMalf = 90,
        dnp3BinCtFillingLogChMsg = 91,
        dnp3BinCtFillingLogComms = 92,
        dnp3BinCtTxFrames = 93,
        dnp3BinCtRxrames = 94,
        dnp3BinCtTxBytes = 95,
        dnp3BinCtRxBytes = 96,
        dnp3BinCtCRCErrors = 97,
        dnp3BinCtTimeouts = 98,
        dnp3BinCtExceptionResponses = 99,
        dnp3BinCtUnsolicitedResponses = 100,
        dnp3BinCtClass1BufferFilling = 101,
        dnp3BinCtClass2BufferFilling = 102,
        dnp3BinCtClass3BufferFilling = 103,
        dnp3BinCollisions = 104,
        dnp3BinCtCallAttempts = 105,
        dnp3BinCtCallUnAnswered = 106,
        dnp3BinCtCallBusy = 107,
        dnp3BinCtCallDropOuts = 108,
        dnp3BinCtIPCRCerrors = 109,
        dnp3BinCtTCPCRCerrors = 110,
        dnp3BinCtPPPCRCerrors = 111,
        dnp3BinCtUD1 = 112,
        dnp3BinCtUD2 = 113,
        dnp3BinCtUD3 = 114,
        dnp3BinCtUD4 = 115,
        dnp3BinCtUD5 = 116,
        dnp3BinCtUD6 = 117,
        dnp3BinCtUD7 = 118,
        dnp3BinCtUD8 = 119,
        dnp3BinCtUD9 = 120,
        dnp3BinCtUD10 = 121,
        dnp3BinCtUD11 = 122,
        dnp3BinCtUD12 = 123,
        /// <summary>
        /// Values 168–184 continue above the 162–166 block; 167 and 124–161 have no member, so
        /// Enum.IsDefined is false for them even though a cast from int still succeeds.
        /// </summary>
        dnp3BinCtNVSTrips = 168,
        dnp3BinCtNAPTrips = 169,
        dnp3BinCtARNAPReclosures = 170,
        dnp3BinCtOCSECTrips = 171,
        dnp3BinCtEFSECTrips = 172,
        dnp3BinCtSEFSECTrips = 173,
        dnp3BinCtARSECReclosures = 174,
        dnp3BinCtOCIDFltDetect = 175,
        dnp3BinCtEFIDFltDetect = 176,
        dnp3BinCtSEFIDFltDetect = 177,
        dnp3BinCtSagCountABC = 178,
        dnp3BinCtSagCountRST = 179,
        dnp3BinCtSwellCountABC = 180,
        dnp3BinCtSwellCountRST = 181,
        dnp3BinCtNSOCTrips = 182,
        dnp3BinCtROCOFTrips = 183,
        dnp3BinCtVVSTrips = 184,
        /// <summary>
        /// 185 is one above the largest defined value (184), not a member count: a check v &lt;
        /// dnp3BinCtTypeLast accepts every member but also passes the undefined values 124–161 and
        /// 167.
        /// </summary>
        dnp3BinCtTypeLast = 185,
    }
}
