namespace OBDETO.RC5.Enums
{
  /// <summary>
  /// The attribute ties this enum to one firmware version, header file and source revision, so a
  /// configuration tool can pick the identifier set that matches the connected device. Keep all
  /// three in step with the values below.
  /// </summary>
  [EnumVersion("CStngsComms", "valTypes", "2.75.54", "mpm/include/stngscomms.h", "TELCOMMS (2.75.54)-(17.03.2022)")]
  public enum CStngsComms_valTypes_v2_75_54
  {
    valProtocol = 0,
    valRTU = 1,
    valPortDCE = 2,
    valPortBTM = 3,
    valUploadInRemote = 4,
    valTypeLast = 5, /* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtABR", "operatingMode", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtABR_operatingMode
  {
    modeDisable = 0, /* Betriebsart "ABR disable" */
    modeBoth = 1, /* Betriebsart "P and M" */
    modeOnlyP = 2, /* Betriebsart "P only" */
    modeOnlyM = 3, /* Betriebsart "M only" */
  }

  /// <summary>
  /// A LastVer enum mirrors the type named in its EnumLastVersion attribute member for member. When
  /// a newer versioned enum is added, both the attribute and these members have to be updated
  /// together.
  /// </summary>
  [EnumLastVersion(typeof(CStngsProtABR_valTypes_v2_72_3))]
  public enum CStngsProtABR_valTypes_LastVer
  {
    valMode = 0, /* Wiedereinschaltbetriebsart*/
    valTrP = 1, /* Reclaim time Leistung */
    valTrM = 2, /* Reclaim time Messwert */
    valRDMode = 3, /* Vorzeitige Freigabe */
    valTrd = 4, /* Wiedereinschaltfreigabezeit */
    valTypeLast = 5, /*Hilfswert - immer letzer Wert einzutragen */
  }

  [EnumVersion("CStngsProtABR", "valTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtABR_valTypes_v2_45_0
  {
    valMode = 0, /* Wiedereinschaltbetriebsart*/
    valTrP = 1, /* Reclaim time Leistung */
    valTrM = 2, /* Reclaim time Messwert */
    valTypeLast = 3, /*Hilfswert - immer letzer Wert einzutragen */
  }

  [EnumVersion("CStngsProtABR", "valTypes", "2.72.3", "mpm/include/stngsprot.h", "9cc9fa86b2da3fdb0ba81569b5d7f94602db124c")]
  public enum CStngsProtABR_valTypes_v2_72_3
  {
    valMode = 0, /* Wiedereinschaltbetriebsart*/
    valTrP = 1, /* Reclaim time Leistung */
    valTrM = 2, /* Reclaim time Messwert */
    valRDMode = 3, /* Vorzeitige Freigabe */
    valTrd = 4, /* Wiedereinschaltfreigabezeit */
    valTypeLast = 5, /*Hilfswert - immer letzer Wert einzutragen */
  }

  [EnumVersion("CStngsProtARLS", "valTypes", "2.62.0", "mpm/include/stngsprot.h", "775f583e5de801b71f1d5128843f8d9ae2ac7541")]
  public enum CStngsProtARLS_valTypes
  {
    valMode = 0,
    valNt = 1,
    valTr = 2,
    valRsrvd1 = 3,
    valRsrvd2 = 4,
    valRsrvd3 = 5,

    valTypeLast = 6,     /* Hilfswert - immer als letzter Wert einzutragen */
  }

  /// <summary>
  /// Mirrors 2.74.0. SSTModeUnconditionalAR exists in 2.72.13 and 2.74.0 but not in 2.73.0, so a
  /// higher version number does not guarantee a value is present.
  /// </summary>
  [EnumLastVersion(typeof(CStngsProtAROC_SSTMode_v2_74_0))]
  public enum CStngsProtAROC_SSTMode_LastVer
  {
    SSTModeNormal = 0,
    SSTModeAccelerate = 1,
    SSTModeDecelerate = 2,
    SSTModeUnconditionalAR = 3,
  }

  /// <summary>
  /// The members here carry a "mode" prefix instead of "SSTMode". Only the numbers line up with the
  /// later SSTMode enums, so map between versions by value, not by name.
  /// </summary>
  [EnumVersion("CStngsProtAROC", "SSTMode", "2.50.0", "mpm/include/stngsprot.h", "RC02E_Release_2.50E")]
  public enum CStngsProtAROC_SSTMode_v2_50_0
  {
    modeNormal = 0,
    modeAccelerate = 1,
    modeDecelerate = 2,
  }

  [EnumVersion("CStngsProtAROC", "SSTMode", "2.62.0", "mpm/include/stngsprot.h", "775f583e5de801b71f1d5128843f8d9ae2ac7541")]
  public enum CStngsProtAROC_SSTMode_v2_62_0
  {
    SSTModeNormal = 0,
    SSTModeAccelerate = 1,
    SSTModeDecelerate = 2,
  }

  [EnumVersion("CStngsProtAROC", "SSTMode", "2.72.13", "mpm/include/stngsprot.h", "ce77b5665244eccbdc968727c9acb20538183180")]
  public enum CStngsProtAROC_SSTMode_v2_72_13
  {
    SSTModeNormal = 0,
    SSTModeAccelerate = 1,
    SSTModeDecelerate = 2,
    SSTModeUnconditionalAR = 3,
  }

  [EnumVersion("CStngsProtAROC", "SSTMode", "2.73.0", "mpm/include/stngsprot.h", "b155fded430b6e3c3b7926ed37f20b4f476a02fe")]
  public enum CStngsProtAROC_SSTMode_v2_73_0
  {
    SSTModeNormal = 0,
    SSTModeAccelerate = 1,
    SSTModeDecelerate = 2,
  }

  [EnumVersion("CStngsProtAROC", "SSTMode", "2.74.0", "mpm/include/stngsprot.h", "4a6bbabb1dbdc93f31bdb50f6be3b9a1b8f58a44")]
  public enum CStngsProtAROC_SSTMode_v2_74_0
  {
    SSTModeNormal = 0,
    SSTModeAccelerate = 1,
    SSTModeDecelerate = 2,
    SSTModeUnconditionalAR = 3,
  }

  [EnumVersion("CStngsProtAROC", "operatingMode", "2.62.0", "mpm/include/stngsprot.h", "775f583e5de801b71f1d5128843f8d9ae2ac7541")]
  public enum CStngsProtAROC_operatingMode
  {
    operatingModeNormal = 0, /* Modus in der Um- und Einschaltung durchgeführt werden kann */
    operatingModeZSC = 1, /* Modus in der Zyklische Synchron Prüfung durchgeführt werden können. */
    operatingModeRezip = 2, /* Modus ohne Spannungshilfswert, es wird eine Parallelzuschaltung durchgeführt. */
  }

  /// <summary>
  /// Each code is the number of trips times 16 plus a variant index within that trip count. For
  /// example, 49 is 3 * 16 + 1, which is the second three-trip pattern, fast-fast-slow.
  /// </summary>
  [EnumVersion("CStngsProtAROC", "seqTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtAROC_seqTypes
  {
    seqOneTripI = 16,   /* 1 Stoss fast (OF-Reset) */
    seqOneTripD = 17,	/* 1 Stoss slow (OF-Reset) */
    seqTwoTripsII = 32,	/* 2 Stoesse fast-fast (OF-Reset) */
    seqTwoTripsID = 33,	/* 2 Stoesse fast-slow (OF-Reset) */
    seqTwoTripsDD = 34,	/* 2 Stoesse slow-slow (OF-Reset) */
    seqTwoTripsDI = 35,	/* 2 Stoesse slow-fast (OF-Reset) */
    seqThreeTripsIII = 48,	/* 3 Stoesse fast-fast-fast (OF-Reset) */
    seqThreeTripsIID = 49,	/* 3 Stoesse fast-fast-slow (OF-Reset) */
    seqThreeTripsIDD = 50,	/* 3 Stoesse fast-slow-slow (OF-Reset) */
    seqThreeTripsDDD = 51,	/* 3 Stoesse slow-slow-slow (OF-Reset) */
    seqThreeTripsDDI = 52,	/* 3 Stoesse slow-slow-fast (OF-Reset) */
    seqThreeTripsDII = 53,	/* 3 Stoesse slow-fast-fast (OF-Reset) */
    seqThreeTripsIDI = 54,	/* 3 Stoesse fast-slow-fast (OF-Reset) */
    seqFourTripsIIII = 64,	/* 4 Stoesse fast-fast-fast-fast (OF-Reset) */
    seqFourTripsIIID = 65,	/* 4 Stoesse fast-fast-fast-slow (OF-Reset) */
    seqFourTripsIIDD = 66,	/* 4 Stoesse fast-fast-slow-slow (OF-Reset) */
    seqFourTripsIDDD = 67,	/* 4 Stoesse fast-slow-slow-slow (OF-Reset) */
    seqFourTripsDDDD = 68,	/* 4 Stoesse slow-slow-slow-slow (OF-Reset) */
    seqFourTripsDDDI = 69,	/* 4 Stoesse slow-slow-slow-fast (OF-Reset) */
    seqFourTripsDDII = 70,	/* 4 Stoesse slow-slow-fast-fast (OF-Reset) */
    seqFourTripsDIII = 71,	/* 4 Stoesse slow-fast-fast-fast (OF-Reset) */
    seqFourTripsIIDI = 72,	/* 4 Stoesse fast-fast-slow-fast (OF-Reset) */
    seqFourTripsIDII = 73,	/* 4 Stoesse fast-slow-fast-fast (OF-Reset) */
    seqFourTripsIDDI = 74,	/* 4 Stoesse fast-slow-slow-fast (OF-Reset) */
  }

  /// <summary>
  /// Unlike its neighbours, this enum has no EnumVersion attribute. A lookup driven by that
  /// attribute will not find it.
  /// </summary>
  public enum CStngsProtAROC_v2_36_valTypes
  {
    valSeq = 0,	/* reclosing sequency */
    valNt = 1,	/* number of reclosing attempts */
    valNhs = 2,	/* non-resetable number of trips */
    valTr1 = 3,	/* reclaim time single trip */
    valTr2 = 4,	/* reclaim time multiple trips */
    valTr3 = 5,	/* sequence reset time */
    valAccMode = 6,	/* shot to shot time mode */
    val3U0blc = 7,	/* block if 3U0 exceeds threshold */
    valTres = 8,	/* dynamic block threshold for auto transition */
    valRsrvd4 = 9,	/* Reserve bis auf 20 Werte*/
    valTypeLast = 10,	/* Hilfswert - immer als letzter Wert einzutragen */

    /// <summary>
    /// The P block reuses the base values 0 to 9, so each P member aliases the unsuffixed member
    /// with the same number. Because values are shared, Enum.ToString and Enum.GetName may return
    /// either name for such a value.
    /// </summary>
    valSeqP = 0,
    valNtP = 1,
    valNhsP = 2,
    valTr1P = 3,
    valTr2P = 4,
    valTr3P = 5,
    valAccModeP = 6,
    val3U0blcP = 7,
    valTresP = 8,
    valRsrvd4P = 9,

    /// <summary>
    /// The M block starts at valTypeLast (10), so valTypeLastAll equals 2 * valTypeLast, which is
    /// 20.
    /// </summary>
    valSeqM = 10,
    valNtM = 11,
    valNhsM = 12,
    valTr1M = 13,
    valTr2M = 14,
    valTr3M = 15,
    valAccModeM = 16,
    val3U0blcM = 17,
    valTresM = 18,
    valRsrvd4M = 19,		/* reserved */

    valTypeLastAll = 20,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  /// <summary>
  /// Mirrors 2.77.42. The members must stay value-identical to that enum.
  /// </summary>
  [EnumLastVersion(typeof(CStngsProtAROC_valTypes_v2_77_42))]
  public enum CStngsProtAROC_valTypes_LastVer
  {
    valSeq = 0, /* reclosing sequence */
    valNt = 1, /* number of reclosing attempts */
    /// <summary>
    /// The timer identifiers sit at 2, 4 and 6, and 3, 5 and 7 are never assigned. The members are
    /// not contiguous, so never derive one identifier by adding 1 to another.
    /// </summary>
    valTr1 = 2, /* reclaim timer single trip */
    valTr2 = 4, /* reclaim timer multiple trips */
    valTr3 = 6, /* sequence reset timer */
    /// <summary>
    /// valNhs is placed at 8, after the timers, even though it is declared before them in the v2_36
    /// list. The numbering changed between layouts, so names cannot be matched by position across
    /// them.
    /// </summary>
    valNhs = 8, /* non-resetable number of trips */
    valSSTMode = 9, /* shot to shot time mode */
    val3U0blc = 10, /* block if 3U0 exceeds threshold */
    valTres = 11, /* dynamic block threshold for auto transition */
    valMode = 12, /* operating mode */
    valSSTTime = 13, /* shot to shot time till close attempt, if set to Accelerate valSETTimeTrMaxUnit is used as Unit */
    valSEFMode = 14, /* sef status to close attempt, if set to testing or disabled(off) */
    valTypeLast = 15, /* Hilfswert - immer als letzter Wert einzutragen */

    valSeqP = 0,
    valNtP = 1,
    valNhsP = 8,
    valTr1P = 2,
    valTr2P = 4,
    valTr3P = 6,
    valSSTModeP = 9,
    val3U0blcP = 10,
    valTresP = 11,
    valModeP = 12, /* operating mode */
    valSSTTimeP = 13,
    valSEFModeP = 14,

    /// <summary>
    /// The M block is offset by valTypeLast (15). For example, valTr1M = 2 + 15 = 17 and valNhsM =
    /// 8 + 15 = 23. The total is valTypeLastAll = 30.
    /// </summary>
    valSeqM = 15,
    valNtM = 16,
    valNhsM = 23,
    valTr1M = 17,
    valTr2M = 19,
    valTr3M = 21,
    valSSTModeM = 24,
    val3U0blcM = 25,
    valTresM = 26,
    valModeM = 27, /* operating mode */
    valSSTTimeM = 28,
    valSEFModeM = 29, /* SEF Status of mesured */

    /// <summary>
    /// This is the upper bound of the combined P and M range. It is never a valid setting
    /// identifier itself.
    /// </summary>
    valTypeLastAll = 30,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  /// <summary>
  /// In 2.45.0 and 2.50.0, index 12 is valZSCMode. From 2.62.0 on, the same index 12 is valMode.
  /// The same number therefore means a different setting depending on version.
  /// </summary>
  [EnumVersion("CStngsProtAROC", "valTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtAROC_valTypes_v2_45_0
  {
    valSeq = 0, /* reclosing sequence */
    valNt = 1, /* number of reclosing attempts */
    valTr1 = 2, /* reclaim timer single trip */
    valTr2 = 4, /* reclaim timer multiple trips */
    valTr3 = 6, /* sequence reset timer */
    valNhs = 8, /* non-resetable number of trips */
    valAccMode = 9, /* shot to shot time mode */
    val3U0blc = 10, /* block if 3U0 exceeds threshold */
    valTres = 11, /* dynamic block threshold for auto transition */
    valZSCMode = 12, /* synchro check mode */
    valTypeLast = 13,	/* Hilfswert - immer als letzter Wert einzutragen */

    valSeqP = 0,
    valNtP = 1,
    valNhsP = 8,
    valTr1P = 2,
    valTr2P = 4,
    valTr3P = 6,
    valAccModeP = 9,
    val3U0blcP = 10,
    valTresP = 11,
    valZSCModeP = 12, /* synchro check mode */

    valSeqM = 13,
    valNtM = 14,
    valNhsM = 21,
    valTr1M = 15,
    valTr2M = 17,
    valTr3M = 19,
    valAccModeM = 22,
    val3U0blcM = 23,
    valTresM = 24,
    valZSCModeM = 25, /* synchro check mode */

    valTypeLastAll = 26,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  /// <summary>
  /// This is identical in value to 2.45.0. Only valAccMode is renamed to valSSTMode.
  /// </summary>
  [EnumVersion("CStngsProtAROC", "valTypes", "2.50.0", "mpm/include/stngsprot.h", "RC02E_Release_2.50E")]
  public enum CStngsProtAROC_valTypes_v2_50_0
  {
    valSeq = 0, /* reclosing sequence */
    valNt = 1, /* number of reclosing attempts */
    valTr1 = 2, /* reclaim timer single trip */
    valTr2 = 4, /* reclaim timer multiple trips */
    valTr3 = 6, /* sequence reset timer */
    valNhs = 8, /* non-resetable number of trips */
    valSSTMode = 9, /* shot to shot time mode */
    val3U0blc = 10, /* block if 3U0 exceeds threshold */
    valTres = 11, /* dynamic block threshold for auto transition */
    valZSCMode = 12, /* synchro check mode */
    valTypeLast = 13,	/* Hilfswert - immer als letzter Wert einzutragen */

    valSeqP = 0,
    valNtP = 1,
    valNhsP = 8,
    valTr1P = 2,
    valTr2P = 4,
    valTr3P = 6,
    valSSTModeP = 9,
    val3U0blcP = 10,
    valTresP = 11,
    valZSCModeP = 12, /* synchro check mode */

    valSeqM = 13,
    valNtM = 14,
    valNhsM = 21,
    valTr1M = 15,
    valTr2M = 17,
    valTr3M = 19,
    valSSTModeM = 22,
    val3U0blcM = 23,
    valTresM = 24,
    valZSCModeM = 25, /* synchro check mode */

    valTypeLastAll = 26,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtAROC", "valTypes", "2.62.0", "mpm/include/stngsprot.h", "775f583e5de801b71f1d5128843f8d9ae2ac7541")]
  public enum CStngsProtAROC_valTypes_v2_62_0
  {
    valSeq = 0, /* reclosing sequence */
    valNt = 1, /* number of reclosing attempts */
    valTr1 = 2, /* reclaim timer single trip */
    valTr2 = 4, /* reclaim timer multiple trips */
    valTr3 = 6, /* sequence reset timer */
    valNhs = 8, /* non-resetable number of trips */
    valSSTMode = 9, /* shot to shot time mode */
    val3U0blc = 10, /* block if 3U0 exceeds threshold */
    valTres = 11, /* dynamic block threshold for auto transition */
    valMode = 12, /* operating mode */
    valTypeLast = 13, /* Hilfswert*/

    valSeqP = 0,
    valNtP = 1,
    valNhsP = 8,
    valTr1P = 2,
    valTr2P = 4,
    valTr3P = 6,
    valSSTModeP = 9,
    val3U0blcP = 10,
    valTresP = 11,
    valModeP = 12, /* operating mode */

    valSeqM = 13,
    valNtM = 14,
    valNhsM = 21,
    valTr1M = 15,
    valTr2M = 17,
    valTr3M = 19,
    valSSTModeM = 22,
    val3U0blcM = 23,
    valTresM = 24,
    valModeM = 25,

    valTypeLastAll = 26,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  /// <summary>
  /// valSSTTime adds index 13, so valTypeLast becomes 14 and every M identifier shifts by one
  /// compared with 2.62.0. For example, valSeqM moves from 13 to 14.
  /// </summary>
  [EnumVersion("CStngsProtAROC", "valTypes", "2.74.0", "mpm/include/stngsprot.h", "4a6bbabb1dbdc93f31bdb50f6be3b9a1b8f58a44")]
  public enum CStngsProtAROC_valTypes_v2_74_0
  {
    valSeq = 0, /* reclosing sequence */
    valNt = 1, /* number of reclosing attempts */
    valTr1 = 2, /* reclaim timer single trip */
    valTr2 = 4, /* reclaim timer multiple trips */
    valTr3 = 6, /* sequence reset timer */
    valNhs = 8, /* non-resetable number of trips */
    valSSTMode = 9, /* shot to shot time mode */
    val3U0blc = 10, /* block if 3U0 exceeds threshold */
    valTres = 11, /* dynamic block threshold for auto transition */
    valMode = 12, /* operating mode */
    valSSTTime = 13, /* shot to shot time till close attempt, if set to Accelerate valSETTimeTrMaxUnit is used as Unit */
    valTypeLast = 14, /* Hilfswert - immer als letzter Wert einzutragen */

    valSeqP = 0,
    valNtP = 1,
    valNhsP = 8,
    valTr1P = 2,
    valTr2P = 4,
    valTr3P = 6,
    valSSTModeP = 9,
    val3U0blcP = 10,
    valTresP = 11,
    valModeP = 12, /* operating mode */
    valSSTTimeP = 13,

    valSeqM = 14,
    valNtM = 15,
    valNhsM = 22,
    valTr1M = 16,
    valTr2M = 18,
    valTr3M = 20,
    valSSTModeM = 23,
    val3U0blcM = 24,
    valTresM = 25,
    valModeM = 26, /* operating mode */
    valSSTTimeM = 27,

    valTypeLastAll = 28,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  /// <summary>
  /// valSEFMode (14) is present here and in 2.77.42 but absent in 2.77.3 in between. Its presence
  /// cannot be inferred from ordering the version numbers.
  /// </summary>
  [EnumVersion("CStngsProtAROC", "valTypes", "2.76.92", "mpm/include/stngsprot.h", "TELCOMMS (2.76.92)-(25.12.2020)")]
  public enum CStngsProtAROC_valTypes_v2_76_92
  {
    valSeq = 0, /* reclosing sequence */
    valNt = 1, /* number of reclosing attempts */
    valTr1 = 2, /* reclaim timer single trip */
    valTr2 = 4, /* reclaim timer multiple trips */
    valTr3 = 6, /* sequence reset timer */
    valNhs = 8, /* non-resetable number of trips */
    valSSTMode = 9, /* shot to shot time mode */
    val3U0blc = 10, /* block if 3U0 exceeds threshold */
    valTres = 11, /* dynamic block threshold for auto transition */
    valMode = 12, /* operating mode */
    valSSTTime = 13, /* shot to shot time till close attempt, if set to Accelerate valSETTimeTrMaxUnit is used as Unit */
    valSEFMode = 14,	/* sef status to close attempt, if set to testing or disabled(off) */
    valTypeLast = 15, /* Hilfswert - immer als letzter Wert einzutragen */

    valSeqP = 0,
    valNtP = 1,
    valNhsP = 8,
    valTr1P = 2,
    valTr2P = 4,
    valTr3P = 6,
    valSSTModeP = 9,
    val3U0blcP = 10,
    valTresP = 11,
    valModeP = 12, /* operating mode */
    valSSTTimeP = 13,
    valSEFModeP = 14, /* SEF Status of mesured */

    valSeqM = 15,
    valNtM = 16,
    valNhsM = 23,
    valTr1M = 17,
    valTr2M = 19,
    valTr3M = 21,
    valSSTModeM = 24,

    val3U0blcM = 25,
    valTresM = 26,
    valModeM = 27, /* operating mode */
    valSSTTimeM = 28,
    valSEFModeM = 29,	/* SEF Status of mesured */

    valTypeLastAll = 30,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  /// <summary>
  /// This lacks valSEFMode, so the M block starts at 14 rather than 15, and every M identifier here
  /// is one lower than in 2.76.92.
  /// </summary>
  [EnumVersion("CStngsProtAROC", "valTypes", "2.77.3", "mpm/include/stngsprot.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
  public enum CStngsProtAROC_valTypes_v2_77_3
  {
    valSeq = 0, /* reclosing sequence */
    valNt = 1, /* number of reclosing attempts */
    valTr1 = 2, /* reclaim timer single trip */
    valTr2 = 4, /* reclaim timer multiple trips */
    valTr3 = 6, /* sequence reset timer */
    valNhs = 8, /* non-resetable number of trips */
    valSSTMode = 9, /* shot to shot time mode */
    val3U0blc = 10, /* block if 3U0 exceeds threshold */
    valTres = 11, /* dynamic block threshold for auto transition */
    valMode = 12, /* operating mode */
    valSSTTime = 13, /* shot to shot time till close attempt, if set to Accelerate valSETTimeTrMaxUnit is used as Unit */
    valTypeLast = 14, /* Hilfswert - immer als letzter Wert einzutragen */

    valSeqP = 0,
    valNtP = 1,
    valNhsP = 8,
    valTr1P = 2,
    valTr2P = 4,
    valTr3P = 6,
    valSSTModeP = 9,
    val3U0blcP = 10,
    valTresP = 11,
    valModeP = 12,     /* operating mode */
    valSSTTimeP = 13,

    valSeqM = 14,
    valNtM = 15,
    valNhsM = 22,
    valTr1M = 16,
    valTr2M = 18,
    valTr3M = 20,
    valSSTModeM = 23,
    val3U0blcM = 24,
    valTresM = 25,
    valModeM = 26,     /* operating mode */
    valSSTTimeM = 27,

    valTypeLastAll = 28,	/* Hilfswert - immer als letzter Wert einzutragen */
  }
  [EnumVersion("CStngsProtAROC", "valTypes", "2.77.42", "mpm/include/stngsprot.h", "TELCOMMS (2.77.42)-(24.09.2021)")]
  public enum CStngsProtAROC_valTypes_v2_77_42
  {
    valSeq = 0, /* reclosing sequence */
    valNt = 1, /* number of reclosing attempts */
    valTr1 = 2, /* reclaim timer single trip */
    valTr2 = 4, /* reclaim timer multiple trips */
    valTr3 = 6, /* sequence reset timer */
    valNhs = 8, /* non-resetable number of trips */
    valSSTMode = 9, /* shot to shot time mode */
    val3U0blc = 10, /* block if 3U0 exceeds threshold */
    valTres = 11, /* dynamic block threshold for auto transition */
    valMode = 12, /* operating mode */
    valSSTTime = 13, /* shot to shot time till close attempt, if set to Accelerate valSETTimeTrMaxUnit is used as Unit */
    valSEFMode = 14,	/* sef status to close attempt, if set to testing or disabled(off) */
    valTypeLast = 15, /* Hilfswert - immer als letzter Wert einzutragen */

    valSeqP = 0,
    valNtP = 1,
    valNhsP = 8,
    valTr1P = 2,
    valTr2P = 4,
    valTr3P = 6,
    valSSTModeP = 9,
    val3U0blcP = 10,
    valTresP = 11,
    valModeP = 12, /* operating mode */
    valSSTTimeP = 13,
    valSEFModeP = 14, /* SEF Status of mesured */

    valSeqM = 15,
    valNtM = 16,
    valNhsM = 23,
    valTr1M = 17,
    valTr2M = 19,
    valTr3M = 21,
    valSSTModeM = 24,

    val3U0blcM = 25,
    valTresM = 26,
    valModeM = 27, /* operating mode */
    valSSTTimeM = 28,
    valSEFModeM = 29,	/* SEF Status of mesured */

    valTypeLastAll = 30,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  /// <summary>
  /// This has the same values as CStngsProtAROC_seqTypes. Both are kept because each is keyed to
  /// its own class name in the attribute.
  /// </summary>
  [EnumVersion("CStngsProtAROC_ver2", "seqTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtAROC_ver2_seqTypes
  {
    seqOneTripI = 16,   /* 1 Stoss fast (OF-Reset) */
    seqOneTripD = 17,	/* 1 Stoss slow (OF-Reset) */
    seqTwoTripsII = 32,	/* 2 Stoesse fast-fast (OF-Reset) */
    seqTwoTripsID = 33,	/* 2 Stoesse fast-slow (OF-Reset) */
    seqTwoTripsDD = 34,	/* 2 Stoesse slow-slow (OF-Reset) */
    seqTwoTripsDI = 35,	/* 2 Stoesse slow-fast (OF-Reset) */
    seqThreeTripsIII = 48,	/* 3 Stoesse fast-fast-fast (OF-Reset) */
    seqThreeTripsIID = 49,	/* 3 Stoesse fast-fast-slow (OF-Reset) */
    seqThreeTripsIDD = 50,	/* 3 Stoesse fast-slow-slow (OF-Reset) */
    seqThreeTripsDDD = 51,	/* 3 Stoesse slow-slow-slow (OF-Reset) */
    seqThreeTripsDDI = 52,	/* 3 Stoesse slow-slow-fast (OF-Reset) */
    seqThreeTripsDII = 53,	/* 3 Stoesse slow-fast-fast (OF-Reset) */
    seqThreeTripsIDI = 54,	/* 3 Stoesse fast-slow-fast (OF-Reset) */
    seqFourTripsIIII = 64,	/* 4 Stoesse fast-fast-fast-fast (OF-Reset) */
    seqFourTripsIIID = 65,	/* 4 Stoesse fast-fast-fast-slow (OF-Reset) */
    seqFourTripsIIDD = 66,	/* 4 Stoesse fast-fast-slow-slow (OF-Reset) */
    seqFourTripsIDDD = 67,	/* 4 Stoesse fast-slow-slow-slow (OF-Reset) */
    seqFourTripsDDDD = 68,	/* 4 Stoesse slow-slow-slow-slow (OF-Reset) */
    seqFourTripsDDDI = 69,	/* 4 Stoesse slow-slow-slow-fast (OF-Reset) */
    seqFourTripsDDII = 70,	/* 4 Stoesse slow-slow-fast-fast (OF-Reset) */
    seqFourTripsDIII = 71,	/* 4 Stoesse slow-fast-fast-fast (OF-Reset) */
    seqFourTripsIIDI = 72,	/* 4 Stoesse fast-fast-slow-fast (OF-Reset) */
    seqFourTripsIDII = 73,	/* 4 Stoesse fast-slow-fast-fast (OF-Reset) */
    seqFourTripsIDDI = 74,	/* 4 Stoesse fast-slow-slow-fast (OF-Reset) */
  }

  /// <summary>
  /// This uses the contiguous layout, where valNhs = 2, and matches CStngsProtAROC_v2_36_valTypes
  /// value for value.
  /// </summary>
  [EnumVersion("CStngsProtAROC_ver2", "valTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtAROC_ver2_valTypes
  {
    valSeq = 0,	/* reclosing sequency */
    valNt = 1,	/* number of reclosing attempts */
    valNhs = 2,	/* non-resetable number of trips */
    valTr1 = 3,	/* reclaim time single trip */
    valTr2 = 4,	/* reclaim time multiple trips */
    valTr3 = 5,	/* sequence reset time */
    valAccMode = 6,	/* shot to shot time mode */
    val3U0blc = 7,	/* block if 3U0 exceeds threshold */
    valTres = 8,	/* dynamic block threshold for auto transition */
    valRsrvd4 = 9,	/* Reserve bis auf 20 Werte*/
    valTypeLast = 10,	/* Hilfswert - immer als letzter Wert einzutragen */

    valSeqP = 0,
    valNtP = 1,
    valNhsP = 2,
    valTr1P = 3,
    valTr2P = 4,
    valTr3P = 5,
    valAccModeP = 6,
    val3U0blcP = 7,
    valTresP = 8,
    valRsrvd4P = 9,

    valSeqM = 10,
    valNtM = 11,
    valNhsM = 12,
    valTr1M = 13,
    valTr2M = 14,
    valTr3M = 15,
    valAccModeM = 16,
    val3U0blcM = 17,
    valTresM = 18,
    valRsrvd4M = 19,		/* reserved */

    valTypeLastAll = 20,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtARSEC", "operatingMode", "2.75.0", "mpm/include/stngsprot.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
  public enum CStngsProtARSEC_operatingMode
  {
    ModeStandard = 0,
    ModeRezip = 1,
    ModeFPI = 2,
  }

  [EnumVersion("CStngsProtARSEC", "valTypes", "2.75.0", "mpm/include/stngsprot.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
  public enum CStngsProtARSEC_valTypes
  {
    valMode = 0, /* Parameter "Mode" */
    valNd = 1, /* Parameter "Nd" */
    valTsr = 2, /* Parameter "Tsr" */
    valTres = 3, /* Parameter "Tres" */
    valTt = 4, /* Parameter "Tt" */
    valTbl = 5, /* Parameter "Tbl" */
    valTrec = 6, /* Parameter "Trec" */
    /// <summary>
    /// valTypeLast is 8 although the last base member is 6, so index 7 is unassigned. The M block
    /// starts at 8, and valTypeLastAll is 15, not 2 * valTypeLast.
    /// </summary>
    valTypeLast = 8, /* Hilfswert*/

    valModeP = 0, /* Parameter "Mode" von P */
    valNdP = 1, /* Parameter "Nd" von P */
    valTsrP = 2, /* Parameter "Tsr" von P */
    valTresP = 3, /* Parameter "Tres" von P */
    valTtP = 4, /* Parameter "Tt" von P */
    valTblP = 5, /* Parameter "Tbl" von P */
    valTrecP = 6, /* Parameter "Trec" von P */

    /// <summary>
    /// The M offset is valTypeLast (8), for example valTrecM = 6 + 8 = 14.
    /// </summary>
    valModeM = 8, /* Parameter "Mode"  von M*/
    valNdM = 9, /* Parameter "Nd" von M */
    valTsrM = 10, /* Parameter "Tsr" von M */
    valTresM = 11, /* Parameter "Tres" von M */
    valTtM = 12, /* Parameter "Tt" von M */
    valTblM = 13, /* Parameter "Tbl" von M */
    valTrecM = 14, /* Parameter "Trec" von M */

    valTypeLastAll = 15, /* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtARSEF", "valTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtARSEF_valTypes
  {
    valNt = 0,	/* number of reclosing attempts */
    valTr1 = 1,	/* reclaim timer single trip */
    valTr2 = 2,	/* reclaim timer multiple trips */
    valTr3 = 3, /* sequence reset timer */
    valTres = 4, /* dynamic block threshold for auto transition */
    valRsrvd2 = 5,	/* reserved */
    valRsrvd3 = 6,	/* reserved */
    valRsrvd4 = 7,	/* reserved */

    valTypeLast = 8, /* Hilfswert - immer als letzter Wert einzutragen */

    /// <summary>
    /// The P block aliases the base values 0 to 7, and the M block starts at valTypeLast (8),
    /// giving 16 in total.
    /// </summary>
    valNtP = 0,	/* number of reclosing attempts */
    valTr1P = 1,	/* reclaim timer single trip */
    valTr2P = 2,	/* reclaim timer multiple trips */
    valTr3P = 3, /* sequence reset timer */
    valTresP = 4, /* dynamic block threshold for auto transition */
    valRsrvd2P = 5,	/* reserved */
    valRsrvd3P = 6,	/* reserved */
    valRsrvd4P = 7,	/* reserved */

    valNtM = 8,		/* number of reclosing attempts */
    valTr1M = 9,	/* reclaim timer single trip */
    valTr2M = 10,	/* reclaim timer multiple trips */
    valTr3M = 11,	/* sequence reset timer */
    valTresM = 12,	/* dynamic block threshold for auto transition */
    valRsrvd2M = 13,	/* reserved */
    valRsrvd3M = 14,	/* reserved */
    valRsrvd4M = 15,	/* reserved */

    valTypeLastAll = 16, /* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtART", "valTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtART_valTypes
  {
    valTto = 0, /* Main Trip pulse length */
    valTypeLast = 1, /* Hilfswert */
  }

  /// <summary>
  /// Although the class name differs, this is identical in value to CStngsProtARUVUFOV and
  /// CStngsProtARUVUF. Selection is by the class name in the attribute.
  /// </summary>
  [EnumVersion("CStngsProtARUVUFOVOF", "valTypes", "2.57.4", "mpm/include/stngsprot.h", "3f2c168cd997bffad8e0fe3487e49f53a27ebbe6")]
  public enum CStngsProtARUVUFOVOF_valTypes
  {
    valNt = 0, /* number of reclosing attempts */
    valTr = 1, /* reclaim timer single trip */
    valRsrvd1 = 2, /* reserved */
    valRsrvd2 = 3, /* reserved */
    valRsrvd3 = 4, /* reserved */
    valRsrvd4 = 5, /* reserved */

    valTypeLast = 6, /* Hilfswert - immer als letzter Wert einzutragen */

    valNtP = 0, /* number of reclosing attempts */
    valTrP = 1, /* reclaim timer single trip */
    /// <summary>
    /// The name is spelled "Rsvrd" here, unlike the other reserved members. Name-based lookups must
    /// use it as written.
    /// </summary>
    valRsvrd1P = 2, /* reserved */
    valRsrvd2P = 3, /* reserved */
    valRsrvd3P = 4, /* reserved */
    valRsrvd4P = 5, /* reserved */

    valNtM = 6,	/* number of reclosing attempts */
    valTrM = 7,	/* reclaim timer single trip */
    valRsrvd1M = 8,	/* reserved */
    valRsrvd2M = 9,	/* reserved */
    valRsrvd3M = 10,	/* reserved */
    valRsrvd4M = 11,	/* reserved */ /* reserved */

    valTypeLastAll = 12, /* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtARUVUFOV", "valTypes", "2.50.0", "mpm/include/stngsprot.h", "RC02E_Release_2.50E")]
  public enum CStngsProtARUVUFOV_valTypes
  {
    valNt = 0, /* number of reclosing attempts */
    valTr = 1, /* reclaim timer single trip */
    valRsrvd1 = 2, /* reserved */
    valRsrvd2 = 3, /* reserved */
    valRsrvd3 = 4, /* reserved */
    valRsrvd4 = 5, /* reserved */

    valTypeLast = 6, /* Hilfswert - immer als letzter Wert einzutragen */

    valNtP = 0, /* number of reclosing attempts */
    valTrP = 1, /* reclaim timer single trip */
    valRsvrd1P = 2, /* reserved */
    valRsrvd2P = 3, /* reserved */
    valRsrvd3P = 4, /* reserved */
    valRsrvd4P = 5, /* reserved */

    valNtM = 6,	/* number of reclosing attempts */
    valTrM = 7,	/* reclaim timer single trip */
    valRsrvd1M = 8,	/* reserved */
    valRsrvd2M = 9,	/* reserved */
    valRsrvd3M = 10,	/* reserved */
    valRsrvd4M = 11,	/* reserved */ /* reserved */

    valTypeLastAll = 12, /* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtARUVUF", "valTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtARUVUF_valTypes
  {
    valNt = 0, /* number of reclosing attempts */
    valTr = 1, /* reclaim timer single trip */
    valRsrvd1 = 2, /* reserved */
    valRsrvd2 = 3, /* reserved */
    valRsrvd3 = 4, /* reserved */
    valRsrvd4 = 5, /* reserved */

    valTypeLast = 6, /* Hilfswert - immer als letzter Wert einzutragen */

    valNtP = 0, /* number of reclosing attempts */
    valTrP = 1, /* reclaim timer single trip */
    valRsvrd1P = 2, /* reserved */
    valRsrvd2P = 3, /* reserved */
    valRsrvd3P = 4, /* reserved */
    valRsrvd4P = 5, /* reserved */

    valNtM = 6,	/* number of reclosing attempts */
    valTrM = 7,	/* reclaim timer single trip */
    valRsrvd1M = 8,	/* reserved */
    valRsrvd2M = 9,	/* reserved */
    valRsrvd3M = 10,	/* reserved */
    valRsrvd4M = 11,	/* reserved */ /* reserved */

    valTypeLastAll = 12, /* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtBF", "valTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtBF_valTypes
  {
    valIp = 0, /* reserved */
    valMode = 1, /* reserved */
    valTypeLast = 2, /* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtCCV", "valTypes", "2.67.0", "mpm/include/stngsprot.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
  public enum CStngsProtCCV_valTypes
  {
    valdU = 0, /* Value enable level delta volt */
    valdP = 1, /* Value enable level delta ohmic */
    valHotPlusDeadMinEn = 2,
    valHotMinDeadPlusEn = 3,
    valDeadMinDeadPlusEn = 4,
    valHotPlusHotMinEn = 5,
    /// <summary>
    /// There is no trailing comma after this member. That is valid C#, but any member added later
    /// needs one before it.
    /// </summary>
    valTypeLast = 6 /* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtCLP", "valTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtCLP_valTypes
  {
    valTrec = 0, /* Binary input status signal (integer) */
    valTres = 1, /* Reset timer */
    valCLMP = 2, /* reserved */
    valCLMM = 3, /* reserved */
    valTypeLast = 4, /* Hilfswert - immer als letzter Wert einzutragen */
  }

  /// <summary>
  /// Mirrors 2.74.0, where index 3 is valI2min.
  /// </summary>
  [EnumLastVersion(typeof(CStngsProtCU_valTypes_v2_74_0))]
  public enum CStngsProtCU_valTypes_LastVer
  {
    valMode = 0,
    valIu = 1,
    valTt = 2,
    valI2min = 3,
    valRsrvd2 = 4,
    valRsrvd3 = 5,
    valRsrvd4 = 6,

    valTypeLast = 7, /* Hilfswert - immer als letzter Wert einzutragen */

    valModeP = 0,
    valIuP = 1,
    valTtP = 2,
    valI2minP = 3,
    valRsrvd2P = 4,
    valRsrvd3P = 5,
    valRsrvd4P = 6,

    valModeM = 7,
    valIuM = 8,
    valTtM = 9,
    valI2minM = 10,
    valRsrvd2M = 11,
    valRsrvd3M = 12,
    valRsrvd4M = 13,

    valTypeLastAll = 14,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtCU", "valTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtCU_valTypes_v2_45_0
  {
    valMode = 0,
    valIu = 1,
    valTt = 2,
    valRsrvd1 = 3,
    valRsrvd2 = 4,
    valRsrvd3 = 5,
    valRsrvd4 = 6,

    valTypeLast = 7, /* Hilfswert - immer als letzter Wert einzutragen */

    valModeP = 0,
    valIuP = 1,
    valTtP = 2,
    valRsvrd1P = 3,
    valRsrvd2P = 4,
    valRsrvd3P = 5,
    valRsrvd4P = 6,
    valModeM = 7,
    valIuM = 8,
    valTtM = 9,
    valRsrvd1M = 10,
    valRsrvd2M = 11,
    valRsrvd3M = 12,
    valRsrvd4M = 13,

    valTypeLastAll = 14,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  /// <summary>
  /// In 2.72.17 and 2.74.0, index 3 is valI2min. In 2.73.0 it is reserved, so a setting at index 3
  /// is only meaningful for those versions.
  /// </summary>
  [EnumVersion("CStngsProtCU", "valTypes", "2.72.17", "mpm/include/stngsprot.h", "a717ecd3bf7d10cb9037a29fabe04d7e867bb4dd")]
  public enum CStngsProtCU_valTypes_v2_72_17
  {
    valMode = 0,
    valIu = 1,
    valTt = 2,
    valI2min = 3,
    valRsrvd2 = 4,
    valRsrvd3 = 5,
    valRsrvd4 = 6,

    valTypeLast = 7, /* Hilfswert - immer als letzter Wert einzutragen */

    valModeP = 0,
    valIuP = 1,
    valTtP = 2,
    valI2minP = 3,
    valRsrvd2P = 4,
    valRsrvd3P = 5,
    valRsrvd4P = 6,
    valModeM = 7,
    valIuM = 8,
    valTtM = 9,
    valI2minM = 10,
    valRsrvd2M = 11,
    valRsrvd3M = 12,
    valRsrvd4M = 13,

    valTypeLastAll = 14,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtCU", "valTypes", "2.73.0", "mpm/include/stngsprot.h", "b155fded430b6e3c3b7926ed37f20b4f476a02fe")]
  public enum CStngsProtCU_valTypes_v2_73_0
  {
    valMode = 0,
    valIu = 1,
    valTt = 2,
    valRsrvd1 = 3,
    valRsrvd2 = 4,
    valRsrvd3 = 5,
    valRsrvd4 = 6,

    valTypeLast = 7, /* Hilfswert - immer als letzter Wert einzutragen */

    valModeP = 0,
    valIuP = 1,
    valTtP = 2,
    valRsvrd1P = 3,
    valRsrvd2P = 4,
    valRsrvd3P = 5,
    valRsrvd4P = 6,
    valModeM = 7,
    valIuM = 8,
    valTtM = 9,
    valRsrvd1M = 10,
    valRsrvd2M = 11,
    valRsrvd3M = 12,
    valRsrvd4M = 13,

    valTypeLastAll = 14,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtCU", "valTypes", "2.74.0", "mpm/include/stngsprot.h", "4a6bbabb1dbdc93f31bdb50f6be3b9a1b8f58a44")]
  public enum CStngsProtCU_valTypes_v2_74_0
  {
    valMode = 0,
    valIu = 1,
    valTt = 2,
    valI2min = 3,
    valRsrvd2 = 4,
    valRsrvd3 = 5,
    valRsrvd4 = 6,

    valTypeLast = 7, /* Hilfswert - immer als letzter Wert einzutragen */

    valModeP = 0,
    valIuP = 1,
    valTtP = 2,
    valI2minP = 3,
    valRsrvd2P = 4,
    valRsrvd3P = 5,
    valRsrvd4P = 6,

    valModeM = 7,
    valIuM = 8,
    valTtM = 9,
    valI2minM = 10,
    valRsrvd2M = 11,
    valRsrvd3M = 12,
    valRsrvd4M = 13,

    valTypeLastAll = 14,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  /// <summary>
  /// Mirrors 2.76.0. valVRCMode adds index 2, raising valTypeLast from 2 to 3.
  /// </summary>
  [EnumLastVersion(typeof(CStngsProtLS_valTypes_v2_76_0))]
  public enum CStngsProtLS_valTypes_LastVer
  {
    valMode = 0, /* LS mode of operation */
    valTt = 1, /* Trip timer */
    valVRCMode = 2, /* Mode of operation for voltage recognition check function */
    valTypeLast = 3,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtLS", "valTypes", "2.45.0", "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProtLS_valTypes_v2_45_0
  {
    valMode = 0, /* LS mode of operation */
    valTt = 1, /* Trip timer */
    valTypeLast = 2,	/* Hilfswert - immer als letzter Wert einzutragen */
  }

  [EnumVersion("CStngsProtLS", "valTypes", "2.76.0", "mpm/include/stngsprot.h", "07ff598f5a5241b769fd24f3e067be3691c4beaa")]
  public enum CStngsProtLS_valTypes_v2_76_0
  {
    valMode = 0, /* LS mode of operation */
    valTt = 1, /* Trip timer */
    valVRCMode = 2, /* Mode of operation for voltage recognition check function */
    valTypeLast = 3,	/* Hilfswert - immer als letzter Wert einzutragen */
  }
}
