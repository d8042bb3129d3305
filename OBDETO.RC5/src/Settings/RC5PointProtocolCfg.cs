/*
 * Describes one <PointProtocol> entry. Id holds the commsProtocolTypes value, Name is a label, and
 * PointSets lists the point sets. SetProtocolInPoints pushes the protocol type down to every set.
 * Clone copies the sets one by one, so the clone can be changed without touching the original.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDETO.RC5.Enums;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.RC5.Settings
{
    /// <summary>Тэг &lt;PointProtocol&gt;</summary>
    [Serializable]
    public sealed class RC5PointProtocolCfg
    {
        #region Public

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it leaves PointSets null.
        /// </summary>
        public RC5PointProtocolCfg() { }

        /// <summary>Номер протокола (см. ::commsProtocolTypes)</summary>
        [XmlAttribute("Id")]
        public int Id { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlIgnore]
        public commsProtocolTypes ProtocolType
        {
            get { return (commsProtocolTypes)this.Id; }
        }

        public void SetProtocolInPoints()
        {
            // Needs PointSets to be non-null, otherwise the foreach throws NullReferenceException.
            foreach (var set in this.PointSets)
            {
                set.SetProtocolInPoints(this.ProtocolType);
            }
        }

        [XmlArray("PointSets"), XmlArrayItem("Set")]
        public List<RC5PointSetCfg> PointSets { get; set; }

        /// <summary>
        /// Создаёт полную копию объекта
        /// </summary>
        /// <returns></returns>
        public RC5PointProtocolCfg Clone()
        {
            var clone = (RC5PointProtocolCfg)this.MemberwiseClone();

            if (this.PointSets != null)
            {
                clone.PointSets = this.PointSets.Select(o => o.Clone()).ToList();
            }
            else
            {
                this.PointSets = new List<RC5PointSetCfg>();
            }

            return clone;
        }

        /// <summary>
        /// Only DNP3, IEC104 and Modbus get a Name; any other type leaves Name null. Every instance
        /// made this way starts with an empty PointSets list.
        /// </summary>
        public RC5PointProtocolCfg(commsProtocolTypes protocol)
        {
            this.Id = (int)protocol;
            if (protocol == commsProtocolTypes.DNP3)
                this.Name = "DNP3";
            if (protocol == commsProtocolTypes.IEC104)
                this.Name = "IEC104";
            if (protocol == commsProtocolTypes.Modbus)
                this.Name = "Modbus";
            this.PointSets = new List<RC5PointSetCfg>();
        }

        #endregion
    }
}
