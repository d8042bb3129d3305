/*
 * Abstract base for CM18 settings responses whose content is a list of CM18Val entries keyed by
 * the DS and DP pair and written to XML as a "Values" array of "i" items. Each subclass supplies
 * its Wko and NodeFilter. FilterValues keeps only values that match a tree node and then sorts
 * them by DS, then DP. GetVal looks up one value by that pair, and CloneValues builds a fresh list
 * from each value's Clone() for subclasses to use when cloning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.CM18.Settings
{
    /// <summary>
    /// Базовый для всех специализированных настроек
    /// </summary>
    [Serializable]
    public abstract class CM18BaseSettings : CM18ResponseBase
    {
        #region WKO and nodes

        [XmlIgnore]
        public abstract eWellknownObjects Wko { get; }

        [XmlIgnore]
        public abstract string NodeFilter { get; }

        #endregion

        #region values

        /// <summary> Значения специализированных настроек </summary>
        [XmlArrayItem("i")]
        [XmlArray("Values")]
        public List<CM18Val> Values { get; set; }

        /// <summary>
        /// A null or empty list is left out of the XML entirely.
        /// </summary>
        public bool ShouldSerializeValues()
        {
            return Values != null && Values.Count > 0;
        }

        public virtual void SortValues()
        {
            // IsEmpty covers both a null and an empty list, so OrderBy is never reached with null.
            if (IsEmpty)
                return;

            // сортировка по DS и DP
            Values = Values
                .OrderBy(o => o.DS)
                .ThenBy(o => o.DP)
                .ToList();
        }

        /// <summary>
        /// Отфильтровать значения настроек: остаются только значения, для которых есть узел с теми же DS и DP.
        /// </summary>
        public virtual void FilterValues(IEnumerable<StructTreeNode> nodes)
        {
            // With null Values nothing is filtered, and the later SortValues call returns early.
            if (Values != null)
            {
                // фильтруем значения, которые есть в настройках (например, есть только для конкретного типа устройства)
                var outValues = new List<CM18Val>();
                foreach (var val in Values)
                {
                    // A value survives only if some node has both LastDS and LastDP equal to it;
                    // for example, DS "A" with DP "1" needs a node with exactly that pair.
                    if (nodes.Any(node => node.LastDS == val.DS && node.LastDP == val.DP))
                        outValues.Add(val);
                }
                Values = outValues;
            }

            SortValues();
        }

        public virtual CM18Val GetVal(string path, string alias, string lastDS, string lastDP, bool throwExcp = false)
        {
            // A null DS or DP leaves no key to search by; throwExcp chooses between an exception
            // naming path.alias and a null result.
            if (lastDS == null)
            {
                if (throwExcp)
                    throw new Exception(Helper.Fill("DS of node '{0}.{1}' is null", path, alias));
                else
                    return null;
            }

            if (lastDP == null)
            {
                if (throwExcp)
                    throw new Exception(Helper.Fill("DP of node '{0}.{1}' is null", path, alias));
                else
                    return null;
            }

            // If several values share the pair, the first one in the current order is returned; no
            // match gives null.
            return Values.FirstOrDefault(o => o.DS == lastDS && o.DP == lastDP);
        }

        #endregion

        #region common

        public virtual bool IsEmpty
        {
            get { return Values == null || Values.Count == 0; }
        }

        /// <summary>
        /// Клонировать только параметры, без остальных полей
        /// </summary>
        protected List<CM18Val> CloneValues()
        {
            // A null Values still yields an empty list, so a clone never ends up with null.
            return Values != null
                ? Values.Select(o => o.Clone()).ToList()
                : new List<CM18Val>();
        }

        protected abstract CM18BaseSettings CloneInternal();

        #endregion
    }
}
