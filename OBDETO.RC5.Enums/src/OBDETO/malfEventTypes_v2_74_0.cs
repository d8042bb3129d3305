/*
 * Numbers malfunction log events from 0 to 43 and warning events from 44 to 75, with one further
 * event at 77. Warning members are defined as offsets from eventWarnTypeStart, which equals
 * eventMalfTypeLast, so the warning range begins right after the malfunction range. Several
 * members are aliases that share a value with another member.
 */
namespace OBDETO
{
    namespace RC5
    {
        namespace Enums
        {
            [EnumVersion("", "malfEventTypes", "2.74.0", "mpm/include/rclogs.h", "4a6bbabb1dbdc93f31bdb50f6be3b9a1b8f58a44")]
            public enum malfEventTypes_v2_74_0
            {
                /// <summary>
                /// eventMalfTypeStart and eventMalfRCMfault are both 0, so the range start is also
                /// a real event.
                /// </summary>
                eventMalfTypeStart = 0,
                eventMalfRCMfault = 0,
                /// <summary>
                /// From 0 to 39, each fault or start event has an even value and its matching
                /// recovery or end event has the next odd value. For example, BatteryFault is 12
                /// and BatteryRecovery is 13.
                /// </summary>
                eventMalfRCMrecovery = 1,
                eventMalfExcessiveTt = 2,
                eventMalfExcessiveTtEnd = 3,
                eventMalfExcessiveTc = 4,
                eventMalfExcessiveTcEnd = 5,
                eventMalfOSMcoilShortCircuit = 6,
                eventMalfOSMcoilRecovery = 7,
                eventMalfDriverFault = 8,
                eventMalfDriverRecovery = 9,
                eventMalfIOMfault = 10,
                eventMalfIOMrecovery = 11,
                eventMalfBatteryFault = 12,
                eventMalfBatteryRecovery = 13,
                eventMalfBatterySensorFault = 14,
                eventMalfBatterySensorRecovery = 15,
                eventMalfIntrnlTmprSensorFault = 16,
                eventMalfIntrnlTmprSensorRecovery = 17,
                eventMalfRTUpowerShortCircuit = 18,
                eventMalfRTUpowerReconnection = 19,
                eventMalfRTU1fault = 20,
                eventMalfRTU1recovery = 21,
                eventMalfRTU2fault = 22,
                eventMalfRTU2recovery = 23,
                eventMalfRTU1initErr = 24,
                eventMalfRTU1initialized = 25,
                eventMalfRTU2initErr = 26,
                eventMalfRTU2initialized = 27,
                eventMalfBTMpowerShortCircuit = 28,
                eventMalfBTMpowerReconnection = 29,
                eventMalfBTMfault = 30,
                eventMalfBTMrecovery = 31,
                eventMalfBTMinitErr = 32,
                eventMalfBTMinitialized = 33,
                eventMalfHeaterFault = 34,
                eventMalfHeaterRecovery = 35,
                eventMalfTDIproviderDisconn = 36,
                eventMalfTDIproviderConn = 37,
                eventMalfTDIdisconn = 38,
                eventMalfTDIconn = 39,
                /// <summary>
                /// This pair is ordered the other way round: the connect event takes the even value
                /// 40 and the disconnect event takes 41.
                /// </summary>
                eventMalfTDINetworkAdapterConn = 40,
                eventMalfTDINetworkAdapterDisonn = 41,
                /// <summary>
                /// PSMFault at 42 has no recovery partner, and 43 is reserved. TypeLast at 44
                /// closes the malfunction range.
                /// </summary>
                eventMalfPSMFault = 42,
                eventMalfRsrvd8 = 43,
                eventMalfTypeLast = 44,
                /// <summary>
                /// These four aliases take 22, 23, 26 and 27 from the RTU2 members. A logged value
                /// such as 22 therefore matches both names, and converting it back to a name may
                /// yield either one.
                /// </summary>
                eventTDIModemFault = eventMalfRTU2fault,
                eventTDIModemRecovery = eventMalfRTU2recovery,
                eventTDIModemInitErr = eventMalfRTU2initErr,
                eventTDIModemInitialized = eventMalfRTU2initialized,
                /// <summary>
                /// Warnings start at 44. Each one is 44 plus its offset, so eventWarnLowBattery is
                /// 44 + 4 = 48.
                /// </summary>
                eventWarnTypeStart = eventMalfTypeLast,
                eventWarnShutdown = eventWarnTypeStart,
                eventWarnPowerRestart = eventWarnTypeStart + 1,
                eventWarnWatchdogRestart = eventWarnTypeStart + 2,
                eventWarnWatchdogRestart_ = eventWarnTypeStart + 3,
                eventWarnLowBattery = eventWarnTypeStart + 4,
                eventWarnBatteryRecovery = eventWarnTypeStart + 5,
                eventWarnBatteryExchangeReq = eventWarnTypeStart + 6,
                eventWarnBatteryRestoration = eventWarnTypeStart + 7,
                eventWarnLossACsupply = eventWarnTypeStart + 8,
                eventWarnACsupplyRestoration = eventWarnTypeStart + 9,
                eventWarnOSMcoilIsolated = eventWarnTypeStart + 10,
                eventWarnOSMcoilRecovery = eventWarnTypeStart + 11,
                eventWarnDriverNotReady = eventWarnTypeStart + 12,
                eventWarnDriverReady = eventWarnTypeStart + 13,
                eventWarnIOMdisconnected = eventWarnTypeStart + 14,
                eventWarnIOMreconnection = eventWarnTypeStart + 15,
                eventWarnBTMdisconnected = eventWarnTypeStart + 16,
                eventWarnBTMreconnection = eventWarnTypeStart + 17,
                eventWarnRTU1disconnected = eventWarnTypeStart + 18,
                eventWarnRTU1reconnection = eventWarnTypeStart + 19,
                eventWarnTDIModemDisconnected = eventWarnTypeStart + 20,
                eventWarnTDIModemReconnection = eventWarnTypeStart + 21,
                eventWarnRTCresetted = eventWarnTypeStart + 22,
                eventWarnRTCadjusted = eventWarnTypeStart + 23,
                eventWarnTDInoISanswer = eventWarnTypeStart + 24,
                eventWarnTDIgotISanswer = eventWarnTypeStart + 25,
                eventWarnRsrvd3 = eventWarnTypeStart + 26,
                eventWarnRsrvd4 = eventWarnTypeStart + 27,
                eventWarnRsrvd5 = eventWarnTypeStart + 28,
                eventWarnRsrvd6 = eventWarnTypeStart + 29,
                eventWarnRsrvd7 = eventWarnTypeStart + 30,
                /// <summary>
                /// The last reserved warning is 44 + 31 = 75, so warnings fill 44 to 75, which is
                /// 32 values.
                /// </summary>
                eventWarnRsrvd8 = eventWarnTypeStart + 31,
                /// <summary>
                /// 51 + 25 gives 76, one past eventWarnRsrvd8, which marks the end of the warning
                /// range.
                /// </summary>
                eventWarnTypeLast = 51 + 25,
                /// <summary>
                /// Sits at 77, outside both the malfunction range (0..43) and the warning range
                /// (44..75).
                /// </summary>
                eventMalfWarnUDDG = 77,
            };
        }
    }
}
