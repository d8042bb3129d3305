namespace OBDETO.CM18.Settings
{
    /// <summary>
    /// Virtual data points of a protection stage that are not device values: the TCC library
    /// selected for side 1 (VirtLibrary) and side 2 (VirtLibrary2). The member names are the DP
    /// names.
    /// </summary>
    internal enum eVirtualElemVals
    {
        VirtLibrary,
        VirtLibrary2
    }
}
