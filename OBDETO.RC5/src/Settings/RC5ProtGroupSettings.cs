/*
 * Holds one protection settings group: the group number selects the data type, values come from
 * the base class, and tabulated TCC curves are kept per (DS, DP) pair. Helpers classify DS codes
 * and choose parameter codes by whether the path lies on Side2. The point accessors convert
 * between TCCPoint and RC5TccPoint. Clone copies values and curves deeply.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.RC5.Enums;
using OBDETO.RC5.Settings;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.RC5.Settings {
	[Serializable, XmlRoot("ProtGroupSettings")]
	public sealed class RC5ProtGroupSettings : RC5BaseSettings {
		public const string ROOT_TAG = "ProtGroupSettings";

		public RC5ProtGroupSettings() { }

		public RC5ProtGroupSettings(int groupNo) {
			GroupNo = groupNo;
			Values = new List<RC5Val>();

			// Group numbers other than 1 to 4 leave iDataType at its default.
			if(groupNo == 1)
				iDataType = (int)eSettingsDataTypes.rcSettProtMain;
			else if(groupNo == 2)
				iDataType = (int)eSettingsDataTypes.rcSettProtE;
			else if(groupNo == 3)
				iDataType = (int)eSettingsDataTypes.rcSettProtUROV;
			else if(groupNo == 4)
				iDataType = (int)eSettingsDataTypes.rcSettUserConfig;
		}


		[XmlAttribute("GroupNo")]
		public int GroupNo { get; set; }


		[XmlArrayItem("i"), XmlArray("TCCs")]
		public List<RC5Tcc> TCCs { get; set; }
		/// <summary>
		/// XmlSerializer calls this to omit the TCCs element when the list is null or empty.
		/// </summary>
		public bool ShouldSerializeTCCs() {
			return TCCs != null && TCCs.Count > 0;
		}
		private static bool IsDS_NSOC(int ds) {
			return ds == 40;
		}
		internal static bool DSInOC1_OC2_EF1_EF2_SEF_NSOC(int ds) {
			return Helper.In<int>(ds, new int[] { 1, 2, 4, 5, 10 }) || IsDS_NSOC(ds);
		}

		internal RC5Val GetTCCType(string path, int ds) {
			if(DSInOC1_OC2_EF1_EF2_SEF_NSOC(ds)) {
				RC5Val rsp;
				int code1 = 640;
				// A path containing ".Side2." uses 652 for DS 40 and 688 otherwise; any other
				// path, including null, uses 640. For example, a Side2 path with ds 4 gives 688.
				int code2 = IsDS_NSOC(ds) ? 652 : 688;
				int prCode = (path ?? "").Contains(".Side2.") ? code2 : code1;
				rsp = GetVal(path, "TCCType", ds, prCode, false);
				return rsp;
			}
			return null;
		}

		public static bool DPIsTCCLibrary(int dp) {
			return Helper.In<int>(dp, new int[] { 60001, 60201 });
		}

		internal static int GetTCCLibraryDP(string path) {
			return (path ?? "").Contains(".Side2.") ? 60201 : 60001;
		}

		internal Data.TCC.TCCPoint[] GetTabulatedTCCPoints(int ds, int dp) {
			if(TCCs != null) {
				// SetTabulatedTCCPoints keeps at most one curve per (DS, DP), so the first match
				// is that curve.
				var fnd = TCCs.FirstOrDefault(o => o.DS == ds && o.DP == dp);
				if(fnd != null) {
					return fnd.Points.Select(o =>
						new Data.TCC.TCCPoint(o.I, o.T, false, null)).ToArray();
				}
			}
			return null;
		}

		internal void SetTabulatedTCCPoints(IEnumerable<Data.TCC.TCCPoint> points, int ds, int dp) {
			if(TCCs == null)
				TCCs = new List<RC5Tcc>();
			var fnd = TCCs.FirstOrDefault(o => o.DS == ds && o.DP == dp);
			// Null points store an empty curve rather than removing the entry.
			var pts = (points ?? new Data.TCC.TCCPoint[0]).Select(o => new RC5TccPoint(o.I, o.T)).ToList();
			if(fnd == null) {
				fnd = new RC5Tcc(ds, dp, pts);
				TCCs.Add(fnd);
			} else {
				fnd.Points = pts;
			}
		}

		public override bool IsEmpty {
			get { return base.IsEmpty && (TCCs == null || TCCs.Count == 0); }
		}


		public RC5ProtGroupSettings Clone() {
			// MemberwiseClone shares the lists, so both are replaced with copies; null lists
			// become empty in the clone.
			RC5ProtGroupSettings rv = (RC5ProtGroupSettings)this.MemberwiseClone();
			if(Values != null)
				rv.Values = Values.Select(o => o.Clone()).ToList();
			else rv.Values = new List<RC5Val>();

			if(TCCs != null)
				rv.TCCs = TCCs.Select(o => o.Clone()).ToList();
			else rv.TCCs = new List<RC5Tcc>();

			return rv;
		}
	}
}
