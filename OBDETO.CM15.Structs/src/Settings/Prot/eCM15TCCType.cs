namespace OBDETO.CM15.Structs.Settings.Prot
{
    /// <summary>
    /// Numeric values are fixed explicitly because they are stored as curve codes; changing them
    /// would remap saved curves.
    /// </summary>
    public enum eCM15TCCType : int
    {
        ANSI_MI = 0,
        ANSI_VI = 1,
        ANSI_EI = 2,
        IEC_I = 3,
        IEC_VI = 4,
        IEC_EI = 5,
        TD = 6,
        TELI = 7,
        TELA = 8,

        // Curve codes of the firmware curve table (009 CM15ProtGroupSettings), each its own code
        ABB_CO_8 = 9,
        ABB_CO_9 = 10,
        ABB_CO_11 = 11,
        GE_I_2T = 12,
        GE_I_4T = 13,
        GE_T_6 = 14,
        IEC_NI = 15,
        USER_DEF = 16,
        S_OC = 17
    }
}
