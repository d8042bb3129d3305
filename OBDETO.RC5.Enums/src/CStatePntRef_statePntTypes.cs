/*
 * Numbers the four state point kinds 0 to 3. statePntTypeLast = 4 is one past the last kind, which
 * makes it equal to their count.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStatePntRef", "statePntTypes", "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
    public enum CStatePntRef_statePntTypes {
        statePntW = 0,
        statePntDw = 1,
        statePntStr = 2,
        statePntByteArr = 3,
        statePntTypeLast = 4
    }
}
