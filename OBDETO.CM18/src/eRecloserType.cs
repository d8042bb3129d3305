namespace OBDETO.CM18
{
    /// <summary>Тип реклоузера</summary>
    internal enum eRecloserType
    {
        /// <summary>Неизвестный тип</summary>
        Unknown = -1,
        /// <summary>Реклоузер KYLE</summary>
        Recloser = 0,
        /// <summary>Реклоузер ROBUST</summary>
        Switchgear = 1,
        /// <summary>Особый тип реклоузера</summary>
        Custom = 2
    }
}
