/*
 * Placeholder seasonal-schedule slot cell, created with no CM value, value or format string and
 * marked valid. It always reports its value as default. After any SetValue it clears the changed
 * and differs-from-CM flags, so it never shows as an edit.
 */
using System;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.EnergyMeter
{
    internal class vCADummySlotEditCell : vCASlotEditCell
    {
        public vCADummySlotEditCell(int rowId, int cmInfoId, int blockId, int rcType, Version fwVer,
                                    StructTreeNode node, StructTreeNode slotNode, string columnName, bool readOnly)
            : base(rowId, cmInfoId, blockId, rcType, fwVer, eCATariffScheduleKind.SeasonalSchedules, node, slotNode, columnName, null, null, null, readOnly, true)
        { }

        public override bool IsValueDefault(object curValue)
        {
            return true;
        }

        public override void SetValue(object val, bool userInput)
        {
            base.SetValue(val, userInput);
            // These flags are cleared after the base call, so whatever the base sets for them is
            // discarded.
            IsChanged = false;
            IsDifferFromCM = false;
        }

        protected override string GetCustomEditDisplayText(object cellValue, eLangs lang)
        {
            // Convert.ToString turns a null value into an empty string.
            return Convert.ToString(cellValue);
        }
    }
}
