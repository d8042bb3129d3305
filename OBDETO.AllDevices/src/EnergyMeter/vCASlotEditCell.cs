/*
 * Slot cell for tariff schedules that also carries the schedule kind and a validity flag. Its
 * SetValue overload copies a prepared UIVal wholesale: value, pre-edit value, CM value and
 * validity. It then recomputes the changed and differs-from-CM flags from the new value.
 */
using System;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.EnergyMeter
{
    internal class vCASlotEditCell : vSlotEditCell
    {
        public vCASlotEditCell(int rowId, int cmInfoId, int blockId, int rcType, Version fwVer,
                               eCATariffScheduleKind scheduleKind, StructTreeNode node, StructTreeNode slotNode,
                               string columnName, object cmValue, object value,
                               string formatString, bool readOnly, bool isValid)
            : base(rowId, cmInfoId, blockId, rcType, fwVer, node, slotNode, columnName, cmValue, value, formatString, readOnly)
        {
            ScheduleKind = scheduleKind;
            IsValid = isValid;
        }

        public eCATariffScheduleKind ScheduleKind { get; private set; }

        public override bool IsValueDefault(object curValue)
        {
            // Every value counts as default, whatever is passed in.
            return true;
        }

        /// <summary>
        /// This overload takes precedence over the single-argument SetValue path and sets the
        /// fields directly.
        /// </summary>
        public void SetValue(CMCASchedules.UIVal uiv)
        {
            Value = uiv.Value;
            BeforeEditValue = uiv.BeforeEditValue;
            CMValue = uiv.CMValue;
            // Both checks run after BeforeEditValue and CMValue are replaced, so any baseline they
            // read is already the UIVal's.
            IsChanged = IsValueChanged(uiv.Value);
            IsDifferFromCM = IsValueNotAsCM(uiv.Value);
            IsValid = uiv.IsValid;
        }

        protected override string GetCustomEditDisplayText(object cellValue, eLangs lang)
        {
            // Display is the plain string form of the value, with no format string applied.
            return Convert.ToString(cellValue);
        }
    }
}
