namespace OBDETO.CM15.Structs.Settings.UDDG
{
    /// <summary>
    /// Stored as a byte, so there is room for at most 256 element types; values are implicit, so
    /// insert only at the end.
    /// </summary>
    enum eElemType : byte
    {
        _Ref = 0,
        /// <summary>
        /// The digit suffixes are consecutive, e.g. AND1 is 1 and AND8 is 8, so a variant number
        /// can be derived from the offset to the first member.
        /// </summary>
        AND1,
        AND2,
        AND3,
        AND4,
        AND5,
        AND6,
        AND7,
        AND8,
        OR1,
        OR2,
        OR3,
        OR4,
        OR5,
        OR6,
        OR7,
        OR8,
        XOR1,
        XOR2,
        XOR3,
        XOR4,
        XOR5,
        XOR6,
        XOR7,
        XOR8,
        Dtrigger,
        _CntInc,
        _CntDec,
        RelayFloatDirect,
        RelayFloatInverse,
        Comparator,
        _Delay,
        _BitwiseAND,
        DelayedPulse,
        RStrigger,
        RelayU16Direct,
        RelayU16Inverse,
        _CntRev,
        /// <summary>
        /// PulseRising1 is 38 and PulseFalling1 is 46; each family spans eight consecutive codes.
        /// </summary>
        PulseRising1,
        PulseRising2,
        PulseRising3,
        PulseRising4,
        PulseRising5,
        PulseRising6,
        PulseRising7,
        PulseRising8,
        PulseFalling1,
        PulseFalling2,
        PulseFalling3,
        PulseFalling4,
        PulseFalling5,
        PulseFalling6,
        PulseFalling7,
        PulseFalling8
    }
}
