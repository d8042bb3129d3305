/*
 * Attribute carrying a minimum and optional maximum System.Version, both parsed from strings when
 * the attribute is constructed.
 */
using System;

namespace OBDETO.RC5.Enums {
	public class EnumItemVersionAttribute : Attribute {
		public EnumItemVersionAttribute(string minVer, string maxVer) {
			// Throws if minVer is null or malformed; "1.2" parses, but "1" does not.
			this.MinVersion = new Version(minVer);
			if (maxVer != null)
				this.MaxVersion = new Version(maxVer);
		}

		/// <summary>
		/// Passes a null maximum, so MaxVersion stays null.
		/// </summary>
		public EnumItemVersionAttribute(string minVer)
			: this(minVer, null) {
		}

		public Version MinVersion { get; set; }
		public Version MaxVersion { get; set; }
	}
}
