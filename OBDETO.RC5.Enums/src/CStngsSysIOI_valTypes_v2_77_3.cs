/*
 * Numbers the signal values for release 2.77.3 in three position-based ranges: inputs 1 to 29,
 * outputs 30 to 113 and user-defined VIOM signals 114 to 153. Each range is bounded by a start
 * member and a one-past-the-end last member. Because every value follows from its position, adding
 * a member anywhere shifts all later ranges. valTypeLast equals 154, one past the highest signal
 * value.
 */
namespace OBDETO.RC5.Enums {

    /// <summary>
    /// Valid values for the input and output signals, release 2.77.3
    /// </summary>
    [EnumVersion("CStngsSysIOI", "valTypes", "2.77.3", "mpm/include/stngssys.h", "CYSAVIA (2.77.3)-(09.04.2021)")]
    public enum CStngsSysIOI_valTypes_v2_77_3
    {
        /// <summary>
        /// valMode sits at 0, outside every signal range, which is why inputs start at 1.
        /// </summary>
        valMode, // Signal mode 0=unselected, 1=selected //, (0)

        // Input Signals
        valInpTypeStart,
        /// <summary>
        /// valInpOpen and valInpTypeStart both equal 1, and valInpROCOFOn is 29, so valInpTypeLast
        /// is 30, giving 30 - 1 = 29 inputs.
        /// </summary>
        valInpOpen = valInpTypeStart,    // CB Remote Open //, (1)
        valInpClose,
        valInpGrp1On,
        valInpGrp2On,
        valInpGrp3On,
        valInpGrp4On,
        valInpProtOn,
        valInpEFon,
        valInpSEFon,
        valInpLLon,
        valInpARon,
        valInpABRon,
        valInpRTUon,
        valInpCCVOn,
        valInpRstFltFlags,
        valInpUVOn,
        valInpOVOn,
        valInpVoltProtOn,
        valInpUFOn,
        valInpOFOn,
        valInpFreqProtOn,
        valInpVUOn,
        valInpCUOn,
        valInpBFOn,
        valInpLSOn,
        valInpNVSOn,
        valInpNAPOn,
        valInpNSOCOn,         // Network Stage & Over-current Step Selectivity protection //, (28)
        valInpROCOFOn,        // Rate of change of frequency protection //, (29)

        valInpTypeLast,

        // Output Signals
        valOutTypeStart = valInpTypeLast,
        /// <summary>
        /// Every output below follows from this start of 30: valOutWarn is 48, valOutUD1 to
        /// valOutUD12 are 49 to 60, valOutRTUon is 61 and valOutUD13 is 62.
        /// </summary>
        valOutRemoteOn = valOutTypeStart,  // CB Remote //, (30)
        valOutLockout,
        valOutARinitiated,
        valOutProtActive,
        valOutClosed,
        valOutGrp1On,
        valOutGrp2On,
        valOutGrp3On,
        valOutGrp4On,
        valOutProtOn,
        valOutEFon,
        valOutSEFon,
        valOutLLon,
        valOutARon,
        valOutABRon,
        valOutDoorOpen,
        valOutRCMflt,
        valOutMalf,
        valOutWarn,

        valOutUD1,
        valOutUD2,
        valOutUD3,
        valOutUD4,
        valOutUD5,
        valOutUD6,
        valOutUD7,
        valOutUD8,
        valOutUD9,
        valOutUD10,
        valOutUD11,
        valOutUD12,

        // Defined position , not at end
        valOutRTUon,

        valOutUD13,
        valOutUD14,
        valOutUD15,
        valOutUD16,
        valOutUD17,
        valOutUD18,
        valOutUD19,
        valOutUD20,
        valOutUD21,
        valOutUD22,
        valOutUD23,
        valOutUD24,
        valOutUD25,
        valOutUD26,
        valOutUD27,
        valOutUD28,
        valOutUD29,
        valOutUD30,
        valOutUD31,
        valOutUD32,
        valOutUD33,
        valOutUD34,
        valOutUD35,
        valOutUD36,
        valOutUD37,
        valOutUD38,
        valOutUD39,
        valOutUD40,
        valOutUD41,
        valOutUD42,
        valOutUD43,
        valOutUD44,
        valOutUD45,
        valOutUD46,
        valOutUD47,
        valOutUD48,
        valOutUD49,

        /// <summary>
        /// valOutUD49 is 98, so valOutCCVOn is 99 and the range closes with valOutNSOCOn = 112 and
        /// valOutROCOFOn = 113.
        /// </summary>
        valOutCCVOn,
        valOutUVOn,
        valOutOVOn,
        valOutVoltProtOn,
        valOutUFOn,
        valOutOFOn,
        valOutFreqProtOn,
        valOutVUOn,
        valOutCUOn,
        valOutBFOn,
        valOutLSOn,
        valOutNVSOn,
        valOutNAPOn,
        valOutNSOCOn,
        valOutROCOFOn,

        valOutTypeLast,

        // VIOM signals.
        valVIOMTypeStart = valOutTypeLast,

        /// <summary>
        /// valOutTypeLast, valVIOMTypeStart and valVIOMUD1 all equal 114, so VIOM signals begin
        /// exactly where outputs end, and there are 114 - 30 = 84 outputs.
        /// </summary>
        valVIOMUD1 = valVIOMTypeStart,
        valVIOMUD2,
        valVIOMUD3,
        valVIOMUD4,
        valVIOMUD5,
        valVIOMUD6,
        valVIOMUD7,
        valVIOMUD8,
        valVIOMUD9,
        valVIOMUD10,
        valVIOMUD11,
        valVIOMUD12,
        valVIOMUD13,
        valVIOMUD14,
        valVIOMUD15,
        valVIOMUD16,
        valVIOMUD17,
        valVIOMUD18,
        valVIOMUD19,
        valVIOMUD20,
        valVIOMUD21,
        valVIOMUD22,
        valVIOMUD23,
        valVIOMUD24,
        valVIOMUD25,
        valVIOMUD26,
        valVIOMUD27,
        valVIOMUD28,
        valVIOMUD29,
        valVIOMUD30,
        valVIOMUD31,
        valVIOMUD32,
        valVIOMUD33,
        valVIOMUD34,
        valVIOMUD35,
        valVIOMUD36,
        valVIOMUD37,
        valVIOMUD38,
        valVIOMUD39,
        valVIOMUD40,
        // End of VIOM signals.

        valVIOMTypeLast,
        /// <summary>
        /// valVIOMUD40 is 153, so valVIOMTypeLast and valTypeLast are 154 and the VIOM range holds
        /// 154 - 114 = 40 signals.
        /// </summary>
        valTypeLast = valVIOMTypeLast,
    }
}
