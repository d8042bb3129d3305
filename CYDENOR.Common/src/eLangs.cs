namespace CYDENOR.Common
{
    /// <summary>User interface languages. Other spellings the callers use (RUS, Eng, ...) are
    /// aliases; members stand in ascending value order with each language's own name where
    /// Enum.GetName's binary search looks, so ToString gives "RU", "EN", ...</summary>
    public enum eLangs
    {
        ru_RU = RU,
        NATIVE = RU,
        RUS = RU,
        RU = 0,
        rus = RU,
        Eng = EN,
        ENG = EN,
        En = EN,
        EN = 1,
        English = EN,
        LangSys = EN,
        en = EN,
        eng = EN,
        PL = 2,
        PT = 3,
        ES = 4,
        CN = 5,
    }
}
