/*
 * Defines string constants used as column names for a data table, grouped as row and block
 * identity fields and then per-setting display fields such as alias, units, value and row
 * visibility.
 */
using CYDENOR.Common;

namespace OBDETO.AllDevices.Base
{
    internal class DTCols
    {
        public const string ROW_ID = "RowId";
        public const string BLOCK_ID = "BlockId";
        public const string BLOCK_Name = "BlockName";
        public const string MEMBER = "Member";
        public const string HAS_DIFF = "HasDiff";

        public const string ALIAS = "Alias";
        public const string NAME = "Name";
        public const string UNITS = "Units";
        public const string DESIGNATION = "Designation";
        public const string VALUE = "Value";
        public const string ROW_VISIBLE = "RowVisible";
    }
}
