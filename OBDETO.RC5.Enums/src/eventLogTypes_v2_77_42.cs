namespace OBDETO.RC5.Enums
{
    /*
        Файл rclogs.h, измененный 2018-12-16 21:31:12
        Файл rclogs.h, измененный 2019-04-22 16:57:52
        Файл rclogs.h, измененный 2021-09-24 17:26:52
    */

    /// <summary>
    /// Значения винтервала от 0 до 41 соответствуют ОАЗ.
    /// </summary>
    [EnumVersion("", "eventLogTypes", "2.77.42", "mpm/include/rclogs.h", "TELCOMMS (2.77.42)-(24.09.2021)")]
    public enum eventLogTypes_v2_77_42
    {
        /// <summary>
        /// Values in this enum are not unique: the fault codes, the protection groups and the
        /// other-event groups all restart at 0. Enum.ToString may return any name that shares a
        /// value, so match events by number.
        /// </summary>
        eventLogTypeFirst = 0,
        /// <summary>
        /// This member and eventLogTypeFirst share the value 0, which also equals eventOC1A and
        /// eventChangedStngs.
        /// </summary>
        eventLogFltBF = 0,            /* 0 BF-fault (нов., отказ выкл.)           */
        eventLogFltShortCircuit = 1, /* 1 Short-circuit (нов., кз)               */
        eventLogFltSEF = 2,             /* 2 SEF-fault (нов., зонн.зем.)            */
        eventLogFltVU = 3,            /* 3 VU-fault (нов., I>>)                   */
        eventLogFltCU = 4,              /* 4 CU-fault (нов., I>>>)                  */
        eventLogFltUV = 5,             /* 5 UV-fault (нов., U<)                    */
        eventLogFltUF = 6,              /* 6 UF-fault (нов., U<<)                   */
        eventLogFltLS = 7,          /* 7 LS-fault (нов., нагр.выкл.)            */
        eventLogFltDropout = 8,        /* 8 Dropout-fault (нов.,посадка напряж.)   */

        /// <summary>
        /// Codes 9 to 41 are the main record headers. The detailed codes further down give the
        /// reason or source for each of them.
        /// </summary>
        eventLogOpen2Lockout = 9,  /* Открытие выключателя и запрет АР   */
        eventLogOpen2Reclose = 10,   /* Открытие выключателя и разрешение АР    */
        eventLogClosed = 11,            /* Выключатель включен                     */
        eventLogReclosed = 12,       /* Успешное АПВ - выключатель включен      */
        eventLogZSC = 13,               /* 3-х фазное КЗ — выключатель включен     */

        eventLogTripReq = 14,                 /* Событие запроса на отключение           */
        eventLogCloseReq = 15,                /* Событие запроса на включение            */

        eventLogSimStartTestN = 16,      /* Событие: запуск последовательности     tst*/

        eventLogProtElemAlarm = 17,     /* Событие: сработал или оторвался элемент защиты */

        eventLogRsrvd1 = 18,                 /* Зарезервировано                         */
        eventLogAddition = 19,            /* События не повлекшие срабатывания       */

        eventLogFltOV = 20,             /* OV-fault (нов., U>)                     */
        eventLogSourcePlus = 21,     /* Появился источник питания              */
        eventLogSourceMinus = 22,      /* Пропал источник питания                 */
        eventLogSourceLost = 23,       /* потеря источника питания (напряжения)   */
        eventLogSourceFound = 24,       /* восстановление источника питания        */

        eventLogProtElemResetting = 25,  /* Сброшены флаги и состояния защит     */
        eventLogCLPpassive = 26,          /* 3-х фазное КЗ - CLP заряжается          */
        eventLogCLPcharged = 27,          /* 3-х фазное КЗ - CLP заряжен             */
        eventLogCLPtimingUp = 28,         /* 3-х фазное КЗ - CLP таймер запущен      */

        eventLogABRtimingUp = 29,         /* АВР таймер запущен                      */

        eventLogFltOF = 30,               /* OF-fault (нов., f>)                     */
        eventLogFltNVS = 31,                 /* NVS-fault (нов., нарушен порядок фаз)   */
        eventLogFltNAP = 32,                 /* NAP-fault (нов., напр.фаз<>полож)       */
        eventLogFltOCID = 33,             /* OCID(нов., напр.тока в ненагр.линии)    */
        eventLogFltEFID = 34,            /* EFID(нов., напр.тока з.з.в ненагр.линии)*/
        eventLogFltSEFID = 35,            /* SEFID(нов., напр.тока в ненагр.линии)   */

        eventLogProtElemDetected = 36,             /* Элемент защиты обнаружил событие      */
        eventLogProtElemInterrupted = 37,          /* Элемент защиты завершил обнаружение*/
        eventLogProtElemOCFlag = 38,             /* Сработали фазные максимальные токовые за*/
        eventLogProtElemEFFlag = 39,              /* Сработали земляные максимальные токовые заш*/
        eventLogProtElemSEFFlag = 40,              /* Сработала чувсвительная земляная защита   */

        eventLogFltROCOF = 41,          /* ROCOF-fault (нов., df/dt>) */

        /// <summary>
        /// This equals eventLogFltROCOF (41). The trip request block begins at 42, so there is no
        /// room for a new main code above 41.
        /// </summary>
        eventLogTypeLast = 41,

        /* Запврос на отключение */
        eventLogTripReqStart = eventLogTypeLast + 1,
        /// <summary>
        /// The trip request block starts at 42 (41 + 1). MMI is the first named source at 43.
        /// </summary>
        eventLogTripReqMMI = 43,      /* Запрос на отключ. с клавиатуры        */
        eventLogTripReqIOI = 44,      /* Запрос на отключ. через дискретный вход */
        eventLogTripReqPCI = 45,      /* Запрос на отключ. Перезапуск приложен.*/
        eventLogTripReqTCI = 46,      /* Запрос на отключ. по времени №1       */
        eventLogTripReqTDI = 47,      /* Запрос на отключ. переход времени     */
        eventLogTripReqManual = 48,   /* Запрос на отключ.различные приложения */
        eventLogTripReqUnusedUndef = 49, /* Запрос на отключ. неопред. источник   */
        eventLogTripReqUnusedAGT = 50, /* Запрос на отключ. от тестера накладки   */
        eventLogTripReqUnusedRTC = 51, /* Запрос на отключ. от часов накладки   */
        eventLogTripReqSim = 52,      /* Запрос на отключ.от симулятора наладки  */

        /// <summary>
        /// Code 53 has no name in this table, while the older table uses it for VIOM.
        /// </summary>
        eventLogTripReqOC1a = 54,     /* Запрос на отключ.  защитами*/
        /// <summary>
        /// Codes 55..57 sit inside the trip request range (42..89) even though they are not trip
        /// requests. A range test from eventLogTripReqStart to eventLogTripReqProtEnd also matches
        /// them.
        /// </summary>
        eventLogSagsSwellsStart = 55,
        eventLogSagsSwellsFinish = 56,
        eventLogSagsSwellsOverlimit = 57,

        /// <summary>
        /// 42 + 47 = 89.
        /// </summary>
        eventLogTripReqProtEnd = eventLogTripReqStart + 47, /* не используется в заголовках журнала ! */
        /// <summary>
        /// 89 + 1 = 90. This value also becomes eventLogCloseReqStart.
        /// </summary>
        eventLogTripReqEnd = eventLogTripReqProtEnd + 1,
        /* Запрос на включение */
        eventLogCloseReqStart = eventLogTripReqEnd,
        /// <summary>
        /// Each close request is defined as its trip request plus 48, so it follows the trip code
        /// automatically: MMI 43 + 48 = 91, and OC1a 54 + 48 = 102. The range begins at 90, so 48
        /// is the offset of 43 from 91.
        /// </summary>
        eventLogCloseReqMMI = eventLogTripReqMMI + 48,    /* Запрос на вкл. с клавиатуры           */
        eventLogCloseReqIOI = eventLogTripReqIOI + 48,    /* Запрос на вкл. через дискретный вход  */
        eventLogCloseReqPCI = eventLogTripReqPCI + 48,    /* Запрос на вкл. Перезапуск приложен.   */
        /// <summary>
        /// 46 + 48 = 94.
        /// </summary>
        eventLogCloseReqTCI = eventLogTripReqTCI + 48,    /* не используется */
        eventLogCloseReqTDI = eventLogTripReqTDI + 48,    /* Запрос на вкл. переход времени        */
        eventLogCloseReqUnusedManual = eventLogTripReqManual + 48, /* Запрос на вкл.  различные приложения  */
        eventLogCloseReqUnusedUndef = eventLogTripReqUnusedUndef + 48,/* Запрос на вкл. неопред. источник      */
        eventLogCloseReqUnusedAGT = eventLogTripReqUnusedAGT + 48, /* Запрос на вкл. от тестера накладки      */
        eventLogCloseReqUnusedRTC = eventLogTripReqUnusedRTC + 48,/* Запрос на вкл. от часов накладки      */
        eventLogCloseReqSim = eventLogTripReqSim + 48,    /* Запрос на вкл. от симулятора наладки    */
        /// <summary>
        /// 54 + 48 = 102. There is no close partner for 53, and none for the sag and swell codes
        /// 55..57, so 101 and 103..105 have no names.
        /// </summary>
        eventLogCloseReqOC1a = eventLogTripReqOC1a + 48,  /* Запрос на включ. от автомата            */

        /// <summary>
        /// 90 + 47 = 137.
        /// </summary>
        eventLogCloseReqProtEnd = eventLogCloseReqStart + 47, /* не используется в заголовках журнала ! */
        /// <summary>
        /// 137 + 1 = 138, which is the literal value of eventLogOpen2LockoutOC1A. Resizing the
        /// request blocks moves this chained value but not the literal codes below.
        /// </summary>
        eventLogCloseReqEnd = eventLogCloseReqProtEnd + 1,

        /* Открытие выключателя и запрет АПВ */
        eventLogOpen2LockoutStart = eventLogCloseReqEnd,
        /// <summary>
        /// The lockout block runs from 138 to 167, ordered by protection group: OC1A at 0 gives
        /// 138, and EF1 at 9 gives 147. Codes 159..165 have no names.
        /// </summary>
        eventLogOpen2LockoutOC1A = 138, /* Открытие и запрет АПВ после ускор.OC1A */
        eventLogOpen2LockoutOC1B = 139, /* .....................................OC1B */
        eventLogOpen2LockoutOC1C = 140,/* .....................................OC1C */
        eventLogOpen2LockoutOC2A = 141,/* .....................................OC2A */
        eventLogOpen2LockoutOC2B = 142,/* .....................................OC2B */
        eventLogOpen2LockoutOC2C = 143, /* .....................................OC2C */
        eventLogOpen2LockoutOC3A = 144, /* .....................................OC3A */
        eventLogOpen2LockoutOC3B = 145,/* .....................................OC3B */
        eventLogOpen2LockoutOC3C = 146, /* .....................................OC3C */
        eventLogOpen2LockoutEF1 = 147,  /* .....................................EF1 */
        eventLogOpen2LockoutEF2 = 148,  /* .....................................EF2 */
        eventLogOpen2LockoutEF3 = 149,  /* .....................................EF3 */
        eventLogOpen2LockoutLLOCA = 150, /* .....................................LLOCA */
        eventLogOpen2LockoutLLOCB = 151, /* .....................................LLOCB */
        eventLogOpen2LockoutLLOCC = 152,/* .....................................LLOCC */
        eventLogOpen2LockoutLLEF = 153, /* .....................................LLEF */
        eventLogOpen2LockoutSEF = 154,  /* .....................................SEF */
        eventLogOpen2LockoutVU = 155,    /* .....................................VU  */
        eventLogOpen2LockoutCU = 156,  /* .....................................CU  */
        eventLogOpen2LockoutUV = 157, /* .....................................UV  */
        eventLogOpen2LockoutUF = 158,   /* .....................................UF  */
        eventLogOpen2LockoutBF = 166,   /* .....................................BF  */
        eventLogOpen2LockoutLS = 167,   /* .....................................LS  */
        /// <summary>
        /// 138 + 30 = 168, the first code of the reclose block.
        /// </summary>
        eventLogOpen2LockoutEnd = eventLogOpen2LockoutStart + 30,/* не используется в заголовках журнала ! */

        /* Открытие выключателя и разрешение АПВ */
        eventLogOpen2RecloseStart = eventLogOpen2LockoutEnd,
        /// <summary>
        /// The reclose block runs from 168 to 188. Codes 180..183, 185 and 186 have no names.
        /// </summary>
        eventLogOpen2RecloseOC1A = 168, /* Открытие и разрешение АПВ после ускор.OC1A */
        eventLogOpen2RecloseOC1B = 169,/* .....................................OC1B */
        eventLogOpen2RecloseOC1C = 170,/* .....................................OC1C */
        eventLogOpen2RecloseOC2A = 171, /* .....................................OC2A */
        eventLogOpen2RecloseOC2B = 172,/* .....................................OC2B */
        eventLogOpen2RecloseOC2C = 173,/* .....................................OC2C */
        eventLogOpen2RecloseOC3A = 174,/* .....................................OC3A */
        eventLogOpen2RecloseOC3B = 175,/* .....................................OC3B */
        eventLogOpen2RecloseOC3C = 176,/* .....................................OC3C */
        eventLogOpen2RecloseEF1 = 177,  /* .....................................EF1 */
        eventLogOpen2RecloseEF2 = 178,  /* .....................................EF2 */
        eventLogOpen2RecloseEF3 = 179,  /* .....................................EF3 */
        eventLogOpen2RecloseSEF = 184,  /* .....................................SEF */
        eventLogOpen2RecloseUV = 187, /* .....................................UV  */
        eventLogOpen2RecloseUF = 188,  /* .....................................UF  */
        /// <summary>
        /// 168 + 21 = 189, the start of the opening-source block.
        /// </summary>
        eventLogOpen2RecloseEnd = eventLogOpen2RecloseStart + 21,/* не используется в заголовках журнала ! */

        /* Открытие выключателя */
        eventLogOpenViaStart = eventLogOpen2RecloseEnd,
        /// <summary>
        /// The opening sources use the same source order as the trip requests and run 190..200. 189
        /// is the block start only.
        /// </summary>
        eventLogOpenViaMMI = 190,   /* Открытие выключателя запросом с клавиатуры */
        eventLogOpenViaIOI = 191,   /* Открытие выключателя через дискр. входа    */
        eventLogOpenViaPCI = 192,    /* Открытие с каких-либо приложений           */
        eventLogOpenViaTCI = 193,   /* Открытие от таймера                        */
        eventLogOpenViaTDI = 194,     /* Открытие выключателя переход времени       */
        eventLogOpenViaManual = 195,      /* Открытие выключателя прил.27               */
        eventLogOpenViaUnusedUndef = 196, /* Открытие выключателя прил.неопределенное   */
        eventLogOpenViaUnusedAGT = 197, /* Открытие выключателя прил.от тестера накладки*/
        eventLogOpenViaUnusedRTC = 198, /* Открытие выключателя прил.от часов накладки */
        eventLogOpenViaSim = 199,        /* Открытие выключателя прил.от сим.наладки   */
        eventLogOpenViaVIOM = 200,    /* Открытие выключателя прил.от математического описания схемы модели сигнала */
        /// <summary>
        /// 189 + 12 = 201. This value also becomes eventLogCloseViaStart.
        /// </summary>
        eventLogOpenViaEnd = eventLogOpenViaStart + 12, /* не используется в заголовках журнала ! */

        /* Включение выключателя */
        eventLogCloseViaStart = eventLogOpenViaEnd,
        /// <summary>
        /// The closing sources run 202..212 in the same source order.
        /// </summary>
        eventLogCloseViaMMI = 202,    /* Включение выключателя запросом с клавиатуры */
        eventLogCloseViaIOI = 203,   /* Включение выключателя через дискр. входа    */
        eventLogCloseViaPCI = 204,    /* Включение с каких-либо приложений           */
        eventLogCloseViaTCI = 205,     /* Включение от таймера                        */
        eventLogCloseViaTDI = 206,   /* Включение выключателя перехода времени      */
        eventLogCloseViaManual = 207,           /* Включение выключателя прил.27              */
        eventLogCloseViaUndef = 208,    /* Включение выключателя прил.неопределенное   */
        eventLogCloseUnusedAGT = 209,  /* Включение выключателя прил.от тестера накладки */
        eventLogCloseUnusedRTC = 210,   /* Включение выключателя прил.от часов накладки */
        eventLogCloseSim = 211,              /* Включение выключателя прил.от сим.наладки   */
        eventLogCloseViaVIOM = 212,     /* Включение выключателя прил.от математического описания схемы модели сигнала */
        /// <summary>
        /// 201 + 12 = 213.
        /// </summary>
        eventLogCloseViaEnd = eventLogCloseViaStart + 12, /* не используется в заголовках журнала ! */

        /* Журнал автомата повторного включения */
        eventLogReclosedStart = eventLogCloseViaEnd + 1, /* eventLogAR */
        eventLogReclosedAROC_1 = 214,    /* 1 АПВ от защит по ускорению OC1             */
        eventLogReclosedAROC_2 = 215,/* 2-ое, 3-е  АПВ от защит по ускорению OC1   */
        eventLogReclosedAROC_3 = 216,            /* АПВ по ускорению сработавшей OC */
        eventLogReclosedARSEF_1 = 217,  /* 1 АПВ от защиты по СТУ SEF                */
        eventLogReclosedARSEF_2 = 218,  /* 2-ое, 3-е  АПВ от защиты по СТУ SEF       */
        eventLogReclosedARSEF_3 = 219,    /* 2-ое, 3-е  АПВ от защиты по СТУ SEF       */
        eventLogReclosedARUV = 220,   /* АПВ от защиты по минимальной линейной напряж*/
        eventLogReclosedARUF = 221,    /* АПВ от защиты по минимальной частоте        */
        eventLogReclosedABR = 222,      /* АВР                                         */
        eventLogZSC_1 = 223,              /* Базовый цикл, 3-х фазное КЗ, 1-ое АПВ       */
        eventLogZSC_2 = 224,              /* ...................., 2-ое АПВ              */
        eventLogZSC_3 = 225,              /* ...................., 3-ое АПВ              */
        eventLogReclosedARNAP_1 = 226, /* 1 АПВ по новой неполнофазной защите NAP    */
        eventLogReclosedARNAP_2 = 227,
        eventLogReclosedARNAP_3 = 228,
        /// <summary>
        /// 229 is both the bound for the main types and the first reset code below it.
        /// </summary>
        eventLogMainTypeLast = 229,/* для проверки соотествия программ данных в ЭН*/

        /* Сбросы выключателя и защит */
        /* Возвраты (сбросы) блокировок/защит */
        eventLogResettingReqOC1a = 229,
        eventLogResettingReqOC1b = 230,
        eventLogResettingReqOCc = 231,
        eventLogResettingReqOCIDa = 232,
        eventLogResettingReqOCIDb = 233,
        eventLogResettingReqOCIDc = 234,
        eventLogResettingReqEFID = 235,
        eventLogResettingReqSEFID = 236,
        eventLogResettingReqNSOC = 237,                     /* Сброс защиты по несимметрии */

        /// <summary>
        /// Reset codes 238..264 have no names but fall inside the reset range.
        /// </summary>
        eventLogResettingTypeLast = 264,

        /* События не повлекшие срабатывания */
        eventLogAdditionStart = eventLogResettingTypeLast + 1,
        /// <summary>
        /// Written here as a literal, but it must stay equal to eventLogAdditionStart (264 + 1).
        /// PowerQualityFail is defined from the start value, giving 266.
        /// </summary>
        eventLogPowerQualityRestoration = 265, /* Качество электроэнергии восстановлено       */
        eventLogPowerQualityFail = eventLogAdditionStart + 1, /* Качество электроэнергии ухудшилось          */
        eventLogReclosingBlockedByART = 267,     /* 1 Отключение выключателя при заблокированном вкл от АЧР */
        eventLogReclosingSuspendedByVRC = 268,    /* 2 Отключение выключателя при приостановке вкл автоматом по восст напряж */
        eventLogABRdisarmed = 269,                  /* 3 Не включенный АВР                         */
        eventLogDbg2 = 270,
        eventLogDbg3 = 271,
        eventLogDbg4 = 272,
        eventLogDbg5 = 273,
        eventLogReserved6_11 = 274,
        /// <summary>
        /// 274 is the only named value from 274 to 280.
        /// </summary>
        eventLogAdditionEnd = 281,    /* не сохраняется в журнале аварий (AvarLog) */

        /* Новая версия журнала : эта часть общая для разных платформ        */
        eventLogNewStart = 282,
        /// <summary>
        /// The new-journal codes start at 282, right after AdditionEnd (281).
        /// </summary>
        eventLogOpen2LockoutOV = 282, /* Открытие выключателя и запрет АПВ с OV (6_2.3) */
        eventLogOpen2LockoutOF = 283,  /* Открытие выключателя и запрет АПВ с OF*/
        eventLogOpen2LockoutNVS = 284,  /* Открытие выключателя и запрет АПВ с NVS */
        eventLogOpen2LockoutNAP = 285,  /* Открытие выключателя и запрет АПВ с NAP*/
        eventLogOpen2LockoutARSEC = 286, /* Открытие выключателя и запрет АПВ с цикла регистрации */
        eventLogOpen2RecloseOV = 287,   /* Открытие выключателя и разрешение АПВ c OV   */
        eventLogOpen2RecloseOF = 288,   /* Открытие выключателя и разрешение АПВ с OF   */
        eventLogOpen2RecloseLS = 289,   /* Открытие выключателя и разрешение АПВ c LS */
        eventLogOpen2RecloseNAP = 290,  /* Открытие выключателя и разрешение АПВ c NAP   */
        eventLogOpen2RecloseARSEC = 291, /* Открытие выключателя и разрешение АПВ с цикла регистрации */
        eventLogReclosedAROV = 292,     /* успешное АПВ от OV*/
        eventLogReclosedAROF = 293,     /* Успешное АПВ c OF */
        eventLogReclosedARLS = 294,     /* Успешное АПВ c LS */
        eventLogReclosedARNAP = 295,    /* Успешное АПВ c NAP*/
        eventLogReclosureSECRezip = 296,   /* *автом.включ.повт.цикл регистрации* */
        eventLogOpen2LockoutNSOC = 297, /* Открытие выключателя и запрет АПВ от NSOC */
        eventLogOpen2RecloseNSOC = 298,   /* Открытие выключателя и разрешение АПВ  от NSOC AR_SOC_ACT */
        eventLogOpen2LockoutROCOF = 299,  /* Открытие выключателя и запрет АПВ с ROCOF*/
        eventLogOpen2LockoutHLNSOC = 300, /* Открытие выключателя и запрет АПВ от HLNSOC */
        /* Новая версия журнала Версия 2.67.201 пока может не полностью поддерживаться программой PClient.exe */
        eventLogSwellStartP = 301,     /* 4_12 Начало  верхней провалки U (включая инициирующушее событие)       */
        eventLogSwellFinishP = 302,    /* 4_12 Окончание верхней провалки U (включая инициирующушее событие)     */
        eventLogSwellStartM = 303,     /* 4_12 Начало  верхнией провалки U (включая инициирующушее событие, для варианта sags2 param2(nfMonitType)=4)       */
        eventLogSwellFinishM = 304,    /* 4_12 Окончание верхнией провалки U (включая инициирующушее событие, для варианта sags2 param2(nfMonitType)=4)     */
        eventLogSagStartP = 305,       /* 4_12 Начало  нижней провалки U (включая инициирующушее событие)        */
        eventLogSaglFinishP = 306,     /* 4_12 Окончание нижней провалки U (включая инициирующушее событие)      */
        eventLogSagStartM = 307,       /* 4_12 Начало  нижней провалки U  2 (включая инициирующушее событие, для варианта sags2 param2(nfMonitType)=4)        */
        eventLogSaglFinishM = 308,     /* 4_12 Окончание нижней провалки U 2 (включая инициирующушее событие, для варианта sags2 param2(nfMonitType)=4)      */
        eventLogSagTimeOverLimit = 309,  /* 4_12 Окончание нижней провалки (для варианта sags2 param2(nfMonitType)=4) по превышению допустимой длительности */
        eventLogSwellTimeOverLimit = 310,   /* 4_12 Окончание верхней провалки (для варианта sags2 param2(nfMonitType)=4) по превышению допустимой длительности */

        /* Группы защит */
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
        eventNSOC = 51,
        eventROCOF = 52,
        eventHLNSOC = 53,
        /// <summary>
        /// This equals eventLogTripReqOC1a (54).
        /// </summary>
        eventGrpProtTypeLast = 54,

        /* Группа прочих событий */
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
        eventOpCtrlNSOC = 52,
        eventOpCtrlROCOF = 53,
        /// <summary>
        /// This equals eventLogTripReqOC1a (54) and eventGrpProtTypeLast.
        /// </summary>
        eventGrpVarTypeLast = 54,

        /// <summary>
        /// An alias with the value 46. It names the same code as eventLogTripReqTCI.
        /// </summary>
        eventLogTripReqTCI1 = eventLogTripReqTCI
    }
}
