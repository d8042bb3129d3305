using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using System.Xml.Serialization;

namespace OBDETO.RC5.UDDG
{
    /// <summary>Тэг &lt;Scheme&gt;: values of one processing scheme (header, output signal, its link)</summary>
    [Serializable]
    public sealed class RC5UddgSchema
    {
        public RC5UddgSchema() { }

        internal RC5UddgSchema(int idx, IEnumerable<RC5Val> vals)
        {
            this.Index = idx;
            this.Values = vals == null ? new RC5Val[0] : vals.ToArray();
        }

        [XmlAttribute("Idx")]
        public int Index { get; set; }

        [XmlArray("Values"), XmlArrayItem("i")]
        public RC5Val[] Values { get; set; }

        public bool ShouldSerializeValues()
        {
            return Values != null && Values.Length > 0;
        }

        /// <summary>
        /// Сортирует Values по DS-DP
        /// </summary>
        public void SortValues()
        {
            if (Values == null)
                return;

            Values = Values.OrderBy(o => o.DS).ThenBy(o => o.DP).ToArray();
        }

        public RC5UddgSchema Clone()
        {
            var clone = (RC5UddgSchema)this.MemberwiseClone();
            if (Values != null)
                clone.Values = Values.Select(o => o.Clone()).ToArray();
            return clone;
        }

        public override string ToString()
        {
            return Helper.Fill("Idx={0}, {1}vals", Index, Values == null ? -1 : Values.Length);
        }
    }
}
