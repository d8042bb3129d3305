/*
 * Defines integer-numbered point and event codes for DNP3 binary inputs and outputs, string
 * points, recloser types, event groups and communications event-log entries. The binary-output and
 * event-log families come as several numbered copies, each tagged by an EnumVersion attribute,
 * plus a `_LastVer` enum that an EnumLastVersion attribute ties to a versioned type. These enums
 * only declare numbers; whatever reads the attributes is not in this file. Within a family,
 * members with the same name keep the same number wherever they appear, except in the event-log
 * pair, where the later layout renumbers members from the sixth onward.
 */
namespace OBDETO.RC5.Enums
{
        [EnumVersion("", "dnp3BinInpTypes", "2.83.1", "mpm/include/commspnts.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
        public enum dnp3BinInpTypes_v2_84_1
        {
            /// <summary>
            /// Members take implicit values counting up from 0 at Closed. Inserting or reordering a
            /// member anywhere before the explicit CCVOn assignment shifts every later number up to
            /// that point, so integers already stored or exchanged would change meaning.
            /// </summary>
            dnp3BinInpClosed,
            dnp3BinInpDummyOn,
            dnp3BinInpRemoteOn,
            dnp3BinInpLockout,
            dnp3BinInpARInitiated,
            dnp3BinInpProtActive,
            dnp3BinInpRCDoorOpen,
            dnp3BinInpRCMFault,
            dnp3BinInpMalf,
            dnp3BinInpWarn,
            dnp3BinInpProtOn,
            dnp3BinInpAROn,
            dnp3BinInpEFOn,
            dnp3BinInpSEFOn,
            dnp3BinInpLLOn,
            dnp3BinInpABROn,
            dnp3BinInpGrp1On,
            dnp3BinInpGrp2On,
            dnp3BinInpGrp3On,
            dnp3BinInpGrp4On,
            /// <summary>
            /// IOIInput1 through IOIInput12 take values 20 to 31, directly after Grp4On at 19.
            /// </summary>
            dnp3BinInpIOIInput1,
            dnp3BinInpIOIInput2,
            dnp3BinInpIOIInput3,
            dnp3BinInpIOIInput4,
            dnp3BinInpIOIInput5,
            dnp3BinInpIOIInput6,
            dnp3BinInpIOIInput7,
            dnp3BinInpIOIInput8,
            dnp3BinInpIOIInput9,
            dnp3BinInpIOIInput10,
            dnp3BinInpIOIInput11,
            dnp3BinInpIOIInput12,
            /// <summary>
            /// UD1 through UD40 take values 32 to 71, so UD40 is 71.
            /// </summary>
            dnp3BinInpUD1,
            dnp3BinInpUD2,
            dnp3BinInpUD3,
            dnp3BinInpUD4,
            dnp3BinInpUD5,
            dnp3BinInpUD6,
            dnp3BinInpUD7,
            dnp3BinInpUD8,
            dnp3BinInpUD9,
            dnp3BinInpUD10,
            dnp3BinInpUD11,
            dnp3BinInpUD12,
            dnp3BinInpUD13,
            dnp3BinInpUD14,
            dnp3BinInpUD15,
            dnp3BinInpUD16,
            dnp3BinInpUD17,
            dnp3BinInpUD18,
            dnp3BinInpUD19,
            dnp3BinInpUD20,
            dnp3BinInpUD21,
            dnp3BinInpUD22,
            dnp3BinInpUD23,
            dnp3BinInpUD24,
            dnp3BinInpUD25,
            dnp3BinInpUD26,
            dnp3BinInpUD27,
            dnp3BinInpUD28,
            dnp3BinInpUD29,
            dnp3BinInpUD30,
            dnp3BinInpUD31,
            dnp3BinInpUD32,
            dnp3BinInpUD33,
            dnp3BinInpUD34,
            dnp3BinInpUD35,
            dnp3BinInpUD36,
            dnp3BinInpUD37,
            dnp3BinInpUD38,
            dnp3BinInpUD39,
            dnp3BinInpUD40,
            /// <summary>
            /// The explicit 82 leaves 72 through 81 without a name: casting one of those integers
            /// gives a value for which Enum.IsDefined returns false. Members after this continue
            /// from 82, so Open is 83 and VVSOn is 102.
            /// </summary>
            dnp3BinInpCCVOn = 82,
            dnp3BinInpOpen,
            dnp3BinInpOCFlagOn,
            dnp3BinInpEFFlagOn,
            dnp3BinInpSEFFlagOn,
            dnp3BinInpUVOn,
            dnp3BinInpOVOn,
            dnp3BinInpVoltProtOn,
            dnp3BinInpUFOn,
            dnp3BinInpOFOn,
            dnp3BinInpFreqProtOn,
            dnp3BinInpVUOn,
            dnp3BinInpCUOn,
            dnp3BinInpBFOn,
            dnp3BinInpLSOn,
            dnp3BinInpNVSOn,
            dnp3BinInpNAPOn,
            dnp3BinInpNSOCOn,
            dnp3BinInpROCOFOn,
            dnp3BinInpOSMStatus,
            dnp3BinInpVVSOn,
            /// <summary>
            /// TypeLast is 103, one past VVSOn, although only 93 points are named (72 below the gap
            /// and 21 from 82 to 102). Used as an upper bound, it also covers the ten unnamed
            /// values in the gap.
            /// </summary>
            dnp3BinInpTypeLast
        }

        // ========== LAST-VERSION BINARY-OUTPUT ENUM ==========
        // 2.84.1 (adds: VVSOn)
        [EnumLastVersion(typeof(dnp3BinOutTypes_v2_84_1))]
        public enum dnp3BinOutTypes_LastVer
        {
            /// <summary>
            /// Holds the same names and numbers as dnp3BinOutTypes_v2_84_1, the type its attribute
            /// names. Close is 0 and EraseTCIcts is 16, with no gaps before UD1.
            /// </summary>
            dnp3BinOutClose,
            dnp3BinOutDummyOn,
            dnp3BinOutProtOn,
            dnp3BinOutAROn,
            dnp3BinOutEFOn,
            dnp3BinOutSEFOn,
            dnp3BinOutLLOn,
            dnp3BinOutABROn,
            dnp3BinOutGrp1On,
            dnp3BinOutGrp2On,
            dnp3BinOutGrp3On,
            dnp3BinOutGrp4On,
            dnp3BinOutCLPOn,
            dnp3BinOutEraseProtCts,
            dnp3BinOutEraseEnergies,
            dnp3BinOutEraseLogs,
            dnp3BinOutEraseTCIcts,
            /// <summary>
            /// UD1 through UD12 take values 17 to 28.
            /// </summary>
            dnp3BinOutUD1,
            dnp3BinOutUD2,
            dnp3BinOutUD3,
            dnp3BinOutUD4,
            dnp3BinOutUD5,
            dnp3BinOutUD6,
            dnp3BinOutUD7,
            dnp3BinOutUD8,
            dnp3BinOutUD9,
            dnp3BinOutUD10,
            dnp3BinOutUD11,
            dnp3BinOutUD12,
            /// <summary>
            /// The explicit 67 leaves 29 through 66 unnamed. Every shown binary-output version that
            /// has CCVOn gives it 67.
            /// </summary>
            dnp3BinOutCCVOn = 67,
            /// <summary>
            /// ResetFltFlags is 68 and RstFLVals 69. The protection switches that follow run from
            /// UVOn at 70 to ROCOFOn at 83.
            /// </summary>
            dnp3BinOutResetFltFlags,
            dnp3BinOutRstFLVals,
            dnp3BinOutUVOn,
            dnp3BinOutOVOn,
            dnp3BinOutVoltProtOn,
            dnp3BinOutUFOn,
            dnp3BinOutOFOn,
            dnp3BinOutFreqProtOn,
            dnp3BinOutVUOn,
            dnp3BinOutCUOn,
            dnp3BinOutBFOn,
            dnp3BinOutLSOn,
            dnp3BinOutNVSOn,
            dnp3BinOutNAPOn,
            dnp3BinOutNSOCOn,
            dnp3BinOutROCOFOn,
            /// <summary>
            /// RstSCADAFltVals is 84 and VVSOn is 85.
            /// </summary>
            dnp3BinOutRstSCADAFltVals,
            dnp3BinOutVVSOn,
            /// <summary>
            /// TypeLast is 86. A new point belongs just before it, which moves TypeLast to 87. The
            /// versioned type that the attribute names has to receive the same member for the two
            /// to stay equal.
            /// </summary>
            dnp3BinOutTypeLast
        }

        // ========== VERSIONED HISTORY ==========
        // — dnp3BinOutTypes 2.45.0 —
        [EnumVersion("", "dnp3BinOutTypes", "2.45.0", "mpm/include/commspnts.h", "RC02E_Release_2_45")]
        public enum dnp3BinOutTypes_v2_45_0
        {
            /// <summary>
            /// Only Close (0) through UD12 (28) exist in this copy. TypeLast follows at 29 with no
            /// gap, so any higher number, such as CCVOn's 67, is not defined here.
            /// </summary>
            dnp3BinOutClose,
            dnp3BinOutDummyOn,
            dnp3BinOutProtOn,
            dnp3BinOutAROn,
            dnp3BinOutEFOn,
            dnp3BinOutSEFOn,
            dnp3BinOutLLOn,
            dnp3BinOutABROn,
            dnp3BinOutGrp1On,
            dnp3BinOutGrp2On,
            dnp3BinOutGrp3On,
            dnp3BinOutGrp4On,
            dnp3BinOutCLPOn,
            dnp3BinOutEraseProtCts,
            dnp3BinOutEraseEnergies,
            dnp3BinOutEraseLogs,
            dnp3BinOutEraseTCIcts,
            dnp3BinOutUD1,
            dnp3BinOutUD2,
            dnp3BinOutUD3,
            dnp3BinOutUD4,
            dnp3BinOutUD5,
            dnp3BinOutUD6,
            dnp3BinOutUD7,
            dnp3BinOutUD8,
            dnp3BinOutUD9,
            dnp3BinOutUD10,
            dnp3BinOutUD11,
            dnp3BinOutUD12,
            /// <summary>
            /// TypeLast is 29 here, against 86 in the last version, so a bound taken from one copy
            /// does not fit another.
            /// </summary>
            dnp3BinOutTypeLast
        }

        // — dnp3BinOutTypes 2.67.0 —
        [EnumVersion("", "dnp3BinOutTypes", "2.67.0", "mpm/include/commspnts.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
        public enum dnp3BinOutTypes_v2_67_0
        {
            /// <summary>
            /// This copy matches 2.45.0 and adds only CCVOn.
            /// </summary>
            dnp3BinOutClose,
            dnp3BinOutDummyOn,
            dnp3BinOutProtOn,
            dnp3BinOutAROn,
            dnp3BinOutEFOn,
            dnp3BinOutSEFOn,
            dnp3BinOutLLOn,
            dnp3BinOutABROn,
            dnp3BinOutGrp1On,
            dnp3BinOutGrp2On,
            dnp3BinOutGrp3On,
            dnp3BinOutGrp4On,
            dnp3BinOutCLPOn,
            dnp3BinOutEraseProtCts,
            dnp3BinOutEraseEnergies,
            dnp3BinOutEraseLogs,
            dnp3BinOutEraseTCIcts,
            dnp3BinOutUD1,
            dnp3BinOutUD2,
            dnp3BinOutUD3,
            dnp3BinOutUD4,
            dnp3BinOutUD5,
            dnp3BinOutUD6,
            dnp3BinOutUD7,
            dnp3BinOutUD8,
            dnp3BinOutUD9,
            dnp3BinOutUD10,
            dnp3BinOutUD11,
            dnp3BinOutUD12,
            /// <summary>
            /// CCVOn is again 67, and TypeLast follows it at 68.
            /// </summary>
            dnp3BinOutCCVOn = 67,
            dnp3BinOutTypeLast
        }

        // — dnp3BinOutTypes 2.75.0 —
        [EnumVersion("", "dnp3BinOutTypes", "2.75.0", "mpm/include/commspnts.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
        public enum dnp3BinOutTypes_v2_75_0
        {
            /// <summary>
            /// Adds ResetFltFlags at 68 and RstFLVals at 69, which puts TypeLast at 70.
            /// </summary>
            dnp3BinOutClose,
            dnp3BinOutDummyOn,
            dnp3BinOutProtOn,
            dnp3BinOutAROn,
            dnp3BinOutEFOn,
            dnp3BinOutSEFOn,
            dnp3BinOutLLOn,
            dnp3BinOutABROn,
            dnp3BinOutGrp1On,
            dnp3BinOutGrp2On,
            dnp3BinOutGrp3On,
            dnp3BinOutGrp4On,
            dnp3BinOutCLPOn,
            dnp3BinOutEraseProtCts,
            dnp3BinOutEraseEnergies,
            dnp3BinOutEraseLogs,
            dnp3BinOutEraseTCIcts,
            dnp3BinOutUD1,
            dnp3BinOutUD2,
            dnp3BinOutUD3,
            dnp3BinOutUD4,
            dnp3BinOutUD5,
            dnp3BinOutUD6,
            dnp3BinOutUD7,
            dnp3BinOutUD8,
            dnp3BinOutUD9,
            dnp3BinOutUD10,
            dnp3BinOutUD11,
            dnp3BinOutUD12,
            dnp3BinOutCCVOn = 67,
            dnp3BinOutResetFltFlags,
            dnp3BinOutRstFLVals,
            dnp3BinOutTypeLast
        }

        // — dnp3BinOutTypes 2.76.40 —
        [EnumVersion("", "dnp3BinOutTypes", "2.76.40", "mpm/include/commspnts.h", "TELCOMMS (2.76.40)-(01.03.2021)")]
        public enum dnp3BinOutTypes_v2_76_40
        {
            /// <summary>
            /// Runs through NSOCOn at 82, which makes TypeLast 83.
            /// </summary>
            dnp3BinOutClose,
            dnp3BinOutDummyOn,
            dnp3BinOutProtOn,
            dnp3BinOutAROn,
            dnp3BinOutEFOn,
            dnp3BinOutSEFOn,
            dnp3BinOutLLOn,
            dnp3BinOutABROn,
            dnp3BinOutGrp1On,
            dnp3BinOutGrp2On,
            dnp3BinOutGrp3On,
            dnp3BinOutGrp4On,
            dnp3BinOutCLPOn,
            dnp3BinOutEraseProtCts,
            dnp3BinOutEraseEnergies,
            dnp3BinOutEraseLogs,
            dnp3BinOutEraseTCIcts,
            dnp3BinOutUD1,
            dnp3BinOutUD2,
            dnp3BinOutUD3,
            dnp3BinOutUD4,
            dnp3BinOutUD5,
            dnp3BinOutUD6,
            dnp3BinOutUD7,
            dnp3BinOutUD8,
            dnp3BinOutUD9,
            dnp3BinOutUD10,
            dnp3BinOutUD11,
            dnp3BinOutUD12,
            dnp3BinOutCCVOn = 67,
            dnp3BinOutResetFltFlags,
            dnp3BinOutRstFLVals,
            /// <summary>
            /// UVOn at 70 through NAPOn at 81 carry these same numbers in every later shown copy
            /// and in the last version.
            /// </summary>
            dnp3BinOutUVOn,
            dnp3BinOutOVOn,
            dnp3BinOutVoltProtOn,
            dnp3BinOutUFOn,
            dnp3BinOutOFOn,
            dnp3BinOutFreqProtOn,
            dnp3BinOutVUOn,
            dnp3BinOutCUOn,
            dnp3BinOutBFOn,
            dnp3BinOutLSOn,
            dnp3BinOutNVSOn,
            dnp3BinOutNAPOn,
            /// <summary>
            /// NSOCOn at 82 is present here but absent from the 2.76.69 and 2.76.7 copies.
            /// </summary>
            dnp3BinOutNSOCOn,
            dnp3BinOutTypeLast
        }

        // — dnp3BinOutTypes 2.76.69 —
        [EnumVersion("", "dnp3BinOutTypes", "2.76.69", "mpm/include/commspnts.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
        public enum dnp3BinOutTypes_v2_76_69
        {
            /// <summary>
            /// Ends at NAPOn (81), with TypeLast at 82. The members match the 2.76.7 copy one for
            /// one.
            /// </summary>
            dnp3BinOutClose,
            dnp3BinOutDummyOn,
            dnp3BinOutProtOn,
            dnp3BinOutAROn,
            dnp3BinOutEFOn,
            dnp3BinOutSEFOn,
            dnp3BinOutLLOn,
            dnp3BinOutABROn,
            dnp3BinOutGrp1On,
            dnp3BinOutGrp2On,
            dnp3BinOutGrp3On,
            dnp3BinOutGrp4On,
            dnp3BinOutCLPOn,
            dnp3BinOutEraseProtCts,
            dnp3BinOutEraseEnergies,
            dnp3BinOutEraseLogs,
            dnp3BinOutEraseTCIcts,
            dnp3BinOutUD1,
            dnp3BinOutUD2,
            dnp3BinOutUD3,
            dnp3BinOutUD4,
            dnp3BinOutUD5,
            dnp3BinOutUD6,
            dnp3BinOutUD7,
            dnp3BinOutUD8,
            dnp3BinOutUD9,
            dnp3BinOutUD10,
            dnp3BinOutUD11,
            dnp3BinOutUD12,
            dnp3BinOutCCVOn = 67,
            dnp3BinOutResetFltFlags,
            dnp3BinOutRstFLVals,
            dnp3BinOutUVOn,
            dnp3BinOutOVOn,
            dnp3BinOutVoltProtOn,
            dnp3BinOutUFOn,
            dnp3BinOutOFOn,
            dnp3BinOutFreqProtOn,
            dnp3BinOutVUOn,
            dnp3BinOutCUOn,
            dnp3BinOutBFOn,
            dnp3BinOutLSOn,
            dnp3BinOutNVSOn,
            dnp3BinOutNAPOn,
            dnp3BinOutTypeLast
        }

        // — dnp3BinOutTypes 2.76.7 —
        [EnumVersion("", "dnp3BinOutTypes", "2.76.7", "mpm/include/commspnts.h", "TELCOMMS (2.76.7)-(12.12.2019)")]
        public enum dnp3BinOutTypes_v2_76_7
        {
            /// <summary>
            /// Same member list and numbers as the 2.76.69 copy: Close 0 through NAPOn 81, with
            /// TypeLast at 82.
            /// </summary>
            dnp3BinOutClose,
            dnp3BinOutDummyOn,
            dnp3BinOutProtOn,
            dnp3BinOutAROn,
            dnp3BinOutEFOn,
            dnp3BinOutSEFOn,
            dnp3BinOutLLOn,
            dnp3BinOutABROn,
            dnp3BinOutGrp1On,
            dnp3BinOutGrp2On,
            dnp3BinOutGrp3On,
            dnp3BinOutGrp4On,
            dnp3BinOutCLPOn,
            dnp3BinOutEraseProtCts,
            dnp3BinOutEraseEnergies,
            dnp3BinOutEraseLogs,
            dnp3BinOutEraseTCIcts,
            dnp3BinOutUD1,
            dnp3BinOutUD2,
            dnp3BinOutUD3,
            dnp3BinOutUD4,
            dnp3BinOutUD5,
            dnp3BinOutUD6,
            dnp3BinOutUD7,
            dnp3BinOutUD8,
            dnp3BinOutUD9,
            dnp3BinOutUD10,
            dnp3BinOutUD11,
            dnp3BinOutUD12,
            dnp3BinOutCCVOn = 67,
            dnp3BinOutResetFltFlags,
            dnp3BinOutRstFLVals,
            dnp3BinOutUVOn,
            dnp3BinOutOVOn,
            dnp3BinOutVoltProtOn,
            dnp3BinOutUFOn,
            dnp3BinOutOFOn,
            dnp3BinOutFreqProtOn,
            dnp3BinOutVUOn,
            dnp3BinOutCUOn,
            dnp3BinOutBFOn,
            dnp3BinOutLSOn,
            dnp3BinOutNVSOn,
            dnp3BinOutNAPOn,
            dnp3BinOutTypeLast
        }

        // — dnp3BinOutTypes 2.77.3 —
        [EnumVersion("", "dnp3BinOutTypes", "2.77.3", "mpm/include/commspnts.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
        public enum dnp3BinOutTypes_v2_77_3
        {
            /// <summary>
            /// Adds NSOCOn at 82 and ROCOFOn at 83, so TypeLast is 84.
            /// </summary>
            dnp3BinOutClose,
            dnp3BinOutDummyOn,
            dnp3BinOutProtOn,
            dnp3BinOutAROn,
            dnp3BinOutEFOn,
            dnp3BinOutSEFOn,
            dnp3BinOutLLOn,
            dnp3BinOutABROn,
            dnp3BinOutGrp1On,
            dnp3BinOutGrp2On,
            dnp3BinOutGrp3On,
            dnp3BinOutGrp4On,
            dnp3BinOutCLPOn,
            dnp3BinOutEraseProtCts,
            dnp3BinOutEraseEnergies,
            dnp3BinOutEraseLogs,
            dnp3BinOutEraseTCIcts,
            dnp3BinOutUD1,
            dnp3BinOutUD2,
            dnp3BinOutUD3,
            dnp3BinOutUD4,
            dnp3BinOutUD5,
            dnp3BinOutUD6,
            dnp3BinOutUD7,
            dnp3BinOutUD8,
            dnp3BinOutUD9,
            dnp3BinOutUD10,
            dnp3BinOutUD11,
            dnp3BinOutUD12,
            dnp3BinOutCCVOn = 67,
            dnp3BinOutResetFltFlags,
            dnp3BinOutRstFLVals,
            dnp3BinOutUVOn,
            dnp3BinOutOVOn,
            dnp3BinOutVoltProtOn,
            dnp3BinOutUFOn,
            dnp3BinOutOFOn,
            dnp3BinOutFreqProtOn,
            dnp3BinOutVUOn,
            dnp3BinOutCUOn,
            dnp3BinOutBFOn,
            dnp3BinOutLSOn,
            dnp3BinOutNVSOn,
            dnp3BinOutNAPOn,
            dnp3BinOutNSOCOn,
            dnp3BinOutROCOFOn,
            dnp3BinOutTypeLast
        }

        // — dnp3BinOutTypes 2.79.7 —
        [EnumVersion("", "dnp3BinOutTypes", "2.79.7", "mpm/include/commspnts.h", "TELCOMMS (2.79.007)-(30.01.2023)")]
        public enum dnp3BinOutTypes_v2_79_7
        {
            /// <summary>
            /// Adds RstSCADAFltVals at 84, so TypeLast is 85.
            /// </summary>
            dnp3BinOutClose,
            dnp3BinOutDummyOn,
            dnp3BinOutProtOn,
            dnp3BinOutAROn,
            dnp3BinOutEFOn,
            dnp3BinOutSEFOn,
            dnp3BinOutLLOn,
            dnp3BinOutABROn,
            dnp3BinOutGrp1On,
            dnp3BinOutGrp2On,
            dnp3BinOutGrp3On,
            dnp3BinOutGrp4On,
            dnp3BinOutCLPOn,
            dnp3BinOutEraseProtCts,
            dnp3BinOutEraseEnergies,
            dnp3BinOutEraseLogs,
            dnp3BinOutEraseTCIcts,
            dnp3BinOutUD1,
            dnp3BinOutUD2,
            dnp3BinOutUD3,
            dnp3BinOutUD4,
            dnp3BinOutUD5,
            dnp3BinOutUD6,
            dnp3BinOutUD7,
            dnp3BinOutUD8,
            dnp3BinOutUD9,
            dnp3BinOutUD10,
            dnp3BinOutUD11,
            dnp3BinOutUD12,
            dnp3BinOutCCVOn = 67,
            dnp3BinOutResetFltFlags,
            dnp3BinOutRstFLVals,
            dnp3BinOutUVOn,
            dnp3BinOutOVOn,
            dnp3BinOutVoltProtOn,
            dnp3BinOutUFOn,
            dnp3BinOutOFOn,
            dnp3BinOutFreqProtOn,
            dnp3BinOutVUOn,
            dnp3BinOutCUOn,
            dnp3BinOutBFOn,
            dnp3BinOutLSOn,
            dnp3BinOutNVSOn,
            dnp3BinOutNAPOn,
            dnp3BinOutNSOCOn,
            dnp3BinOutROCOFOn,
            dnp3BinOutRstSCADAFltVals,
            dnp3BinOutTypeLast
        }

        // — dnp3BinOutTypes 2.83.1 —
        [EnumVersion("", "dnp3BinOutTypes", "2.83.1", "mpm/include/commspnts.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
        public enum dnp3BinOutTypes_v2_84_1
        {
            /// <summary>
            /// This is the type that dnp3BinOutTypes_LastVer names. It adds VVSOn at 85 and ends
            /// with TypeLast at 86, identical to the last version member by member.
            /// </summary>
            dnp3BinOutClose,
            dnp3BinOutDummyOn,
            dnp3BinOutProtOn,
            dnp3BinOutAROn,
            dnp3BinOutEFOn,
            dnp3BinOutSEFOn,
            dnp3BinOutLLOn,
            dnp3BinOutABROn,
            dnp3BinOutGrp1On,
            dnp3BinOutGrp2On,
            dnp3BinOutGrp3On,
            dnp3BinOutGrp4On,
            dnp3BinOutCLPOn,
            dnp3BinOutEraseProtCts,
            dnp3BinOutEraseEnergies,
            dnp3BinOutEraseLogs,
            dnp3BinOutEraseTCIcts,
            dnp3BinOutUD1,
            dnp3BinOutUD2,
            dnp3BinOutUD3,
            dnp3BinOutUD4,
            dnp3BinOutUD5,
            dnp3BinOutUD6,
            dnp3BinOutUD7,
            dnp3BinOutUD8,
            dnp3BinOutUD9,
            dnp3BinOutUD10,
            dnp3BinOutUD11,
            dnp3BinOutUD12,
            dnp3BinOutCCVOn = 67,
            dnp3BinOutResetFltFlags,
            dnp3BinOutRstFLVals,
            dnp3BinOutUVOn,
            dnp3BinOutOVOn,
            dnp3BinOutVoltProtOn,
            dnp3BinOutUFOn,
            dnp3BinOutOFOn,
            dnp3BinOutFreqProtOn,
            dnp3BinOutVUOn,
            dnp3BinOutCUOn,
            dnp3BinOutBFOn,
            dnp3BinOutLSOn,
            dnp3BinOutNVSOn,
            dnp3BinOutNAPOn,
            dnp3BinOutNSOCOn,
            dnp3BinOutROCOFOn,
            dnp3BinOutRstSCADAFltVals,
            dnp3BinOutVVSOn,
            dnp3BinOutTypeLast
        }
        

        // — dnp3StringTypes 2.45.0 —
        [EnumVersion("", "dnp3StringTypes", "2.45.0", "mpm/include/commspnts.h", "RC02E_Release_2_45")]
        public enum dnp3StringTypes
        {
            /// <summary>
            /// Numbers run 0 to 2 with no gaps, so TypeLast at 3 equals the number of string
            /// points.
            /// </summary>
            dnp3StringMPMSoftVer,
            dnp3StringPSMSoftVer,
            dnp3StringDRVMSoftVer,
            dnp3StringTypeLast
        }

        // — eRC5RecloserType 2.45.0 —
        [EnumVersion("", "recloserTypes", "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
        public enum eRC5RecloserType
        {
            /// <summary>
            /// Unknown is pinned to -1 so that Radial and Ring keep 0 and 1, and recloserTypeLast,
            /// at 2, counts only the real types. The aliases below are declared after it with
            /// explicit values, so they do not move it.
            /// </summary>
            Unknown = -1,
            Radial,
            Ring,
            recloserTypeLast,
            /// <summary>
            /// Spelling used by 007 (RecloserHelper).
            /// </summary>
            Undefined = Unknown,
            /// <summary>
            /// Recloser types named by 007 (RecloserHelper: sectionalizer / recloser) and 017 (RC5Settings: the
            /// structure tree of the built-in UDDG): the two-sided sectionalizer is the ring type, the recloser
            /// the radial one; the built-in UDDG tree is that of the ring type (013 StructTreeCache takes RC
            /// type 0 and 1 only: DiagnosticsSettings and DeviceSettings).
            /// </summary>
            Sectional = Ring,
            /// <summary>
            /// Aliases share values, so Nonsectional == Radial and Sectional == InternalUDDG ==
            /// Ring all compare true. Enum.ToString or Enum.GetName on 1 may return any of the
            /// three names, because .NET does not say which alias it picks. Text output for these
            /// values should not be relied on to distinguish them.
            /// </summary>
            Nonsectional = Radial,
            InternalUDDG = Ring
        }

        // — eventGrpTypes 2.45.0 —
        [EnumVersion("", "eventGrpTypes", "2.45.0", "mpm/include/rclogs.h", "RC02E_Release_2_45")]
        public enum eventGrpTypes
        {
            /// <summary>
            /// Numbers run 0 to 2, so TypeLast at 3 equals the group count.
            /// </summary>
            eventGrpEventLog,
            eventGrpProt,
            eventGrpVar,
            eventGrpTypeLast
        }

        // ========== EVENT-LOG COMMS TYPES ==========
        // — eventLogCommsTypes_LastVer —
        [EnumLastVersion(typeof(eventLogCommsTypes_v2_77_42))]
        public enum eventLogCommsTypes_LastVer
        {
            /// <summary>
            /// CmdRefusalMMI through CmdRefusalTDI take 0 to 4. Values 5 through 9 have no name in
            /// this layout.
            /// </summary>
            eventLogCommsCmdRefusalMMI,
            eventLogCommsCmdRefusalIOI,
            eventLogCommsCmdRefusalPCI,
            eventLogCommsCmdRefusalTCI,
            eventLogCommsCmdRefusalTDI,
            /// <summary>
            /// From here on, every value is explicit, so inserting a member cannot shift the
            /// others. The layout differs from 2.45.0, where SessionStartedMMI is 5. For example,
            /// the integer 11 means SessionCompletedIOI there but SessionStartedMMI here, and 5 is
            /// undefined here. Converting between the two layouts must go by name, not by number.
            /// </summary>
            eventLogCommsCmdRefusalVIOM = 10,
            eventLogCommsSessionStartedMMI = 11,
            eventLogCommsSessionStartedIOI = 12,
            eventLogCommsSessionStartedPCI = 13,
            eventLogCommsSessionStartedTCI = 14,
            eventLogCommsSessionStartedTDI = 15,
            eventLogCommsSessionCompletedMMI = 16,
            eventLogCommsSessionCompletedIOI = 17,
            eventLogCommsSessionCompletedPCI = 18,
            eventLogCommsSessionCompletedTCI = 19,
            eventLogCommsSessionCompletedTDI = 20,
            eventLogCommsAuthOkMMI = 21,
            eventLogCommsAuthOkIOI = 22,
            eventLogCommsAuthOkPCI = 23,
            eventLogCommsAuthOkTCI = 24,
            eventLogCommsAuthOkTDI = 25,
            eventLogCommsAuthFailedMMI = 26,
            eventLogCommsAuthFailedIOI = 27,
            eventLogCommsAuthFailedPCI = 28,
            eventLogCommsAuthFailedTCI = 29,
            eventLogCommsAuthFailedTDI = 30,
            /// <summary>
            /// Restart and the three UR groups have PCI, TCI and TDI members only. Restart takes 31
            /// to 33, URinitiated 34 to 36, URconfirmed 37 to 39 and URfailed 40 to 42.
            /// </summary>
            eventLogCommsRestartPCI = 31,
            eventLogCommsRestartTCI = 32,
            eventLogCommsRestartTDI = 33,
            eventLogCommsURinitiatedPCI = 34,
            eventLogCommsURinitiatedTCI = 35,
            eventLogCommsURinitiatedTDI = 36,
            eventLogCommsURconfirmedPCI = 37,
            eventLogCommsURconfirmedTCI = 38,
            eventLogCommsURconfirmedTDI = 39,
            eventLogCommsURfailedPCI = 40,
            eventLogCommsURfailedTCI = 41,
            eventLogCommsURfailedTDI = 42,
            /// <summary>
            /// TypeLast is set to 43, one past URfailedTDI at 42.
            /// </summary>
            eventLogCommsTypeLast = 43,
            /// <summary>
            /// CmdRefusalTCI1 is an alias of CmdRefusalTCI (3). Because it sits after TypeLast with
            /// an explicit value, TypeLast stays 43, and formatting the value 3 may return either
            /// name.
            /// </summary>
            eventLogCommsCmdRefusalTCI1 = 3
        }

        // — eventLogCommsTypes 2.45.0 —
        [EnumVersion("", "eventLogCommsTypes", "2.45.0", "mpm/include/rclogs.h", "RC02E_Release_2_45")]
        public enum eventLogCommsTypes_v2_45_0
        {
            /// <summary>
            /// All values here are implicit: the five CmdRefusal members take 0 to 4 and
            /// SessionStartedMMI follows at 5. Each later group of five continues in sequence, up
            /// to URfailedTDI at 36.
            /// </summary>
            eventLogCommsCmdRefusalMMI,
            eventLogCommsCmdRefusalIOI,
            eventLogCommsCmdRefusalPCI,
            eventLogCommsCmdRefusalTCI,
            eventLogCommsCmdRefusalTDI,
            eventLogCommsSessionStartedMMI,
            eventLogCommsSessionStartedIOI,
            eventLogCommsSessionStartedPCI,
            eventLogCommsSessionStartedTCI,
            eventLogCommsSessionStartedTDI,
            eventLogCommsSessionCompletedMMI,
            eventLogCommsSessionCompletedIOI,
            eventLogCommsSessionCompletedPCI,
            eventLogCommsSessionCompletedTCI,
            eventLogCommsSessionCompletedTDI,
            eventLogCommsAuthOkMMI,
            eventLogCommsAuthOkIOI,
            eventLogCommsAuthOkPCI,
            eventLogCommsAuthOkTCI,
            eventLogCommsAuthOkTDI,
            eventLogCommsAuthFailedMMI,
            eventLogCommsAuthFailedIOI,
            eventLogCommsAuthFailedPCI,
            eventLogCommsAuthFailedTCI,
            eventLogCommsAuthFailedTDI,
            eventLogCommsRestartPCI,
            eventLogCommsRestartTCI,
            eventLogCommsRestartTDI,
            eventLogCommsURinitiatedPCI,
            eventLogCommsURinitiatedTCI,
            eventLogCommsURinitiatedTDI,
            eventLogCommsURconfirmedPCI,
            eventLogCommsURconfirmedTCI,
            eventLogCommsURconfirmedTDI,
            eventLogCommsURfailedPCI,
            eventLogCommsURfailedTCI,
            eventLogCommsURfailedTDI,
            /// <summary>
            /// TypeLast is 37 in this layout. The CmdRefusalTCI1 alias after it resets the implicit
            /// counter, so any member added after the alias without its own value would get 4 and
            /// duplicate CmdRefusalTDI.
            /// </summary>
            eventLogCommsTypeLast,
            eventLogCommsCmdRefusalTCI1 = 3
        }

}
