/*
 * Numbers the protection state values of CStateProt for each tagged version, plus a LastVer enum
 * whose EnumLastVersion attribute names v2_84_1. Most protection functions own a block of 16 that
 * starts at a multiple of 16, and the block's base value names the function. Some blocks also name
 * sub-states at small offsets inside the block. The fault measurement values break this pattern
 * and run consecutively. Layouts differ between versions: 512 is valOV in 2.50.0 and LastVer but
 * valCLPP in 2.45.0.
 */
namespace OBDETO.RC5.Enums
{
    [EnumLastVersion(typeof(CStateProt_valTypes_v2_84_1))]
    public enum CStateProt_valTypes_LastVer {
        valTypeStart = 0,
        /// <summary>
        /// valOC1a shares 0 with valTypeStart. Its sub-states take offsets 1 to 5 in its block, and
        /// valOC1b starts the next block at 16.
        /// </summary>
        valOC1a = 0,
        valOC1a_blocked = 1,
        valOC1a_passive = 2,
        valOC1a_resetting = 3,
        valOC1a_timingUp = 4,
        valOC1a_TripReq = 5,
        valOC1b = 16,
        valOC1c = 32,
        valOC2a = 48,
        valOC2b = 64,
        valOC2c = 80,
        valOC3a = 96,
        valOC3b = 112,
        valOC3c = 128,
        valEF1 = 144,
        valEF2 = 160,
        valEF3 = 176,
        valLLOCa = 192,
        valLLOCb = 208,
        valLLOCc = 224,
        valLLEF = 240,
        valSEF = 256,
        valVU = 272,
        valCU = 288,
        valUV = 304,
        valUF = 320,
        valVRC = 336,
        valAROC = 352,
        valARSEF = 368,
        valARUV = 384,
        valARUF = 400,
        valABR = 416,
        valCLP = 432,
        valBF = 448,
        valLS = 464,
        valSD = 480,
        valART = 496,
        valOV = 512,
        valAROV = 528,
        valOF = 544,
        valAROF = 560,
        valARLS = 576,
        valSI = 592,
        valCLC = 608,
        valNVS = 624,
        /// <summary>
        /// The fault values valFltIa to valFltZSA run consecutively from 640 to 649, all inside one
        /// block of 16. After them, 650 to 799 are unnamed.
        /// </summary>
        valFltIa = 640,
        valFltIb = 641,
        valFltIc = 642,
        valFltIn = 643,
        valFltI1 = 644,
        valFltI2 = 645,
        valFltU1 = 646,
        valFltU2 = 647,
        valFltFreq = 648,
        valFltZSA = 649,
        /// <summary>
        /// valNAP and valNAP_blocked are both 800. Unlike the OC1a block, timingUp comes before
        /// resetting here (803, 804), and offset 2 (802) has no name.
        /// </summary>
        valNAP = 800,
        valNAP_blocked = 800,
        valNAP_passive = 801,
        valNAP_timingUp = 803,
        valNAP_resetting = 804,
        valNAP_TripReq = 805,
        valARNAP = 816,
        valSEC = 832,
        /// <summary>
        /// In the OCIDa block the base 848 names only the function, and blocked starts at 849. Its
        /// sub-states use offsets 1 to 9, with no alias on the base.
        /// </summary>
        valOCIDa = 848,
        valOCIDa_blocked = 849,
        valOCIDa_passive = 850,
        valOCIDa_resetting = 851,
        valOCIDa_timingUp = 852,
        valOCIDa_detected = 853,
        valOCIDa_interrupted = 854,
        valOCIDa_ocflag = 855,
        valOCIDa_efflag = 856,
        valOCIDa_sefflag = 857,
        valOCIDb = 864,
        valOCIDc = 880,
        valEFID = 896,
        valSEFID = 912,
        valARSEC = 928,
        /// <summary>
        /// The ARSEC sub-states fill offsets 1 to 14 of its block, 929 to 942, which leaves only
        /// 943 unnamed before valNSOC at 944.
        /// </summary>
        valARSEC_Open = 929,
        valARSEC_Closed = 930,
        valARSEC_Passive = 931,
        valARSEC_Interr1 = 932,
        valARSEC_Interr2 = 933,
        valARSEC_Interr3 = 934,
        valARSEC_Interr4 = 935,
        valARSEC_TripReq1 = 936,
        valARSEC_Open1 = 937,
        valARSEC_CloseReq = 938,
        valARSEC_Closed1 = 939,
        valARSEC_BlockedClosed = 940,
        valARSEC_Interr5 = 941,
        valARSEC_TripReq2 = 942,
        valNSOC = 944,
        valROCOF = 960,
        valHLNSOC = 976,
        valSagABC = 992,
        valSagABC_Blocked = 993,
        valSagABC_Passive = 994,
        valSagABC_Reset = 995,
        valSagABC_TimingUp = 996,
        valSagABC_OverLimit = 997,
        valSagABC_Detected = 998,
        valSagRST = 1008,
        valSwellABC = 1024,
        valSwellRST = 1040,
        valVVS = 1056,
        /// <summary>
        /// valTypeLast is 1072, which is 1056 + 16, the start of the block that would follow
        /// valVVS.
        /// </summary>
        valTypeLast = 1072
    }

    [EnumVersion("CStateProt", "valTypes", "2.45.0", "mpm/include/statesys.h", "RC02E_Release_2_45")]
    public enum CStateProt_valTypes_v2_45_0 {
        valTypeStart = 0,
        valOC1a = 0,
        valOC1a_blocked = 1,
        valOC1a_passive = 2,
        valOC1a_resetting = 3,
        valOC1a_timingUp = 4,
        valOC1a_TripReq = 5,
        valOC1b = 16,
        valOC1c = 32,
        valOC2a = 48,
        valOC2b = 64,
        valOC2c = 80,
        valOC3a = 96,
        valOC3b = 112,
        valOC3c = 128,
        valEF1 = 144,
        valEF2 = 160,
        valEF3 = 176,
        valLLOCa = 192,
        valLLOCb = 208,
        valLLOCc = 224,
        valLLEF = 240,
        valSEF = 256,
        valVU = 272,
        valCU = 288,
        valUV = 304,
        valUF = 320,
        valVRC = 336,
        valAROC = 352,
        valARSEF = 368,
        valARUV = 384,
        valARUF = 400,
        valABR = 416,
        valCLP = 432,
        valBF = 448,
        valLS = 464,
        valSD = 480,
        valART = 496,
        /// <summary>
        /// In this version valCLPP and valCLPM take 512 and 528, and the fault values follow
        /// directly from 529. A raw 640 therefore has no name here, while it is valFltIa in 2.50.0
        /// and LastVer.
        /// </summary>
        valCLPP = 512,
        valCLPM = 528,
        valFltIa = 529,
        valFltIb = 530,
        valFltIc = 531,
        valFltIn = 532,
        valFltI1 = 533,
        valFltI2 = 534,
        valFltU1 = 535,
        valFltU2 = 536,
        valFltFreq = 537,
        valRsrvd1 = 538,
        valRsrvd2 = 539,
        /// <summary>
        /// valTypeLast is 555, which is 539 + 16, not one past valRsrvd2.
        /// </summary>
        valTypeLast = 555
    }

    [EnumVersion("CStateProt", "valTypes", "2.50.0", "mpm/include/statesys.h", "RC02E_Release_2.50E")]
    public enum CStateProt_valTypes_v2_50_0 {
        valTypeStart = 0,
        valOC1a = 0,
        valOC1a_blocked = 1,
        valOC1a_passive = 2,
        valOC1a_resetting = 3,
        valOC1a_timingUp = 4,
        valOC1a_TripReq = 5,
        valOC1b = 16,
        valOC1c = 32,
        valOC2a = 48,
        valOC2b = 64,
        valOC2c = 80,
        valOC3a = 96,
        valOC3b = 112,
        valOC3c = 128,
        valEF1 = 144,
        valEF2 = 160,
        valEF3 = 176,
        valLLOCa = 192,
        valLLOCb = 208,
        valLLOCc = 224,
        valLLEF = 240,
        valSEF = 256,
        valVU = 272,
        valCU = 288,
        valUV = 304,
        valUF = 320,
        valVRC = 336,
        valAROC = 352,
        valARSEF = 368,
        valARUV = 384,
        valARUF = 400,
        valABR = 416,
        valCLP = 432,
        valBF = 448,
        valLS = 464,
        valSD = 480,
        valART = 496,
        valOV = 512,
        valAROV = 528,
        /// <summary>
        /// The reserved slots 544, 560, 576 and 624 are positions that LastVer names valOF,
        /// valAROF, valARLS and valNVS. Likewise, 592 is valCLPP here but valSI in LastVer.
        /// </summary>
        valRsrvd1 = 544,
        valRsrvd2 = 560,
        valRsrvd3 = 576,
        valCLPP = 592,
        valCLPM = 608,
        valRsrvd4 = 624,
        valFltIa = 640,
        valFltIb = 641,
        valFltIc = 642,
        valFltIn = 643,
        valFltI1 = 644,
        valFltI2 = 645,
        valFltU1 = 646,
        valFltU2 = 647,
        valFltFreq = 648,
        /// <summary>
        /// Here the end marker is 649, one past valFltFreq at 648. In LastVer the same 649 is
        /// valFltZSA.
        /// </summary>
        valTypeLast = 649
    }
}
