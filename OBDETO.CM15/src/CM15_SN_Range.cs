/*
 * Maps a device serial number to a CM15 type and revision using ranges read from an XML file at
 * PathService.CM15_SN_RangesPath. Find loads the ranges once under a lock and returns the first
 * range whose bounds contain the id. The FindRevision overloads combine that lookup with the
 * revision stored in a system state.
 */
using System;
using System.Xml.Serialization;
using System.Linq;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using CYDENOR.Common;

namespace OBDETO.CM15
{
	/// <summary>
	/// This class contains configured data for identifying recloser device type (CM15 etc.) by its serial number.
	/// </summary>
	[Serializable]
	public class CM15_SN_Range
	{
		#region Public Properties

		[XmlAttribute("CMtype")]
		public eCM15Type CMtype { get; set; }
		[XmlAttribute("Rev")]
		public eCM15Revision Revision { get; set; }
		[XmlAttribute("Mask")]
		public string Mask { get; set; }
		[XmlAttribute("Min")]
		public uint Min { get; set; }
		[XmlAttribute("Max")]
		public uint Max { get; set; }

		#endregion Public Properties

		public static CM15_SN_Range Find(uint deviceId)
		{
			lock (_syncObj)
			{
				if (Cached == null)
					Cached = Helper.DeserializeFromFile<CM15_SN_Range[]>(PathService.CM15_SN_RangesPath);
				// Min and Max are inclusive; with overlapping ranges the first one in file order
				// wins, and no match gives null.
				return Cached.FirstOrDefault(o => (deviceId >= o.Min && deviceId <= o.Max));
			}
		}

		public static eCM15Revision? FindRevision(uint deviceId)
		{
			var range = Find(deviceId);
			if (range != null)
				return range.Revision;
			return null;
		}

		/// <summary>
		/// Работает только для CM15
		/// </summary>
		public static eCM15Revision FindRevision(ICMSysState ss, uint? deviceId)
		{
			eCM15Revision eCmRevision = eCM15Revision.None;
			if (ss != null)
			{
				// The value at DS 2009, DP 4 is cast directly to eCM15Revision; a missing value
				// leaves None.
				var valU6 = ss.GetVal(2009, 4, default(eBuildTypes));
				eCmRevision = valU6 != null ? (eCM15Revision)valU6.AsInt : eCM15Revision.None; 
			}
				
			if (deviceId != null)
			{
				var rev = FindRevision(deviceId.Value);
				// A serial-number match overrides the state's revision; with no match, or no
				// deviceId, the state's value (or None) is returned.
				if (rev != null && eCmRevision != rev)
					eCmRevision = rev.Value;
			}

			return eCmRevision;
		}

		#region Private Fields

		/// <summary>
		/// Loaded on first use and never reloaded for the rest of the process; _syncObj guards both
		/// the load and the reads.
		/// </summary>
		private static CM15_SN_Range[] Cached;

		private static object _syncObj = new object();

		#endregion Private Fields
	} // eof class CM15_SN_Range
} // eof namespace OBDETO.CM15
