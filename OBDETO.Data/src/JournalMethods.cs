using System.Collections.Generic;
using System.Data;
using System.Linq;
using MellaVan.Data.DAL;

namespace OBDETO.Data
{
  /// <summary>
  /// Метаданные журнала, которые хранятся в самой таблице: группы колонок (ExtendedProperties
  /// таблицы) и член структуры каждой колонки (ExtendedProperties колонки). DataTable.Copy/Clone
  /// переносят их вместе с таблицей.
  /// </summary>
  public static partial class JournalMethods
  {
    private const string PROP_BANDS = "CMGridBands";
    private const string PROP_MEMBER = "StructMember";

    public static void SetBands(this DataTable dt, IEnumerable<CMGridBand> bands)
    {
      dt.ExtendedProperties[PROP_BANDS] = bands == null ? null : bands.ToArray();
    }

    /// <returns>null, если группировка колонок для таблицы не задана</returns>
    public static CMGridBand[] GetBands(this DataTable dt)
    {
      return dt.ExtendedProperties[PROP_BANDS] as CMGridBand[];
    }

    public static void SetStructMember(this DataColumn column, StructMember member)
    {
      column.ExtendedProperties[PROP_MEMBER] = member;
    }

    /// <returns>null для колонок без описания (системные, RowId и т.п.) и для null-колонки</returns>
    public static StructMember GetStructMember(this DataColumn column)
    {
      return column == null ? null : column.ExtendedProperties[PROP_MEMBER] as StructMember;
    }
  }
}
