/*
 * Setting indexes of a CStngsUDDGElem: elemStngFn through elemStngSchema take 0 to 8, and
 * elemStngTypeOwnLast is 9.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsUDDGElem", "elemStngTypes", "2.45.0",
                  "mpm/include/stngsuddg.h",
                  "RC02E_Release_2_45")]
    public enum CStngsUDDGElem_elemStngTypes
    {
        elemStngFn,
        elemStngOutIdx,
        elemStngInv,
        elemStngTrec,
        elemStngTres,
        elemStngPickUp,
        elemStngDropOut,
        elemStngOprd,
        elemStngSchema,
        elemStngTypeOwnLast,
        /// <summary>
        /// An explicit value starts a separate range bounded by 10 and 110.
        /// </summary>
        elemStngTypeExtStart = 10,
        elemStngTypeExtLast = 110
    }    
}
