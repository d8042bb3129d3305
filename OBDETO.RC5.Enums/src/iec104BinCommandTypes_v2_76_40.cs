

namespace OBDETO.RC5.Enums
{
    [EnumVersion("",
        enumName: "iec104BinCommandTypes",
        version: "2.76.40",
        releaseTag: "CYSAVIA (2.76.40)-(01.03.2021)",
        filePath: "mpm/include/commspnts.h"
    )]   
    public enum iec104BinCommandTypes_v2_76_40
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
        iec104CCVOn                = 32, /*!< Включить КВ/КВО */
        iec104ResetFltFlags        = 33, /*!< "Сброс светодиодов" */
        iec104tRstFLVals           = 34, /*!< "Сброс показаний" */    
        /// <summary>
        /// The voltage, frequency and related protection commands are appended at 35 to 47. The
        /// values 0 to 34 are unchanged from 2.75.0.
        /// </summary>
        iec104SetUVOn              = 35, /*!< Включить напряжение в сети (МТЗ-U) */
        iec104SetOVOn              = 36, /*!< Включить перенапряжение в сети (измерение П) */
        iec104SetVoltProtOn        = 37, /*!< Включить все защиты U */
        iec104SetUFOn              = 38, /*!< Включить частоту в сети < f */
        iec104SetOFOn              = 39, /*!< Включить частоту в сети > f */
        iec104SetFreqProtOn        = 40, /*!< Включить все защиты F */
        iec104SetVUOn              = 41, /*!< Включить защиту по минимуму допустимого напряжения */       
        iec104SetCUOn              = 42, /*!< Включить контроль напряжения */
        iec104SetBFOn              = 43, /*!< Включить прорыв к повреждению за выключателем */
        iec104SetLSOn              = 44, /*!< Включить защиту от набросов нагрузки */
        iec104SetNVSOn             = 45, /*!< Включить защиту от самопроизвольного включения выключателя */
        iec104SetNAPOn             = 46, /*!< Включить наброс активной мощности */
        /// <summary>
        /// This command, at 47, is present in 2.76.40. It is absent from 2.76.69 and 2.76.7, where
        /// the count member is 47 instead.
        /// </summary>
        iec104SetNSOCOn            = 47, /*!< Включить наброс (сброс) соcФи  */
        /// <summary>
        /// The count member is 48 here, one more than in 2.76.69 and 2.76.7.
        /// </summary>
        iec104BinCommandLast       = 48
        } // public enum iec104BinCommandTypes_v2_76_40
    }
