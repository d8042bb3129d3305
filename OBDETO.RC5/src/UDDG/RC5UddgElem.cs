/*
 * Describes one <Elem> node of a UDDG structure: an index, a numeric type exposed as
 * CStngsUDDG_elemTypes, the element's own values and its operands. SortValues orders values by DS
 * then DP and operands by Index, then sorts inside each operand. Clone copies both arrays item by
 * item. The internal constructor numbers operands by their position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.RC5.Enums;
using System.Xml.Serialization;

namespace OBDETO.RC5.UDDG
{
    /// <summary>Тэг &lt;Elem&gt;</summary>
    [Serializable]
    public sealed class RC5UddgElem
    {
        #region Public

        public RC5UddgElem() { }

        [XmlAttribute("Idx")]
        public int Index { get; set; }

        [XmlAttribute("Type")]
        public int iType { get; set; }

        [XmlIgnore]
        public CStngsUDDG_elemTypes Type
        {
            // Both directions use unchecked casts, so codes outside the enum pass through
            // unchanged.
            get { return (CStngsUDDG_elemTypes)iType; }
            set { iType = (int)value; }
        }

        [XmlArray("Values"), XmlArrayItem("i")]
        public RC5Val[] Values { get; set; }

        /// <summary>
        /// Empty or null Values and Operands are left out of the XML.
        /// </summary>
        public bool ShouldSerializeValues()
        {
            return Values != null && Values.Length > 0;
        }

        [XmlArray("Operands"), XmlArrayItem("i")]
        public RC5UddgOprd[] Operands { get; set; }

        public bool ShouldSerializeOperands()
        {
            return Operands != null && Operands.Length > 0;
        }

        /// <summary>
        /// Сортирует Values по DS-DP
        /// </summary>
        public void SortValues()
        {
            // When Values is null the method returns at once, so the operands are not sorted
            // either.
            if (Values == null)
                return;

            Values = Values.OrderBy(o => o.DS).ThenBy(o => o.DP).ToArray();

            if (Operands != null)
            {
                Operands = Operands.OrderBy(o => o.Index).ToArray();
                foreach (var oprnd in Operands)
                    oprnd.SortValues();
            }
        }

        /// <summary>
        /// Создаёт новый экземпляр элемента, точно соответствующий данному.
        /// </summary>
        /// <returns></returns>
        public RC5UddgElem Clone()
        {
            // MemberwiseClone shares the arrays, so each one is rebuilt from cloned items. A null
            // array stays null.
            var clone = (RC5UddgElem)this.MemberwiseClone();
            if (Values != null)
                clone.Values = Values.Select(o => o.Clone()).ToArray();
            if (Operands != null)
            {
                clone.Operands = Operands.Select(o => o.Clone()).ToArray();
            }

            return clone;
        }

        public override string ToString()
        {
            // A count of -1 marks a null array, as distinct from 0 for an empty one. For example:
            // "Idx=3, <type>, 2vals, -1oprnds".
            return Helper.Fill("Idx={0}, {1}, {2}vals, {3}oprnds", Index, Type,
                Values == null ? -1 : Values.Length,
                Operands == null ? -1 : Operands.Length);
        }

        #endregion
        #region internal

        /// <summary>
        /// Null inputs become empty arrays. ToArray copies references, so renumbering sets Index
        /// 0..n-1 on the caller's own operand objects, in the order given.
        /// </summary>
        internal RC5UddgElem(int idx, CStngsUDDG_elemTypes type,
            IEnumerable<RC5UddgOprd> operands, IEnumerable<RC5Val> vals)
        {
            this.Index = idx;
            this.Type = type;
            this.Operands = operands == null ? new RC5UddgOprd[0] : operands.ToArray();
            for (int i = 0; i < this.Operands.Length; i++)
            {
                this.Operands[i].Index = i;
            }
            this.Values = vals == null ? new RC5Val[0] : vals.ToArray();
        }

        #endregion
    }
}
