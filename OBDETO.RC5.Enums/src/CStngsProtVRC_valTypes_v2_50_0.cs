
/*
 * Gives the numbering of the VRC settings values for the 2.45.0 and 2.50.0 layouts, plus a
 * latest-layout enum that names 2.50.0 through its attribute. Every slot has an explicit number:
 * Old pairs at 0 to 3, six modes at 4 to 9, six P values at 10 to 15 and six M values at 16 to 21.
 * Because the later layout only appends, slots 0 to 21 mean the same in both versions.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// This matches CStngsProtVRC_valTypes_v2_50_0. Unlike the other families, the P and M entries
    /// are interleaved explicit slots rather than derived offsets.
    /// </summary>
    [EnumLastVersion(typeof(CStngsProtVRC_valTypes_v2_50_0))]
    public enum CStngsProtVRC_valTypes_LastVer
    {
        /// <summary>
        /// Slots 0 to 3 put both Old P values before both Old M values, so each Old M slot is its P
        /// slot plus 2, e.g. valOldFpM = 0 + 2.
        /// </summary>
        valOldFpP  = 0,
        valOldUpP  = 1,
        valOldFpM  = 2,
        valOldUpM  = 3,
        valVUMode  = 4,
        valNVSMode = 5,
        valOVMode  = 6,
        valUVMode  = 7,
        valOFMode  = 8,
        valUFMode  = 9,
        valVUpP    = 10,
        valNVSpP   = 11,
        valOVpP    = 12,
        valUVpP    = 13,
        valOFpP    = 14,
        valUFpP    = 15,
        /// <summary>
        /// Each M slot is its P slot plus 6, and each P slot is its mode slot plus 6, e.g.
        /// valVUMode 4, valVUpP 10, valVUpM 16.
        /// </summary>
        valVUpM    = 16,
        valNVSpM   = 17,
        valOVpM    = 18,
        valUVpM    = 19,
        valOFpM    = 20,
        valUFpM    = 21,
        /// <summary>
        /// valCloseBlcMode, value 22, exists in this layout but not in 2.45.0, where valTypeLast is
        /// 22.
        /// </summary>
        valCloseBlcMode = 22,
        /// <summary>
        /// valTypeLast is one past the highest slot, 22, and this family has no valTypeLastAll.
        /// </summary>
        valTypeLast     = 23,

        /// <summary>
        /// These names without a suffix alias the P slots, 10 to 15. They are not separate
        /// identifiers.
        /// </summary>
        valVUp     = valVUpP,
        valNVSp    = valNVSpP,
        valOVp     = valOVpP,
        valUVp     = valUVpP,
        valOFp     = valOFpP,
        valUFp     = valUFpP,
    }
    
    [EnumVersion("CStngsProtVRC", "valTypes", "2.45.0", "mpm/include/stngsprot.h",
        "RC02E_Release_2_45")]
    public enum CStngsProtVRC_valTypes_v2_45_0
    {
        valOldFpP  = 0,
        valOldUpP  = 1,
        valOldFpM  = 2,
        valOldUpM  = 3,
        valVUMode  = 4,
        valNVSMode = 5,
        valOVMode  = 6,
        valUVMode  = 7,
        valOFMode  = 8,
        valUFMode  = 9,
        valVUpP    = 10,
        valNVSpP   = 11,
        valOVpP    = 12,
        valUVpP    = 13,
        valOFpP    = 14,
        valUFpP    = 15,
        valVUpM    = 16,
        valNVSpM   = 17,
        valOVpM    = 18,
        valUVpM    = 19,
        valOFpM    = 20,
        valUFpM    = 21,
        valTypeLast     = 22,

        valVUp     = valVUpP,
        valNVSp    = valNVSpP,
        valOVp     = valOVpP,
        valUVp     = valUVpP,
        valOFp     = valOFpP,
        valUFp     = valUFpP,
    }

    [EnumVersion("CStngsProtVRC", "valTypes", "2.50.0", "mpm/include/stngsprot.h",
        "RC02E_Release_2.50E")]
    public enum CStngsProtVRC_valTypes_v2_50_0
    {
        valOldFpP  = 0,
        valOldUpP  = 1,
        valOldFpM  = 2,
        valOldUpM  = 3,
        valVUMode  = 4,
        valNVSMode = 5,
        valOVMode  = 6,
        valUVMode  = 7,
        valOFMode  = 8,
        valUFMode  = 9,
        valVUpP    = 10,
        valNVSpP   = 11,
        valOVpP    = 12,
        valUVpP    = 13,
        valOFpP    = 14,
        valUFpP    = 15,
        valVUpM    = 16,
        valNVSpM   = 17,
        valOVpM    = 18,
        valUVpM    = 19,
        valOFpM    = 20,
        valUFpM    = 21,
        /// <summary>
        /// A raw 22 is valCloseBlcMode here but valTypeLast in 2.45.0, so converting raw numbers
        /// between the layouts needs care at this slot.
        /// </summary>
        valCloseBlcMode = 22,
        valTypeLast     = 23,

        valVUp     = valVUpP,
        valNVSp    = valNVSpP,
        valOVp     = valOVpP,
        valUVp     = valUVpP,
        valOFp     = valOFpP,
        valUFp     = valUFpP,
    }
}
