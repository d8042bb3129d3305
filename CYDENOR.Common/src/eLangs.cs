namespace CYDENOR.Common
{
    /// <summary>User interface languages.</summary>
    public enum eLangs
    {
        RU = 0,
        EN = 1,
        PL = 2,
        PT = 3,
        ES = 4,
        CN = 5,

        // Other spellings used by callers.
        RUS = RU,
        rus = RU,
        ru_RU = RU,
        NATIVE = RU,
        ENG = EN,
        Eng = EN,
        eng = EN,
        En = EN,
        en = EN,
        English = EN,
        LangSys = EN,
    }
}
