/*
 * Value indexes 0 to 2, with valTypeLast at 3 equal to their count.
 */
namespace OBDETO.RC5.Enums {
    public enum CStngsCommsAuth_valTypes : int {
        
        valMode = 0,
        
        valsName = 1,
        
        valsPassword = 2,
        
        valTypeLast = 3,
    }
}
