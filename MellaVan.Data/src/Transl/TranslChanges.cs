/*
 * Holds the translation rows that were edited, split by translation kind, and can be saved to and
 * loaded from a file with the XML names set by the attributes. Create keeps only rows flagged
 * Changed from per-kind row lists. Merge(dict) copies their new name and description back into
 * freshly built row lists, matched on key fields. Merge(meta, lang) writes the same values into
 * the Translation objects of enums, structs, units and hardcodes, and MergeUserInterface writes
 * them into the static TDict fields of a given type. A kind with no changes leaves its array null,
 * which every merge path checks before use.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using MellaVan.Data.DAL;

#endregion

namespace MellaVan.Data.Transl
{
	/// <summary>
	/// Хранит изменённые при переводе строки в разрезе eTranslType
	/// </summary>
	[Serializable]
	public class TranslChanges
	{
		/// <summary>
		/// Перечисления
		/// </summary>
		[XmlArray ("Enums")]
		[XmlArrayItem ("i")]
		public TranslRow[] Enums { get; set; }

		/// <summary>
		/// Элементы перечислений
		/// </summary>
		[XmlArray ("EnumValues")]
		[XmlArrayItem ("i")]
		public TranslRow[] EnumValues { get; set; }

		/// <summary>
		/// Структуры
		/// </summary>
		[XmlArray ("Structs")]
		[XmlArrayItem ("i")]
		public TranslRow[] Structs { get; set; }

		/// <summary>
		/// Члены структур
		/// </summary>
		[XmlArray ("StructMembers")]
		[XmlArrayItem ("i")]
		public TranslRow[] StructMembers { get; set; }

		/// <summary>
		/// Единицы измерения
		/// </summary>
		[XmlArray ("Units")]
		[XmlArrayItem ("i")]
		public TranslRow[] Units { get; set; }

		/// <summary>
		/// Хардкоды
		/// </summary>
		[XmlArray ("HardCodeExprs")]
		[XmlArrayItem ("i")]
		public TranslRow[] HardCodeExprs { get; set; }

		/// <summary>
		/// UserInterface
		/// </summary>
		[XmlArray ("UserInterface")]
		[XmlArrayItem ("i")]
		public TranslRow[] UserInterface { get; set; }

		/// <summary>
		/// Creates the
		/// </summary>
		/// <param name="dict">The dict.</param>
		/// <returns></returns>
		public static TranslChanges Create([NotNull] Dictionary<eTranslType, List<TranslRow>> dict)
		{
			// Returns null, not an empty object, when there is no input. The result is also null
			// when no row in any list is Changed, because r is only created once a change is
			// found.
			if (dict == null || dict.Count == 0) return null;
			TranslChanges r = null;
			foreach (var kv in dict)
				{
					var type = kv.Key;
					var rows = kv.Value;
					if (rows != null && rows.Count > 0)
						{
							// Example: an Enum list of 3 rows with 1 flagged Changed puts a
							// 1-element array in Enums, and every kind absent from dict stays
							// null.
							var changes = rows.Where(o => o.Changed).ToArray();
							if (changes.Length > 0)
								{
									// The object is created on the first non-empty change set, so
									// the result is either null or holds at least one non-empty
									// array.
									if (r == null) r = new TranslChanges();
									// A key outside the seven kinds listed here is skipped without
									// error. Dictionary keys are unique, so no array is assigned
									// twice.
									switch (type)
										{
											case eTranslType.Enum:
												r.Enums = changes;
												break;

											case eTranslType.EnumVal:
												r.EnumValues = changes;
												break;

											case eTranslType.Struct:
												r.Structs = changes;
												break;

											case eTranslType.StructMember:
												r.StructMembers = changes;
												break;

											case eTranslType.Units:
												r.Units = changes;
												break;

											case eTranslType.HardCodeExpr:
												r.HardCodeExprs = changes;
												break;
											case eTranslType.UserInterface:
												r.UserInterface = changes;
												break;
										}
								}
						}
				}
			return r;
		}
		/// <summary>
		/// Gets the changes.
		/// </summary>
		/// <param name="rowType">Type of the row.</param>
		/// <returns></returns>
		/// <exception cref="Exception"></exception>
		private TranslRow[] GetChanges(eTranslType rowType)
		{
			// Maps a kind to its stored array, which may be null. An unknown kind falls through to
			// the exception.
			switch (rowType)
				{
					case eTranslType.Enum:
						return Enums;

					case eTranslType.EnumVal:
						return EnumValues;

					case eTranslType.Struct:
						return Structs;

					case eTranslType.StructMember:
						return StructMembers;

					case eTranslType.Units:
						return Units;

					case eTranslType.HardCodeExpr:
						return HardCodeExprs;
					case eTranslType.UserInterface:
						return UserInterface;
				}
			throw new Exception (Helper.Fill ("Unsupported row type={0}", rowType));
		}
		/// <summary>
		/// Finds the original row.
		/// </summary>
		/// <param name="rowType">Type of the row.</param>
		/// <param name="change">The change.</param>
		/// <param name="rows">The rows.</param>
		/// <returns></returns>
		/// <exception cref="Exception"></exception>
		private static TranslRow FindOriginalRow(eTranslType rowType, TranslRow change, List<TranslRow> rows)
		{
			// The key fields for matching depend on the kind. Enum, Units and UserInterface match
			// on Alias only. EnumVal also needs ParentAlias, Struct and HardCodeExpr also need
			// DevSeries, and StructMember needs all three. The first match wins.
			switch (rowType)
				{
					case eTranslType.Enum:
					case eTranslType.Units:
					case eTranslType.UserInterface:
						return rows.FirstOrDefault(o => o.Alias == change.Alias);

					case eTranslType.EnumVal:
						return rows.FirstOrDefault(o => o.Alias == change.Alias
																					&& o.ParentAlias == change.ParentAlias);

					case eTranslType.Struct:
					case eTranslType.HardCodeExpr:
						return rows.FirstOrDefault(o => o.Alias == change.Alias
																					&& o.DevSeries == change.DevSeries);

					case eTranslType.StructMember:
						return rows.FirstOrDefault(o => o.Alias == change.Alias
																					&& o.ParentAlias == change.ParentAlias
																					&& o.DevSeries == change.DevSeries);
				}
			throw new Exception (Helper.Fill ("Unsupported row type={0}", rowType));
		}
		/// <summary>
		/// Merges the specified dictionary.
		/// </summary>
		/// <param name="dict">The dictionary.</param>
		public void Merge([NotNull] Dictionary<eTranslType, List<TranslRow>> dict)
		{
			if (dict == null || dict.Count == 0) return;
			foreach (var kv in dict)
				{
					var type = kv.Key;
					var rows = kv.Value;
					if (rows != null && rows.Count > 0)
					{
						// Throws for a dict key that GetChanges does not know, unlike Create,
						// which skips such keys.
						var changes = GetChanges (type);
						if (!changes.IsEmpty())
						{
							foreach (var ch in changes)
							{
								var orig = FindOriginalRow(type, ch, rows);
								if (orig != null)
								{
									// A null new value leaves the original untouched, so a change
									// that carries only a description keeps the row's current
									// name.
									if (ch.NameNew != null) orig.NameNew = ch.NameNew;
									if (ch.DescriptionNew != null) orig.DescriptionNew = ch.DescriptionNew;
								}
							}
						}
					}
				}
		}

		/// <summary>
		/// Merges dst translation with src translation
		/// </summary>
		/// <param name="dst">Dst.</param>
		/// <param name="src">Src.</param>
		/// <param name="lang">Src.</param>
		private static void Merge( [NotNull]DAL.Translation dst, DAL.Translation src, eLangs? lang)
			{
				// Nothing is merged if either side is null. Otherwise the work is done by
				// Translation.Merge with the same lang argument.
				if (src == null || dst == null) return;
				dst.Merge (src, lang);
			}
		/// <summary>
		/// Merges the specified enums.
		/// </summary>
		/// <param name="enums">The enums.</param>
		/// <param name="lang">The language.</param>
		private void Merge(IEnumerable<EnumType> enums, eLangs? lang)
		{
			if (enums == null) return;

			foreach (var enm in enums)
				{
					if (Enums != null)
						{
							// Enum-level changes are matched by Alias alone. Value changes are
							// picked by ParentAlias equal to the enum's alias and then looked up
							// by their own alias.
							var change = Enums.FirstOrDefault (o => o.Alias == enm.Alias);
							if (change != null)
								{
									Merge (enm.Name, change.NameNew, lang);
									Merge (enm.Description, change.DescriptionNew, lang);
								}
						}
					if (EnumValues != null)
						{
							foreach (var change in EnumValues.Where (o => o.ParentAlias == enm.Alias))
								{
									// A change whose value alias no longer exists in the enum is
									// ignored.
									var enmValue = enm.GetValue (change.Alias, false);
									if (enmValue != null)
										{
											Merge (enmValue.Name, change.NameNew, lang);
											Merge (enmValue.Description, change.DescriptionNew, lang);
										}
								}
						}
				}
		}
		/// <summary>
		/// Merges the specified structs.
		/// </summary>
		/// <param name="structs">The structs.</param>
		/// <param name="lang">The language.</param>
		private void Merge(IEnumerable<StructType> structs, eLangs? lang)
		{
			if (structs == null) return;
			foreach (var st in structs)
				{
					if (Structs != null)
						{
							// Struct change rows must carry a DevSeries, because reading .Value on
							// a null nullable throws InvalidOperationException. A struct name
							// reused across series is told apart by DevSeriesId.
							var change = Structs.FirstOrDefault (o => o.Alias == st.Alias
																												&& o.DevSeries.Value == st.DevSeriesId);
							if (change != null)
								{
									Merge (st.Name, change.NameNew, lang);
									Merge (st.Description, change.DescriptionNew, lang);
								}
						}
					// Member changes are matched to a struct by parent alias and series, then to a
					// member by alias. A struct with null Members is skipped.
					if (StructMembers != null && st.Members != null)
						{
							foreach (var change in StructMembers.Where (o => o.ParentAlias == st.Alias
																															 && o.DevSeries.Value == st.DevSeriesId))
								{
									var member = st.Members.FirstOrDefault (o => o.Alias == change.Alias);
									if (member != null)
										{
											Merge (member.Name, change.NameNew, lang);
											Merge (member.Description, change.DescriptionNew, lang);
										}
								}
						}
				}
		}
		/// <summary>
		/// Merges the specified units.
		/// </summary>
		/// <param name="units">The units.</param>
		/// <param name="lang">The language.</param>
		private void Merge(IEnumerable<Units> units, eLangs? lang)
		{
			// Returns early when there are no stored unit changes as well as when there are no
			// units.
			if (units == null || Units == null) return;
			foreach (var un in units)
				{
					var change = Units.FirstOrDefault (o => o.Alias == un.Alias);
					if (change != null)
						{
							Merge (un.Name, change.NameNew, lang);
							Merge (un.Description, change.DescriptionNew, lang);
						}
				}
		}
		/// <summary>
		/// Merges the specified hardcodes.
		/// </summary>
		/// <param name="hardcodes">The hardcodes.</param>
		/// <param name="lang">The language.</param>
		private void Merge(IEnumerable<HardcodeExpr> hardcodes, eLangs? lang)
		{
			if (hardcodes == null || HardCodeExprs == null) return;
			foreach (var hc in hardcodes)
				{
					var change = HardCodeExprs.FirstOrDefault (o => o.Alias == hc.Alias
																													&& o.DevSeries.Value == hc.DevSeriesId);
					if (change != null)
						{
							// Only the description is merged. Hardcode rows are built by
							// TranslRowFactory with a null name, so they never hold a new name.
							Merge (hc.Description, change.DescriptionNew, lang);
						}
				}
		}
		/// <summary>
		/// Merges the specified meta.
		/// </summary>
		/// <param name="meta">The meta.</param>
		/// <param name="lang">The language.</param>
		public void Merge([NotNull] Metabase meta, eLangs? lang)
		{
			// UserInterface changes are not applied here. They go through MergeUserInterface,
			// which works on TDict fields, not on the metabase.
			Merge (meta.Enums, lang);
			Merge (meta.Structs, lang);
			Merge (meta.Units, lang);
			Merge (meta.HardcodeExprs, lang);
		}
		// UserInterface
		public void MergeUserInterface ([NotNull]Type uiTDicts, eLangs? lang)
			{
				// With no stored UI changes, no field is read or altered.
				if (UserInterface.IsEmpty ()) return;
				// These suffixes are stripped from a translation when the Russian text does not
				// end with them, so punctuation and line endings follow the Russian entry.
				var lineSeparators = new string[] { "\r\n", "\n", "." };

				// Public fields are read with GetValue(null), so only static TDict fields take
				// part and fields of any other type are skipped.
				var fields = uiTDicts.GetFields ();
				var langs = Enum.GetValues (typeof (eLangs));
				foreach (var fld in fields)
					{
						var trans = fld.GetValue (null) as TDict;
						if (trans != null)
						{
							var change = UserInterface.FirstOrDefault (o => o.Alias == fld.Name);
							if (change != null && change.NameNew != null)
								{
									foreach (var l in langs)
										 {
										 // A non-null lang restricts the loop to that one
										 // language. A null lang processes every eLangs value.
										 if(lang!=null && !((eLangs)lang == (eLangs)l))
										continue;

												var text = change.NameNew.GetByLang ((eLangs)l, true);
												if (text != null)
													{
														// Russian text is written as given. Other languages
														// are first trimmed against the Russian entry, and
														// each separator is checked once in array order.
														// Example: the text "Open.\n" with Russian "Open"
														// loses "\n" and then ".", which gives "Open".
														if ((eLangs)l != eLangs.RU)
														 {
															var ru = trans.Get (eLangs.RU, false);
															if (ru != null)
															 {
																 foreach (var  sep in lineSeparators)
																 {
																	 if(text.EndsWith(sep) && !ru.EndsWith(sep))
																		 {
																			 text = Helper.RemoveSuffix (text, sep);
																		 }
																 }
															 }
																// A translation equal to the Russian text is not
																// stored, so the existing entry for that language is
																// left as it was.
																if (text == ru) continue;
														 }
														// Overwrites an existing entry for the language or
														// adds a new one.
														if (trans.ContainsKey ((eLangs)l))
															trans[(eLangs)l] = text;
														else
															trans.Add ((eLangs)l, text);
													}
										}
								}
						}
					}
			}

		/// <summary>
		/// Saves to the specified path.
		/// </summary>
		/// <param name="path">The path.</param>
		public void Save(string path)
		{
			// Serializes this object to the path, with each array written as a list of "i"
			// elements.
			Helper.Serialize (this, path);
		}

		/// <summary>
		/// Loads the specified path.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns></returns>
		[CanBeNull]
		public static TranslChanges Load(string path)
		{
			// May return null, as marked by CanBeNull, so callers must check the result before
			// calling Merge.
			return Helper.DeserializeFromFile<TranslChanges> (path);
		}
	}
}
