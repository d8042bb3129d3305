/*
 * An edit cell for one member of a slot. It keeps the parent slot node so that firmware support is
 * judged on the slot, not only on the member. For a few member aliases it also changes visibility,
 * change flags and validation. The InvalidMMIName flag is set from outside the cell, and
 * IsValueValid reads it.
 */
using System;

using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data;

using OBDETO.Localization;
using OBDETO.AllDevices.Base;

using S = OBDETO.Localization.T;
using OBDETO.Diagram;
using OBDETO.Data.UDDG;


namespace OBDETO.AllDevices.Prot {
    internal class vTccLibSlotEditCell : vEditCell {

        public vTccLibSlotEditCell(int rowId, int cmInfoId, int blockId, int rcType, Version fwVer, StructTreeNode node, StructTreeNode slotNode, string columnName, object cmValue, object value, string formatString, bool readOnly) : base(rowId, cmInfoId, blockId, rcType, fwVer, node, columnName, cmValue, value, formatString, readOnly) {
            this.SlotNode = slotNode;
            // SetFwVer is called again here, after SlotNode has been assigned, so that
            // SupportedByFw is computed from the slot node.
            SetFwVer(fwVer);

            // Cells for the UniqueKey member are marked DoNotCount.
            if (Node.Alias == "UniqueKey") {
                DoNotCount = true;
            }
        }

        //exists for check fw
        public StructTreeNode SlotNode {
            get;
            private set;
        }

        //get set fw ver for check IsSupported method only
        public override void SetFwVer(Version fwVer) {
            FwVer = fwVer;
            if (SlotNode != null) {
                SupportedByFw = SlotNode.IsSupported(fwVer);
            }
        }

        public override void SetValue(object val, bool userInput) {
            base.SetValue(val, userInput);
            switch (Node.Alias) {
                case "MMIName": break; //MMINameUpdate in dt
                // A RefCount cell never shows as edited or as different from the CM, because both
                // flags are cleared after base.SetValue runs. It is visible only while it holds a
                // non-null value.
                case "RefCount":
                    IsChanged = false;
                    IsDifferFromCM = false;
                    SelfVisible = Value != null; //value changes via UpdateRefCount method
                    break;
                case "Parameters":
                    SelfVisible = Value != null;
                    break;
            }
        }

        public bool InvalidMMIName {
            get; set;
        }

        /// <summary>
        /// Only an MMIName cell with InvalidMMIName set is rejected. Every other value passes,
        /// including null.
        /// </summary>
        public override bool IsValueValid(object value) {
            if (Node.Alias == "MMIName" && InvalidMMIName) {
                return false;
            }
            return true;
        }
    }
}
