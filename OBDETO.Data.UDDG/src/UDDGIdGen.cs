using System;

namespace OBDETO.Data.UDDG
{
    /// <summary>
    /// The byte-sized enums are serializable, so their numeric values must not change once data has
    /// been stored.
    /// </summary>
    [Serializable]
    public enum eContactTypes : byte
    {
        Direct = 0,
        Inverse = 1,
        Rising = 2,
        Falling = 3,
    }

    [Serializable]
    public enum eInputGroups : byte
    {
        None = 0,
        D = 1,
        C = 2,
        S = 3,
        R = 4,
        // Other spellings: a gate's or a one-input element's inputs have no group; DC is the D input.
        A1 = None, NONE_GROUP = None, Active = None, DC = D,
    }

    public enum ePortTypes
    {
        Unknown,
        Input,
        Output,
        Undefined = Unknown,
    }

    /// <summary>
    /// The enum name lists the trigger's inputs, matching the D, C, S and R groups of eInputGroups.
    /// </summary>
    [Serializable]
    public enum eTriggerTypes : byte
    {
        // Defines a trigger element type.
        // The name of a enum term defines the trigger type and
        // the set of the trigger inputs.
        DC = 0,
        DCR = 1,
        DCS = 2,
        DCRS = 3,
        RS = 4,
    }

    public enum eUDDGGates : byte
    {
        AND = 0,
        OR = 1,
        XOR = 2,
        NOT = 3,
        And = AND, Or = OR, Xor = XOR, Eor = XOR, Not = NOT, Inverse = NOT, Inverter = NOT,
    }

    public enum eUDDGOperators
    {
        AND2 = 0,
        AND3 = 1,
        AND4 = 2,
        AND5 = 3,
        AND6 = 4,
        AND7 = 5,
        AND8 = 6,
        OR2 = 7,
        OR3 = 8,
        OR4 = 9,
        OR5 = 10,
        OR6 = 11,
        OR7 = 12,
        OR8 = 13,
        XOR2 = 14,
        XOR3 = 15,
        XOR4 = 16,
        XOR5 = 17,
        XOR6 = 18,
        XOR7 = 19,
        XOR8 = 20,
        /// <summary>
        /// Values 23 to 27 are the obsolete triggers (only read, never written); 22 and 48 to 49
        /// are unused. Existing numbers must stay fixed, so new kinds take free values.
        /// </summary>
        Delay = 21,
        Out = 28,
        Relay = 29,
        TRG2 = 30,
        TRG3 = 31,
        TRG4 = 32,
        TRG5 = 33,
        TRG6 = 34,
        TRG7 = 35,
        TRG15_8 = 36,
        TRG17_9 = 37,
        TRG19_10 = 38,
        TRG21_11 = 39,
        TRG23_12 = 40,
        TRG25_13 = 41,
        TRG14 = 42,
        TRG16 = 43,
        TRG18 = 44,
        TRG20 = 45,
        TRG22 = 46,
        TRG24 = 47,
        Comparator = 50,
        Inverter = 51,
        // Legacy names used by the converters: gate ranges by input count, and the trigger ranges.
        AND_2 = AND2, AND_8 = AND8, OR_2 = OR2, OR_8 = OR8, XOR_2 = XOR2,
        LogicAND2Input = AND2, LogicAND4Input = AND4, LogicOR2Input = OR2, LogicOR4Input = OR4, LogicXOR = XOR2,
        TriggerD = TRG2, TriggerT = TRG24,
        TriggerD_obsolete = 23, TriggerT_obsolete = 27,
    }

    [Serializable]
    public enum eUDDGRelays : byte
    {
        Direct = 0,
        Inverse = 1,
        ctDirect = Direct, NoInverse = Direct, ctInverse = Inverse,
    }
}
