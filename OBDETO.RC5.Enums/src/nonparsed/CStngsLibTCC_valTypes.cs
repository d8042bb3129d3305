namespace OBDETO.RC5.Enums.nonparsed
{
    /// <summary>
    /// Values 0 to 20 identify trip curve parameters; valTypeLast = 21 is one past the last and
    /// equals the number of parameter kinds.
    /// </summary>
    public enum CStngsLibTCC_valTypes
    {
        valTCCType = 0,
        valTCCName = 1,
        valANSI_A = 2,
        valANSI_B = 3,
        valANSI_D = 4,
        valANSI_n = 5,
        valIEC_A = 6,
        valIEC_n = 7,
        valTELI_NumSects = 8,
        valTELI_NumSections = 9,
        valTELI_I0 = 10,
        valTELI_I1 = 11,
        valTELI_I2 = 12,
        valTELI_I3 = 13,
        valTELI_T0 = 14,
        valTELI_T1 = 15,
        valTELI_T2 = 16,
        valTELI_T3 = 17,
        valTELI_Ias0 = 18,
        valTELI_Ias1 = 19,
        valTELI_SectArray = 20,
        /// <summary>
        /// Keep this member last and equal to the count when adding a parameter kind, so it stays
        /// one past the highest real kind.
        /// </summary>
        valTypeLast = 21,
        /// <summary>
        /// Names used by 017 (RC5TccLib). The TELI curve runs through (Ip, Tmax), (I1, T1), (I2, T2), (Imax, Tmin),
        /// i.e. points 0 to 3; Ias2/Ias3 are the two Ias values.
        /// </summary>
        A = valANSI_A,
        B = valANSI_B,
        D = valANSI_D,
        N = valANSI_n,
        A_IEC = valIEC_A,
        N_IEC = valIEC_n,
        Number_of_Section = valTELI_NumSections,
        Ip = valTELI_I0,
        Tmax = valTELI_T0,
        I1 = valTELI_I1,
        T1 = valTELI_T1,
        I2 = valTELI_I2,
        T2 = valTELI_T2,
        Imax = valTELI_I3,
        T_min_index = valTELI_T3,
        Ias2 = valTELI_Ias0,
        Ias3 = valTELI_Ias1
    }
}
