using System;
using System.Globalization;
using System.Xml.Serialization;
using OBDETO.Data;

namespace OBDETO.CM15.Settings
{
    /// <summary>
    /// Point in TCC curve.
    /// </summary>
    [Serializable]
    public sealed class CM15TccPoint:ITccPoint
    {
        /// <summary>Initializes a new instance of the <see cref="CM15TccPoint"/> class.</summary>
        public CM15TccPoint() { }
        /// <summary>Initializes a new instance of the <see cref="CM15TccPoint"/> class.</summary>
        /// <param name="i">The current (A).</param>
        /// <param name="t">The time (s).</param>
        public CM15TccPoint(double i, double t)
        {
            this.I = i;
            this.T = t;
        }
        /// <summary>
        /// Gets or sets the current (A).
        /// </summary>
        [XmlAttribute("I")]
        public double I { get; set; }
        /// <summary>
        /// Gets or sets the time (s).
        /// </summary>
        [XmlAttribute("T")]
        public double T { get; set; }

        /// <summary>
        /// MemberwiseClone suffices because the point holds only two doubles, so the copy shares no
        /// state with the original.
        /// </summary>
        public CM15TccPoint Clone()
        {
            CM15TccPoint p = (CM15TccPoint)this.MemberwiseClone();
            return p;
        }

        /// <summary>
        /// Invariant culture keeps the decimal point fixed, so 0.5 A at 1.25 s always prints as
        /// "0.5, 1.25" whatever the UI locale.
        /// </summary>
        public override string ToString()
        {
            return $"{this.I.ToString(CultureInfo.InvariantCulture)}, {this.T.ToString(CultureInfo.InvariantCulture)}";
        }
    }
}
