/*
 * Defines the numeric codes of refused commands in a comms log record: one enum for each header
 * version, plus commsLogRcrdRefusualCmds_LastVer, which merges them into a single list. The 2.45.0
 * and 2.51.0 enums get their values from position alone. The merged enum pins each member to the
 * constant of the version enum that introduced it: 2.45.0 for Open to CLPoff, 2.51.0 for the IOI
 * pairs, 2.77.3 for ResidualBatteryLifetime to ROCOFoff, and 2.84.1 for the last three. Because
 * these are compile-time constants, any renumbering in a version enum carries into the merged list
 * when it is next built.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// commsLogRcrdRefusualCmds last version
    /// </summary>    
    [EnumLastVersion(typeof(commsLogRcrdRefusualCmds_v2_84_1))]
    public enum commsLogRcrdRefusualCmds_LastVer
    {
        /// <summary>
        /// commsLogRcrdCmdNameFirst has no initialiser and so is 0. Every later member is pinned to
        /// its value in the version that brought it in, which keeps a refused command decoding the
        /// same way under this list and under its own version.
        /// </summary>
        commsLogRcrdCmdNameFirst,
        /// <summary>
        /// The 2.45.0 members run from Open at 1 to CLPoff at 41, each equal to its own position
        /// here. That is why First has to stay first with the implicit value 0.
        /// </summary>
        commsLogRcrdCmdNameOpen = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameOpen,
        /// <summary>
        /// Each line in this block copies the 2.45.0 constant of the same name, so Close is 2 and
        /// ProtOn is 3 here as well; reordering the base enum changes these numbers with it.
        /// </summary>
        commsLogRcrdCmdNameClose = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameClose,
        commsLogRcrdCmdNameProtOn = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameProtOn,
        commsLogRcrdCmdNameProtOff = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameProtOff,
        commsLogRcrdCmdNameARon = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameARon,
        commsLogRcrdCmdNameARoff = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameARoff,
        commsLogRcrdCmdNameEFon = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameEFon,
        commsLogRcrdCmdNameEFoff = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameEFoff,
        commsLogRcrdCmdNameSEFon = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameSEFon,
        commsLogRcrdCmdNameSEFoff = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameSEFoff,
        commsLogRcrdCmdNameLLon = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameLLon,
        commsLogRcrdCmdNameLLoff = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameLLoff,
        commsLogRcrdCmdNameABRon = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameABRon,
        commsLogRcrdCmdNameABRoff = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameABRoff,
        /// <summary>
        /// Grp1on to Grp4on take four consecutive codes, 15 to 18, with no "off" partner between
        /// them, so the pairs that follow begin at DummyOn 19.
        /// </summary>
        commsLogRcrdCmdNameGrp1on = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameGrp1on,
        commsLogRcrdCmdNameGrp2on = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameGrp2on,
        commsLogRcrdCmdNameGrp3on = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameGrp3on,
        commsLogRcrdCmdNameGrp4on = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameGrp4on,
        /// <summary>
        /// DummyOn is 19 and DummyOff is 20, so this block's on/off pairs start on an odd code,
        /// while ProtOn to ABRoff, at 3 to 14, also start each pair on an odd code.
        /// </summary>
        commsLogRcrdCmdNameDummyOn = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameDummyOn,
        commsLogRcrdCmdNameDummyOff = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameDummyOff,
        commsLogRcrdCmdNameRstProtCts = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameRstProtCts,
        commsLogRcrdCmdNameRstEnergyCts = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameRstEnergyCts,
        commsLogRcrdCmdNameRstLogs = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameRstLogs,
        commsLogRcrdCmdNameRstTDICts = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameRstTDICts,
        commsLogRcrdCmdNameRstTCICts = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameRstTCICts,
        /// <summary>
        /// RemoteMode (26) and LocalMode (27) are a pair of opposite modes rather than an on/off
        /// pair, and RTUon and RTUoff follow them at 28 and 29.
        /// </summary>
        commsLogRcrdCmdNameRemoteMode = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameRemoteMode,
        commsLogRcrdCmdNameLocalMode = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameLocalMode,
        commsLogRcrdCmdNameRTUon = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameRTUon,
        commsLogRcrdCmdNameRTUoff = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameRTUoff,
        commsLogRcrdCmdNameSysTime = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameSysTime,
        commsLogRcrdCmdNameLifetimeTotalCO = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameLifetimeTotalCO,
        commsLogRcrdCmdNameLifetimeContactWear = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameLifetimeContactWear,
        /// <summary>
        /// RstPswds is 33, and the four password commands after it, ProtPswd to PCIPswd, take 34 to
        /// 37.
        /// </summary>
        commsLogRcrdCmdNameRstPswds = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameRstPswds,
        commsLogRcrdCmdNameProtPswd = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameProtPswd,
        commsLogRcrdCmdNameCommsPswd = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameCommsPswd,
        commsLogRcrdCmdNameSysPswd = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameSysPswd,
        commsLogRcrdCmdNamePCIPswd = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNamePCIPswd,
        commsLogRcrdCmdNameEditStngs = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameEditStngs,
        commsLogRcrdCmdNameNotApplicable = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameNotApplicable,
        /// <summary>
        /// CLPon is 40 and CLPoff is 41, the last codes taken from 2.45.0; 41 is one below that
        /// version's own Last marker (42), which is where the IOI block continues.
        /// </summary>
        commsLogRcrdCmdNameCLPon = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameCLPon,
        commsLogRcrdCmdNameCLPoff = commsLogRcrdRefusualCmds_v2_45_0.commsLogRcrdCmdNameCLPoff,
        /// <summary>
        /// The IOI commands come from 2.51.0. They start right after CLPoff, with IOI1on at 42 and
        /// IOI12off at 65, in on/off pairs, so an odd value is an "on" and the next even value is
        /// its "off".
        /// </summary>
        commsLogRcrdCmdNameIOI1on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI1on,
        /// <summary>
        /// IOI1off reads 43. Within the IOI block each "on" is 40 + 2n and its "off" is 41 + 2n, so
        /// IOI5on is 40 + 10 = 50 and IOI5off is 51: here the "on" codes are even.
        /// </summary>
        commsLogRcrdCmdNameIOI1off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI1off,
        commsLogRcrdCmdNameIOI2on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI2on,
        commsLogRcrdCmdNameIOI2off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI2off,
        commsLogRcrdCmdNameIOI3on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI3on,
        commsLogRcrdCmdNameIOI3off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI3off,
        commsLogRcrdCmdNameIOI4on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI4on,
        commsLogRcrdCmdNameIOI4off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI4off,
        commsLogRcrdCmdNameIOI5on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI5on,
        commsLogRcrdCmdNameIOI5off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI5off,
        commsLogRcrdCmdNameIOI6on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI6on,
        commsLogRcrdCmdNameIOI6off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI6off,
        /// <summary>
        /// IOI7on and IOI7off come out as 40 + 14 = 54 and 55 under the same rule.
        /// </summary>
        commsLogRcrdCmdNameIOI7on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI7on,
        commsLogRcrdCmdNameIOI7off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI7off,
        commsLogRcrdCmdNameIOI8on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI8on,
        commsLogRcrdCmdNameIOI8off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI8off,
        commsLogRcrdCmdNameIOI9on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI9on,
        commsLogRcrdCmdNameIOI9off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI9off,
        commsLogRcrdCmdNameIOI10on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI10on,
        commsLogRcrdCmdNameIOI10off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI10off,
        commsLogRcrdCmdNameIOI11on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI11on,
        commsLogRcrdCmdNameIOI11off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI11off,
        commsLogRcrdCmdNameIOI12on = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI12on,
        /// <summary>
        /// IOI12off is 65, the highest IOI code, and 2.51.0's Last marker is 66 (42 plus 24
        /// members).
        /// </summary>
        commsLogRcrdCmdNameIOI12off = commsLogRcrdRefusualCmds_v2_51_0.commsLogRcrdCmdNameIOI12off,
        /// <summary>
        /// The members from here to VVSoff are taken from 2.77.3 and have the numbers that version
        /// gives them. If any of them were dropped, the later members would still keep their pinned
        /// values.
        /// </summary>
        commsLogRcrdCmdNameResidualBatteryLifetime = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameResidualBatteryLifetime,
        /// <summary>
        /// Each member here reads the 2.77.3 constant of the same name, so its number is fixed by
        /// that enum and not by its place in this list. C# accepts two members with the same value;
        /// if two source enums gave one number to different names, both names would decode it, and
        /// Enum.GetName would return either one.
        /// </summary>
        commsLogRcrdCmdNameCCVon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameCCVon,
        commsLogRcrdCmdNameCCVoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameCCVoff,
        commsLogRcrdCmdNameRstFLVals = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameRstFLVals,
        commsLogRcrdCmdNameRstFltFlags = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameRstFltFlags,
        /// <summary>
        /// The voltage and frequency commands from UVon to OFoff come in on/off pairs. Whether
        /// their codes alternate like the earlier blocks depends on the 2.77.3 numbering, not on
        /// this list.
        /// </summary>
        commsLogRcrdCmdNameUVon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameUVon,
        commsLogRcrdCmdNameUVoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameUVoff,
        commsLogRcrdCmdNameOVon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameOVon,
        commsLogRcrdCmdNameOVoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameOVoff,
        commsLogRcrdCmdNameUFon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameUFon,
        commsLogRcrdCmdNameUFoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameUFoff,
        commsLogRcrdCmdNameOFon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameOFon,
        commsLogRcrdCmdNameOFoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameOFoff,
        commsLogRcrdCmdNameVUon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameVUon,
        commsLogRcrdCmdNameVUoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameVUoff,
        commsLogRcrdCmdNameCUon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameCUon,
        commsLogRcrdCmdNameCUoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameCUoff,
        commsLogRcrdCmdNameBFon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameBFon,
        commsLogRcrdCmdNameBFoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameBFoff,
        commsLogRcrdCmdNameLSon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameLSon,
        commsLogRcrdCmdNameLSoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameLSoff,
        commsLogRcrdCmdNameNVSon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameNVSon,
        commsLogRcrdCmdNameNVSoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameNVSoff,
        commsLogRcrdCmdNameNAPon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameNAPon,
        commsLogRcrdCmdNameNAPoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameNAPoff,
        commsLogRcrdCmdNameVoltProton = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameVoltProton,
        commsLogRcrdCmdNameVoltProtoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameVoltProtoff,
        commsLogRcrdCmdNameFreqProton = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameFreqProton,
        commsLogRcrdCmdNameFreqProtoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameFreqProtoff,
        /// <summary>
        /// AllEnabledProton and AllEnabledProtoff keep the same on/off naming as the single
        /// protection commands around them, and their codes are likewise taken from 2.77.3.
        /// </summary>
        commsLogRcrdCmdNameAllEnabledProton = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameAllEnabledProton,
        commsLogRcrdCmdNameAllEnabledProtoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameAllEnabledProtoff,
        commsLogRcrdCmdNameNSOCon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameNSOCon,
        commsLogRcrdCmdNameNSOCoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameNSOCoff,
        commsLogRcrdCmdNameROCOFon = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameROCOFon,
        commsLogRcrdCmdNameROCOFoff = commsLogRcrdRefusualCmds_v2_77_3.commsLogRcrdCmdNameROCOFoff,
        /// <summary>
        /// RstSCADAFltVals, VVSon and VVSoff read 2.84.1 constants, the version that the
        /// EnumLastVersion attribute on this enum names, rather than 2.77.3 like the members just
        /// above.
        /// </summary>
        commsLogRcrdCmdNameRstSCADAFltVals = commsLogRcrdRefusualCmds_v2_84_1.commsLogRcrdCmdNameRstSCADAFltVals,
        commsLogRcrdCmdNameVVSon = commsLogRcrdRefusualCmds_v2_84_1.commsLogRcrdCmdNameVVSon,
        /// <summary>
        /// VVSoff is the last pinned member, so commsLogRcrdCmdNameLast is VVSoff's 2.84.1 value
        /// plus one, whatever the members before it hold.
        /// </summary>
        commsLogRcrdCmdNameVVSoff = commsLogRcrdRefusualCmds_v2_84_1.commsLogRcrdCmdNameVVSoff,        
        /// <summary>
        /// This marker has no initialiser, so it is one more than VVSoff, and it moves whenever a
        /// member is appended after VVSoff.
        /// </summary>
        commsLogRcrdCmdNameLast
    }

    /// <summary>
    /// commsLogRcrdRefusualCmds_v2_45_0
    /// </summary>
    [EnumVersion("", "commsLogRcrdRefusualCmds", "2.45.0",
                  "mpm/include/rclogs.h",
                  "RC02E_Release_2_45")]
    public enum commsLogRcrdRefusualCmds_v2_45_0
    {
        /// <summary>
        /// This is the base layout: First 0, Open 1, through CLPoff 41, with
        /// commsLogRcrdCmdNameLast at 42. The group-setting commands Grp1on to Grp4on have no "off"
        /// partner.
        /// </summary>
        commsLogRcrdCmdNameFirst,
        /// <summary>
        /// No member of this enum has an initialiser, so each code is the previous code plus one,
        /// and the member's order is its code. Inserting a member anywhere before Last renumbers
        /// everything after it, both here and in the merged enum, which refers to these constants.
        /// </summary>
        commsLogRcrdCmdNameOpen,
        commsLogRcrdCmdNameClose,
        commsLogRcrdCmdNameProtOn,
        commsLogRcrdCmdNameProtOff,
        commsLogRcrdCmdNameARon,
        commsLogRcrdCmdNameARoff,
        commsLogRcrdCmdNameEFon,
        commsLogRcrdCmdNameEFoff,
        commsLogRcrdCmdNameSEFon,
        commsLogRcrdCmdNameSEFoff,
        commsLogRcrdCmdNameLLon,
        commsLogRcrdCmdNameLLoff,
        commsLogRcrdCmdNameABRon,
        commsLogRcrdCmdNameABRoff,
        /// <summary>
        /// Grp1on to Grp4on are 15, 16, 17 and 18.
        /// </summary>
        commsLogRcrdCmdNameGrp1on,
        commsLogRcrdCmdNameGrp2on,
        commsLogRcrdCmdNameGrp3on,
        commsLogRcrdCmdNameGrp4on,
        /// <summary>
        /// The positions of these dummy commands are fixed, so removing them would shift every
        /// later command code.
        /// </summary>
        commsLogRcrdCmdNameDummyOn,
        /// <summary>
        /// DummyOff is 20, directly after DummyOn at 19. The reset commands RstProtCts to RstTCICts
        /// then take 21 to 25.
        /// </summary>
        commsLogRcrdCmdNameDummyOff,
        commsLogRcrdCmdNameRstProtCts,
        commsLogRcrdCmdNameRstEnergyCts,
        commsLogRcrdCmdNameRstLogs,
        commsLogRcrdCmdNameRstTDICts,
        commsLogRcrdCmdNameRstTCICts,
        commsLogRcrdCmdNameRemoteMode,
        commsLogRcrdCmdNameLocalMode,
        commsLogRcrdCmdNameRTUon,
        commsLogRcrdCmdNameRTUoff,
        /// <summary>
        /// SysTime is 30, and the two lifetime commands after it are 31 and 32.
        /// </summary>
        commsLogRcrdCmdNameSysTime,
        commsLogRcrdCmdNameLifetimeTotalCO,
        commsLogRcrdCmdNameLifetimeContactWear,
        commsLogRcrdCmdNameRstPswds,
        commsLogRcrdCmdNameProtPswd,
        commsLogRcrdCmdNameCommsPswd,
        commsLogRcrdCmdNameSysPswd,
        commsLogRcrdCmdNamePCIPswd,
        commsLogRcrdCmdNameEditStngs,
        commsLogRcrdCmdNameNotApplicable,
        commsLogRcrdCmdNameCLPon,
        commsLogRcrdCmdNameCLPoff,
        /// <summary>
        /// Last is 42, one past CLPoff. It equals the number of members before it, counting First
        /// at 0, so it can serve as a count or an exclusive upper bound for codes 0 to 41.
        /// </summary>
        commsLogRcrdCmdNameLast
    }

    /// <summary>
    /// commsLogRcrdRefusualCmds_v2_51_0
    /// </summary>
    [EnumVersion("", "commsLogRcrdRefusualCmds", "2.51.0",
                  "mpm/include/rclogs.h",
                  "RC02E_Release_2.51E")]
    public enum commsLogRcrdRefusualCmds_v2_51_0
    {
        /// <summary>
        /// This enum repeats the 2.45.0 list name for name, again by position, so First to CLPoff
        /// take the same values 0 to 41. Nothing ties the two lists together, so a reorder in one
        /// would not be reflected in the other.
        /// </summary>
        commsLogRcrdCmdNameFirst,
        commsLogRcrdCmdNameOpen,
        commsLogRcrdCmdNameClose,
        commsLogRcrdCmdNameProtOn,
        commsLogRcrdCmdNameProtOff,
        commsLogRcrdCmdNameARon,
        commsLogRcrdCmdNameARoff,
        commsLogRcrdCmdNameEFon,
        commsLogRcrdCmdNameEFoff,
        commsLogRcrdCmdNameSEFon,
        commsLogRcrdCmdNameSEFoff,
        commsLogRcrdCmdNameLLon,
        commsLogRcrdCmdNameLLoff,
        commsLogRcrdCmdNameABRon,
        commsLogRcrdCmdNameABRoff,
        commsLogRcrdCmdNameGrp1on,
        commsLogRcrdCmdNameGrp2on,
        commsLogRcrdCmdNameGrp3on,
        commsLogRcrdCmdNameGrp4on,
        commsLogRcrdCmdNameDummyOn,
        commsLogRcrdCmdNameDummyOff,
        commsLogRcrdCmdNameRstProtCts,
        /// <summary>
        /// RstEnergyCts is 22 here, as in 2.45.0, because every member above it sits in the same
        /// place.
        /// </summary>
        commsLogRcrdCmdNameRstEnergyCts,
        commsLogRcrdCmdNameRstLogs,
        commsLogRcrdCmdNameRstTDICts,
        commsLogRcrdCmdNameRstTCICts,
        commsLogRcrdCmdNameRemoteMode,
        commsLogRcrdCmdNameLocalMode,
        commsLogRcrdCmdNameRTUon,
        commsLogRcrdCmdNameRTUoff,
        commsLogRcrdCmdNameSysTime,
        commsLogRcrdCmdNameLifetimeTotalCO,
        commsLogRcrdCmdNameLifetimeContactWear,
        commsLogRcrdCmdNameRstPswds,
        commsLogRcrdCmdNameProtPswd,
        commsLogRcrdCmdNameCommsPswd,
        commsLogRcrdCmdNameSysPswd,
        commsLogRcrdCmdNamePCIPswd,
        commsLogRcrdCmdNameEditStngs,
        commsLogRcrdCmdNameNotApplicable,
        commsLogRcrdCmdNameCLPon,
        /// <summary>
        /// CLPoff is 41 here too. The IOI block's start at 42 depends on this member staying at
        /// this position.
        /// </summary>
        commsLogRcrdCmdNameCLPoff,
        /// <summary>
        /// In 2.51.0 the earlier members keep their 2.45.0 values. Twelve IOI on/off pairs are
        /// appended from 42 to 65, which moves commsLogRcrdCmdNameLast from 42 to 66.
        /// </summary>
        commsLogRcrdCmdNameIOI1on,
        /// <summary>
        /// IOI1off is 43, one after IOI1on.
        /// </summary>
        commsLogRcrdCmdNameIOI1off,
        commsLogRcrdCmdNameIOI2on,
        commsLogRcrdCmdNameIOI2off,
        commsLogRcrdCmdNameIOI3on,
        commsLogRcrdCmdNameIOI3off,
        commsLogRcrdCmdNameIOI4on,
        commsLogRcrdCmdNameIOI4off,
        commsLogRcrdCmdNameIOI5on,
        commsLogRcrdCmdNameIOI5off,
        commsLogRcrdCmdNameIOI6on,
        commsLogRcrdCmdNameIOI6off,
        commsLogRcrdCmdNameIOI7on,
        commsLogRcrdCmdNameIOI7off,
        commsLogRcrdCmdNameIOI8on,
        commsLogRcrdCmdNameIOI8off,
        commsLogRcrdCmdNameIOI9on,
        commsLogRcrdCmdNameIOI9off,
        commsLogRcrdCmdNameIOI10on,
        commsLogRcrdCmdNameIOI10off,
        commsLogRcrdCmdNameIOI11on,
        commsLogRcrdCmdNameIOI11off,
        commsLogRcrdCmdNameIOI12on,
        /// <summary>
        /// IOI12off is 65, that is 41 + 2 × 12.
        /// </summary>
        commsLogRcrdCmdNameIOI12off,        
        /// <summary>
        /// Last is 66 (42 plus twelve pairs of two), one past IOI12off. It moves again if a member
        /// is appended before it.
        /// </summary>
        commsLogRcrdCmdNameLast
    }    
}
