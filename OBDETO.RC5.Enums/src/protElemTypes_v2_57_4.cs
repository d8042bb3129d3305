namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Типы событий в журнале срабатываний.
    /// Перечисление может существенно расшириться при переходе к истинно
    /// многофункциональным терминалам.
    /// Данные дублируются во внутренних foreign-таблицах БД:
    /// res.tprotelems и res.{a, b, c, 1, 2}mtz.
    /// В таблице dictconst содержатся соответствия между кодом события и
    /// текстом названия.
    /// </summary>
    [EnumVersion("", "protElemTypes",
                 "2.57.4", "mpm/include/rctypes.h", "3f2c168cd997bffad8e0fe3487e49f53a27ebbe6")]
    public enum protElemTypes_v2_57_4
    {
        /// <summary>
        /// Codes 0 to 33 match 2.50.0.
        /// </summary>
        protElemOC1A        =  0,
        protElemOC1B        =  1,
        protElemOC1C        =  2,
        protElemOC2A        =  3,
        protElemOC2B        =  4,
        protElemOC2C        =  5,
        protElemOC3A        =  6,
        protElemOC3B        =  7,
        protElemOC3C        =  8,
        protElemEF1         =  9,
        protElemEF2         = 10,
        protElemEF3         = 11,
        protElemLLOCA       = 12,
        protElemLLOCB       = 13,
        protElemLLOCC       = 14,
        protElemLLEF        = 15,
        protElemSEF         = 16,
        protElemVU          = 17,
        protElemCU          = 18,
        protElemUV          = 19,
        protElemUF          = 20,
        protElemVRC         = 21,
        protElemAROC        = 22,
        protElemARSEF       = 23,
        protElemARUV        = 24,
        protElemARUF        = 25,
        protElemABR         = 26,
        protElemCLP         = 27,
        protElemBF          = 28,
        protElemLS          = 29,
        protElemSD          = 30,
        protElemART         = 31,
        protElemOV          = 32,
        protElemAROV        = 33,
        /// <summary>
        /// Value 34 was reserved in 2.50.0 and is named from this release on.
        /// </summary>
        protElemOF          = 34,
        /// <summary>
        /// Appended past the old end marker 35.
        /// </summary>
        protElemAROF        = 35,
        /// <summary>
        /// The end marker is 35 + 1 = 36.
        /// </summary>
        protElemTypeLast    = 36,
    }
}
