/*
 * Edit cell for a UDDG circuit slot whose behavior depends on the node alias: Name, GroupName,
 * Hash, Commands and XmlData each get their own handling. XmlData cells compare circuits by hash
 * rather than by raw XML. Reinitialize takes the device-side hash from the device XML, and
 * SetCircuitData supplies the local hash, thumbnail and errors. Difference and validity follow
 * from these values. For display, XmlData shows its length and hash as text and the thumbnail as
 * its value.
 */
using System;
using MellaVan.Data.Dto;
using OBDETO.AllDevices.Base;
using System.Drawing;
using OBDETO.Data.UDDG;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using OBDETO.Localization;

namespace OBDETO.AllDevices.UDDG
{
    sealed class vUddgSlotEditCell : vSlotEditCell
    {
        /// <summary>
        /// Hash and Commands cells are left out of counting, and the XmlData cell does not enable
        /// itself.
        /// </summary>
        public vUddgSlotEditCell(
            int rowId, int cmInfoId, int blockId,
            int rcType, Version fwVer,
            StructTreeNode node, StructTreeNode slotNode, string columnName,
            object cmValue, string cmHash, object value,
            string formatString, bool readOnly
            )
            : base(
                  rowId, cmInfoId, blockId,
                  rcType, fwVer,
                  node, slotNode, columnName,
                  cmValue, value,
                  formatString, readOnly)
        {
            CMHash = cmHash;
            if (Node.Alias.In("Hash", "Commands"))
                DoNotCount = true;
            if (Node.Alias == "XmlData")
                SelfEnable = false;
        }

        #region Properties
        public Image Thumbnail { get; private set; }
        public string CMHash { get; private set; }
        public string Hash { get; private set; }
        public string[] Errors { get; private set; }
        #endregion

        /// <summary>
        /// Sets Hash, which is null when there is no circuit. It marks a difference when CMHash and
        /// Hash differ, with two nulls counting as equal, and revalidates so the new errors take
        /// effect.
        /// </summary>
        public void SetCircuitData(Image thumb, UDDGCircuit circuit, string[] errors)
        {
            Thumbnail = thumb;
            Hash = circuit == null ? null : circuit.Hash;
            Errors = errors;
            IsDifferFromCM = CMHash != Hash;
            ReValidate();
        }
        /// <summary>
        /// Support is judged from the slot node, not the cell's node; with no slot node,
        /// SupportedByFw keeps its current value.
        /// </summary>
        public override void SetFwVer(Version fwVer)
        {
            FwVer = fwVer;
            if (SlotNode != null)
                SupportedByFw = SlotNode.IsSupported(fwVer);
        }
        /// <summary>
        /// Hash and XmlData count as default whatever their value.
        /// </summary>
        public override bool IsValueDefault(object curValue)
        {
            if (Node.Alias.In("Hash", "XmlData"))
                return true;
            return base.IsValueDefault(curValue);
        }
        /// <summary>
        /// Runs after the base has stored the value. A non-editable Name cell is shown only when it
        /// has a value, and Commands cells are cleared of change and difference flags after every
        /// set.
        /// </summary>
        public override void SetValue(object val, bool userInput)
        {
            base.SetValue(val, userInput);
            switch (Node.Alias)
            {
                case "Name":
                    if (NotEditable)
                        SelfVisible = Value == null ? false : true;
                    break;
                case "Hash":
                case "XmlData":
                    break;
                case "Commands":
                    IsChanged = false;
                    IsDifferFromCM = false;
                    break;
            }
        }
        /// <summary>
        /// An IsDSDPEmpty cell is always valid. XmlData validity ignores value and depends only on
        /// the errors last passed to SetCircuitData; a null or empty list counts as valid.
        /// </summary>
        public override bool IsValueValid(object value)
        {
            if (IsDSDPEmpty)
                return true;

            if (Node.Alias == "XmlData")
            {
                if (Errors != null && Errors.Length > 0)
                    return false;
                return true;
            }
            return base.IsValueValid(value);
        }

        /// <summary>
        /// XmlData cells compare by Hash instead of by value, casting cell to this type to read it.
        /// </summary>
        internal override bool IsValueNotEquals(vEditCell cell)
        {
            if (Node.Alias == "XmlData")
                return Hash != ((vUddgSlotEditCell)cell).Hash;
            return base.IsValueNotEquals(cell);
        }
        internal override object DefaultInitialValue
        {
            get
            {
                // A CM15 Name cell starts from an empty string; every other case uses the base
                // default.
                if (Node != null && Node.Alias == "Name" && Node.DevSeries == eDevSeries.CM15)
                    return String.Empty;
                return base.DefaultInitialValue;
            }
        }
        internal override void Reinitialize(object value, object cmValue, bool markChanged, bool notEditable)
        {
            base.Reinitialize(value, cmValue, markChanged, notEditable);
            // The device-side hash is rebuilt from the device XML. A cmValue that is not a string
            // reaches FromXml as null, and when no circuit comes back CMHash is cleared.
            if (Node.Alias == "XmlData")
            {
                UDDGCircuit circuit = UDDGCircuit.FromXml(cmValue as string);
                if (circuit != null)
                    CMHash = circuit.Hash;
                else
                    CMHash = null;
            }
        }
        /// <summary>
        /// GroupName shows its value as plain text. XmlData shows the XML length and the local
        /// Hash, so a 1200-character value fills the template with 1200 and Hash, while null shows
        /// the none text. Other aliases get null.
        /// </summary>
        protected override string GetCustomEditDisplayText(object cellValue, eLangs lang)
        {
            if (Node.Alias == "GroupName")
                return Convert.ToString(cellValue);
            if (Node.Alias == "XmlData")
            {
                if (cellValue != null)
                    return T.XML_0_chars_hash_1.Get(lang).Fill(((string)cellValue).Length, Hash);
                else
                    return T.None.Get(lang);
            }
            return null;
        }
        /// <summary>
        /// XmlData displays the thumbnail from SetCircuitData instead of its XML; GroupName passes
        /// its value through, and other aliases get null.
        /// </summary>
        protected override object GetCustomEditDisplayValue(object cellValue)
        {
            if (Node.Alias == "GroupName")
                return cellValue;
            if (Node.Alias == "XmlData")
                return Thumbnail;
            return null;
        }
    }
}
