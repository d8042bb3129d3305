
/*
 * Maps the value slots of the OCEFID and OCEFTD protection settings blocks to integer indices,
 * with one enum per header revision. Each enum lists base slots from 0 up to valTypeLast. A P
 * group reuses those same numbers, and an M group is shifted by valTypeLast, so the two groups
 * together span 0 to valTypeLastAll - 1 without overlapping. The LastVer enum repeats the member
 * list of the revision named in its attribute.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute carries the settings type name, field name, version 2.75.0, header path and a
    /// revision identifier; seven base slots put valTypeLast at 7.
    /// </summary>
    [EnumVersion("CStngsProtOCEFID", "valTypes", "2.75.0", "mpm/include/stngsprot.h",
        "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum CStngsProtOCEFID_valTypes
    {
        valMode = 0,
        valIp,
        valTd,
        valIDTres,
        valFITres,
        valRsrvd3,
        valRsrvd4,
        valTypeLast,
        /// <summary>
        /// The P members after valModeP take implicit values 1 to 6, so they line up with the base
        /// slots only while both lists keep the same order and count.
        /// </summary>
        valModeP = valMode,
        valIpP,
        valTdP,
        valIDTresP,
        valFITresP,
        valRsrvd3P,
        valRsrvd4P,
        /// <summary>
        /// Each M value is its base slot plus 7; for example valTdM = 2 + 7 = 9 and valRsrvd4M = 6
        /// + 7 = 13.
        /// </summary>
        valModeM = valMode + valTypeLast,
        valIpM = valIp + valTypeLast,
        valTdM = valTd + valTypeLast,
        valIDTresM = valIDTres + valTypeLast,
        valFITresM = valFITres + valTypeLast,
        valRsrvd3M = valRsrvd3 + valTypeLast,
        valRsrvd4M = valRsrvd4 + valTypeLast,
        /// <summary>
        /// Equals 14, one past the highest M value, so it counts the slots of both groups.
        /// </summary>
        valTypeLastAll = valTypeLast + valTypeLast,
    }
    
    /// <summary>
    /// Mirrors CStngsProtOCEFTD_valTypes_v2_76_0 member for member, so every value matches that
    /// revision; if the attribute is pointed at a newer revision, this list needs the same change.
    /// </summary>
    [EnumLastVersion(typeof(CStngsProtOCEFTD_valTypes_v2_76_0))]
    public enum CStngsProtOCEFTD_valTypes_LastVer
    {
        valMode = 0,
        valIp,
        valTt,
        valHLBM,
        valRsrvd2,
        valRsrvd3,
        valRsrvd4,
        valTypeLast,
        valModeP = valMode,
        valIpP,
        valTtP,
        valHLBMP,
        valRsrvd2P,
        valRsrvd3P,
        valRsrvd4P,
        valModeM = valMode + valTypeLast,
        valIpM = valIp + valTypeLast,
        valTtM = valTt + valTypeLast,
        valHLBMM = valHLBM + valTypeLast,
        valRsrvd2M = valRsrvd2 + valTypeLast,
        valRsrvd3M = valRsrvd3 + valTypeLast,
        valRsrvd4M = valRsrvd4 + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }
    
    /// <summary>
    /// In 2.45.0 and 2.50.0 index 3 is valRsrvd1, while from 2.76.0 the same index 3 is valHLBM; in
    /// every revision its M counterpart is 10.
    /// </summary>
    [EnumVersion("CStngsProtOCEFTD", "valTypes", "2.45.0", "mpm/include/stngsprot.h",
        "RC02E_Release_2_45")]
    public enum CStngsProtOCEFTD_valTypes_v2_45_0
    {
        valMode = 0,
        valIp,
        valTt,
        valRsrvd1,
        valRsrvd2,
        valRsrvd3,
        valRsrvd4,
        valTypeLast,
        valModeP = valMode,
        valIpP,
        valTtP,
        valRsvrd1P,
        valRsrvd2P,
        valRsrvd3P,
        valRsrvd4P,
        valModeM = valMode + valTypeLast,
        valIpM = valIp + valTypeLast,
        valTtM = valTt + valTypeLast,
        valRsrvd1M = valRsrvd1 + valTypeLast,
        valRsrvd2M = valRsrvd2 + valTypeLast,
        valRsrvd3M = valRsrvd3 + valTypeLast,
        valRsrvd4M = valRsrvd4 + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }
    
    [EnumVersion("CStngsProtOCEFTD", "valTypes", "2.50.0", "mpm/include/stngsprot.h",
        "RC02E_Release_2.50E")]
    public enum CStngsProtOCEFTD_valTypes_v2_50_0
    {
        valMode = 0,
        valIp,
        valTt,
        valRsrvd1,
        valRsrvd2,
        valRsrvd3,
        valRsrvd4,
        valTypeLast,
        valModeP = valMode,
        valIpP,
        valTtP,
        valRsvrd1P,
        valRsrvd2P,
        valRsrvd3P,
        valRsrvd4P,
        valModeM = valMode + valTypeLast,
        valIpM = valIp + valTypeLast,
        valTtM = valTt + valTypeLast,
        valRsrvd1M = valRsrvd1 + valTypeLast,
        valRsrvd2M = valRsrvd2 + valTypeLast,
        valRsrvd3M = valRsrvd3 + valTypeLast,
        valRsrvd4M = valRsrvd4 + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }
    
    [EnumVersion("CStngsProtOCEFTD", "valTypes", "2.76.0", "mpm/include/stngsprot.h",
        "07ff598f5a5241b769fd24f3e067be3691c4beaa")]
    public enum CStngsProtOCEFTD_valTypes_v2_76_0
    {
        valMode = 0,
        valIp,
        valTt,
        valHLBM,
        valRsrvd2,
        valRsrvd3,
        valRsrvd4,
        valTypeLast,
        valModeP = valMode,
        valIpP,
        valTtP,
        valHLBMP,
        valRsrvd2P,
        valRsrvd3P,
        valRsrvd4P,
        valModeM = valMode + valTypeLast,
        valIpM = valIp + valTypeLast,
        valTtM = valTt + valTypeLast,
        valHLBMM = valHLBM + valTypeLast,
        valRsrvd2M = valRsrvd2 + valTypeLast,
        valRsrvd3M = valRsrvd3 + valTypeLast,
        valRsrvd4M = valRsrvd4 + valTypeLast,
        valTypeLastAll = valTypeLast + valTypeLast,
    }
}
