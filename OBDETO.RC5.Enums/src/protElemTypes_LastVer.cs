/*
 * Lists the protection-element event codes of the trip log, numbered 0 to 52 without gaps, with
 * Last at 53. The attribute links the enum to protElemTypes_v2_84_1. Codes 0 to 50 match
 * protElemTypes_v2_76_40 name for name and value for value, and HLNSOC (51) and VVS (52) follow
 * them. A 51 read with protElemTypes_v2_76_40 is that enum's Last, but here it names HLNSOC.
 */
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
    [EnumLastVersion(typeof(protElemTypes_v2_84_1))]
    public enum protElemTypes_LastVer
    {
        /// <summary>
        /// Codes 0 to 8 are three groups of phases A, B and C. The code for group g and phase p,
        /// both counted from zero, is 3·g + p, so OC2B is 3·1 + 1 = 4.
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
        /// <summary>
        /// EF1 to EF3 take 9 to 11, right after the nine phase codes.
        /// </summary>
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
        protElemSI          = 37,
        protElemCLC         = 38,
        protElemNVS         = 39,
        protElemNAP         = 40,
        protElemARNAP       = 41,
        protElemSEC         = 42,
        protElemOCIDA       = 43,
        /// <summary>
        /// The OCID trio A, B, C (43 to 45) is followed by EFID and SEFID (46 and 47), the same A,
        /// B, C then EF, SEF order as codes 0 to 16.
        /// </summary>
        protElemOCIDB       = 44,
        protElemOCIDC       = 45,
        protElemEFID        = 46,
        protElemSEFID       = 47,
        protElemARSEC       = 48,
        protElemNSOC        = 49,
        protElemROCOF       = 50,
        /// <summary>
        /// HLNSOC and VVS take 51 and 52, the values after ROCOF, so every lower code keeps its
        /// value.
        /// </summary>
        protElemHLNSOC      = 51,
        protElemVVS         = 52,
        /// <summary>
        /// Last, 53, counts codes 0 to 52 and is not itself an event type.
        /// </summary>
        protElemTypeLast    = 53,
    }
}
