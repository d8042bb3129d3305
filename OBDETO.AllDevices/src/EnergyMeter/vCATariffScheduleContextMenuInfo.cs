/*
 * Context-menu entry for tariff schedule cells that can be limited to one schedule kind; it
 * filters which cells it applies to and names export files by schedule kind and block.
 */
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;

namespace OBDETO.AllDevices.EnergyMeter
{
    internal class vCATariffScheduleContextMenuInfo : vContextMenuInfo
    {
        public vCATariffScheduleContextMenuInfo(eCellMenuItem itemType, vBlock block, vCMInfo cmInfo, string columnName, string bandName, eCATariffScheduleKind? scheduleKind)
            : base(itemType, block, cmInfo, columnName, bandName)
        {
            this.ScheduleKind = scheduleKind;
        }

        public eCATariffScheduleKind? ScheduleKind { get; private set; }

        /// <summary>
        /// Only schedule-slot cells are filtered. Other cells are always accepted, and so is every
        /// cell when ScheduleKind is null.
        /// </summary>
        public override bool IsCellSuitable(vCell cell)
        {
            vCASlotEditCell caCell = cell as vCASlotEditCell;
            if (caCell != null)
            {
                if (this.ScheduleKind != null)
                    if (caCell.ScheduleKind != this.ScheduleKind.Value)
                        return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the suffix as kind, then block name. For example, Passive with block B gives
        /// .(Passive).B. Other kinds add no kind part.
        /// </summary>
        public override string GetExportFileSuffix(eLangs lang)
        {
            string ret = "";
            if (ScheduleKind != null)
                if (ScheduleKind == eCATariffScheduleKind.Passive)
                    ret += ".(Passive)";
                else if (ScheduleKind == eCATariffScheduleKind.Active)
                    ret += ".(Active)";
            if (this.Block != null)
                ret = ret + "." + Block.Name;
            return ret;
        }
    }
}
