/*
 * Defines the integer index layout of one settings table's value types for several labelled
 * releases, plus an unversioned layout. Every layout has the same shape: valMode at 0, then an
 * input block, then an output block, and from 2.76.35 on a third VIOM block. Each block is bounded
 * by a start alias and a one-past-the-end marker. Each value is its position, because members take
 * implicit sequential values. As a result, adding, removing or reordering a member moves every
 * later index and every later marker. The attributes tag the versioned enums with a table name, a
 * field name and a release string; the unversioned enum instead names a type in its attribute.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Carries no release string of its own; the attribute names a type instead. Its members match
    /// v2_76_40 except for three additions: valInpRstScadaFltVals, valInpVVSOn and valOutVVSOn.
    /// Those additions push every output value up by 2 and every VIOM value up by 3 relative to
    /// that layout.
    /// </summary>
    [EnumLastVersion(typeof(CStngsSysIOI_valTypes_v2_84_1))]
    public enum CStngsSysIOI_valTypes_LastVer
    {
        /// <summary>
        /// valMode sits outside every block at 0, which is why the input block starts at 1.
        /// </summary>
        valMode,      // TMode (Slave)
        /// <summary>
        /// valInpTypeStart and valInpOpen are both 1. The start marker is an alias of the first
        /// real input, not a slot of its own.
        /// </summary>
        valInpTypeStart,
        /// <summary>
        /// Because several names share one value, turning an integer back into a name with
        /// Enum.ToString or Enum.GetName may yield any of the aliases. Compare values, not names.
        /// </summary>
        valInpOpen = valInpTypeStart,
        valInpClose,
        valInpGrp1On,
        valInpGrp2On,
        valInpGrp3On,
        valInpGrp4On,
        valInpProtOn,
        valInpEFon,
        valInpSEFon,
        valInpLLon,
        valInpARon,
        valInpABRon,
        valInpRTUon,
        valInpCCVOn,
        valInpRstFltFlags,
        valInpUVOn,
        valInpOVOn,
        valInpVoltProtOn,
        valInpUFOn,
        valInpOFOn,
        valInpFreqProtOn,
        valInpVUOn,
        valInpCUOn, // Current Unblancing
        valInpBFOn, // Breaker Fail
        valInpLSOn, // Loss of Supply
        valInpNVSOn, // Negative Voltage Sequence
        valInpNAPOn, // Negative Active Power
        valInpNSOCOn, // Network Split Out of Sync
        valInpROCOFOn,
        /// <summary>
        /// The two inputs after valInpROCOFOn take 30 and 31. That pushes valInpTypeLast to 32,
        /// giving 32 − 1 = 31 inputs.
        /// </summary>
        valInpRstScadaFltVals,
        valInpVVSOn,
        /// <summary>
        /// valInpTypeLast is one past the last input and is also the first output. Block ranges are
        /// half-open, so a membership test is value &gt;= valInpTypeStart &amp;&amp; value &lt;
        /// valInpTypeLast.
        /// </summary>
        valInpTypeLast,
        valOutTypeStart = valInpTypeLast,
        /// <summary>
        /// valOutRemoteOn, valOutTypeStart and valInpTypeLast all equal 32 here.
        /// </summary>
        valOutRemoteOn = valOutTypeStart,
        valOutLockout,
        valOutARinitiated,
        valOutProtActive,
        valOutClosed,
        valOutGrp1On,
        valOutGrp2On,
        valOutGrp3On,
        valOutGrp4On,
        valOutProtOn,
        valOutEFon,
        valOutSEFon,
        valOutLLon,
        valOutARon,
        valOutABRon,
        valOutDoorOpen,
        valOutRCMflt,
        valOutMalf,
        valOutWarn,
        /// <summary>
        /// valOutUD1 is 51: valOutRemoteOn at 32 plus the 19 fixed outputs before it.
        /// </summary>
        valOutUD1,
        valOutUD2,
        valOutUD3,
        valOutUD4,
        valOutUD5,
        valOutUD6,
        valOutUD7,
        valOutUD8,
        valOutUD9,
        valOutUD10,
        valOutUD11,
        valOutUD12,
        /// <summary>
        /// valOutRTUon sits between valOutUD12 and valOutUD13, so the UD numbers skip a value: UD12
        /// = 62, RTUon = 63, UD13 = 64. The UD suffix is therefore not an offset from valOutUD1.
        /// </summary>
        valOutRTUon,
        valOutUD13,
        valOutUD14,
        valOutUD15,
        valOutUD16,
        valOutUD17,
        valOutUD18,
        valOutUD19,
        valOutUD20,
        valOutUD21,
        valOutUD22,
        valOutUD23,
        valOutUD24,
        valOutUD25,
        valOutUD26,
        valOutUD27,
        valOutUD28,
        valOutUD29,
        valOutUD30,
        valOutUD31,
        valOutUD32,
        valOutUD33,
        valOutUD34,
        valOutUD35,
        valOutUD36,
        valOutUD37,
        valOutUD38,
        valOutUD39,
        valOutUD40,
        valOutUD41,
        valOutUD42,
        valOutUD43,
        valOutUD44,
        valOutUD45,
        valOutUD46,
        valOutUD47,
        valOutUD48,
        valOutUD49,
        /// <summary>
        /// After valOutUD49 at 100, the named outputs run from valOutCCVOn at 101 to valOutVVSOn at
        /// 116.
        /// </summary>
        valOutCCVOn,
        valOutUVOn,
        valOutOVOn,
        valOutVoltProtOn,
        valOutUFOn,
        valOutOFOn,
        valOutFreqProtOn,
        valOutVUOn,
        valOutCUOn,
        valOutBFOn,
        valOutLSOn,
        valOutNVSOn,
        valOutNAPOn,
        valOutNSOCOn,
        valOutROCOFOn,
        valOutVVSOn,
        /// <summary>
        /// valOutTypeLast is 117, so the output block holds 117 − 32 = 85 values.
        /// </summary>
        valOutTypeLast,

        /// <summary>
        /// The VIOM block starts where outputs end: valVIOMUD1 = 117 and valVIOMUD40 = 156.
        /// </summary>
        valVIOMTypeStart = valOutTypeLast,
        valVIOMUD1 = valVIOMTypeStart,
        valVIOMUD2,
        valVIOMUD3,
        valVIOMUD4,
        valVIOMUD5,
        valVIOMUD6,
        valVIOMUD7,
        valVIOMUD8,
        valVIOMUD9,
        valVIOMUD10,
        valVIOMUD11,
        valVIOMUD12,
        valVIOMUD13,
        valVIOMUD14,
        valVIOMUD15,
        valVIOMUD16,
        valVIOMUD17,
        valVIOMUD18,
        valVIOMUD19,
        valVIOMUD20,
        valVIOMUD21,
        valVIOMUD22,
        valVIOMUD23,
        valVIOMUD24,
        valVIOMUD25,
        valVIOMUD26,
        valVIOMUD27,
        valVIOMUD28,
        valVIOMUD29,
        valVIOMUD30,
        valVIOMUD31,
        valVIOMUD32,
        valVIOMUD33,
        valVIOMUD34,
        valVIOMUD35,
        valVIOMUD36,
        valVIOMUD37,
        valVIOMUD38,
        valVIOMUD39,
        valVIOMUD40,
        valVIOMTypeLast
        ,
        /// <summary>
        /// valTypeLast equals valVIOMTypeLast, which is 157. That is the count of indices 0 to 156,
        /// and any member added before it raises it.
        /// </summary>
        valTypeLast = valVIOMTypeLast
    }

    /// <summary>
    /// In this layout the inputs end with eight reserved slots at 13 to 20, so valInpTypeLast is 21
    /// and outputs start at 21. There is no VIOM block, so valTypeLast equals valOutTypeLast, which
    /// is 90.
    /// </summary>
    [EnumVersion("CStngsSysIOI", "valTypes", "2.45.0", "mpm/include/stngssys.h", "RC02E_Release_2_45")]
    public enum CStngsSysIOI_valTypes_v2_45_0
    {
        valMode,      // TMode (Slave)
        valInpTypeStart,
        valInpOpen = valInpTypeStart,
        valInpClose,
        valInpGrp1On,
        valInpGrp2On,
        valInpGrp3On,
        valInpGrp4On,
        valInpProtOn,
        valInpEFon,
        valInpSEFon,
        valInpLLon,
        valInpARon,
        valInpABRon,
        /// <summary>
        /// The reserved slots hold the input block at width 20. In 2.58.7, 2.67.0 and 2.75.0,
        /// naming one of these slots leaves every output value unchanged.
        /// </summary>
        valInpRsrvd1,
        valInpRsrvd2,
        valInpRsrvd3,
        valInpRsrvd4,
        valInpRsrvd5,
        valInpRsrvd6,
        valInpRsrvd7,
        valInpRsrvd8,
        valInpTypeLast,
        valOutTypeStart = valInpTypeLast,
        valOutRemoteOn = valOutTypeStart,
        valOutLockout,
        valOutARinitiated,
        valOutProtActive,
        valOutClosed,
        valOutGrp1On,
        valOutGrp2On,
        valOutGrp3On,
        valOutGrp4On,
        valOutProtOn,
        valOutEFon,
        valOutSEFon,
        valOutLLon,
        valOutARon,
        valOutABRon,
        valOutDoorOpen,
        valOutRCMflt
        ,
        valOutMalf,
        valOutWarn
        ,
        /// <summary>
        /// valOutUD1 is 40 here: valOutRemoteOn at 21 plus 19 fixed outputs.
        /// </summary>
        valOutUD1,
        valOutUD2,
        valOutUD3,
        valOutUD4,
        valOutUD5,
        valOutUD6,
        valOutUD7,
        valOutUD8,
        valOutUD9,
        valOutUD10,
        valOutUD11,
        valOutUD12,
        valOutUD13,
        valOutUD14,
        valOutUD15,
        valOutUD16,
        valOutUD17,
        valOutUD18,
        valOutUD19,
        valOutUD20,
        valOutUD21,
        valOutUD22,
        valOutUD23,
        valOutUD24,
        valOutUD25,
        valOutUD26,
        valOutUD27,
        valOutUD28,
        valOutUD29,
        valOutUD30,
        valOutUD31,
        valOutUD32,
        valOutUD33,
        valOutUD34,
        valOutUD35,
        valOutUD36,
        valOutUD37,
        valOutUD38,
        valOutUD39,
        valOutUD40,
        valOutUD41,
        valOutUD42,
        valOutUD43,
        valOutUD44,
        valOutUD45,
        valOutUD46,
        valOutUD47,
        valOutUD48,
        valOutUD49,
        /// <summary>
        /// valOutUD50 is 89 and appears in no other layout shown.
        /// </summary>
        valOutUD50,
        valOutTypeLast
        ,

        /// <summary>
        /// valTypeLast is 90, one past valOutUD50.
        /// </summary>
        valTypeLast = valOutTypeLast
    }

    /// <summary>
    /// valInpRTUon takes slot 13, which held valInpRsrvd1 in 2.45.0. The reserved run shrinks to 14
    /// to 20, so valInpTypeLast stays 21 and every fixed output keeps its 2.45.0 value.
    /// </summary>
    [EnumVersion("CStngsSysIOI", "valTypes", "2.58.7", "mpm/include/stngssys.h", "264bdc5af97fad56bfda159a658356bb65476337")]
    public enum CStngsSysIOI_valTypes_v2_58_7
    {
        valMode,      // TMode (Slave)
        valInpTypeStart,
        valInpOpen = valInpTypeStart,
        valInpClose,
        valInpGrp1On,
        valInpGrp2On,
        valInpGrp3On,
        valInpGrp4On,
        valInpProtOn,
        valInpEFon,
        valInpSEFon,
        valInpLLon,
        valInpARon,
        valInpABRon,
        valInpRTUon,
        /// <summary>
        /// Reserved names are renumbered from 1 in this layout, so valInpRsrvd1 is 14 here but 13
        /// in 2.45.0. Reserved names do not line up by name between these two layouts.
        /// </summary>
        valInpRsrvd1,
        valInpRsrvd2,
        valInpRsrvd3,
        valInpRsrvd4,
        valInpRsrvd5,
        valInpRsrvd6,
        valInpRsrvd7,
        valInpTypeLast,
        valOutTypeStart = valInpTypeLast,
        valOutRemoteOn = valOutTypeStart,
        valOutLockout,
        valOutARinitiated,
        valOutProtActive,
        valOutClosed,
        valOutGrp1On,
        valOutGrp2On,
        valOutGrp3On,
        valOutGrp4On,
        valOutProtOn,
        valOutEFon,
        valOutSEFon,
        valOutLLon,
        valOutARon,
        valOutABRon,
        valOutDoorOpen,
        valOutRCMflt
        ,
        valOutMalf,
        valOutWarn
        ,
        valOutUD1,
        valOutUD2,
        valOutUD3,
        valOutUD4,
        valOutUD5,
        valOutUD6,
        valOutUD7,
        valOutUD8,
        valOutUD9,
        valOutUD10,
        valOutUD11,
        valOutUD12,
        /// <summary>
        /// valOutRTUon is inserted at 52, right after valOutUD12 at 51. Every UD from UD13 on sits
        /// one higher than in 2.45.0; for example, UD13 moves from 52 to 53.
        /// </summary>
        valOutRTUon,
        valOutUD13,
        valOutUD14,
        valOutUD15,
        valOutUD16,
        valOutUD17,
        valOutUD18,
        valOutUD19,
        valOutUD20,
        valOutUD21,
        valOutUD22,
        valOutUD23,
        valOutUD24,
        valOutUD25,
        valOutUD26,
        valOutUD27,
        valOutUD28,
        valOutUD29,
        valOutUD30,
        valOutUD31,
        valOutUD32,
        valOutUD33,
        valOutUD34,
        valOutUD35,
        valOutUD36,
        valOutUD37,
        valOutUD38,
        valOutUD39,
        valOutUD40,
        valOutUD41,
        valOutUD42,
        valOutUD43,
        valOutUD44,
        valOutUD45,
        valOutUD46,
        valOutUD47,
        valOutUD48,
        valOutUD49,
        valOutTypeLast
        ,

        /// <summary>
        /// valTypeLast is still 90, because valOutUD50 is gone, yet the values 52 to 89 mean
        /// different things than in 2.45.0. The total alone cannot tell these two layouts apart.
        /// </summary>
        valTypeLast = valOutTypeLast
    }

    /// <summary>
    /// valInpCCVOn takes slot 14 in place of valInpRsrvd1. The remaining reserved names keep their
    /// 2.58.7 values; for example, valInpRsrvd2 is 15 in both.
    /// </summary>
    [EnumVersion("CStngsSysIOI", "valTypes", "2.67.0", "mpm/include/stngssys.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
    public enum CStngsSysIOI_valTypes_v2_67_0
    {
        valMode,      // TMode (Slave)
        valInpTypeStart,
        valInpOpen = valInpTypeStart,
        valInpClose,
        valInpGrp1On,
        valInpGrp2On,
        valInpGrp3On,
        valInpGrp4On,
        valInpProtOn,
        valInpEFon,
        valInpSEFon,
        valInpLLon,
        valInpARon,
        valInpABRon,
        valInpRTUon,
        /// <summary>
        /// Filling a reserved slot leaves valInpTypeLast at 21, so outputs still start at 21.
        /// </summary>
        valInpCCVOn,
        valInpRsrvd2,
        valInpRsrvd3,
        valInpRsrvd4,
        valInpRsrvd5,
        valInpRsrvd6,
        valInpRsrvd7,
        valInpTypeLast,
        valOutTypeStart = valInpTypeLast,
        valOutRemoteOn = valOutTypeStart,
        valOutLockout,
        valOutARinitiated,
        valOutProtActive,
        valOutClosed,
        valOutGrp1On,
        valOutGrp2On,
        valOutGrp3On,
        valOutGrp4On,
        valOutProtOn,
        valOutEFon,
        valOutSEFon,
        valOutLLon,
        valOutARon,
        valOutABRon,
        valOutDoorOpen,
        valOutRCMflt
        ,
        valOutMalf,
        valOutWarn
        ,
        valOutUD1,
        valOutUD2,
        valOutUD3,
        valOutUD4,
        valOutUD5,
        valOutUD6,
        valOutUD7,
        valOutUD8,
        valOutUD9,
        valOutUD10,
        valOutUD11,
        valOutUD12,
        valOutRTUon,
        valOutUD13,
        valOutUD14,
        valOutUD15,
        valOutUD16,
        valOutUD17,
        valOutUD18,
        valOutUD19,
        valOutUD20,
        valOutUD21,
        valOutUD22,
        valOutUD23,
        valOutUD24,
        valOutUD25,
        valOutUD26,
        valOutUD27,
        valOutUD28,
        valOutUD29,
        valOutUD30,
        valOutUD31,
        valOutUD32,
        valOutUD33,
        valOutUD34,
        valOutUD35,
        valOutUD36,
        valOutUD37,
        valOutUD38,
        valOutUD39,
        valOutUD40,
        valOutUD41,
        valOutUD42,
        valOutUD43,
        valOutUD44,
        valOutUD45,
        valOutUD46,
        valOutUD47,
        valOutUD48,
        valOutUD49,
        /// <summary>
        /// valOutCCVOn is appended after valOutUD49 at 90. It is the only change that grows the
        /// output block, moving valOutTypeLast and valTypeLast to 91.
        /// </summary>
        valOutCCVOn,
        valOutTypeLast
        ,

        valTypeLast = valOutTypeLast
    }

    /// <summary>
    /// This layout differs from 2.67.0 only at input 15, where valInpRstFltFlags replaces
    /// valInpRsrvd2. Every other value, including valTypeLast at 91, is the same.
    /// </summary>
    [EnumVersion("CStngsSysIOI", "valTypes", "2.75.0", "mpm/include/stngssys.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum CStngsSysIOI_valTypes_v2_75_0
    {
        valMode,      // TMode (Slave)
        valInpTypeStart,
        valInpOpen = valInpTypeStart,
        valInpClose,
        valInpGrp1On,
        valInpGrp2On,
        valInpGrp3On,
        valInpGrp4On,
        valInpProtOn,
        valInpEFon,
        valInpSEFon,
        valInpLLon,
        valInpARon,
        valInpABRon,
        valInpRTUon,
        valInpCCVOn,
        /// <summary>
        /// valInpRstFltFlags is 15, the same value valInpRsrvd2 had in 2.58.7 and 2.67.0.
        /// </summary>
        valInpRstFltFlags,
        valInpRsrvd3,
        valInpRsrvd4,
        valInpRsrvd5,
        valInpRsrvd6,
        valInpRsrvd7,
        valInpTypeLast,
        valOutTypeStart = valInpTypeLast,
        valOutRemoteOn = valOutTypeStart,
        valOutLockout,
        valOutARinitiated,
        valOutProtActive,
        valOutClosed,
        valOutGrp1On,
        valOutGrp2On,
        valOutGrp3On,
        valOutGrp4On,
        valOutProtOn,
        valOutEFon,
        valOutSEFon,
        valOutLLon,
        valOutARon,
        valOutABRon,
        valOutDoorOpen,
        valOutRCMflt
        ,
        valOutMalf,
        valOutWarn
        ,
        valOutUD1,
        valOutUD2,
        valOutUD3,
        valOutUD4,
        valOutUD5,
        valOutUD6,
        valOutUD7,
        valOutUD8,
        valOutUD9,
        valOutUD10,
        valOutUD11,
        valOutUD12,
        valOutRTUon,
        valOutUD13,
        valOutUD14,
        valOutUD15,
        valOutUD16,
        valOutUD17,
        valOutUD18,
        valOutUD19,
        valOutUD20,
        valOutUD21,
        valOutUD22,
        valOutUD23,
        valOutUD24,
        valOutUD25,
        valOutUD26,
        valOutUD27,
        valOutUD28,
        valOutUD29,
        valOutUD30,
        valOutUD31,
        valOutUD32,
        valOutUD33,
        valOutUD34,
        valOutUD35,
        valOutUD36,
        valOutUD37,
        valOutUD38,
        valOutUD39,
        valOutUD40,
        valOutUD41,
        valOutUD42,
        valOutUD43,
        valOutUD44,
        valOutUD45,
        valOutUD46,
        valOutUD47,
        valOutUD48,
        valOutUD49,
        valOutCCVOn,
        valOutTypeLast
        ,

        valTypeLast = valOutTypeLast
    }

    /// <summary>
    /// The named inputs now run through valInpNAPOn at 27 with no reserved slots left.
    /// valInpTypeLast becomes 28, so every output moves up by 7 compared with 2.75.0:
    /// valOutRemoteOn goes from 21 to 28 and valOutCCVOn from 90 to 97.
    /// </summary>
    [EnumVersion("CStngsSysIOI", "valTypes", "2.76.35", "mpm/include/stngssys.h", "CYSAVIA (2.76.35)-(02.09.2020)")]
    public enum CStngsSysIOI_valTypes_v2_76_35
    {
        valMode,      // TMode (Slave)
        valInpTypeStart,
        valInpOpen = valInpTypeStart,
        valInpClose,
        valInpGrp1On,
        valInpGrp2On,
        valInpGrp3On,
        valInpGrp4On,
        valInpProtOn,
        valInpEFon,
        valInpSEFon,
        valInpLLon,
        valInpARon,
        valInpABRon,
        valInpRTUon,
        valInpCCVOn,
        valInpRstFltFlags,
        /// <summary>
        /// The inputs from valInpUVOn at 16 through valInpNAPOn at 27 extend past the old reserved
        /// range, which ended at 20.
        /// </summary>
        valInpUVOn,
        valInpOVOn,
        valInpVoltProtOn,
        valInpUFOn,
        valInpOFOn,
        valInpFreqProtOn,
        valInpVUOn,
        valInpCUOn, // Current Unblancing
        valInpBFOn, // Breaker Fail
        valInpLSOn, // Loss of Supply
        valInpNVSOn, // Negative Voltage Sequence
        valInpNAPOn, // Negative Active Power
        valInpTypeLast,
        valOutTypeStart = valInpTypeLast,
        valOutRemoteOn = valOutTypeStart,
        valOutLockout,
        valOutARinitiated,
        valOutProtActive,
        valOutClosed,
        valOutGrp1On,
        valOutGrp2On,
        valOutGrp3On,
        valOutGrp4On,
        valOutProtOn,
        valOutEFon,
        valOutSEFon,
        valOutLLon,
        valOutARon,
        valOutABRon,
        valOutDoorOpen,
        /// <summary>
        /// The fixed outputs before the UD run end with valOutWarn at 46, so valOutUD1 is 47.
        /// </summary>
        valOutRCMflt,
        valOutMalf,
        valOutWarn,
        valOutUD1,
        valOutUD2,
        valOutUD3,
        valOutUD4,
        valOutUD5,
        valOutUD6,
        valOutUD7,
        valOutUD8,
        valOutUD9,
        valOutUD10,
        valOutUD11,
        valOutUD12,
        valOutRTUon,
        valOutUD13,
        valOutUD14,
        valOutUD15,
        valOutUD16,
        valOutUD17,
        valOutUD18,
        valOutUD19,
        valOutUD20,
        valOutUD21,
        valOutUD22,
        valOutUD23,
        valOutUD24,
        valOutUD25,
        valOutUD26,
        valOutUD27,
        valOutUD28,
        valOutUD29,
        valOutUD30,
        valOutUD31,
        valOutUD32,
        valOutUD33,
        valOutUD34,
        valOutUD35,
        valOutUD36,
        valOutUD37,
        valOutUD38,
        valOutUD39,
        valOutUD40,
        valOutUD41,
        valOutUD42,
        valOutUD43,
        valOutUD44,
        valOutUD45,
        valOutUD46,
        valOutUD47,
        valOutUD48,
        valOutUD49,
        valOutCCVOn,
        /// <summary>
        /// The outputs after valOutCCVOn run from valOutUVOn at 98 to valOutNAPOn at 109, giving
        /// valOutTypeLast = 110.
        /// </summary>
        valOutUVOn,
        valOutOVOn,
        valOutVoltProtOn,
        valOutUFOn,
        valOutOFOn,
        valOutFreqProtOn,
        valOutVUOn,
        valOutCUOn,
        valOutBFOn,
        valOutLSOn,
        valOutNVSOn,
        valOutNAPOn,
        valOutTypeLast,

        /// <summary>
        /// The VIOM block first appears in this layout: valVIOMUD1 = 110 and valVIOMUD40 = 149.
        /// </summary>
        valVIOMTypeStart = valOutTypeLast,
        valVIOMUD1 = valVIOMTypeStart,
        valVIOMUD2,
        valVIOMUD3,
        valVIOMUD4,
        valVIOMUD5,
        valVIOMUD6,
        valVIOMUD7,
        valVIOMUD8,
        valVIOMUD9,
        valVIOMUD10,
        valVIOMUD11,
        valVIOMUD12,
        valVIOMUD13,
        valVIOMUD14,
        valVIOMUD15,
        valVIOMUD16,
        valVIOMUD17,
        valVIOMUD18,
        valVIOMUD19,
        valVIOMUD20,
        valVIOMUD21,
        valVIOMUD22,
        valVIOMUD23,
        valVIOMUD24,
        valVIOMUD25,
        valVIOMUD26,
        valVIOMUD27,
        valVIOMUD28,
        valVIOMUD29,
        valVIOMUD30,
        valVIOMUD31,
        valVIOMUD32,
        valVIOMUD33,
        valVIOMUD34,
        valVIOMUD35,
        valVIOMUD36,
        valVIOMUD37,
        valVIOMUD38,
        valVIOMUD39,
        valVIOMUD40,
        valVIOMTypeLast
        ,

        /// <summary>
        /// valTypeLast is 150 and now counts the VIOM block as well, not only inputs and outputs.
        /// </summary>
        valTypeLast = valVIOMTypeLast
    }

    /// <summary>
    /// Adds valInpNSOCOn at 28 and valInpROCOFOn at 29, so valInpTypeLast is 30. Every output moves
    /// up by 2 compared with 2.76.35: valOutRemoteOn is 30, valOutUD1 is 49 and valOutCCVOn is 99.
    /// </summary>
    [EnumVersion("CStngsSysIOI", "valTypes", "2.76.40", "mpm/include/stngssys.h", "CYSAVIA (2.76.40)-(01.03.2021)")]
    public enum CStngsSysIOI_valTypes_v2_76_40
    {
        valMode,      // TMode (Slave)
        valInpTypeStart,
        valInpOpen = valInpTypeStart,
        valInpClose,
        valInpGrp1On,
        valInpGrp2On,
        valInpGrp3On,
        valInpGrp4On,
        valInpProtOn,
        valInpEFon,
        valInpSEFon,
        valInpLLon,
        valInpARon,
        valInpABRon,
        valInpRTUon,
        valInpCCVOn,
        valInpRstFltFlags,
        valInpUVOn,
        valInpOVOn,
        valInpVoltProtOn,
        valInpUFOn,
        valInpOFOn,
        valInpFreqProtOn,
        valInpVUOn,
        valInpCUOn, // Current Unblancing
        valInpBFOn, // Breaker Fail
        valInpLSOn, // Loss of Supply
        valInpNVSOn, // Negative Voltage Sequence
        valInpNAPOn, // Negative Active Power
        valInpNSOCOn, // Network Split Out of Sync
        valInpROCOFOn,
        /// <summary>
        /// valInpTypeLast is 30 here, so a test against the marker rather than a fixed number stays
        /// correct across layouts.
        /// </summary>
        valInpTypeLast,
        valOutTypeStart = valInpTypeLast,
        valOutRemoteOn = valOutTypeStart,
        valOutLockout,
        valOutARinitiated,
        valOutProtActive,
        valOutClosed,
        valOutGrp1On,
        valOutGrp2On,
        valOutGrp3On,
        valOutGrp4On,
        valOutProtOn,
        valOutEFon,
        valOutSEFon,
        valOutLLon,
        valOutARon,
        valOutABRon,
        valOutDoorOpen,
        valOutRCMflt,
        valOutMalf,
        valOutWarn,
        valOutUD1,
        valOutUD2,
        valOutUD3,
        valOutUD4,
        valOutUD5,
        valOutUD6,
        valOutUD7,
        valOutUD8,
        valOutUD9,
        valOutUD10,
        valOutUD11,
        valOutUD12,
        valOutRTUon,
        valOutUD13,
        valOutUD14,
        valOutUD15,
        valOutUD16,
        valOutUD17,
        valOutUD18,
        valOutUD19,
        valOutUD20,
        valOutUD21,
        valOutUD22,
        valOutUD23,
        valOutUD24,
        valOutUD25,
        valOutUD26,
        valOutUD27,
        valOutUD28,
        valOutUD29,
        valOutUD30,
        valOutUD31,
        valOutUD32,
        valOutUD33,
        valOutUD34,
        valOutUD35,
        valOutUD36,
        valOutUD37,
        valOutUD38,
        valOutUD39,
        valOutUD40,
        valOutUD41,
        valOutUD42,
        valOutUD43,
        valOutUD44,
        valOutUD45,
        valOutUD46,
        valOutUD47,
        valOutUD48,
        valOutUD49,
        valOutCCVOn,
        valOutUVOn,
        valOutOVOn,
        valOutVoltProtOn,
        valOutUFOn,
        valOutOFOn,
        valOutFreqProtOn,
        valOutVUOn,
        valOutCUOn,
        valOutBFOn,
        valOutLSOn,
        valOutNVSOn,
        valOutNAPOn,
        /// <summary>
        /// The new outputs valOutNSOCOn and valOutROCOFOn take 112 and 113, after valOutNAPOn at
        /// 111, so valOutTypeLast is 114.
        /// </summary>
        valOutNSOCOn,
        valOutROCOFOn,
        valOutTypeLast,
        valVIOMTypeStart = valOutTypeLast,
        /// <summary>
        /// The VIOM values run from valVIOMUD1 at 114 to valVIOMUD40 at 153. These are 4 more than
        /// in 2.76.35, because two inputs and two outputs were added before them.
        /// </summary>
        valVIOMUD1 = valVIOMTypeStart,
        valVIOMUD2,
        valVIOMUD3,
        valVIOMUD4,
        valVIOMUD5,
        valVIOMUD6,
        valVIOMUD7,
        valVIOMUD8,
        valVIOMUD9,
        valVIOMUD10,
        valVIOMUD11,
        valVIOMUD12,
        valVIOMUD13,
        valVIOMUD14,
        valVIOMUD15,
        valVIOMUD16,
        valVIOMUD17,
        valVIOMUD18,
        valVIOMUD19,
        valVIOMUD20,
        valVIOMUD21,
        valVIOMUD22,
        valVIOMUD23,
        valVIOMUD24,
        valVIOMUD25,
        valVIOMUD26,
        valVIOMUD27,
        valVIOMUD28,
        valVIOMUD29,
        valVIOMUD30,
        valVIOMUD31,
        valVIOMUD32,
        valVIOMUD33,
        valVIOMUD34,
        valVIOMUD35,
        valVIOMUD36,
        valVIOMUD37,
        valVIOMUD38,
        valVIOMUD39,
        valVIOMUD40,
        valVIOMTypeLast
        ,
        /// <summary>
        /// valTypeLast is 154, three less than in the unversioned layout, which adds two inputs and
        /// one output.
        /// </summary>
        valTypeLast = valVIOMTypeLast
    }
}
