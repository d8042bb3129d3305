/*
 * Holds settings as a list of values keyed by DS and DP numbers, on top of the response header
 * fields. Lookup, filtering against a structure tree, ordering and swapping all work on that list.
 * FilterValues ends by calling SortValues, and both are virtual, so a subclass that stores values
 * elsewhere can replace them along with IsEmpty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TEL = CYDENOR;

namespace OBDETO.RC5.Settings
{
    [Serializable]
    public class RC5BaseSettings : RC5ResponseBase
    {
        #region ctor

        #endregion


        #region Columns

        [System.Xml.Serialization.XmlArray("Values")]
        [System.Xml.Serialization.XmlArrayItem("i")]
        public List<RC5Val> Values { get; set; }
        public bool ShouldSerializeValues() { return this.Values != null && this.Values.Count > 0; }

        #endregion


        #region Methods / Functions
        /// <summary>
        /// Сортирует последовательность значений
        /// </summary>
        public virtual void SortValues()
        {
            if (this.IsEmpty) return;
            // Builds a new list ordered by DS, then DP, keeping the existing order of equal keys;
            // any reference to the old list keeps the old order.
            this.Values = this.Values.OrderBy(o => o.DS).ThenBy(o => o.DP).ToList();
        }

        public virtual void FilterValues(IEnumerable<MellaVan.Data.Dto.StructTreeNode> nodes)
        {
            if (this.Values != null) {
                System.Collections.Generic.List<RC5Val> res = new List<RC5Val>();
                foreach (RC5Val val in Values) {
                    // A value survives only if some node has the same last DS and DP; a node with
                    // a null DS or DP never matches. nodes must not be null while Values is set.
                    var t1 = nodes.FirstOrDefault(node => node.iLastDS == val.DS && node.iLastDP == val.DP);
                    if (t1 != null)
                        res.Add(val);
                }
                this.Values = res;
            }
            this.SortValues();
        }

        /// <summary>
        /// Меняет местами значения;
        /// <br />если записи не найдены - ничего не делает.
        /// <br />Нумерация начинается с 1!
        /// </summary>
        public void ExchangeValues(int ds, int dp1, int dp2)
        {
            List<RC5Val> collection = this.Values;
            if (collection == null) return;
            int index = collection.FindIndex(o => { return o.DS == ds && o.DP == dp1; });
            int index2 = collection.FindIndex(o => { return o.DS == ds && o.DP == dp2; });
            // Swaps only when dp1's record lies after dp2's in the list: with Values ordered
            // (1,1),(1,2), ExchangeValues(1,2,1) gives (1,2),(1,1), while ExchangeValues(1,1,2)
            // leaves the list unchanged.
            if (index >= 0 && index2 >= 0 && index > index2) {
                var t = collection[index];
                collection[index] = collection[index2];
                collection[index2] = t;
            }
        }

        /// <summary>
        /// Извлекает значение для указанного DS.DP
        /// </summary>
        /// <param name="path"></param>
        /// <param name="alias"></param>
        /// <param name="lastDS"></param>
        /// <param name="lastDP"></param>
        /// <param name="throwExcp"></param>
        /// <returns></returns>
        public virtual RC5Val GetVal(string path, string alias, int? lastDS, int? lastDP, bool throwExcp = false)
        {
            // path and alias only feed the exception text; a missing DS or DP yields null unless
            // throwExcp is set.
            if (!lastDS.HasValue) {
                if (throwExcp) {
                    throw new Exception(
                        TEL.Common.Helper.Fill("DS of node '{0}.{1}' is null",
                        path, alias));
                }
                return null;
            }
            if (!lastDP.HasValue) {
                if (throwExcp) {
                    throw new Exception(
                        TEL.Common.Helper.Fill("DP of node '{0}.{1}' is null",
                        path, alias));
                }
                return null;
            }
            // Returns the first match only; no values at all (null Values) give null.
            if (this.Values == null) { return null; }
            var res = this.Values.Where(o => o.DS == lastDS.Value && o.DP == lastDP.Value).FirstOrDefault();
            return res;
        }
        #endregion



        public virtual bool IsEmpty {
            get {
                return this.Values == null || this.Values.Count == 0;
            }
        }
    }
}
