/*
 * Extends the cell menu context with an optional protection group and side. These narrow which
 * protection cells a command touches and are added to export file names.
 */
using OBDETO.AllDevices.Base;
using CYDENOR.Common;
using OBDETO.Localization;

namespace OBDETO.AllDevices.Prot
{
    class vProtContextMenuInfo : vContextMenuInfo
    {
        #region Consturctors
        public vProtContextMenuInfo(eCellMenuItem itemType, vBlock block, vCMInfo cmInfo, string columnName, string bandName, int? groupNo, int? sideNo)
            : base(itemType, block, cmInfo, columnName, bandName)
        {
            GroupNo = groupNo;
            SideNo = sideNo;
        }
        #endregion

        #region Properties
        public int? GroupNo { get; private set; }
        public int? SideNo { get; private set; }
        #endregion

        /// <summary>
        /// Cells that are not protection cells always pass, and a null GroupNo or SideNo turns that
        /// filter off. The base column check is not consulted.
        /// </summary>
        public override bool IsCellSuitable(vCell cell)
        {
            IProtCell prot = cell as IProtCell;
            if (prot != null)
            {
                if (GroupNo != null)
                {
                    if (prot.GroupNo != GroupNo.Value)
                        return false;
                }
                if (SideNo != null)
                {
                    if (prot.SideNo != SideNo.Value)
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The order is group, side, block: group 2, side 1 and block X give "." plus the group
        /// text for 2, then ".(+).X". Side 1 maps to (+), side 2 to (-), and any other side number
        /// adds nothing.
        /// </summary>
        public override string GetExportFileSuffix(eLangs lang)
        {
            string result = "";
            if (GroupNo != null)
                result += ".{0}".Fill(T.GroupN.Get(lang).Fill(GroupNo.Value));
            if (SideNo != null)
                if (SideNo.Value == 1)
                    result += ".(+)";
                else if (SideNo.Value == 2)
                    result += ".(-)";
            if (Block != null)
                result += "." + Block.Name;

            return result;
        }
    }
}
