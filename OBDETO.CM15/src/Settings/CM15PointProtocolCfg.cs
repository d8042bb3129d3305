/*
 * Holds one SCADA protocol's point configuration for XML serialization, with the protocol kept as
 * the integer Id attribute. SetProtocolInPoints pushes that protocol into every point set, and
 * Clone deep-copies the sets.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBDETO.CM15.Settings
{
    [Serializable]
    public sealed class CM15PointProtocolCfg
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor, and PointSets stays null here.
        /// </summary>
        public CM15PointProtocolCfg()
        {
        }

        public CM15PointProtocolCfg(eCM15ScadaProtocol protocol)
        {
            this.Protocol = protocol;
            this.Name = this.Protocol.ToString();
            this.PointSets = new List<CM15PointSetCfg>();
        }

        [XmlAttribute("Id")]
        public int Id { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }
        /// <summary>
        /// Protocol has no storage of its own, so setting it rewrites the serialized Id.
        /// </summary>
        [XmlIgnore]
        public eCM15ScadaProtocol Protocol { get => (eCM15ScadaProtocol)this.Id; set => this.Id = (int)value; }

        public void SetProtocolInPoints()
        {
            // PointSets is null after the parameterless constructor, and then nothing is updated.
            if (this.PointSets != null)
            {
                foreach (var set in this.PointSets)
                {
                    set.SetProtocolInPoints(this.Protocol);
                }
            }
        }

        [XmlArray("PointSets")]
        [XmlArrayItem("Set")]
        public List<CM15PointSetCfg> PointSets { get; set; }

        public CM15PointProtocolCfg Clone()
        {
            // MemberwiseClone copies Id and Name, then PointSets is replaced with cloned sets so
            // the copy shares no set objects. A null list becomes empty.
            var clone = (CM15PointProtocolCfg)this.MemberwiseClone();
            if (this.PointSets != null)
            {
                clone.PointSets = this.PointSets.Select(o => o.Clone()).ToList();
            }
            else
            {
                clone.PointSets = new List<CM15PointSetCfg>();
            }
            return clone;
        }
    }
}
