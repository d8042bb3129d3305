/*
 * Holds one time-current curve of a channel and setting group as two UInt16 identifiers and a list
 * of points, shaped for XmlSerializer. Points can be reordered by current, and Clone rebuilds the
 * point list from each point's own Clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using CYDENOR.Common;
using System.Security.Cryptography;

namespace OBDETO.CM15
{
    namespace Settings
    {
        /// <summary>
        /// Информация о параметрах одной кривой ТТС одного канала и группы уставок.
        /// </summary>
        [Serializable]
        public sealed class CM15Tcc
        {
            public CM15Tcc() { }
            /// <summary>
            /// Values outside 0..65535 keep only their low 16 bits unless checked arithmetic is on;
            /// the list passed in is stored as is, not copied.
            /// </summary>
            public CM15Tcc(int ds, int dp, List<CM15TccPoint> points)
            {
                DS = (UInt16)ds;
                DP = (UInt16)dp;
                Points = points;
            }


            [XmlAttribute("Ds")]
            public UInt16 DS { get; set; }
            [XmlAttribute("Dp")]
            public UInt16 DP { get; set; }
            [XmlArray("Points"), XmlArrayItem("p")]
            public List<CM15TccPoint> Points { get; set; }
            /// <summary>
            /// XmlSerializer calls this before writing Points, so a null or empty list leaves no
            /// Points element in the XML.
            /// </summary>
            public bool ShouldSerializePoints()  { return Points != null && Points.Count > 0; }

            /// <summary>
            /// Отсортировать точки кривой в порядке возрастания тока.
            /// </summary>
            public void SortValues()
            {
                // A null list stays null; otherwise it is replaced by a new, stably ordered list,
                // so holders of the old list keep the old order.
                if(Points != null)
                    Points = Points.OrderBy(o => o.I).ToList();
            }

            #region ICloneable Members

            public CM15Tcc Clone()
            {
                CM15Tcc res = (CM15Tcc)this.MemberwiseClone();
                if(Points != null)
                    res.Points = Points.Select(o => o.Clone()).ToList();
                return res;
            }

            #endregion

            public override string ToString()
            {
                return Helper.Fill("DS={0}, DP={1}, Points={2}", DS, DP, Points == null ? "NULL" : Points.Count.ToString());
            }

        }
    } //OBDETO.CM15.Settings
} //OBDETO.CM15
