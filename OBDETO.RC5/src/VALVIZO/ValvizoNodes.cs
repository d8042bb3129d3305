/*
 * Defines the nodes of the Valvizo tree: a base node with an Hid, a name, a description and a
 * parent link, a folder node that holds child nodes, and a test-sequence node that wraps
 * SimTestSeq data along with per-series chart visibility flags. Parents are fixed at construction,
 * while children are added by the caller to a folder's list.
 */
using System.Collections.Generic;

namespace OBDETO.RC5.VALVIZO
{
    public class ValvizoNode
    {
        /// <summary>
        /// Protected, so only subclasses create nodes; a null parent marks a root.
        /// </summary>
        protected ValvizoNode(ValvizoNode parent)
        {
            Parent = parent;
        }

        public string Hid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
               

        public ValvizoNode Parent { get; private set; }
        /// <summary>
        /// Returns Name as is, so an unnamed node shows as null.
        /// </summary>
        public override string ToString() => Name;
        
    }

    public sealed class ValvizoTestSeqNode : ValvizoNode
    {
        readonly Dictionary<string, bool> _chart_x_visible;

        /// <summary>
        /// Seeds a visibility flag for every eVal from Ia through PF3Ph, so each series starts
        /// hidden and lookups by those names never miss.
        /// </summary>
        internal ValvizoTestSeqNode(SimTestSeq data, ValvizoNode parent = null) : base(parent)
        {
            Data = data;
            _chart_x_visible = new Dictionary<string, bool>();
            for (var val = SimTest.eVal.Ia; val <= SimTest.eVal.PF3Ph; val++)
            {
                _chart_x_visible[val.ToString()] = false;
            }
        }

        public SimTestSeq Data { get; private set; }
        /// <summary>
        /// Exposes the live dictionary rather than a copy, so callers toggle visibility in place;
        /// keys are the eVal names seeded in the constructor.
        /// </summary>
        public IDictionary<string, bool> Chart_x_Visible => _chart_x_visible;
    }

    public sealed class ValvizoFolderNode : ValvizoNode
    {
        public ValvizoFolderNode(ValvizoNode parent) : base(parent)
        {
            Children = new List<ValvizoNode>();
        }

        public List<ValvizoNode> Children { get; private set; }

        /// <summary>
        /// Brackets mark folders in text, and a null Name gives "[]".
        /// </summary>
        public override string ToString() => "[" + (Name ?? "") + "]";
    }
}
