namespace CYDENOR.Common
{
    /// <summary>Build flavour of a program.</summary>
    public enum eBuildTypes
    {
        Unknown = 0,
        Release = 1,
        Debug = 2,
        CYDENOR = 3,
        Transformer = 4,
        BT_86 = 5,

        None = Unknown,
        Normal = Release,
        defUserRelease = Release,
        FullVersion = Release,
    }
}
