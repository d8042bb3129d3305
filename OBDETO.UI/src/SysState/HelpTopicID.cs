namespace OBDETO.UI.SysState
{
    /// <summary>
    /// Topic ids of the offline help (CHM) for the screens that name theirs through this list.
    /// </summary>
    internal enum HelpTopicID
    {
        Src_SysStatePresets_Library = 78,
    }
}
