using CYDENOR.Common;

namespace OBDETO.AllDevices.Base
{
    /// <summary>
    /// Класс описывающий колонки в таблице настроек.
    /// </summary>
    internal class CMColumn
    {
        /// <summary>
        /// Links a table column name to the device it belongs to.
        /// </summary>
        public CMColumn(int cmInfoId, string colName)
        {
            CMInfoId = cmInfoId;
            ColumnName = colName;
        }
        /// <summary>
        /// Идентификатор КА.
        /// </summary>
        public int CMInfoId { get; private set; }
        /// <summary>
        /// Имя колонки в ключе словаря.
        /// </summary>
        public string ColumnName { get; private set; }
    }
}
