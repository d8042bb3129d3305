/*
 * Value indexes for this type, numbered 0 to 2.
 */
namespace OBDETO.RC5.Enums {
    
    
    [EnumVersion("CStateUDDG", "valTypes", "2.45.0", "mpm/include/statesys.h", "RC02E_Release_2_45")]
    public enum CStateUDDG_valTypes : int {
        
        valNumPnts = 0,
        
        valUD1 = 1,
        
        valUD2 = 2,
        
        /// <summary>
        /// Jumps to 100 instead of 3, leaving 3 to 99 unassigned.
        /// </summary>
        valTypeLast = 100,
    }
}
