#region using

using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using TctpTranslation = MellaVan.Data.DAL.Translation;

#endregion

namespace MellaVan.Data.Transl
{
	/// <summary>
	/// Generates TranslRows
	/// </summary>
	public class TranslRowFactory
	{


		/// <summary>
		/// Determines whether [is wellknown name] [the specified alias].
		/// </summary>
		/// <param name="alias">The alias.</param>
		/// <param name="obj">The object.</param>
		/// <param name="meta">The meta.</param>
		/// <returns>
		///   <c>true</c> if [is wellknown name] [the specified alias]; otherwise, <c>false</c>.
		/// </returns>
		static bool IsWellknownName(string alias, DAL.NamedObj obj, Metabase meta)
		{
			// A null object is never well known.
			if (obj != null)
				{
					var wke = meta.GetSysEnum (null, eSysEnums.WkEntity);
					var v = wke.GetValue (alias, false);
					// A name counts as well known only when its English name equals the English
					// name of the same alias in the well-known entity enumeration.
					if (v != null && v.NameEN == obj.NameEN)
						{
							return true;
						}
				}
			return false;
		}
		/// <summary>
		/// Gets the enums.
		/// </summary>
		/// <param name="meta">The meta.</param>
		/// <param name="series">The series.</param>
		/// <returns></returns>
		private static List<TranslRow> GetEnums(Metabase meta, eDevSeries? series)
		{
			var res = new List<TranslRow>();
			foreach (var enm in meta.Enums)
				{
					// Enums without a series belong to every series and are always included; the
					// nested if is the filter only when both are set.
					if(enm.DevSeriesId != null && series != null)
					if (enm.DevSeriesId != series.Value)  continue;
					var r = new TranslRow (eTranslType.Enum, enm.Alias, enm.Name, enm.Description)
									{ DevSeries = enm.DevSeriesId };
					res.Add (r);
				}
			return res;
		}
		/// <summary>
		/// Gets the enum vals.
		/// </summary>
		/// <param name="meta">The meta.</param>
		/// <param name="series">The series.</param>
		/// <returns></returns>
		private static List<TranslRow> GetEnumVals(Metabase meta, eDevSeries? series)
		{
			var res = new List<TranslRow>();
			TranslRow r;
			foreach (var enm in meta.Enums)
				{
					if (enm.DevSeriesId != null && series != null)
						if (enm.DevSeriesId != series.Value) continue;
					foreach (var v in enm.Values)
					{
						r = new TranslRow (eTranslType.EnumVal, v.Alias, v.Name, v.Description)
										{ParentAlias = enm.Alias,
										DevSeries = enm.DevSeriesId};
								// The well-known entity enumeration is itself the reference, so
								// its own values are never flagged, which keeps them in the output
								// when withWKE is false.
								if(enm.Alias!= Metabase.GetAlias (eSysEnums.WkEntity))
									r.IsWellknownName = IsWellknownName (v.Alias, v, meta);
						res.Add (r);
					}
				}
			return res;
		}
		/// <summary>
		/// Gets the structs.
		/// </summary>
		/// <param name="meta">The meta.</param>
		/// <param name="series">The series.</param>
		/// <returns></returns>
		private static List<TranslRow> GetStructs(Metabase meta, eDevSeries? series)
		{
			var res = new List<TranslRow>();
			foreach (var st in meta.Structs)
				{
					// Unlike enums, a structure without a series is excluded whenever a series is
					// requested.
					if (series == null || st.DevSeriesId == series.Value)
						{
							var r = new TranslRow (eTranslType.Struct, st.Alias, st.Name, st.Description)
							{DevSeries = st.DevSeriesId};
							res.Add (r);
						}
				}
			return res;
		}
		/// <summary>
		/// Gets the struct members.
		/// </summary>
		/// <param name="meta">The meta.</param>
		/// <param name="series">The series.</param>
		/// <returns></returns>
		private static List<TranslRow> GetStructMembers(Metabase meta, eDevSeries? series)
		{
			var res = new List<TranslRow>();
			TranslRow r;
			foreach (var st in meta.Structs)
				{
					if (series == null || st.DevSeriesId == series.Value)
						{
							// Members are listed by position so translators see them in
							// declaration order.
							foreach (var v in st.Members.OrderBy (o=>o.Position))
								{
									r = new TranslRow (eTranslType.StructMember, v.Alias, v.Name, v.Description)
													{DevSeries = st.DevSeriesId,
														ParentAlias = st.Alias,
														IsWellknownName = IsWellknownName(v.NewAlias??v.Alias, v, meta)
													};
									res.Add (r);
								}
						}
				}
			return res;
		}
		/// <summary>
		/// Gets the hardcode expr.
		/// </summary>
		/// <param name="meta">The meta.</param>
		/// <param name="series">The series.</param>
		/// <returns></returns>
		private static List<TranslRow> GetHardcodeExpr(Metabase meta, eDevSeries? series)
																											
		{
			var res = new List<TranslRow>();
			foreach (var hc in meta.HardcodeExprs)
				{
					if (series == null || hc.DevSeriesId == series.Value)
						{
							// Fixed expressions have no name to translate, only a description.
							var r = new TranslRow (eTranslType.HardCodeExpr, hc.Alias, null, hc.Description)
							{DevSeries = hc.DevSeriesId};
							res.Add (r);
						}
				}
			return res;
		}
		/// <summary>
		/// Gets the units.
		/// </summary>
		/// <param name="meta">The meta.</param>
		/// <returns></returns>
		private static List<TranslRow> GetUnits(Metabase meta)
		{
			// Units take no series filter; every unit is always listed.
			var res=new List<TranslRow>(meta.Units.Length);
			foreach (var v in meta.Units)
				{
					var r = new TranslRow (eTranslType.Units, v.Alias, v.Name, v.Description);
					res.Add (r);
				}
			return res;
		}
		/// <summary>
		/// Gets the user interface.
		/// </summary>
		/// <param name="uiTDicts">The user interface t dicts.</param>
		/// <returns></returns>
		private static List<TranslRow> GetUserInterface(Type uiTDicts)
		{
			// Only public fields holding a TDict become rows; the field name is the alias later
			// matched in MergeUserInterface.
			var fields = uiTDicts.GetFields ();
			var res = new List<TranslRow> (fields.Length);
			foreach (var fld in fields)
				{
					var trans = fld.GetValue (null) as TDict;
					if (trans != null)
						{
							var tr = new TctpTranslation();
							foreach (var kv in trans)
								{
									// Empty texts are skipped so a language without text stays
									// unset in the row.
									if(!Helper.IsEmpty (kv.Value))
									tr.SetText (kv.Value, kv.Key);
								}
							var r = new TranslRow (eTranslType.UserInterface, fld.Name, tr, null);
							res.Add (r);
						}
				}
			return res;
		}
		/// <summary>
		/// Creates the rows.
		/// </summary>
		/// <param name="rowType">Type of the row.</param>
		/// <param name="meta">The meta.</param>
		/// <param name="uiTDicts">The user interface t dicts.</param>
		/// <param name="series">The series.</param>
		/// <returns></returns>
		/// <exception cref="Exception"></exception>
		private static List<TranslRow> CreateRows(eTranslType rowType, Metabase meta, Type uiTDicts, eDevSeries? series)
		{
			switch (rowType)
				{
					case eTranslType.Enum:
						return GetEnums (meta, series);
					case eTranslType.EnumVal:
						return GetEnumVals (meta, series);
					case eTranslType.Struct:
						return GetStructs (meta, series);
					case eTranslType.StructMember:
						return GetStructMembers (meta, series);
					case eTranslType.Units:
						return GetUnits (meta);
					case eTranslType.HardCodeExpr:
						return GetHardcodeExpr (meta, series);
					case eTranslType.UserInterface:
						return GetUserInterface (uiTDicts);
				}
			throw new Exception (Helper.Fill ("Unsupported row type={0}", rowType));
		}

		/// <summary>
		/// Creates the rows.
		/// </summary>
		/// <param name="rowType">Type of the row.</param>
		/// <param name="meta">The meta.</param>
		/// <param name="uiTDicts">The user interface t dicts.</param>
		/// <param name="series">The series.</param>
		/// <param name="withWKE">if set to <c>true</c> [with WKE].</param>
		/// <returns></returns>
		public static List<TranslRow> CreateRows(eTranslType rowType, Metabase meta, Type uiTDicts, eDevSeries? series, bool withWKE)
		{
			var res=CreateRows (rowType, meta, uiTDicts, series);
      if (!withWKE)
      return res.Where (o => o.IsWellknownName == false).ToList ();
      return res;
      }
		}
	}
