/*
 * Declares numeric Modbus input-register addresses for the modbusInpRegTypes set at version
 * 2.62.0. Explicit initializers restart the implicit count several times, so values do not rise in
 * declaration order: blocks run 200-215, 232-323 with gaps, 362-366, 0-5, 22-45, 98-100, 6-21 and
 * 46-95. No two members share a value, and each low/high pair takes two adjacent addresses, low
 * first.
 */
namespace OBDETO.RC5.Enums
{
    // Version: 2.62.0
    [EnumVersion("", "modbusInpRegTypes", "2.62.0", "mpm/include/commspnts.h", "775f583e5de801b71f1d5128843f8d9ae2ac7541")]
    public enum modbusInpRegTypes_v2_62_0
    {
        /// <summary>
        /// Starts at 200; the eight pairs through modbusInpRegE3phhigh fill 200-215, and 216-231
        /// have no member.
        /// </summary>
        modbusInpRegWalow = 200,
        modbusInpRegWahigh,
        modbusInpRegWblow,
        modbusInpRegWbhigh,
        modbusInpRegWclow,
        modbusInpRegWchigh,
        modbusInpRegW3phlow,
        modbusInpRegW3phhigh,
        modbusInpRegEalow,
        modbusInpRegEahigh,
        modbusInpRegEblow,
        modbusInpRegEbhigh,
        modbusInpRegEclow,
        modbusInpRegEchigh,
        modbusInpRegE3phlow,
        modbusInpRegE3phhigh,
        /// <summary>
        /// Restarts at 232, so the pairs end with modbusInpRegPPPRxPacketsHigh at 253 and the
        /// single registers after it continue from 254.
        /// </summary>
        modbusInpRegTxFramesLow = 232,
        modbusInpRegTxFramesHigh,
        modbusInpRegRxFramesLow,
        modbusInpRegRxFramesHigh,
        modbusInpRegTxBytesLow,
        modbusInpRegTxBytesHigh,
        modbusInpRegRxBytesLow,
        modbusInpRegRxBytesHigh,
        modbusInpRegIPTxDatagramsLow,
        modbusInpRegIPTxDatagramsHigh,
        modbusInpRegIPRxDatagramsLow,
        modbusInpRegIPRxDatagramsHigh,
        modbusInpRegTCPTxSegmentsLow,
        modbusInpRegTCPTxSegmentsHigh,
        modbusInpRegTCPRxSegmentsLow,
        modbusInpRegTCPRxSegmentsHigh,
        modbusInpRegTCPReTxLow,
        modbusInpRegTCPReTxHigh,
        modbusInpRegPPPTxPacketsLow,
        modbusInpRegPPPTxPacketsHigh,
        modbusInpRegPPPRxPacketsLow,
        modbusInpRegPPPRxPacketsHigh,
        modbusInpRegWaP,
        modbusInpRegWbP,
        modbusInpRegWcP,
        modbusInpRegW3phP,
        modbusInpRegEaP,
        modbusInpRegEbP,
        modbusInpRegEcP,
        modbusInpRegE3phP,
        modbusInpRegWaM,
        modbusInpRegWbM,
        modbusInpRegWcM,
        modbusInpRegW3phM,
        modbusInpRegEaM,
        modbusInpRegEbM,
        modbusInpRegEcM,
        modbusInpRegE3phM,
        modbusInpRegBFTrips,
        modbusInpRegOCTrips,
        modbusInpRegEFTrips,
        modbusInpRegSEFTrips,
        modbusInpRegVUTrips,
        modbusInpRegCUTrips,
        modbusInpRegUVTrips,
        /// <summary>
        /// Trip counters through modbusInpRegUVTrips run 270-276; this entry jumps to 362 and the
        /// next resets to 277, so trip and reclosure entries interleave a 277-283 run with values
        /// 362-366.
        /// </summary>
        modbusInpRegOVTrips = 362,
        modbusInpRegUFTrips = 277,
        modbusInpRegOFTrips = 364,
        modbusInpRegLSTrips = 278,
        modbusInpRegAROCReclosures,
        modbusInpRegARSEFReclosures,
        modbusInpRegARUVReclosures,
        /// <summary>
        /// Following the count: modbusInpRegARUVReclosures is 281, this is 363,
        /// modbusInpRegARUFReclosures returns to 282, and the implicit count resumes from
        /// modbusInpRegABRReclosures at 283.
        /// </summary>
        modbusInpRegAROVReclosures = 363,
        modbusInpRegARUFReclosures = 282,
        modbusInpRegAROFReclosures = 365,
        modbusInpRegARLSReclosures = 366,
        modbusInpRegABRReclosures = 283,
        modbusInpRegTotalCO,
        modbusInpRegMechWear,
        modbusInpRegContactWear,
        modbusInpRegFillingLdProf,
        modbusInpRegFillingLogEvent,
        modbusInpRegFillingFltProf,
        modbusInpRegFillingLogMalf,
        modbusInpRegFillingLogChMsg,
        modbusInpRegFillingLogComms,
        modbusInpRegTransmittedFrames,
        modbusInpRegReceivedFrames,
        /// <summary>
        /// Skips 295 and 296 after modbusInpRegReceivedFrames at 294; 300-303 are skipped again
        /// before modbusInpRegCollisions at 304.
        /// </summary>
        modbusInpRegCRCErrors = 297,
        modbusInpRegTimeouts,
        modbusInpRegExceptionResponses,
        modbusInpRegCollisions = 304,
        modbusInpRegCallAttempts,
        modbusInpRegCallUnAnswered,
        modbusInpRegCallBusy,
        modbusInpRegCallDropOuts,
        modbusInpRegIPCRCerrors,
        modbusInpRegTCPCRCerrors,
        modbusInpRegPPPCRCerrors,
        /// <summary>
        /// The twelve modbusInpRegUD entries take 312-323.
        /// </summary>
        modbusInpRegUD1,
        modbusInpRegUD2,
        modbusInpRegUD3,
        modbusInpRegUD4,
        modbusInpRegUD5,
        modbusInpRegUD6,
        modbusInpRegUD7,
        modbusInpRegUD8,
        modbusInpRegUD9,
        modbusInpRegUD10,
        modbusInpRegUD11,
        modbusInpRegUD12,
        /// <summary>
        /// Restarts at zero, giving the three low/high pairs addresses 0-5; the literal 00 is plain
        /// decimal zero, as C# has no octal literals.
        /// </summary>
        modbusInpRegMPMserNlow = 00,
        modbusInpRegMPMserNhigh,
        modbusInpRegPSMserNlow,
        modbusInpRegPSMserNhigh,
        modbusInpRegDRVMserNlow,
        modbusInpRegDRVMserNhigh,
        /// <summary>
        /// Resumes at 22 rather than 6, leaving 6-21 for the pairs declared later; these twelve
        /// pairs end at 45.
        /// </summary>
        modbusInpRegFltLoc1low = 22,
        modbusInpRegFltLoc1high,
        modbusInpRegFltLoc2low,
        modbusInpRegFltLoc2high,
        modbusInpRegFltLoc3low,
        modbusInpRegFltLoc3high,
        modbusInpRegFltLoc4low,
        modbusInpRegFltLoc4high,
        modbusInpRegFltLoc5low,
        modbusInpRegFltLoc5high,
        modbusInpRegFltLoc6low,
        modbusInpRegFltLoc6high,
        modbusInpRegFltLoc7low,
        modbusInpRegFltLoc7high,
        modbusInpRegFltLoc8low,
        modbusInpRegFltLoc8high,
        modbusInpRegFltLoc9low,
        modbusInpRegFltLoc9high,
        modbusInpRegFltLoc10low,
        modbusInpRegFltLoc10high,
        modbusInpRegFltLoc11low,
        modbusInpRegFltLoc11high,
        modbusInpRegFltLoc12low,
        modbusInpRegFltLoc12high,
        /// <summary>
        /// Three single registers at 98-100; 96 and 97 have no member.
        /// </summary>
        modbusInpRegMPMSoftVer = 98,
        modbusInpRegPSMSoftVer,
        modbusInpRegDRVMSoftVer,
        /// <summary>
        /// Fills the 6-21 gap with eight pairs, from modbusInpRegPaLow at 6 to modbusInpRegQ3phHigh
        /// at 21.
        /// </summary>
        modbusInpRegPaLow = 6,
        modbusInpRegPaHigh,
        modbusInpRegPbLow,
        modbusInpRegPbHigh,
        modbusInpRegPcLow,
        modbusInpRegPcHigh,
        modbusInpRegP3phLow,
        modbusInpRegP3phHigh,
        modbusInpRegQaLow,
        modbusInpRegQaHigh,
        modbusInpRegQbLow,
        modbusInpRegQbHigh,
        modbusInpRegQcLow,
        modbusInpRegQcHigh,
        modbusInpRegQ3phLow,
        modbusInpRegQ3phHigh,
        /// <summary>
        /// Continues directly after modbusInpRegFltLoc12high at 45: modbusInpRegIn is 49,
        /// modbusInpRegUcaM 61, modbusInpRegFM 69.
        /// </summary>
        modbusInpRegIa = 46,
        modbusInpRegIb,
        modbusInpRegIc,
        modbusInpRegIn,
        modbusInpRegUaP,
        modbusInpRegUbP,
        modbusInpRegUcP,
        modbusInpRegUaM,
        modbusInpRegUbM,
        modbusInpRegUcM,
        modbusInpRegUabP,
        modbusInpRegUbcP,
        modbusInpRegUcaP,
        modbusInpRegUabM,
        modbusInpRegUbcM,
        modbusInpRegUcaM,
        modbusInpRegI1,
        modbusInpRegI2,
        modbusInpRegU1P,
        modbusInpRegU2P,
        modbusInpRegU1M,
        modbusInpRegU2M,
        modbusInpRegFP,
        modbusInpRegFM,
        /// <summary>
        /// Evaluates to 70, a different address from the modbusInpRegPaLow/modbusInpRegPaHigh pair
        /// at 6 and 7.
        /// </summary>
        modbusInpRegPa,
        modbusInpRegPb,
        modbusInpRegPc,
        modbusInpRegP3ph,
        modbusInpRegQa,
        modbusInpRegQb,
        modbusInpRegQc,
        modbusInpRegQ3ph,
        modbusInpRegPFa,
        modbusInpRegPFb,
        modbusInpRegPFc,
        modbusInpRegPF3ph,
        /// <summary>
        /// The single-register modbusInpRegFltLoc entries take 82-93, apart from the low/high pairs
        /// of the same numbers at 22-45.
        /// </summary>
        modbusInpRegFltLoc1,
        modbusInpRegFltLoc2,
        modbusInpRegFltLoc3,
        modbusInpRegFltLoc4,
        modbusInpRegFltLoc5,
        modbusInpRegFltLoc6,
        modbusInpRegFltLoc7,
        modbusInpRegFltLoc8,
        modbusInpRegFltLoc9,
        modbusInpRegFltLoc10,
        modbusInpRegFltLoc11,
        modbusInpRegFltLoc12,
        modbusInpRegCbt,
        /// <summary>
        /// Evaluates to 95, one past modbusInpRegCbt at 94; later-declared blocks reach 366, so it
        /// is not the largest value and does not bound the address range.
        /// </summary>
        modbusInpRegTypeLast,
    }
}
