/*
 * Declares eight enums that give the modbusDscrInpTypes names their integer codes, one enum for
 * each version string in its EnumVersion attribute. The lists share a common start: codes 0 to 43
 * are the same in every enum. The 2.66.0 list extends the UD run to 71, and later lists add
 * members from 82 upward with their values written out. Each list ends with modbusDscrInpTypeLast,
 * one past its highest member, so the same number can name different things; for example, 44 is
 * TypeLast in 2.45.0 but UD13 from 2.66.0 on. No enum refers to another, and nothing here chooses
 * between them, so a raw code only has a meaning once the matching version's enum is chosen.
 */
using System.Linq;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Tags the list below with the version string 2.45.0. Every enum here repeats the same list
    /// name and header path in this attribute, so the version string and the last argument are the
    /// only arguments that differ between the copies.
    /// </summary>
    [EnumVersion("", "modbusDscrInpTypes", "2.45.0", "mpm/include/commspnts.h", "RC02E_Release_2_45")]
    public enum modbusDscrInpTypes_v2_45_0 {
        /// <summary>
        /// Set to 0. Nothing else in this list has a written value, so inserting or removing any
        /// member shifts the code of every later member and of TypeLast, which changes how stored
        /// or received numbers map to names.
        /// </summary>
        modbusDscrInpClosed = 0,            // SoE is recorded when the state goes from  1 -> 0.
        modbusDscrInpDummyOn,               // SoE is recorded when the state goes from  0 -> 1.
        modbusDscrInpRemoteOn,              //SBD
        modbusDscrInpLockout,
        modbusDscrInpARInitiated,
        /// <summary>
        /// ProtActive counts to 5 and ProtOn to 10; they are separate codes five apart.
        /// </summary>
        modbusDscrInpProtActive,
        modbusDscrInpRCDoorOpen,
        modbusDscrInpRCMFault,
        /// <summary>
        /// The four group members take 16 to 19, counting on from ABROn at 15.
        /// </summary>
        modbusDscrInpMalf,
        modbusDscrInpWarn,
        modbusDscrInpProtOn,
        modbusDscrInpAROn,
        /// <summary>
        /// IOIInput1 is 20, so IOIInputN is 19 + N; IOIInput12 lands on 31.
        /// </summary>
        modbusDscrInpEFOn,
        modbusDscrInpSEFOn,
        modbusDscrInpLLOn,
        modbusDscrInpABROn,
        modbusDscrInpGrp1On,
        modbusDscrInpGrp2On,
        modbusDscrInpGrp3On,
        modbusDscrInpGrp4On,
        modbusDscrInpIOIInput1,   // IOI Digital Input1
        modbusDscrInpIOIInput2,
        modbusDscrInpIOIInput3,
        modbusDscrInpIOIInput4,
        modbusDscrInpIOIInput5,
        modbusDscrInpIOIInput6,
        modbusDscrInpIOIInput7,
        modbusDscrInpIOIInput8,
        modbusDscrInpIOIInput9,
        modbusDscrInpIOIInput10,
        modbusDscrInpIOIInput11,
        modbusDscrInpIOIInput12,
        /// <summary>
        /// UD1 is 32, so UDN is 31 + N; in this list the run stops at UD12 = 43.
        /// </summary>
        modbusDscrInpUD1,        
        modbusDscrInpUD2,
        modbusDscrInpUD3,
        modbusDscrInpUD4,
        modbusDscrInpUD5,
        modbusDscrInpUD6,
        modbusDscrInpUD7,
        modbusDscrInpUD8,
        modbusDscrInpUD9,
        modbusDscrInpUD10,
        modbusDscrInpUD11,
        modbusDscrInpUD12,
        /// <summary>
        /// Equals 44, the number of members above it, because this list has no gaps in its values.
        /// </summary>
        modbusDscrInpTypeLast
    }
    /// <summary>
    /// Version 2.66.0 copy; codes 0 to 43 match the 2.45.0 list exactly.
    /// </summary>
    [EnumVersion("", "modbusDscrInpTypes", "2.66.0", "mpm/include/commspnts.h", "9fc4d94a7a2677fdcd8514e624c6562c9db8b6d6")]
    public enum modbusDscrInpTypes_v2_66_0 {
        modbusDscrInpClosed = 0,            // SoE is recorded when the state goes from  1 -> 0.
        modbusDscrInpDummyOn,               // SoE is recorded when the state goes from  0 -> 1.
        modbusDscrInpRemoteOn,              //SBD
        modbusDscrInpLockout,
        modbusDscrInpARInitiated,
        modbusDscrInpProtActive,
        modbusDscrInpRCDoorOpen,
        modbusDscrInpRCMFault,
        modbusDscrInpMalf,
        modbusDscrInpWarn,
        modbusDscrInpProtOn,
        modbusDscrInpAROn,
        modbusDscrInpEFOn,
        modbusDscrInpSEFOn,
        modbusDscrInpLLOn,
        modbusDscrInpABROn,
        modbusDscrInpGrp1On,
        modbusDscrInpGrp2On,
        modbusDscrInpGrp3On,
        modbusDscrInpGrp4On,
        modbusDscrInpIOIInput1,   // IOI Digital Input1
        modbusDscrInpIOIInput2,
        modbusDscrInpIOIInput3,
        modbusDscrInpIOIInput4,
        modbusDscrInpIOIInput5,
        modbusDscrInpIOIInput6,
        modbusDscrInpIOIInput7,
        modbusDscrInpIOIInput8,
        modbusDscrInpIOIInput9,
        modbusDscrInpIOIInput10,
        modbusDscrInpIOIInput11,
        modbusDscrInpIOIInput12,
        modbusDscrInpUD1,        
        modbusDscrInpUD2,
        modbusDscrInpUD3,
        modbusDscrInpUD4,
        modbusDscrInpUD5,
        modbusDscrInpUD6,
        modbusDscrInpUD7,
        modbusDscrInpUD8,
        modbusDscrInpUD9,
        modbusDscrInpUD10,
        modbusDscrInpUD11,
        modbusDscrInpUD12,
        /// <summary>
        /// UD13 takes 44, the code that is TypeLast in the 2.45.0 list. A raw 44 read with the
        /// 2.45.0 enum gives the end marker, but read with this one it gives a real input.
        /// </summary>
        modbusDscrInpUD13,
        modbusDscrInpUD14,
        modbusDscrInpUD15,
        modbusDscrInpUD16,
        modbusDscrInpUD17,        
        modbusDscrInpUD18,
        modbusDscrInpUD19,
        modbusDscrInpUD20,
        modbusDscrInpUD21,
        modbusDscrInpUD22,
        modbusDscrInpUD23,
        modbusDscrInpUD24,
        modbusDscrInpUD25,
        modbusDscrInpUD26,
        modbusDscrInpUD27,
        modbusDscrInpUD28,
        modbusDscrInpUD29,        
        modbusDscrInpUD30,
        modbusDscrInpUD31,
        modbusDscrInpUD32,
        modbusDscrInpUD33,
        modbusDscrInpUD34,
        modbusDscrInpUD35,
        modbusDscrInpUD36,
        modbusDscrInpUD37,
        modbusDscrInpUD38,
        modbusDscrInpUD39,
        /// <summary>
        /// Last UD member: 31 + 40 = 71.
        /// </summary>
        modbusDscrInpUD40,
        /// <summary>
        /// 72, one past UD40 and again equal to the number of members above it.
        /// </summary>
        modbusDscrInpTypeLast
    }
    /// <summary>
    /// Version 2.67.0 copy; codes 0 to 71 are the same as in 2.66.0.
    /// </summary>
    [EnumVersion("", "modbusDscrInpTypes", "2.67.0", "mpm/include/commspnts.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
    public enum modbusDscrInpTypes_v2_67_0 {
        modbusDscrInpClosed = 0,            // SoE is recorded when the state goes from  1 -> 0.
        modbusDscrInpDummyOn,               // SoE is recorded when the state goes from  0 -> 1.
        modbusDscrInpRemoteOn,              //SBD
        modbusDscrInpLockout,
        modbusDscrInpARInitiated,
        modbusDscrInpProtActive,
        modbusDscrInpRCDoorOpen,
        modbusDscrInpRCMFault,
        modbusDscrInpMalf,
        modbusDscrInpWarn,
        modbusDscrInpProtOn,
        modbusDscrInpAROn,
        modbusDscrInpEFOn,
        modbusDscrInpSEFOn,
        modbusDscrInpLLOn,
        modbusDscrInpABROn,
        modbusDscrInpGrp1On,
        modbusDscrInpGrp2On,
        modbusDscrInpGrp3On,
        modbusDscrInpGrp4On,
        modbusDscrInpIOIInput1,   // IOI Digital Input1
        modbusDscrInpIOIInput2,
        modbusDscrInpIOIInput3,
        modbusDscrInpIOIInput4,
        modbusDscrInpIOIInput5,
        modbusDscrInpIOIInput6,
        modbusDscrInpIOIInput7,
        modbusDscrInpIOIInput8,
        modbusDscrInpIOIInput9,
        modbusDscrInpIOIInput10,
        modbusDscrInpIOIInput11,
        modbusDscrInpIOIInput12,
        modbusDscrInpUD1,        
        modbusDscrInpUD2,
        modbusDscrInpUD3,
        modbusDscrInpUD4,
        modbusDscrInpUD5,
        modbusDscrInpUD6,
        modbusDscrInpUD7,
        modbusDscrInpUD8,
        modbusDscrInpUD9,
        modbusDscrInpUD10,
        modbusDscrInpUD11,
        modbusDscrInpUD12,
        modbusDscrInpUD13,
        modbusDscrInpUD14,
        modbusDscrInpUD15,
        modbusDscrInpUD16,
        modbusDscrInpUD17,        
        modbusDscrInpUD18,
        modbusDscrInpUD19,
        modbusDscrInpUD20,
        modbusDscrInpUD21,
        modbusDscrInpUD22,
        modbusDscrInpUD23,
        modbusDscrInpUD24,
        modbusDscrInpUD25,
        modbusDscrInpUD26,
        modbusDscrInpUD27,
        modbusDscrInpUD28,
        modbusDscrInpUD29,        
        modbusDscrInpUD30,
        modbusDscrInpUD31,
        modbusDscrInpUD32,
        modbusDscrInpUD33,
        modbusDscrInpUD34,
        modbusDscrInpUD35,
        modbusDscrInpUD36,
        modbusDscrInpUD37,
        modbusDscrInpUD38,
        modbusDscrInpUD39,
        /// <summary>
        /// Still 71, the last member numbered by position in this list and in every later one.
        /// </summary>
        modbusDscrInpUD40,

        /// <summary>
        /// Set to 82 instead of following UD40 at 71, so codes 72 to 81 have no name.
        /// Enum.IsDefined returns false for them, and ToString gives the bare number. Because the
        /// value is written out, members added above it leave it at 82.
        /// </summary>
        modbusDscrInpCCVOn = 82,            // added for v2.67.0
        /// <summary>
        /// 83, one past CCVOn. With ten unnamed codes this no longer equals the 73 named members,
        /// so a loop from 0 up to TypeLast meets ten values with no name.
        /// </summary>
        modbusDscrInpTypeLast
    }
    /// <summary>
    /// Version 2.75.0 copy; everything up to CCVOn = 82 matches the 2.67.0 list, including the
    /// unnamed 72 to 81.
    /// </summary>
    [EnumVersion("", "modbusDscrInpTypes", "2.75.0", "mpm/include/commspnts.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum modbusDscrInpTypes_v2_75_0 {
        modbusDscrInpClosed = 0,            // SoE is recorded when the state goes from  1 -> 0.
        modbusDscrInpDummyOn,               // SoE is recorded when the state goes from  0 -> 1.
        modbusDscrInpRemoteOn,              //SBD
        modbusDscrInpLockout,
        modbusDscrInpARInitiated,
        modbusDscrInpProtActive,
        modbusDscrInpRCDoorOpen,
        modbusDscrInpRCMFault,
        modbusDscrInpMalf,
        modbusDscrInpWarn,
        modbusDscrInpProtOn,
        modbusDscrInpAROn,
        modbusDscrInpEFOn,
        modbusDscrInpSEFOn,
        modbusDscrInpLLOn,
        modbusDscrInpABROn,
        modbusDscrInpGrp1On,
        modbusDscrInpGrp2On,
        modbusDscrInpGrp3On,
        modbusDscrInpGrp4On,
        modbusDscrInpIOIInput1,   // IOI Digital Input1
        modbusDscrInpIOIInput2,
        modbusDscrInpIOIInput3,
        modbusDscrInpIOIInput4,
        modbusDscrInpIOIInput5,
        modbusDscrInpIOIInput6,
        modbusDscrInpIOIInput7,
        modbusDscrInpIOIInput8,
        modbusDscrInpIOIInput9,
        modbusDscrInpIOIInput10,
        modbusDscrInpIOIInput11,
        modbusDscrInpIOIInput12,
        modbusDscrInpUD1,        
        modbusDscrInpUD2,
        modbusDscrInpUD3,
        modbusDscrInpUD4,
        modbusDscrInpUD5,
        modbusDscrInpUD6,
        modbusDscrInpUD7,
        modbusDscrInpUD8,
        modbusDscrInpUD9,
        modbusDscrInpUD10,
        modbusDscrInpUD11,
        modbusDscrInpUD12,
        modbusDscrInpUD13,
        modbusDscrInpUD14,
        modbusDscrInpUD15,
        modbusDscrInpUD16,
        modbusDscrInpUD17,        
        modbusDscrInpUD18,
        modbusDscrInpUD19,
        modbusDscrInpUD20,
        modbusDscrInpUD21,
        modbusDscrInpUD22,
        modbusDscrInpUD23,
        modbusDscrInpUD24,
        modbusDscrInpUD25,
        modbusDscrInpUD26,
        modbusDscrInpUD27,
        modbusDscrInpUD28,
        modbusDscrInpUD29,        
        modbusDscrInpUD30,
        modbusDscrInpUD31,
        modbusDscrInpUD32,
        modbusDscrInpUD33,
        modbusDscrInpUD34,
        modbusDscrInpUD35,
        modbusDscrInpUD36,
        modbusDscrInpUD37,
        modbusDscrInpUD38,
        modbusDscrInpUD39,
        modbusDscrInpUD40,

        modbusDscrInpCCVOn = 82,            // added for v2.67.0
        modbusDscrReserved = 83,            // added for v2.75.0
        /// <summary>
        /// 84 to 86 would follow 83 anyway. Writing the values out keeps them fixed even if members
        /// are inserted above.
        /// </summary>
        modbusDscrInpOCFlagOn = 84,         // added for v2.75.0
        modbusDscrInpECFlagOn = 85,         // added for v2.75.0
        modbusDscrInpSEFFlagOn = 86,        // added for v2.75.0
        /// <summary>
        /// 87, one past SEFFlagOn.
        /// </summary>
        modbusDscrInpTypeLast
    }
    /// <summary>
    /// Version 2.76.40 copy; it keeps every member of the 2.75.0 list at the same code.
    /// </summary>
    [EnumVersion("", "modbusDscrInpTypes", "2.76.40", "mpm/include/commspnts.h", "TELCOMMS (2.76.40)-(01.03.2021)")]
    public enum modbusDscrInpTypes_v2_76_40 {
        modbusDscrInpClosed = 0,            // SoE is recorded when the state goes from  1 -> 0.
        modbusDscrInpDummyOn,               // SoE is recorded when the state goes from  0 -> 1.
        modbusDscrInpRemoteOn,              //SBD
        modbusDscrInpLockout,
        modbusDscrInpARInitiated,
        modbusDscrInpProtActive,
        modbusDscrInpRCDoorOpen,
        modbusDscrInpRCMFault,
        modbusDscrInpMalf,
        modbusDscrInpWarn,
        modbusDscrInpProtOn,
        modbusDscrInpAROn,
        modbusDscrInpEFOn,
        modbusDscrInpSEFOn,
        modbusDscrInpLLOn,
        modbusDscrInpABROn,
        modbusDscrInpGrp1On,
        modbusDscrInpGrp2On,
        modbusDscrInpGrp3On,
        modbusDscrInpGrp4On,
        modbusDscrInpIOIInput1,   // IOI Digital Input1
        modbusDscrInpIOIInput2,
        modbusDscrInpIOIInput3,
        modbusDscrInpIOIInput4,
        modbusDscrInpIOIInput5,
        modbusDscrInpIOIInput6,
        modbusDscrInpIOIInput7,
        modbusDscrInpIOIInput8,
        modbusDscrInpIOIInput9,
        modbusDscrInpIOIInput10,
        modbusDscrInpIOIInput11,
        modbusDscrInpIOIInput12,
        modbusDscrInpUD1,        
        modbusDscrInpUD2,
        modbusDscrInpUD3,
        modbusDscrInpUD4,
        modbusDscrInpUD5,
        modbusDscrInpUD6,
        modbusDscrInpUD7,
        modbusDscrInpUD8,
        modbusDscrInpUD9,
        modbusDscrInpUD10,
        modbusDscrInpUD11,
        modbusDscrInpUD12,
        modbusDscrInpUD13,
        modbusDscrInpUD14,
        modbusDscrInpUD15,
        modbusDscrInpUD16,
        modbusDscrInpUD17,        
        modbusDscrInpUD18,
        modbusDscrInpUD19,
        modbusDscrInpUD20,
        modbusDscrInpUD21,
        modbusDscrInpUD22,
        modbusDscrInpUD23,
        modbusDscrInpUD24,
        modbusDscrInpUD25,
        modbusDscrInpUD26,
        modbusDscrInpUD27,
        modbusDscrInpUD28,
        modbusDscrInpUD29,        
        modbusDscrInpUD30,
        modbusDscrInpUD31,
        modbusDscrInpUD32,
        modbusDscrInpUD33,
        modbusDscrInpUD34,
        modbusDscrInpUD35,
        modbusDscrInpUD36,
        modbusDscrInpUD37,
        modbusDscrInpUD38,
        modbusDscrInpUD39,
        modbusDscrInpUD40,

        modbusDscrInpCCVOn = 82,            // added for v2.67.0
        modbusDscrReserved = 83,            // added for v2.75.0
        modbusDscrInpOCFlagOn = 84,         // added for v2.75.0
        modbusDscrInpECFlagOn = 85,         // added for v2.75.0
        modbusDscrInpSEFFlagOn = 86,        // added for v2.75.0
        /// <summary>
        /// 87 follows SEFFlagOn at 86 with no gap.
        /// </summary>
        modbusDscrInpUVOn = 87,         // added for v2.76.5 - UV-1
		modbusDscrInpOVOn = 88,         // added for v2.76.5 - OV-1
		modbusDscrInpVoltProtOn = 89,       // added for v2.76.5     VOLTAGE-1

		/// <summary>
		/// 90 to 92 continue the block; the blank line above does not break the numbering.
		/// </summary>
		modbusDscrInpUFOn = 90,     // added for v2.76.6 -UF-1
		modbusDscrInpOFOn = 91,     // added for v2.76.6 -OF-1
		modbusDscrInpFreqProtOn = 92,       // added for v2.76.6 Frequency 1

		/// <summary>
		/// 93 to 95 follow FreqProtOn at 92.
		/// </summary>
		modbusDscrInpVUOn = 93,     // added for v2.76.5
		modbusDscrInpCUOn = 94,     // added for v2.76.6
		modbusDscrInpBFOn = 95,       // added for v2.76.5

        /// <summary>
        /// 96 to 98 follow BFOn at 95.
        /// </summary>
        modbusDscrInpLSOn = 96,     // added for v2.76.5 LS-1
        modbusDscrInpNVSOn = 97,     // added for v2.76.5 NVS-1
        modbusDscrInpNAPOn = 98,     // added for v2.76.5 NAP-1
        /// <summary>
        /// 99. NSOCOn also appears at 99 in the 2.77.3 list, but the 2.76.69 and 2.76.7 lists have
        /// no member with this name.
        /// </summary>
        modbusDscrInpNSOCOn = 99,     // added for v2.76.40 NSOC-1

		/// <summary>
		/// 100, one past NSOCOn.
		/// </summary>
		modbusDscrInpTypeLast
    }
    /// <summary>
    /// Version 2.76.69 copy; its names and codes match the 2.76.40 list except that it has no
    /// NSOCOn.
    /// </summary>
    [EnumVersion("", "modbusDscrInpTypes", "2.76.69", "mpm/include/commspnts.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
    public enum modbusDscrInpTypes_v2_76_69 {
        modbusDscrInpClosed = 0,            // SoE is recorded when the state goes from  1 -> 0.
        modbusDscrInpDummyOn,               // SoE is recorded when the state goes from  0 -> 1.
        modbusDscrInpRemoteOn,              //SBD
        modbusDscrInpLockout,
        modbusDscrInpARInitiated,
        modbusDscrInpProtActive,
        modbusDscrInpRCDoorOpen,
        modbusDscrInpRCMFault,
        modbusDscrInpMalf,
        modbusDscrInpWarn,
        modbusDscrInpProtOn,
        modbusDscrInpAROn,
        modbusDscrInpEFOn,
        modbusDscrInpSEFOn,
        modbusDscrInpLLOn,
        modbusDscrInpABROn,
        modbusDscrInpGrp1On,
        modbusDscrInpGrp2On,
        modbusDscrInpGrp3On,
        modbusDscrInpGrp4On,
        modbusDscrInpIOIInput1,   // IOI Digital Input1
        modbusDscrInpIOIInput2,
        modbusDscrInpIOIInput3,
        modbusDscrInpIOIInput4,
        modbusDscrInpIOIInput5,
        modbusDscrInpIOIInput6,
        modbusDscrInpIOIInput7,
        modbusDscrInpIOIInput8,
        modbusDscrInpIOIInput9,
        modbusDscrInpIOIInput10,
        modbusDscrInpIOIInput11,
        modbusDscrInpIOIInput12,
        modbusDscrInpUD1,        
        modbusDscrInpUD2,
        modbusDscrInpUD3,
        modbusDscrInpUD4,
        modbusDscrInpUD5,
        modbusDscrInpUD6,
        modbusDscrInpUD7,
        modbusDscrInpUD8,
        modbusDscrInpUD9,
        modbusDscrInpUD10,
        modbusDscrInpUD11,
        modbusDscrInpUD12,
        modbusDscrInpUD13,
        modbusDscrInpUD14,
        modbusDscrInpUD15,
        modbusDscrInpUD16,
        modbusDscrInpUD17,        
        modbusDscrInpUD18,
        modbusDscrInpUD19,
        modbusDscrInpUD20,
        modbusDscrInpUD21,
        modbusDscrInpUD22,
        modbusDscrInpUD23,
        modbusDscrInpUD24,
        modbusDscrInpUD25,
        modbusDscrInpUD26,
        modbusDscrInpUD27,
        modbusDscrInpUD28,
        modbusDscrInpUD29,        
        modbusDscrInpUD30,
        modbusDscrInpUD31,
        modbusDscrInpUD32,
        modbusDscrInpUD33,
        modbusDscrInpUD34,
        modbusDscrInpUD35,
        modbusDscrInpUD36,
        modbusDscrInpUD37,
        modbusDscrInpUD38,
        modbusDscrInpUD39,
        modbusDscrInpUD40,

        modbusDscrInpCCVOn = 82,            // added for v2.67.0
        modbusDscrReserved = 83,            // added for v2.75.0
        modbusDscrInpOCFlagOn = 84,         // added for v2.75.0
        modbusDscrInpECFlagOn = 85,         // added for v2.75.0
        modbusDscrInpSEFFlagOn = 86,        // added for v2.75.0
        modbusDscrInpUVOn = 87,         // added for v2.76.5
		modbusDscrInpOVOn = 88,         // added for v2.76.5
		modbusDscrInpVoltProtOn = 89,       // added for v2.76.5

		/// <summary>
		/// 90 to 92, the same codes as in the 2.76.40 list.
		/// </summary>
		modbusDscrInpUFOn = 90,     // added for v2.76.6
		modbusDscrInpOFOn = 91,     // added for v2.76.6
		modbusDscrInpFreqProtOn = 92,       // added for v2.76.6

		modbusDscrInpVUOn = 93,     // added for v2.76.5
		modbusDscrInpCUOn = 94,     // added for v2.76.5
		modbusDscrInpBFOn = 95,         // added for v2.76.5

        /// <summary>
        /// 96 to 98, matching the 2.76.40 list; the block stops after NAPOn.
        /// </summary>
        modbusDscrInpLSOn = 96,     // added for v2.76.5
        modbusDscrInpNVSOn = 97,     // added for v2.76.5
        modbusDscrInpNAPOn = 98,     // added for v2.76.5

        /// <summary>
        /// 99 here. A raw 99 reads as TypeLast under this version but as NSOCOn under 2.76.40 and
        /// 2.77.3.
        /// </summary>
        modbusDscrInpTypeLast
    }
    /// <summary>
    /// Version 2.76.7 copy.
    /// </summary>
    [EnumVersion("", "modbusDscrInpTypes", "2.76.7", "mpm/include/commspnts.h", "TELCOMMS (2.76.7)-(12.12.2019)")]
    public enum modbusDscrInpTypes_v2_76_7 {
        modbusDscrInpClosed = 0,            // SoE is recorded when the state goes from  1 -> 0.
        modbusDscrInpDummyOn,               // SoE is recorded when the state goes from  0 -> 1.
        modbusDscrInpRemoteOn,              //SBD
        modbusDscrInpLockout,
        modbusDscrInpARInitiated,
        modbusDscrInpProtActive,
        modbusDscrInpRCDoorOpen,
        modbusDscrInpRCMFault,
        modbusDscrInpMalf,
        modbusDscrInpWarn,
        modbusDscrInpProtOn,
        modbusDscrInpAROn,
        modbusDscrInpEFOn,
        modbusDscrInpSEFOn,
        modbusDscrInpLLOn,
        modbusDscrInpABROn,
        modbusDscrInpGrp1On,
        modbusDscrInpGrp2On,
        modbusDscrInpGrp3On,
        modbusDscrInpGrp4On,
        modbusDscrInpIOIInput1,   // IOI Digital Input1
        modbusDscrInpIOIInput2,
        modbusDscrInpIOIInput3,
        modbusDscrInpIOIInput4,
        modbusDscrInpIOIInput5,
        modbusDscrInpIOIInput6,
        modbusDscrInpIOIInput7,
        modbusDscrInpIOIInput8,
        modbusDscrInpIOIInput9,
        modbusDscrInpIOIInput10,
        modbusDscrInpIOIInput11,
        modbusDscrInpIOIInput12,
        modbusDscrInpUD1,        
        modbusDscrInpUD2,
        modbusDscrInpUD3,
        modbusDscrInpUD4,
        modbusDscrInpUD5,
        modbusDscrInpUD6,
        modbusDscrInpUD7,
        modbusDscrInpUD8,
        modbusDscrInpUD9,
        modbusDscrInpUD10,
        modbusDscrInpUD11,
        modbusDscrInpUD12,
        modbusDscrInpUD13,
        modbusDscrInpUD14,
        modbusDscrInpUD15,
        modbusDscrInpUD16,
        modbusDscrInpUD17,        
        modbusDscrInpUD18,
        modbusDscrInpUD19,
        modbusDscrInpUD20,
        modbusDscrInpUD21,
        modbusDscrInpUD22,
        modbusDscrInpUD23,
        modbusDscrInpUD24,
        modbusDscrInpUD25,
        modbusDscrInpUD26,
        modbusDscrInpUD27,
        modbusDscrInpUD28,
        modbusDscrInpUD29,        
        modbusDscrInpUD30,
        modbusDscrInpUD31,
        modbusDscrInpUD32,
        modbusDscrInpUD33,
        modbusDscrInpUD34,
        modbusDscrInpUD35,
        modbusDscrInpUD36,
        modbusDscrInpUD37,
        modbusDscrInpUD38,
        modbusDscrInpUD39,
        modbusDscrInpUD40,

        /// <summary>
        /// 82 to 86 as in every list from 2.75.0 on, with 72 to 81 still unnamed.
        /// </summary>
        modbusDscrInpCCVOn = 82,            // added for v2.67.0
        modbusDscrReserved = 83,            // added for v2.75.0
        modbusDscrInpOCFlagOn = 84,         // added for v2.75.0
        modbusDscrInpECFlagOn = 85,         // added for v2.75.0
        modbusDscrInpSEFFlagOn = 86,        // added for v2.75.0
        /// <summary>
        /// The block from 87 to 98 matches the 2.76.69 list code for code.
        /// </summary>
        modbusDscrInpUVOn = 87,         // added for v2.76.7
		modbusDscrInpOVOn = 88,         // added for v2.76.7
		modbusDscrInpVoltProtOn = 89,       // added for v2.76.7

		modbusDscrInpUFOn = 90,     // added for v2.76.7
		modbusDscrInpOFOn = 91,     // added for v2.76.7
		modbusDscrInpFreqProtOn = 92,       // added for v2.76.7

		modbusDscrInpVUOn = 93,     // added for v2.76.7
		modbusDscrInpCUOn = 94,     // added for v2.76.7
		modbusDscrInpBFOn = 95,         // added for v2.76.7

        modbusDscrInpLSOn = 96,     // added for v2.76.7
        modbusDscrInpNVSOn = 97,     // added for v2.76.7
        modbusDscrInpNAPOn = 98,     // added for v2.76.7

        /// <summary>
        /// 99, one past NAPOn, as in the 2.76.69 list.
        /// </summary>
        modbusDscrInpTypeLast
    }
    /// <summary>
    /// Version 2.77.3 copy; it reaches the highest codes of any list here.
    /// </summary>
    [EnumVersion("", "modbusDscrInpTypes", "2.77.3", "mpm/include/commspnts.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
    public enum modbusDscrInpTypes_v2_77_3
    {
        modbusDscrInpClosed = 0,            // SoE is recorded when the state goes from  1 -> 0.
        modbusDscrInpDummyOn,               // SoE is recorded when the state goes from  0 -> 1.
        modbusDscrInpRemoteOn,              //SBD
        modbusDscrInpLockout,
        modbusDscrInpARInitiated,
        modbusDscrInpProtActive,
        modbusDscrInpRCDoorOpen,
        modbusDscrInpRCMFault,
        modbusDscrInpMalf,
        modbusDscrInpWarn,
        modbusDscrInpProtOn,
        modbusDscrInpAROn,
        modbusDscrInpEFOn,
        modbusDscrInpSEFOn,
        modbusDscrInpLLOn,
        modbusDscrInpABROn,
        modbusDscrInpGrp1On,
        modbusDscrInpGrp2On,
        modbusDscrInpGrp3On,
        modbusDscrInpGrp4On,
        modbusDscrInpIOIInput1,   // IOI Digital Input1
        modbusDscrInpIOIInput2,
        modbusDscrInpIOIInput3,
        modbusDscrInpIOIInput4,
        modbusDscrInpIOIInput5,
        modbusDscrInpIOIInput6,
        modbusDscrInpIOIInput7,
        modbusDscrInpIOIInput8,
        modbusDscrInpIOIInput9,
        modbusDscrInpIOIInput10,
        modbusDscrInpIOIInput11,
        modbusDscrInpIOIInput12,
        modbusDscrInpUD1,
        modbusDscrInpUD2,
        modbusDscrInpUD3,
        modbusDscrInpUD4,
        modbusDscrInpUD5,
        modbusDscrInpUD6,
        modbusDscrInpUD7,
        modbusDscrInpUD8,
        modbusDscrInpUD9,
        modbusDscrInpUD10,
        modbusDscrInpUD11,
        modbusDscrInpUD12,
        modbusDscrInpUD13,
        modbusDscrInpUD14,
        modbusDscrInpUD15,
        modbusDscrInpUD16,
        modbusDscrInpUD17,
        modbusDscrInpUD18,
        modbusDscrInpUD19,
        modbusDscrInpUD20,
        modbusDscrInpUD21,
        modbusDscrInpUD22,
        modbusDscrInpUD23,
        modbusDscrInpUD24,
        modbusDscrInpUD25,
        modbusDscrInpUD26,
        modbusDscrInpUD27,
        modbusDscrInpUD28,
        modbusDscrInpUD29,
        modbusDscrInpUD30,
        modbusDscrInpUD31,
        modbusDscrInpUD32,
        modbusDscrInpUD33,
        modbusDscrInpUD34,
        modbusDscrInpUD35,
        modbusDscrInpUD36,
        modbusDscrInpUD37,
        modbusDscrInpUD38,
        modbusDscrInpUD39,
        modbusDscrInpUD40,

        /// <summary>
        /// 82 to 86 unchanged, and 72 to 81 still unnamed.
        /// </summary>
        modbusDscrInpCCVOn = 82,            // added for v2.67.0
        modbusDscrReserved = 83,            // added for v2.75.0
        modbusDscrInpOCFlagOn = 84,         // added for v2.75.0
        modbusDscrInpECFlagOn = 85,         // added for v2.75.0
        modbusDscrInpSEFFlagOn = 86,        // added for v2.75.0
        /// <summary>
        /// 87 to 98 match the 2.76.40 list code for code.
        /// </summary>
        modbusDscrInpUVOn = 87,         // added for v2.77.3
        modbusDscrInpOVOn = 88,         // added for v2.77.3
        modbusDscrInpVoltProtOn = 89,   // added for v2.77.3

        modbusDscrInpUFOn = 90,         // added for v2.77.3
        modbusDscrInpOFOn = 91,         // added for v2.77.3
        modbusDscrInpFreqProtOn = 92,   // added for v2.77.3

        modbusDscrInpVUOn = 93,         // added for v2.77.3
        modbusDscrInpCUOn = 94,         // added for v2.77.3
        modbusDscrInpBFOn = 95,         // added for v2.77.3

        modbusDscrInpLSOn = 96,         // added for v2.77.3
        modbusDscrInpNVSOn = 97,        // added for v2.77.3
        modbusDscrInpNAPOn = 98,        // added for v2.77.3
        /// <summary>
        /// 99, the same code NSOCOn has in the 2.76.40 list.
        /// </summary>
        modbusDscrInpNSOCOn = 99,       // added for v2.77.3
        /// <summary>
        /// ROCOFOn takes 100, the code that is TypeLast in the 2.76.40 list.
        /// </summary>
        modbusDscrInpROCOFOn = 100,     // added for v2.77.11

        /// <summary>
        /// 101, one past ROCOFOn and the largest end-marker value in any list here.
        /// </summary>
        modbusDscrInpTypeLast
    }
}
