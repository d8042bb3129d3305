/*
 * Numbers every input and output signal value for release 2.76.69 by position, so each member's
 * integer comes from its place in the list. Inserting, removing or reordering a member shifts
 * every value after it. Inputs fill 1 to 27 and outputs 28 to 109, and each range is marked by a
 * start member and a one-past-the-end last member.
 */
namespace OBDETO.RC5.Enums {

    /// <summary>
    /// Valid values for the input and output signals, release 2.76.69
    /// </summary>
    [EnumVersion("CStngsSysIOI", "valTypes", "2.76.69", "mpm/include/stngssys.h", "CYSAVIA (2.76.69)-(11.06.2020)")]
    public enum CStngsSysIOI_valTypes_v2_76_69
    {
        valMode, // Signal mode 0=unselected, 1=selected //, (0)

        // Input Signals
        valInpTypeStart,
        /// <summary>
        /// valInpOpen aliases valInpTypeStart, so both equal 1 and the first input shares the range
        /// marker's value.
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
        valInpNAPOn,         // 59N Neutral Overvoltage Protection on //, (27)

        /// <summary>
        /// valInpTypeLast is one past the last input (27 + 1 = 28), so the input count is
        /// valInpTypeLast - valInpTypeStart = 28 - 1 = 27.
        /// </summary>
        valInpTypeLast,

        // Output Signals
        valOutTypeStart = valInpTypeLast,
        valOutRemoteOn = valOutTypeStart,  // CB Remote //, (28)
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

        /// <summary>
        /// The first block of user-defined outputs runs from valOutUD1 = 47 to valOutUD12 = 58,
        /// which puts valOutRTUon at 59 and valOutUD13 at 60.
        /// </summary>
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
        valOutRTUon,      // RTUon //, (59)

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
        /// valOutUD49 ends at 96, so valOutCCVOn is 97 and the protection outputs run up to
        /// valOutNAPOn = 109.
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

        /// <summary>
        /// valOutTypeLast is 110 and valTypeLast equals it, so the output count is 110 - 28 = 82.
        /// </summary>
        valOutTypeLast,
        valTypeLast = valOutTypeLast,
    }
}
