/*
 * Provides the shared base for CM15 log records. It builds a record from a device record, writes
 * it as one tab-separated line and reads that line back, and fills display rows. ToStorage(params)
 * writes Id, Gn, time and ObjVer, then each argument. FromStorage reads those four fields, applies
 * an optional time filter and passes the remaining parts, from index 4, to the overload that takes
 * the parts and a start index. Values are stored as DS.DP=value for INT32 and as DS.DP.iVT=value
 * otherwise, and RCValFromStorage parses both forms.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs.Logs;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using System.Reflection;
using System.Data;

namespace OBDETO.CM15.Logs
{
	[Serializable]
    public abstract class CM15BaseLogRec:BaseLogRec
	{
		/// <summary>
		/// Запись в таблицу/файл
		/// </summary>
		/// <returns></returns>
        public abstract string ToStorage();

		public CM15BaseLogRec()
		{

		}

		protected CM15BaseLogRec(ILogRec rec, int objVer)
		{
			Id = rec.Ni;
			Gn=rec.Gn;
			// Time is kept in UTC here; ToVisualTableRow converts it back to local time using the
			// cache's base offset.
			Time = CM15StructSerializer.GetLogRecTime(rec.iDTArray).ToUniversalTime();
			ObjVer = objVer;
		}

        [XmlAttribute("Gn")]
        public uint Gn { get; set; }

        #region BaseLogRec

        protected override eDevSeries DevSeries
		{
			get { return eDevSeries.CompactMeasuringModule_CM15; }
		}



		protected override ICMSettings CreateDummySettings(Metabase meta)
		{
			return new CM15Settings(60, 18, 0, null, null, meta);
		}

		/// <summary>
		/// These columns are filled only in dev mode, as ToVisualTableRow does below.
		/// </summary>
		protected override List<System.Data.DataColumn> GetSysColumns()
		{
			List<DataColumn> baseCols = new List<DataColumn>();
			AddColumn(baseCols, "SessId", typeof(int), "Sess");
			AddColumn(baseCols, "ObjVer", typeof(int), "Obj.v");
			return baseCols;
		}


		public override void ToVisualTableRow(System.Data.DataRow dr, int rcType, Version fwVer, MellaVan.Data.Metabase meta, eLangs lang, 
			bool devMode, eBuildTypes buildType, LogRecCache cache)
		{

			dr["DateTime"] = Time.ToLocalTime(cache.BaseUtcOffset);
			dr["Id"] = Id;
            dr["Gn"] = Gn;
			dr["HasError"] = false;
			dr["Priority"]= eMsgPriority.Information;

			if (devMode)
			{
				dr["ObjVer"] = ObjVer;
				if (SessId != null)
					dr["SessId"] = SessId;
			}
		}

		#endregion

		#region Protected

        /// <summary>
        /// Shared by all instances and types; GetDataPoints fills one entry per type on its first
        /// call and returns that entry afterwards.
        /// </summary>
        private static Dictionary<Type, Dictionary<DataPointAttribute, PropertyInfo>> DataPointsCache =
            new Dictionary<Type, Dictionary<DataPointAttribute, PropertyInfo>>();

		/// <summary>
		/// Формат записи значения {ds}.{dp}={value} для INT32,
		/// для остальных типов {ds}.{dp}.{iVT}={value}, чтобы не терять тип и точность значения
		/// </summary>
		/// <param name="rcVal"></param>
		/// <returns></returns>
		private static string RCValToStorage(CM15Val rcVal)
		{
			// A null value still produces an empty field, which RCValFromStorage turns back into
			// null and RCValArrayFromStorage drops.
			if (rcVal == null)
				return "";

			string toWrite = rcVal.Val;
			// Tabs inside NVARCHAR text become <TAB>, because a raw tab would split the stored
			// line into extra fields.
			if (toWrite != null)
				if (rcVal.VT == eAtomTypes.NVARCHAR)
					if (toWrite.IndexOf('\t') >= 0)
						toWrite = toWrite.Replace('\t'.ToString(), "<TAB>");
			// For example, DS 3, DP 7 and value "42" give "3.7=42" for INT32, and "3.7.5=42" when
			// iVT is 5.
			if (rcVal.VT == eAtomTypes.INT32)
				return Helper.Fill("{0}.{1}={2}", rcVal.DS, rcVal.DP, toWrite);

			return Helper.Fill("{0}.{1}.{2}={3}", rcVal.DS, rcVal.DP,rcVal.iVT, toWrite);
		}

		protected static CM15Val RCValFromStorage(string str)
		{
			if (Helper.IsEmpty(str))
				return null;
			int j1 = str.IndexOf('.');
			int i2 = str.IndexOf('=');
			// Needs a dot before the first '=', and neither may be at position 0; otherwise the
			// entry is treated as empty.
			if (j1 <= 0 || i2 <= 0 || j1 > i2)
				return null;
			// A second dot means the entry carries an explicit type code. For "3.7.5=42", j1=1,
			// j2=3 and i2=5, so DS=3, DP=7, iVT=5 and Val="42".
			int j2 = str.IndexOf('.', j1 + 1);
			string sDS = str.Substring(0, j1);
			CM15Val rcVal = new CM15Val();
			rcVal.DS = ushort.Parse(sDS);
			string sDP = null;
			if (j2 > 0)
			{
				sDP= str.Substring(j1 + 1, j2 - j1-1);
				try
				{
					string sVT = str.Substring(j2 + 1, i2 - j2 - 1);
					rcVal.iVT = ushort.Parse(sVT);
				}
				catch (Exception)
				{
					throw;
				}
				
			}
			else
			{
				// With no second dot, as in "3.7=42", the short INT32 form is assumed.
				sDP= str.Substring(j1 + 1, i2 - j1 - 1);
				rcVal.VT = eAtomTypes.INT32;
			}

			rcVal.DP = ushort.Parse(sDP);
			rcVal.Val = str.Substring(i2 + 1);
			return rcVal;
		}

		/// <summary>
		/// Entries that parse to null are skipped, so the result can be shorter than the number of
		/// parts.
		/// </summary>
		protected CM15Val[] RCValArrayFromStorage(string[] parts, int startIdx)
		{
			List<CM15Val> vals = new List<CM15Val>();
			for (int i = startIdx; i < parts.Length; i++)
			{
				CM15Val rc = RCValFromStorage(parts[i]);
				if (rc != null)
					vals.Add(rc);
			}
			return vals.ToArray();
		}

		/// <summary>
		/// Each argument adds a tab-prefixed field, and each element of a CM15Val array adds its
		/// own field. The parsing side must therefore read them back in the same order.
		/// </summary>
		protected string ToStorage(params object[] args)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Id);
			sb.Append('\t');
			sb.Append(Gn);
			sb.Append('\t');
			sb.Append(DateTimeToStorage(Time));
			sb.Append('\t');
			sb.Append(ObjVer);
			foreach (object val in args)
			{
				if (val is CM15Val[])
				{
					CM15Val[] rcvals = (CM15Val[])val;
					foreach (CM15Val rcval in rcvals)
					{
						sb.Append('\t');
						sb.Append(RCValToStorage(rcval));
					}
				}
				else
				{
					sb.Append('\t');
					if (val is CM15Val)
						sb.Append(RCValToStorage((CM15Val)val));
					else if (val is string)
						sb.Append((string)val);
					else if (val is DateTime)
					{
						DateTime dt = (DateTime)val;
						String dtsv = DateTimeToStorage(dt);
						sb.Append(dtsv);
					}
					else if (val is float[])
					{
						// Floats are packed as 4 bytes each and written as one compact hex field.
						float[] faVal = (float[])val;
						byte[] bbuf = new byte[faVal.Length * 4];
						System.Buffer.BlockCopy(faVal, 0, bbuf, 0, bbuf.Length);
						sb.Append(Helper.ByteArrayToCompactHex(bbuf));
					}
					else
						sb.Append(val);
				}
			}
			return sb.ToString();
		}

		public override bool FromStorage(string str, bool withSysColumns,
		   DateTime? dateFrom = null, DateTime? dateTo = null)
		{
			if (Helper.IsEmpty(str))
				return false;
			string[] parts = str.Split('\t');
			// Lines with fewer than four fields are rejected.
			if (parts.Length >= 4)
			{
				Id = uint.Parse(parts[0]);
				Gn = uint.Parse(parts[1]);				
				Time = BaseLogRec.DateTimeFromStorage(parts[2]);
				// The time filter runs before ObjVer and the value fields are parsed, so filtered
				// records are not parsed further. Both bounds are inclusive.
				if (dateFrom != null)//Признак фильтрации по времени включен
				{
					DateTime dtFrom = (DateTime)dateFrom;
					if (Time < dtFrom)
						return false;
				}
				if (dateTo != null)//Признак фильтрации по времени включен
				{
					DateTime dtTo = (DateTime)dateTo;
					if (Time > dtTo)
						return false;
				}

				ObjVer = int.Parse(parts[3]);


				return FromStorage(parts, 4);
			}
			return false;
		}

		/// <summary>
		/// Formats a value according to the member's editor type and then appends the unit name
		/// when withUnits is set.
		/// </summary>
		protected static string RCValToStringM(CM15Val val, eLangs lang, Metabase meta, StructMember member, bool withUnits = true)
		{
			string resVal = ""; 
			switch (member.EditorTypeId.Value)
			{
				case eEditorTypes.Enum:
					EnumVal enumVal = member.EnumType.GetValue(val.AsInt, false);
					if (enumVal != null)
						resVal = enumVal.Name.GetByLang(lang, false);
					else resVal = val.ToString2();
					break;
				case eEditorTypes.HexNumber:
					resVal = val.AsInt.ToString("X");
					break;
				case eEditorTypes.DateTime:
					// A missing date returns null, without units.
					if(val.AsDateTime==null)
					{
						return null;
					}
					     DateTime dt =(DateTime)val.AsDateTime;
						resVal =  BaseLogRec.GetDateTimeFormat((DateTime)val.AsDateTime);
					break;
				case eEditorTypes.Timespan:
					
					// Returns early without units. Without a TimeSpanEditor, resVal stays empty
					// and only the units are appended.
					if (member.EditorConfig != null && member.EditorConfig.TimeSpanEditor!=null)
					{
						var tse = member.EditorConfig.TimeSpanEditor;
						return tse.AsString(tse.AsTimeSpan(val.AsInt));
					}
					break;
				case eEditorTypes.String:
				case eEditorTypes.Text:
					resVal = val.AsString;
					break;
				case eEditorTypes.Bool:
					 resVal = meta.GetSysEnumValName(null, eSysEnums.BoolDict, 
						val.AsInt == 0 ? 0 : 1, lang);
					break;
				case eEditorTypes.Numeric:
					int scale = 0;
					if (member.EditorConfig != null && member.EditorConfig.NumericEditor != null)
						scale = member.EditorConfig.NumericEditor.Scale;
					switch (val.VT)
					{
						case eAtomTypes.INT32:
							// With scale 2, the format becomes "{0:F2}" and the integer is
							// multiplied by CM15Val.GetKfc(2) before formatting.
							if (scale > 0)
							{
								double kfc = CM15Val.GetKfc(scale);
								string format = Helper.Fill("{{0:F{0}}}", scale);
								resVal = Helper.Fill(format, val.AsInt * kfc);
							}
							else resVal = val.AsInt.ToString();
							break;
						// Value types other than INT32 and FLOAT leave resVal empty.
						case eAtomTypes.FLOAT:
							resVal = Helper.Fill("{0:F4}", val.AsDouble);
							break;
					}
					break;

			}

			if (withUnits)
				if (member.Units != null)
					resVal += member.Units.Name.GetByLang(lang, false);
			return resVal;
		}
		#endregion

		/// <summary>
		/// Only properties with exactly one DataPointAttribute are included, keyed by that
		/// attribute instance.
		/// </summary>
		internal static Dictionary<DataPointAttribute, PropertyInfo> GetDataPoints(Type type)
		{
			Dictionary<DataPointAttribute, PropertyInfo> props = null;
			if (DataPointsCache.TryGetValue(type, out props))
				return props;
			props = new Dictionary<DataPointAttribute, PropertyInfo>();
			foreach (PropertyInfo pi in type.GetProperties())
			{
				var attrs = pi.GetCustomAttributes(typeof(DataPointAttribute), false);
				if (attrs.Length != 1)
					continue;
				DataPointAttribute attr = (DataPointAttribute)attrs[0];
				props.Add(attr, pi);
			}
			DataPointsCache.Add(type, props);

			return props;
		}

		/// <summary>
		/// providerVer is ignored, and the call goes to the subclass's parameterless ToStorage.
		/// </summary>
		public override string ToStorage(string providerVer)
		{
			return this.ToStorage();
		}
	}
}
