namespace OBDETO.UI.UDDG
{
    /// <summary>
    /// Which incoming signals the signal selector offers: all, binary (yes/no) ones only, or
    /// numerical ones only.
    /// </summary>
    public enum eSignalTypes
    {
        All,
        Binary,
        Numerical,
    }

    /// <summary>
    /// Table of incoming signals whose rows the signal selector filters by value type.
    /// </summary>
    interface IDTUddgSignal
    {
        /// <summary>Null shows all signals; true only binary ones, false only numerical ones.</summary>
        bool? ShowBooleansOnly { get; set; }
    }
}
