/*
 * Integer codes for the kinds of state, running without gaps from stateTypeNone at 0 to
 * stateTypeLast at 15.
 */
namespace OBDETO.RC5.Enums {
    
    
    [EnumVersion("CStateSys", "stateTypes", "2.45.0", "mpm/include/statesys.h", "RC02E_Release_2_45")]
    public enum CStateSys_stateTypes : int {
        
        /// <summary>
        /// Zero, so an uninitialized value of this enum reads as stateTypeNone.
        /// </summary>
        stateTypeNone = 0,
        
        stateProt = 1,
        
        stateMtrngs = 2,
        
        stateMon = 3,
        
        stateDRVE = 4,
        
        stateIOI = 5,
        
        statePSE = 6,
        
        statePCI = 7,
        
        stateTCI = 8,
        
        stateTDI = 9,
        
        stateMalf = 10,
        
        stateWarn = 11,
        
        stateIDC = 12,
        
        stateIdent = 13,
        
        stateUDDG = 14,
        
        /// <summary>
        /// Equals 15, one past stateUDDG, which matches the count of the codes from 0 to 14.
        /// </summary>
        stateTypeLast = 15,
    }
}
