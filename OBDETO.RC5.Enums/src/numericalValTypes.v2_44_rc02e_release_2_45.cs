/*
 * Lists the kinds of numerical value as a plain enum, and its attribute ties the enum to release
 * 2.45.0. The members run without gaps from 0 to 18.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("", "numericalValTypes", "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
    public enum numericalValTypes 
    {

            numericalValChar = 0,
            numericalValByte = 1,
            numericalValShort = 2,
            numericalValWord = 3,
            numericalValInt = 4,
            numericalValDword = 5,
            numericalValFloat = 6,
            numericalValFloat1 = 7,
            numericalValFloat2 = 8,
            numericalValFloat3 = 9,
            numericalValFloat4 = 10,
            numericalValDouble = 11,
            numericalValString = 12,
            numericalValMsSince70 = 13,
            numericalValSystemTime = 14,
            numericalValStatePntW = 15,
            numericalValStatePntDw = 16,
            numericalValStatePntStr = 17,
            /// <summary>
            /// The last member is 18, which equals the number of value kinds listed before it.
            /// </summary>
            numericalValTypeLast = 18,
    }
}
