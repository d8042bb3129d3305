namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsUDDG", "elemTypes", "2.45.0",
                  "mpm/include/stngsuddg.h",
                  "RC02E_Release_2_45")]
    public enum CStngsUDDG_elemTypes
    {
        /// <summary>
        /// Each element kind has the same position as its operand kind in CStngsUDDG_oprdTypes,
        /// from oprdLogElem to oprdRelay at 0 to 4.
        /// </summary>
        elemLogElem,
        elemTrigger,
        elemCt,
        elemDelay,
        elemRelay,
        elemTypeLast,
        /// <summary>
        /// Names used by 017 (RC5UddgSettingsConverter).
        /// </summary>
        LogicGate = elemLogElem,
        Trigger = elemTrigger,
        Delay = elemDelay,
        Relay = elemRelay,
        /// <summary>Spelling used by 017 (RC5UddgDataConverter).</summary>
        TRIGGER = elemTrigger,
        DELAY = elemDelay,
        RELAY = elemRelay,
        LOGIC_GATE = elemLogElem
    }

    [EnumVersion("CStngsUDDG", "fnTypes", "2.45.0",
                  "mpm/include/stngsuddg.h",
                  "RC02E_Release_2_45")]
    public enum CStngsUDDG_fnTypes
    {
        /// <summary>
        /// The function codes are positional, from fnAnd at 0 to fnDeadband at 14, and fnTypeLast
        /// is 15. Adding a member anywhere except before fnTypeLast renumbers the later functions.
        /// </summary>
        fnAnd,
        fnOr,
        fnXor,
        fnEq,
        fnLeq,
        fnBeq,
        fnNeq,
        fnNot,
        fnMask,
        fnMax,
        fnMin,
        fnPlus,
        fnMinus,
        fnAbs,
        fnDeadband,
        fnTypeLast
    }

    [EnumVersion("CStngsUDDG", "inpTypes", "2.45.0",
                  "mpm/include/stngsuddg.h",
                  "RC02E_Release_2_45")]
    public enum CStngsUDDG_inpTypes
    {
        /// <summary>
        /// There are four input modes, 0 to 3. inpTypeLast (4) is the count.
        /// </summary>
        inpDirect,
        inpInverse,
        inpRisingEdge,
        inpFallingEdge,
        inpTypeLast,
        /// <summary>
        /// Name used by 017 (RC5UddgSettingsConverter).
        /// </summary>
        Inverse = inpInverse,
        /// <summary>Spelling used by 017 (RC5UddgDataConverter).</summary>
        InvertingInput = inpInverse,
        NonInvertingInput = inpDirect
    }

    [EnumVersion("CStngsUDDG", "logInpTypes", "2.45.0",
                  "mpm/include/stngsuddg.h",
                  "RC02E_Release_2_45")]
    public enum CStngsUDDG_logInpTypes
    {
        /// <summary>
        /// These are the logic-input positions D, C, R and S at 0 to 3. logInpTypeLast is 4.
        /// </summary>
        logInpD,
        logInpC,
        logInpR,
        logInpS,
        logInpTypeLast,
        /// <summary>
        /// Names used by 017 (RC5UddgSettingsConverter): C1 is the set input, C0 the reset input.
        /// </summary>
        D = logInpD,
        C = logInpC,
        C0 = logInpR,
        C1 = logInpS,
        /// <summary>
        /// Spelling used by 017 (RC5UddgDataConverter): the plain (data) input, the OR-ed clock inputs,
        /// and the set and reset inputs of a trigger.
        /// </summary>
        None = logInpD,
        OR = logInpC,
        Set = logInpS,
        Reset = logInpR
    }

    [EnumVersion("CStngsUDDG", "oprdTypes", "2.45.0",
                  "mpm/include/stngsuddg.h",
                  "RC02E_Release_2_45")]
    public enum CStngsUDDG_oprdTypes
    {
        oprdLogElem,
        oprdTrigger,
        oprdCt,
        oprdDelay,
        oprdRelay,
        /// <summary>
        /// The reserved slots 5 to 8 keep oprdStateSys at 9 and the later operand kinds in their
        /// places. Removing a slot would renumber those kinds.
        /// </summary>
        oprdRsrvd1,
        oprdRsrvd2,
        oprdRsrvd3,
        oprdRsrvd4,
        oprdStateSys,
        oprdStngProt,
        oprdStngSys,
        oprdStngComms,
        oprdUint16,
        oprdUint32,
        oprdTypeLast,
        /// <summary>
        /// Spelling used by 017 (RC5UddgDataConverter, RC5UddgOprd): the operand is the output of
        /// another element, or a contact (S, an incoming signal), or a protection setting (P, a parameter).
        /// </summary>
        Contact = oprdCt,
        LogicGate = oprdLogElem,
        Trigger = oprdTrigger,
        Delay = oprdDelay,
        Relay = oprdRelay,
        S = oprdCt,
        P = oprdStngProt
    }

    /// <summary>
    /// Logic gate function as 017 (RC5UddgDataConverter) names it: ANY_ONE is the OR of the inputs.
    /// </summary>
    public enum CStngsUDDG_logTypes
    {
        ANY_ONE = CStngsUDDG_fnTypes.fnOr
    }

    [EnumVersion("CStngsUDDG", "outTypes", "2.45.0",
                  "mpm/include/stngsuddg.h",
                  "RC02E_Release_2_45")]
    public enum CStngsUDDG_outTypes
    {
        /// <summary>
        /// outTypeLast (2) counts the two output modes.
        /// </summary>
        outDirect,
        outInverse,
        outTypeLast
    }    
}
