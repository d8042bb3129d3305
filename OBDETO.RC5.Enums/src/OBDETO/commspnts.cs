/*
 * Declares numbered Modbus point identifiers as C# enums: one coil enum per firmware version, plus
 * a latest-version copy for coils and for discrete inputs. Each versioned enum carries an
 * EnumVersion attribute giving the enum name and a version string, and each LastVer enum carries
 * EnumLastVersion naming the versioned type it mirrors. Numbers 0 to 28 mean the same coil in
 * every coil enum shown. Numbers from 29 upward are reassigned between versions, so a raw coil
 * number has to be turned into a name with the enum that matches the device's version.
 */
namespace OBDETO
{
    namespace RC5
    {
        namespace Enums
        {
            /// <summary>
            /// Modbus coil types
            /// </summary>
            [EnumVersion("", "modbusCoilsTypes", "2.45.0","mpm/include/commspnts.h", "RC02E_Release_2_45")]
            public enum modbusCoilsTypes_v2_45_0
            { 
                /// <summary>
                /// In this enum every value from 0 to 28 has exactly one member and there are no
                /// gaps, so any integer 0..28 cast to this type has a name.
                /// </summary>
                modbusCoilsClose		    =  0,
                modbusCoilsDummyOn		    =  1,      
                modbusCoilsProtOn		    =  2,
                /// <summary>
                /// Coil numbers 2 to 7 reuse names that also appear in modbusDscrInpTypes_LastVer,
                /// but at different numbers. For example, ProtOn is 2 here and 10 there, so a coil
                /// number must never be looked up in the discrete input enum.
                /// </summary>
                modbusCoilsAROn			    =  3,
                modbusCoilsEFOn			    =  4,
                modbusCoilsSEFOn		    =  5,
                modbusCoilsLLOn			    =  6,
                modbusCoilsABROn		    =  7,
                modbusCoilsGrp1On		    =  8,
                modbusCoilsGrp2On		    =  9,
                /// <summary>
                /// The four group members are consecutive, so GrpN maps to 7 + N. For example,
                /// Grp3On is 7 + 3 = 10.
                /// </summary>
                modbusCoilsGrp3On		    = 10,
                modbusCoilsGrp4On		    = 11,
                modbusCoilsCLPOn		    = 12,
                /// <summary>
                /// The four Erase members take 13 to 16 in a row and are identical in every coil
                /// enum in this file.
                /// </summary>
                modbusCoilsEraseProtCts	    = 13,
                modbusCoilsEraseEnergies    = 14,
                modbusCoilsEraseLogs	    = 15,
                modbusCoilsEraseTCIcts	    = 16,
                /// <summary>
                /// The user-defined coils follow the rule UDn = 16 + n. For example, UD1 is 17 and
                /// UD12 is 16 + 12 = 28, the last value shared by all coil enums here.
                /// </summary>
                modbusCoilsUD1			    = 17,
                modbusCoilsUD2			    = 18,
                modbusCoilsUD3			    = 19,
                modbusCoilsUD4			    = 20,
                modbusCoilsUD5			    = 21,
                modbusCoilsUD6			    = 22,
                modbusCoilsUD7			    = 23,
                modbusCoilsUD8			    = 24,
                modbusCoilsUD9			    = 25,
                modbusCoilsUD10			    = 26,
                modbusCoilsUD11			    = 27,
                modbusCoilsUD12			    = 28,
                /// <summary>
                /// TypeLast is 29, one past UD12, so it equals the number of named coils (0..28) in
                /// this enum and is not itself a coil.
                /// </summary>
                modbusCoilsTypeLast		    = 29
            }

            /// <summary>
            /// Modbus coil types
            /// </summary>
            [EnumVersion("", "modbusCoilsTypes", "2.67.0", "mpm/include/commspnts.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
            public enum modbusCoilsTypes_v2_67_0
            { 
                /// <summary>
                /// Members 0 to 28 carry the same names and numbers as modbusCoilsTypes_v2_45_0, so
                /// code that only handles those coils reads both versions the same way.
                /// </summary>
                modbusCoilsClose = 0,
                modbusCoilsDummyOn = 1,	
                modbusCoilsProtOn = 2,	
                modbusCoilsAROn	= 3,		
                modbusCoilsEFOn	= 4,		
                modbusCoilsSEFOn = 5,	
                modbusCoilsLLOn	= 6,		
                modbusCoilsABROn = 7,	
                modbusCoilsGrp1On = 8,	
                modbusCoilsGrp2On = 9,
                modbusCoilsGrp3On = 10,	
                modbusCoilsGrp4On = 11,	
                modbusCoilsCLPOn = 12,	
                modbusCoilsEraseProtCts = 13,	
                modbusCoilsEraseEnergies = 14, 
                modbusCoilsEraseLogs = 15,	
                modbusCoilsEraseTCIcts = 16,
                modbusCoilsUD1 = 17,			   
                modbusCoilsUD2 = 18,			   
                modbusCoilsUD3 = 19,			   
                modbusCoilsUD4 = 20,			   
                modbusCoilsUD5 = 21,			   
                modbusCoilsUD6 = 22,			   
                modbusCoilsUD7 = 23,			   
                modbusCoilsUD8 = 24,			   
                modbusCoilsUD9 = 25,			   
                modbusCoilsUD10 = 26,		   
                modbusCoilsUD11 = 27,		   
                modbusCoilsUD12 = 28,		   
                /// <summary>
                /// The numbering jumps from 28 to 67, leaving 29 to 66 without names in this enum.
                /// The value 29, which is TypeLast in modbusCoilsTypes_v2_45_0, becomes an unnamed
                /// value when cast to this type.
                /// </summary>
                modbusCoilsCCVOn = 67,
                /// <summary>
                /// TypeLast is CCVOn + 1 = 68 and, unlike in modbusCoilsTypes_v2_45_0, is no longer
                /// equal to the count of named coils, because of the gap.
                /// </summary>
                modbusCoilsTypeLast = 68
            };

            /// <summary>
            /// Modbus coil types
            /// </summary>
            [EnumVersion("", "modbusCoilsTypes", "2.75.0", "mpm/include/commspnts.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
            public enum modbusCoilsTypes_v2_75_0
            { 
                /// <summary>
                /// The block 0..28 and CCVOn at 67 are unchanged from modbusCoilsTypes_v2_67_0.
                /// </summary>
                modbusCoilsClose = 0,
                modbusCoilsDummyOn = 1,	
                modbusCoilsProtOn = 2,	
                modbusCoilsAROn	= 3,		
                modbusCoilsEFOn	= 4,		
                modbusCoilsSEFOn = 5,	
                modbusCoilsLLOn	= 6,		
                modbusCoilsABROn = 7,	
                modbusCoilsGrp1On = 8,	
                modbusCoilsGrp2On = 9,
                modbusCoilsGrp3On = 10,	
                modbusCoilsGrp4On = 11,	
                modbusCoilsCLPOn = 12,	
                modbusCoilsEraseProtCts = 13,	
                modbusCoilsEraseEnergies = 14, 
                modbusCoilsEraseLogs = 15,	
                modbusCoilsEraseTCIcts = 16,
                modbusCoilsUD1 = 17,			   
                modbusCoilsUD2 = 18,			   
                modbusCoilsUD3 = 19,			   
                modbusCoilsUD4 = 20,			   
                modbusCoilsUD5 = 21,			   
                modbusCoilsUD6 = 22,			   
                modbusCoilsUD7 = 23,			   
                modbusCoilsUD8 = 24,			   
                modbusCoilsUD9 = 25,			   
                modbusCoilsUD10 = 26,		   
                modbusCoilsUD11 = 27,		   
                modbusCoilsUD12 = 28,		   
                modbusCoilsCCVOn = 67,
                /// <summary>
                /// The value 68 was TypeLast in modbusCoilsTypes_v2_67_0 but names RstFltFlags
                /// here. The same number therefore maps to different members depending on which
                /// version's enum it is cast to.
                /// </summary>
                modbusCoilsRstFltFlags = 68,
                modbusCoilsRstFLVals = 69,
                /// <summary>
                /// The Reserved members sit at 84 to 86, leaving 70 to 83 unnamed in this enum.
                /// TypeLast is Reserved3 + 1 = 87.
                /// </summary>
                modbusCoilsReserved1 = 84,
                modbusCoilsReserved2 = 85,
                modbusCoilsReserved3 = 86,
                modbusCoilsTypeLast = 87
            };

            /// <summary>
            /// Modbus coil types
            /// </summary>
            [EnumVersion("", "modbusCoilsTypes", "2.76.40", "mpm/include/commspnts.h", "CYSAVIA (2.76.40)-(01.03.2021)")]
            public enum modbusCoilsTypes_v2_76_40
            { 
                /// <summary>
                /// Starts with the same 0..28, 67..69 and 84..86 assignments as
                /// modbusCoilsTypes_v2_75_0.
                /// </summary>
                modbusCoilsClose = 0,
                modbusCoilsDummyOn = 1,	
                modbusCoilsProtOn = 2,	
                modbusCoilsAROn	= 3,		
                modbusCoilsEFOn	= 4,		
                modbusCoilsSEFOn = 5,	
                modbusCoilsLLOn	= 6,		
                modbusCoilsABROn = 7,	
                modbusCoilsGrp1On = 8,	
                modbusCoilsGrp2On = 9,
                modbusCoilsGrp3On = 10,	
                modbusCoilsGrp4On = 11,	
                modbusCoilsCLPOn = 12,	
                modbusCoilsEraseProtCts = 13,	
                modbusCoilsEraseEnergies = 14, 
                modbusCoilsEraseLogs = 15,	
                modbusCoilsEraseTCIcts = 16,
                modbusCoilsUD1 = 17,			   
                modbusCoilsUD2 = 18,			   
                modbusCoilsUD3 = 19,			   
                modbusCoilsUD4 = 20,			   
                modbusCoilsUD5 = 21,			   
                modbusCoilsUD6 = 22,			   
                modbusCoilsUD7 = 23,			   
                modbusCoilsUD8 = 24,			   
                modbusCoilsUD9 = 25,			   
                modbusCoilsUD10 = 26,		   
                modbusCoilsUD11 = 27,		   
                modbusCoilsUD12 = 28,		   
                modbusCoilsCCVOn = 67,
                modbusCoilsRstFltFlags = 68,
                modbusCoilsRstFLVals = 69,
                modbusCoilsReserved1 = 84,
                modbusCoilsReserved2 = 85,
                modbusCoilsReserved3 = 86,
                /// <summary>
                /// Members 70 onward are declared after the Reserved ones, so declaration order
                /// differs from numeric order. Casts, comparisons and Enum.GetValues (which sorts
                /// by value) all go by the number, not by position in the list.
                /// </summary>
                modbusCoilsUVOn = 70,
                modbusCoilsOVOn = 71,
                modbusCoilsVoltProtOn = 72,
                modbusCoilsUFOn = 73,
                modbusCoilsOFOn = 74,
                modbusCoilsFreqProtOn = 75,
                /// <summary>
                /// From 70 to 82 the members are consecutive, so each one is 70 plus its position
                /// in this block. For example, VUOn is the seventh, giving 70 + 6 = 76.
                /// </summary>
                modbusCoilsVUOn = 76,
                modbusCoilsCUOn = 77,
                modbusCoilsBFOn = 78,
                modbusCoilsLSOn = 79,
                modbusCoilsNVSOn = 80,
                modbusCoilsNAPOn = 81,
                modbusCoilsNSOCOn = 82,
                /// <summary>
                /// TypeLast is 83, one past NSOCOn at 82.
                /// </summary>
                modbusCoilsTypeLast = 83
            };

            /// <summary>
            /// Same layout as modbusCoilsTypes_v2_76_40 except that there is no NSOCOn. The
            /// consecutive block therefore stops at NAPOn 81, and in this enum 82 is TypeLast
            /// rather than a coil.
            /// </summary>
            [EnumVersion("", "modbusCoilsTypes", "2.76.69", "mpm/include/commspnts.h", "CYSAVIA (2.76.69)-(11.06.2020)")]
            public enum modbusCoilsTypes_v2_76_69
            { 
                modbusCoilsClose = 0,
                modbusCoilsDummyOn = 1,	
                modbusCoilsProtOn = 2,	
                modbusCoilsAROn	= 3,		
                modbusCoilsEFOn	= 4,		
                modbusCoilsSEFOn = 5,	
                modbusCoilsLLOn	= 6,		
                modbusCoilsABROn = 7,	
                modbusCoilsGrp1On = 8,	
                modbusCoilsGrp2On = 9,
                modbusCoilsGrp3On = 10,	
                modbusCoilsGrp4On = 11,	
                modbusCoilsCLPOn = 12,	
                modbusCoilsEraseProtCts = 13,	
                modbusCoilsEraseEnergies = 14, 
                modbusCoilsEraseLogs = 15,	
                modbusCoilsEraseTCIcts = 16,
                modbusCoilsUD1 = 17,			   
                modbusCoilsUD2 = 18,			   
                modbusCoilsUD3 = 19,			   
                modbusCoilsUD4 = 20,			   
                modbusCoilsUD5 = 21,			   
                modbusCoilsUD6 = 22,			   
                modbusCoilsUD7 = 23,			   
                modbusCoilsUD8 = 24,			   
                modbusCoilsUD9 = 25,			   
                modbusCoilsUD10 = 26,		   
                modbusCoilsUD11 = 27,		   
                modbusCoilsUD12 = 28,		   
                /// <summary>
                /// CCVOn, RstFltFlags and RstFLVals keep 67, 68 and 69, matching every coil enum
                /// from modbusCoilsTypes_v2_75_0 onward.
                /// </summary>
                modbusCoilsCCVOn = 67,
                modbusCoilsRstFltFlags = 68,
                modbusCoilsRstFLVals = 69,
                modbusCoilsReserved1 = 84,
                modbusCoilsReserved2 = 85,
                modbusCoilsReserved3 = 86,
                modbusCoilsUVOn = 70,
                modbusCoilsOVOn = 71,
                modbusCoilsVoltProtOn = 72,
                modbusCoilsUFOn = 73,
                modbusCoilsOFOn = 74,
                modbusCoilsFreqProtOn = 75,
                modbusCoilsVUOn = 76,
                modbusCoilsCUOn = 77,
                modbusCoilsBFOn = 78,
                modbusCoilsLSOn = 79,
                modbusCoilsNVSOn = 80,
                modbusCoilsNAPOn = 81,
                /// <summary>
                /// TypeLast is NAPOn + 1 = 82.
                /// </summary>
                modbusCoilsTypeLast = 82
            };

            /// <summary>
            /// The member list and values are identical to modbusCoilsTypes_v2_76_69, entry for
            /// entry. A coil number read from either version resolves to the same name in both
            /// types.
            /// </summary>
            [EnumVersion("", "modbusCoilsTypes", "2.76.7", "mpm/include/commspnts.h", "CYSAVIA (2.76.7)-(12.12.2019)")]
            public enum modbusCoilsTypes_v2_76_7
            { 
                modbusCoilsClose = 0,
                modbusCoilsDummyOn = 1,	
                modbusCoilsProtOn = 2,	
                modbusCoilsAROn	= 3,		
                modbusCoilsEFOn	= 4,		
                modbusCoilsSEFOn = 5,	
                modbusCoilsLLOn	= 6,		
                modbusCoilsABROn = 7,	
                modbusCoilsGrp1On = 8,	
                modbusCoilsGrp2On = 9,
                modbusCoilsGrp3On = 10,	
                modbusCoilsGrp4On = 11,	
                modbusCoilsCLPOn = 12,	
                modbusCoilsEraseProtCts = 13,	
                modbusCoilsEraseEnergies = 14, 
                modbusCoilsEraseLogs = 15,	
                modbusCoilsEraseTCIcts = 16,
                modbusCoilsUD1 = 17,			   
                modbusCoilsUD2 = 18,			   
                modbusCoilsUD3 = 19,			   
                modbusCoilsUD4 = 20,			   
                modbusCoilsUD5 = 21,			   
                modbusCoilsUD6 = 22,			   
                modbusCoilsUD7 = 23,			   
                modbusCoilsUD8 = 24,			   
                modbusCoilsUD9 = 25,			   
                modbusCoilsUD10 = 26,		   
                modbusCoilsUD11 = 27,		   
                modbusCoilsUD12 = 28,		   
                /// <summary>
                /// As in the other coil enums from this point on, 67 to 69 come before the Reserved
                /// block in declaration order but below it in value.
                /// </summary>
                modbusCoilsCCVOn = 67,
                modbusCoilsRstFltFlags = 68,
                modbusCoilsRstFLVals = 69,
                modbusCoilsReserved1 = 84,
                modbusCoilsReserved2 = 85,
                modbusCoilsReserved3 = 86,
                modbusCoilsUVOn = 70,
                modbusCoilsOVOn = 71,
                modbusCoilsVoltProtOn = 72,
                modbusCoilsUFOn = 73,
                modbusCoilsOFOn = 74,
                modbusCoilsFreqProtOn = 75,
                modbusCoilsVUOn = 76,
                modbusCoilsCUOn = 77,
                modbusCoilsBFOn = 78,
                modbusCoilsLSOn = 79,
                modbusCoilsNVSOn = 80,
                modbusCoilsNAPOn = 81,
                modbusCoilsTypeLast = 82
            };

            /// <summary>
            /// Adds NSOCOn at 82 and ROCOFOn at 83 on top of the modbusCoilsTypes_v2_76_69 layout,
            /// which moves TypeLast from 82 to 84.
            /// </summary>
            [EnumVersion("", "modbusCoilsTypes", "2.77.3", "mpm/include/commspnts.h", "CYSAVIA (2.77.3)-(09.04.2021)")]
            public enum modbusCoilsTypes_v2_77_3
            { 
                modbusCoilsClose = 0,
                modbusCoilsDummyOn = 1,	
                modbusCoilsProtOn = 2,	
                modbusCoilsAROn	= 3,		
                modbusCoilsEFOn	= 4,		
                modbusCoilsSEFOn = 5,	
                modbusCoilsLLOn	= 6,		
                modbusCoilsABROn = 7,	
                modbusCoilsGrp1On = 8,	
                modbusCoilsGrp2On = 9,
                modbusCoilsGrp3On = 10,	
                modbusCoilsGrp4On = 11,	
                modbusCoilsCLPOn = 12,	
                modbusCoilsEraseProtCts = 13,	
                modbusCoilsEraseEnergies = 14, 
                modbusCoilsEraseLogs = 15,	
                modbusCoilsEraseTCIcts = 16,
                modbusCoilsUD1 = 17,			   
                modbusCoilsUD2 = 18,			   
                modbusCoilsUD3 = 19,			   
                modbusCoilsUD4 = 20,			   
                modbusCoilsUD5 = 21,			   
                modbusCoilsUD6 = 22,			   
                modbusCoilsUD7 = 23,			   
                modbusCoilsUD8 = 24,			   
                modbusCoilsUD9 = 25,			   
                modbusCoilsUD10 = 26,		   
                modbusCoilsUD11 = 27,		   
                modbusCoilsUD12 = 28,		   
                modbusCoilsCCVOn = 67,
                modbusCoilsRstFltFlags = 68,
                modbusCoilsRstFLVals = 69,
                /// <summary>
                /// The Reserved values 84 to 86 are kept here as in the earlier coil enums, while
                /// TypeLast is set to 84.
                /// </summary>
                modbusCoilsReserved1 = 84,
                modbusCoilsReserved2 = 85,
                modbusCoilsReserved3 = 86,
                modbusCoilsUVOn = 70,
                modbusCoilsOVOn = 71,
                modbusCoilsVoltProtOn = 72,
                modbusCoilsUFOn = 73,
                modbusCoilsOFOn = 74,
                modbusCoilsFreqProtOn = 75,
                modbusCoilsVUOn = 76,
                modbusCoilsCUOn = 77,
                modbusCoilsBFOn = 78,
                modbusCoilsLSOn = 79,
                modbusCoilsNVSOn = 80,
                modbusCoilsNAPOn = 81,
                modbusCoilsNSOCOn = 82,
                /// <summary>
                /// ROCOFOn takes 83, so the block 70 to 83 is now filled without gaps.
                /// </summary>
                modbusCoilsROCOFOn = 83,
                modbusCoilsTypeLast = 84
            };

            /// <summary>
            /// Same as modbusCoilsTypes_v2_77_3 plus RstSCADAFltVals at 84, which moves TypeLast to
            /// 85.
            /// </summary>
            [EnumVersion("", "modbusCoilsTypes", "2.79.7", "mpm/include/commspnts.h", "CYSAVIA (2.79.007)-(30.01.2023)")]
            public enum modbusCoilsTypes_v2_79_7
            { 
                modbusCoilsClose = 0,
                modbusCoilsDummyOn = 1,	
                modbusCoilsProtOn = 2,	
                modbusCoilsAROn	= 3,		
                modbusCoilsEFOn	= 4,		
                modbusCoilsSEFOn = 5,	
                modbusCoilsLLOn	= 6,		
                modbusCoilsABROn = 7,	
                modbusCoilsGrp1On = 8,	
                modbusCoilsGrp2On = 9,
                modbusCoilsGrp3On = 10,	
                modbusCoilsGrp4On = 11,	
                modbusCoilsCLPOn = 12,	
                modbusCoilsEraseProtCts = 13,	
                modbusCoilsEraseEnergies = 14, 
                modbusCoilsEraseLogs = 15,	
                modbusCoilsEraseTCIcts = 16,
                modbusCoilsUD1 = 17,			   
                modbusCoilsUD2 = 18,			   
                modbusCoilsUD3 = 19,			   
                modbusCoilsUD4 = 20,			   
                modbusCoilsUD5 = 21,			   
                modbusCoilsUD6 = 22,			   
                modbusCoilsUD7 = 23,			   
                modbusCoilsUD8 = 24,			   
                modbusCoilsUD9 = 25,			   
                modbusCoilsUD10 = 26,		   
                modbusCoilsUD11 = 27,		   
                modbusCoilsUD12 = 28,		   
                modbusCoilsCCVOn = 67,
                modbusCoilsRstFltFlags = 68,
                modbusCoilsRstFLVals = 69,
                /// <summary>
                /// The numbers 84 and 85 are also given to RstSCADAFltVals in this enum. C# accepts
                /// two members with one value, and turning 84 back into a name (ToString or
                /// Enum.GetName) gives one of the two with no guaranteed choice.
                /// </summary>
                modbusCoilsReserved1 = 84,
                modbusCoilsReserved2 = 85,
                modbusCoilsReserved3 = 86,
                modbusCoilsUVOn = 70,
                modbusCoilsOVOn = 71,
                modbusCoilsVoltProtOn = 72,
                modbusCoilsUFOn = 73,
                modbusCoilsOFOn = 74,
                modbusCoilsFreqProtOn = 75,
                modbusCoilsVUOn = 76,
                modbusCoilsCUOn = 77,
                modbusCoilsBFOn = 78,
                modbusCoilsLSOn = 79,
                modbusCoilsNVSOn = 80,
                modbusCoilsNAPOn = 81,
                modbusCoilsNSOCOn = 82,
                modbusCoilsROCOFOn = 83,
                /// <summary>
                /// RstSCADAFltVals is 84, one past ROCOFOn, continuing the consecutive block from
                /// 70.
                /// </summary>
                modbusCoilsRstSCADAFltVals = 84,
                modbusCoilsTypeLast = 85
            };

            /// <summary>
            /// Extends the modbusCoilsTypes_v2_79_7 layout with VVSOn at 85, which moves TypeLast
            /// to 86. This type is the one named by the EnumLastVersion attribute on
            /// modbusCoilsTypes_LastVer.
            /// </summary>
            [EnumVersion("", "modbusCoilsTypes", "2.83.1", "mpm/include/commspnts.h", "CYSAVIA (2.83.001)-(19.10.2023)")]
            public enum modbusCoilsTypes_v2_84_1
            { 
                modbusCoilsClose = 0,
                modbusCoilsDummyOn = 1,	
                modbusCoilsProtOn = 2,	
                modbusCoilsAROn	= 3,		
                modbusCoilsEFOn	= 4,		
                modbusCoilsSEFOn = 5,	
                modbusCoilsLLOn	= 6,		
                modbusCoilsABROn = 7,	
                modbusCoilsGrp1On = 8,	
                modbusCoilsGrp2On = 9,
                modbusCoilsGrp3On = 10,	
                modbusCoilsGrp4On = 11,	
                modbusCoilsCLPOn = 12,	
                modbusCoilsEraseProtCts = 13,	
                modbusCoilsEraseEnergies = 14, 
                modbusCoilsEraseLogs = 15,	
                modbusCoilsEraseTCIcts = 16,
                modbusCoilsUD1 = 17,			   
                modbusCoilsUD2 = 18,			   
                modbusCoilsUD3 = 19,			   
                modbusCoilsUD4 = 20,			   
                modbusCoilsUD5 = 21,			   
                modbusCoilsUD6 = 22,			   
                modbusCoilsUD7 = 23,			   
                modbusCoilsUD8 = 24,			   
                modbusCoilsUD9 = 25,			   
                modbusCoilsUD10 = 26,		   
                modbusCoilsUD11 = 27,		   
                modbusCoilsUD12 = 28,		   
                modbusCoilsCCVOn = 67,
                modbusCoilsRstFltFlags = 68,
                modbusCoilsRstFLVals = 69,
                modbusCoilsReserved1 = 84,
                modbusCoilsReserved2 = 85,
                modbusCoilsReserved3 = 86,
                modbusCoilsUVOn = 70,
                modbusCoilsOVOn = 71,
                modbusCoilsVoltProtOn = 72,
                modbusCoilsUFOn = 73,
                modbusCoilsOFOn = 74,
                modbusCoilsFreqProtOn = 75,
                modbusCoilsVUOn = 76,
                modbusCoilsCUOn = 77,
                modbusCoilsBFOn = 78,
                modbusCoilsLSOn = 79,
                modbusCoilsNVSOn = 80,
                modbusCoilsNAPOn = 81,
                modbusCoilsNSOCOn = 82,
                modbusCoilsROCOFOn = 83,
                modbusCoilsRstSCADAFltVals = 84,
                /// <summary>
                /// VVSOn is 85, the same number as Reserved2 in this enum, so a name lookup for 85
                /// may return either member.
                /// </summary>
                modbusCoilsVVSOn = 85,
                modbusCoilsTypeLast = 86
            };

            /// <summary>
            /// Repeats modbusCoilsTypes_v2_84_1 member for member with identical values. Casting a
            /// value between the two types therefore keeps the same name, and any change to one
            /// list has to be made to the other to keep that true.
            /// </summary>
            [EnumLastVersion(typeof(modbusCoilsTypes_v2_84_1))]
            public enum modbusCoilsTypes_LastVer
            { 
                /// <summary>
                /// Numbers 0 to 28 are the coils common to every version enum in this file.
                /// </summary>
                modbusCoilsClose = 0,
                modbusCoilsDummyOn = 1,	
                modbusCoilsProtOn = 2,	
                modbusCoilsAROn	= 3,		
                modbusCoilsEFOn	= 4,		
                modbusCoilsSEFOn = 5,	
                modbusCoilsLLOn	= 6,		
                modbusCoilsABROn = 7,	
                modbusCoilsGrp1On = 8,	
                modbusCoilsGrp2On = 9,
                modbusCoilsGrp3On = 10,	
                modbusCoilsGrp4On = 11,	
                modbusCoilsCLPOn = 12,	
                modbusCoilsEraseProtCts = 13,	
                modbusCoilsEraseEnergies = 14, 
                modbusCoilsEraseLogs = 15,	
                modbusCoilsEraseTCIcts = 16,
                modbusCoilsUD1 = 17,			   
                modbusCoilsUD2 = 18,			   
                modbusCoilsUD3 = 19,			   
                modbusCoilsUD4 = 20,			   
                modbusCoilsUD5 = 21,			   
                modbusCoilsUD6 = 22,			   
                modbusCoilsUD7 = 23,			   
                modbusCoilsUD8 = 24,			   
                modbusCoilsUD9 = 25,			   
                modbusCoilsUD10 = 26,		   
                modbusCoilsUD11 = 27,		   
                modbusCoilsUD12 = 28,		   
                /// <summary>
                /// 67 to 69 keep the same meaning as in every coil enum from
                /// modbusCoilsTypes_v2_75_0 on.
                /// </summary>
                modbusCoilsCCVOn = 67,
                modbusCoilsRstFltFlags = 68,
                modbusCoilsRstFLVals = 69,
                modbusCoilsReserved1 = 84,
                modbusCoilsReserved2 = 85,
                modbusCoilsReserved3 = 86,
                /// <summary>
                /// 70 to 85 run without gaps, from UVOn to VVSOn, matching
                /// modbusCoilsTypes_v2_84_1.
                /// </summary>
                modbusCoilsUVOn = 70,
                modbusCoilsOVOn = 71,
                modbusCoilsVoltProtOn = 72,
                modbusCoilsUFOn = 73,
                modbusCoilsOFOn = 74,
                modbusCoilsFreqProtOn = 75,
                modbusCoilsVUOn = 76,
                modbusCoilsCUOn = 77,
                modbusCoilsBFOn = 78,
                modbusCoilsLSOn = 79,
                modbusCoilsNVSOn = 80,
                modbusCoilsNAPOn = 81,
                modbusCoilsNSOCOn = 82,
                modbusCoilsROCOFOn = 83,
                modbusCoilsRstSCADAFltVals = 84,
                modbusCoilsVVSOn = 85,
                /// <summary>
                /// TypeLast is 86, one past VVSOn at 85.
                /// </summary>
                modbusCoilsTypeLast = 86
            };

            /// <summary>
            /// Discrete input types
            /// </summary>
            [EnumLastVersion(typeof(modbusDscrInpTypes_v2_84_1))]
            public enum modbusDscrInpTypes_LastVer
            {
                /// <summary>
                /// Discrete input numbers are a separate space from the coil numbers above. Values
                /// 0 to 71 are filled without gaps, then 72 to 81 are unnamed, and 82 to 103
                /// follow.
                /// </summary>
                modbusDscrInpClosed = 0,
                modbusDscrInpDummyOn = 1,
                /// <summary>
                /// Values 2 to 9 have names with no counterpart among the coil enums in this file.
                /// </summary>
                modbusDscrInpRemoteOn = 2,
                modbusDscrInpLockout = 3,
                modbusDscrInpARInitiated = 4,
                modbusDscrInpProtActive = 5,
                modbusDscrInpRCDoorOpen = 6,
                modbusDscrInpRCMFault = 7,	
                modbusDscrInpMalf = 8,		
                modbusDscrInpWarn = 9,		
                /// <summary>
                /// Values 10 to 19 carry the same names as coils 2 to 11, each shifted by 8. For
                /// example, coil AROn 3 becomes input AROn 3 + 8 = 11, and coil Grp4On 11 becomes
                /// input 19.
                /// </summary>
                modbusDscrInpProtOn = 10,	
                modbusDscrInpAROn = 11,		
                modbusDscrInpEFOn = 12,		
                modbusDscrInpSEFOn = 13,	
                modbusDscrInpLLOn = 14,		
                modbusDscrInpABROn = 15,	
                modbusDscrInpGrp1On = 16,	
                modbusDscrInpGrp2On = 17,	
                modbusDscrInpGrp3On = 18,	
                modbusDscrInpGrp4On = 19,	
                /// <summary>
                /// The inputs follow the rule IOIInputn = 19 + n, so IOIInput1 is 20 and IOIInput12
                /// is 31.
                /// </summary>
                modbusDscrInpIOIInput1 = 20,	
                modbusDscrInpIOIInput2 = 21,	
                modbusDscrInpIOIInput3 = 22,	
                modbusDscrInpIOIInput4 = 23,	
                modbusDscrInpIOIInput5 = 24,	
                modbusDscrInpIOIInput6 = 25,	
                modbusDscrInpIOIInput7 = 26,	
                modbusDscrInpIOIInput8 = 27,	
                modbusDscrInpIOIInput9 = 28,	
                modbusDscrInpIOIInput10 = 29,	
                modbusDscrInpIOIInput11 = 30,	
                modbusDscrInpIOIInput12 = 31,
                /// <summary>
                /// The user-defined inputs follow the rule UDn = 31 + n. For example, UD1 is 32 and
                /// UD40 is 71, the end of the gap-free range. There are 40 of these here, against
                /// 12 user-defined coils.
                /// </summary>
                modbusDscrInpUD1 = 32,
                modbusDscrInpUD2 = 33,
                modbusDscrInpUD3 = 34,
                modbusDscrInpUD4 = 35,
                modbusDscrInpUD5 = 36,
                modbusDscrInpUD6 = 37,
                modbusDscrInpUD7 = 38,
                modbusDscrInpUD8 = 39,
                modbusDscrInpUD9 = 40,
                modbusDscrInpUD10 = 41,
                modbusDscrInpUD11 = 42,
                modbusDscrInpUD12 = 43,
                modbusDscrInpUD13 = 44,
                modbusDscrInpUD14 = 45,
                modbusDscrInpUD15 = 46,
                modbusDscrInpUD16 = 47,
                modbusDscrInpUD17 = 48,
                modbusDscrInpUD18 = 49,
                modbusDscrInpUD19 = 50,
                modbusDscrInpUD20 = 51,
                modbusDscrInpUD21 = 52,
                modbusDscrInpUD22 = 53,
                modbusDscrInpUD23 = 54,
                modbusDscrInpUD24 = 55,
                modbusDscrInpUD25 = 56,
                modbusDscrInpUD26 = 57,
                modbusDscrInpUD27 = 58,
                modbusDscrInpUD28 = 59,
                modbusDscrInpUD29 = 60,
                modbusDscrInpUD30 = 61,
                modbusDscrInpUD31 = 62,
                modbusDscrInpUD32 = 63,
                modbusDscrInpUD33 = 64,
                modbusDscrInpUD34 = 65,
                modbusDscrInpUD35 = 66,
                modbusDscrInpUD36 = 67,
                modbusDscrInpUD37 = 68,
                modbusDscrInpUD38 = 69,
                modbusDscrInpUD39 = 70,
                modbusDscrInpUD40 = 71,
                /// <summary>
                /// After UD40 at 71 the numbering skips to 82, leaving 72 to 81 without a name.
                /// </summary>
                modbusDscrInpCCVOn = 82,
                modbusDscrReserved = 83,
                /// <summary>
                /// The three flag inputs at 84 to 86 have no same-named coil in this file.
                /// </summary>
                modbusDscrInpOCFlagOn = 84,
                modbusDscrInpECFlagOn = 85,
                modbusDscrInpSEFFlagOn = 86,
                /// <summary>
                /// Values 87 to 100 use the same names as coils 70 to 83, each shifted by 17. For
                /// example, coil UVOn 70 becomes input 87, and coil ROCOFOn 83 becomes input 100.
                /// </summary>
                modbusDscrInpUVOn = 87,
                modbusDscrInpOVOn = 88,
                modbusDscrInpVoltProtOn = 89,
                modbusDscrInpUFOn = 90,
                modbusDscrInpOFOn = 91,
                modbusDscrInpFreqProtOn = 92,
                modbusDscrInpVUOn = 93,
                modbusDscrInpCUOn = 94,
                modbusDscrInpBFOn = 95,
                modbusDscrInpLSOn = 96,
                modbusDscrInpNVSOn = 97,
                modbusDscrInpNAPOn = 98,
                modbusDscrInpNSOCOn = 99,
                modbusDscrInpROCOFOn = 100,
                /// <summary>
                /// OSMStatus at 101 has no coil of that name. VVSOn at 102 keeps the shift of 17
                /// from coil VVSOn at 85.
                /// </summary>
                modbusDscrInpOSMStatus = 101,
                modbusDscrInpVVSOn = 102,
                /// <summary>
                /// TypeLast is 103, one past VVSOn at 102.
                /// </summary>
                modbusDscrInpTypeLast = 103
            }
        }
    }
}
