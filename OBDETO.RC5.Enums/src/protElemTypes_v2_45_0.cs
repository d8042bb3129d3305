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
                 "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
    public enum protElemTypes_v2_45_0
    {
        /// <summary>
        /// The oldest protection numbering shown; codes 0 to 31 keep the same names and values in
        /// every later one.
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
        /// <summary>
        /// Codes 32 to 34 are reserved here; later numberings give 32 and 33 real names, so a
        /// stored 32 decodes differently by release.
        /// </summary>
        protElemRsrvd1      = 32,
        protElemRsrvd2      = 33,
        protElemRsrvd3      = 34,
        /// <summary>
        /// The end marker is 34 + 1 = 35.
        /// </summary>
        protElemTypeLast    = 35,
    }
}
