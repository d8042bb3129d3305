/*
 * An oscillogram log record: a header with the linked event log id, event code, state, recording
 * start and end, sample rate and rated frequency, plus the sample rows. The header is saved as XML
 * attributes and as a storage string of seven fields, written by ToStorage and read back by
 * FromStorage in the same order. For display, CreateCacheObjForVisualTableConvertion builds a
 * cache that loads the event logs of the given reclosers, and ToVisualTableRow uses that cache to
 * resolve the event name. ToComtrade passes the rows to the COMTRADE exporter.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.RC5.Enums;

namespace OBDETO.RC5.Logs {
	[Serializable]
	public class RC5Oscillogram : RC5BaseLogRec, IOscillogram {
		[XmlAttribute("EventLogId")]
		public int EventLogId { get; set; }
		
		[XmlAttribute("EventLogCode")]
		public int iEventCode { get; set; }

		/// <summary>
		/// A plain cast with no range check, so a stored code outside the enum gives an undefined
		/// enum value.
		/// </summary>
		public eventLogTypes_LastVer EventCode {
			get { return (eventLogTypes_LastVer)iEventCode; }
		}
		
		[XmlIgnore]
		public string Event { get; set; }
		
		[XmlAttribute("State")]
		public int State { get; set; }
		
		[XmlAttribute("TimeRecStart")]
		public DateTime TimeRecStart { get; set; }
		
		[XmlAttribute("TimeRecEnd")]
		public DateTime TimeRecEnd { get; set; }

		/// <summary>
		/// -1 means the duration has not been computed yet.
		/// </summary>
		private int fDurationMs = -1;
		[XmlIgnore]
		public int DurationMs {
			get {
				// Computed only once both times are set, then cached, so later changes to the
				// times are not reflected. For example, start 10:00:00.000 and end 10:00:01.250
				// give 1250.
				if(fDurationMs < 0 && TimeRecStart != DateTime.MinValue && TimeRecEnd != DateTime.MinValue) {
					var ts = TimeRecEnd - TimeRecStart;
					fDurationMs = (int)ts.TotalMilliseconds;
				}
				return fDurationMs;
			}
		}
		
		[XmlAttribute("SampleRate")]
		public int SampleRate { get; set; }
		
		[XmlAttribute("RatedFreq")]
		public int RatedFreq { get; set; }

		[XmlArrayItem("r"), XmlArray("Rows")]
		public RC5OscillogramRow[] Rows { get; set; }



		protected override MellaVan.Data.eSysStructs GetRecStructType() { return MellaVan.Data.eSysStructs.oscStruct; }



		public override string ToStorage(string providerVer) {
			// The field order here must match the reads in FromStorage.
			return ToStorage(providerVer, EventLogId, iEventCode, State, TimeRecStart, TimeRecEnd, SampleRate, RatedFreq);
		}

		protected override bool FromStorage(string[] parts, int startIdx) {
			// At least seven fields must exist from startIdx onward. If fewer exist, nothing is
			// assigned and false is returned; non-numeric fields make int.Parse throw.
			if(parts.Length > startIdx + 6) {
				EventLogId = int.Parse(parts[startIdx++]);
				iEventCode = int.Parse(parts[startIdx++]);
				State = int.Parse(parts[startIdx++]);
				TimeRecStart = BaseLogRec.DateTimeFromStorage(parts[startIdx++]);
				TimeRecEnd = BaseLogRec.DateTimeFromStorage(parts[startIdx++]);
				SampleRate = int.Parse(parts[startIdx++]);
				RatedFreq = int.Parse(parts[startIdx++]);
				return true;
			}
			return false;
		}


		public override LogRecCache CreateCacheObjForVisualTableConvertion(int rcType, Version fwVer, MellaVan.Data.Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, IWellknownObjectStorage[] reclosers) {
			return new OscillogramRecCache(reclosers, rcType, fwVer, lang, devMode, buildType);
		}

		public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, MellaVan.Data.Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache) {
			base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
			if(!devMode)
				dr["Id"] = Id;
			dr["EventLogId"] = EventLogId;
			// The cache must be the OscillogramRecCache built above. The name comes from the event
			// record with the same id and exact same Time; if none matches, the raw code is shown
			// as "?" followed by the number.
			dr["Event"] = (cache as RC5Oscillogram.OscillogramRecCache).FindEventName((uint)EventLogId, Time, meta, lang) ?? Helper.Fill("?{0}", iEventCode);
			dr["DurationMs"] = DurationMs;
			dr["SampleRate"] = SampleRate;
			dr["RatedFreq"] = RatedFreq;
			dr["Chart"] = true;
		}


		public void ToComtrade(string pathCFG, string eventName, OBDETO.Data.Nodes.RecloserNode recloser, MellaVan.Data.Metabase meta, eLangs lang) {
			// For example, SampleRate 32 and RatedFreq 50 give 1600 rows.
			var nrows = SampleRate * RatedFreq;
			var rec = new RC5OscillogramRow();
			// A blank row is created only to obtain a cache whose ColumnMembers describe the row
			// columns.
			var cache = rec.CreateCacheObjForVisualTableConvertion(recloser.RCType, null, meta, lang, false, eBuildTypes.defUserRelease, new IWellknownObjectStorage[] { recloser });
			JournalMethods.SaveOscAsComtrade(pathCFG, eventName, RatedFreq, nrows, Time, TimeRecStart, TimeRecEnd, cache.ColumnMembers, Rows, recloser, lang);
		}




		private class OscillogramRecCache : LogRecCache {
			private RC5EventLog _eventLog;

			public OscillogramRecCache(IWellknownObjectStorage[] reclosers, int rcType, Version fwVer, eLangs lang, bool devMode, eBuildTypes buildType)
				: base(null, rcType, fwVer, lang, devMode, buildType, GetTimeZoneOffset(reclosers)) {
				if(reclosers != null) {
					_eventLog = new RC5EventLog();
					// The event logs of all reclosers are loaded into one RC5EventLog, skipping
					// empty paths and missing files. With null reclosers, _eventLog stays null and
					// every lookup returns null.
					foreach(var r in reclosers) {
						var fn = r.GetLastJournalPath(eWellknownObjects.EventLogStorage);
						if(!Helper.IsEmpty(fn) && System.IO.File.Exists(fn))
							_eventLog.LoadFromStorage(fn, null, true);
					}
				}
			}

			public string FindEventName(uint eventLogId, DateTime time, MellaVan.Data.Metabase meta, eLangs lang) {
				if(_eventLog != null && _eventLog.RecordCount > 0) {
					// The first record matching both id and time wins.
					var fnd = _eventLog.Records.FirstOrDefault(o => o.Id == eventLogId && o.Time == time);
					if(fnd != null)
						return fnd.GetEventName(meta, lang);
				}
				return null;
			}
		}
	}
}
