/*
 * Declares the analog input points named dnp3AnlgInpTypes as an int-backed enum with no behaviour.
 * The names and values match dnp3AnlgInpTypes_v2_77_42, with one exception: value 186 is named
 * MaxdAdT instead of MaxI2LastFlt. Runs count up by one from explicit starts at 0, 22, 101, 114
 * and 190, so 6 to 21, 98 to 100, 113 and 188 to 189 stay unnamed.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute records the type name, the version string and the C header path that this
    /// numbering is labelled with.
    /// </summary>
    [EnumVersion("", "dnp3AnlgInpTypes", "2.83.1", @"mpm/include/commspnts.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
    public enum dnp3AnlgInpTypes_v2_84_1
    {
        /// <summary>
        /// No member here sets a value until 22, so these six take 0 to 5 by position alone. A
        /// member inserted among them would push each of them up by one.
        /// </summary>
        dnp3AnlgInpMPMserNlow, // 0
        dnp3AnlgInpMPMserNhigh, // 1
        dnp3AnlgInpPSMserNlow, // 2
        dnp3AnlgInpPSMserNhigh, // 3
        dnp3AnlgInpDRVMserNlow, // 4
        dnp3AnlgInpDRVMserNhigh, // 5
        /// <summary>
        /// The explicit 22 skips 6 to 21. Low and high alternate, so location n has its low member
        /// at 20 + 2n and its high member at 21 + 2n, for example location 12 at 44 and 45.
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
        /// The explicit 101 leaves 98 to 100 unnamed. Such an int still casts to this enum, but
        /// Enum.IsDefined returns false for it.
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
        /// <summary>
        /// The explicit 114 skips 113. FltZSA at 112 ends the run before it.
        /// </summary>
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
        /// <summary>
        /// From 138 the numbering matches dnp3AnlgInpTypes_v2_77_42, so a value read under one enum
        /// names the same point under the other except at 186.
        /// </summary>
        dnp3AnlgInpAppPower, /* 138 */
        dnp3AnlgInpLastSagMinP, /* 139 */
        dnp3AnlgInpLastSagMaxP, /* 140 */
        /// <summary>
        /// Each channel has five members: 3h, 5h, 7h, 9h, then THD. The channels run UaP, UbP, UcP,
        /// UaM, UbM, UcM, Ia, Ib, Ic from 141, so a value is 141 + 5 × channel position + slot.
        /// Ib9h is channel 7 and slot 3, which gives 141 + 35 + 3 = 179.
        /// </summary>
        dnp3AnlgInpUaP3h, /* 141 */
        dnp3AnlgInpUaP5h, /* 142 */
        dnp3AnlgInpUaP7h, /* 143 */
        dnp3AnlgInpUaP9h, /* 144 */
        dnp3AnlgInpUaPTHD, /* 145 */
        dnp3AnlgInpUbP3h, /* 146 */
        dnp3AnlgInpUbP5h, /* 147 */
        dnp3AnlgInpUbP7h, /* 148 */
        dnp3AnlgInpUbP9h, /* 149 */
        dnp3AnlgInpUbPTHD, /* 150 */
        dnp3AnlgInpUcP3h, /* 151 */
        dnp3AnlgInpUcP5h, /* 152 */
        dnp3AnlgInpUcP7h, /* 153 */
        dnp3AnlgInpUcP9h, /* 154 */
        dnp3AnlgInpUcPTHD, /* 155 */
        dnp3AnlgInpUaM3h, /* 156 */
        dnp3AnlgInpUaM5h, /* 157 */
        dnp3AnlgInpUaM7h, /* 158 */
        dnp3AnlgInpUaM9h, /* 159 */
        dnp3AnlgInpUaMTHD, /* 160 */
        dnp3AnlgInpUbM3h, /* 161 */
        dnp3AnlgInpUbM5h, /* 162 */
        dnp3AnlgInpUbM7h, /* 163 */
        dnp3AnlgInpUbM9h, /* 164 */
        dnp3AnlgInpUbMTHD, /* 165 */
        dnp3AnlgInpUcM3h, /* 166 */
        dnp3AnlgInpUcM5h, /* 167 */
        dnp3AnlgInpUcM7h, /* 168 */
        dnp3AnlgInpUcM9h, /* 169 */
        dnp3AnlgInpUcMTHD, /* 170 */
        dnp3AnlgInpIa3h, /* 171 */
        dnp3AnlgInpIa5h, /* 172 */
        dnp3AnlgInpIa7h, /* 173 */
        dnp3AnlgInpIa9h, /* 174 */
        dnp3AnlgInpIaTHD, /* 175 */
        dnp3AnlgInpIb3h, /* 176 */
        dnp3AnlgInpIb5h, /* 177 */
        dnp3AnlgInpIb7h, /* 178 */
        dnp3AnlgInpIb9h, /* 179 */
        dnp3AnlgInpIbTHD, /* 180 */
        dnp3AnlgInpIc3h, /* 181 */
        dnp3AnlgInpIc5h, /* 182 */
        dnp3AnlgInpIc7h, /* 183 */
        dnp3AnlgInpIc9h, /* 184 */
        dnp3AnlgInpIcTHD, /* 185 */
        /// <summary>
        /// Value 186 is MaxdAdT here but MaxI2LastFlt in dnp3AnlgInpTypes_v2_77_42. A lookup by
        /// number gives different names in the two enums, and a lookup by name does not find a
        /// match.
        /// </summary>
        dnp3AnlgInpMaxdAdT, /* 186 */
        dnp3AnlgInpMaxdFdtLastFlt, /* 187 */
        /// <summary>
        /// The explicit 190 leaves 188 and 189 with no name.
        /// </summary>
        dnp3AnlgInpLastSagMinM = 190,
        dnp3AnlgInpLastSagMaxM, /* 191 */
        dnp3AnlgInpAppPowerPhA, /* 192 */
        dnp3AnlgInpAppPowerPhB, /* 193 */
        dnp3AnlgInpAppPowerPhC, /* 194 */
        /// <summary>
        /// Takes 195, one above the highest named point at 194. It serves as an upper bound, not a
        /// count, since the gaps leave 173 named points.
        /// </summary>
        dnp3AnlgInpTypeLast // 195
    }
}
