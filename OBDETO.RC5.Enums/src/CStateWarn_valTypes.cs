/*
 * Integer codes for warning conditions, one for each value from 0 to 12 with no gaps.
 */
namespace OBDETO.RC5.Enums {
    
    
    [EnumVersion("CStateWarn", "valTypes", "2.45.0", "mpm/include/statesys.h", "RC02E_Release_2_45")]
    public enum CStateWarn_valTypes : int {
        
        /// <summary>
        /// Zero, so an uninitialized value of this enum reads as valRestart.
        /// </summary>
        valRestart = 0,
        
        valShutdown = 1,
        
        valLowBattery = 2,
        
        valBatteryExchReq = 3,
        
        valLossACsupply = 4,
        
        valOSMcoilIsolated = 5,
        
        valDriverNotReady = 6,
        
        valIOMdisconnected = 7,
        
        valBTMdisconnected = 8,
        
        valRTU1disconnected = 9,
        
        valTDIModemDisconn = 10,
        
        valRTCresetted = 11,
        
        valTDInoAnswer = 12,
        
        /// <summary>
        /// Equals 13, one past valTDInoAnswer, which matches the number of warning codes before it.
        /// </summary>
        valTypeLast = 13,
    }
}
