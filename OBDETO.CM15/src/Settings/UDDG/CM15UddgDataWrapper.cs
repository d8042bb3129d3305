/*
 * Holds user-defined schemes, aliases, groups and parameters as UDDGData and exposes them as a
 * CM15 settings object stored under wkoUDDG. Create builds it either from the structured
 * CM15UddgSettings or from ready data. GetVal answers path/alias lookups through CMUddgExportNode.
 * ToBinary converts the data back to CM15UddgSettings and serializes them with the given object
 * version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Settings;
using OBDETO.CM15.Structs.Settings.UDDG;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using MellaVan;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.CM15.Settings.UDDG
{
	/// <summary>
	/// Обертка пользовательских схемы, алиасов (ui-name), групп и параметров.
	/// </summary>
	[Serializable, XmlRoot("CM15UddgData")]
	public sealed class CM15UddgDataWrapper : CM15BaseSettings
	{
		#region Public Constants

		public const string ROOT_TAG = "CM15UddgData";

		#endregion Public Constants

		#region Constructors

		public CM15UddgDataWrapper()
		{
			// A new instance starts stamped with the current time and holds empty data rather than
			// null.
			Time = DateTime.Now;
			Data = new UDDGData();
		}

		public CM15UddgDataWrapper(string fwVer) : this()
		{
			SetFwVer(fwVer);
		}

		#endregion Constructors

		public override eWellknownObjects Wko { get { return eWellknownObjects.wkoUDDG; } }

		public override string NodeFilter { get { return PATHMARKER; } }

		#region Public Methods

		public static CM15UddgDataWrapper Create(CM15UddgSettings stngs)
		{
			var result = new CM15UddgDataWrapper();
			result.Time = stngs.Time;
			result.FwVerStr = stngs.FwVerStr;
			result.ObjVersion = stngs.ObjVersion;

			// An empty FwVerStr gives a null version; a non-empty one must parse as
			// System.Version, or the constructor throws.
			var fwVer = Helper.IsEmpty(stngs.FwVerStr) ? null : new Version(stngs.FwVerStr);
			result.Data = CM15UddgHelper.ConvertToUDDGData(stngs, fwVer);

			return result;
		}

		public static CM15UddgDataWrapper Create(UDDGData data)
		{
			var result = new CM15UddgDataWrapper();
			// Unlike the settings overload, no firmware or object version is copied; only the time
			// is set.
			result.Time = DateTime.Now;
			result.Data = data;
			return result;
		}

		#endregion Public Methods

		#region Public Properties

		internal const string PATHMARKER = ".UDDG.";

		[XmlElement("Data")]
		public UDDGData Data { get; set; }

		#endregion Public Properties

		#region Public Methods

		public override CM15Val GetVal(string path, string alias, int? lastDS, int? lastDP, bool throwExcp = false)
		{
			// DS and DP travel as strings and are parsed back with int.Parse, so a non-numeric DS
			// or DP in the data throws FormatException.
			var val = CMUddgExportNode.GetVal(Data, path, alias, lastDS?.ToString(), lastDP?.ToString(), throwExcp);
			if (val != null)
				return new CM15Val(int.Parse(val.DS), int.Parse(val.DP), val.Val);
			// For a UDDG slot path with no stored value, Name reads as an empty string and
			// Commands as "?"; any other alias, or a missing DS/DP, yields null.
			if (Metabase.IsUDDGSlotPath(path) && lastDS != null && lastDP != null)
			{
				if (alias == nameof(SchemeExport.Name)) //"Name"
					return new CM15Val(lastDS.Value, lastDP.Value, "");
				else if (alias == nameof(SchemeGroup.Commands)) //"Commands"
					return new CM15Val(lastDS.Value, lastDP.Value, "?");
			}
			return null;
		}

		public override void SortValues()
		{
			if (Data != null)
				Data.SortValues();
		}

		public override void FilterValues(IEnumerable<StructTreeNode> nodes)
		{
			if (Data != null && nodes != null)
			{
				// Nodes without a DS are skipped and duplicates are dropped: nodes with DS 5, 5
				// and 7 give [5, 7] to FilterSchemes.
				var schemes = nodes.Where(o => o.iLastDS != null).Select(o => o.iLastDS.Value).Distinct().ToArray();
				Data.FilterSchemes(schemes);
			}
		}

		public override byte[] ToBinary(int objVer, Metabase meta, eCM15RecloserType rcType, int? subFunc)
		{
			if (Data != null)
			{
				// A null conversion result makes ToBinary return null, as does null Data.
				var stngs = CM15UddgHelper.ConvertToSettings(Data, rcType, objVer);
				if (stngs != null)
					return stngs.ToBinary(objVer);
			}
			return null;
		}

		#endregion Public Methods

		#region Public Properties

		/// <summary>
		/// Null data, a null scheme array and an empty scheme array all count as empty.
		/// </summary>
		public override bool IsEmpty { get { return Data == null || Data.Schemes == null || Data.Schemes.Length == 0; } }

		#endregion Public Properties

		#region Public Methods

		public CM15UddgDataWrapper Clone()
		{
			// The shallow copy gets its own Data from Data.Clone, so changes made through one
			// wrapper's Data do not reach the other.
			var result = (CM15UddgDataWrapper)MemberwiseClone();
			if (Data != null)
				result.Data = Data.Clone();
			return result;
		}

		protected override CM15BaseSettings CloneInternal() { return Clone(); }

		#endregion Public Methods

	} // eof class CM15UddgDataWrapper
} // eof namespace OBDETO.CM15.Settings.UDDG
