/*
 * Mirrors device tables as enums: result codes for a command, request error codes, operative
 * control command numbers, command element groups, and the load-profile value types for each
 * recorded version. The command tables split their numbers into 16-wide ranges bounded by First
 * and Last members, and those ranges line up in order with the cmdElemTypes members. Versioned
 * enums carry EnumVersion metadata, while LastVer enums point through EnumLastVersion to the
 * versioned type they follow. Many members share values and most numbers are implicit, so each
 * value depends on the nearest explicit assignment above it.
 */
using OBDETO.RC5.Enums.Versions;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Added: v2.50
    /// </summary>
    [EnumVersion("CObjBase", "cmdRsltCodeTypes",
        "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
    public enum CObjBase_cmdRsltCodeTypes
    {
        /// <summary>
        /// the command has been successfully executed
        /// </summary>
        cmdRsltCodeOk = 0,
        /// <summary>
        /// Values are implicit from 0: cmdRsltCodeError is 1, cmdRsltCodeCRCError is 2, and so on
        /// up to cmdRsltCodeTypeLast at 6, which equals the number of result codes.
        /// </summary>
        cmdRsltCodeError,
        cmdRsltCodeCRCError,
        /// <summary>
        /// request is valid
        /// but there are problems attempting to perform it
        /// </summary>
        cmdRsltCodeNotValidRdObj,
        /// <summary>
        /// peer does not support requests for that type of an object
        /// </summary>
        cmdRsltCodeUnsupportedRdObj,
        cmdRsltCodeEmptyData,
        cmdRsltCodeTypeLast
    };

    /// <summary>
    /// Added: v2.50
    /// </summary>
    [EnumVersion("CObjBase", "reqErrCodes",
        "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
    public enum CObjBase_reqErrCodes
    {
        /// <summary>
        /// reqExecOk is 0, and the errors run from 31 to reqErrAuth at 41; the values 1 to 30 have
        /// no member.
        /// </summary>
        reqExecOk = 0,
        reqErrCommon = 31,
        reqErrAccessDenied,
        reqErrCmdTooMany,
        reqErrDecode,
        reqErrExpand,
        reqErrRoll,
        reqErrDataCorrupted,
        reqErrWrongVer,
        reqErrNoCond,
        reqErrLocalMode,
        reqErrAuth
    };

    [EnumVersion("COpCtrl", "cmdTypes",
        "2.45.0", "mpm/include/opctrl.h", "RC02E_Release_2_45")]
    public enum COpCtrl_cmdTypes_v2_45_0
    {
        /// <summary>
        /// cmdHandleFirst and cmdUnused are both 0, so ToString on 0 may give either name. Compare
        /// commands by value.
        /// </summary>
        cmdHandleFirst = 0,
        cmdUnused = 0,
        cmdClose,
        cmdLocalMode,
        cmdDummyOn,
        cmdRTUon,
        cmdTestRadioTCI,
        cmdTestRadioTDI,
        cmdSaveLogs,
        cmdMMIheaterOn,                                     //  08
        /// <summary>
        /// cmdHandleLast = 16 closes the handle range, and cmdEditStngs = 15 takes its last slot.
        /// The next member then continues implicitly at 16, which is why cmdProtFirst, cmdProt and
        /// cmdHandleLast all equal 16.
        /// </summary>
        cmdHandleLast = 16,
        cmdEditStngs = cmdHandleLast - 1,                   //10 F         //  S_MMI
        cmdProtFirst,
        cmdProt = 16,
        cmdEF,
        cmdSEF,
        cmdLL,
        cmdCLP,
        cmdAR,
        cmdABR,
        /// <summary>
        /// cmdGrpN is 23. The range then jumps to cmdProtLast = 32, leaving 24 to 31 unnamed in
        /// this layout.
        /// </summary>
        cmdGrpN,                                            //  23
        cmdProtLast = 32,
        cmdRstFirst = cmdProtLast,
        /// <summary>
        /// cmdRstFirst, cmdRstLogChMsg and cmdProtLast all equal 32. The reset commands run from 32
        /// to cmdRstIndicationTCI_ at 46.
        /// </summary>
        cmdRstLogChMsg = 32,
        cmdRstLogComms,
        cmdRstLogEvent,
        cmdRstLdProf,
        cmdRstLogFltProf,
        cmdRstLogMalf,
        cmdRstLogSys,
        cmdRstLogs,
        cmdRstProtCts,
        cmdRstEnergyCts,
        cmdRstPswds,
        cmdRstIndicationPCI,
        cmdRstIndicationTCI,
        cmdRstIndicationTDI,
        cmdRstIndicationTCI_,
        cmdRstLast = 48,
        //  ext
        cmdIOIFirst = cmdRstLast,
        cmdIOILast = 64,
        cmdRsrvdFirst = cmdIOILast,
        cmdRsrvdLast = 80,
        //  params

        cmdWithParams = cmdRsrvdLast,                       //  at  08
        cmdSysTime = cmdWithParams,                         //  09
        cmdLifetimeTotalCO,                                 //  10
        cmdLifetimeContactWear,                             //  11
        cmdProtPswd,                                        //  12
        cmdCommsPswd,                                       //  13
        cmdSysPswd,                                         //  14
        cmdPCIpswd,                                         //  15
        cmdSetUDsignal,                                     //  16

        /// <summary>
        /// The explicit 88 equals what implicit numbering would give after cmdSetUDsignal (87), so
        /// dropping it would change nothing. cmdTypeLast ends this layout at 91.
        /// </summary>
        cmdPingPCI = 88,
        cmdPingTCI,
        cmdPswdWMMI,

        cmdTypeLast
    };

    /// <summary>
    /// This layout keeps the same ranges as 2.45.0 and adds later commands. The attribute names
    /// COpCtrl_cmdTypes_v2_84_1 as its versioned counterpart.
    /// </summary>
    [EnumLastVersion(typeof(COpCtrl_cmdTypes_v2_84_1))]
    public enum COpCtrl_cmdTypes_LastVer
    {
        cmdHandleFirst = 0,
        cmdUnused = 0,
        cmdClose,
        cmdLocalMode,
        cmdDummyOn,
        cmdRTUon,
        cmdTestRadioTCI,
        cmdTestRadioTDI,
        cmdSaveLogs,
        cmdMMIheaterOn,                                     //  08
        cmdHandleLast = 16,
        cmdEditStngs = cmdHandleLast - 1,                   //10 F         //  S_MMI
        cmdProtFirst,
        cmdProt = 16,
        cmdEF,
        cmdSEF,
        cmdLL,
        cmdCLP,
        cmdAR,
        cmdABR,
        cmdGrpN,
        /// <summary>
        /// cmdCCV takes 24, the first free slot after cmdGrpN in the protection range.
        /// </summary>
        cmdCCV,                                             //  24  | RC02F | TPS100F only
        cmdProtLast = 32,
        cmdRstFirst = cmdProtLast,
        cmdRstLogChMsg = 32,
        cmdRstLogComms,
        cmdRstLogEvent,
        cmdRstLdProf,
        cmdRstLogFltProf,
        cmdRstLogMalf,
        cmdRstLogSys,
        cmdRstLogs,
        cmdRstProtCts,
        cmdRstEnergyCts,
        cmdRstPswds,
        cmdRstIndicationPCI,
        cmdRstIndicationTCI,
        cmdRstIndicationTDI,
        /// <summary>
        /// cmdRstFLVals (46) and cmdResetFltFlags (47) fill the reset range up to cmdRstLast at 48.
        /// This enum has no cmdRstIndicationTCI_ member.
        /// </summary>
        cmdRstFLVals,
        cmdResetFltFlags,
        cmdRstLast = 48,
        //  ext
        cmdIOIFirst = cmdRstLast,
        cmdIOILast = 64,

        cmdRsrvdFirst = cmdIOILast,
        /// <summary>
        /// cmdRstSCADAFltVals directly follows cmdRsrvdFirst and is therefore 65, the first value
        /// inside the reserved range.
        /// </summary>
        cmdRstSCADAFltVals,
        cmdRsrvdLast = 80,
        //  params

        cmdWithParams = cmdRsrvdLast,                       //  at  08
        cmdSysTime = cmdWithParams,                         //  09
        cmdLifetimeTotalCO,                                 //  10
        cmdLifetimeContactWear,                             //  11
        cmdProtPswd,                                        //  12
        cmdCommsPswd,                                       //  13
        cmdSysPswd,                                         //  14
        cmdPCIpswd,                                         //  15
        cmdSetUDsignal,                                     //  16
        /// <summary>
        /// Here 88 is reached by implicit numbering: 80 for cmdSysTime plus eight steps gives
        /// cmdPingPCI = 88. Inserting a member anywhere above would move this value and every value
        /// after it.
        /// </summary>
        cmdPingPCI,                                         //  88
        cmdPingTCI,                                         //  89
        cmdPswdWMMI,                                        //  90
        //  v84 start
        cmdPswdChangeRecloserType,
        cmdChangeRecloserType,
        cmdResidualBatteryLifetime,
        // v2.84

        cmdUV,
        cmdOV,
        cmdUF,
        cmdOF,
        cmdVU,
        cmdCU,
        cmdBF,
        cmdLS,
        cmdNVS,
        cmdNAP,
        cmdVoltProtOn,
        cmdFreqProtOn,
        cmdAllEnabledProtOn,
        cmdAllEnabledProtOff,
        cmdNSOC,
        cmdROCOF,

        cmdVVS,

        /// <summary>
        /// cmdTypeLast is 111. Every member below it either sets its value explicitly or continues
        /// from one that does, so adding aliases there does not move it.
        /// </summary>
        cmdTypeLast,

        /// <summary>
        /// Names used by 017 (RC5ChangeLogRec, operative control records) for the same commands.
        /// </summary>
        RstFltFlags = cmdResetFltFlags,
        RstScadaFltVals = cmdRstSCADAFltVals,
        ProtActive = cmdProt,
        AutoReclOn = cmdAR,
        ABROn = cmdABR,
        LLOn = cmdLL,
        EarthFaultDetOn = cmdEF,
        InpCCVOnOff = cmdCCV,
        InpUVOnOff = cmdUV,
        InpOVOnOff = cmdOV,
        InpUFOnOff = cmdUF,
        InpOFOnOff = cmdOF,
        InpLSOnOff = cmdLS,
        InpNVSOnOff = cmdNVS,
        InpNAPOnOff = cmdNAP,
        InpNSOCOnOff = cmdNSOC,
        InpROCOFOnOff = cmdROCOF,
        ClockSync = cmdSysTime,
        ProtSetGroup = cmdGrpN,
        /// <summary>
        /// Commands 017 names that this firmware table has no entry for: values outside the device
        /// range, so no record matches them.
        /// </summary>
        BrknConnStatus = 0x100,
        ArnoOn,
        AutoModeOn,
        AutoSetOn,
        ARSel,
        ARFirst,
        ARLast,
        SELProcessOn,
        PolarizationOn,
        U0BlockOn,
        OutCCVOnOff,
        InpBCUOnOff,
        RstElemCntrsAll,
        RstGenCntrAll,
        RstGenCntrOvl,
        RstGenCntrDmg,
        NtpSettingsChanged,
        /// <summary>Spelling used by 007 (RC5OpCtrlCmdTask): the fault flags reset, sent with a parameter.</summary>
        OnTheSpotReportReset = cmdResetFltFlags
    };

    [EnumVersion("COpCtrl", "cmdElemTypes",
        "2.45.0", "mpm/include/opctrl.h", "RC02E_Release_2_45")]
    public enum COpCtrl_cmdElemTypes_v2_45_0
    {
        /// <summary>
        /// Six groups are numbered 0 to 5, in the same order as the 16-wide command ranges: handle
        /// 0–15, protection 16–31, reset 32–47, IOI 48–63, reserved 64–79, then commands with
        /// parameters from 80.
        /// </summary>
        cmdElemHandle = 0,
        cmdElemProt,
        cmdElemRst,
        cmdElemIOI,
        cmdElemRsrvd,
        cmdElemWithParams,
        cmdElemTypeLast
    };

    [EnumVersion("COpCtrl", "cmdElemTypes",
        "2.76.7", "mpm/include/opctrl.h", "TELCOMMS (2.76.7)-(12.12.2019)")]
    public enum COpCtrl_cmdElemTypes_v2_76_7
    {
        cmdElemHandle = 0,
        cmdElemProt,
        cmdElemRst,
        cmdElemIOI,
        /// <summary>
        /// Position 4, called cmdElemRsrvd in the 2.45.0 layout, is cmdElemProtAdd here; every
        /// other member keeps its value.
        /// </summary>
        cmdElemProtAdd,
        cmdElemWithParams,
        cmdElemTypeLast
    }

    [EnumLastVersion(typeof(COpCtrl_cmdElemTypes_v2_76_7))]
    public enum COpCtrl_cmdElemTypes_LastVer
    {
        /// <summary>
        /// Names and values match COpCtrl_cmdElemTypes_v2_76_7, the type named by its attribute.
        /// </summary>
        cmdElemHandle = 0,
        cmdElemProt,
        cmdElemRst,
        cmdElemIOI,
        cmdElemProtAdd,
        cmdElemWithParams,
        cmdElemTypeLast
    }

    [EnumVersion("CLogLdProfRecordEx", "valTypes",
        "2.45.0", "rccomms/logex.h", "RC02E_Release_2_45")]
    public enum CLogLdProfRecordEx_valTypes_v2_45_0
    {
        /// <summary>
        /// Values are implicit from 0 with no valIn, so valUab is 6 and valTypeLast is 18, the
        /// count of value types in this layout.
        /// </summary>
        valSourcePositive = 0,
        valSourceNegative,
        valSourceLost,
        valIa,
        valIb,
        valIc,
        valUab,
        valUbc,
        valUca,
        valPa,
        valPb,
        valPc,
        valQa,
        valQb,
        valQc,
        valPF3Ph,
        valP3ph,
        valQ3ph,
        valTypeLast
    };
    //  v2_50
    [EnumVersion("CLogLdProfRecordEx", "valTypes",
        "2.50.0", "rccomms/logex.h", "RC02E_Release_2.50E")]
    public enum CLogLdProfRecordEx_valTypes_v2_50_0
    {
        valSourcePositive = 0,
        valSourceNegative,
        valSourceLost,
        valIa,
        valIb,
        valIc,
        /// <summary>
        /// Inserting valIn at 6 moves every later member up by one: valUab becomes 7 and
        /// valTypeLast 19. A raw value of 6 therefore means valUab under 2.45.0 but valIn here.
        /// </summary>
        valIn,
        valUab,
        valUbc,
        valUca,
        valPa,
        valPb,
        valPc,
        valQa,
        valQb,
        valQc,
        valPF3Ph,
        valP3ph,
        valQ3ph,
        valTypeLast
    };
    //  v2_75_30
    [EnumVersion("CLogLdProfRecordEx", "valTypes",
        "2.75.30", "rccomms/logex.h", "174b6bb8e3947aee6f2aa8024524f88841e42661")]
    public enum CLogLdProfRecordEx_valTypes_v2_75_30
    {
        valSourcePositive = 0,
        valSourceNegative,
        valSourceLost,
        valIa,
        valIb,
        valIc,
        valIn,
        valUab,
        valUbc,
        valUca,
        valPa,
        valPb,
        valPc,
        valQa,
        valQb,
        valQc,
        valPF3Ph,
        valP3ph,
        valQ3ph,
        /// <summary>
        /// valVersion is appended at 19 after valQ3ph, so all earlier values match the 2.50.0
        /// layout and valTypeLast becomes 20.
        /// </summary>
        valVersion,
        valTypeLast
    };
    //  v2_76_77
    //  customs github 2.76.77 28.07.2020
    [EnumVersion("CLogLdProfRecordEx", "valTypes",
        "2.76.77", "rccomms/logex.h", "TELCOMMS (2.76.77)-(27.06.2020)")]
    public enum CLogLdProfRecordEx_valTypes_v2_76_77
    {
        valSourcePositive = 0,
        valSourceNegative,
        valSourceLost,
        valIa,
        valIb,
        valIc,
        valIn,
        valUab,
        valUbc,
        valUca,
        valPa,
        valPb,
        valPc,
        valQa,
        valQb,
        valQc,
        valPF3Ph,
        valP3ph,
        valQ3ph,
        valVersion,
        /// <summary>
        /// valSa to valS3Ph take 20 to 23 after valVersion, raising valTypeLast to 24.
        /// </summary>
        valSa,
        valSb,
        valSc,
        valS3Ph,
        valTypeLast
    }
    //  v2_76_85
    //  customs github 2.76.77 08.09.2020
    [EnumVersion("CLogLdProfRecordEx", "valTypes",
        "2.76.85", "rccomms/logex.h", "TELCOMMS (2.76.85)-(06.02.2020)")]
    public enum CLogLdProfRecordEx_valTypes_v2_76_85
    {
        valSourcePositive = 0,
        valSourceNegative,
        valSourceLost,
        valIa,
        valIb,
        valIc,
        valIn,
        valUab,
        valUbc,
        valUca,
        valPa,
        valPb,
        valPc,
        valQa,
        valQb,
        valQc,
        valPF3Ph,
        valP3ph,
        valQ3ph,
        valVersion,
        /// <summary>
        /// valTypeLast is 20 again, because this layout lists the 2.75.30 members without valSa to
        /// valS3Ph.
        /// </summary>
        valTypeLast
    }
    //  v2_76_92
    //  customs github 2.77.42 07.10.2021
    //  customs github 2.77.3 01.06.2021
    //  customs github 2.76.77 08.09.2020
    [EnumVersion("CLogLdProfRecordEx", "valTypes",
        "2.76.92", "rccomms/logex.h", "TELCOMMS (2.76.92)-(25.12.2020)")]
    public enum CLogLdProfRecordEx_valTypes_v2_76_92
    {
        valSourcePositive = 0,
        valSourceNegative,
        valSourceLost,
        valIa,
        valIb,
        valIc,
        valIn,
        valUab,
        valUbc,
        valUca,
        valPa,
        valPb,
        valPc,
        valQa,
        valQb,
        valQc,
        valPF3Ph,
        valP3ph,
        valQ3ph,
        valVersion,
        valSa,
        valSb,
        valSc,
        valS3Ph,
        /// <summary>
        /// valUaP3h starts at 24. Three runs of fifteen follow: 24–38, 39–53 and 54–68. valUa to
        /// valF then take 69–72, and valTypeLast is 73.
        /// </summary>
        valUaP3h,
        valUaP5h,
        valUaP7h,
        valUaP9h,
        valUaPTHD,
        valUbP3h,
        valUbP5h,
        valUbP7h,
        valUbP9h,
        valUbPTHD,
        valUcP3h,
        valUcP5h,
        valUcP7h,
        valUcP9h,
        valUcPTHD,
        valUaM3h,
        valUaM5h,
        valUaM7h,
        valUaM9h,
        valUaMTHD,
        valUbM3h,
        valUbM5h,
        valUbM7h,
        valUbM9h,
        valUbMTHD,
        valUcM3h,
        valUcM5h,
        valUcM7h,
        valUcM9h,
        valUcMTHD,
        valIa3h,
        valIa5h,
        valIa7h,
        valIa9h,
        valIaTHD,
        valIb3h,
        valIb5h,
        valIb7h,
        valIb9h,
        valIbTHD,
        valIc3h,
        valIc5h,
        valIc7h,
        valIc9h,
        valIcTHD,
        valUa,
        valUb,
        valUc,
        valF,
        valTypeLast
    }
    //  v2_77_3
    [EnumVersion("CLogLdProfRecordEx", "valTypes",
        "2.77.3", "rccomms/logex.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
    public enum CLogLdProfRecordEx_valTypes_v2_77_3
    {
        valSourcePositive = 0,
        valSourceNegative,
        valSourceLost,
        valIa,
        valIb,
        valIc,
        valIn,
        valUab,
        valUbc,
        valUca,
        valPa,
        valPb,
        valPc,
        valQa,
        valQb,
        valQc,
        valPF3Ph,
        valP3ph,
        valQ3ph,
        valVersion,
        /// <summary>
        /// The members match the 2.75.30 and 2.76.85 layouts, so valTypeLast is 20.
        /// </summary>
        valTypeLast
    }
    //  v2_77_42
    [EnumVersion("CLogLdProfRecordEx", "valTypes",
        "2.77.42", "rccomms/logex.h", "TELCOMMS (2.77.42)-(24.09.2021)")]
    public enum CLogLdProfRecordEx_valTypes_v2_77_42
    {
        valSourcePositive = 0,
        valSourceNegative,
        valSourceLost,
        valIa,
        valIb,
        valIc,
        valIn,
        valUab,
        valUbc,
        valUca,
        valPa,
        valPb,
        valPc,
        valQa,
        valQb,
        valQc,
        valPF3Ph,
        valP3ph,
        valQ3ph,
        valVersion,
        valSa,
        valSb,
        valSc,
        valS3Ph,
        valUaP3h,
        valUaP5h,
        valUaP7h,
        valUaP9h,
        valUaPTHD,
        valUbP3h,
        valUbP5h,
        valUbP7h,
        valUbP9h,
        valUbPTHD,
        valUcP3h,
        valUcP5h,
        valUcP7h,
        valUcP9h,
        valUcPTHD,
        valUaM3h,
        valUaM5h,
        valUaM7h,
        valUaM9h,
        valUaMTHD,
        valUbM3h,
        valUbM5h,
        valUbM7h,
        valUbM9h,
        valUbMTHD,
        valUcM3h,
        valUcM5h,
        valUcM7h,
        valUcM9h,
        valUcMTHD,
        valIa3h,
        valIa5h,
        valIa7h,
        valIa9h,
        valIaTHD,
        valIb3h,
        valIb5h,
        valIb7h,
        valIb9h,
        valIbTHD,
        valIc3h,
        valIc5h,
        valIc7h,
        valIc9h,
        valIcTHD,
        valUa,
        valUb,
        valUc,
        valF,
        /// <summary>
        /// valTypeLast is 73, as in 2.76.92; the two member lists are identical name for name.
        /// </summary>
        valTypeLast
    };
}
