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
                 "2.67.0", "mpm/include/rctypes.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
    public enum protElemTypes_v2_67_0
    {
        /// <summary>
        /// Codes 0 to 36 match 2.62.0.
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
        protElemOF          = 34,
        protElemAROF        = 35,
        protElemARLS        = 36,
        /// <summary>
        /// Codes 37 and 38 are appended; 37 was the end marker in 2.62.0.
        /// </summary>
        protElemSI          = 37,
        protElemCLC         = 38,
        /// <summary>
        /// The end marker is 38 + 1 = 39.
        /// </summary>
        protElemTypeLast    = 39,
    }
}
