using System.Xml.Serialization;

namespace CYDENOR.Common
{
    /// <summary>Build flavour of a program (aliases as for eLangs: own names first for ToString).
    /// Aliases carry [XmlIgnore], so XmlSerializer writes (and reads) the own names only.</summary>
    public enum eBuildTypes
    {
        [XmlIgnore] None = Unknown,
        Unknown = 0,
        [XmlIgnore] Normal = Release,
        [XmlIgnore] FullVersion = Release,
        Release = 1,
        [XmlIgnore] defUserRelease = Release,
        Debug = 2,
        CYDENOR = 3,
        Transformer = 4,
        BT_86 = 5,
    }
}
