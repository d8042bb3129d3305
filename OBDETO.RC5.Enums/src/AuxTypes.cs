namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order. So protElemOC1A is 0,
    /// protElemARSEC is 48, and protElemTypeLast is 49, the element count for this layout.
    /// </summary>
    [EnumVersion("", "protElemTypes", "2.76.69", "mpm/include/rctypes.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
    public enum protElemTypes_v2_76_69
    {
        /// <summary>
        /// Phase-lettered elements take consecutive values in A, B, C order: OC1A is 0, OC1B is 1,
        /// OC1C is 2.
        /// </summary>
        protElemOC1A,
        protElemOC1B,
        protElemOC1C,
        protElemOC2A,
        protElemOC2B,
        protElemOC2C,
        protElemOC3A,
        protElemOC3B,
        protElemOC3C,
        protElemEF1,
        protElemEF2,
        protElemEF3,
        protElemLLOCA,
        protElemLLOCB,
        protElemLLOCC,
        protElemLLEF,
        protElemSEF,
        protElemVU,
        protElemCU,
        protElemUV,
        protElemUF,
        protElemVRC,
        protElemAROC,
        protElemARSEF,
        protElemARUV,
        protElemARUF,
        protElemABR,
        protElemCLP,
        protElemBF,
        protElemLS,
        protElemSD,
        protElemART,
        protElemOV,
        protElemAROV,
        protElemOF,
        protElemAROF,
        protElemARLS,
        protElemSI,
        protElemCLC,
        protElemNVS,
        protElemNAP,
        protElemARNAP,
        protElemSEC,
        protElemOCIDA,
        protElemOCIDB,
        protElemOCIDC,
        protElemEFID,
        protElemSEFID,
        protElemARSEC,
        /// <summary>
        /// This must stay the final member because its value equals the number of elements declared
        /// above it.
        /// </summary>
        protElemTypeLast
    };

    /// <summary>
    /// This layout keeps every value of the previous one and appends three elements. A value below
    /// 49 names the same element in both, and protElemTypeLast moves from 49 to 52.
    /// </summary>
    [EnumVersion("", "protElemTypes", "2.77.3", "mpm/include/rctypes.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
    public enum protElemTypes_v2_77_3
    {
        protElemOC1A,
        protElemOC1B,
        protElemOC1C,
        protElemOC2A,
        protElemOC2B,
        protElemOC2C,
        protElemOC3A,
        protElemOC3B,
        protElemOC3C,
        protElemEF1,
        protElemEF2,
        protElemEF3,
        protElemLLOCA,
        protElemLLOCB,
        protElemLLOCC,
        protElemLLEF,
        protElemSEF,
        protElemVU,
        protElemCU,
        protElemUV,
        protElemUF,
        protElemVRC,
        protElemAROC,
        protElemARSEF,
        protElemARUV,
        protElemARUF,
        protElemABR,
        protElemCLP,
        protElemBF,
        protElemLS,
        protElemSD,
        protElemART,
        protElemOV,
        protElemAROV,
        protElemOF,
        protElemAROF,
        protElemARLS,
        protElemSI,
        protElemCLC,
        protElemNVS,
        protElemNAP,
        protElemARNAP,
        protElemSEC,
        protElemOCIDA,
        protElemOCIDB,
        protElemOCIDC,
        protElemEFID,
        protElemSEFID,
        protElemARSEC,
        /// <summary>
        /// Values 49 to 51 exist only from this layout on, so an array sized by the older
        /// protElemTypeLast cannot index them.
        /// </summary>
        protElemNSOC,
        protElemROCOF,
        protElemHLNSOC,
        protElemTypeLast
    };

    /// <summary>
    /// This layout appends protElemVVS as 52, so protElemTypeLast becomes 53. All earlier values
    /// are unchanged.
    /// </summary>
    [EnumVersion("", "protElemTypes", "2.83.1", "mpm/include/rctypes.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
    public enum protElemTypes_v2_84_1
    {
        protElemOC1A,
        protElemOC1B,
        protElemOC1C,
        protElemOC2A,
        protElemOC2B,
        protElemOC2C,
        protElemOC3A,
        protElemOC3B,
        protElemOC3C,
        protElemEF1,
        protElemEF2,
        protElemEF3,
        protElemLLOCA,
        protElemLLOCB,
        protElemLLOCC,
        protElemLLEF,
        protElemSEF,
        protElemVU,
        protElemCU,
        protElemUV,
        protElemUF,
        protElemVRC,
        protElemAROC,
        protElemARSEF,
        protElemARUV,
        protElemARUF,
        protElemABR,
        protElemCLP,
        protElemBF,
        protElemLS,
        protElemSD,
        protElemART,
        protElemOV,
        protElemAROV,
        protElemOF,
        protElemAROF,
        protElemARLS,
        protElemSI,
        protElemCLC,
        protElemNVS,
        protElemNAP,
        protElemARNAP,
        protElemSEC,
        protElemOCIDA,
        protElemOCIDB,
        protElemOCIDC,
        protElemEFID,
        protElemSEFID,
        protElemARSEC,
        protElemNSOC,
        protElemROCOF,
        protElemHLNSOC,
        /// <summary>
        /// New elements belong directly above protElemTypeLast so that existing values keep their
        /// meaning.
        /// </summary>
        protElemVVS,
        protElemTypeLast
    };

    /// <summary>
    /// This curve list is ordered differently from the later one: tccTD is 14 here but 0 in
    /// tccTypes_v2_50_0. Curve values must therefore be mapped by name, not by number, between the
    /// two. Here tccTypeLast is 15.
    /// </summary>
    [EnumVersion("", "tccTypes", "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
    public enum tccTypes_v2_45_0
    {
        tccANSI_EI,
        tccANSI_VI,
        tccANSI_I,
        tccANSI_STI,
        tccANSI_STEI,
        tccANSI_LTEI,
        tccANSI_LTVI,
        tccANSI_LTI,
        tccIEC_EI,
        tccIEC_VI,
        tccIEC_I,
        tccIEC_LTI,
        tccTELI,
        tccTELA,
        tccTD,
        tccTypeLast
    };

    /// <summary>
    /// Two ranges share this enum. Values 0 to 14 close with tccTypeLast at 15, and library entries
    /// start at 20 and close with tccTypeLastAll at 25. Values 16 to 19 have no name, so a range
    /// check against tccTypeLast alone rejects every library entry.
    /// </summary>
    [EnumVersion("", "tccTypes", "2.50.0", "mpm/include/rctypes.h", "RC02E_Release_2.50E")]
    public enum tccTypes_v2_50_0
    {
        tccTD,
        tccTELI,
        tccTELA,
        tccLibTCC1,
        tccLibTCC2,
        tccLibTCC3,
        tccLibTCC4,
        tccLibTCC5,
        tccLibTCC6,
        tccLibTCC7,
        tccLibTCC8,
        tccLibTCC9,
        tccLibTCC10,
        tccLibTCC11,
        tccLibTCC12,
        /// <summary>
        /// This closes only the first range; it is not the total member count.
        /// </summary>
        tccTypeLast,
        /// <summary>
        /// The explicit 20 leaves a gap after tccTypeLast, and the following members continue as
        /// 21, 22, 23 and 24.
        /// </summary>
        tccLibNone = 20,
        tccLibANSI,
        tccLibIEC,
        tccLibTELI,
        tccLibCustom,
        /// <summary>
        /// Its value is 25, one past tccLibCustom.
        /// </summary>
        tccTypeLastAll

    };

    /// <summary>
    /// This must match the type named in the attribute member for member and value for value,
    /// including tccLibNone at 20. Any change to one needs the same change in the other.
    /// </summary>
    [EnumLastVersion(typeof(tccTypes_v2_50_0))]
    public enum tccTypes_LastVer
    {
        tccTD,
        tccTELI,
        tccTELA,
        tccLibTCC1,
        tccLibTCC2,
        tccLibTCC3,
        tccLibTCC4,
        tccLibTCC5,
        tccLibTCC6,
        tccLibTCC7,
        tccLibTCC8,
        tccLibTCC9,
        tccLibTCC10,
        tccLibTCC11,
        tccLibTCC12,
        tccTypeLast,
        tccLibNone = 20,
        tccLibANSI,
        tccLibIEC,
        tccLibTELI,
        tccLibCustom,
        tccTypeLastAll,
        /// <summary>
        /// Names used by 017 (RC5TccLib, RC5Settings): eTCCLibA..D are the ANSI, IEC, TELI and custom library curves;
        /// ANSI1 and User7 are the first and last library slots (tccLibTCC1..tccLibTCC12).
        /// </summary>
        eTCCLibA = tccLibANSI,
        eTCCLibB = tccLibIEC,
        eTCCLibC = tccLibTELI,
        eTCCLibD = tccLibCustom,
        ANSI1 = tccLibTCC1,
        User7 = tccLibTCC12
    };

    /// <summary>
    /// tccInvMaxCount is 0x20000000, which is 536870912, and tccMaxCurr is evaluated at compile
    /// time.
    /// </summary>
    [EnumVersion("", "tccLimit", "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
    public enum tccLimit
    {
        tccInvMaxCount = 0x20000000,
        /// <summary>
        /// 75 * 80 = 6000, which stays well inside int range.
        /// </summary>
        tccMaxCurr = (75 * 80)
    };

    /// <summary>
    /// switchStateOpen is 0, so a default or zero-initialised value reads as open.
    /// </summary>
    [EnumVersion("", "switchStateTypes", "2.57.3", "mpm/include/rctypes.h", "2bf7bba951fd19698dc5980d4fe120c790c6f405")]
    public enum switchStateTypes
    {
        switchStateOpen,
        switchStateClosed,
    };

    /// <summary>
    /// Codes carry no explicit values, so inserting or removing a member renumbers every code after
    /// it; new codes belong directly above sockCmdRsltTypeLast. Per-group codes come in runs of
    /// four consecutive values, so the group n code is the group 1 code plus n minus 1.
    /// </summary>
    public enum sockCmdRsltTypes
    {
        /// <summary>
        /// Zero means no response, not success, so a default-initialised result never equals
        /// sockCmdRsltOk.
        /// </summary>
        sockCmdRsltNoResponses,
        /// <summary>
        /// Its value is 1, and it is the only success code in this enum.
        /// </summary>
        sockCmdRsltOk,
        sockCmdRsltNotConnected,
        sockCmdRsltWrongFileType,
        sockCmdRsltWrongObjVersion,
        sockCmdRsltWrongCmd,
        sockCmdRsltErrResponse,
        sockCmdRsltErrRollout,
        sockCmdRsltErrExpand,
        sockCmdRsltErrZip,
        sockCmdRsltErrDecode,
        sockCmdRsltNotConnectedToRC,
        sockCmdRsltAuthError,
        sockCmdRsltErrWhileOpenFirmware,
        sockCmdRsltErrFirmware,

        #region Settings check during load to RC

        // module's version check
        sockCmdRsltIncompatibleVersionMPM,
        /// <summary>
        /// The settings-check codes start at 15 with sockCmdRsltIncompatibleVersionMPM, so PSM is
        /// 16 and DRVM is 17.
        /// </summary>
        sockCmdRsltIncompatibleVersionPSM,
        sockCmdRsltIncompatibleVersionDRVM,

        // sef trip time group 1
        sockCmdRsltStngsGrp1_IncorrectSEFTripTime,

        // sef trip time group 2
        sockCmdRsltStngsGrp2_IncorrectSEFTripTime,

        // sef trip time group 3
        sockCmdRsltStngsGrp3_IncorrectSEFTripTime,

        // sef trip time group 4
        sockCmdRsltStngsGrp4_IncorrectSEFTripTime,

        // sef mode group 1
        sockCmdRsltStngsGrp1_IncorrectSEFMode,

        // sef mode group 2
        sockCmdRsltStngsGrp2_IncorrectSEFMode,

        // sef mode group 3
        sockCmdRsltStngsGrp3_IncorrectSEFMode,

        // sef mode group 4
        sockCmdRsltStngsGrp4_IncorrectSEFMode,

        // tci modbus zero sequence angle
        sockCmdRsltTCIStngsModbus_IncorrectZeroSequenceAngle,

        // tci modbus zero sequence fault angle
        sockCmdRsltTCIStngsModbus_IncorrectZeroSequenceFaultAngle,

        // tci dnp3 zero sequence angle
        sockCmdRsltTCIStngsDNP3_IncorrectZeroSequenceAngle,

        // tci dnp3 zero sequence fault angle
        sockCmdRsltTCIStngsDNP3_IncorrectZeroSequenceFaultAngle,

        // tci iec zero sequence angle
        sockCmdRsltTCIStngsIEC_IncorrectZeroSequenceAngle,

        // tci iec zero sequence fault angle
        sockCmdRsltTCIStngsIEC_IncorrectZeroSequenceFaultAngle,

        // uddg zero sequence angle
        sockCmdRsltSysStngsUDDG_IncorrectZeroSequenceAngle,

        // uddg zero sequence fault angle
        sockCmdRsltSysStngsUDDG_IncorrectZeroSequenceFaultAngle,

        // uddg state alarm
        sockCmdRsltSysStngsUDDG_IncorrectStateAlarm,

        // tci configuration rtu parameters
        sockCmdRsltTCIStngsConfigurationC_IncorrectRTU,

        // ef1 pickup group 1
        sockCmdRsltStngsGrp1_IncorrectEF1Pickup,

        // ef1 pickup group 2
        sockCmdRsltStngsGrp2_IncorrectEF1Pickup,

        // ef1 pickup group 3
        sockCmdRsltStngsGrp3_IncorrectEF1Pickup,

        // ef1 pickup group 4
        sockCmdRsltStngsGrp4_IncorrectEF1Pickup,

        // ef2 pickup group 1
        sockCmdRsltStngsGrp1_IncorrectEF2Pickup,

        // ef2 pickup group 2
        sockCmdRsltStngsGrp2_IncorrectEF2Pickup,

        // ef2 pickup group 3
        sockCmdRsltStngsGrp3_IncorrectEF2Pickup,

        // ef2 pickup group 4
        sockCmdRsltStngsGrp4_IncorrectEF2Pickup,

        // Unsolicited send timeout
        sockCmdRsltStngsCommsDNP3_IncorrectURSendDelay,

        // AnologueBufferingMode
        sockCmdRsltStngsCommsDNP3_IncorrectURAnalogueEventsBufferingMode,

        // sdu start group 1
        sockCmdRsltStngsGrp1_IncorrectSDUst,

        // sdu start group 2
        sockCmdRsltStngsGrp2_IncorrectSDUst,

        // sdu start group 3
        sockCmdRsltStngsGrp3_IncorrectSDUst,

        // sdu start group 4
        sockCmdRsltStngsGrp4_IncorrectSDUst,

        // art timeout group 1
        sockCmdRsltStngsGrp1_IncorrectARTTimeout,

        // art timeout group 2
        sockCmdRsltStngsGrp2_IncorrectARTTimeout,

        // art timeout group 3
        sockCmdRsltStngsGrp3_IncorrectARTTimeout,

        // art timeout group 4
        sockCmdRsltStngsGrp4_IncorrectARTTimeout,

        // abr reset delay group 1
        sockCmdRsltStngsGrp1_IncorrectABRRD,

        // abr reset delay group 2
        sockCmdRsltStngsGrp2_IncorrectABRRD,

        // abr reset delay group 3
        sockCmdRsltStngsGrp3_IncorrectABRRD,

        // abr reset delay group 4
        sockCmdRsltStngsGrp4_IncorrectABRRD,

        // ef1 asymptote group 1
        sockCmdRsltStngsGrp1_IncorrectEF1Asymptote,

        // ef1 asymptote group 2
        sockCmdRsltStngsGrp2_IncorrectEF1Asymptote,

        // ef1 asymptote group 3
        sockCmdRsltStngsGrp3_IncorrectEF1Asymptote,

        // ef1 asymptote group 4
        sockCmdRsltStngsGrp4_IncorrectEF1Asymptote,

        // ef2 asymptote group 1
        sockCmdRsltStngsGrp1_IncorrectEF2Asymptote,

        // ef2 asymptote group 2
        sockCmdRsltStngsGrp2_IncorrectEF2Asymptote,

        // ef2 asymptote group 3
        sockCmdRsltStngsGrp3_IncorrectEF2Asymptote,

        // ef2 asymptote group 4
        sockCmdRsltStngsGrp4_IncorrectEF2Asymptote,

        // tci dnp3 open
        sockCmdRsltTCIStngsDNP3_IncorrectOpen,

        // tci dnp3 rc internal temperature
        sockCmdRsltTCIStngsDNP3_IncorrectRCInternalTemperature,

        // uddg open prot
        sockCmdRsltSysStngsUDDG_IncorrectOpenProt,

        // uddg open to lockout
        sockCmdRsltSysStngsUDDG_IncorrectOpenToLockout,

        // uddg open to reclose
        sockCmdRsltSysStngsUDDG_IncorrectOpenToReclose,

        // uddg open mmi
        sockCmdRsltSysStngsUDDG_IncorrectOpenMMI,

        // uddg open ioi
        sockCmdRsltSysStngsUDDG_IncorrectOpenIOI,

        // uddg open pci
        sockCmdRsltSysStngsUDDG_IncorrectOpenPCI,

        // uddg open tci
        sockCmdRsltSysStngsUDDG_IncorrectOpenTCI,

        // uddg open tdi
        sockCmdRsltSysStngsUDDG_IncorrectOpenTDI,

        // uddg open manual
        sockCmdRsltSysStngsUDDG_IncorrectOpenManual,

        // uddg closed prot
        sockCmdRsltSysStngsUDDG_IncorrectClosedProt,

        // uddg closed mmi
        sockCmdRsltSysStngsUDDG_IncorrectClosedMMI,

        // uddg closed ioi
        sockCmdRsltSysStngsUDDG_IncorrectClosedIOI,

        // uddg closed pci
        sockCmdRsltSysStngsUDDG_IncorrectClosedPCI,

        // uddg closed tci
        sockCmdRsltSysStngsUDDG_IncorrectClosedTCI,

        // uddg closed tdi
        sockCmdRsltSysStngsUDDG_IncorrectClosedTDI,


        // sst mode group 1
        sockCmdRsltStngsGrp1_IncorrectSSTMode,

        // sst mode group 2
        sockCmdRsltStngsGrp2_IncorrectSSTMode,

        // sst mode group 3
        sockCmdRsltStngsGrp3_IncorrectSSTMode,

        // sst mode group 4
        sockCmdRsltStngsGrp4_IncorrectSSTMode,

        // mmi start menu
        sockCmdRsltSysStngsMMI_IncorrectStartMenu,

        // pci stgns Ethernet ip address
        sockCmdRsltPCIStngs_IncorrectEthernetIPaddress,

        // pci stgns Ethernet network mask
        sockCmdRsltPCIStngs_IncorrectEthernetNetMask,

        // pci stgns Ethernet tcp port
        sockCmdRsltPCIStngs_IncorrectEthernetTCPport,

        // mpm drvm and psm versions difference
        sockCmdRsltMPMDRVMPSMVersionsEq,

        // rated breaker capacity
        sockCmdRsltSysStngsPSE_IncorrectRatedBtrCap,

        // brfail mode group 1
        sockCmdRsltStngsGrp1_IncorrectBFMode,

        // brfail mode group 2
        sockCmdRsltStngsGrp2_IncorrectBFMode,

        // brfail mode group 3
        sockCmdRsltStngsGrp3_IncorrectBFMode,

        // brfail mode group 4
        sockCmdRsltStngsGrp4_IncorrectBFMode,

        // current unbalance i2min group 1
        sockCmdRsltStngsGrp1_IncorrectCUI2min,

        // current unbalance i2min group 2
        sockCmdRsltStngsGrp2_IncorrectCUI2min,

        // current unbalance i2min group 3
        sockCmdRsltStngsGrp3_IncorrectCUI2min,

        // current unbalance i2min group 4
        sockCmdRsltStngsGrp4_IncorrectCUI2min,

        // uddg rc internal temperature
        sockCmdRsltSysStngsUDDG_IncorrectRCInternalTemperature,

        // me fault location mode
        sockCmdRsltSysStngsME_IncorrectFLMode,

        // ocr mode group 1
        sockCmdRsltStngsGrp1_IncorrectOCRMode,

        // ocr mode group 2
        sockCmdRsltStngsGrp2_IncorrectOCRMode,

        // ocr mode group 3
        sockCmdRsltStngsGrp3_IncorrectOCRMode,

        // ocr mode group 4
        sockCmdRsltStngsGrp4_IncorrectOCRMode,

        // nap mode group 1
        sockCmdRsltStngsGrp1_IncorrectNAPMode,

        // nap mode group 2
        sockCmdRsltStngsGrp2_IncorrectNAPMode,

        // nap mode group 3
        sockCmdRsltStngsGrp3_IncorrectNAPMode,

        // nap mode group 4
        sockCmdRsltStngsGrp4_IncorrectNAPMode,

        // nvs mode group 1
        sockCmdRsltStngsGrp1_IncorrectNVSMode,

        // nvs mode group 2
        sockCmdRsltStngsGrp2_IncorrectNVSMode,

        // nvs mode group 3
        sockCmdRsltStngsGrp3_IncorrectNVSMode,

        // nvs mode group 4
        sockCmdRsltStngsGrp4_IncorrectNVSMode,

        // arnap mode group 1
        sockCmdRsltStngsGrp1_IncorrectARNAPMode,

        // arnap mode group 2
        sockCmdRsltStngsGrp2_IncorrectARNAPMode,

        // arnap mode group 3
        sockCmdRsltStngsGrp3_IncorrectARNAPMode,

        // arnap mode group 4
        sockCmdRsltStngsGrp4_IncorrectARNAPMode,

        // tci dnp3 secpoints
        sockCmdRsltTCIStngsDNP3_IncorrectSECPnts,

        // tci dnp3 flpoints
        sockCmdRsltTCIStngsDNP3_IncorrectFLPnts,

        // tci dnp3 nvs
        sockCmdRsltTCIStngsDNP3_IncorrectNVSTrips,

        // tci dnp3 nap
        sockCmdRsltTCIStngsDNP3_IncorrectNAPTrips,

        // tci dnp3 arnap
        sockCmdRsltTCIStngsDNP3_IncorrectARNAPReclosures,

        // tci dnp3 sec trips
        sockCmdRsltTCIStngsDNP3_IncorrectSECTrips,

        // tci dnp3 sec reclosures
        sockCmdRsltTCIStngsDNP3_IncorrectSECReclosures,

        // tci dnp3 sec flt detect
        sockCmdRsltTCIStngsDNP3_IncorrectSECFltDetect,

        // tci dnp3 sec max i last flt
        sockCmdRsltTCIStngsDNP3_IncorrectSECMaxILastFlt,

        // tci iec104 secpoints
        sockCmdRsltTCIStngsIEC104_IncorrectSECPnts,

        // tci iec104 flpoints
        sockCmdRsltTCIStngsIEC104_IncorrectFLPnts,

        // tci iec104 nvs
        sockCmdRsltTCIStngsIEC104_IncorrectNVSTrips,

        // tci iec104 nap
        sockCmdRsltTCIStngsIEC104_IncorrectNAPTrips,

        // tci iec104 arnap_recls
        sockCmdRsltTCIStngsIEC104_IncorrectARNAPReclosures,

        // tci iec104 sec trips
        sockCmdRsltTCIStngsIEC104_IncorrectSECTrips,

        // tci iec104 sec reclosures
        sockCmdRsltTCIStngsIEC104_IncorrectSECReclosures,

        // tci iec104 sec flt detect
        sockCmdRsltTCIStngsIEC104_IncorrectSECFltDetect,

        // tci modbus secpoints
        sockCmdRsltTCIStngsModbus_IncorrectSECPnts,

        // tci modbus flpoints
        sockCmdRsltTCIStngsModbus_IncorrectFLPnts,

        // tci modbus nvs
        sockCmdRsltTCIStngsModbus_IncorrectNVSTrips,

        // tci modbus nap
        sockCmdRsltTCIStngsModbus_IncorrectNAPTrips,

        // tci modbus arnap_recls
        sockCmdRsltTCIStngsModbus_IncorrectARNAPReclosures,

        // tci modbus sec trips
        sockCmdRsltTCIStngsModbus_IncorrectSECTrips,

        // tci modbus sec reclosures
        sockCmdRsltTCIStngsModbus_IncorrectSECReclosures,

        // tci modbus sec flt detect
        sockCmdRsltTCIStngsModbus_IncorrectSECFltDetect,

        // uddg secrpoints
        sockCmdRsltSysStngsUDDG_IncorrectSECRPnts,

        // uddg naprpoints
        sockCmdRsltSysStngsUDDG_IncorrectNAPRPnts,

        // uddg nvspoints
        sockCmdRsltSysStngsUDDG_IncorrectNVSPnts,

        // ioi reset fault flags
        sockCmdRsltIOIStngs_IncorrectResetFaultFlags,

        // trip blocking mode
        sockCmdRsltSysStngsCfg_IncorrectTripBlockingMode,

        // bf current pickup group 1
        sockCmdRsltStngsGrp1_IncorrectBFIp,

        // bf current pickup group 2
        sockCmdRsltStngsGrp2_IncorrectBFIp, 

        // bf current pickup group 3
        sockCmdRsltStngsGrp3_IncorrectBFIp, 

        // bf current pickup group 4
        sockCmdRsltStngsGrp4_IncorrectBFIp, 

        // oc3 current pickup group 1
        sockCmdRsltStngsGrp1_IncorrectOC3Ip,

        // oc3 current pickup group 2
        sockCmdRsltStngsGrp2_IncorrectOC3Ip, 

        // oc3 current pickup group 3
        sockCmdRsltStngsGrp3_IncorrectOC3Ip, 

        // oc3 current pickup group 4
        sockCmdRsltStngsGrp4_IncorrectOC3Ip, 

        // ef3 current pickup group 1
        sockCmdRsltStngsGrp1_IncorrectEF3Ip,

        // ef3 current pickup group 2
        sockCmdRsltStngsGrp2_IncorrectEF3Ip, 

        // ef3 current pickup group 3
        sockCmdRsltStngsGrp3_IncorrectEF3Ip, 

        // ef3 current pickup group 4
        sockCmdRsltStngsGrp4_IncorrectEF3Ip, 

        // sef current pickup group 1
        sockCmdRsltStngsGrp1_IncorrectSEFIp, 

        // sef current pickup group 2
        sockCmdRsltStngsGrp2_IncorrectSEFIp, 

        // sef current pickup group 3
        sockCmdRsltStngsGrp3_IncorrectSEFIp, 

        // sef current pickup group 4
        sockCmdRsltStngsGrp4_IncorrectSEFIp, 

        // tci iec104 voltage deadband
        sockCmdRsltTCIStngsIEC104_IncorrectVoltDBand, 

        // ioi register custom in/out
        sockCmdRsltSysStngsIOI_IncorrectInpOut,

        // mmi hotkeys
        sockCmdRsltSysStngsMMI_IncorrectBtnMode,

        // pci stgns wifi mode
        sockCmdRsltPCIStngs_IncorrectWiFiMode,

        // discrete inputs points
        sockCmdRsltTCIStngsModbus_IncorrectDiscrInpPnts, 

        // coils points
        sockCmdRsltTCIStngsModbus_IncorrectCoilsPnts,

        // battery voltage
        sockCmdRsltTCIStngsModbus_IncorrectBattVolt,

        // location latitude
        sockCmdRsltTCIStngsModbus_IncorrectLatitude,

        // location longitude
        sockCmdRsltTCIStngsModbus_IncorrectLongitude,


        // binary input points
        sockCmdRsltTCIStngsDNP3_IncorrectBinInpsPnts, 

        // binary output points
        sockCmdRsltTCIStngsDNP3_IncorrectBinOutsPnts, 

        // battery voltage
        sockCmdRsltTCIStngsDNP3_IncorrectBattVolt,

        // location latitude
        sockCmdRsltTCIStngsDNP3_IncorrectLatitude,

        // location longitude
        sockCmdRsltTCIStngsDNP3_IncorrectLongitude,


        // single point status points
        sockCmdRsltTCIStngsIEC104_IncorrectSBS, 

        // double point status points
        sockCmdRsltTCIStngsIEC104_IncorrectDBS, 

        // single point control points
        sockCmdRsltTCIStngsIEC104_IncorrectSBC, 

        // double point control points
        sockCmdRsltTCIStngsIEC104_IncorrectDBC, 

        // battery voltage
        sockCmdRsltTCIStngsIEC104_IncorrectMEBattVolt, 

        // location latitude
        sockCmdRsltTCIStngsIEC104_IncorrectMELatitude, 

        // mesuarement location longitude
        sockCmdRsltTCIStngsIEC104_IncorrectMELongitude, 

        // SEFHLBMMode group 1
        sockCmdRsltStngsGrp1_IncorrectSEFHLBMMode,

        // SEFHLBMMode group 2
        sockCmdRsltStngsGrp2_IncorrectSEFHLBMMode,

        // SEFHLBMMode group 3
        sockCmdRsltStngsGrp3_IncorrectSEFHLBMMode,

        // SEFHLBMMode group 4
        sockCmdRsltStngsGrp4_IncorrectSEFHLBMMode,


        // OCHLBMMode group 1
        sockCmdRsltStngsGrp1_IncorrectOCHLBMMode,

        // OCHLBMMode group 2
        sockCmdRsltStngsGrp2_IncorrectOCHLBMMode,

        // OCHLBMMode group 3
        sockCmdRsltStngsGrp3_IncorrectOCHLBMMode,

        // OCHLBMMode group 4
        sockCmdRsltStngsGrp4_IncorrectOCHLBMMode,


        // EFHLBMMode group 1
        sockCmdRsltStngsGrp1_IncorrectEFHLBMMode,

        // EFHLBMMode group 2
        sockCmdRsltStngsGrp2_IncorrectEFHLBMMode,

        // EFHLBMMode group 3
        sockCmdRsltStngsGrp3_IncorrectEFHLBMMode,

        // EFHLBMMode group 4
        sockCmdRsltStngsGrp4_IncorrectEFHLBMMode,


        // LSVRCMode group 1
        sockCmdRsltStngsGrp1_IncorrectLSVRCMode,

        // LSVRCMode group 2
        sockCmdRsltStngsGrp2_IncorrectLSVRCMode,

        // LSVRCMode group 3
        sockCmdRsltStngsGrp3_IncorrectLSVRCMode,

        // LSVRCMode group 4
        sockCmdRsltStngsGrp4_IncorrectLSVRCMode,

        // smtype
        sockCmdRsltSysStngsCfg_IncorrectSMType,

        // rtg volt
        sockCmdRsltSysStngsCfg_IncorrectRatedVoltage,

        // vioim
        sockCmdRsltSysStngsIOI_IncorrectVIOMSignal,

        // restart by master
        sockCmdRsltStngsCommsDNP3_IncorrectURRestartByMaster,

        // language
        sockCmdRsltSysStngsMMI_IncorrectLanguage,

        //  pci port coollision
        sockCmdRsltCommsStngs_PCIandTCICommunicationPortsCollision,

        //  pci + 1 port coollision
        sockCmdRsltCommsStngs_PCIandTCIPlusOneCommunicationPortsCollision,

        // vioim
        sockCmdRsltSysStngsIOI_IncorrectVIOMSignalRstSCADAFltVals,

        // dnp3 bout index
        sockCmdRsltTCIStngsDNP3_IncorrectBinOutsPntRstSCADAFltVals,

        // 104 sbc index
        sockCmdRsltTCIStngsIEC104_IncorrectSBCPntRstSCADAFltVals,

        // 104 dbc index
        sockCmdRsltTCIStngsIEC104_IncorrectDBCPntRstSCADAFltVals,

        // out2 output
        sockCmdRsltSysStngsIOI_IncorrectInpOutRstSCADAFltVals,

        /// <summary>
        /// This must remain the final member because its value is the count of all result codes
        /// before it.
        /// </summary>
        sockCmdRsltTypeLast,
        #endregion

        // Spellings used by 007 (RC5Session, RC5ConnLogHelper): the link to the comms server or to the
        // RC5 is down.
        ConnectRet = sockCmdRsltNotConnected,
        RC5ConnectionClosed = sockCmdRsltNotConnectedToRC,
        /// <summary>007: a command refused because an earlier link was not dropped; no code above stands for it.</summary>
        SCRT_NODISCONNECT = sockCmdRsltTypeLast + 1,
    }

    /// <summary>
    /// Values are indices, not rates: serPortBaudrate_300 is 0, serPortBaudrate_9600 is 5 and
    /// serPortBaudrate_115200 is 9. Casting to int therefore never yields a baud rate, and
    /// serPortBaudrateTypeLast is 10.
    /// </summary>
    [EnumVersion("", "serPortBaudrateTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum serPortBaudrateTypes
    {
        serPortBaudrate_300,
        serPortBaudrate_600,
        serPortBaudrate_1200,
        serPortBaudrate_2400,
        serPortBaudrate_4800,
        serPortBaudrate_9600,
        serPortBaudrate_19200,
        serPortBaudrate_38400,
        serPortBaudrate_57600,
        serPortBaudrate_115200,
        /// <summary>
        /// This is a sentinel for range checks and names no speed.
        /// </summary>
        serPortBaudrateTypeLast
    };

    /// <summary>
    /// serPortDuplexHalf is 0, so an unset value means half duplex.
    /// </summary>
    [EnumVersion("", "serPortDuplexTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum serPortDuplexTypes
    {
        serPortDuplexHalf,
        serPortDuplexFull,
        serPortDuplexTypeLast
    };

    /// <summary>
    /// Ignore is 0 in each of the RTS, DTR, CTS, DSR and DCD mode enums, so an unset value selects
    /// Ignore.
    /// </summary>
    [EnumVersion("", "serPortRTSmodeTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum serPortRTSmodeTypes
    {
        serPortRTSmodeIgnore,
        serPortRTSmodeFlowControl,
        serPortRTSmodeControlPTT,
        serPortRTSmodeTypeLast
    };

    [EnumVersion("", "serPortDTRmodeTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum serPortDTRmodeTypes
    {
        serPortDTRmodeIgnore,
        serPortDTRmodeControl,
        serPortDTRmodeTypeLast
    };

    /// <summary>
    /// MonitorHigh is 1 and MonitorLow is 2 in the CTS, DSR and DCD modes alike, and each TypeLast
    /// is 3.
    /// </summary>
    [EnumVersion("", "serPortCTSmodeTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum serPortCTSmodeTypes
    {
        serPortCTSmodeIgnore,
        serPortCTSmodeMonitorHigh,
        serPortCTSmodeMonitorLow,
        serPortCTSmodeTypeLast
    };

    [EnumVersion("", "serPortDSRmodeTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum serPortDSRmodeTypes
    {
        serPortDSRmodeIgnore,
        serPortDSRmodeMonitorHigh,
        serPortDSRmodeMonitorLow,
        serPortDSRmodeTypeLast
    };

    [EnumVersion("", "serPortDCDmodeTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum serPortDCDmodeTypes
    {
        serPortDCDmodeIgnore,
        serPortDCDmodeMonitorHigh,
        serPortDCDmodeMonitorLow,
        serPortDCDmodeTypeLast
    };

    /// <summary>
    /// Low is 0 and High is 1 for both RTS and DTR levels, and each TypeLast is 2.
    /// </summary>
    [EnumVersion("", "serPortRTSlvlTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum serPortRTSlvlTypes
    {
        serPortRTSlvlLow,
        serPortRTSlvlHigh,
        serPortRTSlvlTypeLast
    };

    [EnumVersion("", "serPortDTRlvlTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum serPortDTRlvlTypes
    {
        serPortDTRlvlLow,
        serPortDTRlvlHigh,
        serPortDTRlvlTypeLast
    };

    /// <summary>
    /// The order None 0, Even 1, Odd 2 differs from System.IO.Ports.Parity, where Odd is 1 and Even
    /// is 2, so convert by name rather than by cast.
    /// </summary>
    [EnumVersion("", "serPortParityTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum serPortParityTypes
    {
        serPortParityNone,
        serPortParityEven,
        serPortParityOdd,
        serPortParityTypeLast
    };

}
