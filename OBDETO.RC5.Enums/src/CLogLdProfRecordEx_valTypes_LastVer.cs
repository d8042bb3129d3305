/*
 * Lists the load-profile value types in their newest layout. The EnumLastVersion attribute names
 * CLogLdProfRecordEx_valTypes_v2_77_42 as the versioned type it corresponds to. The two enums have
 * the same names at the same positions, from 0 to valTypeLast at 73, so casting a value from one
 * to the other keeps its meaning.
 */
using OBDETO.RC5.Enums.Versions;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// 2.50        0x90 0x0e
    /// 2.75.30   0x24  =  36
    /// 2.76.77     0x26  =  38
    /// 2.76.92,    02.77.03
    /// 2.77.42     0x2b  =  43
    /// checked 25.02.2025  21:37
    /// </summary>
    [EnumLastVersion(typeof(CLogLdProfRecordEx_valTypes_v2_77_42))]
    public enum CLogLdProfRecordEx_valTypes_LastVer
    {
        /// <summary>
        /// All values are implicit from 0, so position is the code. Here valIn is 6 and valUab is
        /// 7, whereas the 2.45.0 layout has no valIn and puts valUab at 6.
        /// </summary>
        valSourcePositive = 0,
        valSourceNegative,
        valSourceLost,
        valIa,
        valIb,
        valIc,
        valIn,
        valUab,
        valUbc,
        valUca,
        valPa,
        valPb,
        valPc,
        valQa,
        valQb,
        valQc,
        valPF3Ph,
        valP3ph,
        valQ3ph,
        valVersion,
        valSa,
        valSb,
        valSc,
        valS3Ph,
        valUaP3h,
        valUaP5h,
        valUaP7h,
        valUaP9h,
        valUaPTHD,
        valUbP3h,
        valUbP5h,
        valUbP7h,
        valUbP9h,
        valUbPTHD,
        valUcP3h,
        valUcP5h,
        valUcP7h,
        valUcP9h,
        valUcPTHD,
        valUaM3h,
        valUaM5h,
        valUaM7h,
        valUaM9h,
        valUaMTHD,
        valUbM3h,
        valUbM5h,
        valUbM7h,
        valUbM9h,
        valUbMTHD,
        valUcM3h,
        valUcM5h,
        valUcM7h,
        valUcM9h,
        valUcMTHD,
        valIa3h,
        valIa5h,
        valIa7h,
        valIa9h,
        valIaTHD,
        valIb3h,
        valIb5h,
        valIb7h,
        valIb9h,
        valIbTHD,
        valIc3h,
        valIc5h,
        valIc7h,
        valIc9h,
        valIcTHD,
        valUa,
        valUb,
        valUc,
        valF,
        /// <summary>
        /// valTypeLast is 73, one past valF at 72, and equals the count of value types before it.
        /// </summary>
        valTypeLast
    }
}
