/*
 * Int codes for user data kinds, bracketed by None at 0 and a Last marker at 4.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CRCVal", "usrDataTypes", "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
    public enum CRCVal_usrDataTypes : int
    {
        usrDataTypeNone = 0,
        usrDataSystemTime = 1,
        usrDataDevType = 2,
        usrDataArr = 3,
        usrDataTypeLast = 4,
    }
}
