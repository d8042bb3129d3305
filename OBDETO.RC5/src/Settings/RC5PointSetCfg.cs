/*
 * Holds one serializable point set: an integer Id that doubles as the point-set type, plus its
 * list of point configurations. Helpers copy the protocol and set Id into each point, find or add
 * a point by physical number, and deep-copy the whole set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using OBDETO.RC5.Enums;

namespace OBDETO.RC5.Settings
{
    [System.Serializable]
    public sealed class RC5PointSetCfg
    {
        [XmlAttribute("Id")]
        public int Id { get; set; }

        [XmlIgnore]
        public commsPntsTypes PointSetType => (commsPntsTypes)Id;

        [XmlArray("Points")]
        [XmlArrayItem("p")]
        public List<RC5PointCfg> Points { get; set; }

        public void SetProtocolInPoints(commsProtocolTypes protocol)
        {
            foreach (var p in Points)
            {
                p.CommsProtocol = protocol;
                p.PointSetId = Id;
            }
        }

        /// <summary>
        /// Looks up a point by PhysNo; without createIfNotExists it returns null when nothing
        /// matches, and with it a missing list or point is created, added and returned.
        /// </summary>
        public RC5PointCfg GetPointCfg(int DP, bool createIfNotExists = false)
        {
            if (createIfNotExists && Points == null)
            {
                Points = new List<RC5PointCfg>();
            }

            // If several points share a PhysNo, the first one in list order is returned.
            var dpPoint = Points.Where(o => o.PhysNo == DP).FirstOrDefault();
            if (dpPoint == null)
            {
                if (createIfNotExists)
                {
                    dpPoint = new RC5PointCfg(DP);
                    Points.Add(dpPoint);
                }
            }

            return dpPoint;
        }

        public RC5PointSetCfg Clone()
        {
            // MemberwiseClone copies Id and the list reference; the list is then replaced with
            // per-point clones so edits to the copy leave this set alone, and a null list becomes
            // an empty one.
            var res = (RC5PointSetCfg)MemberwiseClone();

            if (Points != null)
            {
                res.Points = Points.Select(o => o.Clone()).ToList();
            }
            else
            {
                res.Points = new List<RC5PointCfg>();
            }

            return res;
        }
    }
}
