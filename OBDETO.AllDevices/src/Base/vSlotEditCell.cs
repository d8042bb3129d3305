/*
 * Edit cell bound to two structure nodes: the item node held by the base class and a slot node.
 * Firmware support, visibility and enablement come from both nodes, with the slot checked first
 * and the item only consulted while the slot still passes. The constructor calls SetFwVer again
 * after assigning SlotNode. While SlotNode is null the override leaves SupportedByFw untouched, so
 * only this second call folds the slot's support in.
 */
using System;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.Base
{
    public class vSlotEditCell : vEditCell
    {
        public vSlotEditCell(int rowId, int cmInfoId, int blockId, int rcType, Version fwVer,
                             StructTreeNode node, StructTreeNode slotNode,
                             string columnName, object cmValue, object value,
                             string formatString, bool readOnly)
            : base(rowId, cmInfoId, blockId, rcType, fwVer, node, columnName, cmValue, value, formatString, readOnly)
        {
            SlotNode = slotNode;
            SetFwVer(fwVer);
        }

        public StructTreeNode SlotNode { get; private set; }

        public override void SetFwVer(Version fwVer)
        {
            FwVer = fwVer;
            if (SlotNode != null)
            {
                // Both nodes must support the firmware. For example, a supported slot with an
                // unsupported item gives false.
                SupportedByFw = SlotNode.IsSupported(fwVer) && Node.IsSupported(fwVer);
            }
        }

        /// <summary>
        /// SlotNode is dereferenced here without a null check, so this requires a non-null slot,
        /// unlike SetFwVer.
        /// </summary>
        public override void CalcBindings(StructTree tree, ICMSettings settings, CMFuncConf funcConf)
        {
            bool selfVisible = true;
            DataPointOverride ovr = null;
            if (funcConf != null)
            {
                ovr = funcConf.GetOvr(SlotNode);
            }

            // A Hidden override on the slot decides the result outright, and neither visibility
            // expression is evaluated.
            if (ovr != null && ovr.Hidden)
            {
                selfVisible = false;
            }
            else if (SlotNode.HasVisibleExpr)
            {
                selfVisible = tree.CalcNodeVisible(SlotNode, settings, FwVer, funcConf);
            }

            // The item's expression runs only while the slot is visible, so a hidden slot hides
            // the cell whatever the item says.
            if (selfVisible && Node.HasVisibleExpr)
            {
                selfVisible = tree.CalcNodeVisible(Node, settings, FwVer, funcConf);
            }

            SelfVisible = selfVisible;


            bool selfEnable = true;
            // Readonly mirrors Hidden: it disables the cell without evaluating either enable
            // expression.
            if (ovr != null && ovr.Readonly)
            {
                selfEnable = false;
            }
            else if (SlotNode.HasEnableExpr)
            {
                selfEnable = tree.CalcNodeEnable(SlotNode, settings, FwVer, funcConf);
            }

            if (selfEnable && Node.HasEnableExpr)
            {
                selfEnable = tree.CalcNodeEnable(Node, settings, FwVer, funcConf);
            }

            SelfEnable = selfEnable;

            // Runs after SelfVisible and SelfEnable are assigned.
            CalcEditorBindings(tree, settings, funcConf);
        }
    }
}
