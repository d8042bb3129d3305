/*
 * Integer codes for a comms driver's connection states, numbered 0 to 3.
 */
namespace OBDETO.RC5.Enums {
    
    
    [EnumVersion("CStateTCPIP", "stateCommsDrvTypes", "2.45.0", "mpm/include/statesys.h", "RC02E_Release_2_45")]
    public enum CStateTCPIP_stateCommsDrvTypes : int {
        
        stateCommsDrvDisconnected = 0,
        
        stateCommsDrvConnected = 1,
        
        stateCommsDrvClosing = 2,
        
        stateCommsDrvClosed = 3,
        
        /// <summary>
        /// Equals 4, the count of the four states before it.
        /// </summary>
        stateCommsDrvTypeEnd = 4,
    }
}
