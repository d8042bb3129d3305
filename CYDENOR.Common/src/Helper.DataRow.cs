using System.Data;
using System.Linq;

namespace CYDENOR.Common
{
    // Members 022 (OBDETO.UI, boards / base editors / logs part) needs.
    public static partial class Helper
    {
        /// <summary>The values of a data row as one line, for debug output: "v1, v2, ...".</summary>
        public static string ToString(DataRow row)
        {
            if (row == null) return "null";
            return string.Join(", ", row.ItemArray.Select(o => o == null || o == System.DBNull.Value ? "" : o.ToString()));
        }
    }
}
