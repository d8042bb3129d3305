/*
 * Declares a subclass of vSlotEditCell that overrides no members and adds no fields, so all of its
 * behavior comes from the base class.
 */
using System;
using MellaVan.Data.Dto;
using OBDETO.AllDevices.Base;

namespace OBDETO.AllDevices.Comms
{
    /// <summary>
    /// Slot edit cell with the same construction as the base class.
    /// </summary>
    class vPPointEditCell : vSlotEditCell
    {
        /// <summary>
        /// Each argument goes to the base constructor unchanged and in the same order, and nothing
        /// else is set here, so any checks on these values are the base class's.
        /// </summary>
        public vPPointEditCell(
            int rowId, int cmInfoId, int blockId, 
            int rcType, Version fwVer,
            StructTreeNode node, StructTreeNode slotNode, string columnName,
            object cmValue, object value,
            string formatString, bool readOnly)
            : base(
                  rowId, cmInfoId, blockId,
                  rcType, fwVer,
                  node, slotNode, columnName, 
                  cmValue, value, 
                  formatString, readOnly)
        {
        }
    }
}
