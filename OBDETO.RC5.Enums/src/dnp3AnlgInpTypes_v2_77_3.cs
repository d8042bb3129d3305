/*
 * Declares the analog input points named dnp3AnlgInpTypes for 2.77.3 as an int-backed enum with no
 * behaviour. Members with no initializer count up by one from the member before, and explicit
 * values at 22, 101 and 114 leave 6 to 21, 98 to 100 and 113 with no name.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute records the type name, the version string and the C header path that this
    /// numbering is labelled with.
    /// </summary>
    [EnumVersion("", "dnp3AnlgInpTypes", "2.77.3", @"mpm/include/commspnts.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
    public enum dnp3AnlgInpTypes_v2_77_3
    {
        /// <summary>
        /// Numbering starts at 0. The trailing number comments only describe and do not set values,
        /// so inserting a member here shifts every later value up to the next explicit initializer.
        /// </summary>
        dnp3AnlgInpMPMserNlow, // 0
        dnp3AnlgInpMPMserNhigh, // 1
        dnp3AnlgInpPSMserNlow, // 2
        dnp3AnlgInpPSMserNhigh, // 3
        dnp3AnlgInpDRVMserNlow, // 4
        dnp3AnlgInpDRVMserNhigh, // 5
        /// <summary>
        /// From 22 the low and high members alternate. For location n the low member is 20 + 2n and
        /// the high member is 21 + 2n, so location 5 gives 30 and 31 and location 12 ends at 45.
        /// </summary>
        dnp3AnlgInpFltLoc1low = 22,
        /* Fault Location (km/sector) */
        dnp3AnlgInpFltLoc1high, /* 23 */ /* Fault Location (km/sect /100) */
        dnp3AnlgInpFltLoc2low, /* 24 */
        dnp3AnlgInpFltLoc2high, /* 25 */
        dnp3AnlgInpFltLoc3low, /* 26 */
        dnp3AnlgInpFltLoc3high, /* 27 */
        dnp3AnlgInpFltLoc4low, /* 28 */
        dnp3AnlgInpFltLoc4high, /* 29 */
        dnp3AnlgInpFltLoc5low, /* 30 */
        dnp3AnlgInpFltLoc5high, /* 31 */
        dnp3AnlgInpFltLoc6low, /* 32 */
        dnp3AnlgInpFltLoc6high, /* 33 */
        dnp3AnlgInpFltLoc7low, /* 34 */
        dnp3AnlgInpFltLoc7high, /* 35 */
        dnp3AnlgInpFltLoc8low, /* 36 */
        dnp3AnlgInpFltLoc8high, /* 37 */
        dnp3AnlgInpFltLoc9low, /* 38 */
        dnp3AnlgInpFltLoc9high, /* 39 */
        dnp3AnlgInpFltLoc10low, /* 40 */
        dnp3AnlgInpFltLoc10high, /* 41 */
        dnp3AnlgInpFltLoc11low, /* 42 */
        dnp3AnlgInpFltLoc11high, /* 43 */
        dnp3AnlgInpFltLoc12low, /* 44 */
        dnp3AnlgInpFltLoc12high, /* 45 */
        /* Prefault Values */
        dnp3AnlgInpIa, /* 46 */
        dnp3AnlgInpIb, /* 47 */
        dnp3AnlgInpIc, /* 48 */
        dnp3AnlgInpIn, /* 49 */
        dnp3AnlgInpUaP, /* 50 */
        dnp3AnlgInpUbP, /* 51 */
        dnp3AnlgInpUcP, /* 52 */
        dnp3AnlgInpUaM, /* 53 */
        dnp3AnlgInpUbM, /* 54 */
        dnp3AnlgInpUcM, /* 55 */
        dnp3AnlgInpUabP, /* 56 */
        dnp3AnlgInpUbcP, /* 57 */
        dnp3AnlgInpUcaP, /* 58 */
        dnp3AnlgInpUabM, /* 59 */
        dnp3AnlgInpUbcM, /* 60 */
        dnp3AnlgInpUcaM, /* 61 */
        dnp3AnlgInpI1, /* 62 */
        dnp3AnlgInpI2, /* 63 */
        dnp3AnlgInpU1P, /* 64 */
        dnp3AnlgInpU2P, /* 65 */
        dnp3AnlgInpU1M, /* 66 */
        dnp3AnlgInpU2M, /* 67 */
        dnp3AnlgInpFP, /* 68 */
        dnp3AnlgInpFM, /* 69 */
        dnp3AnlgInpPa, /* 70 */
        dnp3AnlgInpPb, /* 71 */
        dnp3AnlgInpPc, /* 72 */
        dnp3AnlgInpP3ph, /* 73 */
        dnp3AnlgInpQa, /* 74 */
        dnp3AnlgInpQb, /* 75 */
        dnp3AnlgInpQc, /* 76 */
        dnp3AnlgInpQ3ph, /* 77 */
        dnp3AnlgInpPFa, /* 78 */
        dnp3AnlgInpPFb, /* 79 */
        dnp3AnlgInpPFc, /* 80 */
        dnp3AnlgInpPF3ph, /* 81 */
        /* Fault Location */
        dnp3AnlgInpFltLoc1, /* 82 */
        dnp3AnlgInpFltLoc2, /* 83 */
        dnp3AnlgInpFltLoc3, /* 84 */
        dnp3AnlgInpFltLoc4, /* 85 */
        dnp3AnlgInpFltLoc5, /* 86 */
        dnp3AnlgInpFltLoc6, /* 87 */
        dnp3AnlgInpFltLoc7, /* 88 */
        dnp3AnlgInpFltLoc8, /* 89 */
        dnp3AnlgInpFltLoc9, /* 90 */
        dnp3AnlgInpFltLoc10, /* 91 */
        dnp3AnlgInpFltLoc11, /* 92 */
        dnp3AnlgInpFltLoc12, /* 93 */
        dnp3AnlgInpCbt, /* 94 */
        /* Server Number */
        dnp3AnlgInpMPMserN, /* 95 */
        dnp3AnlgInpPSMserN, /* 96 */
        dnp3AnlgInpDRVMserN, /* 97 */
        /// <summary>
        /// Casting 98, 99 or 100 to this enum still compiles and runs, but Enum.IsDefined returns
        /// false for those values.
        /// </summary>
        dnp3AnlgInpFltIa = 101,
        dnp3AnlgInpFltIb, /* 102 */
        dnp3AnlgInpFltIc, /* 103 */
        dnp3AnlgInpFltIn, /* 104 */
        dnp3AnlgInpFltI1, /* 105 */
        dnp3AnlgInpFltI2, /* 106 */
        dnp3AnlgInpFltU1, /* 107 */
        dnp3AnlgInpFltU2, /* 108 */
        dnp3AnlgInpFltFreq, /* 109 */
        dnp3AnlgInpPhAngDiffU1, /* 110 */
        dnp3AnlgInpPhAngDiffU0I0, /* 111 */
        dnp3AnlgInpFltZSA, /* 112 */
        dnp3AnlgInpMaxIaLastFlt = 114,
        dnp3AnlgInpMaxIbLastFlt, /* 115 */
        dnp3AnlgInpMaxIcLastFlt, /* 116 */
        dnp3AnlgInpMaxInLastFlt, /* 117 */
        dnp3AnlgInpFlXfPickup, /* 118 */
        dnp3AnlgInpFlXfTripReq, /* 119 */
        dnp3AnlgInpFlXfOpt, /* 120 */
        dnp3AnlgInpFlX0_Fault, /* 121 */
        dnp3AnlgInpFlX1_Fault, /* 122 */
        dnp3AnlgInpFl_Rab, /* 123 */
        dnp3AnlgInpFl_Xab, /* 124 */
        dnp3AnlgInpFl_Rbc, /* 125 */
        dnp3AnlgInpFl_Xbc, /* 126 */
        dnp3AnlgInpFl_Rca, /* 127 */
        dnp3AnlgInpFl_Xca, /* 128 */
        dnp3AnlgInpFl_Rag, /* 129 */
        dnp3AnlgInpFl_Xag, /* 130 */
        dnp3AnlgInpFl_Rbg, /* 131 */
        dnp3AnlgInpFl_Xbg, /* 132 */
        dnp3AnlgInpFl_Rcg, /* 133 */
        dnp3AnlgInpFl_Xcg, /* 134 */
        dnp3AnlgInpBattVolt, /* 135 */
        dnp3AnlgInpLatitude, /* 136 */
        dnp3AnlgInpLongitude, /* 137 */
        dnp3AnlgInpMaxI2LastFlt, /* 138 */
        dnp3AnlgInpMaxdFdtLastFlt, /* 139 */
        /// <summary>
        /// Takes 140, one above the highest named point at 139. It bounds the range of values but
        /// is not a count, since the gaps leave only 120 named points.
        /// </summary>
        dnp3AnlgInpTypeLast // 140
    }
}
