/*
 * Maps integer protection state codes to member names, with one enum for each version of the state
 * list, each tagged with an EnumVersion attribute that carries a list name, a group name, a
 * version string, a header path and a fifth identifying string. There are no methods and no shared
 * state: each enum stands alone, and the caller must pick the one whose version matches the codes
 * being read. Codes 0 to 560 and 640 to 648 have the same names in every enum here. The slots from
 * 576 to 624, the range above 649 and the upper bound differ from one enum to the next. Most codes
 * fall in 16-wide element blocks, and the value codes from 640 are the exception.
 */
namespace OBDETO.RC5.Enums {
    
    
    /// <summary>
    /// Each protection element owns a block of 16 codes, so an element's base code is a multiple of
    /// 16 and its sub-states are the base plus 0 to 15. For example valOC1b = 16 is block 1, and 16
    /// + 5 would be the trip-request code of that element if it follows the layout of valOC1a.
    /// </summary>
    [EnumVersion("CStateProt", "valTypes", "2.57.4", "mpm/include/statesys.h", "3f2c168cd997bffad8e0fe3487e49f53a27ebbe6")]
    public enum CStateProt_valTypes_v2_57_4 : int {
        
        /// <summary>
        /// valTypeStart shares 0 with valOC1a, so converting 0 to a name can return either member;
        /// compare numerically rather than by name.
        /// </summary>
        valTypeStart = 0,
        
        /// <summary>
        /// The first element block doubles as the template for sub-state offsets: base + 1 blocked,
        /// + 2 passive, + 3 resetting, + 4 timing up, + 5 trip request.
        /// </summary>
        valOC1a = 0,
        
        /// <summary>
        /// Decoding against this template takes code / 16 as the block and code % 16 as the offset.
        /// For example, 100 gives block 6 (valOC3a at 96) and offset 4, the timing-up position, if
        /// that element follows this block's layout.
        /// </summary>
        valOC1a_blocked = 1,
        
        /// <summary>
        /// Offsets 6 to 15 of this block have no member, so converting a code such as 9 to text
        /// yields only the number, not one of these names.
        /// </summary>
        valOC1a_passive = 2,
        
        valOC1a_resetting = 3,
        
        valOC1a_timingUp = 4,
        
        /// <summary>
        /// Trip request at + 5 is the highest named sub-state here, and the next member jumps to
        /// 16, so only codes 0 to 5 of block 0 have names.
        /// </summary>
        valOC1a_TripReq = 5,
        
        valOC1b = 16,
        
        valOC1c = 32,
        
        /// <summary>
        /// The a, b and c elements of a group sit in consecutive blocks. Here 48, 64 and 80 are
        /// blocks 3, 4 and 5.
        /// </summary>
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
        
        /// <summary>
        /// 256 is block 16 (256 / 16). Every element from valOC1b at 16 up to valAROF at 560 sits
        /// on the next multiple of 16 with no gap, filling blocks 1 to 35.
        /// </summary>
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
        
        /// <summary>
        /// 560 is block 35, the last element block whose name and code match in every enum in this
        /// file. The slots from 576 to 624 are named differently from one enum to the next.
        /// </summary>
        valAROF = 560,
        
        /// <summary>
        /// The reserved blocks keep their 16-code slots so that every later element keeps the same
        /// code across versions that share this layout.
        /// </summary>
        valRsrvd1 = 576,
        
        /// <summary>
        /// valCLPP and valCLPM at 592 and 608 appear only in this enum. No later enum here has
        /// either name, so code that refers to them by name builds only against this type.
        /// </summary>
        valCLPP = 592,
        
        valCLPM = 608,
        
        /// <summary>
        /// The name valRsrvd2 is 624 here but 608 in 2.62.0, so mapping reserved members between
        /// these enums by name shifts their codes by a block.
        /// </summary>
        valRsrvd2 = 624,
        
        /// <summary>
        /// From 640 the codes step by 1 instead of 16, so this range is one code per value, not a
        /// block per element. It occupies what would otherwise be block 40 (640 / 16 = 40).
        /// </summary>
        valFltIa = 640,
        
        /// <summary>
        /// Each value code is a member of its own. 641 is not block 40 with offset 1, so a decoder
        /// that splits codes by 16 must treat 640 to 648 as whole codes rather than as sub-states.
        /// </summary>
        valFltIb = 641,
        
        valFltIc = 642,
        
        valFltIn = 643,
        
        valFltI1 = 644,
        
        valFltI2 = 645,
        
        valFltU1 = 646,
        
        valFltU2 = 647,
        
        /// <summary>
        /// 648 is the highest named code here, at offset 8 above 640, which leaves 649 to 655 with
        /// no name in this enum.
        /// </summary>
        valFltFreq = 648,
        
        /// <summary>
        /// valTypeLast is one past the highest defined code (648 + 1 = 649), so it can serve as an
        /// exclusive upper bound or a count.
        /// </summary>
        valTypeLast = 649,
    }
    
    /// <summary>
    /// The block layout up to 624 is the same as in 2.57.4, but the names at 576, 592 and 608
    /// differ. Decoding a code with the wrong version's enum silently returns the wrong element.
    /// </summary>
    [EnumVersion("CStateProt", "valTypes", "2.62.0", "mpm/include/statesys.h", "775f583e5de801b71f1d5128843f8d9ae2ac7541")]
    public enum CStateProt_valTypes_v2_62_0 : int {
        
        /// <summary>
        /// As in 2.57.4, valTypeStart and valOC1a both equal 0, so a switch over this enum cannot
        /// give them separate case labels.
        /// </summary>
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
        
        valOF = 544,
        
        valAROF = 560,
        
        /// <summary>
        /// 576 is the slot that 2.57.4 kept as valRsrvd1. Here it names an element, so a stored 576
        /// decoded with the 2.57.4 enum comes back as reserved.
        /// </summary>
        valARLS = 576,
        
        /// <summary>
        /// valRsrvd1 moves up one block to 592, which 2.57.4 used for valCLPP. The reserved names
        /// shift, but the 16-code grid stays the same.
        /// </summary>
        valRsrvd1 = 592,
        
        /// <summary>
        /// 608 held valCLPM in 2.57.4. valRsrvd2 was at 624 there, so the same name carries a
        /// different number in each of these two enums.
        /// </summary>
        valRsrvd2 = 608,
        
        /// <summary>
        /// valRsrvd3 is new here. The three reserved blocks now run from 592 to 639 (624 + 15) and
        /// end just before the value codes at 640.
        /// </summary>
        valRsrvd3 = 624,
        
        /// <summary>
        /// The value codes 640 to 648 are unchanged from 2.57.4, so these members match between the
        /// two enums by number and by name alike.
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
        
        /// <summary>
        /// The bound stays at 649, so 2.57.4 and this enum accept the same numeric range of 0 to
        /// 648 even though some names inside it differ.
        /// </summary>
        valTypeLast = 649,
    }
    
    /// <summary>
    /// 592 and 608 are now assigned elements in place of reserved slots, so the same code means
    /// different things in 2.62.0 and in this version.
    /// </summary>
    [EnumVersion("CStateProt", "valTypes", "2.67.0", "mpm/include/statesys.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
    public enum CStateProt_valTypes_v2_67_0 : int {
        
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
        
        valOF = 544,
        
        valAROF = 560,
        
        /// <summary>
        /// valARLS keeps 576 as in 2.62.0, and every later enum in this file uses the same name for
        /// that code.
        /// </summary>
        valARLS = 576,
        
        /// <summary>
        /// 592 was valRsrvd1 in 2.62.0 and valCLPP in 2.57.4, so this one code has three different
        /// names across the first three enums.
        /// </summary>
        valSI = 592,
        
        /// <summary>
        /// 608 now names valCLC, the third name for this code after valCLPM and valRsrvd2.
        /// </summary>
        valCLC = 608,
        
        /// <summary>
        /// 624 is now the only reserved block in this enum. It lies between valCLC at 608 and the
        /// value codes at 640.
        /// </summary>
        valRsrvd3 = 624,
        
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
        /// The bound stays at 649 because the new names reuse existing slots and add no code above
        /// 648.
        /// </summary>
        valTypeLast = 649,
    }
    
    /// <summary>
    /// This version adds valFltZSA at 649 and moves valTypeLast to 650. A bound taken from an older
    /// version would drop the new code.
    /// </summary>
    [EnumVersion("CStateProt", "valTypes", "2.68.0", "mpm/include/statesys.h", "c5c1b8298d3c4010a750d9510da346417e72f949")]
    public enum CStateProt_valTypes_v2_68_0 : int {
        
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
        
        valOF = 544,
        
        valAROF = 560,
        
        valARLS = 576,
        
        valSI = 592,
        
        valCLC = 608,
        
        /// <summary>
        /// 624 is still reserved here. The 2.75.0 enum fills it with valNVS.
        /// </summary>
        valRsrvd3 = 624,
        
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
        /// The value codes end at 649, below the next 16-aligned block at 656 (41 × 16), so this
        /// range still fits inside the block it started in.
        /// </summary>
        valFltZSA = 649,
        
        /// <summary>
        /// 650 is 649 + 1 for the single added value code. Every other member keeps the number it
        /// had in 2.67.0.
        /// </summary>
        valTypeLast = 650,
    }
    
    /// <summary>
    /// The codes jump from 649 to 800, leaving 650 to 799 unassigned. valTypeLast is still one past
    /// the highest code (942 + 1 = 943), so it is not a count of members.
    /// </summary>
    [EnumVersion("CStateProt", "valTypes", "2.75.0", "mpm/include/statesys.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum CStateProt_valTypes_v2_75_0 : int {
        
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
        
        valOF = 544,
        
        valAROF = 560,
        
        valARLS = 576,
        
        valSI = 592,
        
        valCLC = 608,
        
        /// <summary>
        /// valNVS takes the last reserved slot, so this enum has no reserved members left. The only
        /// unassigned space below the top is 650 to 799.
        /// </summary>
        valNVS = 624,
        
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
        /// valFltZSA keeps 649, the last value code before the gap. The first code after the gap is
        /// 800.
        /// </summary>
        valFltZSA = 649,
        
        /// <summary>
        /// From here the block layout resumes: 800 is block 50 (800 / 16 = 50), and each following
        /// element is again 16 higher.
        /// </summary>
        valNAP = 800,
        
        /// <summary>
        /// 816, 832 and 848 continue in steps of 16 and are blocks 51, 52 and 53.
        /// </summary>
        valARNAP = 816,
        
        valSEC = 832,
        
        /// <summary>
        /// Unlike the first block, this element uses offsets up to + 9 (848 + 9 = 857), which still
        /// stays inside its 16-code block that ends at 863.
        /// </summary>
        valOCIDa = 848,
        
        /// <summary>
        /// Offsets 1 to 4 here (blocked, passive, resetting, timing up) line up with the first
        /// block's template, so a shared sub-state table reads 849 to 852 the same way as 1 to 4.
        /// </summary>
        valOCIDa_blocked = 849,
        
        valOCIDa_passive = 850,
        
        valOCIDa_resetting = 851,
        
        valOCIDa_timingUp = 852,
        
        /// <summary>
        /// Offset 5 is detected here, where the first block's template has trip request. The
        /// meaning of code % 16 = 5 therefore depends on which element owns the block.
        /// </summary>
        valOCIDa_detected = 853,
        
        valOCIDa_interrupted = 854,
        
        /// <summary>
        /// The three flag members at offsets 7 to 9 follow the interrupted state at offset 6.
        /// Offsets 10 to 15 of this block (858 to 863) have no names.
        /// </summary>
        valOCIDa_ocflag = 855,
        
        valOCIDa_efflag = 856,
        
        valOCIDa_sefflag = 857,
        
        /// <summary>
        /// valOCIDb and valOCIDc at 864 and 880 have no sub-state members. Their sub-state codes,
        /// such as 869 (864 + 5), are unnamed even if they use the valOCIDa offsets.
        /// </summary>
        valOCIDb = 864,
        
        valOCIDc = 880,
        
        /// <summary>
        /// 896 and 912 are blocks 56 and 57 and continue the 16-code step after valOCIDc at 880.
        /// </summary>
        valEFID = 896,
        
        valSEFID = 912,
        
        /// <summary>
        /// The sub-states here start at base + 1 with open, so offset 0 is the element code itself
        /// and the offsets do not match the first block's template.
        /// </summary>
        valARSEC = 928,
        
        valARSEC_Open = 929,
        
        valARSEC_Closed = 930,
        
        /// <summary>
        /// Passive is at + 3 in this block but at + 2 in the first block, so one offset table
        /// cannot decode every element.
        /// </summary>
        valARSEC_Passive = 931,
        
        valARSEC_Interr1 = 932,
        
        valARSEC_Interr2 = 933,
        
        valARSEC_Interr3 = 934,
        
        valARSEC_Interr4 = 935,
        
        /// <summary>
        /// This block has two trip-request codes, 936 at + 8 and 942 at + 14, and repeated open and
        /// closed states at 937 and 939. Only the numeric suffixes tell these apart.
        /// </summary>
        valARSEC_TripReq1 = 936,
        
        valARSEC_Open1 = 937,
        
        valARSEC_CloseReq = 938,
        
        valARSEC_Closed1 = 939,
        
        valARSEC_BlockedClosed = 940,
        
        valARSEC_Interr5 = 941,
        
        /// <summary>
        /// 942 is offset 14 of the 928 block and the highest named code in this enum, so only 943
        /// is left in the block.
        /// </summary>
        valARSEC_TripReq2 = 942,
        
        /// <summary>
        /// 943 is also offset 15 of the 928 block (928 + 15), so a loop over every sub-state slot
        /// of valARSEC would reach valTypeLast itself.
        /// </summary>
        valTypeLast = 943,
    }
    
    /// <summary>
    /// This version adds 944 and 960 and moves valTypeLast to 961. The later 2.76.69 entry lacks
    /// them, so the version string must be matched exactly rather than treated as ordered.
    /// </summary>
    [EnumVersion("CStateProt", "valTypes", "2.76.40", "mpm/include/statesys.h", "TELCOMMS (2.76.40)-(01.03.2021)")]
    public enum CStateProt_valTypes_v2_76_40 : int {
        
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
        
        valOF = 544,
        
        valAROF = 560,
        
        valARLS = 576,
        
        valSI = 592,
        
        valCLC = 608,
        
        valNVS = 624,
        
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
        
        valNAP = 800,
        
        valARNAP = 816,
        
        valSEC = 832,
        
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
        
        /// <summary>
        /// 944 is 59 × 16, the first block after valARSEC's block of 928 to 943, so valNSOC does
        /// not overlap any valARSEC sub-state.
        /// </summary>
        valNSOC = 944,
        
        /// <summary>
        /// 960 is block 60, the next multiple of 16. Neither of the two new elements has sub-state
        /// members.
        /// </summary>
        valROCOF = 960,
        
        /// <summary>
        /// 961 is 960 + 1, one past valROCOF, so codes 945 to 959 fall inside the bound but have no
        /// names.
        /// </summary>
        valTypeLast = 961,
    }
    
    /// <summary>
    /// Same codes as 2.75.0. Valid codes here run up to 942, and 944 or 960 from 2.76.40 are
    /// undefined in this version.
    /// </summary>
    [EnumVersion("CStateProt", "valTypes", "2.76.69", "mpm/include/statesys.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
    public enum CStateProt_valTypes_v2_76_69 : int {
        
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
        
        valOF = 544,
        
        valAROF = 560,
        
        valARLS = 576,
        
        valSI = 592,
        
        valCLC = 608,
        
        valNVS = 624,
        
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
        /// valNAP has no sub-state members here, as in 2.75.0. Those names first appear in the
        /// 2.77.42 enum.
        /// </summary>
        valNAP = 800,
        
        valARNAP = 816,
        
        valSEC = 832,
        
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
        
        /// <summary>
        /// 942 is again the top named code, so reading 944 or 960 with this enum and converting to
        /// text yields only the number.
        /// </summary>
        valARSEC_TripReq2 = 942,
        
        valTypeLast = 943,
    }
    
    /// <summary>
    /// This version adds valHLNSOC at 976, so valTypeLast becomes 977 (976 + 1).
    /// </summary>
    [EnumVersion("CStateProt", "valTypes", "2.77.3", "mpm/include/statesys.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
    public enum CStateProt_valTypes_v2_77_3 : int {
        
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
        
        valOF = 544,
        
        valAROF = 560,
        
        valARLS = 576,
        
        valSI = 592,
        
        valCLC = 608,
        
        valNVS = 624,
        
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
        
        valNAP = 800,
        
        valARNAP = 816,
        
        valSEC = 832,
        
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
        
        /// <summary>
        /// valNSOC and valROCOF return at 944 and 960, the same codes they have in 2.76.40.
        /// </summary>
        valNSOC = 944,
        
        valROCOF = 960,
        
        /// <summary>
        /// 976 is block 61 (976 / 16), directly after valROCOF's block at 960.
        /// </summary>
        valHLNSOC = 976,
        
        valTypeLast = 977,
    }
    
    /// <summary>
    /// The valNAP sub-state members are new in this version. Existing codes are unchanged.
    /// </summary>
    [EnumVersion("CStateProt", "valTypes", "2.77.42", "mpm/include/statesys.h", "TELCOMMS (2.77.42)-(24.09.2021)")]
    public enum CStateProt_valTypes_v2_77_42 : int {
        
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
        
        valOF = 544,
        
        valAROF = 560,
        
        valARLS = 576,
        
        valSI = 592,
        
        valCLC = 608,
        
        valNVS = 624,
        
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
        
        valNAP = 800,
        
        /// <summary>
        /// valNAP_blocked shares 800 with valNAP, and code 802 has no name, so the NAP offsets
        /// differ from the first block's template. Looking up 800 by value can return either name.
        /// </summary>
        valNAP_blocked = 800,
        
        /// <summary>
        /// Passive sits at + 1 because blocked shares the base code. So code % 16 = 1 means blocked
        /// for valOC1a but passive for valNAP.
        /// </summary>
        valNAP_passive = 801,
        
        /// <summary>
        /// Timing up is at + 3 and resetting at + 4, the reverse of the first block's order, so 803
        /// and 3 carry different sub-states.
        /// </summary>
        valNAP_timingUp = 803,
        
        valNAP_resetting = 804,
        
        /// <summary>
        /// Trip request at + 5 is the only NAP offset above the base that agrees with the first
        /// block's template.
        /// </summary>
        valNAP_TripReq = 805,
        
        /// <summary>
        /// valARNAP at 816 still has no sub-state members, so only its base code has a name.
        /// </summary>
        valARNAP = 816,
        
        valSEC = 832,
        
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
        
        valTypeLast = 977,
    }
    
    /// <summary>
    /// This version adds the sag and swell blocks at 992 to 1040.
    /// </summary>
    [EnumVersion("CStateProt", "valTypes", "2.77.44", "mpm/include/statesys.h", "TELCOMMS (2.77.44)-(07.12.2021)")]
    public enum CStateProt_valTypes_v2_77_44 : int {
        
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
        
        valOF = 544,
        
        valAROF = 560,
        
        valARLS = 576,
        
        valSI = 592,
        
        valCLC = 608,
        
        valNVS = 624,
        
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
        
        valNAP = 800,
        
        valNAP_blocked = 800,
        
        valNAP_passive = 801,
        
        valNAP_timingUp = 803,
        
        valNAP_resetting = 804,
        
        valNAP_TripReq = 805,
        
        valARNAP = 816,
        
        valSEC = 832,
        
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
        
        /// <summary>
        /// 992 is block 62 (992 / 16), directly after valHLNSOC's block at 976.
        /// </summary>
        valSagABC = 992,
        
        /// <summary>
        /// Offsets 1 to 4 (blocked, passive, reset, timing up) follow the first block's order, but
        /// the names differ in case and use Reset instead of resetting. A case-sensitive name match
        /// against the valOC1a members will fail.
        /// </summary>
        valSagABC_Blocked = 993,
        
        valSagABC_Passive = 994,
        
        valSagABC_Reset = 995,
        
        valSagABC_TimingUp = 996,
        
        /// <summary>
        /// Offset 5 means over limit here and offset 6 at 998 means detected. That gives code % 16
        /// = 5 a third meaning, after trip request and the valOCIDa detected state.
        /// </summary>
        valSagABC_OverLimit = 997,
        
        valSagABC_Detected = 998,
        
        /// <summary>
        /// valSagRST, valSwellABC and valSwellRST at 1008, 1024 and 1040 are blocks 63, 64 and 65,
        /// and none of them has sub-state members in this enum.
        /// </summary>
        valSagRST = 1008,
        
        valSwellABC = 1024,
        
        valSwellRST = 1040,
        
        /// <summary>
        /// Here valTypeLast is the next block base (1040 + 16 = 1056), not highest code + 1 as in
        /// earlier versions. Loops bounded by it will visit 1041 to 1055 with no name.
        /// </summary>
        valTypeLast = 1056,
    }
    
    /// <summary>
    /// The attribute records 2.83.1 while the type name carries v2_84_1. Lookups by attribute and
    /// lookups by type name use different version strings.
    /// </summary>
    [EnumVersion("CStateProt", "valTypes", "2.83.1", "mpm/include/statesys.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
    public enum CStateProt_valTypes_v2_84_1 : int {
        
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
        
        valOF = 544,
        
        valAROF = 560,
        
        valARLS = 576,
        
        valSI = 592,
        
        valCLC = 608,
        
        valNVS = 624,
        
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
        
        valNAP = 800,
        
        valNAP_blocked = 800,
        
        valNAP_passive = 801,
        
        valNAP_timingUp = 803,
        
        valNAP_resetting = 804,
        
        valNAP_TripReq = 805,
        
        valARNAP = 816,
        
        valSEC = 832,
        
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
        
        /// <summary>
        /// The sag and swell members keep the codes they had in 2.77.44, including the six
        /// valSagABC sub-states from 993 to 998.
        /// </summary>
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
        
        /// <summary>
        /// 1056 is the value that 2.77.44 used as valTypeLast. A bound taken from that enum would
        /// exclude valVVS here, because the check 1056 &lt; 1056 is false.
        /// </summary>
        valVVS = 1056,
        
        /// <summary>
        /// valTypeLast again sits one block after the last element (1056 + 16 = 1072).
        /// </summary>
        valTypeLast = 1072,
    }
}
