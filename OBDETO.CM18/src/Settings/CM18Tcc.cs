using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM18.Settings
{
    /// <summary>
    /// Точки табличной кривой TCC одной ступени защиты группы уставок (DS ступени, DP элемента кривой).
    /// </summary>
    [Serializable]
    public sealed class CM18Tcc
    {
        public CM18Tcc() { }

        public CM18Tcc(string ds, string dp, List<CM18TccPoint> points)
        {
            DS = ds;
            DP = dp;
            Points = points;
        }

        [XmlAttribute("Ds")]
        public string DS { get; set; }

        [XmlAttribute("Dp")]
        public string DP { get; set; }

        [XmlArray("Points"), XmlArrayItem("p")]
        public List<CM18TccPoint> Points { get; set; }

        /// <summary>
        /// A null or empty list is left out of the XML, so after deserialization Points may come
        /// back null.
        /// </summary>
        public bool ShouldSerializePoints() { return Points != null && Points.Count > 0; }

        public CM18Tcc Clone()
        {
            // Points are cloned one by one so that editing the copy leaves the source curve.
            CM18Tcc res = (CM18Tcc)this.MemberwiseClone();
            if (Points != null)
                res.Points = Points.Select(o => o.Clone()).ToList();
            return res;
        }

        public override string ToString()
        {
            return Helper.Fill("DS={0}, DP={1}, Points={2}", DS, DP, Points == null ? "NULL" : Points.Count.ToString());
        }
    }
}
