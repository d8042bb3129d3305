using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.TCC;

namespace OBDETO.RC5.Settings {
	[Serializable]
	public sealed class RC5TccPoint : ITccPoint {
		public RC5TccPoint() : base() { }

		public RC5TccPoint(double i, double t) {
			I = i;
			T = t;
		}

		[XmlAttribute("I")]
		public double I { get; set; }

		[XmlAttribute("T")]
		public double T { get; set; }

		public RC5TccPoint Clone() {
			// A shallow copy is enough because both fields are doubles.
			RC5TccPoint rv = (RC5TccPoint)this.MemberwiseClone();
			return rv;
		}

		/// <summary>
		/// Invariant culture keeps the output locale-independent, e.g. "1.5, 0.02".
		/// </summary>
		public override string ToString() {
			return string.Format("{0}, {1}", I.ToString(System.Globalization.CultureInfo.InvariantCulture), T.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
	}
}
