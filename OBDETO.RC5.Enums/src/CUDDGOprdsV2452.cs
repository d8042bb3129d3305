/*
 * Two 2.45.0 enums for CUDDGOprds. The schema value types run from enumValName to enumOutN as 0 to
 * 5, and the field types run from fieldInpType to fieldInpIdx as 0 to 5. Neither enum has a
 * closing TypeLast member.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// CStngsUDDGSchema_enumSchemaValTypes copies these values, so reordering this enum changes
    /// those codes too.
    /// </summary>
    [EnumVersion("CUDDGOprds", "enumSchemaValTypes", "2.45.0",
                  "mpm/include/stngsuddg.h",
                  "RC02E_Release_2_45")]
    public enum CUDDGOprds_enumSchemaValTypes
    {
        enumValName,
        enumValCRC,
        enumValID,
        enumValOprd,
        enumGrpIdx,
        enumOutN,
    }

    [EnumVersion("CUDDGOprds", "fieldTypes", "2.45.0",
                  "mpm/include/stngsuddg.h",
                  "RC02E_Release_2_45")]
    public enum CUDDGOprds_fieldTypes
    {
        fieldInpType,
        fieldInpAssign,
        fieldType,
        fieldSubType,
        fieldVal,
        fieldInpIdx
    }    
}
