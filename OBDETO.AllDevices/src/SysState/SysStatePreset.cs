/*
 * Saved set of tree-node paths for a device series and an optional RCType. It is serialized to XML
 * with each NodePaths entry as an i item, and supports cloning and committing an edited copy.
 */
using System;
using CYDENOR.Common;

namespace OBDETO.AllDevices.SysState
{
    [Serializable()]
    public sealed class SysStatePreset : Base.SamplesTreeNode
    {
        public SysStatePreset() : base()
        {
        }

        public SysStatePreset(eDevSeries series, int? rcType = null) 
            : base()
        {
            this.DevSeries = series;
            this.RCType = rcType;
        }

        [System.Xml.Serialization.XmlElement("RCType")]
        public int? RCType { get; set; }

        [System.Xml.Serialization.XmlArrayItem("i")]
        [System.Xml.Serialization.XmlArray("NodePaths")]
        public string[] NodePaths { get; set; }

        /// <summary>
        /// A preset counts as empty by its NodePaths alone, whatever DevSeries or RCType hold.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                return Helper.IsEmpty(NodePaths);
            }
        }

        public new SysStatePreset Clone2()
        {
            var ret = new SysStatePreset();
            CopyTo(ret);
            ret.RCType = RCType;
            // The array is cloned, so the copy can replace entries without touching the original.
            // A null array stays null.
            if (NodePaths != null)
                ret.NodePaths = (string[])NodePaths.Clone();
            return ret;
        }

        public override Base.SamplesTreeNode Clone()
        {
            return Clone2();
        }

        public override void AcceptChanges()
        {
            base.AcceptChanges();
            // EditValue must hold a SysStatePreset here, or the cast throws. Its NodePaths array
            // is taken by reference, and EditValue is cleared once the values are applied.
            SysStatePreset v = (SysStatePreset)EditValue;
            DevSeries = v.DevSeries;
            RCType = v.RCType;
            NodePaths = v.NodePaths;
            EditValue = null;
        }
    }
}
