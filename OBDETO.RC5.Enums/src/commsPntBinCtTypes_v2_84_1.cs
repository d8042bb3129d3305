/*
 * Numbers the binary counter points for one version as fixed int values. Values 0 to 53 split 27
 * counters into a low half and a high half each, and the trailing comment on each half names the
 * whole counter it belongs to. Values 54 to 184 list whole counters, one value per counter. Two
 * marker members bound these ranges: commsPntBinCtTypeHalfLast ends the halves and
 * commsPntBinCtTypeLast ends the whole list. A raw number can be turned into a member only through
 * this table's own positions, since each value is a hard-coded constant.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute carries, as plain string literals, the table name without the version suffix,
    /// a version string, a header path and a final descriptive string; editing these strings
    /// changes no member value.
    /// </summary>
    [EnumVersion("", "commsPntBinCtTypes", "2.83.1", "mpm/include/commspnts.h", "CYSAVIA (2.83.001)-(19.10.2023)")]
    public enum commsPntBinCtTypes_v2_84_1
    {
        /// <summary>
        /// Halves always come in pairs: the low half takes the even value and the high half the
        /// next odd one. For any value v below 54, v &amp; ~1 is the low half and v / 2 is the pair
        /// index; e.g. commsPntBinCtEaPhigh 9 gives low half 8 and pair 4.
        /// </summary>
        commsPntBinCtWaPlow = 0,                    //  commsPntBinCtWaP
        commsPntBinCtWaPhigh = 1,                   //  commsPntBinCtWaP
        commsPntBinCtWbPlow = 2,                    //  commsPntBinCtWbP
        commsPntBinCtWbPhigh = 3,                   //  commsPntBinCtWbP
        commsPntBinCtWcPlow = 4,                    //  commsPntBinCtWcP
        commsPntBinCtWcPhigh = 5,                   //  commsPntBinCtWcP
        commsPntBinCtW3phPlow = 6,                  //  commsPntBinCtW3phP
        commsPntBinCtW3phPhigh = 7,                 //  commsPntBinCtW3phP
        /// <summary>
        /// For the first 16 pairs (values 0 to 31), the whole counter named in the trailing comment
        /// sits at 54 plus the pair index. commsPntBinCtEaPlow 8 is pair 4, and 54 + 4 = 58 is
        /// commsPntBinCtEaP. commsPntBinCtE3phMhigh 31 is pair 15, giving 69, which is
        /// commsPntBinCtE3phM.
        /// </summary>
        commsPntBinCtEaPlow = 8,                    //  commsPntBinCtEaP
        commsPntBinCtEaPhigh = 9,                   //  commsPntBinCtEaP
        commsPntBinCtEbPlow = 10,                   //  commsPntBinCtEbP
        commsPntBinCtEbPhigh = 11,                  //  commsPntBinCtEbP
        commsPntBinCtEcPlow = 12,                   //  commsPntBinCtEcP
        commsPntBinCtEcPhigh = 13,                  //  commsPntBinCtEcP
        commsPntBinCtE3phPlow = 14,                 //  commsPntBinCtE3phP
        commsPntBinCtE3phPhigh = 15,                //  commsPntBinCtE3phP
        /// <summary>
        /// The 16 W/E pairs are ordered in four blocks (WxP, ExP, WxM, ExM), each running a, b, c,
        /// 3ph. The whole counters at 54 to 69 keep that same order, which is why the offset rule
        /// above holds for them.
        /// </summary>
        commsPntBinCtWaMlow = 16,                   //  commsPntBinCtWaM
        commsPntBinCtWaMhigh = 17,                  //  commsPntBinCtWaM
        commsPntBinCtWbMlow = 18,                   //  commsPntBinCtWbM
        commsPntBinCtWbMhigh = 19,                  //  commsPntBinCtWbM
        commsPntBinCtWcMlow = 20,                   //  commsPntBinCtWcM
        commsPntBinCtWcMhigh = 21,                  //  commsPntBinCtWcM
        commsPntBinCtW3phMlow = 22,                 //  commsPntBinCtW3phM
        commsPntBinCtW3phMhigh = 23,                //  commsPntBinCtW3phM
        commsPntBinCtEaMlow = 24,                   //  commsPntBinCtEaM
        commsPntBinCtEaMhigh = 25,                  //  commsPntBinCtEaM
        commsPntBinCtEbMlow = 26,                   //  commsPntBinCtEbM
        commsPntBinCtEbMhigh = 27,                  //  commsPntBinCtEbM
        commsPntBinCtEcMlow = 28,                   //  commsPntBinCtEcM
        commsPntBinCtEcMhigh = 29,                  //  commsPntBinCtEcM
        commsPntBinCtE3phMlow = 30,                 //  commsPntBinCtE3phM
        commsPntBinCtE3phMhigh = 31,                //  commsPntBinCtE3phM
        /// <summary>
        /// The offset rule stops here. commsPntBinCtTxFramesLow 32 is pair 16, but 54 + 16 = 70 is
        /// commsPntBinCtBFTrips. The whole counter named in the trailing comment,
        /// commsPntBinCtTransmittedFrames, is 93 instead. From 32 on, halves are matched to whole
        /// counters only by the names in those comments.
        /// </summary>
        commsPntBinCtTxFramesLow = 32,              //  commsPntBinCtTransmittedFrames
        commsPntBinCtTxFramesHigh = 33,             //  commsPntBinCtTransmittedFrames
        commsPntBinCtRxFramesLow = 34,              //  commsPntBinCtReceivedFrames
        commsPntBinCtRxFramesHigh = 35,             //  commsPntBinCtReceivedFrames
        commsPntBinCtTxBytesLow = 36,               //  commsPntBinCtTransmittedBytes
        commsPntBinCtTxBytesHigh = 37,              //  commsPntBinCtTransmittedBytes
        commsPntBinCtRxBytesLow = 38,               //  commsPntBinCtReceivedBytes
        commsPntBinCtRxBytesHigh = 39,              //  commsPntBinCtReceivedBytes
        /// <summary>
        /// For the IP, TCP and PPP halves (40 to 53), no whole-counter member carries the name
        /// given in the trailing comment. These counters therefore exist in this table only as low
        /// and high pairs.
        /// </summary>
        commsPntBinCtIPTxDatagramsLow = 40,         //  commsPntBinCtIPTxDatagrams
        commsPntBinCtIPTxDatagramsHigh = 41,        //  commsPntBinCtIPTxDatagrams
        commsPntBinCtIPRxDatagramsLow = 42,         //  commsPntBinCtIPRxDatagrams
        commsPntBinCtIPRxDatagramsHigh = 43,        //  commsPntBinCtIPRxDatagrams
        commsPntBinCtTCPTxSegmentsLow = 44,         //  commsPntBinCtTCPTxSegments
        commsPntBinCtTCPTxSegmentsHigh = 45,        //  commsPntBinCtTCPTxSegments
        commsPntBinCtTCPRxSegmentsLow = 46,         //  commsPntBinCtTCPRxSegments
        commsPntBinCtTCPRxSegmentsHigh = 47,        //  commsPntBinCtTCPRxSegments
        commsPntBinCtTCPReTxLow = 48,               //  commsPntBinCtTCPReTx
        commsPntBinCtTCPReTxHigh = 49,              //  commsPntBinCtTCPReTx
        commsPntBinCtPPPTxPacketsLow = 50,          //  commsPntBinCtPPPTxPackets
        commsPntBinCtPPPTxPacketsHigh = 51,         //  commsPntBinCtPPPTxPackets
        commsPntBinCtPPPRxPacketsLow = 52,          //  commsPntBinCtPPPRxPackets
        commsPntBinCtPPPRxPacketsHigh = 53,         //  commsPntBinCtPPPRxPackets
        /// <summary>
        /// commsPntBinCtTypeHalfLast equals the number of half entries (0 to 53) and is one past
        /// the last of them, so a loop over halves runs while v &lt; commsPntBinCtTypeHalfLast. It
        /// shares 54 with commsPntBinCtWaP. As a result, Enum.ToString or Enum.GetName on 54 may
        /// return either name, and a switch cannot list both members as separate cases.
        /// </summary>
        commsPntBinCtTypeHalfLast = 54,             //  commsPntBinCtTypeHalfLast

        /// <summary>
        /// The whole counters start at the value that closes the halves, so the two ranges meet
        /// without a gap. Enum.IsDefined is true for every int from 0 through 185.
        /// </summary>
        commsPntBinCtWaP = 54,                      //  commsPntBinCtWaP
        commsPntBinCtWbP = 55,                      //  commsPntBinCtWbP
        commsPntBinCtWcP = 56,                      //  commsPntBinCtWcP
        commsPntBinCtW3phP = 57,                    //  commsPntBinCtW3phP
        commsPntBinCtEaP = 58,                      //  commsPntBinCtEaP
        commsPntBinCtEbP = 59,                      //  commsPntBinCtEbP
        commsPntBinCtEcP = 60,                      //  commsPntBinCtEcP
        commsPntBinCtE3phP = 61,                    //  commsPntBinCtE3phP
        commsPntBinCtWaM = 62,                      //  commsPntBinCtWaM
        commsPntBinCtWbM = 63,                      //  commsPntBinCtWbM
        commsPntBinCtWcM = 64,                      //  commsPntBinCtWcM
        commsPntBinCtW3phM = 65,                    //  commsPntBinCtW3phM
        commsPntBinCtEaM = 66,                      //  commsPntBinCtEaM
        commsPntBinCtEbM = 67,                      //  commsPntBinCtEbM
        commsPntBinCtEcM = 68,                      //  commsPntBinCtEcM
        commsPntBinCtE3phM = 69,                    //  commsPntBinCtE3phM
        /// <summary>
        /// From 70 on, whole counters have no half entries in this table, so each value here stands
        /// for one counter on its own.
        /// </summary>
        commsPntBinCtBFTrips = 70,                  //  commsPntBinCtBFTrips
        commsPntBinCtOCTrips = 71,                  //  commsPntBinCtOCTrips
        commsPntBinCtEFTrips = 72,                  //  commsPntBinCtEFTrips
        commsPntBinCtSEFTrips = 73,                 //  commsPntBinCtSEFTrips
        commsPntBinCtVUTrips = 74,                  //  commsPntBinCtVUTrips
        commsPntBinCtCUTrips = 75,                  //  commsPntBinCtCUTrips
        commsPntBinCtUVTrips = 76,                  //  commsPntBinCtUVTrips
        commsPntBinCtUFTrips = 77,                  //  commsPntBinCtUFTrips
        commsPntBinCtLSTrips = 78,                  //  commsPntBinCtLSTrips
        commsPntBinCtAROCReclosures = 79,           //  commsPntBinCtAROCReclosures
        commsPntBinCtARSEFReclosures = 80,          //  commsPntBinCtARSEFReclosures
        commsPntBinCtARUVReclosures = 81,           //  commsPntBinCtARUVReclosures
        commsPntBinCtARUFReclosures = 82,           //  commsPntBinCtARUFReclosures
        commsPntBinCtABRReclosures = 83,            //  commsPntBinCtABRReclosures
        commsPntBinCtTotalCO = 84,                  //  commsPntBinCtTotalCO
        commsPntBinCtMechWear = 85,                 //  commsPntBinCtMechWear
        commsPntBinCtContactWear = 86,              //  commsPntBinCtContactWear
        commsPntBinCtFillingLdProf = 87,            //  commsPntBinCtFillingLdProf
        commsPntBinCtFillingLogEvent = 88,          //  commsPntBinCtFillingLogEvent
        commsPntBinCtFillingFltProf = 89,           //  commsPntBinCtFillingFltProf
        commsPntBinCtFillingLogMalf = 90,           //  commsPntBinCtFillingLogMalf
        commsPntBinCtFillingLogChMsg = 91,          //  commsPntBinCtFillingLogChMsg
        commsPntBinCtFillingLogComms = 92,          //  commsPntBinCtFillingLogComms
        /// <summary>
        /// Values 93 to 96 are the whole counters named by the frame and byte halves at 32 to 39,
        /// in the same order: 32/33 map to 93, 34/35 to 94, 36/37 to 95 and 38/39 to 96.
        /// </summary>
        commsPntBinCtTransmittedFrames = 93,        //  commsPntBinCtTransmittedFrames
        commsPntBinCtReceivedFrames = 94,           //  commsPntBinCtReceivedFrames
        commsPntBinCtTransmittedBytes = 95,         //  commsPntBinCtTransmittedBytes
        commsPntBinCtReceivedBytes = 96,            //  commsPntBinCtReceivedBytes
        commsPntBinCtCRCErrors = 97,                //  commsPntBinCtCRCErrors
        commsPntBinCtTimeouts = 98,                 //  commsPntBinCtTimeouts
        commsPntBinCtExceptionResponses = 99,       //  commsPntBinCtExceptionResponses
        commsPntBinCtUnsolicitedResponses = 100,    //  commsPntBinCtUnsolicitedResponses
        commsPntBinCtClass1BufferFilling = 101,     //  commsPntBinCtClass1BufferFilling
        commsPntBinCtClass2BufferFilling = 102,     //  commsPntBinCtClass2BufferFilling
        commsPntBinCtClass3BufferFilling = 103,     //  commsPntBinCtClass3BufferFilling
        commsPntBinCtCollisions = 104,              //  commsPntBinCtCollisions
        commsPntBinCtCallAttempts = 105,            //  commsPntBinCtCallAttempts
        commsPntBinCtCallUnAnswered = 106,          //  commsPntBinCtCallUnAnswered
        commsPntBinCtCallBusy = 107,                //  commsPntBinCtCallBusy
        commsPntBinCtCallDropOuts = 108,            //  commsPntBinCtCallDropOuts
        commsPntBinCtIPCRCerrors = 109,             //  commsPntBinCtIPCRCerrors
        commsPntBinCtTCPCRCerrors = 110,            //  commsPntBinCtTCPCRCerrors
        commsPntBinCtPPPCRCerrors = 111,            //  commsPntBinCtPPPCRCerrors
        /// <summary>
        /// UD1 to UD50 take 50 consecutive values, 112 to 161, so UDn is 111 + n; e.g.
        /// commsPntBinCtUD20 is 131.
        /// </summary>
        commsPntBinCtUD1 = 112,                     //  commsPntBinCtUD1
        commsPntBinCtUD2 = 113,                     //  commsPntBinCtUD2
        commsPntBinCtUD3 = 114,                     //  commsPntBinCtUD3
        commsPntBinCtUD4 = 115,                     //  commsPntBinCtUD4
        commsPntBinCtUD5 = 116,                     //  commsPntBinCtUD5
        commsPntBinCtUD6 = 117,                     //  commsPntBinCtUD6
        commsPntBinCtUD7 = 118,                     //  commsPntBinCtUD7
        commsPntBinCtUD8 = 119,                     //  commsPntBinCtUD8
        commsPntBinCtUD9 = 120,                     //  commsPntBinCtUD9
        commsPntBinCtUD10 = 121,                    //  commsPntBinCtUD10
        commsPntBinCtUD11 = 122,                    //  commsPntBinCtUD11
        commsPntBinCtUD12 = 123,                    //  commsPntBinCtUD12
        commsPntBinCtUD13 = 124,                    //  commsPntBinCtUD13
        commsPntBinCtUD14 = 125,                    //  commsPntBinCtUD14
        commsPntBinCtUD15 = 126,                    //  commsPntBinCtUD15
        commsPntBinCtUD16 = 127,                    //  commsPntBinCtUD16
        commsPntBinCtUD17 = 128,                    //  commsPntBinCtUD17
        commsPntBinCtUD18 = 129,                    //  commsPntBinCtUD18
        commsPntBinCtUD19 = 130,                    //  commsPntBinCtUD19
        commsPntBinCtUD20 = 131,                    //  commsPntBinCtUD20
        commsPntBinCtUD21 = 132,                    //  commsPntBinCtUD21
        commsPntBinCtUD22 = 133,                    //  commsPntBinCtUD22
        commsPntBinCtUD23 = 134,                    //  commsPntBinCtUD23
        commsPntBinCtUD24 = 135,                    //  commsPntBinCtUD24
        commsPntBinCtUD25 = 136,                    //  commsPntBinCtUD25
        commsPntBinCtUD26 = 137,                    //  commsPntBinCtUD26
        commsPntBinCtUD27 = 138,                    //  commsPntBinCtUD27
        commsPntBinCtUD28 = 139,                    //  commsPntBinCtUD28
        commsPntBinCtUD29 = 140,                    //  commsPntBinCtUD29
        commsPntBinCtUD30 = 141,                    //  commsPntBinCtUD30
        commsPntBinCtUD31 = 142,                    //  commsPntBinCtUD31
        commsPntBinCtUD32 = 143,                    //  commsPntBinCtUD32
        commsPntBinCtUD33 = 144,                    //  commsPntBinCtUD33
        commsPntBinCtUD34 = 145,                    //  commsPntBinCtUD34
        commsPntBinCtUD35 = 146,                    //  commsPntBinCtUD35
        commsPntBinCtUD36 = 147,                    //  commsPntBinCtUD36
        commsPntBinCtUD37 = 148,                    //  commsPntBinCtUD37
        commsPntBinCtUD38 = 149,                    //  commsPntBinCtUD38
        commsPntBinCtUD39 = 150,                    //  commsPntBinCtUD39
        commsPntBinCtUD40 = 151,                    //  commsPntBinCtUD40
        commsPntBinCtUD41 = 152,                    //  commsPntBinCtUD41
        commsPntBinCtUD42 = 153,                    //  commsPntBinCtUD42
        commsPntBinCtUD43 = 154,                    //  commsPntBinCtUD43
        commsPntBinCtUD44 = 155,                    //  commsPntBinCtUD44
        commsPntBinCtUD45 = 156,                    //  commsPntBinCtUD45
        commsPntBinCtUD46 = 157,                    //  commsPntBinCtUD46
        commsPntBinCtUD47 = 158,                    //  commsPntBinCtUD47
        commsPntBinCtUD48 = 159,                    //  commsPntBinCtUD48
        commsPntBinCtUD49 = 160,                    //  commsPntBinCtUD49
        commsPntBinCtUD50 = 161,                    //  commsPntBinCtUD50
        /// <summary>
        /// The members after the UD block fill 162 to 184 one by one and have no halves.
        /// </summary>
        commsPntBinCtOVTrips = 162,                 //  commsPntBinCtOVTrips
        commsPntBinCtAROVReclosures = 163,          //  commsPntBinCtAROVReclosures
        commsPntBinCtOFTrips = 164,                 //  commsPntBinCtOFTrips
        commsPntBinCtAROFReclosures = 165,          //  commsPntBinCtAROFReclosures
        commsPntBinCtARLSReclosures = 166,          //  commsPntBinCtARLSReclosures
        commsPntBinIEC104Service = 167,             //  commsPntBinIEC104Service
        commsPntBinCtNVSTrips = 168,                //  commsPntBinCtNVSTrips
        commsPntBinCtNAPTrips = 169,                //  commsPntBinCtNAPTrips
        commsPntBinCtARNAPReclosures = 170,         //  commsPntBinCtARNAPReclosures
        commsPntBinCtOCSECTrips = 171,              //  commsPntBinCtOCSECTrips
        commsPntBinCtEFSECTrips = 172,              //  commsPntBinCtEFSECTrips
        commsPntBinCtSEFSECTrips = 173,             //  commsPntBinCtSEFSECTrips
        commsPntBinCtARSECReclosures = 174,         //  commsPntBinCtARSECReclosures
        commsPntBinCtOCIDFltDetect = 175,           //  commsPntBinCtOCIDFltDetect
        commsPntBinCtEFIDFltDetect = 176,           //  commsPntBinCtEFIDFltDetect
        commsPntBinCtSEFIDFltDetect = 177,          //  commsPntBinCtSEFIDFltDetect
        commsPntBinCtSagCountABC = 178,             //  commsPntBinCtSagCountABC
        commsPntBinCtSagCountRST = 179,             //  commsPntBinCtSagCountRST
        commsPntBinCtSwellCountABC = 180,           //  commsPntBinCtSwellCountABC
        commsPntBinCtSwellCountRST = 181,           //  commsPntBinCtSwellCountRST
        commsPntBinCtNSOCTrips = 182,               //  commsPntBinCtNSOCTrips
        commsPntBinCtROCOFTrips = 183,              //  commsPntBinCtROCOFTrips
        commsPntBinCtVVSTrips = 184,                //  commsPntBinCtVVSTrips

        /// <summary>
        /// commsPntBinCtTypeLast is one past the highest counter value, 184. Because 54 is shared,
        /// it equals the number of distinct values from 0 to 184, not the 186 named members before
        /// it.
        /// </summary>
        commsPntBinCtTypeLast = 185,                //  commsPntBinCtTypeLast
    }
}
