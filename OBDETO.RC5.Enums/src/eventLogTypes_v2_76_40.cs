namespace OBDETO.RC5.Enums {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    /// <summary>
    /// This build inserts ROCOF at 41. Codes 0 to 40 match 2.76.35, and from eventLogTripReqStart
    /// onward most codes are one higher. For example, the trip request start moves from 41 to 42.
    /// </summary>
    [EnumVersion("","eventLogTypes","2.76.40","mpm/include/rclogs.h",@"CYSAVIA (2.76.40)-(01.03.2021)")]
    public enum eventLogTypes_v2_76_40 {
                
                #region EventsLog
        /// <summary>
        ///Сигналы от защит, вызывающих отключение
        /// </summary>
        eventLogTypeFirst = 0,
        /// <summary>
        ///Защита от обрыва фазы
        /// </summary>
        eventLogFltBF = 0,
        /// <summary>
        ///Защита от короткого замыкания (двух- и трехфазного). Сигнал от комплексной защиты OC1..3
        /// </summary>
        eventLogFltShortCircuit = 1,
        /// <summary>
        ///Защита от замыкания на землю (несрабатывание защиты - оставлено для совместимости с ProView)
        /// </summary>
        eventLogFltSEF = 2,
        /// <summary>
        /// Codes 0 to 41 are the top-level types, each with the same meaning as in 2.76.35, plus
        /// eventLogFltROCOF at 41.
        /// </summary>
        eventLogFltVU = 3,
        eventLogFltCU = 4,
        /// <summary>
        ///Минимальная защита напряжения
        /// </summary>
        eventLogFltUV = 5,
        /// <summary>
        ///Минимальная защита частоты
        /// </summary>
        eventLogFltUF = 6,
        /// <summary>
        ///Защита от потери питания (Резервная)
        /// </summary>
        eventLogFltLS = 7,
        /// <summary>
        ///Пропадание напряжения питания РС
        /// </summary>
        eventLogFltDropout = 8,
        /// <summary>
        ///Сигналы от защит, устанавливающих блокировку повторных включений
        /// </summary>
        eventLogOpen2Lockout = 9,
        /// <summary>
        ///Срабатывания пусковых органов автоматического повторного включения
        /// </summary>
        eventLogOpen2Reclose = 10,
        /// <summary>
        ///Сигналы, событийно соответствующие изменению состояния выключателя
        /// </summary>
        eventLogClosed = 11,
        /// <summary>
        ///Автоматическое повторное включение
        /// </summary>
        eventLogReclosed = 12,
        /// <summary>
        ///Ускорение 0 циклом При включении на КЗ
        /// </summary>
        eventLogZSC = 13,
        /// <summary>
        ///Дискретные сигналы собственно команд оперативного отключения
        /// </summary>
        eventLogTripReq = 14,
        /// <summary>
        ///Дискретные сигналы собственно команд оперативного включения
        /// </summary>
        eventLogCloseReq = 15,
        /// <summary>
        ///Тестирование (имитация) защиты - оставлены 16 значений
        /// </summary>
        eventLogSimStartTestN = 16,
        /// <summary>
        /// The comment on eventLogSimStartTestN says 16 values were kept for it, yet the next code
        /// is 17, and no range is defined for it.
        /// </summary>
        eventLogProtElemAlarm = 17,
        /// <summary>
        ///Резерв
        /// </summary>
        eventLogRsrvd1 = 18,
        /// <summary>
        ///Сигналы от "дополнительных" защит
        /// </summary>
        eventLogAddition = 19,
        /// <summary>
        ///Максимальная защита напряжения
        /// </summary>
        eventLogFltOV = 20,
        /// <summary>
        ///Подключился источник питания контроллера плюсовой полярности
        /// </summary>
        eventLogSourcePlus = 21,
        /// <summary>
        ///Подключился источник питания контроллера минусовой полярности
        /// </summary>
        eventLogSourceMinus = 22,
        /// <summary>
        ///Потеря источника питания
        /// </summary>
        eventLogSourceLost = 23,
        /// <summary>
        /// Codes 21 to 24 report the controller's power source: plus, minus, lost, and found again.
        /// </summary>
        eventLogSourceFound = 24,
        /// <summary>
        ///Изменение состояния выходных элементов УО и УВ
        /// </summary>
        eventLogProtElemResetting = 25,
        /// <summary>
        /// Codes 26 to 28 are CLP states and 29 is an ABR timer event. Their meaning comes only
        /// from the names.
        /// </summary>
        eventLogCLPpassive = 26,
        eventLogCLPcharged = 27,
        eventLogCLPtimingUp = 28,
        eventLogABRtimingUp = 29,
        /// <summary>
        /// Code 30 is the maximum-frequency fault. The maximum-voltage fault (OV) is 20, so the
        /// fault codes are not grouped by kind of protection.
        /// </summary>
        eventLogFltOF = 30,
        /// <summary>
        ///Неуспешное включение на устойчивое короткое замыкание
        /// </summary>
        eventLogFltNVS = 31,
        /// <summary>
        ///Глубокий провал напряжения
        /// </summary>
        eventLogFltNAP = 32,
        /// <summary>
        ///Направленная защита от сверхтоков нулевой последовательности (идентификация КЗ)
        /// </summary>
        eventLogFltOCID = 33,
        /// <summary>
        ///Направленная защита от замыканий на землю по значению тока прямой последовательности (направленная защита от двойных замыканий на землю) (идентификация КЗ)
        /// </summary>
        eventLogFltEFID = 34,
        /// <summary>
        ///Направленная защита от замыканий на землю по активной составляющей тока нулевой последовательности (идентификация КЗ)
        /// </summary>
        eventLogFltSEFID = 35,
        /// <summary>
        ///Событие об обнаружении параметров, указывающих на срабатывание защиты
        /// </summary>
        eventLogProtElemDetected = 36,
        /// <summary>
        ///Событие о фиксации восстановления параметров относительно их срабатывания
        /// </summary>
        eventLogProtElemInterrupted = 37,
        /// <summary>
        ///Событие о срабатывании защиты от междуфазных КЗ
        /// </summary>
        eventLogProtElemOCFlag = 38,
        /// <summary>
        ///Событие о срабатывании защиты на ЗЗ
        /// </summary>
        eventLogProtElemEFFlag = 39,
        /// <summary>
        ///Событие о срабатывании чувствительной защиты на ЗЗ
        /// </summary>
        eventLogProtElemSEFFlag = 40,
        /// <summary>
        ///Максимальная защита скорости изменения частоты
        /// </summary>
        eventLogFltROCOF = 41,
        /// <summary>
        /// eventLogTypeLast is inclusive here, equal to the last real type (41). It grew by one
        /// from 2.76.35 because ROCOF was added.
        /// </summary>
        eventLogTypeLast = 41,
        /// <summary>
        ///Внешняя команда на отключение поступила
        /// </summary>
        eventLogTripReqStart = 42,
        /// <summary>
        ///Внешняя команда на отключение поступила с ИАПТ
        /// </summary>
        eventLogTripReqMMI = 43,
        /// <summary>
        ///Внешняя команда на отключение поступила с входа
        /// </summary>
        eventLogTripReqIOI = 44,
        /// <summary>
        ///Внешняя команда на отключение поступила с ПК
        /// </summary>
        eventLogTripReqPCI = 45,
        /// <summary>
        ///Внешняя команда на отключение поступила с ТУ АСУ СЭ
        /// </summary>
        eventLogTripReqTCI = 46,
        /// <summary>
        ///Внешняя команда на отключение поступила 1-го типа (РАС)
        /// </summary>
        eventLogTripReqTCI1 = 46,
        /// <summary>
        ///Внешняя команда на отключение поступила по дистанционному каналу
        /// </summary>
        eventLogTripReqTDI = 47,
        /// <summary>
        ///Ручное управление
        /// </summary>
        eventLogTripReqManual = 48,
        /// <summary>
        ///Возникновение неразрешённого состояния (не использовалась)
        /// </summary>
        eventLogTripReqUnusedUndef = 49,
        /// <summary>
        ///Нет связи с ШПТН (не использовалась)
        /// </summary>
        eventLogTripReqUnusedAGT = 50,
        /// <summary>
        ///Нет связи с контроллером ВШ (не использовалась)
        /// </summary>
        eventLogTripReqUnusedRTC = 51,
        /// <summary>
        ///От тестов ТРО и ТРВ
        /// </summary>
        eventLogTripReqSim = 52,
        /// <summary>
        ///От присоединения
        /// </summary>
        eventLogTripReqVIOM = 53,
        /// <summary>
        /// Per-protection trip codes run from 54 up to, but not including, eventLogTripReqProtEnd
        /// (89). That gives 35 slots, and only the first has a name.
        /// </summary>
        eventLogTripReqOC1a = 54,
        /// <summary>
        /// Codes 55 to 88 have no name. Enum.IsDefined returns false for them, and ToString gives
        /// the bare number.
        /// </summary>
        eventLogTripReqProtEnd = 89,
        /// <summary>
        /// The range is half-open: 90 is also eventLogCloseReqStart, so it is a close request.
        /// </summary>
        eventLogTripReqEnd = 90,
        /// <summary>
        ///Внешняя команда на включение поступила
        /// </summary>
        eventLogCloseReqStart = 90,
        /// <summary>
        ///Внешняя команда на включение поступила с ИАПТ
        /// </summary>
        eventLogCloseReqMMI = 91,
        /// <summary>
        ///Внешняя команда на включение поступила с входа
        /// </summary>
        eventLogCloseReqIOI = 92,
        /// <summary>
        ///Внешняя команда на включение поступила с ПК
        /// </summary>
        eventLogCloseReqPCI = 93,
        /// <summary>
        ///Внешняя команда на включение поступила с ТУ АСУ СЭ
        /// </summary>
        eventLogCloseReqTCI = 94,
        /// <summary>
        ///Внешняя команда на включение поступила по дистанционному каналу
        /// </summary>
        eventLogCloseReqTDI = 95,
        /// <summary>
        ///Ручное управление (не использовалась)
        /// </summary>
        eventLogCloseReqUnusedManual = 96,
        /// <summary>
        ///Возникновение неразрешённого состояния (не использовалась)
        /// </summary>
        eventLogCloseReqUnusedUndef = 97,
        /// <summary>
        ///Нет связи с ШПТН (не использовалась)
        /// </summary>
        eventLogCloseReqUnusedAGT = 98,
        /// <summary>
        ///Нет связи с контроллером ВШ (не использовалась)
        /// </summary>
        eventLogCloseReqUnusedRTC = 99,
        /// <summary>
        ///От тестов ТРО и ТРВ
        /// </summary>
        eventLogCloseReqSim = 100,
        /// <summary>
        ///От присоединения
        /// </summary>
        eventLogCloseReqVIOM = 101,
        /// <summary>
        /// The close block is the trip block plus 48: 42 + 48 = 90 and 54 + 48 = 102. Codes 103 to
        /// 136 have no name.
        /// </summary>
        eventLogCloseReqOC1a = 102,
        /// <summary>
        /// The close-request block ends at 138, where the lockout block starts.
        /// </summary>
        eventLogCloseReqProtEnd = 137,
        /// <summary>
        /// Code 138 has three names: CloseReqEnd, Open2LockoutStart and Open2LockoutOC1A. Mapping
        /// by name from a value is ambiguous.
        /// </summary>
        eventLogCloseReqEnd = 138,
        /// <summary>
        ///Блокировка включения по САКЗ с номером n
        /// </summary>
        eventLogOpen2LockoutStart = 138,
        /// <summary>
        /// Lockout codes are 138 plus the protection index. For example, OC1A 0 gives 138, UF 20
        /// gives 158, and BF 28 gives 166.
        /// </summary>
        eventLogOpen2LockoutOC1A = 138,
        eventLogOpen2LockoutOC1B = 139,
        eventLogOpen2LockoutOC1C = 140,
        eventLogOpen2LockoutOC2A = 141,
        eventLogOpen2LockoutOC2B = 142,
        eventLogOpen2LockoutOC2C = 143,
        eventLogOpen2LockoutOC3A = 144,
        eventLogOpen2LockoutOC3B = 145,
        eventLogOpen2LockoutOC3C = 146,
        eventLogOpen2LockoutEF1 = 147,
        eventLogOpen2LockoutEF2 = 148,
        eventLogOpen2LockoutEF3 = 149,
        eventLogOpen2LockoutLLOCA = 150,
        eventLogOpen2LockoutLLOCB = 151,
        eventLogOpen2LockoutLLOCC = 152,
        eventLogOpen2LockoutLLEF = 153,
        eventLogOpen2LockoutSEF = 154,
        eventLogOpen2LockoutVU = 155,
        eventLogOpen2LockoutCU = 156,
        eventLogOpen2LockoutUV = 157,
        eventLogOpen2LockoutUF = 158,
        /// <summary>
        /// Codes 159 to 165 have no name here. Following the rule, they would match the protection
        /// indices 21 to 27.
        /// </summary>
        eventLogOpen2LockoutBF = 166,
        /// <summary>
        ///Блокировка включения по потере питания РС (Резервная)
        /// </summary>
        eventLogOpen2LockoutLS = 167,
        /// <summary>
        /// The lockout block ends at 168, which is also the reclose start.
        /// </summary>
        eventLogOpen2LockoutEnd = 168,
        /// <summary>
        ///Срабатывание пусковые органы (ввод) САКЗ без номера
        /// </summary>
        eventLogOpen2RecloseStart = 168,
        /// <summary>
        /// Reclose codes are 168 plus the protection index. For example, SEF (16) gives 184 and UF
        /// (20) gives 188.
        /// </summary>
        eventLogOpen2RecloseOC1A = 168,
        eventLogOpen2RecloseOC1B = 169,
        eventLogOpen2RecloseOC1C = 170,
        eventLogOpen2RecloseOC2A = 171,
        eventLogOpen2RecloseOC2B = 172,
        eventLogOpen2RecloseOC2C = 173,
        eventLogOpen2RecloseOC3A = 174,
        eventLogOpen2RecloseOC3B = 175,
        eventLogOpen2RecloseOC3C = 176,
        eventLogOpen2RecloseEF1 = 177,
        eventLogOpen2RecloseEF2 = 178,
        eventLogOpen2RecloseEF3 = 179,
        /// <summary>
        /// Codes 180 to 183, 185 and 186 have no name.
        /// </summary>
        eventLogOpen2RecloseSEF = 184,
        eventLogOpen2RecloseUV = 187,
        eventLogOpen2RecloseUF = 188,
        /// <summary>
        /// The reclose block ends at 189, where the open-source block begins.
        /// </summary>
        eventLogOpen2RecloseEnd = 189,
        /// <summary>
        ///Состояние после анализа источников, вызвавших отключение
        /// </summary>
        eventLogOpenViaStart = 189,
        /// <summary>
        /// The open-source block uses the same order of sources as the request blocks and runs from
        /// 189 to 200.
        /// </summary>
        eventLogOpenViaMMI = 190,
        /// <summary>
        ///От защит и дискретных входов РС
        /// </summary>
        eventLogOpenViaIOI = 191,
        /// <summary>
        ///От ПК
        /// </summary>
        eventLogOpenViaPCI = 192,
        /// <summary>
        ///От телеуправления АСУ СЭ
        /// </summary>
        eventLogOpenViaTCI = 193,
        /// <summary>
        ///От устройств с АРТ (не использовалась)
        /// </summary>
        eventLogOpenViaTDI = 194,
        /// <summary>
        ///От ручного управления (не использовалась)
        /// </summary>
        eventLogOpenViaManual = 195,
        /// <summary>
        ///От состояния "действие не разрешено" (не использовалась)
        /// </summary>
        eventLogOpenViaUnusedUndef = 196,
        eventLogOpenViaUnusedAGT = 197,
        /// <summary>
        ///От защит с регистрацией времени кл. контактов (не использовалась)
        /// </summary>
        eventLogOpenViaUnusedRTC = 198,
        /// <summary>
        ///От тестов защит
        /// </summary>
        eventLogOpenViaSim = 199,
        /// <summary>
        ///От УСНПС присоединения
        /// </summary>
        eventLogOpenViaVIOM = 200,
        /// <summary>
        /// The open-source block ends at 201, where the close-source block begins.
        /// </summary>
        eventLogOpenViaEnd = 201,
        /// <summary>
        ///Состояние после анализа источников, вызвавших включение
        /// </summary>
        eventLogCloseViaStart = 201,
        /// <summary>
        /// Close-source codes are the open-source codes plus 12. For example, MMI is 190 + 12 =
        /// 202.
        /// </summary>
        eventLogCloseViaMMI = 202,
        /// <summary>
        ///От защит и дискретных входов РС
        /// </summary>
        eventLogCloseViaIOI = 203,
        /// <summary>
        ///От ПК
        /// </summary>
        eventLogCloseViaPCI = 204,
        /// <summary>
        ///От телеуправления АСУ
        /// </summary>
        eventLogCloseViaTCI = 205,
        /// <summary>
        ///От устройств с АРТ
        /// </summary>
        eventLogCloseViaTDI = 206,
        /// <summary>
        ///От ручного управления (не использовалась)
        /// </summary>
        eventLogCloseViaManual = 207,
        /// <summary>
        ///От состояния "действие не разрешено" (не использовалась)
        /// </summary>
        eventLogCloseViaUndef = 208,
        /// <summary>
        /// These members have no "Via" infix, but they still belong to the close-source block,
        /// which ends at 213.
        /// </summary>
        eventLogCloseUnusedAGT = 209,
        /// <summary>
        ///От защит с регистрацией времени кл. контактов (не использовалась)
        /// </summary>
        eventLogCloseUnusedRTC = 210,
        /// <summary>
        ///От тестов защит
        /// </summary>
        eventLogCloseSim = 211,
        /// <summary>
        ///От УСНПС присоединения (не использовалась)
        /// </summary>
        eventLogCloseViaVIOM = 212,
        /// <summary>
        /// eventLogReclosedStart is 214, so code 213 is only the exclusive end of the close-source
        /// block and has no name of its own.
        /// </summary>
        eventLogCloseViaEnd = 213,
        /// <summary>
        ///Автоматическое повторное включение
        /// </summary>
        eventLogReclosedStart = 214,
        /// <summary>
        /// The automatic reclose codes run from 214 to 228, with shots _1 to _3 in sequence.
        /// </summary>
        eventLogReclosedAROC_1 = 214,
        eventLogReclosedAROC_2 = 215,
        eventLogReclosedAROC_3 = 216,
        eventLogReclosedARSEF_1 = 217,
        eventLogReclosedARSEF_2 = 218,
        eventLogReclosedARSEF_3 = 219,
        eventLogReclosedARUV = 220,
        eventLogReclosedARUF = 221,
        /// <summary>
        /// Code 222 is ABR, followed by the ZSC shot codes 223 to 225. These are separate from the
        /// top-level eventLogZSC (14 is not ZSC here, it stays 13).
        /// </summary>
        eventLogReclosedABR = 222,
        eventLogZSC_1 = 223,
        eventLogZSC_2 = 224,
        eventLogZSC_3 = 225,
        eventLogReclosedARNAP_1 = 226,
        eventLogReclosedARNAP_2 = 227,
        eventLogReclosedARNAP_3 = 228,
        /// <summary>
        /// eventLogMainTypeLast is exclusive, one past ARNAP_3 (228), and it shares 229 with
        /// eventLogResettingReqOC1a.
        /// </summary>
        eventLogMainTypeLast = 229,
        /// <summary>
        ///Срабатывание пусковые органы (вывод) САКЗ без номера
        /// </summary>
        eventLogResettingReqOC1a = 229,
        eventLogResettingReqOC1b = 230,
        eventLogResettingReqOCc = 231,
        eventLogResettingReqOCIDa = 232,
        eventLogResettingReqOCIDb = 233,
        eventLogResettingReqOCIDc = 234,
        eventLogResettingReqEFID = 235,
        /// <summary>
        /// The NSOC reset code, added in this build, takes the next free code, 237. In 2.76.35 that
        /// code had no name.
        /// </summary>
        eventLogResettingReqSEFID = 236,
        /// <summary>
        ///Сброс пусковых органов
        /// </summary>
        eventLogResettingReqNSOC = 237,
        /// <summary>
        /// Named reset codes stop at 237. Codes 238 to 263 have none, and 264 is the last code of
        /// this block.
        /// </summary>
        eventLogResettingTypeLast = 264,
        /// <summary>
        ///Дополнительные события
        /// </summary>
        eventLogAdditionStart = 265,
        /// <summary>
        ///Восстановление питания трехфазного ИОН
        /// </summary>
        eventLogPowerQualityRestoration = 265,
        /// <summary>
        ///Аварийное отключение трехфазного ИОН
        /// </summary>
        eventLogPowerQualityFail = 266,
        /// <summary>
        ///Запрет АПВ, заторможен, УВ с контроллером ВШ (не использовалась)
        /// </summary>
        eventLogReclosingBlockedByART = 267,
        /// <summary>
        ///Сработал контроль успешности включения выключателя ФУВВ присоединения
        /// </summary>
        eventLogReclosingSuspendedByVRC = 268,
        /// <summary>
        /// Codes 269 to 273 are the ABR disarm event and debug events inside the additional block.
        /// </summary>
        eventLogABRdisarmed = 269,
        eventLogDbg2 = 270,
        eventLogDbg3 = 271,
        eventLogDbg4 = 272,
        eventLogDbg5 = 273,
        /// <summary>
        /// One name covers 274. Codes 275 to 280 have no name, and eventLogAdditionEnd is 281.
        /// </summary>
        eventLogReserved6_11 = 274,
        /// <summary>
        /// Code 281 has no name, because eventLogNewStart begins at 282.
        /// </summary>
        eventLogAdditionEnd = 281,
        /// <summary>
        ///"Новые" перспективные типы
        /// </summary>
        eventLogNewStart = 282,
        /// <summary>
        /// The new block keeps the order of 2.76.35, one higher. Codes 297 to 300 are added at the
        /// end for NSOC and ROCOF.
        /// </summary>
        eventLogOpen2LockoutOV = 282,
        eventLogOpen2LockoutOF = 283,
        eventLogOpen2LockoutNVS = 284,
        eventLogOpen2LockoutNAP = 285,
        /// <summary>
        ///Блокировка ввода/вывода САКЗ по ARSEC (пуск направленных защит)
        /// </summary>
        eventLogOpen2LockoutARSEC = 286,
        eventLogOpen2RecloseOV = 287,
        eventLogOpen2RecloseOF = 288,
        eventLogOpen2RecloseLS = 289,
        eventLogOpen2RecloseNAP = 290,
        eventLogOpen2RecloseARSEC = 291,
        eventLogReclosedAROV = 292,
        eventLogReclosedAROF = 293,
        eventLogReclosedARLS = 294,
        eventLogReclosedARNAP = 295,
        /// <summary>
        /// 296 is the last code that matches an entry in 2.76.35, where the same name was 295.
        /// </summary>
        eventLogReclosureSECRezip = 296,
        /// <summary>
        ///САКЗ защит неселективного срабатывания отключения от всех источников отключения
        /// </summary>
        eventLogOpen2LockoutNSOC = 297,
        /// <summary>
        ///Ввод/вывод САКЗ защит неселективного срабатывания
        /// </summary>
        eventLogOpen2RecloseNSOC = 298,
        /// <summary>
        ///САКЗ максимальных защит по скорости изменения частоты
        /// </summary>
        eventLogOpen2LockoutROCOF = 299,
        /// <summary>
        ///Ввод/вывод САКЗ максимальных защит по скорости изменения частоты
        /// </summary>
        eventLogOpen2RecloseROCOF = 300,
        #endregion
        /// <summary>
        /// The protection-group numbering restarts at 0 in the same enum, so its values overlap the
        /// event log codes.
        /// </summary>
        eventGrpProtTypeFirst = 0,
        eventOC1A = 0,
        eventOC1B = 1,
        eventOC1C = 2,
        eventOC2A = 3,
        eventOC2B = 4,
        eventOC2C = 5,
        eventOC3A = 6,
        eventOC3B = 7,
        eventOC3C = 8,
        eventEF1 = 9,
        eventEF2 = 10,
        eventEF3 = 11,
        eventLLOCA = 12,
        eventLLOCB = 13,
        eventLLOCC = 14,
        eventLLEF = 15,
        eventSEF = 16,
        eventVU = 17,
        eventCU = 18,
        eventUV = 19,
        eventUF = 20,
        eventVRC = 21,
        eventAROC = 22,
        eventARSEF = 23,
        eventARUV = 24,
        eventARUF = 25,
        eventABR = 26,
        eventCLP = 27,
        eventBF = 28,
        eventLS = 29,
        eventSD = 30,
        eventART = 31,
        eventOV = 32,
        eventAROV = 33,
        eventOF = 34,
        eventAROF = 35,
        eventARLS = 36,
        eventSI = 37,
        eventCLC = 38,
        eventFltProf = 39,
        eventFltLoc = 40,
        eventNVS = 41,
        eventNAP = 42,
        eventARNAP = 43,
        eventSEC = 44,
        eventOCIDA = 45,
        eventOCIDB = 46,
        eventOCIDC = 47,
        eventEFID = 48,
        eventSEFID = 49,
        eventARSEC = 50,
        /// <summary>
        /// NSOC and ROCOF are appended at indices 51 and 52. Indices 0 to 50 are the same as in
        /// 2.76.35.
        /// </summary>
        eventNSOC = 51,
        eventROCOF = 52,
        /// <summary>
        /// This value is exclusive and gives the count of protection indices, 53.
        /// </summary>
        eventGrpProtTypeLast = 53,
        /// <summary>
        /// The variable-group numbering restarts at 0 again and overlaps both lists above.
        /// </summary>
        eventGrpVarTypeFirst = 0,
        eventChangedStngs = 0,
        eventOpCtrlProt = 1,
        eventOpCtrlEF = 2,
        eventOpCtrlSEF = 3,
        eventOpCtrlLL = 4,
        eventOpCtrlCLP = 5,
        eventOpCtrlAR = 6,
        eventOpCtrlABR = 7,
        eventOpCtrlGrpN = 8,
        eventOpCtrlCCV = 9,
        eventDRVE_OpenSent = 10,
        eventDRVE_CloseSent = 11,
        eventDRVE_StateOpen = 12,
        eventDRVE_StateClosed = 13,
        eventDRVE_DrvNotReady = 14,
        eventDRVE_DrvCmdAccepted = 15,
        eventExcessiveTt = 16,
        eventExcessiveTc = 17,
        eventOpenToLockout = 18,
        eventAuxTripInfo1 = 19,
        eventAuxTripInfo2 = 20,
        eventAuxTripInfo3 = 21,
        eventAuxTripInfo4 = 22,
        eventLockoutState = 23,
        eventDSPMngrState = 24,
        eventAuxFltLoc = 25,
        eventLogFltVals = 26,
        eventOpCtrlRstFltFlgs = 27,
        eventAuxRsrvd4 = 28,
        eventCloseBlockedByCLC = 29,
        eventProtElemAlarm = 30,
        eventSensorSimTestSeqChanged = 31,
        eventSensorSimTestModeChanged = 32,
        eventSensorSimTestFinishedOnEvent = 33,
        eventSensorSimTestFinishedOnTime = 34,
        eventSensorSimAborted = 35,
        eventSensorSimStop = 36,
        eventSensorSimCompleted = 37,
        eventOpCtrlUV = 38,
        eventOpCtrlOV = 39,
        eventOpCtrlUF = 40,
        eventOpCtrlOF = 41,
        eventOpCtrlVU = 42,
        eventOpCtrlCU = 43,
        eventOpCtrlBF = 44,
        eventOpCtrlLS = 45,
        eventOpCtrlNVS = 46,
        eventOpCtrlNAP = 47,
        eventOpCtrlVoltProt = 48,
        eventOpCtrlFreqProt = 49,
        eventOpCtrlAllEnabledProtOn = 50,
        eventOpCtrlAllEnabledProtOff = 51,
        /// <summary>
        /// NSOC and ROCOF operational controls are appended at 52 and 53. Indices 0 to 51 match
        /// 2.76.35.
        /// </summary>
        eventOpCtrlNSOC = 52,
        eventOpCtrlROCOF = 53,
        /// <summary>
        /// This value is exclusive and gives the count, 54.
        /// </summary>
        eventGrpVarTypeLast = 54,
    }
}
