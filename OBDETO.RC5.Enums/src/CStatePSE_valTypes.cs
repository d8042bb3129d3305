/*
 * Defines the numbered value slots of CStatePSE as enums, one for each tagged version, plus a
 * LastVer enum. The EnumLastVersion attribute on LastVer names v2_62_1, and its members match that
 * version exactly. Read a raw slot number with the enum of the version that produced it, because
 * the same number can name a different member in another version.
 */
namespace OBDETO.RC5.Enums
{
    [EnumLastVersion(typeof(CStatePSE_valTypes_v2_62_1))]
    public enum CStatePSE_valTypes_LastVer {
        /// <summary>
        /// valTypeStart and valShutdown share 0, so the range starts at the first real slot.
        /// Converting 0 back to a name can give either member.
        /// </summary>
        valTypeStart = 0,
        valShutdown = 0,
        valWakeUp = 1,
        valRestart = 2,
        valFstAuxVolt = 3,
        valSecAuxVolt = 4,
        valExtLoadPowered = 5,
        valBTMPowered = 6,
        valHeaterPowered = 7,
        valVersion = 8,
        valResidualCapacity = 9,
        valBatteryTmpr = 10,
        valInternalTmpr = 11,
        valBatteryVolt = 12,
        valBatteryCurrent = 13,
        valRCMvolt = 14,
        valRCMcurrent = 15,
        valExtLoadVolt = 16,
        valExtLoadCurrent = 17,
        valBTMvolt = 18,
        valRTUsupplyStatus = 19,
        valResidualBatteryLifetime = 20,
        /// <summary>
        /// valTypeLast is one past the last real slot (20 + 1 = 21), so it equals the number of
        /// slots 0 through 20 and names no slot of its own.
        /// </summary>
        valTypeLast = 21
    }

    [EnumVersion("CStatePSE", "valTypes", "2.45.0", "mpm/include/statesys.h", "RC02E_Release_2_45")]
    public enum CStatePSE_valTypes_v2_45_0 {
        valTypeStart = 0,
        valShutdown = 0,
        valWakeUp = 1,
        valRestart = 2,
        valFstAuxVolt = 3,
        valSecAuxVolt = 4,
        valExtLoadPowered = 5,
        valBTMPowered = 6,
        valHeaterPowered = 7,
        valVersion = 8,
        valResidualCapacity = 9,
        valBatteryTmpr = 10,
        valInternalTmpr = 11,
        valBatteryVolt = 12,
        valBatteryCurrent = 13,
        valRCMvolt = 14,
        valRCMcurrent = 15,
        valExtLoadVolt = 16,
        valExtLoadCurrent = 17,
        valBTMvolt = 18,
        valRTUsupplyStatus = 19,
        /// <summary>
        /// This version has no valResidualBatteryLifetime, so the end marker is 20. A raw 20 is
        /// therefore the marker in 2.45.0 but valResidualBatteryLifetime in 2.62.1.
        /// </summary>
        valTypeLast = 20
    }

    [EnumVersion("CStatePSE", "valTypes", "2.62.1", "mpm/include/statesys.h", "5ec644a578bc24a5b6aa8235d024f3037ed97c1c")]
    public enum CStatePSE_valTypes_v2_62_1 {
        valTypeStart = 0,
        valShutdown = 0,
        valWakeUp = 1,
        valRestart = 2,
        valFstAuxVolt = 3,
        valSecAuxVolt = 4,
        valExtLoadPowered = 5,
        valBTMPowered = 6,
        valHeaterPowered = 7,
        valVersion = 8,
        valResidualCapacity = 9,
        valBatteryTmpr = 10,
        valInternalTmpr = 11,
        valBatteryVolt = 12,
        valBatteryCurrent = 13,
        valRCMvolt = 14,
        valRCMcurrent = 15,
        valExtLoadVolt = 16,
        valExtLoadCurrent = 17,
        valBTMvolt = 18,
        valRTUsupplyStatus = 19,
        valResidualBatteryLifetime = 20,
        valTypeLast = 21
    }
}
