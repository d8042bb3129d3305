/*
 * Carries the context of a cell menu command: which item, block, device, column and band it came
 * from, plus a free Data slot. It decides which cells the command applies to and how export file
 * names are suffixed.
 */
using System;
using OBDETO.Localization;
using CYDENOR.Common;

namespace OBDETO.AllDevices.Base
{
    public class vContextMenuInfo
    {
        #region Consturctors
        public vContextMenuInfo(eCellMenuItem itemType, vBlock block, vCMInfo cmInfo, string columnName, string bandName)
        {
            MenuItemType = itemType;
            Block = block;
            CMInfo = cmInfo;
            ColumnName = columnName;
            BandName = bandName;
        }
        #endregion

        #region Properties
        public eCellMenuItem MenuItemType { get; private set; }
        public vBlock Block { get; private set; }
        public vCMInfo CMInfo { get; private set; }
        public string ColumnName { get; private set; }
        public string BandName { get; private set; }
        public Object Data { get; set; }
        #endregion

        /// <summary>
        /// A null or empty ColumnName means no column filter, so every cell passes; otherwise only
        /// cells of that column pass.
        /// </summary>
        public virtual bool IsCellSuitable(vCell cell)
        {
            if (!String.IsNullOrEmpty(ColumnName) && ColumnName != cell.ColumnName)
                return false;
            return true;
        }
        /// <summary>
        /// Yields "." plus the block name, or an empty string when there is no block.
        /// </summary>
        public virtual string GetExportFileSuffix(eLangs lang)
        {
            string result = "";
            if (Block != null)
                result += "." + Block.Name;
            return result;
        }
    }
}
