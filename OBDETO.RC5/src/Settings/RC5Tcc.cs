using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Serialization;

namespace OBDETO.RC5.Settings
{
    /// <summary>
    /// Характеристика
    /// </summary>
    [Serializable]
    public sealed class RC5Tcc
    {
        public RC5Tcc()
        {

        }

        public RC5Tcc(int ds, int dp, List<RC5TccPoint> points)
        {
            // The int arguments are cast to ushort; in an unchecked context -1 becomes 65535 and
            // 65536 becomes 0.
            this.DS = (ushort)ds;
            this.DP = (ushort)dp;
            this.Points = points;
        }

        #region Xml Props
        /// <summary>
        /// <Tcc Ds="0" Dp="0"></Tcc>
        /// </summary>
        [XmlAttribute("Ds")]
        public ushort DS { get; set; }
        /// <summary>
        /// <Tcc Ds="0" Dp="0"></Tcc>
        /// </summary>
        [XmlAttribute("Dp")]
        public ushort DP { get; set; }

        [XmlArray("Points")]
        [XmlArrayItem("p")]
        public List<RC5TccPoint> Points { get; set; }
        #endregion Props
        
        public bool ShouldSerializePoints()
        {
            if (this.Points != null && this.Points.Count > 0)
            {
                return this.Points.Exists(o => !double.NaN.Equals(o.I));
            }
            return false;
        }

        public void SortValues()
        {
            if (this.ShouldSerializePoints())
            {
                this.Points = this.Points.OrderBy(o => o.I).ToList();
            }
        }

        #region Глубокое копирование
        public RC5Tcc Clone()
        {
            var data = (RC5Tcc)this.MemberwiseClone();
            if (this.Points != null)
            {
                data.Points = this.Points.Select(o => o.Clone()).ToList();
            }
            return data;
        }
        #endregion Глубокое копирование

        public override string ToString()
        {
            return CYDENOR.Common.Helper.Fill("DS={0}, DP={1}, Points={2}", DS, DP, this.Points == null ? "NULL" : this.Points.Count.ToString());
        }
    }
}
