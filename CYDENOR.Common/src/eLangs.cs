using System.Xml.Serialization;

namespace CYDENOR.Common
{
    /// <summary>User interface languages. Other spellings the callers use (RUS, Eng, ...) are
    /// aliases; members stand in ascending value order with each language's own name where
    /// Enum.GetName's binary search looks, so ToString gives "RU", "EN", ...
    /// Aliases carry [XmlIgnore], so XmlSerializer writes (and reads) the own names only.</summary>
    public enum eLangs
    {
        [XmlIgnore] ru_RU = RU,
        [XmlIgnore] NATIVE = RU,
        [XmlIgnore] RUS = RU,
        RU = 0,
        [XmlIgnore] rus = RU,
        [XmlIgnore] Eng = EN,
        [XmlIgnore] ENG = EN,
        [XmlIgnore] En = EN,
        EN = 1,
        [XmlIgnore] English = EN,
        [XmlIgnore] LangSys = EN,
        [XmlIgnore] en = EN,
        [XmlIgnore] eng = EN,
        PL = 2,
        PT = 3,
        ES = 4,
        CN = 5,
    }
}
