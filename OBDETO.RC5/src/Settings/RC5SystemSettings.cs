/*
 * Holds the system settings block. The constructor stamps the current local time, starts an empty
 * value list and sets the system data type. Clone copies each value, so edits to the clone do not
 * reach the original's values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.RC5.Enums;

namespace OBDETO.RC5.Settings {
	[Serializable, XmlRoot("SysSettings")]
	public sealed class RC5SystemSettings : RC5BaseSettings {
		public const string ROOT_TAG = "SysSettings";

		public RC5SystemSettings() {
			Time = DateTime.Now;
			Values = new List<RC5Val>();
			this.iDataType = (int)eSettingsDataTypes.rcSettSys;
		}

		public RC5SystemSettings Clone() {
			RC5SystemSettings rv = (RC5SystemSettings)this.MemberwiseClone();
			if(Values != null)
				rv.Values = Values.Select(o => o.Clone()).ToList();
			else rv.Values = new List<RC5Val>();
			return rv;
		}
	}
}
