namespace OBDETO.RC5.Enums {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    /// <summary>
    /// The version string in this attribute ties the enum to one firmware build. Codes after the
    /// first block differ between builds, so a log must be decoded with the enum whose version
    /// matches the device.
    /// </summary>
    [EnumVersion("","eventLogTypes","2.76.35","mpm/include/rclogs.h",@"CYSAVIA (2.76.35)-(02.09.2020)")]
    public enum eventLogTypes_v2_76_35 {
                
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
        /// Codes 0 to 40 are the top-level event log types. Members from here to eventLogTypeLast
        /// share one numbering that starts at eventLogTypeFirst = 0.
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
        /// The comment on eventLogSimStartTestN says 16 values were kept for it, yet the very next
        /// code is 17. Nothing here spreads those values over a range.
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
        /// Codes 21 to 24 report the controller's power source: plus connected, minus connected,
        /// lost, and found again.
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
        /// Code 30 sits among the protection types, but its maximum-frequency counterpart OV has
        /// code 20. The fault codes are not grouped by kind of protection.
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
        /// eventLogTypeLast equals the last real type (40), not one past it. A loop over the types
        /// must include this value, as in "&lt;= eventLogTypeLast".
        /// </summary>
        eventLogTypeLast = 40,
        /// <summary>
        ///Внешняя команда на отключение поступила
        /// </summary>
        eventLogTripReqStart = 41,
        /// <summary>
        ///Внешняя команда на отключение поступила с ИАПТ
        /// </summary>
        eventLogTripReqMMI = 42,
        /// <summary>
        ///Внешняя команда на отключение поступила с входа
        /// </summary>
        eventLogTripReqIOI = 43,
        /// <summary>
        ///Внешняя команда на отключение поступила с ПК
        /// </summary>
        eventLogTripReqPCI = 44,
        /// <summary>
        ///Внешняя команда на отключение поступила с ТУ АСУ СЭ
        /// </summary>
        eventLogTripReqTCI = 45,
        /// <summary>
        ///Внешняя команда на отключение поступила 1-го типа (РАС)
        /// </summary>
        eventLogTripReqTCI1 = 45,
        /// <summary>
        ///Внешняя команда на отключение поступила по дистанционному каналу
        /// </summary>
        eventLogTripReqTDI = 46,
        /// <summary>
        ///Ручное управление
        /// </summary>
        eventLogTripReqManual = 47,
        /// <summary>
        ///Возникновение неразрешённого состояния (не использовалась)
        /// </summary>
        eventLogTripReqUnusedUndef = 48,
        /// <summary>
        ///Нет связи с ШПТН (не использовалась)
        /// </summary>
        eventLogTripReqUnusedAGT = 49,
        /// <summary>
        ///Нет связи с контроллером ВШ (не использовалась)
        /// </summary>
        eventLogTripReqUnusedRTC = 50,
        /// <summary>
        ///От тестов ТРО и ТРВ
        /// </summary>
        eventLogTripReqSim = 51,
        /// <summary>
        ///От присоединения
        /// </summary>
        eventLogTripReqVIOM = 52,
        /// <summary>
        /// Trip-request sub-codes start one past eventLogTripReqStart (41). Per-protection trip
        /// codes run from here (53) up to, but not including, eventLogTripReqProtEnd (88). That
        /// gives 35 slots, of which only the first has a name.
        /// </summary>
        eventLogTripReqOC1a = 53,
        /// <summary>
        /// Codes 54 to 87 have no name in this enum. Enum.IsDefined returns false for them, and
        /// ToString gives the bare number.
        /// </summary>
        eventLogTripReqProtEnd = 88,
        /// <summary>
        /// The range is half-open: eventLogTripReqEnd (89) is the same value as
        /// eventLogCloseReqStart, so 89 is a close request, not a trip request.
        /// </summary>
        eventLogTripReqEnd = 89,
        /// <summary>
        ///Внешняя команда на включение поступила
        /// </summary>
        eventLogCloseReqStart = 89,
        /// <summary>
        ///Внешняя команда на включение поступила с ИАПТ
        /// </summary>
        eventLogCloseReqMMI = 90,
        /// <summary>
        ///Внешняя команда на включение поступила с входа
        /// </summary>
        eventLogCloseReqIOI = 91,
        /// <summary>
        ///Внешняя команда на включение поступила с ПК
        /// </summary>
        eventLogCloseReqPCI = 92,
        /// <summary>
        ///Внешняя команда на включение поступила с ТУ АСУ СЭ
        /// </summary>
        eventLogCloseReqTCI = 93,
        /// <summary>
        ///Внешняя команда на включение поступила по дистанционному каналу
        /// </summary>
        eventLogCloseReqTDI = 94,
        /// <summary>
        ///Ручное управление (не использовалась)
        /// </summary>
        eventLogCloseReqUnusedManual = 95,
        /// <summary>
        ///Возникновение неразрешённого состояния (не использовалась)
        /// </summary>
        eventLogCloseReqUnusedUndef = 96,
        /// <summary>
        ///Нет связи с ШПТН (не использовалась)
        /// </summary>
        eventLogCloseReqUnusedAGT = 97,
        /// <summary>
        ///Нет связи с контроллером ВШ (не использовалась)
        /// </summary>
        eventLogCloseReqUnusedRTC = 98,
        /// <summary>
        ///От тестов ТРО и ТРВ
        /// </summary>
        eventLogCloseReqSim = 99,
        /// <summary>
        ///От присоединения
        /// </summary>
        eventLogCloseReqVIOM = 100,
        /// <summary>
        /// The close-request block mirrors the trip block at an offset of 48: 41 + 48 = 89 for
        /// Start, and 53 + 48 = 101 for OC1a.
        /// </summary>
        eventLogCloseReqOC1a = 101,
        /// <summary>
        /// Codes 102 to 135 have no name. The close block ends at 137, which is also where the
        /// lockout block starts.
        /// </summary>
        eventLogCloseReqProtEnd = 136,
        /// <summary>
        /// Several members share 137: eventLogCloseReqEnd, eventLogOpen2LockoutStart and
        /// eventLogOpen2LockoutOC1A. Enum.ToString on 137 may return any of these names, so don't
        /// map this enum back to names by value.
        /// </summary>
        eventLogCloseReqEnd = 137,
        /// <summary>
        ///Блокировка включения по САКЗ с номером n
        /// </summary>
        eventLogOpen2LockoutStart = 137,
        /// <summary>
        /// Lockout codes are 137 plus the matching eventGrpProtType index wherever both exist. For
        /// example, eventOC1A 0 gives 137, eventUF 20 gives 157, and eventBF 28 gives 165.
        /// </summary>
        eventLogOpen2LockoutOC1A = 137,
        eventLogOpen2LockoutOC1B = 138,
        eventLogOpen2LockoutOC1C = 139,
        eventLogOpen2LockoutOC2A = 140,
        eventLogOpen2LockoutOC2B = 141,
        eventLogOpen2LockoutOC2C = 142,
        eventLogOpen2LockoutOC3A = 143,
        eventLogOpen2LockoutOC3B = 144,
        eventLogOpen2LockoutOC3C = 145,
        eventLogOpen2LockoutEF1 = 146,
        eventLogOpen2LockoutEF2 = 147,
        eventLogOpen2LockoutEF3 = 148,
        eventLogOpen2LockoutLLOCA = 149,
        eventLogOpen2LockoutLLOCB = 150,
        eventLogOpen2LockoutLLOCC = 151,
        eventLogOpen2LockoutLLEF = 152,
        eventLogOpen2LockoutSEF = 153,
        eventLogOpen2LockoutVU = 154,
        eventLogOpen2LockoutCU = 155,
        eventLogOpen2LockoutUV = 156,
        eventLogOpen2LockoutUF = 157,
        /// <summary>
        /// Codes 158 to 164 have no name here. Following the rule above, they would match the
        /// protection indices 21 to 27 (VRC through CLP).
        /// </summary>
        eventLogOpen2LockoutBF = 165,
        /// <summary>
        ///Блокировка включения по потере питания РС (Резервная)
        /// </summary>
        eventLogOpen2LockoutLS = 166,
        /// <summary>
        /// The lockout block ends at 167, which is the first code of the reclose block.
        /// </summary>
        eventLogOpen2LockoutEnd = 167,
        /// <summary>
        ///Срабатывание пусковые органы (ввод) САКЗ без номера
        /// </summary>
        eventLogOpen2RecloseStart = 167,
        /// <summary>
        /// Reclose codes are 167 plus the protection index. For example, SEF (16) gives 183 and UF
        /// (20) gives 187.
        /// </summary>
        eventLogOpen2RecloseOC1A = 167,
        eventLogOpen2RecloseOC1B = 168,
        eventLogOpen2RecloseOC1C = 169,
        eventLogOpen2RecloseOC2A = 170,
        eventLogOpen2RecloseOC2B = 171,
        eventLogOpen2RecloseOC2C = 172,
        eventLogOpen2RecloseOC3A = 173,
        eventLogOpen2RecloseOC3B = 174,
        eventLogOpen2RecloseOC3C = 175,
        eventLogOpen2RecloseEF1 = 176,
        eventLogOpen2RecloseEF2 = 177,
        eventLogOpen2RecloseEF3 = 178,
        /// <summary>
        /// Codes 179 to 182 have no name, and 184 and 185 have none either.
        /// </summary>
        eventLogOpen2RecloseSEF = 183,
        eventLogOpen2RecloseUV = 186,
        eventLogOpen2RecloseUF = 187,
        /// <summary>
        /// The reclose block ends at 188, which is also where the open-source block starts.
        /// </summary>
        eventLogOpen2RecloseEnd = 188,
        /// <summary>
        ///Состояние после анализа источников, вызвавших отключение
        /// </summary>
        eventLogOpenViaStart = 188,
        /// <summary>
        /// The open-source and close-source blocks use the same order of sources as the request
        /// blocks (MMI, IOI, PCI, TCI, TDI, ...). Each block starts at its own Start value.
        /// </summary>
        eventLogOpenViaMMI = 189,
        /// <summary>
        ///От защит и дискретных входов РС
        /// </summary>
        eventLogOpenViaIOI = 190,
        /// <summary>
        ///От ПК
        /// </summary>
        eventLogOpenViaPCI = 191,
        /// <summary>
        ///От телеуправления АСУ СЭ
        /// </summary>
        eventLogOpenViaTCI = 192,
        /// <summary>
        ///От устройств с АРТ (не использовалась)
        /// </summary>
        eventLogOpenViaTDI = 193,
        /// <summary>
        ///От ручного управления (не использовалась)
        /// </summary>
        eventLogOpenViaManual = 194,
        /// <summary>
        ///От состояния "действие не разрешено" (не использовалась)
        /// </summary>
        eventLogOpenViaUnusedUndef = 195,
        eventLogOpenViaUnusedAGT = 196,
        /// <summary>
        ///От защит с регистрацией времени кл. контактов (не использовалась)
        /// </summary>
        eventLogOpenViaUnusedRTC = 197,
        /// <summary>
        ///От тестов защит
        /// </summary>
        eventLogOpenViaSim = 198,
        /// <summary>
        ///От УСНПС присоединения
        /// </summary>
        eventLogOpenViaVIOM = 199,
        /// <summary>
        /// The open-source block ends at 200, where the close-source block begins.
        /// </summary>
        eventLogOpenViaEnd = 200,
        /// <summary>
        ///Состояние после анализа источников, вызвавших включение
        /// </summary>
        eventLogCloseViaStart = 200,
        /// <summary>
        /// Close-source codes are the open-source codes plus 12. For example, MMI is 189 + 12 =
        /// 201.
        /// </summary>
        eventLogCloseViaMMI = 201,
        /// <summary>
        ///От защит и дискретных входов РС
        /// </summary>
        eventLogCloseViaIOI = 202,
        /// <summary>
        ///От ПК
        /// </summary>
        eventLogCloseViaPCI = 203,
        /// <summary>
        ///От телеуправления АСУ
        /// </summary>
        eventLogCloseViaTCI = 204,
        /// <summary>
        ///От устройств с АРТ
        /// </summary>
        eventLogCloseViaTDI = 205,
        /// <summary>
        ///От ручного управления (не использовалась)
        /// </summary>
        eventLogCloseViaManual = 206,
        /// <summary>
        ///От состояния "действие не разрешено" (не использовалась)
        /// </summary>
        eventLogCloseViaUndef = 207,
        /// <summary>
        /// These members leave out the "Via" infix, but they still belong to the close-source
        /// block, which ends at 212.
        /// </summary>
        eventLogCloseUnusedAGT = 208,
        /// <summary>
        ///От защит с регистрацией времени кл. контактов (не использовалась)
        /// </summary>
        eventLogCloseUnusedRTC = 209,
        /// <summary>
        ///От тестов защит
        /// </summary>
        eventLogCloseSim = 210,
        /// <summary>
        ///От УСНПС присоединения (не использовалась)
        /// </summary>
        eventLogCloseViaVIOM = 211,
        /// <summary>
        /// eventLogCloseViaEnd is 212, but eventLogReclosedStart is 213. Code 212 itself has no
        /// name.
        /// </summary>
        eventLogCloseViaEnd = 212,
        /// <summary>
        ///Автоматическое повторное включение
        /// </summary>
        eventLogReclosedStart = 213,
        /// <summary>
        /// The automatic reclose codes run from 213 to 227. Each AR type with numbered shots has
        /// _1, _2 and _3 in sequence.
        /// </summary>
        eventLogReclosedAROC_1 = 213,
        eventLogReclosedAROC_2 = 214,
        eventLogReclosedAROC_3 = 215,
        eventLogReclosedARSEF_1 = 216,
        eventLogReclosedARSEF_2 = 217,
        eventLogReclosedARSEF_3 = 218,
        eventLogReclosedARUV = 219,
        eventLogReclosedARUF = 220,
        /// <summary>
        /// Code 221 is an ABR event inside the reclose block. The ZSC codes that follow are counted
        /// up to eventLogMainTypeLast.
        /// </summary>
        eventLogReclosedABR = 221,
        /// <summary>
        /// The ZSC shot codes 222 to 224 are separate from the top-level type eventLogZSC (13).
        /// </summary>
        eventLogZSC_1 = 222,
        eventLogZSC_2 = 223,
        eventLogZSC_3 = 224,
        eventLogReclosedARNAP_1 = 225,
        eventLogReclosedARNAP_2 = 226,
        eventLogReclosedARNAP_3 = 227,
        /// <summary>
        /// eventLogMainTypeLast is one past the last reclose code (227). It is exclusive, unlike
        /// eventLogTypeLast, and it shares 228 with eventLogResettingReqOC1a.
        /// </summary>
        eventLogMainTypeLast = 228,
        /// <summary>
        ///Срабатывание пусковые органы (вывод) САКЗ без номера
        /// </summary>
        eventLogResettingReqOC1a = 228,
        eventLogResettingReqOC1b = 229,
        eventLogResettingReqOCc = 230,
        eventLogResettingReqOCIDa = 231,
        eventLogResettingReqOCIDb = 232,
        eventLogResettingReqOCIDc = 233,
        eventLogResettingReqEFID = 234,
        eventLogResettingReqSEFID = 235,
        /// <summary>
        /// Only 228 to 235 have names. Codes 236 to 262 have none, and eventLogResettingTypeLast
        /// (263) is the final code of this block. The additional events start at 264.
        /// </summary>
        eventLogResettingTypeLast = 263,
        /// <summary>
        ///Дополнительные события
        /// </summary>
        eventLogAdditionStart = 264,
        /// <summary>
        ///Восстановление питания трехфазного ИОН
        /// </summary>
        eventLogPowerQualityRestoration = 264,
        /// <summary>
        ///Аварийное отключение трехфазного ИОН
        /// </summary>
        eventLogPowerQualityFail = 265,
        /// <summary>
        ///Запрет АПВ, заторможен, УВ с контроллером ВШ (не использовалась)
        /// </summary>
        eventLogReclosingBlockedByART = 266,
        /// <summary>
        ///Сработал контроль успешности включения выключателя ФУВВ присоединения
        /// </summary>
        eventLogReclosingSuspendedByVRC = 267,
        /// <summary>
        /// Codes 268 to 272 are the ABR disarm event and debug events inside the additional block.
        /// </summary>
        eventLogABRdisarmed = 268,
        eventLogDbg2 = 269,
        eventLogDbg3 = 270,
        eventLogDbg4 = 271,
        eventLogDbg5 = 272,
        /// <summary>
        /// One name covers 273, but the block extends to eventLogAdditionEnd (280). Codes 274 to
        /// 279 have no name.
        /// </summary>
        eventLogReserved6_11 = 273,
        /// <summary>
        /// eventLogAdditionEnd is 280, yet eventLogNewStart is 281, so code 280 is left unnamed.
        /// </summary>
        eventLogAdditionEnd = 280,
        /// <summary>
        ///"Новые" перспективные типы
        /// </summary>
        eventLogNewStart = 281,
        /// <summary>
        /// The "new" block reuses the lockout, reclose and reclosed kinds for protections added
        /// later. These codes do not follow the base + protection index rule.
        /// </summary>
        eventLogOpen2LockoutOV = 281,
        eventLogOpen2LockoutOF = 282,
        eventLogOpen2LockoutNVS = 283,
        eventLogOpen2LockoutNAP = 284,
        eventLogOpen2LockoutARSEC = 285,
        eventLogOpen2RecloseOV = 286,
        eventLogOpen2RecloseOF = 287,
        eventLogOpen2RecloseLS = 288,
        eventLogOpen2RecloseNAP = 289,
        eventLogOpen2RecloseARSEC = 290,
        eventLogReclosedAROV = 291,
        eventLogReclosedAROF = 292,
        eventLogReclosedARLS = 293,
        eventLogReclosedARNAP = 294,
        /// <summary>
        /// 295 is the highest event log code in this build.
        /// </summary>
        eventLogReclosureSECRezip = 295,
        #endregion
        /// <summary>
        /// The protection-group numbering starts again at 0, inside the same enum. Its values
        /// overlap the event log codes, so a value alone cannot tell which of the two lists it came
        /// from.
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
        /// eventGrpProtTypeLast is exclusive, one past eventARSEC (50). It gives the count of
        /// protection indices, 51.
        /// </summary>
        eventGrpProtTypeLast = 51,
        /// <summary>
        /// The variable-group numbering starts at 0 once more. It overlaps both of the lists above,
        /// so values from this list must be read together with the record kind that selects it.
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
        /// eventGrpVarTypeLast is exclusive and gives the count, 52.
        /// </summary>
        eventGrpVarTypeLast = 52,
    }
}
