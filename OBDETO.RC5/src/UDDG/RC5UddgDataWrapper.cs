/*
 * Wraps UDDG data in the settings response type, serialized under the RC5UddgData root. Values
 * live in the Data object instead of the inherited list, so lookup, sort, filter and emptiness are
 * overridden to act on Data; the Create methods either convert a settings object or wrap existing
 * data.
 */
using System.Linq;

namespace OBDETO.RC5.UDDG
{
	[System.Serializable]
	[System.Xml.Serialization.XmlRoot("RC5UddgData")]
	public sealed class RC5UddgDataWrapper : OBDETO.RC5.Settings.RC5BaseSettings
	{
		public const string ROOT_TAG = "RC5UddgData";
		internal const string PATHMARKER = ".UDDG.";


		[System.Xml.Serialization.XmlElement("Data")]
		public OBDETO.Data.UDDG.UDDGData Data { get; set; }


		public RC5UddgDataWrapper()
		{
			this.Time = System.DateTime.Now;
			this.iDataType = (int)OBDETO.RC5.Enums.fileTypes_V2012.UDDG;
			this.Data = new OBDETO.Data.UDDG.UDDGData();
		}

		public static RC5UddgDataWrapper Create(RC5UddgSettings stngs)
		{
			RC5UddgDataWrapper r = new RC5UddgDataWrapper();
			r.Time = stngs.Time;
			r.iDataType = stngs.iDataType;
			r.DataVersion = stngs.DataVersion;
			r.FwVerMPM = stngs.FwVerMPM;
			r.DeviceId = stngs.DeviceId;
			r.ProviderVer = stngs.ProviderVer;
			r.DAL = stngs.DAL;
			System.Version fwVer = RC5HardwareInfo.GetMPMVer(stngs.FwVerMPM);
			r.Data = RC5UddgHelper.ConvertToUDDGData(stngs, fwVer);
			return r;
		}


		public static RC5UddgDataWrapper Create(OBDETO.Data.UDDG.UDDGData data)
		{
			RC5UddgDataWrapper r = new RC5UddgDataWrapper() {
				Time = System.DateTime.Now,
				iDataType = (int)OBDETO.RC5.Enums.fileTypes_V2012.UDDG,
				Data = data
			};
			return r;
		}


		public override RC5Val GetVal(string path, string alias, int? lastDS, int? lastDP, bool throwExcp = false)
		{
			// DS and DP go to the lookup as strings and come back parsed, so a non-numeric DS or
			// DP in the found value makes int.Parse throw.
			OBDETO.Data.ICMVal val = OBDETO.Data.CMUddgExportNode.GetVal(
				this.Data, path, alias,
				lastDS == null ? (string)null : lastDS.Value.ToString(),
				lastDP == null ? (string)null : lastDP.Value.ToString(),
				throwExcp);
			if (val != null)
				return new RC5Val(int.Parse(val.DS), int.Parse(val.DP), val.Val);
			return null;
		}


		public override void SortValues()
		{
			if (this.Data != null)
				this.Data.SortValues();
		}


		public override void FilterValues(System.Collections.Generic.IEnumerable<MellaVan.Data.Dto.StructTreeNode> nodes)
		{
			if (this.Data != null && nodes != null) {
				// Only distinct non-null DS numbers are passed on; DP is not used here, and unlike
				// the base method no sort follows.
				var arr = nodes.Where(o => o.iLastDS.HasValue).Select(o => o.iLastDS.Value).Distinct().ToArray();
				this.Data.FilterSchemes(arr);
			}
		}

		public RC5UddgDataWrapper Clone()
		{
			// MemberwiseClone is shallow, so Data is cloned to keep copies independent; the
			// inherited Values list stays shared.
			RC5UddgDataWrapper r = (RC5UddgDataWrapper)this.MemberwiseClone();
			if (r.Data != null) r.Data = this.Data.Clone();
			return r;
		}


		public override bool IsEmpty {
			get {
				return this.Data == null || this.Data.Schemes == null || this.Data.Schemes.Length == 0;
			}
		}
	}

}
