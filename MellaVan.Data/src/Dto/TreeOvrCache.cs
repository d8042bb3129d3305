/*
 * Holds per-node override ids exported for one device series and structure, and after import
 * builds an id-keyed lookup over them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace MellaVan.Data.Dto
{
    [Serializable]
    public struct NodeOvrCache
    {
        public int Id;
        public int EditorId;
        public int EnableId;
        public int VisibleId;
        public int DSId;
        public int DPId;

        /// <summary>
        /// True when all five override ids are zero; the node's own Id is not checked.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return EditorId == 0
                    && EnableId == 0
                    && VisibleId == 0
                    && DSId == 0
                    && DPId == 0;
            }
        }
    }

    /// <summary>
    /// Для экспорт-импорт кеша ОВР (node overrides)
    /// </summary>
    [Serializable]
    public class TreeOvrCache
    {
        public TreeOvrCache()
        {
        }

        [XmlAttribute("DevSeries")]
        public eDevSeries DevSeries { get; set; }

        [XmlAttribute("StructAlias")]
        public string StructAlias { get; set; }

        [XmlArray("Nodes")]
        [XmlArrayItem("n")]
        public NodeOvrCache[] Nodes { get; set; }

        private Dictionary<int, NodeOvrCache> id_x_node;

        /// <summary>
        /// Must run after Nodes is filled, for instance after XML deserialization, and before Find;
        /// ToDictionary throws if two nodes share an Id.
        /// </summary>
        internal void CreateHashTable()
        {
            id_x_node = Nodes.ToDictionary(o => o.Id);
        }

        /// <summary>
        /// Throws until CreateHashTable has built the lookup; on a miss it returns false and result
        /// is the default struct with every id zero.
        /// </summary>
        public bool Find(int nodeId, out NodeOvrCache result)
        {
            if (id_x_node == null) throw new Exception("Hash table is null");
            return id_x_node.TryGetValue(nodeId, out result);
        }
    }
}
