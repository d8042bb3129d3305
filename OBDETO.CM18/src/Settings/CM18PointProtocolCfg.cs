/*
 * Holds the point configuration for one SCADA protocol as a list of point sets that are serialized
 * as "Set" items. The protocol is persisted only as the numeric Id, which the Protocol property
 * converts to and from the enum. SetProtocolInPoints pushes the protocol down into every set, and
 * Clone copies each set.
 */
namespace OBDETO.CM18.Settings
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using CYDENOR.Common;
    using MellaVan.Data.DAL;
    using MellaVan.Data;
    using MellaVan.Data.Dto;
    using OBDETO.Data;

    [Serializable]
    public sealed class CM18PointProtocolCfg
    {
        public CM18PointProtocolCfg()
        {
        }

        public CM18PointProtocolCfg(eCM18ScadaProtocol protocol)
        {
            this.Protocol = protocol;
            // Name is set from the enum name only here. Assigning Protocol later does not change
            // it.
            this.Name = this.Protocol.ToString();
            this.PointSets = new List<CM18PointSetCfg>(); 
        }

        [XmlAttribute("Id")]
        public int Id { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlIgnore]
        public eCM18ScadaProtocol Protocol
        {
            get { return (eCM18ScadaProtocol)Id; }
            set { Id = (int)value; }
        }

        public void SetProtocolInPoints()
        {
            // With no point sets, as on a new instance made by the parameterless constructor,
            // nothing is done.
            if (PointSets != null)
            {
                foreach(CM18PointSetCfg ps in this.PointSets)
                {
                    ps.SetProtocolInPoints(this.Protocol);
                }
            }
        }

        [XmlArray("PointSets"), XmlArrayItem("Set")]
        public List<CM18PointSetCfg> PointSets { get; set; }

        public CM18PointProtocolCfg Clone()
        {
            CM18PointProtocolCfg cfg = (CM18PointProtocolCfg)MemberwiseClone();
            // The copy gets its own list of cloned sets, and a null list becomes an empty one.
            cfg.PointSets = PointSets == null ? new List<CM18PointSetCfg>() : PointSets.Select(o => o.Clone()).ToList();
            return cfg;
        }
    }
}
