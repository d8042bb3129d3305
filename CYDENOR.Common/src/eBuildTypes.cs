namespace CYDENOR.Common
{
    /// <summary>Build flavour of a program (aliases as for eLangs: own names first for ToString).</summary>
    public enum eBuildTypes
    {
        None = Unknown,
        Unknown = 0,
        Normal = Release,
        FullVersion = Release,
        Release = 1,
        defUserRelease = Release,
        Debug = 2,
        CYDENOR = 3,
        Transformer = 4,
        BT_86 = 5,
    }
}
