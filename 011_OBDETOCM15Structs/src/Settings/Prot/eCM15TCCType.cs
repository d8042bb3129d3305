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
        TELA = 8
    }
}
