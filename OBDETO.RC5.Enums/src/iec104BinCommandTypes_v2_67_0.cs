

namespace OBDETO.RC5.Enums
    {
    [EnumVersion("",
        enumName: "iec104BinCommandTypes",
        version: "2.67.0",
        releaseTag: "2e1837675d613037b0691f35aaf109e53355e79d",
        filePath: "mpm/include/commspnts.h"
    )]   
    public enum iec104BinCommandTypes_v2_67_0
        {
        iec104Close              = 0, /*!<  Синхронное включение выключателя (КЗ) */
        iec104SetDummyOn         = 1, /*!<  Дежурный режим */
        iec104SetProtOn          = 2, /*!<  Включить защиту */
        iec104SetARon            = 3, /*!<  Включить АРВ */
        iec104SetEFon            = 4, /*!<  Включить ЗНЗ */
        iec104SetSEFon           = 5, /*!<  Включить ЧЗНЗ */
        iec104SetHLon            = 6, /*!<  Включить холодную линию */
        iec104SetABRon           = 7, /*!<  Включить АПВ */
        iec104SetGroup1on        = 8, /*!<  Включить первую группу уставок */
        iec104SetGroup2on        = 9, /*!<  Включить вторую группу уставок */
        iec104SetGroup3on        = 10, /*!< Включить третью группу уставок */
        iec104SetGroup4on        = 11, /*!< Включить четвертую группу уставок */
        iec104EraseProtCounters  = 12, /*!< Сбросить счетчики срабатываний защит */
        iec104EraseEnergyMeters  = 13, /*!< Сбросить все измерители электроэнергии */
        iec104EraseLogs          = 14, /*!< Сбросить все журналы */
        iec104EraseTCIcounters   = 15, /*!< Сбросить все пакетные команды от ТСС*/
        iec104SetOutput1         = 16, /*!< Команда для силового реле 1 */
        iec104SetOutput2         = 17, /*!< Команда для силового реле 2 */
        iec104SetOutput3         = 18, /*!< Команда для силового реле 3 */
        iec104SetOutput4         = 19, /*!< Команда для силового реле 4 */
        iec104SetOutput5         = 20, /*!< Команда для силового реле 5 */
        iec104SetOutput6         = 21, /*!< Команда для силового реле 6 */
        iec104SetOutput7         = 22, /*!< Команда для силового реле 7 */
        iec104SetOutput8         = 23, /*!< Команда для силового реле 8 */
        iec104SetOutput9         = 24, /*!< Команда для силового реле 9 */
        iec104SetOutput10        = 25, /*!< Команда для силового реле 10 */
        iec104SetOutput11        = 26, /*!< Команда для силового реле 11  */
        iec104SetOutput12        = 27, /*!< Команда для силового реле 12 */
        iec104RsrvdBinCommand1   = 28, /*!< Зарезервированная команда №1 */
        iec104RsrvdBinCommand2   = 29, /*!< Зарезервированная команда №2 */
        iec104RsrvdBinCommand3   = 30, /*!< Зарезервированная команда №3 */
        iec104RsrvdBinCommand4   = 31, /*!< Зарезервированная команда №4 */
        /// <summary>
        /// Here CCVOn is 67, leaving 32 to 66 unassigned. In 2.67.2 and later it is 32, so a raw
        /// value of 67 has a meaning only under this version.
        /// </summary>
        iec104CCVOn              = 67, /*!< Включить КВ/КВО */
        /// <summary>
        /// Because of the gap, the count member (68) is larger than the number of defined commands
        /// (33).
        /// </summary>
        iec104BinCommandLast     = 68 
        } // public enum iec104BinCommandTypes_v2_67_0
    }
