namespace VeltaRio
{
    /// <summary>
    /// Recloser control types as a recloser node stores them (RecloserNode.RCType); only the
    /// unknown type, -1 as a node made before its type is known has, has a name of its own.
    /// </summary>
    public enum eRCTypes
    {
        Unknown = -1,
    }

    /// <summary>
    /// Sub-functionality values of a recloser; 0 is the undefined value a sub-functionality list
    /// starts with and that is never offered as a choice.
    /// </summary>
    public enum eRecloserSubfunct
    {
        Undefined = 0,
    }
}
