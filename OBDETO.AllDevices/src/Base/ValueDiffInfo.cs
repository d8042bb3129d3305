using System.Linq;
using CYDENOR.Common;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.Base
{
    /// <summary>
    /// Различие значений одной настройки между устройствами (столбцами) таблицы: одна строка
    /// таблицы и один префикс столбцов, со значениями каждого устройства по порядку столбцов.
    /// </summary>
    public class ValueDiffInfo
    {
        public ValueDiffInfo(string column, vEditCell[] cells, int rowId, vBlock block, eWellknownObjects wko, eLangs lang)
        {
            Column = column;
            Cells = cells;
            RowId = rowId;
            Wko = wko;
            var node = cells[0].Node;
            if (node != null)
            {
                Path = node.Path;
                Alias = node.Alias;
                Designation = node.Designation;
                Name = node.Name == null ? node.Alias : node.Name.GetByLang(lang);
            }
            if (block != null)
            {
                BlockId = block.Id;
                BlockName = block.Name;
            }
            Values = cells.Select(o => o.Value).ToArray();
        }

        /// <summary>Префикс имён столбцов, по которому сравнивались значения</summary>
        public string Column { get; private set; }
        public vEditCell[] Cells { get; private set; }
        public string Path { get; private set; }
        public string Alias { get; private set; }
        public string Designation { get; private set; }
        public string Name { get; private set; }
        public eWellknownObjects Wko { get; private set; }
        public object[] Values { get; private set; }
        public int RowId { get; private set; }
        public int BlockId { get; private set; }
        public string BlockName { get; private set; }

        public override string ToString()
        {
            return Helper.Fill("{0}/{1} [{2}]: {3}", BlockName, Name, Column,
                string.Join(" | ", Values.Select(o => o == null ? "NULL" : o.ToString())));
        }
    }
}
