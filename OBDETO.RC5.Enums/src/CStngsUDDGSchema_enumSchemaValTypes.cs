/*
 * Takes each value from the matching CUDDGOprds_enumSchemaValTypes member, so the codes stay 0 to
 * 5 and a cast between the two enums keeps the same meaning.
 */
namespace OBDETO.RC5.Enums
{
    public enum CStngsUDDGSchema_enumSchemaValTypes
    {
        enumValName = CUDDGOprds_enumSchemaValTypes.enumValName,
        enumValCRC = CUDDGOprds_enumSchemaValTypes.enumValCRC,
        enumValID = CUDDGOprds_enumSchemaValTypes.enumValID,
        enumValOprd = CUDDGOprds_enumSchemaValTypes.enumValOprd,
        enumGrpIdx = CUDDGOprds_enumSchemaValTypes.enumGrpIdx,
        enumOutN = CUDDGOprds_enumSchemaValTypes.enumOutN
    }    
}
