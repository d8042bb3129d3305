/*
 * Mirrors, as C# enumerations, the numeric codes that the device firmware uses for communication
 * points, modem and link types and protocols, so that a raw integer read from or written to a
 * device can be named. Where the device's numbering changed between firmware releases, each
 * release keeps its own copy of the enumeration: an EnumVersion attribute gives the device type
 * name it mirrors and the version from which it applies, and an EnumLastVersion attribute on a
 * _LastVer type points at the newest copy. Member values are device codes, so they must not be
 * renumbered. Most enumerations end in a Last or End member that takes the next implicit value,
 * and alias members share values with an earlier member rather than adding codes.
 */
namespace OBDETO.RC5.Enums 
{
    using System;

    #region binOutTypes
    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.commsPntBinOutTypes_v2_84_1"/> enumeration valid from 2.83.1 TELCOMMS version.
    /// </summary>
    [EnumVersion("", "commsPntBinOutTypes", "2.83.1", "mpm/include/commspnts.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
    public enum commsPntBinOutTypes_v2_84_1
    {
        /// <summary>
        /// Newest binary output command table. Codes 0 to 84 match commsPntBinOutTypes_v2_79_7 name
        /// for name and value for value, and only commsPntBinOutVVSOn is added, so a code sent to
        /// an older device names the same command wherever it exists.
        /// </summary>
        commsPntBinOutClose = 0,
        commsPntBinOutDummyOn = 1,
        commsPntBinOutProtOn = 2,
        commsPntBinOutAROn = 3,
        commsPntBinOutEFOn = 4,
        commsPntBinOutSEFOn = 5,
        commsPntBinOutLLOn = 6,
        commsPntBinOutABROn = 7,
        /// <summary>
        /// The four group commands run from 8 to 11, so group N has the code N + 7; for example,
        /// Grp3On is 10.
        /// </summary>
        commsPntBinOutGrp1On = 8,
        commsPntBinOutGrp2On = 9,
        commsPntBinOutGrp3On = 10,
        commsPntBinOutGrp4On = 11,
        commsPntBinOutCLP = 12,
        commsPntBinOutEraseProtCts = 13,
        commsPntBinOutEraseEnergies = 14,
        commsPntBinOutEraseLogs = 15,
        commsPntBinOutEraseTCIcts = 16,
        /// <summary>
        /// The fifty UD commands form one unbroken run in which UDn has the code n + 16. UD1 is 17
        /// and UD50 is 66, which is why commsPntBinOutCCVOn follows at 67.
        /// </summary>
        commsPntBinOutUD1 = 17,
        commsPntBinOutUD2 = 18,
        commsPntBinOutUD3 = 19,
        commsPntBinOutUD4 = 20,
        commsPntBinOutUD5 = 21,
        commsPntBinOutUD6 = 22,
        commsPntBinOutUD7 = 23,
        commsPntBinOutUD8 = 24,
        commsPntBinOutUD9 = 25,
        commsPntBinOutUD10 = 26,
        commsPntBinOutUD11 = 27,
        commsPntBinOutUD12 = 28,
        commsPntBinOutUD13 = 29,
        commsPntBinOutUD14 = 30,
        commsPntBinOutUD15 = 31,
        commsPntBinOutUD16 = 32,
        commsPntBinOutUD17 = 33,
        commsPntBinOutUD18 = 34,
        commsPntBinOutUD19 = 35,
        commsPntBinOutUD20 = 36,
        commsPntBinOutUD21 = 37,
        commsPntBinOutUD22 = 38,
        commsPntBinOutUD23 = 39,
        commsPntBinOutUD24 = 40,
        commsPntBinOutUD25 = 41,
        commsPntBinOutUD26 = 42,
        commsPntBinOutUD27 = 43,
        commsPntBinOutUD28 = 44,
        commsPntBinOutUD29 = 45,
        commsPntBinOutUD30 = 46,
        commsPntBinOutUD31 = 47,
        commsPntBinOutUD32 = 48,
        commsPntBinOutUD33 = 49,
        commsPntBinOutUD34 = 50,
        commsPntBinOutUD35 = 51,
        commsPntBinOutUD36 = 52,
        commsPntBinOutUD37 = 53,
        commsPntBinOutUD38 = 54,
        commsPntBinOutUD39 = 55,
        commsPntBinOutUD40 = 56,
        commsPntBinOutUD41 = 57,
        commsPntBinOutUD42 = 58,
        commsPntBinOutUD43 = 59,
        commsPntBinOutUD44 = 60,
        commsPntBinOutUD45 = 61,
        commsPntBinOutUD46 = 62,
        commsPntBinOutUD47 = 63,
        commsPntBinOutUD48 = 64,
        commsPntBinOutUD49 = 65,
        commsPntBinOutUD50 = 66,
        commsPntBinOutCCVOn = 67,
        commsPntBinOutResetFltFlags = 68,
        commsPntBinOutRstFLVals = 69,
        commsPntBinOutUVOn = 70,
        commsPntBinOutOVOn = 71,
        commsPntBinOutVoltProtOn = 72,
        commsPntBinOutUFOn = 73,
        commsPntBinOutOFOn = 74,
        commsPntBinOutFreqProtOn = 75,
        commsPntBinOutVUOn = 76,
        commsPntBinOutCUOn = 77,
        commsPntBinOutBFOn = 78,
        commsPntBinOutLSOn = 79,
        commsPntBinOutNVSOn = 80,
        commsPntBinOutNAPOn = 81,
        commsPntBinOutNSOCOn = 82,
        commsPntBinOutROCOFOn = 83,
        commsPntBinOutRstSCADAFltVals = 84,
        /// <summary>
        /// This is the single entry that this table adds over the 2.79.7 table. Because it sits
        /// directly before the closing member, it pushes commsPntBinOutTypeLast from 85 to 86.
        /// </summary>
        commsPntBinOutVVSOn = 85,

        /// <summary>
        /// This member has no explicit value, so it takes one more than the member before it: 85 +
        /// 1 = 86. Since the codes run from 0 with no gap, 86 is also the number of commands in
        /// this table. It is not a command itself, and any member added above it moves it up.
        /// </summary>
        commsPntBinOutTypeLast,

    }
    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.commsPntBinOutTypes_v2_79_7"/> enumeration valid from 2.79.007 TELCOMMS version.
    /// </summary>
    [EnumVersion("", "commsPntBinOutTypes", "2.79.7", "mpm/include/commspnts.h", "TELCOMMS (2.79.007)-(30.01.2023)")]
    public enum commsPntBinOutTypes_v2_79_7
    {
        /// <summary>
        /// Same codes as the 2.77.3 table through 83, with commsPntBinOutRstSCADAFltVals appended
        /// at 84. Newer tables only append before the closing member, so existing codes keep their
        /// meaning across versions.
        /// </summary>
        commsPntBinOutClose = 0,
        commsPntBinOutDummyOn = 1,
        commsPntBinOutProtOn = 2,
        commsPntBinOutAROn = 3,
        commsPntBinOutEFOn = 4,
        commsPntBinOutSEFOn = 5,
        commsPntBinOutLLOn = 6,
        commsPntBinOutABROn = 7,
        commsPntBinOutGrp1On = 8,
        commsPntBinOutGrp2On = 9,
        commsPntBinOutGrp3On = 10,
        commsPntBinOutGrp4On = 11,
        commsPntBinOutCLP = 12,
        commsPntBinOutEraseProtCts = 13,
        commsPntBinOutEraseEnergies = 14,
        commsPntBinOutEraseLogs = 15,
        commsPntBinOutEraseTCIcts = 16,
        commsPntBinOutUD1 = 17,
        commsPntBinOutUD2 = 18,
        commsPntBinOutUD3 = 19,
        commsPntBinOutUD4 = 20,
        commsPntBinOutUD5 = 21,
        commsPntBinOutUD6 = 22,
        commsPntBinOutUD7 = 23,
        commsPntBinOutUD8 = 24,
        commsPntBinOutUD9 = 25,
        commsPntBinOutUD10 = 26,
        commsPntBinOutUD11 = 27,
        commsPntBinOutUD12 = 28,
        commsPntBinOutUD13 = 29,
        commsPntBinOutUD14 = 30,
        commsPntBinOutUD15 = 31,
        commsPntBinOutUD16 = 32,
        commsPntBinOutUD17 = 33,
        commsPntBinOutUD18 = 34,
        commsPntBinOutUD19 = 35,
        commsPntBinOutUD20 = 36,
        commsPntBinOutUD21 = 37,
        commsPntBinOutUD22 = 38,
        commsPntBinOutUD23 = 39,
        commsPntBinOutUD24 = 40,
        commsPntBinOutUD25 = 41,
        commsPntBinOutUD26 = 42,
        commsPntBinOutUD27 = 43,
        commsPntBinOutUD28 = 44,
        commsPntBinOutUD29 = 45,
        commsPntBinOutUD30 = 46,
        commsPntBinOutUD31 = 47,
        commsPntBinOutUD32 = 48,
        commsPntBinOutUD33 = 49,
        commsPntBinOutUD34 = 50,
        commsPntBinOutUD35 = 51,
        commsPntBinOutUD36 = 52,
        commsPntBinOutUD37 = 53,
        commsPntBinOutUD38 = 54,
        commsPntBinOutUD39 = 55,
        commsPntBinOutUD40 = 56,
        commsPntBinOutUD41 = 57,
        commsPntBinOutUD42 = 58,
        commsPntBinOutUD43 = 59,
        commsPntBinOutUD44 = 60,
        commsPntBinOutUD45 = 61,
        commsPntBinOutUD46 = 62,
        commsPntBinOutUD47 = 63,
        commsPntBinOutUD48 = 64,
        commsPntBinOutUD49 = 65,
        commsPntBinOutUD50 = 66,
        commsPntBinOutCCVOn = 67,
        commsPntBinOutResetFltFlags = 68,
        commsPntBinOutRstFLVals = 69,
        commsPntBinOutUVOn = 70,
        commsPntBinOutOVOn = 71,
        commsPntBinOutVoltProtOn = 72,
        commsPntBinOutUFOn = 73,
        commsPntBinOutOFOn = 74,
        commsPntBinOutFreqProtOn = 75,
        commsPntBinOutVUOn = 76,
        commsPntBinOutCUOn = 77,
        commsPntBinOutBFOn = 78,
        commsPntBinOutLSOn = 79,
        commsPntBinOutNVSOn = 80,
        commsPntBinOutNAPOn = 81,
        commsPntBinOutNSOCOn = 82,
        commsPntBinOutROCOFOn = 83,
        commsPntBinOutRstSCADAFltVals = 84,

        /// <summary>
        /// This is 84 + 1 = 85, the count of commands 0 to 84 in this version.
        /// </summary>
        commsPntBinOutTypeLast,

    }
    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.commsPntBinOutTypes_v2_77_3"/> enumeration valid from 2.77.3 TELCOMMS version.
    /// </summary>
    [EnumVersion("", "commsPntBinOutTypes", "2.77.3", "mpm/include/commspnts.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
    public enum commsPntBinOutTypes_v2_77_3
    {
        /// <summary>
        /// Adds commsPntBinOutNSOCOn at 82 and commsPntBinOutROCOFOn at 83 to the 2.76.7 table, and
        /// the other codes are unchanged.
        /// </summary>
        commsPntBinOutClose = 0,
        commsPntBinOutDummyOn = 1,
        commsPntBinOutProtOn = 2,
        commsPntBinOutAROn = 3,
        commsPntBinOutEFOn = 4,
        commsPntBinOutSEFOn = 5,
        commsPntBinOutLLOn = 6,
        commsPntBinOutABROn = 7,
        commsPntBinOutGrp1On = 8,
        commsPntBinOutGrp2On = 9,
        commsPntBinOutGrp3On = 10,
        commsPntBinOutGrp4On = 11,
        commsPntBinOutCLP = 12,
        commsPntBinOutEraseProtCts = 13,
        commsPntBinOutEraseEnergies = 14,
        commsPntBinOutEraseLogs = 15,
        commsPntBinOutEraseTCIcts = 16,
        commsPntBinOutUD1 = 17,
        commsPntBinOutUD2 = 18,
        commsPntBinOutUD3 = 19,
        commsPntBinOutUD4 = 20,
        commsPntBinOutUD5 = 21,
        commsPntBinOutUD6 = 22,
        commsPntBinOutUD7 = 23,
        commsPntBinOutUD8 = 24,
        commsPntBinOutUD9 = 25,
        commsPntBinOutUD10 = 26,
        commsPntBinOutUD11 = 27,
        commsPntBinOutUD12 = 28,
        commsPntBinOutUD13 = 29,
        commsPntBinOutUD14 = 30,
        commsPntBinOutUD15 = 31,
        commsPntBinOutUD16 = 32,
        commsPntBinOutUD17 = 33,
        commsPntBinOutUD18 = 34,
        commsPntBinOutUD19 = 35,
        commsPntBinOutUD20 = 36,
        commsPntBinOutUD21 = 37,
        commsPntBinOutUD22 = 38,
        commsPntBinOutUD23 = 39,
        commsPntBinOutUD24 = 40,
        commsPntBinOutUD25 = 41,
        commsPntBinOutUD26 = 42,
        commsPntBinOutUD27 = 43,
        commsPntBinOutUD28 = 44,
        commsPntBinOutUD29 = 45,
        commsPntBinOutUD30 = 46,
        commsPntBinOutUD31 = 47,
        commsPntBinOutUD32 = 48,
        commsPntBinOutUD33 = 49,
        commsPntBinOutUD34 = 50,
        commsPntBinOutUD35 = 51,
        commsPntBinOutUD36 = 52,
        commsPntBinOutUD37 = 53,
        commsPntBinOutUD38 = 54,
        commsPntBinOutUD39 = 55,
        commsPntBinOutUD40 = 56,
        commsPntBinOutUD41 = 57,
        commsPntBinOutUD42 = 58,
        commsPntBinOutUD43 = 59,
        commsPntBinOutUD44 = 60,
        commsPntBinOutUD45 = 61,
        commsPntBinOutUD46 = 62,
        commsPntBinOutUD47 = 63,
        commsPntBinOutUD48 = 64,
        commsPntBinOutUD49 = 65,
        commsPntBinOutUD50 = 66,
        commsPntBinOutCCVOn = 67,
        commsPntBinOutResetFltFlags = 68,
        commsPntBinOutRstFLVals = 69,
        commsPntBinOutUVOn = 70,
        commsPntBinOutOVOn = 71,
        commsPntBinOutVoltProtOn = 72,
        commsPntBinOutUFOn = 73,
        commsPntBinOutOFOn = 74,
        commsPntBinOutFreqProtOn = 75,
        commsPntBinOutVUOn = 76,
        commsPntBinOutCUOn = 77,
        commsPntBinOutBFOn = 78,
        commsPntBinOutLSOn = 79,
        commsPntBinOutNVSOn = 80,
        commsPntBinOutNAPOn = 81,
        commsPntBinOutNSOCOn = 82,
        commsPntBinOutROCOFOn = 83,

        /// <summary>
        /// Takes the implicit value 83 + 1 = 84.
        /// </summary>
        commsPntBinOutTypeLast,

    }
    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.commsPntBinOutTypes_v2_76_7"/> enumeration valid from 2.76.7 TELCOMMS version.
    /// </summary>
    [EnumVersion("", "commsPntBinOutTypes", "2.76.7", "mpm/include/commspnts.h", "TELCOMMS (2.76.7)-(12.12.2019)")]
    public enum commsPntBinOutTypes_v2_76_7
    {
        /// <summary>
        /// Oldest binary output table shown. It stops at commsPntBinOutNAPOn, which is 81, and each
        /// later table extends this list at the end.
        /// </summary>
        commsPntBinOutClose = 0,
        commsPntBinOutDummyOn = 1,
        commsPntBinOutProtOn = 2,
        commsPntBinOutAROn = 3,
        commsPntBinOutEFOn = 4,
        commsPntBinOutSEFOn = 5,
        commsPntBinOutLLOn = 6,
        commsPntBinOutABROn = 7,
        commsPntBinOutGrp1On = 8,
        commsPntBinOutGrp2On = 9,
        commsPntBinOutGrp3On = 10,
        commsPntBinOutGrp4On = 11,
        commsPntBinOutCLP = 12,
        commsPntBinOutEraseProtCts = 13,
        commsPntBinOutEraseEnergies = 14,
        commsPntBinOutEraseLogs = 15,
        commsPntBinOutEraseTCIcts = 16,
        commsPntBinOutUD1 = 17,
        commsPntBinOutUD2 = 18,
        commsPntBinOutUD3 = 19,
        commsPntBinOutUD4 = 20,
        commsPntBinOutUD5 = 21,
        commsPntBinOutUD6 = 22,
        commsPntBinOutUD7 = 23,
        commsPntBinOutUD8 = 24,
        commsPntBinOutUD9 = 25,
        commsPntBinOutUD10 = 26,
        commsPntBinOutUD11 = 27,
        commsPntBinOutUD12 = 28,
        commsPntBinOutUD13 = 29,
        commsPntBinOutUD14 = 30,
        commsPntBinOutUD15 = 31,
        commsPntBinOutUD16 = 32,
        commsPntBinOutUD17 = 33,
        commsPntBinOutUD18 = 34,
        commsPntBinOutUD19 = 35,
        commsPntBinOutUD20 = 36,
        commsPntBinOutUD21 = 37,
        commsPntBinOutUD22 = 38,
        commsPntBinOutUD23 = 39,
        commsPntBinOutUD24 = 40,
        commsPntBinOutUD25 = 41,
        commsPntBinOutUD26 = 42,
        commsPntBinOutUD27 = 43,
        commsPntBinOutUD28 = 44,
        commsPntBinOutUD29 = 45,
        commsPntBinOutUD30 = 46,
        commsPntBinOutUD31 = 47,
        commsPntBinOutUD32 = 48,
        commsPntBinOutUD33 = 49,
        commsPntBinOutUD34 = 50,
        commsPntBinOutUD35 = 51,
        commsPntBinOutUD36 = 52,
        commsPntBinOutUD37 = 53,
        commsPntBinOutUD38 = 54,
        commsPntBinOutUD39 = 55,
        commsPntBinOutUD40 = 56,
        commsPntBinOutUD41 = 57,
        commsPntBinOutUD42 = 58,
        commsPntBinOutUD43 = 59,
        commsPntBinOutUD44 = 60,
        commsPntBinOutUD45 = 61,
        commsPntBinOutUD46 = 62,
        commsPntBinOutUD47 = 63,
        commsPntBinOutUD48 = 64,
        commsPntBinOutUD49 = 65,
        commsPntBinOutUD50 = 66,
        commsPntBinOutCCVOn = 67,
        commsPntBinOutResetFltFlags = 68,
        commsPntBinOutRstFLVals = 69,
        commsPntBinOutUVOn = 70,
        commsPntBinOutOVOn = 71,
        commsPntBinOutVoltProtOn = 72,
        commsPntBinOutUFOn = 73,
        commsPntBinOutOFOn = 74,
        commsPntBinOutFreqProtOn = 75,
        commsPntBinOutVUOn = 76,
        commsPntBinOutCUOn = 77,
        commsPntBinOutBFOn = 78,
        commsPntBinOutLSOn = 79,
        commsPntBinOutNVSOn = 80,
        commsPntBinOutNAPOn = 81,

        /// <summary>
        /// Takes the implicit value 81 + 1 = 82. A code of 82 or higher has no name in this table,
        /// even though newer tables define it.
        /// </summary>
        commsPntBinOutTypeLast,

    }
    #endregion

    #region stringTypes
    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.commsPntStringTypes"/> enumeration valid from 2.45.0 RC02E version. This enumeration isn't used anymore from the 2.71.0 PSM version but is kept in here if backroll versions below 2.71.0 are to be supported.
    /// </summary>
    [EnumVersion("", "commsPntStringTypes", "2.45.0", "mpm/include/commspnts.h", "RC02E_Release_2_45")]
    public enum commsPntStringTypes
    {
        /// <summary>
        /// Three software version strings with the codes 0, 1 and 2. The closing member takes the
        /// implicit value 3, which is the string count.
        /// </summary>
        commsPntStringMPMSoftVer = 0,
        commsPntStringPSMSoftVer = 1,
        commsPntStringDRVMSoftVer = 2,

        commsPntStringTypeLast
    }
    #endregion

    #region IEC
    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.commsPntsIECTypes"/> enumeration valid from 2.45.0 RC02E version. This enumeration isn't used anymore from the 2.71.0 PSM version but is kept in here if backroll versions below 2.71.0 are to be supported.
    /// </summary>
    public enum commsPntsIECTypes
    {
        /// <summary>
        /// Values 0 to 5 are the device codes. The closing member takes 6, and the alias and extra
        /// members that follow do not change it, because they have explicit values.
        /// </summary>
        commsPntsSingleBinStatus = 0,
        commsPntsDoubleBinStatus = 1,
        commsPntsSingleBinCommands = 2,
        commsPntsDoubleBinCommands = 3,
        commsPntsMeasurementIndication = 4,
        commsPntsIntegratedTotals = 5,

        commsPntsLast,
        /// <summary>
        /// Names used by 017 (RC5PointCfg): single-point status is the binary input, measured values the
        /// analog input, integrated totals the metering point.
        /// </summary>
        eBinaryIn = commsPntsSingleBinStatus,
        /// <summary>
        /// Aliases share their number with the member they name: eBinaryIn is 0, eAnalogIn is 4 and
        /// eMetering is 5. When one value has several names, Enum.ToString and Enum.GetName may
        /// return any of those names, so code should compare values rather than names.
        /// </summary>
        eAnalogIn = commsPntsMeasurementIndication,
        eMetering = commsPntsIntegratedTotals,
        /// <summary>
        /// Point types 017 names that this table has no entry for (select-execute and direct-execute
        /// binary outputs, set points): values outside the device range, so no device point matches them.
        /// </summary>
        eBinaryOutSelExe = 0x100,
        /// <summary>
        /// Follows 0x100 with implicit values, so eBinaryOutDirExe is 0x101 (257) and eSetPoint is
        /// 0x102 (258). All three lie above commsPntsLast (6), so a loop from 0 to commsPntsLast
        /// never reaches them.
        /// </summary>
        eBinaryOutDirExe,
        eSetPoint,
    }
	#endregion

	#region dnp3
	/// <summary>
	/// <seealso cref="OBDETO.RC5.Enums.commsPntsTypes"/> enumeration valid from 2.45.0 RC02E version. This enumeration isn't used anymore from the 2.71.0 PSM version but is kept in here if backroll versions below 2.71.0 are to be supported.
	/// </summary>
	[EnumVersion("", "commsPntsTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum commsPntsTypes
    {
        /// <summary>
        /// These aliases refer to members declared further down. C# allows this inside an enum
        /// because the references are not circular. They resolve to 0, 1, 4 and 5. Using any of
        /// them raises an Obsolete warning at build time that names the replacement.
        /// </summary>
        [Obsolete("commsPntsDiscreteInp is obsoleted, use commsPntsBinInp.")]
        commsPntsDiscreteInp = commsPntsBinInp,
        [Obsolete("commsPntsCoils is obsoleted, use commsPntsBinOut.")]
        commsPntsCoils = commsPntsBinOut,
        [Obsolete("commsPntsInpRegs is obsoleted, use commsPntsAnlgInp.")]
        commsPntsInpRegs = commsPntsAnlgInp,
        [Obsolete("commsPntsHoldRegs is obsoleted, use commsPntsAnlgOut.")]
        commsPntsHoldRegs = commsPntsAnlgOut,

        /// <summary>
        /// Each code is built from the previous one plus one: BinInp 0, BinOut 1, BinCt 2, FrznCt
        /// 3, AnlgInp 4, AnlgOut 5, String 6 and VirtTrmnl 7. Putting a new member into the chain
        /// would shift every code after it, and the obsolete and Modbus aliases would move with it.
        /// </summary>
        commsPntsBinInp = 0,
        commsPntsBinOut = commsPntsBinInp + 1,
        commsPntsBinCt = commsPntsBinOut + 1,
        commsPntsFrznCt = commsPntsBinCt + 1,
        commsPntsAnlgInp = commsPntsFrznCt + 1,
        commsPntsAnlgOut = commsPntsAnlgInp + 1,
        commsPntsString = commsPntsAnlgOut + 1,
        commsPntsVirtTrmnl = commsPntsString + 1,

        /// <summary>
        /// No explicit value, so this is 7 + 1 = 8, the number of point types. The Modbus aliases
        /// below have explicit values, so they leave it unchanged.
        /// </summary>
        commsPntsTypeLast,
        /// <summary>
        /// Modbus names used by 017 (RC5PointCfg): discrete inputs, coils, input registers, holding registers.
        /// </summary>
        eModbusDscrtIn = commsPntsBinInp,
        /// <summary>
        /// Resolves to 1, and the two register aliases resolve to 4 and 5. These are the same
        /// numbers as the obsolete Coils, InpRegs and HoldRegs names, so both sets of names map
        /// onto the same point types.
        /// </summary>
        eModbusDscrtOut = commsPntsBinOut,
        eModbusInpRegs = commsPntsAnlgInp,
        eModbusHoldRegs = commsPntsAnlgOut

    }
    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.dnp3AnlgInpTypes_LastVer"/> enumeration valid from 2.83.1 RC02E version.
    /// </summary>
    [EnumLastVersion(typeof(dnp3AnlgInpTypes_v2_84_1))]
    public enum dnp3AnlgInpTypes_LastVer
    {
        /// <summary>
        /// Values are sparse. No member is named for 6 to 21, 98 to 100, 113 or 188 to 189. A
        /// device code in one of those gaps still casts to this type, but Enum.IsDefined returns
        /// false for it and ToString prints the number.
        /// </summary>
        dnp3AnlgInpMPMserNlow = 0,
        dnp3AnlgInpMPMserNhigh = 1,
        dnp3AnlgInpPSMserNlow = 2,
        dnp3AnlgInpPSMserNhigh = 3,
        dnp3AnlgInpDRVMserNlow = 4,
        dnp3AnlgInpDRVMserNhigh = 5,
        /// <summary>
        /// Each of the twelve FltLoc entries takes two codes, a low one and a high one. FltLocN low
        /// is 20 + 2N and its high is one more; for example, FltLoc5 low is 30 and high is 31. The
        /// run ends at 45, just before dnp3AnlgInpIa at 46.
        /// </summary>
        dnp3AnlgInpFltLoc1low = 22,
        dnp3AnlgInpFltLoc1high = 23,
        dnp3AnlgInpFltLoc2low = 24,
        dnp3AnlgInpFltLoc2high = 25,
        dnp3AnlgInpFltLoc3low = 26,
        dnp3AnlgInpFltLoc3high = 27,
        dnp3AnlgInpFltLoc4low = 28,
        dnp3AnlgInpFltLoc4high = 29,
        dnp3AnlgInpFltLoc5low = 30,
        dnp3AnlgInpFltLoc5high = 31,
        dnp3AnlgInpFltLoc6low = 32,
        dnp3AnlgInpFltLoc6high = 33,
        dnp3AnlgInpFltLoc7low = 34,
        dnp3AnlgInpFltLoc7high = 35,
        dnp3AnlgInpFltLoc8low = 36,
        dnp3AnlgInpFltLoc8high = 37,
        dnp3AnlgInpFltLoc9low = 38,
        dnp3AnlgInpFltLoc9high = 39,
        dnp3AnlgInpFltLoc10low = 40,
        dnp3AnlgInpFltLoc10high = 41,
        dnp3AnlgInpFltLoc11low = 42,
        dnp3AnlgInpFltLoc11high = 43,
        dnp3AnlgInpFltLoc12low = 44,
        dnp3AnlgInpFltLoc12high = 45,
        dnp3AnlgInpIa = 46,
        dnp3AnlgInpIb = 47,
        dnp3AnlgInpIc = 48,
        dnp3AnlgInpIn = 49,
        dnp3AnlgInpUaP = 50,
        dnp3AnlgInpUbP = 51,
        dnp3AnlgInpUcP = 52,
        dnp3AnlgInpUaM = 53,
        dnp3AnlgInpUbM = 54,
        dnp3AnlgInpUcM = 55,
        dnp3AnlgInpUabP = 56,
        dnp3AnlgInpUbcP = 57,
        dnp3AnlgInpUcaP = 58,
        dnp3AnlgInpUabM = 59,
        dnp3AnlgInpUbcM = 60,
        dnp3AnlgInpUcaM = 61,
        dnp3AnlgInpI1 = 62,
        dnp3AnlgInpI2 = 63,
        dnp3AnlgInpU1P = 64,
        dnp3AnlgInpU2P = 65,
        dnp3AnlgInpU1M = 66,
        dnp3AnlgInpU2M = 67,
        dnp3AnlgInpFP = 68,
        dnp3AnlgInpFM = 69,
        dnp3AnlgInpPa = 70,
        dnp3AnlgInpPb = 71,
        dnp3AnlgInpPc = 72,
        dnp3AnlgInpP3ph = 73,
        dnp3AnlgInpQa = 74,
        dnp3AnlgInpQb = 75,
        dnp3AnlgInpQc = 76,
        dnp3AnlgInpQ3ph = 77,
        dnp3AnlgInpPFa = 78,
        dnp3AnlgInpPFb = 79,
        dnp3AnlgInpPFc = 80,
        dnp3AnlgInpPF3ph = 81,
        /// <summary>
        /// The single-code FltLoc entries follow in order, with FltLocN at 81 + N. So FltLoc1 is 82
        /// and FltLoc12 is 93, apart from the low and high pairs above.
        /// </summary>
        dnp3AnlgInpFltLoc1 = 82,
        dnp3AnlgInpFltLoc2 = 83,
        dnp3AnlgInpFltLoc3 = 84,
        dnp3AnlgInpFltLoc4 = 85,
        dnp3AnlgInpFltLoc5 = 86,
        dnp3AnlgInpFltLoc6 = 87,
        dnp3AnlgInpFltLoc7 = 88,
        dnp3AnlgInpFltLoc8 = 89,
        dnp3AnlgInpFltLoc9 = 90,
        dnp3AnlgInpFltLoc10 = 91,
        dnp3AnlgInpFltLoc11 = 92,
        dnp3AnlgInpFltLoc12 = 93,
        dnp3AnlgInpCbt = 94,
        /// <summary>
        /// The three serial number entries at 95 to 97 sit apart from the low and high halves at 0
        /// to 5, and they keep the same MPM, PSM, DRVM order.
        /// </summary>
        dnp3AnlgInpMPMserN = 95,
        dnp3AnlgInpPSMserN = 96,
        dnp3AnlgInpDRVMserN = 97,
        dnp3AnlgInpFltIa = 101,
        dnp3AnlgInpFltIb = 102,
        dnp3AnlgInpFltIc = 103,
        dnp3AnlgInpFltIn = 104,
        dnp3AnlgInpFltI1 = 105,
        dnp3AnlgInpFltI2 = 106,
        dnp3AnlgInpFltU1 = 107,
        dnp3AnlgInpFltU2 = 108,
        dnp3AnlgInpFltFreq = 109,
        dnp3AnlgInpPhAngDiffU1 = 110,
        dnp3AnlgInpPhAngDiffU0I0 = 111,
        dnp3AnlgInpFltZSA = 112,
        dnp3AnlgInpMaxIaLastFlt = 114,
        dnp3AnlgInpMaxIbLastFlt = 115,
        dnp3AnlgInpMaxIcLastFlt = 116,
        dnp3AnlgInpMaxInLastFlt = 117,
        dnp3AnlgInpFlXfPickup = 118,
        dnp3AnlgInpFlXfTripReq = 119,
        dnp3AnlgInpFlXfOpt = 120,
        dnp3AnlgInpFlX0_Fault = 121,
        dnp3AnlgInpFlX1_Fault = 122,
        dnp3AnlgInpFl_Rab = 123,
        dnp3AnlgInpFl_Xab = 124,
        dnp3AnlgInpFl_Rbc = 125,
        dnp3AnlgInpFl_Xbc = 126,
        dnp3AnlgInpFl_Rca = 127,
        dnp3AnlgInpFl_Xca = 128,
        dnp3AnlgInpFl_Rag = 129,
        dnp3AnlgInpFl_Xag = 130,
        dnp3AnlgInpFl_Rbg = 131,
        dnp3AnlgInpFl_Xbg = 132,
        dnp3AnlgInpFl_Rcg = 133,
        dnp3AnlgInpFl_Xcg = 134,
        dnp3AnlgInpBattVolt = 135,
        dnp3AnlgInpLatitude = 136,
        dnp3AnlgInpLongitude = 137,
        dnp3AnlgInpAppPower = 138,
        dnp3AnlgInpLastSagMinP = 139,
        dnp3AnlgInpLastSagMaxP = 140,
        /// <summary>
        /// Harmonic values come in blocks of five per channel, in the order 3rd, 5th, 7th, 9th and
        /// THD. The channels run UaP, UbP, UcP, UaM, UbM, UcM, Ia, Ib, Ic, and channel k, counting
        /// from 0, starts at 141 + 5k. Ia is k = 6, so it starts at 171, and IcTHD ends the run at
        /// 185.
        /// </summary>
        dnp3AnlgInpUaP3h = 141,
        dnp3AnlgInpUaP5h = 142,
        dnp3AnlgInpUaP7h = 143,
        dnp3AnlgInpUaP9h = 144,
        dnp3AnlgInpUaPTHD = 145,
        dnp3AnlgInpUbP3h = 146,
        dnp3AnlgInpUbP5h = 147,
        dnp3AnlgInpUbP7h = 148,
        dnp3AnlgInpUbP9h = 149,
        dnp3AnlgInpUbPTHD = 150,
        dnp3AnlgInpUcP3h = 151,
        dnp3AnlgInpUcP5h = 152,
        dnp3AnlgInpUcP7h = 153,
        dnp3AnlgInpUcP9h = 154,
        dnp3AnlgInpUcPTHD = 155,
        dnp3AnlgInpUaM3h = 156,
        dnp3AnlgInpUaM5h = 157,
        dnp3AnlgInpUaM7h = 158,
        dnp3AnlgInpUaM9h = 159,
        dnp3AnlgInpUaMTHD = 160,
        dnp3AnlgInpUbM3h = 161,
        dnp3AnlgInpUbM5h = 162,
        dnp3AnlgInpUbM7h = 163,
        dnp3AnlgInpUbM9h = 164,
        dnp3AnlgInpUbMTHD = 165,
        dnp3AnlgInpUcM3h = 166,
        dnp3AnlgInpUcM5h = 167,
        dnp3AnlgInpUcM7h = 168,
        dnp3AnlgInpUcM9h = 169,
        dnp3AnlgInpUcMTHD = 170,
        dnp3AnlgInpIa3h = 171,
        dnp3AnlgInpIa5h = 172,
        dnp3AnlgInpIa7h = 173,
        dnp3AnlgInpIa9h = 174,
        dnp3AnlgInpIaTHD = 175,
        dnp3AnlgInpIb3h = 176,
        dnp3AnlgInpIb5h = 177,
        dnp3AnlgInpIb7h = 178,
        dnp3AnlgInpIb9h = 179,
        dnp3AnlgInpIbTHD = 180,
        dnp3AnlgInpIc3h = 181,
        dnp3AnlgInpIc5h = 182,
        dnp3AnlgInpIc7h = 183,
        dnp3AnlgInpIc9h = 184,
        dnp3AnlgInpIcTHD = 185,
        dnp3AnlgInpMaxdAdT = 186,
        dnp3AnlgInpMaxdFdtLastFlt = 187,
        dnp3AnlgInpLastSagMinM = 190,
        dnp3AnlgInpLastSagMaxM = 191,
        dnp3AnlgInpAppPowerPhA = 192,
        dnp3AnlgInpAppPowerPhB = 193,
        dnp3AnlgInpAppPowerPhC = 194,
        /// <summary>
        /// Implicit value, one above AppPowerPhC, so it is 195. Because the codes have gaps, this
        /// is the upper bound of the codes, not the number of named entries.
        /// </summary>
        dnp3AnlgInpTypeLast
    }
	#endregion

	#region dceTypes
	/// <summary>
	/// <seealso cref="OBDETO.RC5.Enums.dceTypes_v2_45_0"/> enumeration valid from 1.24.0 RC5 version.
	/// </summary>
	[EnumVersion("", "dceTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum dceTypes_v2_45_0
    {
        /// <summary>
        /// Implicit values count up from 0: Dialup 0, GSM 1, Radio 2, Converter 3 and Direct 4.
        /// dceTypeEnd is 5, the number of link types.
        /// </summary>
        dceModemDialup = 0,
        dceModemGSM,
        dceModemRadio,
        dceConverter,
        dceDirect,

        dceTypeEnd
    }

    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.dceTypes_v2_51_0"/> enumeration valid from 2.45.2 until 2.69.* RC5 version.
    /// </summary>
    [EnumVersion("", "dceTypes", "2.51.0", "mpm/include/stngscomms.h", "RC02E_Release_2.51E")]
    public enum dceTypes_v2_51_0
    {
        dceModemDialup = 0,
        dceModemGSM,
        dceModemRadio,
        dceConverter,
        dceDirect,
        /// <summary>
        /// Appended after dceDirect as 5, which moves dceTypeEnd to 6. The earlier codes are
        /// unchanged from the 2.45.0 table.
        /// </summary>
        dceTCPIPNetwork,

        dceTypeEnd
    }

    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.dceTypes_v2_71_0"/> enumeration valid from 2.71.0 RC5 version.
    /// </summary>
    [EnumVersion("", "dceTypes", "2.71.0", "mpm/include/stngscomms.h", "dd683a75f94996c0b46b5fdcd217d9ca88195e31")]
    public enum dceTypes_v2_71_0
    {
        dceModemDialup = 0,
        dceModemGSM,
        dceModemRadio,
        dceConverter,
        dceDirect,
        dceTCPIPNetwork,
        /// <summary>
        /// Appended as 6, so dceTypeEnd becomes 7.
        /// </summary>
        dceUDPIPNetwork,

        dceTypeEnd
    }
    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.dceTypes_LastVer"/> enumeration valid from 2.71.0 RC5 version.
    /// </summary>
    [EnumLastVersion(typeof(dceTypes_v2_71_0))]
    public enum dceTypes_LastVer
    {
        /// <summary>
        /// Repeats dceTypes_v2_71_0, the type its EnumLastVersion attribute names, entry for entry
        /// with the same implicit values 0 to 7.
        /// </summary>
        dceModemDialup = 0,
        dceModemGSM,
        dceModemRadio,
        dceConverter,
        dceDirect,
        dceTCPIPNetwork,
        dceUDPIPNetwork,

        dceTypeEnd
    }
    #endregion

    #region commProtocolTypes
    /// <summary>
    /// <seealso cref="OBDETO.RC5.Enums.commsProtocolTypes"/> enumeration valid from 2.45.0 RC02E version.
    /// </summary>
    [EnumVersion("", "commsProtocolTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
    public enum commsProtocolTypes
    {
        /// <summary>
        /// No explicit values, so the codes are DNP3 0, IEC 1, Modbus 2, DNP3_TCP 3, IEC_TCP 4,
        /// Modbus_TCP 5 and Off 6. commsProtocolTypeLast is 7. Every member after it has an
        /// explicit value, so none of them moves it.
        /// </summary>
        commsProtocolDNP3,
        commsProtocolIEC,
        commsProtocolModbus,
        commsProtocolDNP3_TCP,
        commsProtocolIEC_TCP,
        commsProtocolModbus_TCP,
        commsProtocolOff,

        commsProtocolTypeLast,

        /// <summary>
        /// Resolves to 3, the number of protocols listed before the TCP variants. Each TCP variant
        /// sits exactly this far past its main protocol: DNP3 0 maps to DNP3_TCP 3, and Modbus 2
        /// maps to Modbus_TCP 5.
        /// </summary>
        commProtocolNumMainTypes = commsProtocolDNP3_TCP,
        /// <summary>
        /// Names used by 017 (RC5PointCfg, RC5CommsSettings, RC5Settings). Undefined/Unknown: no protocol (a settings path
        /// without DNP3/Modbus/IEC104 points); -1 so that it never equals a protocol code.
        /// </summary>
        eDNP3 = commsProtocolDNP3,
        eIEC = commsProtocolIEC,
        eModbus = commsProtocolModbus,
        /// <summary>
        /// eDNP3TCP is 3 and eModbusTCP is 5. The plain DNP3, IEC104 and Modbus names that follow
        /// are further aliases of codes 0, 1 and 2, so several names can print for one stored
        /// value.
        /// </summary>
        eDNP3TCP = commsProtocolDNP3_TCP,
        eModbusTCP = commsProtocolModbus_TCP,
        DNP3 = commsProtocolDNP3,
        IEC104 = commsProtocolIEC,
        Modbus = commsProtocolModbus,
        /// <summary>
        /// Unknown is set equal to Undefined, so both names are the single value -1, and a check
        /// against one also matches the other.
        /// </summary>
        Undefined = -1,
        Unknown = Undefined,
        /// <summary>
        /// RS485 "fast" channel that 017 (RC5PointCfg) handles like IEC; this table has no entry for it,
        /// so it takes a value outside the device range.
        /// </summary>
        eRS485Fast = 0x100,
    }
    #endregion

}
