/*
 * Reads a versioned XML metabase into in-memory tables with generated ids, and writes metabase
 * data back out as XML, binary file storage, an SQL script or a flat node slice. The constructor
 * reads global props, units and enums first, then each device section in a fixed order, so later
 * sections can look up objects that earlier ones created. References that may point forward are
 * kept as strings in lookup dictionaries and resolved by LateBinding once every device is read.
 * These include member paths, user-function calls and nested struct types. The static XML writers
 * work from a Metabase object, while the storage and SQL exports write the tables parsed here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using System.Data.SqlTypes;
using System.Globalization;
using CondGroup = MellaVan.Data.DAL.CondGroup;
using Func = MellaVan.Data.DAL.Func;

namespace MellaVan.Data
{
	/// <summary>
	/// XML хранилище Метабазы
	/// </summary>
	internal class MetabaseXml
	{
		#region Consts

		/// <summary>
		/// Element names built with nameof equal the member names, so EL_Structs is the text
		/// Structs; renaming one of those members changes the XML element it reads and writes.
		/// </summary>
		private const string EL_HardcodeExprs = nameof(HardcodeExprs);
		private const string EL_Structs = nameof(Structs);
		private const string EL_EditorConfig = nameof(EditorConfig);
		/// <summary>
		/// Attribute that replaces a translation's language texts with the alias of a well-known
		/// entity value; TransToXml writes it and TransFromXml resolves it through GetWkEntity.
		/// </summary>
		private const string WkeRefAttr = "Wke";
		private const string EL_Funcs = "Functions";
		private const string EL_Props = nameof(Props);
		private const string EL_CondGroups = nameof(CondGroups);
		/// <summary>
		/// Attribute holding the name of a root condition group, used both for references from
		/// editors and expressions and for child entries inside a group's Childs list.
		/// </summary>
		private const string ATTR_CondGroupRef = "CondGroupRef";
		private const string EL_Softwares = nameof(Softwares);
		private const string EL_ObjVers = nameof(ObjVers);
		private const string EL_FWVersions = nameof(FWVersions);
		private const string EL_MsgLists = nameof(MsgLists);
		/// <summary>
		/// Names of all eStdFunc members; a func element whose Alias is one of them is read as a
		/// standard function, and any other alias as a user function.
		/// </summary>
		private static string[] StdFuncAliases = System.Enum.GetNames(typeof(eStdFunc));
		private const string XML_ROOT = nameof(Metabase);
		private const string EL_DeviceProfiles = "DeviceProfiles";

		private const string ATTR_Version = nameof(Version);
		/// <summary>
		/// Only format 2 is read; a root without a Version attribute counts as 1 and is rejected by
		/// the constructor, and CreateDocument_v2 stamps this value.
		/// </summary>
		private const int VER = 2;
		private const string EL_Units = "Units";
		private const string EL_CmdBlocks = "CmdBlocks";
		#endregion

		#region lookups

		/// <summary>
		/// Hardcode expressions by UniqueKey, so a repeated definition with the same key returns
		/// the first instance instead of creating a new one.
		/// </summary>
		readonly Dictionary<string, HardcodeExpr> key_x_Hardcode = new Dictionary<string, HardcodeExpr>();
		/// <summary>
		/// Member paths of hardcode items as read from XML, in the form StructAlias.MemberAlias;
		/// resolved to StructMember objects in LateBinding once all structs are known.
		/// </summary>
		readonly Dictionary<HardcodeExprItem, string> hardcode_x_memberPath = new Dictionary<HardcodeExprItem, string>();
		/// <summary>
		/// Alias of the struct type a member is declared as; kept until LateBinding because the
		/// referenced struct may appear later in the same device section.
		/// </summary>
		readonly Dictionary<StructMember, string> member_x_StructTypeAlias = new Dictionary<StructMember, string>();
		/// <summary>
		/// Translations keyed by UniqueKey, which deduplicates identical texts so they share one
		/// Translation and one Id; its values form the Translations table.
		/// </summary>
		readonly Dictionary<string, Translation> key_x_Tanslation = new Dictionary<string, Translation>();
		/// <summary>
		/// User functions by unique key, used to reject a second definition with the same alias in
		/// one series.
		/// </summary>
		readonly Dictionary<string, Func> key_x_Func = new Dictionary<string, Func>();
		/// <summary>
		/// Pending member paths of Member-type function arguments, resolved in FuncArgLateBinding.
		/// </summary>
		readonly Dictionary<FuncArg, string> funcArg_x_memberPath = new Dictionary<FuncArg, string>();
		/// <summary>
		/// Pending user-function keys of UserFunc arguments; a called function may be defined after
		/// its caller, so resolution waits for LateBinding.
		/// </summary>
		readonly Dictionary<FuncArg, string> funcArg_x_userFuncKey = new Dictionary<FuncArg, string>();
		/// <summary>
		/// Root condition groups by name for each series; only the three series seeded here have a
		/// map, and readers index it directly by series, so a group or reference under any other
		/// series fails with KeyNotFoundException.
		/// </summary>
		readonly Dictionary<eDevSeries, Dictionary<string, CondGroup>> name_x_RootCondGroup = new Dictionary<eDevSeries, Dictionary<string, CondGroup>>()
			{
			{eDevSeries.APN5, new Dictionary<string, CondGroup>()},
			{eDevSeries.APN6, new Dictionary<string, CondGroup>()},
			{eDevSeries.REC10M, new Dictionary<string, CondGroup>()},
			};
		/// <summary>
		/// Member path of each condition, resolved in SetCondMember after structs are read.
		/// </summary>
		readonly Dictionary<Cond, string> cond_x_memberPath = new Dictionary<Cond, string>();
		/// <summary>
		/// Alias of the enum value a condition compares against; resolved against the enum type of
		/// the condition's bound member.
		/// </summary>
		readonly Dictionary<Cond, string> cond_x_enumValAlias = new Dictionary<Cond, string>();
		/// <summary>
		/// Every software and software package by UniqueKey; packages share this map, so a pack's
		/// Ref items are looked up here, and its values form the Soft table.
		/// </summary>
		readonly Dictionary<string, Soft> key_x_Soft = new Dictionary<string, Soft>();

		#endregion

		#region tables
		/// <summary>
		/// Flat row tables filled as a side effect of parsing; they are private and are only
		/// written out by SaveToStorage and SaveAsSQL.
		/// </summary>
		readonly List<EnumVal> EnumVals = new List<EnumVal>();
		readonly List<Msg> Msgs = new List<Msg>();
		readonly List<CheckEdit> CheckEdits = new List<CheckEdit>();
		readonly List<TextEdit> TextEdits = new List<TextEdit>();
		readonly List<NumericEdit> NumericEdits = new List<NumericEdit>();
		readonly List<DateTimeEdit> DateTimeEdits = new List<DateTimeEdit>();
		readonly List<TimeSpanEdit> TimeSpanEdits = new List<TimeSpanEdit>();
		readonly List<ComboEdit> ComboEdits = new List<ComboEdit>();
		readonly List<ComboEditItem> ComboEditItems = new List<ComboEditItem>();
		readonly List<Editor> EditorConfig = new List<Editor>();
		readonly List<EditorVariant> EditorVariants = new List<EditorVariant>();
		readonly List<HardcodeExprItem> HardcodeExprItems = new List<HardcodeExprItem>();
		readonly List<CmdDescr> CmdDescrs = new List<CmdDescr>();
		readonly List<Cond> Conds = new List<Cond>();
		readonly List<Expr> Exprs = new List<Expr>();
		readonly List<DAL.Override> Overrides = new List<DAL.Override>();
		readonly List<SoftPack> SoftPacks = new List<SoftPack>();
		readonly List<SoftPackItem> SoftPackItems = new List<SoftPackItem>();
		readonly List<StructMember> StructMembers = new List<StructMember>();
		readonly List<ObjVer> ObjVers = new List<ObjVer>();
		readonly List<FuncArg> FuncArgs = new List<FuncArg>();

		#endregion

		/// <summary>
		/// Data and structure versions read from system properties; _dbDataVer decides how
		/// NumericEditFromXml derives RangeIsUnknown, so it must be set before any struct is
		/// parsed.
		/// </summary>
		private Version _dbDataVer;
		private Version _dbStructVer;

		#region ctor
		/// <summary>
		/// Parses the whole document eagerly; any missing reference, duplicate key or malformed
		/// required attribute throws out of the constructor.
		/// </summary>
		public MetabaseXml(XmlDocument doc)
		{
			if (doc == null)
				throw new ArgumentNullException("doc");
			// The root must be named Metabase; otherwise nothing is parsed.
			if (doc.DocumentElement.Name != XML_ROOT)
				throw new Exception(Helper.Fill("Root element \"{0}\" missing", XML_ROOT));
			// Every reader draws ids from this generator, so ids reflect the order in which
			// elements are parsed.
			IDGen = new IDGenerator();
			// FindFWVer indexes this cache by series without a check, so every eDevSeries value
			// gets an empty map here; Distinct skips repeated values when two names share a
			// number.
			this.cachedFWVers = new Dictionary<eDevSeries, Dictionary<Version, FWver>>();
			foreach (eDevSeries devSeries in System.Enum.GetValues(typeof(eDevSeries)).Cast<eDevSeries>().Distinct())
				cachedFWVers.Add(devSeries, new Dictionary<Version, FWver>());

			// All collections are created before parsing because the readers append to them as
			// they go.
			FWVersions = new List<FWver>();
			SoftPackDtos = new List<SoftPackDto>();
			CondGroups = new Dictionary<int, CondGroup>();
			CondGroupChilds = new List<CondGroupChild>();
			HardcodeExprs = new List<HardcodeExpr>();
			Funcs = new List<Func>();
			Structs = new List<StructType>();
			CmdBlocks = new List<CmdBlock>();
			Enums = new List<EnumType>();
			MsgLists = new List<MsgList>();
			XmlElement metabaseElem = doc.DocumentElement;
			{
				// A missing Version attribute means format 1.
				int xml_ver = AttrAsNullableInt(metabaseElem, ATTR_Version) ?? 1;
				if (xml_ver == VER)
				{
					// Props must come first: the two version properties are read right away, and
					// GetPropVal throws if either is missing.
					Props = PropsFromXml(metabaseElem);
					// new Version throws on text that is not a dotted version such as 2.1.
					_dbDataVer = new Version(GetPropVal("DbDataVer"));
					_dbStructVer = new Version(GetPropVal("DbStructVer"));
					// Units are global and read before any device, so struct members and TimeSpan
					// editors can find them by alias.
					Units = UnitsFromXml(metabaseElem);
					// Global enums are read with a null series, so their values may not carry FW
					// bounds: EnumValuesFromXml needs a series to check them.
					Enums.AddRange(EnumsFromXml(metabaseElem, null));
					// DeviceProfiles is optional; without it no device section is read and
					// LateBinding does not run.
					XmlElement devsElem = GetFirstElement(metabaseElem, EL_DeviceProfiles);
					{
						if (devsElem != null)
						{
							eDevSeries devSeries;
							// Sections of one Dev element are read in this fixed order whatever
							// their order in the XML, because each is found by name; each step
							// relies on tables filled by the steps before it, including those of
							// earlier devices.
							foreach (XmlElement devElem in GetElements(devsElem, "Dev"))
							{
								devSeries = AttrAsEnum<eDevSeries>(devElem, "Alias");
								// FW versions come first so FindFWVer can validate the FW bounds
								// of the device's enum values and struct members.
								FWVersions.AddRange(FWVersFromXml(devElem, devSeries));
								// Softwares must precede SoftPacks, whose items refer to software
								// by unique key.
								SoftsFromXml(devElem, devSeries);
								SoftPackDtos.AddRange(SoftPacksFromXml(devElem, devSeries));
								// Device enums are read before message lists, struct members and
								// combo editors, which look enums up by alias.
								Enums.AddRange(EnumsFromXml(devElem, devSeries));
								MsgLists.AddRange(MsgListsFromXml(devElem, devSeries));
								// Condition groups come before structs, since editor variants and
								// expressions resolve CondGroupRef immediately against root groups
								// already read.
								CondGroupsFromXml(devElem, devSeries);
								// Hardcode expressions and functions come before structs:
								// EditorConfigFromXml resolves HardcodeExprRef and
								// NumericEditFromXml resolves MinValFunc and MaxValFunc on the
								// spot.
								HardcodeExprsFromXml(devElem, devSeries);
								FuncsFromXml(devElem, devSeries);
								Structs.AddRange(StructsFromXml(devElem, devSeries));
								// Command blocks come last, as they look up members of the series'
								// commands struct.
								CmdBlocks.AddRange(CmdBlocksFromXml(devElem, devSeries));
							}
							// связываем индитификаторы с ссылками
							LateBinding();
						}
					}
				}
				else throw new Exception(Helper.Fill("Unsupported XML metabase format version={0}", xml_ver));
			}
		}
		#endregion

		/// <summary>
		/// One id sequence per table; readers take the next id as each object is created.
		/// </summary>
		internal IDGenerator IDGen { get; private set; }

		#region tables

		/// <summary>
		/// Parsed software packages with their item lists; the matching header and item rows are
		/// kept separately in SoftPacks and SoftPackItems.
		/// </summary>
		internal List<SoftPackDto> SoftPackDtos { get; private set; }
		internal List<Prop> Props { get; private set; }
		internal List<Units> Units { get; private set; }
		internal List<FWver> FWVersions { get; private set; }
		internal List<EnumType> Enums { get; private set; }
		internal List<MsgList> MsgLists { get; private set; }
		/// <summary>
		/// Both properties return a new list on each call, so changing the result does not touch
		/// the lookup dictionaries.
		/// </summary>
		internal List<Translation> Translations { get { return key_x_Tanslation.Values.ToList(); } }
		internal List<Soft> Softwares { get { return key_x_Soft.Values.ToList(); } }
		internal List<StructType> Structs { get; private set; }
		/// <summary>
		/// Every condition group by Id, roots and nested children alike; filled by
		/// CondGroupFromXml.
		/// </summary>
		internal Dictionary<int, CondGroup> CondGroups { get; private set; }
		/// <summary>
		/// Parent-child rows with positions, one per child entry, whether the child was inlined or
		/// referenced.
		/// </summary>
		internal List<CondGroupChild> CondGroupChilds { get; private set; }
		internal List<HardcodeExpr> HardcodeExprs { get; private set; }
		internal List<Func> Funcs { get; private set; }
		internal List<CmdBlock> CmdBlocks { get; private set; }

		#endregion

		#region helpers

		/// <summary>
		/// Throws ArgumentException from Dictionary.Add on the first repeated Id; otherwise returns
		/// without effect.
		/// </summary>
		private static void TestUniqueId(IEnumerable<IIdObj> objs)
		{
			Dictionary<int, IIdObj> d = new Dictionary<int, IIdObj>();
			foreach (var obj in objs)
				d.Add(obj.Id, obj);
		}

		/// <summary>
		/// Null-safe id for optional references, used to fill the nullable Id fields that mirror
		/// object references.
		/// </summary>
		private static int? GetObjId(IIdObj obj)
		{
			if (obj != null)
				return obj.Id;
			else
				return null;
		}

		/// <summary>
		/// Записать атрибут
		/// </summary>
		private static void WriteAttr(XmlElement elem, string name, string value)
		{
			// Writes nothing for a null element, empty name or empty value, so optional attributes
			// simply disappear; every typed overload below ends up here.
			if (elem == null)
				return;
			if (Helper.IsEmpty(name))
				return;
			if (Helper.IsEmpty(value))
				return;
			elem.SetAttribute(name, value);
		}

		/// <summary>
		/// Получить атрибут
		/// </summary>
		private static string Attr(XmlElement elem, string name)
		{
			// Returns null when the element or name is empty or the attribute is absent; callers
			// treat null as missing.
			if (elem != null && !Helper.IsEmpty(name))
			{
				var res = elem.Attributes[name];
				if (res != null)
					return res.Value;
			}
			return null;
		}

		/// <summary>
		/// Записать атрибут тип перечисления
		/// </summary>
		private static void WriteAttr(XmlElement elem, string name, Enum value)
		{
			// A null nullable enum boxes to null, so passing a cast such as (eEditorTypes?)null
			// writes no attribute; otherwise the member name is written.
			if (value == null)
				return;
			WriteAttr(elem, name, value.ToString());
		}

		/// <summary>
		/// Получить типизированный атрибут типа перечисления
		/// </summary>
		private static T AttrAsEnum<T>(XmlElement elem, string name) where T : struct
		{
			var attr = Attr(elem, name);
			// Enum.Parse is case-sensitive and throws on a missing attribute or an unknown name,
			// which makes the attribute required.
			T val = (T)System.Enum.Parse(typeof(T), attr);
			return val;
		}

		/// <summary>
		/// Получить типизированный атрибут типа перечисления допускающего null
		/// </summary>
		private static T? AttrAsNullableEnum<T>(XmlElement elem, string name) where T : struct
		{
			var attr = Attr(elem, name);
			// Missing or empty text gives null; a present but unknown name still throws.
			if (!Helper.IsEmpty(attr))
			{
				T val = (T)System.Enum.Parse(typeof(T), attr);
				return val;
			}
			else
				return null;
		}

		/// <summary>
		/// Записать атрибут с боолевым значением
		/// </summary>
		private static void WriteAttr(XmlElement elem, string name, bool value)
		{
			// bool.ToString gives True or False; both bool parsers below accept any casing.
			WriteAttr(elem, name, value.ToString());
		}

		/// <summary>
		/// Получить типизированный атрибут bool
		/// </summary>
		private static bool AttrAsBool(XmlElement elem, string name)
		{
			var attr = Attr(elem, name);
			// An absent attribute reads as false, which is why optional flags are written only
			// when true.
			return attr != null && bool.Parse(attr);
		}

		/// <summary>
		/// Получить типизированный атрибут bool - NULL если отсутствует
		/// </summary>
		private static bool? AttrAsNullableBool(XmlElement elem, string name)
		{
			var attr = Attr(elem, name);
			// Unlike AttrAsBool, keeps absence distinct from false.
			if (!Helper.IsEmpty(attr))
				return bool.Parse(attr);
			else
				return null;
		}

		/// <summary>
		/// Записать атрибут с int значением
		/// </summary>
		private static void WriteAttr(XmlElement elem, string name, int value)
		{
			WriteAttr(elem, name, value.ToString());
		}

		/// <summary>
		/// Получить типизированный атрибут int
		/// </summary>
		private static int AttrAsInt(XmlElement elem, string name)
		{
			var attr = Attr(elem, name);
			// There is no null check: a missing attribute makes int.Parse throw, so callers use
			// this only for required values.
			return int.Parse(attr);
		}

		/// <summary>
		/// Записать атрибут с decimal значением
		/// </summary>
		private static void WriteAttr(XmlElement elem, string name, decimal value)
		{
			// Formats with the invariant culture and trims trailing fractional zeros: 1.500
			// becomes 1.5, 2.000 becomes 2, and 100 stays 100 because only text containing a dot
			// is trimmed.
			var str = value.ToString(CultureInfo.InvariantCulture);
			if (str.Contains("."))
			{
				str = str.TrimEnd('0');
				if (str.EndsWith("."))
					str = str.TrimEnd('.');
			}
			WriteAttr(elem, name, str);
		}

		/// <summary>
		/// Получить типизированный атрибут decimal
		/// </summary>
		private static decimal AttrAsDecimal(XmlElement elem, string name)
		{
			var attr = Attr(elem, name);
			// Required and parsed with the invariant culture to match the writer; a missing
			// attribute throws.
			return decimal.Parse(attr, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Получить типизированный атрибут типа decimal или null если нет
		/// </summary>
		private static decimal? AttrAsNullableDecimal(XmlElement elem, string name)
		{
			var attr = Attr(elem, name);
			if (!Helper.IsEmpty(attr))
				return decimal.Parse(attr, CultureInfo.InvariantCulture);
			else
				return null;
		}

		/// <summary>
		/// Записать атрибут с числовым значением допускающим null
		/// </summary>
		private static void WriteAttr(XmlElement elem, string name, int? value)
		{
			// A null value writes nothing, matching AttrAsNullableInt, which reads absence as
			// null.
			if (value == null)
				return;
			WriteAttr(elem, name, value.Value);
		}

		/// <summary>
		/// Получить типизированный атрибут int если не null
		/// </summary>
		private static int? AttrAsNullableInt(XmlElement elem, string name)
		{
			var attr = Attr(elem, name);
			// Empty or missing text gives null; text that is not an int throws FormatException.
			if (!Helper.IsEmpty(attr))
				try
				{
					return int.Parse(attr);
				}
				catch (Exception)
				{
					;
					throw;
				}

			else
				return null;
		}

		/// <summary>
		/// Записать атрибут со значением интервала времени
		/// </summary>
		private static void WriteAttr(XmlElement elem, string name, TimeSpan value)
		{
			// TimeSpan.ToString gives the constant format, for example 01:30:00 or 1.02:00:00,
			// which TimeSpan.Parse reads back.
			WriteAttr(elem, name, value.ToString());
		}

		/// <summary>
		/// Получить типизированный атрибут TimeSpan
		/// </summary>
		private static TimeSpan AttrAsTimeSpan(XmlElement elem, string name)
		{
			var attr = Attr(elem, name);
			return TimeSpan.Parse(attr);
		}

		/// <summary>
		/// Записать атрибут с датой-времени
		/// </summary>
		private static void WriteAttr(XmlElement elem, string name, DateTime value)
		{
			// DateTime.MinValue stands for no date and is not written; a value at exactly midnight
			// is written as a short date and anything else in full, both in the current culture.
			if (value == DateTime.MinValue)
				return;
			string s = null;
			if (value.Hour == 0 && value.Minute == 0 && value.Second == 0)
				s = value.ToShortDateString();
			else
				s = value.ToString();
			WriteAttr(elem, name, s);
		}

		/// <summary>
		/// Получить типизированный атрибут  дата-время
		/// </summary>
		private static DateTime AttrAsDateTime(XmlElement elem, string name)
		{
			// Parsed with the current culture, as the writer formats it; absence gives
			// DateTime.MinValue, the value the writer omits.
			var attr = Attr(elem, name);
			if (!Helper.IsEmpty(attr))
				return DateTime.Parse(attr);
			else
				return DateTime.MinValue;
		}

		/// <summary>
		/// Записать атрибут с datatime значением допускающим null
		/// </summary>
		private static void WriteAttr(XmlElement elem, string name, DateTime? value)
		{
			if (value == null)
				return;
			WriteAttr(elem, name, value.Value);
		}

		/// <summary>
		/// Получить типизированный атрибут DateTime если не null
		/// </summary>
		private static DateTime? AttrAsNullableDateTime(XmlElement elem, string name)
		{
			var attr = Attr(elem, name);
			if (!Helper.IsEmpty(attr))
				return DateTime.Parse(attr);
			else
				return null;
		}

		/// <summary>
		/// Записать атрибут с версией, допускающей null
		/// </summary>
		private static void WriteAttr(XmlElement elem, string name, Version value)
		{
			// A null version writes nothing.
			if (value == null)
				return;
			WriteAttr(elem, name, value.ToString());
		}

		/// <summary>
		/// Найти и получить значение системного свойства
		/// </summary>
		private string GetPropVal(string propAlias)
		{
			// Looks the property up by Alias in Props and throws when it is missing, so required
			// system properties fail early.
			var prop = Props.FirstOrDefault(o => o.Alias == propAlias);
			if (prop == null)
				throw new Exception(Helper.Fill("System property '{0}' not found", propAlias));
			return prop.ValStr;
		}

		/// <summary>
		/// Per-series cache of FW versions keyed by Version, seeded in the constructor for every
		/// series; lookups that find nothing are cached as well.
		/// </summary>
		readonly Dictionary<eDevSeries, Dictionary<Version, FWver>> cachedFWVers;

		private FWver FindFWVer(eDevSeries devSeries, Version ver)
		{
			FWver res = null;
			// A cached hit, including a cached null, is returned at once; otherwise FWVersions is
			// scanned by version text, so 1.2 and 1.2.0 count as different versions, and the
			// result is stored.
			if (cachedFWVers[devSeries].TryGetValue(ver, out res))
				return res;
			res = FWVersions.FirstOrDefault(o => o.DevSeriesId == devSeries && o.VersionStr == ver.ToString());
			cachedFWVers[devSeries].Add(ver, res);
			return res;
		}

		/// <summary>
		/// Прочитать серию устройств из атрибута
		/// </summary>
		private static eDevSeries ReadDevSeries(XmlElement el)
		{
			// Reads the series from a Dev attribute; throws when it is missing.
			return AttrAsEnum<eDevSeries>(el, "Dev");
		}

		/// <summary>
		/// Записать элемент
		/// </summary>
		private static XmlElement WriteElem(XmlElement parent, string name, string value)
		{
			if (parent == null)
				return null;
			if (Helper.IsEmpty(name))
				return null;
			if (Helper.IsEmpty(value))
				return null;
			// Creates the child only for a non-empty value and stores it as inner text, so
			// ReadElem later returns null for a value that was empty.
			XmlElement el = parent.OwnerDocument.CreateElement(name);
			parent.AppendChild(el);
			el.InnerText = value;
			return el;
		}

		/// <summary>
		/// Получить одноименный с element-om текст.
		/// </summary>
		private static string ReadElem(XmlElement parent, string name)
		{
			// Text of the first direct child with this name, or null when there is none.
			XmlElement elem = GetFirstElement(parent, name);
			if (elem != null)
				return elem.InnerText;
			else
				return null;
		}

		/// <summary>
		/// Получить первый одноименный с element-om элемент.
		/// </summary>
		private static XmlElement GetFirstElement(XmlElement parent, string name)
		{
			// Searches direct children only, comparing the qualified Name exactly; the first match
			// wins, so repeated sections after it are ignored by single-element readers.
			if (parent != null)
				if (parent.HasChildNodes)
					foreach (object o in parent.ChildNodes)
						if (o is XmlElement)
						{
							var el = (XmlElement)o;
							if (el.Name == name)
								return el;
						}
			return null;
		}

		/// <summary>
		/// Получить перечень одноименныйх элементов
		/// </summary>
		private static IEnumerable<XmlElement> GetElements(XmlElement parent, string name)
		{
			// Lazy iterator over direct children with this name in document order; nothing is read
			// until it is enumerated.
			if (parent != null)
				if (parent.HasChildNodes)
					foreach (object o in parent.ChildNodes)
						if (o is XmlElement)
						{
							var el = (XmlElement)o;
							if (el.Name == name)
								yield return el;
						}
		}
		#endregion

		#region Метод связывания неинициализированных ссылок

		/// <summary>
		/// Runs once after every device is parsed and turns the string references gathered during
		/// parsing into objects and ids; it throws on the first reference that cannot be found.
		/// </summary>
		private void LateBinding()
		{
			// для типов структур выставляем диапазон версий
			var lookup = new Dictionary<int, eDevSeries>();
			// For each struct, struct-typed members are bound to a struct of the same series by
			// alias, then FW ranges are set, members before their struct.
			foreach (var st in Structs)
			{
				lookup.Add(st.Id, st.DevSeriesId);
				if (st.Members != null)
					foreach (var m in st.Members)
					{
						string structTypeAlias = null;
						if (this.member_x_StructTypeAlias.TryGetValue(m, out structTypeAlias))
						{
							// Searches Structs of the same series only; a member typed as a struct
							// of another series is not found and throws.
							m.StructType = Structs.FirstOrDefault(o => o.DevSeriesId == st.DevSeriesId
							&& o.Alias == structTypeAlias);
							if (m.StructType == null)
								throw new Exception(Helper.Fill("StructType {0}.{1} for member {2}.{3} was not found",
									st.DevSeriesId, structTypeAlias, st.Alias, m.Alias));
							m.StructTypeId = GetObjId(m.StructType);
						}
						// Called for every member, struct-typed or not, after its struct type is
						// bound.
						m.SetFwMinMaxCascade();
					}
				st.SetFWMinMax();
			}

			// выставляем флажок системного перечисления
			foreach (var enm in Enums)
				enm.Sys = Metabase.IsSysEnumAlias(enm.Alias);

			// биндим ссылки в условиях
			foreach (var cond in Conds)
			{
				try
				{
					// Conditions are bound using the series of the group that owns them, read
					// through CondGroups by CondGroupId.
					this.SetCondMember(cond, this.CondGroups[cond.CondGroupId].DevSeriesId);
				}
				catch (Exception)
				{
					throw;
				}
				// Condition ids are assigned here rather than when parsed, so they follow the
				// order of Conds.
				cond.Id = IDGen.Cond.Next();
			}

			// биндим ссылки
			foreach (var expr in Exprs)
			{
				// Expression references were set as objects while parsing; only the id fields are
				// filled here.
				expr.CondGroupId = GetObjId(expr.ConditionGroup);
				if (expr.Variants != null)
					foreach (var v in expr.Variants)
					{
						v.ExprId = expr.Id;
						// ConditionGroup and EditorConfig are dereferenced, so every variant needs
						// both a CondGroupRef and an EditorConfig element.
						v.CondGroupId = v.ConditionGroup.Id;
						v.EditorId = v.EditorConfig.Id;

					}
			}

			// Each hardcode item uses the series of its owning expression; First throws if the
			// owner is missing.
			foreach (var hci in HardcodeExprItems)
			{
				var hc = HardcodeExprs.First(o => o.Id == hci.HardcodeExprId);
				SetHardcodeExprItemMember(hci, hc.DevSeriesId);
			}

			// Arguments are bound with the owning function's series, so member paths resolve
			// within that series.
			foreach (var arg in FuncArgs)
			{
				var func = Funcs.First(o => o.Id == arg.FuncId);
				FuncArgLateBinding(arg, func.DevSeries);
			}
		}
		#endregion

		#region Методы получения WkEntities

		/// <summary>
		/// Well-known entity values by alias, from the system enum named by eSysEnums.WkEntity;
		/// null until that enum is read or first asked for.
		/// </summary>
		Dictionary<string, EnumVal> _WkEntities;

		/// <summary>
		/// Получить Entity по псевдониму
		/// </summary>
		public EnumVal GetWkEntity(string alias, bool throwEx = true)
		{
			// кешируем таблицу поиска после перого обращения
			if (_WkEntities == null)
			{
				// The table is built from Enums on first use; if the system enum is not in Enums
				// yet, the method throws regardless of throwEx.
				var enm = Enums.FirstOrDefault(o => o.Alias == Metabase.GetAlias(eSysEnums.WkEntity));
				if (enm != null)
					_WkEntities = enm.Values.ToDictionary(o => o.Alias);
				else
					throw new Exception(Helper.Fill("System enum {0} was not found", eSysEnums.WkEntity));
			}
			EnumVal res = null;
			// A known alias returns its value; otherwise throwEx chooses between throwing and
			// returning null.
			if (_WkEntities.TryGetValue(alias, out res))
				return res;
			else
				if (throwEx)
				throw new Exception(Helper.Fill("Wellknown entity with alias={0} was not found", alias));
			else
				return null;
		}

		#endregion

		#region Методы сериализации в Enum

		private static void EnumValuesToXml(XmlElement parent, IEnumerable<EnumVal> items)
		{
			// Writes values ordered by Position as i elements under Values; an empty set writes no
			// Values element.
			if (items == null || items.Count() == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement elem = doc.CreateElement("Values");
			XmlElement valueElem;
			foreach (EnumVal item in items.OrderBy(o => o.Position))
			{
				valueElem = doc.CreateElement("i");
				WriteAttr(valueElem, "Alias", item.Alias);
				// Value is omitted for auto-numbered items so the reader renumbers them the same
				// way.
				if (!item.AutoValue)
					WriteAttr(valueElem, "Value", item.Value);
				WriteAttr(valueElem, "OldValue", item.OldValue);
				// A FWs set is written in place of separate FWMin and FWMax bounds.
				if (item.FWs != null)
					WriteAttr(valueElem, "FWs", item.FWs.ToString());
				else
				{
					WriteAttr(valueElem, "FWMin", item.FWMin);
					WriteAttr(valueElem, "FWMax", item.FWMax);
				}
				// Names taken from the well-known table are not written, since the reader takes
				// them from there again; nameless values have no name to write.
				if (!item.IsWkeName && !item.Nameless)
					TransToXml(valueElem, "Name", item.Name);
				if (!item.IsWkeDescr)
					TransToXml(valueElem, "Description", item.Description);
				elem.AppendChild(valueElem);
			}
			parent.AppendChild(elem);
		}

		/// <summary>
		/// Reads the Values list of one enum, assigning ids, positions and auto values in document
		/// order; each value is also appended to EnumVals.
		/// </summary>
		private List<EnumVal> EnumValuesFromXml(XmlElement parent
			, eDevSeries? devSeries)
		{
			var valuesElem = GetFirstElement(parent, "Values");
			if (valuesElem != null)
			{
				var res = new List<EnumVal>();
				EnumVal item;
				int? val;
				EnumVal wke;
				foreach (var valueElem in GetElements(valuesElem, "i"))
				{
					item = new EnumVal();
					item.Id = IDGen.EnumVal.Next();
					item.Alias = Attr(valueElem, "Alias");
					item.OldValue = AttrAsNullableInt(valueElem, "OldValue");
					item.sFWs = Attr(valueElem, "FWs");
					item.sFWMin = Attr(valueElem, "FWMin");
					item.sFWMax = Attr(valueElem, "FWMax");
					item.Name = TransFromXml(valueElem, "Name");
					item.Description = TransFromXml(valueElem, "Description");
					// FW bounds come from the FWs, FWMin and FWMax texts; any bound must be a
					// known FW version of the series, and devSeries.Value needs a series whenever
					// a bound is present.
					item.CalcFWMinMax();
					// проверяем соответствие условия
					if (item.FWMin != null)
						if (FindFWVer(devSeries.Value, item.FWMin) == null)
							throw new Exception(Helper.Fill("FWMin {0}.{1} not found, '{2}'", devSeries, item.FWMin, item.sFWs));
					if (item.FWMax != null)
						if (FindFWVer(devSeries.Value, item.FWMax) == null)
							throw new Exception(Helper.Fill("FWMax {0}.{1} not found, '{2}'", devSeries, item.FWMax, item.sFWs));
					// Without a Value attribute the value is 0 for the first item and the previous
					// value plus one otherwise: values A, B=5, C read as 0, 5, 6.
					val = AttrAsNullableInt(valueElem, "Value");
					if (val == null)
					{
						if (res.Count == 0)
							item.Value = 0; // просто и геиально))
						else
							item.Value = res.Last().Value + 1;
						item.AutoValue = true;
					}
					else
						item.Value = val.Value;

					// попробуем определить имя на основе wke таблицы
					if (item.Name == null)
					{
						// A missing Name is taken from the well-known entity with the same alias,
						// together with its description when none was given; when there is no such
						// entity the value is marked Nameless.
						wke = GetWkEntity(item.Alias, false);
						if (wke != null)
						{
							item.Name = wke.Name;
							item.IsWkeName = true;
							if (item.Description == null && wke.Description != null)
							{
								item.Description = wke.Description;
								item.IsWkeDescr = true;
							}
						}
						else
							item.Nameless = true;
					}
					// установить ссылки
					item.NameTranslId = item.Nameless ? -1 : item.Name.Id;
					// Together with the name id set just before, where nameless values get -1, the
					// id TransToXml skips and SaveAsSQL adds a row for, a missing description
					// gives a null id.
					item.DescrTranslId = GetObjId(item.Description);
					// задать позицию
					item.Position = res.Count;
					// Position is the index within this enum; the value goes both to the global
					// EnumVals table and to the returned list.
					EnumVals.Add(item);
					res.Add(item);
				}
				return res;
			}
			return null;
		}

		/// <summary>
		/// With a null series every item is written, and callers then pass only global enums; with
		/// a series, items of other series and global ones are skipped.
		/// </summary>
		private static void EnumsToXml(XmlElement parent, IEnumerable<EnumType> items
			, eDevSeries? series)
		{
			if (items == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("Enums");
			XmlElement itemElem;
			foreach (EnumType item in items)
			{
				// пропускаем если не подходит держатель
				if (series != null)
					if (item.DevSeriesId != series || item.DevSeriesId == null)
						continue;

				itemElem = doc.CreateElement("i");
				WriteAttr(itemElem, "Alias", item.Alias);
				TransToXml(itemElem, "Name", item.Name);
				TransToXml(itemElem, "Description", item.Description);
				// NonUniqueValues is written only when true, since absence reads as false.
				if (item.NonUniqueValues)
					WriteAttr(itemElem, "NonUniqueValues", item.NonUniqueValues);
				EnumValuesToXml(itemElem, item.Values);
				el.AppendChild(itemElem);
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Reads enums under one parent; with a null series, each item's own Dev attribute, which
		/// may be absent, gives its series.
		/// </summary>
		private List<EnumType> EnumsFromXml(XmlElement parent, eDevSeries? series)
		{
			var res = new List<EnumType>();
			XmlElement enumsElem = GetFirstElement(parent, "Enums");
			if (enumsElem != null)
			{
				foreach (XmlElement itemElem in GetElements(enumsElem, "i"))
				{
					var devSeries = (series != null) ? series : AttrAsNullableEnum<eDevSeries>(itemElem, "Dev");
					EnumType item = new EnumType();
					item.Id = IDGen.EnumType.Next();
					item.Alias = Attr(itemElem, "Alias");
					item.DevSeriesId = devSeries;
					item.Name = TransFromXml(itemElem, "Name");
					item.Description = TransFromXml(itemElem, "Description");
					item.NonUniqueValues = AttrAsBool(itemElem, "NonUniqueValues");
					item.SetValues(EnumValuesFromXml(itemElem, devSeries));
					if (item.Values != null)
					{
						// Aliases must be unique within an enum, and so must values unless
						// NonUniqueValues is set: values A=1 and B=1 throw without it and are
						// accepted with it.
						Dictionary<string, int> lookupAlias = new Dictionary<string, int>();
						Dictionary<int, int> lookupValue = new Dictionary<int, int>();
						foreach (EnumVal val in item.Values)
						{
							if (lookupAlias.ContainsKey(val.Alias))
								throw new Exception(Helper.Fill("Non unique EnumVal alias '{0}', Enum={1}.{2}",
									val.Alias, item.DevSeriesId, item.Alias));
							lookupAlias.Add(val.Alias, val.Id);
							if (!item.NonUniqueValues)
							{
								if (lookupValue.ContainsKey(val.Value))
									throw new Exception(Helper.Fill("Non unique EnumVal value '{0}', EnumVal={1}.{2}.{3}",
										val.Value, item.Alias, item.DevSeriesId, val.Alias));
								lookupValue.Add(val.Value, val.Id);
							}
						}
					}
					// Name is required; a missing one throws NullReferenceException here.
					item.NameTranslId = item.Name.Id;
					item.DescrTranslId = GetObjId(item.Description);

					if (item.Values != null)
						foreach (var enumVal in item.Values)
							enumVal.EnumId = item.Id;

					// The well-known entity table is filled as soon as its enum is read, so values
					// of enums read later in the same pass can take names from it.
					res.Add(item);

					// инициализация здесь для того чтобы при создании enumVal можно было определить wke строку
					if (item.Alias == Metabase.GetAlias(eSysEnums.WkEntity) && _WkEntities == null)
						_WkEntities = item.Values.ToDictionary(o => o.Alias);

				}

			}
			return res;
		}
		#endregion

		#region Методы сериализации в Hardcode

		/// <summary>
		/// Writes one hardcode expression with its items as member paths ordered by Position; Items
		/// must be non-null here.
		/// </summary>
		private static void HardcodeToXml(XmlElement parent, string name, HardcodeExpr expr, IEnumerable<StructType> structs)
		{
			if (parent == null)
				return;
			if (expr == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(name);
			WriteAttr(el, "Alias", expr.Alias);
			TransToXml(el, "Description", expr.Description);
			XmlElement itemsEl = doc.CreateElement("Items");
			XmlElement itemEl;
			foreach (HardcodeExprItem item in expr.Items.OrderBy(o => o.Position))
			{
				itemEl = doc.CreateElement("i");
				WriteAttr(itemEl, "Member", GetMemberPath(item.Member, structs));
				itemsEl.AppendChild(itemEl);
			}
			el.AppendChild(itemsEl);
			parent.AppendChild(el);
		}

		/// <summary>
		/// Writes only the expressions of the given series.
		/// </summary>
		private static void HardcodeExprsToXml(XmlElement parent, List<HardcodeExpr> hardcodes
			, IEnumerable<StructType> structs, eDevSeries series)
		{
			if (parent == null)
				return;
			if (hardcodes == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(EL_HardcodeExprs);
			foreach (var hc in hardcodes)
				if (hc.DevSeriesId == series)
					HardcodeToXml(el, "h", hc, structs);
			parent.AppendChild(el);
		}

		/// <summary>
		/// Binds the item to its struct member by the stored path and only then gives it an id, so
		/// item ids follow HardcodeExprItems order.
		/// </summary>
		private void SetHardcodeExprItemMember(HardcodeExprItem item, eDevSeries series)
		{
			if (item == null)
				return;
			string memberPath = null;
			if (hardcode_x_memberPath.TryGetValue(item, out memberPath))
			{
				item.Member = FindStructMember(memberPath, this.Structs, series);
				item.StructMemberId = item.Member.Id;
				item.Id = IDGen.HardcodeExprItem.Next();
			}

		}

		/// <summary>
		/// Builds an expression, but when one with the same UniqueKey was read before, that earlier
		/// instance is returned and this element's items are ignored.
		/// </summary>
		private HardcodeExpr HardcodeFromXml(XmlElement el, eDevSeries series)
		{
			var res = new HardcodeExpr();
			res.Alias = Attr(el, "Alias");
			res.DevSeriesId = series;
			res.Description = TransFromXml(el, "Description");

			HardcodeExpr hc = null;
			var key = res.UniqueKey;
			// ищем в кеше
			if (key_x_Hardcode.TryGetValue(key, out hc))
				return hc;

			// New expressions get an id and join HardcodeExprs before their items are read, so
			// each item can record the owner's id.
			res.Id = IDGen.HardcodeExpr.Next();
			res.DescrTranslId = GetObjId(res.Description);
			HardcodeExprs.Add(res);

			var itemsElem = GetFirstElement(el, "Items");
			string memberPath;
			HardcodeExprItem item;
			if (itemsElem != null)
			{
				res.Items = new List<HardcodeExprItem>();
				foreach (var itemElem in GetElements(itemsElem, "i"))
				{
					memberPath = Attr(itemElem, "Member");
					item = new HardcodeExprItem();
					item.HardcodeExprId = res.Id;
					// Position is the item's index within its expression.
					item.Position = res.Items.Count;
					hardcode_x_memberPath.Add(item, memberPath);
					HardcodeExprItems.Add(item);
					res.Items.Add(item);
				}
			}
			key_x_Hardcode.Add(key, res);
			return res;
		}

		/// <summary>
		/// Reads every h element of a series; HardcodeFromXml already adds new expressions, so the
		/// Contains check keeps repeated ones from being added twice.
		/// </summary>
		private void HardcodeExprsFromXml(XmlElement parent, eDevSeries series)
		{
			XmlElement hcsElem = GetFirstElement(parent, EL_HardcodeExprs);
			if (hcsElem != null)
			{
				HardcodeExpr item;
				foreach (XmlElement el in GetElements(hcsElem, "h"))
				{
					item = HardcodeFromXml(el, series);
					if (item != null)
						if (!HardcodeExprs.Contains(item))
							HardcodeExprs.Add(item);
				}
			}
		}

		#endregion

		#region Методы сериализации в StructType

		/// <summary>
		/// Stored by alias; the reader resolves it within the same series.
		/// </summary>
		private static void WriteHardcodeExprRef(XmlElement el, HardcodeExpr hcode)
		{
			if (hcode == null)
				return;
			WriteAttr(el, "HardcodeExprRef", hcode.Alias);
		}

		/// <summary>
		/// An absent or empty ref means no hardcode expression; a named one must exist in this
		/// series or the read fails.
		/// </summary>
		private HardcodeExpr FindHardcodeExprByRef(XmlElement el, eDevSeries devSeries)
		{
			var alias = Attr(el, "HardcodeExprRef");
			if (Helper.IsEmpty(alias))
				return null;
			var res = HardcodeExprs.FirstOrDefault(o => o.DevSeriesId == devSeries && o.Alias == alias);
			if (res == null)
				throw new Exception(Helper.Fill("Referenced hardcode expression '{0}.{1}' not found",
					devSeries, alias));
			return res;
		}

		/// <summary>
		/// Builds StructAlias.MemberAlias from the member's owning struct; First throws when that
		/// struct is not in the list.
		/// </summary>
		private static string GetMemberPath(StructMember member, IEnumerable<StructType> structs)
		{
			var struc = structs.First(o => o.Id == member.StructId);
			var res = Helper.Fill("{0}.{1}", struc.Alias, member.Alias);
			return res;
		}

		/// <summary>
		/// Splits on dots and needs exactly two parts: Cfg.Baud finds member Baud of struct Cfg in
		/// the series, while Cfg.Port.Baud throws Incorrect memberPath.
		/// </summary>
		private static StructMember FindStructMember(string memberPath, IEnumerable<StructType> structs, eDevSeries devSeries)
		{
			var pair = memberPath.Split('.');
			if (pair.Length == 2)
			{
				var structAlias = pair[0];
				var memberAlias = pair[1];
				var s = structs.FirstOrDefault(o => o.DevSeriesId == devSeries && o.Alias == structAlias);
				if (s != null)
				{
					var m = s.Members.FirstOrDefault(o => o.Alias == memberAlias);
					if (m == null)
						throw new Exception(Helper.Fill("Member {0} for struct {1}.{2} not found",
							memberAlias, devSeries, structAlias));
					return m;
				}
				else
					throw new Exception(Helper.Fill("Struct {0}.{1} not found", devSeries, structAlias));

			}
			else
				throw new Exception(Helper.Fill("Incorrect memberPath={0}", memberPath));
		}

		/// <summary>
		/// Writes variants by Position, each with its condition group reference and editor.
		/// </summary>
		private static void EditorVariantsToXml(XmlElement parent, params EditorVariant[] items)
		{
			if (items == null || items.Length == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement elem = doc.CreateElement("Variants");
			XmlElement itemElem;
			foreach (EditorVariant item in items.OrderBy(o => o.Position))
			{
				itemElem = doc.CreateElement("i");
				WriteCondGroupRef(itemElem, item.ConditionGroup);
				EditorConfigToXml(itemElem, item.EditorConfig);
				elem.AppendChild(itemElem);
			}
			parent.AppendChild(elem);
		}

		/// <summary>
		/// Each variant resolves its condition group at once, so it must name a root group of the
		/// series; position is the index in the list.
		/// </summary>
		private EditorVariant[] EditorVariantsFromXml(XmlElement parent, eDevSeries devSeries)
		{
			var elem = GetFirstElement(parent, "Variants");
			if (elem != null)
			{
				var lst = new List<EditorVariant>();
				EditorVariant item;
				foreach (var itemElem in GetElements(elem, "i"))
				{
					item = new EditorVariant();
					item.Id = IDGen.EditorVariant.Next();
					item.ConditionGroup = FindCondGroupByRef(itemElem, devSeries);
					item.EditorConfig = EditorConfigFromXml(itemElem, devSeries);
					item.Position = lst.Count;
					EditorVariants.Add(item);
					lst.Add(item);
				}
				return lst.ToArray();
			}
			return null;
		}

		/// <summary>
		/// Writes expression type, optional BoolVal, condition group reference and editor variants
		/// under the given element name.
		/// </summary>
		private static void ExprToXml(XmlElement parent, string name, Expr exp)
		{
			if (parent == null)
				return;
			if (Helper.IsEmpty(name))
				return;
			if (exp == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(name);
			WriteAttr(el, "ExprType", exp.ExprTypeId);
			if (exp.BoolVal != null)
				WriteAttr(el, "BoolVal", exp.BoolVal.Value.ToString());
			WriteCondGroupRef(el, exp.ConditionGroup);
			EditorVariantsToXml(el, exp.Variants);
			parent.AppendChild(el);
		}

		/// <summary>
		/// ExprType is required; the expression joins Exprs, and its id fields are filled in
		/// LateBinding.
		/// </summary>
		private Expr ExprFromXml(XmlElement parent, string name, eDevSeries devSeries)
		{
			var elem = GetFirstElement(parent, name);
			if (elem != null)
			{
				var res = new Expr();
				res.Id = IDGen.Expr.Next();
				res.ExprTypeId = AttrAsEnum<eExprTypes>(elem, "ExprType");
				res.BoolVal = AttrAsNullableBool(elem, "BoolVal");
				res.ConditionGroup = FindCondGroupByRef(elem, devSeries);
				res.Variants = EditorVariantsFromXml(elem, devSeries);
				Exprs.Add(res);
				return res;
			}
			return null;
		}

		/// <summary>
		/// Comments is written here but OverridesFromXml does not read it back.
		/// </summary>
		private static void OverridesToXml(XmlElement parent, params DAL.Override[] items)
		{
			if (Helper.IsEmpty(items))
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("Overrides");
			foreach (DAL.Override item in items)
			{
				XmlElement itemElem = doc.CreateElement("i");
				WriteAttr(itemElem, "ParentPath", item.ParentPath);
				WriteAttr(itemElem, "Comments", item.Comments);
				WriteAttr(itemElem, "DS", item.DS);
				WriteAttr(itemElem, "DP", item.DP);
				WriteAttr(itemElem, "DSEnum", item.DSEnum);
				WriteAttr(itemElem, "DSEnumItem", item.DSEnumItem);
				WriteAttr(itemElem, "DPEnum", item.DPEnum);
				WriteAttr(itemElem, "DPEnumItem", item.DPEnumItem);
				WriteAttr(itemElem, "UDDGSignalId", item.UDDGSignalId);
				WriteAttr(itemElem, "OldPropId", item.OldPropId);
				WriteAttr(itemElem, "OldAlias", item.OldAlias);

				ExprToXml(itemElem, "VisibleExpr", item.VisibleExpr);
				ExprToXml(itemElem, "EnableExpr", item.EnableExpr);
				ExprToXml(itemElem, "EditorExpr", item.EditorExpr);
				EditorConfigToXml(itemElem, item.EditorConfig);
				el.AppendChild(itemElem);
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Each override gets its expressions and editor resolved in the given series; MemberId and
		/// Id are assigned later by StructMembersFromXml.
		/// </summary>
		private DAL.Override[] OverridesFromXml(XmlElement parent, eDevSeries devSeries)
		{
			XmlElement el = GetFirstElement(parent, "Overrides");
			if (el != null)
			{
				List<DAL.Override> lst = new List<DAL.Override>();
				DAL.Override item;
				foreach (XmlElement itemElem in GetElements(el, "i"))
				{
					item = new DAL.Override();
					item.ParentPath = Attr(itemElem, "ParentPath");
					item.DS = Attr(itemElem, "DS");
					item.DP = Attr(itemElem, "DP");
					item.DSEnum = Attr(itemElem, "DSEnum");
					item.DSEnumItem = Attr(itemElem, "DSEnumItem");
					item.DPEnum = Attr(itemElem, "DPEnum");
					item.DPEnumItem = Attr(itemElem, "DPEnumItem");
					item.UDDGSignalId = AttrAsNullableInt(itemElem, "UDDGSignalId");
					item.OldPropId = AttrAsNullableInt(itemElem, "OldPropId");
					item.OldAlias = Attr(itemElem, "OldAlias");

					item.VisibleExpr = ExprFromXml(itemElem, "VisibleExpr", devSeries);
					item.EnableExpr = ExprFromXml(itemElem, "EnableExpr", devSeries);
					item.EditorExpr = ExprFromXml(itemElem, "EditorExpr", devSeries);
					item.EditorConfig = EditorConfigFromXml(itemElem, devSeries);

					item.VisibleExprId = GetObjId(item.VisibleExpr);
					item.EnableExprId = GetObjId(item.EnableExpr);
					item.EditorExprId = GetObjId(item.EditorExpr);
					item.EditorId = GetObjId(item.EditorConfig);
					item.CalcParentPathLevel();
					Overrides.Add(item);
					lst.Add(item);
				}
				return lst.ToArray();
			}
			return null;
		}

		/// <summary>
		/// Writes members by Position; wkes lets descriptions that match a well-known entity be
		/// written as references.
		/// </summary>
		private static void StructMembersToXml(XmlElement parent, List<StructMember> items
			, EnumType wkes)
		{
			if (items == null || items.Count == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("Members");
			XmlElement itemElem;
			foreach (StructMember item in items.OrderBy(o => o.Position))
			{
				itemElem = doc.CreateElement("i");
				WriteAttr(itemElem, "Alias", item.Alias);
				WriteAttr(itemElem, "NewAlias", item.NewAlias);
				WriteAttr(itemElem, "Code", item.Designation);
				WriteAttr(itemElem, "AtomType", item.AtomTypeId);
				WriteAttr(itemElem, "VT", item.VT);
				// Units are referenced by alias, the key the reader looks them up by.
				if (item.UnitsId != null)
					WriteAttr(itemElem, EL_Units, item.Units.Alias);
				WriteAttr(itemElem, "OldPropId", item.OldPropId);
				WriteAttr(itemElem, "OldAlias", item.OldAlias);
				if (item.FWs != null)
					WriteAttr(itemElem, "FWs", item.FWs.ToString());
				else
				{
					WriteAttr(itemElem, "FWMin", item.FWMin);
					WriteAttr(itemElem, "FWMax", item.FWMax);
				}
				WriteAttr(itemElem, "ObjMin", item.ObjVerMin);
				WriteAttr(itemElem, "ObjMax", item.ObjVerMax);
				if (item.EnumType != null)
					WriteAttr(itemElem, "Enum", item.EnumType.Alias);
				// The nested struct is written only for struct-typed members with a bound type.
				if (item.IsTypeOfStruct && item.StructType != null)
					WriteAttr(itemElem, "Struct", item.StructType.Alias);
				// Casting to a nullable enum lets the Enum overload of WriteAttr skip a missing
				// editor type.
				WriteAttr(itemElem, "EditorType", (eEditorTypes?)item.EditorTypeId);
				if (item.DependentReset)
					WriteAttr(itemElem, "DependentReset", true);
				if (item.Readonly)
					WriteAttr(itemElem, "Readonly", "true");
				if (item.Hidden)
					WriteAttr(itemElem, "Hidden", "true");
				WriteAttr(itemElem, "BuildType", (eBuildTypes?)item.BuildTypeId);
				WriteAttr(itemElem, "DS", item.DS);
				WriteAttr(itemElem, "DP", item.DP);
				WriteAttr(itemElem, "DSEnum", item.DSEnum);
				WriteAttr(itemElem, "DSEnumItem", item.DSEnumItem);
				WriteAttr(itemElem, "DPEnum", item.DPEnum);
				WriteAttr(itemElem, "DPEnumItem", item.DPEnumItem);
				WriteAttr(itemElem, "UDDGSignalId", item.UDDGSignalId);
				if (item.Configurable)
					WriteAttr(itemElem, "Configurable", true);
				// Names and descriptions taken from the well-known table are left out so the
				// reader fills them from there again.
				if (!item.IsWkeName)
					TransToXml(itemElem, "Name", item.Name);
				TransToXml(itemElem, "NameMMI", item.NameMMI);
				if (!item.IsWkeDescr)
					TransToXml(itemElem, "Description", item.Description, wkes);
				EditorConfigToXml(itemElem, item.EditorConfig);
				OverridesToXml(itemElem, item.Overrides);
				el.AppendChild(itemElem);
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Reads one struct's members in document order; units, enums, FW versions, hardcode
		/// expressions, functions and condition groups resolve immediately, while nested struct
		/// types wait for LateBinding.
		/// </summary>
		private List<StructMember> StructMembersFromXml(XmlElement parent, StructType st)
		{
			var membersElem = GetFirstElement(parent, "Members");
			if (membersElem != null)
			{
				var res = new List<StructMember>();
				StructMember item;
				foreach (var memberElem in GetElements(membersElem, "i"))
				{
					item = new StructMember();
					item.Alias = Attr(memberElem, "Alias");
					item.NewAlias = Attr(memberElem, "NewAlias");
					item.Designation = Attr(memberElem, "Code");
					item.AtomTypeId = AttrAsEnum<eAtomTypes>(memberElem, "AtomType");
					item.VT = AttrAsNullableInt(memberElem, "VT");
					// Units are global and looked up by alias; an unknown alias throws.
					string unitsAlias = Attr(memberElem, EL_Units);
					if (!Helper.IsEmpty(unitsAlias))
					{
						var units = this.Units.FirstOrDefault(o => o.Alias == unitsAlias);
						if (units != null)
						{
							item.UnitsId = units.Id;
							item.Units = units;
						}
						else
							throw new Exception(Helper.Fill("Units \"{0}\" for struct member {1}.{2} was not found",
								unitsAlias, st.Alias, item.Alias));
					}
					item.OldPropId = AttrAsNullableInt(memberElem, "OldPropId");
					item.OldAlias = Attr(memberElem, "OldAlias");
					// FW bounds must be known FW versions of the struct's series, checked through
					// FindFWVer.
					item.SetFwCondition(Attr(memberElem, "FWs"), Attr(memberElem, "FWMin"), Attr(memberElem, "FWMax"));
					// проверяем соответствие условия
					if (item.FWMin != null)
						if (FindFWVer(st.DevSeriesId, item.FWMin)==null)
							throw new Exception(Helper.Fill("FWMin {0}.{1} not found, '{2}'", st.DevSeriesId, item.FWMin, item.sFWs));
					if (item.FWMax != null)
						if (FindFWVer(st.DevSeriesId, item.FWMax) == null)
							throw new Exception(Helper.Fill("FWMax {0}.{1} not found, '{2}'", st.DevSeriesId, item.FWMax, item.sFWs));
					item.ObjVerMin = AttrAsNullableInt(memberElem, "ObjMin");
					item.ObjVerMax = AttrAsNullableInt(memberElem, "ObjMax");
					item.EditorTypeId = AttrAsNullableEnum<eEditorTypes>(memberElem, "EditorType");
					item.DependentReset = AttrAsBool(memberElem, "DependentReset");
					item.Configurable = AttrAsBool(memberElem, "Configurable");
					item.Readonly = AttrAsBool(memberElem, "Readonly");
					item.Hidden = AttrAsBool(memberElem, "Hidden");
					item.BuildTypeId = AttrAsNullableEnum<eBuildTypes>(memberElem, "BuildType");

					item.DS = Attr(memberElem, "DS");
					item.DP = Attr(memberElem, "DP");
					item.DSEnum = Attr(memberElem, "DSEnum");
					item.DSEnumItem = Attr(memberElem, "DSEnumItem");
					item.DPEnum = Attr(memberElem, "DPEnum");
					item.DPEnumItem = Attr(memberElem, "DPEnumItem");
					item.UDDGSignalId = AttrAsNullableInt(memberElem, "UDDGSignalId");
					item.Name = TransFromXml(memberElem, "Name");
					item.NameMMI = TransFromXml(memberElem, "NameMMI");
					item.Description = TransFromXml(memberElem, "Description");
					item.Position = res.Count;


					// попробуем определить имя на основе wke
					if (item.Name == null)
					{
						// A member without a Name must have a well-known entity under its
						// NewAlias, or its Alias when there is none, since this lookup throws when
						// missing.
						var wke = GetWkEntity(item.NewAlias ?? item.Alias, true);
						item.Name = wke.Name;
						item.IsWkeName = true;
						if (item.Description == null && wke.Description != null)
						{
							item.Description = wke.Description;
							item.IsWkeDescr = true;
						}
					}

					string enumAlias = Attr(memberElem, "Enum");
					if (!Helper.IsEmpty(enumAlias))
					{
						// The enum is looked up in the struct's series first and then among global
						// enums; each match raises RefCount.
						item.EnumType = this.Enums.FirstOrDefault(o => o.Alias == enumAlias && o.DevSeriesId == st.DevSeriesId);
						// если локальный enum не найден, ищем в глобальном
						if (item.EnumType == null)
						{
							item.EnumType = this.Enums.FirstOrDefault(o => o.Alias == enumAlias && o.DevSeriesId == null);
							if (item.EnumType == null)
								throw new Exception(Helper.Fill("Enum {0}.{1} for {2}.{3} was not found",
									st.DevSeriesId, enumAlias, st.Alias, item.Alias));
						}
						item.EnumType.RefCount++;
					}

					// The id is assigned before overrides are read because their MemberId and
					// uniqueness keys use it.
					item.Id = IDGen.StructMember.Next();
					item.NameTranslId = item.Name.Id;
					item.NameMMItranslId = GetObjId(item.NameMMI);
					item.DescrTranslId = GetObjId(item.Description);
					// The struct type alias is recorded for LateBinding instead of being resolved
					// here.
					string structTypeAlias = Attr(memberElem, "Struct");
					if (!Helper.IsEmpty(structTypeAlias))
						member_x_StructTypeAlias.Add(item, structTypeAlias);
					var overrides = OverridesFromXml(memberElem, st.DevSeriesId);
					if (overrides != null)
						item.SetOverrides(overrides);
					// выставляем привязку коллекции переопределений
					if (item.Overrides != null)
					{
						// Each override must have a distinct ParentPath for its member: for member
						// 42, two overrides without ParentPath both give key 42.NULL and throw.
						var lookup = new Dictionary<string, int>();
						foreach (var ovr in item.Overrides)
						{
							ovr.MemberId = item.Id;
							ovr.Id = IDGen.Override.Next();
							var key = Helper.Fill("{0}.{1}", ovr.MemberId, ovr.ParentPath ?? "NULL");
							if (lookup.ContainsKey(key))
								throw new Exception(Helper.Fill("Override {0} for member {1}.{2}.{3} is not unique",
									key, st.DevSeriesId, st.Alias, item.Alias));
							lookup.Add(key, ovr.Id);
						}
					}

					item.EditorConfig = EditorConfigFromXml(memberElem, st.DevSeriesId);
					item.EditorId = GetObjId(item.EditorConfig);
					item.EnumTypeId = GetObjId(item.EnumType);

					StructMembers.Add(item);
					res.Add(item);
				}
				return res;
			}
			return null;
		}

		/// <summary>
		/// Writes the structs of one series; the global well-known enum is looked up so
		/// descriptions can be written as references.
		/// </summary>
		private static void StructsToXml(XmlElement parent, List<StructType> items, IEnumerable<EnumType> enums
			, eDevSeries series)
		{
			if (items == null || items.Count == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(EL_Structs);
			XmlElement itemElem;
			EnumType wkes;
			foreach (StructType item in items)
			{
				if (item.DevSeriesId == series)
				{
					itemElem = doc.CreateElement("i");
					WriteAttr(itemElem, "Alias", item.Alias);
					WriteAttr(itemElem, "FWMin", item.FWMin);
					WriteAttr(itemElem, "FWMax", item.FWMax);
					WriteAttr(itemElem, "Obj", item.Obj);
					if (item.IsPPoint)
						WriteAttr(itemElem, "IsPPoint", item.IsPPoint);
					WriteAttr(itemElem, "DocFile", item.DocFile);
					TransToXml(itemElem, "Name", item.Name);
					// находим wke enum
					wkes = (enums == null) ? null : enums.FirstOrDefault(o => o.DevSeriesId == null &&
						o.Alias == Metabase.GetAlias(eSysEnums.WkEntity));
					// Only Description is passed wkes; Name is always written as text.
					TransToXml(itemElem, "Description", item.Description, wkes);
					StructMembersToXml(itemElem, item.Members, wkes);
					el.AppendChild(itemElem);
				}
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Reads structs of one series; each needs a Name, member aliases must be unique within the
		/// struct, and struct aliases must be unique within this section.
		/// </summary>
		private List<StructType> StructsFromXml(XmlElement parent, eDevSeries series)
		{
			var res = new List<StructType>();
			XmlElement elem = GetFirstElement(parent, EL_Structs);
			if (elem != null)
			{
				foreach (XmlElement itemElem in GetElements(elem, "i"))
				{
					var item = new StructType();
					item.Id = IDGen.StructType.Next();
					item.DevSeriesId = series;
					item.Alias = Attr(itemElem, "Alias");
					item.Obj = AttrAsNullableEnum<eWellknownObjects>(itemElem, "Obj");
					item.IsPPoint = AttrAsBool(itemElem, "IsPPoint");
					item.DocFile = Attr(itemElem, "DocFile");
					item.Name = TransFromXml(itemElem, "Name");
					item.Description = TransFromXml(itemElem, "Description");
					if (item.Name == null)
						throw new Exception(Helper.Fill("Name of Struct {0}.{1} is null", item.DevSeriesId, item.Alias));
					item.NameTranslId = item.Name.Id;
					item.DescrTranslId = GetObjId(item.Description);
					item.Members = StructMembersFromXml(itemElem, item);
					if (item.Members != null)
					{
						Dictionary<string, int> lookup = new Dictionary<string, int>();
						foreach (var member in item.Members)
						{
							member.StructId = item.Id;
							if (lookup.ContainsKey(member.Alias))
								throw new Exception(Helper.Fill("Non unique StructMember alias '{0}', Struct={1}.{2}",
									member.Alias, item.DevSeriesId, item.Alias));
							lookup.Add(member.Alias, member.Id);
						}
					}
					else
						item.Members = new List<StructMember>();

					if (res.Exists(o => o.DevSeriesId == item.DevSeriesId && o.Alias == item.Alias))
					{
						throw new Exception(Helper.Fill("Non unique Struct alias '{0}', Struct={1}.{2}",
							item.Alias, item.DevSeriesId, item.Alias));
					}

					res.Add(item);
				}

			}
			return res;
		}

		#endregion

		#region Методы сериализации в EditorConfig

		/// <summary>
		/// DefaultVal is always written, DefaultValOnly only when true.
		/// </summary>
		private static void EditorToXml(XmlElement parent, CheckEdit ed)
		{
			if (parent == null)
				return;
			if (ed == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("CheckEdit");
			WriteAttr(el, "DefaultVal", ed.DefaultVal.ToString());
			if (ed.DefaultValOnly)
				WriteAttr(el, "DefaultValOnly", ed.DefaultValOnly.ToString());
			parent.AppendChild(el);
		}

		/// <summary>
		/// Both flags read false when absent.
		/// </summary>
		private CheckEdit CheckEditFromXml(XmlElement parent)
		{
			XmlElement elem = GetFirstElement(parent, "CheckEdit");
			if (elem != null)
			{
				CheckEdit item = new CheckEdit();
				item.Id = IDGen.CheckEdit.Next();
				item.DefaultVal = AttrAsBool(elem, "DefaultVal");
				item.DefaultValOnly = AttrAsBool(elem, "DefaultValOnly");
				CheckEdits.Add(item);
				return item;
			}
			else
				return null;
		}

		/// <summary>
		/// Missing dates write nothing; present dates use the current-culture formatting of
		/// WriteAttr.
		/// </summary>
		private static void EditorToXml(XmlElement parent, DateTimeEdit ed)
		{
			if (parent == null)
				return;
			if (ed == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("DateTimeEdit");
			WriteAttr(el, "MinVal", ed.MinVal);
			WriteAttr(el, "MaxVal", ed.MaxVal);
			WriteAttr(el, "DefaultVal", ed.DefaultVal);
			WriteAttr(el, "Format", ed.Format);
			parent.AppendChild(el);
		}

		private DateTimeEdit DateTimeEditFromXml(XmlElement parent)
		{
			XmlElement elem = GetFirstElement(parent, "DateTimeEdit");
			if (elem != null)
			{
				var item = new DateTimeEdit();
				item.Id = IDGen.DateTimeEdit.Next();
				item.MinVal = AttrAsNullableDateTime(elem, "MinVal");
				item.MaxVal = AttrAsNullableDateTime(elem, "MaxVal");
				item.DefaultVal = AttrAsNullableDateTime(elem, "DefaultVal");
				item.Format = Attr(elem, "Format");
				DateTimeEdits.Add(item);
				return item;
			}
			else
				return null;
		}

		/// <summary>
		/// Function bounds are written by alias next to the numeric bounds; RangeIsUnknown only
		/// when true.
		/// </summary>
		private static void EditorToXml(XmlElement parent, NumericEdit ed)
		{
			if (parent == null)
				return;
			if (ed == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("NumericEdit");
			WriteAttr(el, "DefaultVal", ed.DefaultVal);
			WriteAttr(el, "MinVal", ed.MinVal);
			WriteFuncRef(el, ed.MinValFunc, "MinValFunc");
			WriteAttr(el, "MaxVal", ed.MaxVal);
			WriteFuncRef(el, ed.MaxValFunc, "MaxValFunc");
			WriteAttr(el, "Step", ed.Step);
			WriteAttr(el, "HardCodedScale", ed.HardCodedScale);
			if (ed.RangeIsUnknown)
				WriteAttr(el, "RangeIsUnknown", true);
			parent.AppendChild(el);
		}

		/// <summary>
		/// DefaultVal, MinVal, MaxVal and Step are required decimals; a missing one throws.
		/// </summary>
		private NumericEdit NumericEditFromXml(XmlElement parent, eDevSeries series)
		{
			XmlElement elem = GetFirstElement(parent, "NumericEdit");
			if (elem != null)
			{
				var item = new NumericEdit();
				item.Id = IDGen.NumericEdit.Next();
				item.DefaultVal = AttrAsDecimal(elem, "DefaultVal");
				item.MinVal = AttrAsDecimal(elem, "MinVal");
				item.MaxVal = AttrAsDecimal(elem, "MaxVal");
				item.Step = AttrAsDecimal(elem, "Step");
				// RangeIsUnknown is computed for metabases whose DbDataVer major is below 2 and
				// read from the attribute otherwise, so this relies on _dbDataVer set in the
				// constructor.
				item.HardCodedScale = AttrAsNullableInt(elem, "HardCodedScale");
				// определим автоматически если метабаза версии меньшей 2.0
				if (this._dbDataVer.Major < 2)
					item.RangeIsUnknown = item.CalcRangeIsUnknownOld();
				// Если версия метабазы 2.0 или выше читаем из свойства
				else
					item.RangeIsUnknown = AttrAsBool(elem, "RangeIsUnknown");

				// Function bounds resolve at once within the series; Funcs is read before Structs,
				// so any function of the series is available.
				string funcAlias = Attr(elem, "MinValFunc");
				if (funcAlias != null)
				{
					item.MinValFunc = this.FindFuncByRef(funcAlias, series);
					item.MinValFuncId = item.MinValFunc.Id;
				}
				string funcAlias2 = Attr(elem, "MaxValFunc");
				if (funcAlias2 != null)
				{
					item.MaxValFunc = this.FindFuncByRef(funcAlias2, series);
					item.MaxValFuncId = item.MaxValFunc.Id;
				}
				item.CacheScaleAndPrecision();
				NumericEdits.Add(item);
				return item;
			}
			else
				return null;
		}

		private static void EditorToXml(XmlElement parent, TextEdit ed)
		{
			if (parent == null)
				return;
			if (ed == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("TextEdit");
			// Written with SetAttribute instead of WriteAttr so an empty default is kept as an
			// attribute rather than dropped.
			if (ed.DefaultVal != null)
				el.SetAttribute("DefaultVal", ed.DefaultVal);
			WriteAttr(el, "MinLen", ed.MinLen);
			WriteAttr(el, "MaxLen", ed.MaxLen);
			WriteAttr(el, "Mask", ed.Mask);
			parent.AppendChild(el);
		}

		/// <summary>
		/// MinLen and MaxLen are required ints; a missing one throws.
		/// </summary>
		private TextEdit TextEditFromXml(XmlElement parent)
		{
			XmlElement elem = GetFirstElement(parent, "TextEdit");
			if (elem != null)
			{
				TextEdit item = new TextEdit();
				item.Id = IDGen.TextEdit.Next();
				item.DefaultVal = Attr(elem, "DefaultVal");
				item.MinLen = AttrAsInt(elem, "MinLen");
				item.MaxLen = AttrAsInt(elem, "MaxLen");
				item.Mask = Attr(elem, "Mask");
				TextEdits.Add(item);
				return item;
			}
			else
				return null;
		}

		/// <summary>
		/// ValUnits is dereferenced, so a TimeSpan editor needs units to be written.
		/// </summary>
		private static void EditorToXml(XmlElement parent, TimeSpanEdit ed)
		{
			if (parent == null)
				return;
			if (ed == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("TimeSpanEdit");
			WriteAttr(el, "MinVal", ed.MinVal);
			WriteAttr(el, "MaxVal", ed.MaxVal);
			WriteAttr(el, "DefaultVal", ed.DefaultVal);
			WriteAttr(el, "ValUnits", ed.ValUnits.Alias);
			WriteAttr(el, "Format", ed.Format);
			parent.AppendChild(el);
		}

		/// <summary>
		/// MinVal, MaxVal and DefaultVal are required; ValUnits is optional but must name a known
		/// unit when present.
		/// </summary>
		private TimeSpanEdit TimeSpanEditFromXml(XmlElement parent)
		{
			XmlElement elem = GetFirstElement(parent, "TimeSpanEdit");
			if (elem != null)
			{
				var item = new TimeSpanEdit();
				item.Id = IDGen.TimeSpanEdit.Next();
				item.Format = Attr(elem, "Format");
				item.MinVal = AttrAsTimeSpan(elem, "MinVal");
				item.MaxVal = AttrAsTimeSpan(elem, "MaxVal");
				item.DefaultVal = AttrAsTimeSpan(elem, "DefaultVal");
				string unitsAlias = Attr(elem, "ValUnits");
				if (!Helper.IsEmpty(unitsAlias))
				{
					var units = this.Units.FirstOrDefault(o => o.Alias == unitsAlias);
					if (units != null)
					{
						item.ValUnitsId = units.Id;
						item.ValUnits = units;
					}
					else
						throw new Exception(Helper.Fill("Units \"{0}\" for TimeSpanEdit was not found",
							unitsAlias));
				}
				TimeSpanEdits.Add(item);
				return item;
			}
			else
				return null;
		}

		/// <summary>
		/// Items are written by Position, each naming its enum value by alias and flagging the
		/// default.
		/// </summary>
		private static void ComboEditItemsToXml(XmlElement parent, List<ComboEditItem> items)
		{
			if (items == null || items.Count == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement elem = doc.CreateElement("Items");
			XmlElement valueElem;
			foreach (ComboEditItem item in items.OrderBy(o => o.Position))
			{
				valueElem = doc.CreateElement("i");
				WriteAttr(valueElem, "Alias", item.EnumValue.Alias);
				if (item.IsDefault)
					WriteAttr(valueElem, "IsDefault", "true");
				elem.AppendChild(valueElem);
			}
			parent.AppendChild(elem);
		}

		/// <summary>
		/// Each item must name a value of the combo's enum; position is the index in the list and
		/// ids are assigned in order.
		/// </summary>
		private List<ComboEditItem> ComboEditItemsFromXml(XmlElement parent, EnumType enm)
		{
			var el = GetFirstElement(parent, "Items");
			if (el != null)
			{
				var res = new List<ComboEditItem>();
				string alias;
				ComboEditItem item;
				foreach (var valueElem in GetElements(el, "i"))
				{
					alias = Attr(valueElem, "Alias");
					item = new ComboEditItem();
					item.Id = IDGen.ComboEditItem.Next();
					item.EnumValue = enm.GetValue(alias, false);
					if (item.EnumValue == null)
						throw new Exception(Helper.Fill("EnumValue {0}.{1} not found", enm.Alias, alias));
					item.EnumValId = item.EnumValue.Id;
					item.IsDefault = AttrAsBool(valueElem, "IsDefault");
					item.Position = res.Count;
					res.Add(item);
				}
				ComboEditItems.AddRange(res);
				return res;
			}
			return null;
		}

		/// <summary>
		/// The enum is written by alias only; the reader tries the device series before global
		/// enums.
		/// </summary>
		private static void EditorToXml(XmlElement parent, ComboEdit ed)
		{
			if (parent == null)
				return;
			if (ed == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("ComboEdit");
			WriteAttr(el, "Enum", ed.Enum.Alias);
			ComboEditItemsToXml(el, ed.Items);
			parent.AppendChild(el);
		}

		/// <summary>
		/// The enum is looked up in the device series first and then among global enums; each item
		/// is then tied to this combo's id.
		/// </summary>
		private ComboEdit ComboEditFromXml(XmlElement parent, eDevSeries devSeries)
		{
			XmlElement elem = GetFirstElement(parent, "ComboEdit");
			if (elem != null)
			{
				var item = new ComboEdit();
				item.Id = IDGen.ComboEdit.Next();
				var enumAlias = Attr(elem, "Enum");
				item.Enum = Enums.FirstOrDefault(o => o.Alias == enumAlias && o.DevSeriesId == devSeries);
				if (item.Enum == null)
				{
					item.Enum = Enums.FirstOrDefault(o => o.Alias == enumAlias && o.DevSeriesId == null);
					if (item.Enum == null)
						throw new Exception(Helper.Fill("Enum {0}.{1} for comboEditItem not found",
							devSeries, enumAlias));
				}
				item.EnumId = item.Enum.Id;
				item.Items = ComboEditItemsFromXml(elem, item.Enum);
				if (item.Items != null)
					foreach (var il in item.Items)
						il.ComboEditId = item.Id;
				ComboEdits.Add(item);
				return item;
			}
			else
				return null;
		}

		/// <summary>
		/// An Editor may hold one of each editor kind; each is written only when set, plus an
		/// optional hardcode reference.
		/// </summary>
		private static void EditorConfigToXml(XmlElement parent, Editor ed, string name = EL_EditorConfig)
		{
			if (parent == null)
				return;
			if (ed == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(name);
			EditorToXml(el, ed.CheckEditor);
			EditorToXml(el, ed.ComboboxEditor);
			EditorToXml(el, ed.DateTimeEditor);
			EditorToXml(el, ed.NumericEditor);
			EditorToXml(el, ed.TextEditor);
			EditorToXml(el, ed.TimeSpanEditor);
			WriteHardcodeExprRef(el, ed.HardcodeExpression);
			parent.AppendChild(el);
		}

		/// <summary>
		/// Reads each editor kind from its own child element, keeping objects and ids together; the
		/// editor joins EditorConfig.
		/// </summary>
		private Editor EditorConfigFromXml(XmlElement parent, eDevSeries devSeries)
		{
			XmlElement elem = GetFirstElement(parent, EL_EditorConfig);
			if (elem != null)
			{
				var item = new Editor();

				item.Id = IDGen.Editor.Next();
				item.CheckEditor = CheckEditFromXml(elem);
				item.ComboboxEditor = ComboEditFromXml(elem, devSeries);
				item.DateTimeEditor = DateTimeEditFromXml(elem);
				item.NumericEditor = NumericEditFromXml(elem, devSeries);
				item.TextEditor = TextEditFromXml(elem);
				item.TimeSpanEditor = TimeSpanEditFromXml(elem);
				item.HardcodeExpression = FindHardcodeExprByRef(elem, devSeries);
				item.CheckEditId = GetObjId(item.CheckEditor);
				item.ComboEditId = GetObjId(item.ComboboxEditor);
				item.DateTimeEditId = GetObjId(item.DateTimeEditor);
				item.NumericEditId = GetObjId(item.NumericEditor);
				item.TextEditId = GetObjId(item.TextEditor);
				item.TimeSpanEditId = GetObjId(item.TimeSpanEditor);
				item.HardcodeExprId = GetObjId(item.HardcodeExpression);
				this.EditorConfig.Add(item);
				return item;
			}
			else
				return null;
		}

		#endregion

		#region Методы сериализации в Translation

		/// <summary>
		/// Если value == null то элемент не записывается
		/// </summary>
		private static void TransToXml(XmlElement parent, string name, Translation value, EnumType wkes = null)
		{
			// Skips null values and the placeholder with Id -1 used for nameless entries.
			if (parent == null)
				return;
			if (Helper.IsEmpty(name))
				return;
			if (value == null)
				return;
			if (value.Id == -1)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(name);
			// When wkes is given, a translation equal by UniqueKey to a well-known entity's name
			// or description is written as a Wke reference instead of texts.
			var wk = (wkes == null) ? null : wkes.Values.FirstOrDefault(
				o => o.Name.UniqueKey == value.UniqueKey ||
				(o.Description != null && o.Description.UniqueKey == value.UniqueKey));
			if (wk != null)
				WriteAttr(el, WkeRefAttr, wk.Alias);
			else
			{
				// Each language is a child element, written only when its text is not empty.
				WriteElem(el, "EN", value.EN);
				WriteElem(el, "RU", value.RU);
				WriteElem(el, "PL", value.PL);
				WriteElem(el, "PT", value.PT);
				WriteElem(el, "ES", value.ES);
				WriteElem(el, "CN", value.CN);
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Returns null when the element is absent.
		/// </summary>
		private Translation TransFromXml(XmlElement parent, string name)
		{
			XmlElement elem = GetFirstElement(parent, name);
			if (elem != null)
			{
				var wke = Attr(elem, WkeRefAttr);
				if (wke != null)
				{
					// A Wke reference resolves through GetWkEntity and throws when unknown; for a
					// Description it returns the entity's description, falling back to its name.
					var item = GetWkEntity(wke);
					if (name == "Description")
						return item.Description ?? item.Name;
					else
						return item.Name;
				}
				else
				{
					var item = new Translation();
					item.EN = ReadElem(elem, "EN");
					item.RU = ReadElem(elem, "RU");
					item.PL = ReadElem(elem, "PL");
					item.PT = ReadElem(elem, "PT");
					item.ES = ReadElem(elem, "ES");
					item.CN = ReadElem(elem, "CN");
					// Identical texts are deduplicated by UniqueKey: the first instance keeps its
					// id and later equal ones return it.
					string key = item.UniqueKey;
					Translation temp = null;
					if (this.key_x_Tanslation.TryGetValue(key, out temp))
						return temp;
					else
					{
						item.Id = IDGen.Translation.Next();
						key_x_Tanslation.Add(key, item);
						return item;
					}
				}
			}
			else
				return null;
		}
		#endregion

		#region Методы сериализации в  FuncArgs

		/// <summary>
		/// Writes one argument by kind: a member as a val element with its path, a constant as
		/// const, a standard function as func with nested arguments, and a user function as func
		/// with its alias only.
		/// </summary>
		private static void FuncArgToXml(XmlElement parent, FuncArg arg, IEnumerable<StructType> structs
			, Func func)
		{
			if (parent == null)
				return;
			if (arg == null)
				return;
			if (structs == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = null;
			if (arg.Type == eFuncArgType.Member)
			{
				if (arg.Member == null)
					throw new NullReferenceException(Helper.Fill("FuncArg.Member is NULL, Func={0}.'{1}', ArgIndex={2}",
						func.DevSeries, func.Alias, arg.Position));
				el = doc.CreateElement("val");
				WriteAttr(el, "Member", GetMemberPath(arg.Member, structs));
			}
			else
				if (arg.Type == eFuncArgType.Const)
			{
				el = doc.CreateElement("const");
				WriteAttr(el, "Value", arg.ConstVal);
			}
			else
				if (arg.Type == eFuncArgType.StdFunc)
			{
				// Standard functions recurse into their child arguments in Position order.
				el = doc.CreateElement("func");
				if (arg.StdFunc == null)
					throw new NullReferenceException(Helper.Fill("FuncArg.StdFunc is NULL, Func={0}.'{1}', ArgIndex={2}",
						func.DevSeries, func.Alias, arg.Position));
				WriteAttr(el, "Alias", arg.StdFunc.ToString());
				FuncArgsToXml(el, arg.ChildArgs, structs, func);
			}
			else
				if (arg.Type == eFuncArgType.UserFunc)
			{
				if (arg.UserFunc == null)
					throw new NullReferenceException(Helper.Fill("FuncArg.UserFunc is NULL, Func={0}.'{1}', ArgIndex={2}",
						func.DevSeries, func.Alias, arg.Position));
				el = doc.CreateElement("func");
				WriteAttr(el, "Alias", arg.UserFunc.Alias);
			}
			else
				throw new Exception(Helper.Fill("Unsupported FuncArg type={0}", arg.Type));

			parent.AppendChild(el);
		}

		/// <summary>
		/// Writes arguments in Position order.
		/// </summary>
		private static void FuncArgsToXml(XmlElement parent, IEnumerable<FuncArg> args, IEnumerable<StructType> structs
			, Func func)
		{
			if (parent == null)
				return;
			if (args == null)
				return;
			if (structs == null)
				return;
			foreach (var arg in args.OrderBy(o => o.Position))
				FuncArgToXml(parent, arg, structs, func);
		}

		/// <summary>
		/// Each function of the series becomes an f element with its alias, return type and single
		/// root argument.
		/// </summary>
		private static void FuncsToXml(XmlElement parent, List<Func> funcs, IEnumerable<StructType> structs
			, eDevSeries series)
		{
			if (parent == null)
				return;
			if (funcs == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(EL_Funcs);
			foreach (Func func in funcs)
				if (func.DevSeries == series)
				{
					XmlElement funcEl = doc.CreateElement("f");
					WriteAttr(funcEl, "Alias", func.Alias);
					WriteAttr(funcEl, "RetType", func.ReturnType);
					FuncArgToXml(funcEl, func.RootArg, structs, func);
					el.AppendChild(funcEl);
				}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Reads the direct child elements of el as arguments of func under parent, in document
		/// order; returns null when there are none.
		/// </summary>
		private FuncArg[] FuncArgsFromXml(XmlElement el, Func func, FuncArg parent)
		{
			var lst = new List<FuncArg>();
			if (el.HasChildNodes)
				foreach (XmlNode item in el.ChildNodes)
					if (item is XmlElement)
					{
						var el2 = item as XmlElement;
						// определяем тип по признаку
						var type = default(eFuncArgType);
						// func elements are split by alias: an eStdFunc name makes a standard
						// function, anything else a user function.
						if (el2.Name == "func")
						{
							var alias = Attr(el2, "Alias");
							if (StdFuncAliases.Contains(alias))
								type = eFuncArgType.StdFunc;
							else
								type = eFuncArgType.UserFunc;
						}
						else
							if (el2.Name == "val") type = eFuncArgType.Member;
						else
							if (el2.Name == "const") type = eFuncArgType.Const;

						// Elements other than func, val and const leave type at
						// default(eFuncArgType) and are skipped.
						if (type != 0)
						{
							FuncArg item2 = new FuncArg();
							item2.Id = IDGen.FuncArg.Next();
							item2.FuncId = func.Id;
							// Root arguments have no parent; ids are taken before recursion, so a
							// parent's id is lower than its children's.
							item2.ParentId = (parent != null) ? (int?)parent.Id : null;
							item2.Position = lst.Count;
							item2.Type = type;
							lst.Add(item2);
							this.FuncArgs.Add(item2);
							switch (type)
							{
							case eFuncArgType.StdFunc:
								item2.StdFunc = AttrAsEnum<eStdFunc>(el2, "Alias");
								item2.ChildArgs = FuncArgsFromXml(el2, func, item2);
								break;

							case eFuncArgType.UserFunc:
								string fvName = Attr(el2, "Alias");
								// User function references are keyed within the calling function's
								// series and resolved in LateBinding.
								var userFuncKey = Func.GetUniqueKey(func.DevSeries, fvName);
								this.funcArg_x_userFuncKey.Add(item2, userFuncKey);
								break;

							case eFuncArgType.Const:
								item2.ConstVal = Attr(el2, "Value");
								break;

							case eFuncArgType.Member:
								var memberPath = Attr(el2, "Member");
								funcArg_x_memberPath.Add(item2, memberPath);
								break;

							default: throw new Exception(Helper.Fill("Unsupported FuncArg type={0}", type));
							}
						}
					}

			if (lst.Count > 0)
				return lst.ToArray();
			else
				return null;
		}

		/// <summary>
		/// Reads functions of one series; aliases must be unique within the series and each
		/// function needs exactly one root argument.
		/// </summary>
		private void FuncsFromXml(XmlElement parent, eDevSeries series)
		{
			XmlElement elem = GetFirstElement(parent, EL_Funcs);
			if (elem != null)
			{
				string alias;
				string lookupKeyAlias;
				Func item;
				FuncArg[] fargs;

				foreach (XmlElement itemElem in GetElements(elem, "f"))
				{
					alias = Attr(itemElem, "Alias");
					lookupKeyAlias = Func.GetUniqueKey(series, alias);
					if (key_x_Func.ContainsKey(lookupKeyAlias))
						throw new Exception(Helper.Fill("User function {0}.'{1}' already defined", series, alias));

					item = new Func();
					item.Id = IDGen.Func.Next();
					item.Alias = alias;
					item.DevSeries = series;
					item.ReturnType = AttrAsEnum<eAtomTypes>(itemElem, "RetType");
					// The function's id is set before its arguments are read because each argument
					// stores FuncId.
					fargs = FuncArgsFromXml(itemElem, item, null);
					if (fargs == null)
						throw new Exception(Helper.Fill("No arguments for function {0}.'{1}'", series, alias));
					if (fargs.Length != 1)
						throw new Exception(Helper.Fill("Function can have only one root argument {0}.'{1}'",
							series, alias));
					item.RootArg = fargs[0];
					Funcs.Add(item);
					key_x_Func.Add(item.UniqueKey, item);
				}
			}
		}

		/// <summary>
		/// Binds Member arguments by path and UserFunc arguments by key; StdFunc and Const
		/// arguments need nothing here.
		/// </summary>
		private void FuncArgLateBinding(FuncArg arg, eDevSeries series)
		{
			if (arg.Type == eFuncArgType.Member)
			{
				string member = null;
				if (this.funcArg_x_memberPath.TryGetValue(arg, out member))
				{
					arg.Member = FindStructMember(member, this.Structs, series);
					arg.StructMemberId = arg.Member.Id;
					return;
				}
			}
			else
			if (arg.Type == eFuncArgType.UserFunc)
			{
				// Every UserFunc argument got a key when parsed, so the indexer finds it; an
				// unknown function throws.
				var key = this.funcArg_x_userFuncKey[arg];
				var func = Funcs.FirstOrDefault(o => o.UniqueKey == key);
				if (func != null)
				{
					arg.UserFunc = func;
					arg.UserFuncId = func.Id;
					return;
				}
				else
					throw new Exception(Helper.Fill("Function reference {0} cannot be resolved", key));
			}
		}
		#endregion

		#region Methods Func

		private static void WriteFuncRef(XmlElement el, Func func, string attrName)
		{
			if (func == null)
				return;
			WriteAttr(el, attrName, func.Alias);
		}

		/// <summary>
		/// Finds a function by alias within the series, throwing when it is missing.
		/// </summary>
		private Func FindFuncByRef(string funcAlias, eDevSeries devSeries)
		{
			var res = Funcs.FirstOrDefault(o => o.DevSeries == devSeries && o.Alias == funcAlias);
			if (res == null)
				throw new Exception(Helper.Fill("Referenced function '{0}.{1}' not found",
					devSeries, funcAlias));
			return res;
		}
		#endregion

		#region Методы сериализации в Props

		/// <summary>
		/// Each system property is written with alias, atom type and value text.
		/// </summary>
		private static void PropsToXml(XmlElement parent, IEnumerable<Prop> items)
		{
			if (items == null || items.Count() == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(EL_Props);
			XmlElement valueElem;
			foreach (var item in items)
			{
				valueElem = doc.CreateElement("i");
				WriteAttr(valueElem, "Alias", item.Alias);
				WriteAttr(valueElem, "AtomType", item.AtomType);
				WriteAttr(valueElem, "ValStr", item.ValStr);
				el.AppendChild(valueElem);
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Reads properties in document order; AtomType is required.
		/// </summary>
		private List<Prop> PropsFromXml(XmlElement parent)
		{
			List<Prop> res = new List<Prop>();
			var el = GetFirstElement(parent, EL_Props);
			if (el != null)
			{
				Prop item;
				foreach (var valueElem in GetElements(el, "i"))
				{
					item = new Prop();
					item.Id = IDGen.Prop.Next();
					item.Alias = Attr(valueElem, "Alias");
					item.AtomType = AttrAsEnum<eAtomTypes>(valueElem, "AtomType");
					item.ValStr = Attr(valueElem, "ValStr");
					res.Add(item);
				}
			}
			return res;
		}

		#endregion

		#region Методы сериализации в CondGroup и Cond

		/// <summary>
		/// Conditions are written with member path, operator and whichever of EnumValue, BoolVal,
		/// DecimalVal and IntVal is set.
		/// </summary>
		private static void ConditionsToXml(XmlElement parent, List<Cond> items
			, IEnumerable<EnumType> enums, List<StructType> structs)
		{
			if (items == null || items.Count == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("Conditions");
			XmlElement itemEl;
			foreach (var item in items)
			{
				itemEl = doc.CreateElement("i");
				WriteAttr(itemEl, "Member", GetMemberPath(item.Member, structs));
				WriteAttr(itemEl, "Operator", item.OperatorId);
				if (item.EnumValue != null)
				{
					var enm = enums.FirstOrDefault(o => o.Id == item.EnumValue.EnumId);
					WriteAttr(itemEl, "EnumValue", item.EnumValue.Alias);
				}
				if (item.BoolVal != null)
					WriteAttr(itemEl, "BoolVal", item.BoolVal.Value);
				if (item.DecimalVal != null)
					WriteAttr(itemEl, "DecimalVal", item.DecimalVal.Value);
				if (item.IntVal != null)
					WriteAttr(itemEl, "IntVal", item.IntVal.Value);
				el.AppendChild(itemEl);
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Member path and enum value alias are stored for SetCondMember; the owning group's id is
		/// set by CondGroupFromXml and the condition id by LateBinding.
		/// </summary>
		private List<Cond> ConditionsFromXml(XmlElement parent)
		{
			XmlElement el = GetFirstElement(parent, "Conditions");
			if (el != null)
			{
				List<Cond> res = new List<Cond>();
				foreach (var itemElem in GetElements(el, "i"))
				{
					var item = new Cond();
					var memberPath = Attr(itemElem, "Member");
					if (!Helper.IsEmpty(memberPath))
						cond_x_memberPath.Add(item, memberPath);
					var enumValAlias = Attr(itemElem, "EnumValue");
					if (!Helper.IsEmpty(enumValAlias))
						cond_x_enumValAlias.Add(item, enumValAlias);
					item.OperatorId = AttrAsEnum<eCondOperators>(itemElem, "Operator");
					item.BoolVal = AttrAsNullableBool(itemElem, "BoolVal");
					item.DecimalVal = AttrAsNullableDecimal(itemElem, "DecimalVal");
					item.IntVal = AttrAsNullableInt(itemElem, "IntVal");
					Conds.Add(item);
					res.Add(item);
				}
				return res;
			}
			else
				return null;
		}

		/// <summary>
		/// Writes a group inline or, for a root group used as a child and present in rootGroups,
		/// only a CondGroupRef.
		/// </summary>
		private static void CondGroupToXml(XmlElement parent, string name, CondGroup grp
			, IEnumerable<EnumType> enums, List<StructType> structs
			, Dictionary<string, CondGroup> rootGroups, bool isChild)
		{
			if (parent == null)
				return;
			if (Helper.IsEmpty(name))
				return;
			if (grp == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(name);
			// если сделана ссылка на базовую группу
			if (isChild && grp.IsRoot)
			{
				// ищем в корневых группах
				CondGroup temp = null;
				if (rootGroups.TryGetValue(grp.Name, out temp))
				{
					WriteCondGroupRef(el, temp);
					parent.AppendChild(el);
					return;
				}
			}

			// Type is left out for groups reporting IsFWDummy; on reading, a missing Type is
			// accepted only for those and set to OR.
			WriteAttr(el, "Name", grp.Name);
			// для фиктивной группы не надо
			if (!grp.IsFWDummy)
				WriteAttr(el, "Type", grp.TypeId);

			// FW bounds are written as their original strings.
			WriteAttr(el, "FWMin", grp.sFWMin);
			WriteAttr(el, "FWMax", grp.sFWMax);
			ConditionsToXml(el, grp.Conditions, enums, structs);
			// Children are written recursively as i elements under Childs with isChild set.
			if (grp.HasChildren)
			{
				XmlElement childsEl = doc.CreateElement("Childs");
				foreach (var item in grp.Childs)
					CondGroupToXml(childsEl, "i", item, enums, structs, rootGroups, true);
				el.AppendChild(childsEl);
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Reads a group and its children recursively; a group with no parent is a root.
		/// </summary>
		private CondGroup CondGroupFromXml(XmlElement el, CondGroup parent, eDevSeries series)
		{
			CondGroup result = new CondGroup();
			result.DevSeriesId = series;
			result.Name = Attr(el, "Name");
			var fwMin = Attr(el, "FWMin");
			var fwMax = Attr(el, "FWMax");
			// корневая группа
			result.IsRoot = parent == null;

			// здесь исключение сработает если распарсить не удастся
			result.sFWMin = fwMin;
			result.sFWMax = fwMax;
			result.SetFWMinMax();

			// может быть null для фиктивных групп
			var type = AttrAsNullableEnum<eCondGroupTypes>(el, "Type");
			if (type != null)
				result.TypeId = type.Value;

			// The id is assigned before conditions and children are read, since they record it as
			// CondGroupId and ParentId.
			result.Id = IDGen.CondGroup.Next();
			result.Conditions = ConditionsFromXml(el);
			if (result.Conditions != null)
				result.Conditions.ForEach(o => o.CondGroupId = result.Id);
			// Each child is either a reference to a root group read earlier or an inline group
			// parsed recursively, and gets a CondGroupChild row with its position; a Childs
			// element yielding no child fails the HasChildren check and throws.
			XmlElement childsEl = GetFirstElement(el, "Childs");
			if (childsEl != null)
			{
				CondGroup temp;
				result.Childs = new List<CondGroup>();
				foreach (var item in GetElements(childsEl, "i"))
				{
					temp = null;
					// если дельта ссылка
					if (item.HasAttribute(ATTR_CondGroupRef))
					{
						var group = this.FindCondGroupByRef(item, result.DevSeriesId);
						temp = group;
					}
					else
					{
						var group = CondGroupFromXml(item, result, series);
						temp = group;
					}
					CondGroupChilds.Add(new CondGroupChild()
					{
						Id = IDGen.CondGroupChild.Next(),
						ParentId = result.Id,
						ChildId = temp.Id,
						Position = result.Childs.Count
					});
					result.Childs.Add(temp);
					// CondGroups is keyed by id and a referenced root is already in it, so the
					// check avoids a duplicate-key error.
					if (!CondGroups.ContainsKey(temp.Id))
						CondGroups.Add(temp.Id, temp);
				}
				if (!result.HasChildren)
					throw new Exception(Helper.Fill("No childs was specified '{0}'", result));
			}
			// проверки
			if (type == null)
				if (result.IsFWDummy)
					result.TypeId = eCondGroupTypes.OR;
				else
					throw new Exception(Helper.Fill("Condition group type is missing '{0}'", result));

			// сохраняем корневые группы и проверяем на уникальность псевдонимов
			if (result.IsRoot)
			{
				// Root names are unique per series: a second root with an existing name returns
				// the first group instead of registering itself.
				CondGroup lst = null;
				if (name_x_RootCondGroup[result.DevSeriesId].TryGetValue(result.Name, out lst))
					return lst;
				name_x_RootCondGroup[result.DevSeriesId].Add(result.Name, result);
			}

			// карта всех условий
			if (!CondGroups.ContainsKey(result.Id))
				CondGroups.Add(result.Id, result);

			return result;
		}

		/// <summary>
		/// Only root groups can be referenced; writing a reference to a nested group throws.
		/// </summary>
		private static void WriteCondGroupRef(XmlElement el, CondGroup grp, string attrName)
		{
			if (grp == null)
				return;
			if (!grp.IsRoot)
				throw new Exception(Helper.Fill("Ref on non-root condition group '{0}'", grp));
			WriteAttr(el, attrName, grp.Name);
		}

		private static void WriteCondGroupRef(XmlElement el, CondGroup grp)
		{
			WriteCondGroupRef(el, grp, ATTR_CondGroupRef);
		}

		/// <summary>
		/// An absent reference gives null; a named one must be a root group of the series already
		/// read.
		/// </summary>
		private CondGroup FindCondGroupByRef(XmlElement el, eDevSeries devSeries)
		{
			var name = Attr(el, ATTR_CondGroupRef);
			if (Helper.IsEmpty(name))
				return null;
			CondGroup lst = null;
			if (this.name_x_RootCondGroup[devSeries].TryGetValue(name, out lst))
				return lst;
			throw new Exception(Helper.Fill(
				"Referenced condition group '{0}.{1}' not found, or is not root",
				devSeries, name));
		}

		/// <summary>
		/// Exports only root groups of the series, with nested roots written as references;
		/// lookup.Add throws if two roots share a name.
		/// </summary>
		private static void CondGroupsToXml(XmlElement parent, List<CondGroup> groups
			, IEnumerable<EnumType> enums, List<StructType> structs, eDevSeries series)
		{
			if (parent == null)
				return;
			if (groups == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(EL_CondGroups);

			// составим карту корневых групп для каждого устройства
			Dictionary<string, CondGroup> lookup = new Dictionary<string, CondGroup>();
			foreach (var grp in groups)
				if (grp.DevSeriesId == series)
					if (grp.IsRoot)
						lookup.Add(grp.Name, grp);

			// экспорт только корневых групп
			foreach (var pair in lookup)
			{
				CondGroupToXml(el, "g", pair.Value, enums, structs, lookup, false);
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Reads each g element as a root group; order matters, since a reference to another root
		/// can only find one read before it.
		/// </summary>
		private void CondGroupsFromXml(XmlElement parent, eDevSeries series)
		{
			XmlElement elem = GetFirstElement(parent, EL_CondGroups);
			if (elem != null)
			{
				foreach (XmlElement itemElem in GetElements(elem, "g"))
				{
					this.CondGroupFromXml(itemElem, null, series);
				}
			}
		}

		/// <summary>
		/// Binds the member by path within the series, then the enum value, which requires an
		/// enum-typed member whose EnumType contains that alias.
		/// </summary>
		private void SetCondMember(Cond cond, eDevSeries series)
		{
			// SetMember
			string member = null;
			if (cond_x_memberPath.TryGetValue(cond, out member))
			{
				cond.Member = FindStructMember(member, this.Structs, series);
				cond.StructMemberId = cond.Member.Id;
			}

			// SetEnumVal
			string enumVal = null;
			if (cond_x_enumValAlias.TryGetValue(cond, out enumVal))
			{
				if (cond.Member.AtomTypeId != eAtomTypes.@enum)
					throw new Exception(Helper.Fill("Non enum-member for conditon {0}", cond));
				if (cond.Member.EnumType != null)
				{
					cond.EnumValue = cond.Member.EnumType.GetValue(enumVal, false);
					if (cond.EnumValue == null)
						throw new Exception(Helper.Fill("EnumValue {0} for enum {1} not found",
							enumVal, cond.Member.EnumType.Alias));
					cond.EnumValId = cond.EnumValue.Id;
				}
				else
					throw new Exception(Helper.Fill("EnumType is null for member {0}", cond.Member));
			}
		}
		#endregion

		#region Методы сериализации в ObjVers

		/// <summary>
		/// Object versions are written sorted by numeric object id; Name is only a readable label
		/// and is not read back.
		/// </summary>
		private static void ObjVersToXml(XmlElement parent, ObjVer[] items)
		{
			if (Helper.IsEmpty(items))
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(EL_ObjVers);
			foreach (var item in items.OrderBy(o => (int)o.WkoId))
			{
				XmlElement itemElem = doc.CreateElement("o");
				WriteAttr(itemElem, "Obj", (int)item.WkoId);
				WriteAttr(itemElem, ATTR_Version, item.Version);
				WriteAttr(itemElem, "Name", item.WkoId.ToString());
				el.AppendChild(itemElem);
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Reads object versions of one software; Obj and Version are required ints, and an empty
		/// list gives null.
		/// </summary>
		private ObjVer[] ObjVersFromXml(XmlElement parent, int softId)
		{
			XmlElement el = GetFirstElement(parent, EL_ObjVers);
			if (el != null)
			{
				var lst = new List<ObjVer>();
				ObjVer item;
				foreach (XmlElement itemElem in GetElements(el, "o"))
				{
					item = new ObjVer();
					item.Id = IDGen.ObjVer.Next();
					item.SoftId = softId;
					item.WkoId = (eWellknownObjects)AttrAsInt(itemElem, "Obj");
					item.Version = AttrAsInt(itemElem, ATTR_Version);
					lst.Add(item);
					ObjVers.Add(item);
				}
				if (lst.Count > 0)
					return lst.ToArray();
			}
			return null;
		}

		#endregion

		#region Методы сериализации в Softs

		/// <summary>
		/// Packages are skipped here because SoftPacksToXml writes them.
		/// </summary>
		private static void SoftsToXml(XmlElement parent, List<Soft> items, eDevSeries series)
		{
			if (items == null || items.Count == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(EL_Softwares);
			XmlElement itemElem;
			foreach (Soft item in items)
			{
				if (item.TypeId != eSoftTypes.Package)
					if (item.DevSeriesId == series)
					{
						itemElem = doc.CreateElement("s");
						WriteAttr(itemElem, "Type", item.TypeId);
						WriteAttr(itemElem, "ClsCode", item.ClsCode);
						WriteAttr(itemElem, "Ver", item.VersionStr);
						// Status 0 is not written; the reader maps absence back to 0.
						if (item.StatusId != 0)
							WriteAttr(itemElem, "Status", item.StatusId);
						WriteAttr(itemElem, "Date", item.BuildDate);
						WriteAttr(itemElem, "Langs", item.Langs);
						WriteAttr(itemElem, "Func", item.Functionality);
						WriteElem(itemElem, "Name", item.Name);
						WriteElem(itemElem, "Filename", item.Filename);
						WriteElem(itemElem, "Comments", item.Comments);
						WriteElem(itemElem, "DocVers", item.DocVers);
						WriteElem(itemElem, "Hardware", item.Hardware);

						if (!Helper.IsEmpty(item.ObjVers))
							ObjVersToXml(itemElem, item.ObjVers);

						el.AppendChild(itemElem);
					}
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Reads the software of one series; each must have a non-empty key that is unique across
		/// all series and packages.
		/// </summary>
		private void SoftsFromXml(XmlElement parent, eDevSeries series)
		{
			XmlElement elem = GetFirstElement(parent, EL_Softwares);
			if (elem != null)
			{
				foreach (XmlElement itemElem in GetElements(elem, "s"))
				{
					var item = (Soft)new Soft()
					{
						DevSeriesId = series,
						TypeId = AttrAsEnum<eSoftTypes>(itemElem, "Type"),
						ClsCode = Attr(itemElem, "ClsCode"),
						VersionStr = Attr(itemElem, "Ver"),
						StatusId = AttrAsNullableEnum<eSoftStatus>(itemElem, "Status") ?? 0,
						BuildDate = AttrAsDateTime(itemElem, "Date"),
						Langs = Attr(itemElem, "Langs"),
						Functionality = Attr(itemElem, "Func"),
						Name = ReadElem(itemElem, "Name"),
						Filename = ReadElem(itemElem, "Filename"),
						Comments = ReadElem(itemElem, "Comments"),
						DocVers = ReadElem(itemElem, "DocVers"),
						Hardware = ReadElem(itemElem, "Hardware")
					};
					// The id is taken before object versions are read, which store it as SoftId;
					// packages draw from the same Soft sequence.
					item.Id = IDGen.Soft.Next();
					item.ObjVers = ObjVersFromXml(itemElem, item.Id);

					if (Helper.IsEmpty(item.UniqueKey))
						throw new Exception(Helper.Fill("Empty unique soft key '{0}'", item));

					if (key_x_Soft.ContainsKey(item.UniqueKey))
						throw new Exception(Helper.Fill("Non unique soft key '{0}'", 
							item.UniqueKey));
					key_x_Soft.Add(item.UniqueKey, item);
				}
			}
		}

		/// <summary>
		/// Writes packages with detection attributes and their items as Ref keys sorted by software
		/// type; Items must be non-null here.
		/// </summary>
		private static void SoftPacksToXml(XmlElement parent, List<SoftPackDto> items, eDevSeries series)
		{
			if (items == null || items.Count == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("SoftPacks");
			XmlElement itemElem;
			foreach (SoftPackDto item in items)
			{
				if (item.DevSeriesId == series)
				{
					itemElem = doc.CreateElement("p");
					WriteAttr(itemElem, "Name", item.Name);

					// аттрибуты для package detection
					WriteAttr(itemElem, "CMType", item.CMType);
					WriteAttr(itemElem, "HWVersion", item.HWVersion);

					WriteAttr(itemElem, "Ver", item.VersionStr);
					WriteAttr(itemElem, "Func", item.Functionality);
					if (item.StatusId != 0)
						WriteAttr(itemElem, "Status", item.StatusId);
					WriteAttr(itemElem, "Date", item.BuildDate);
					WriteAttr(itemElem, "Langs", item.Langs);
					WriteElem(itemElem, "Comments", item.Comments);
					WriteAttr(itemElem, "Fmt", item.FormatVersionStr);
					WriteAttr(itemElem, "Tags", item.Tags);
					WriteElem(itemElem, "Filename", item.Filename);
					WriteElem(itemElem, "FileHash", item.FileHash);
					WriteElem(itemElem, "DocVers", item.DocVers);
					WriteElem(itemElem, "ClsCode", item.ClsCode);

					XmlElement itemsEl = doc.CreateElement("Items");
					// экспорт программ
					foreach (Soft prg in item.Items.OrderBy(o => (int)o.TypeId))
					{
						XmlElement itemEl = doc.CreateElement("i");
						WriteAttr(itemEl, "Ref", prg.UniqueKey);
						itemsEl.AppendChild(itemEl);
					}
					itemElem.AppendChild(itemsEl);

					el.AppendChild(itemElem);
				}
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Each pack is also a Soft with TypeId Package in key_x_Soft, plus a SoftPack header row
		/// and one SoftPackItem row per item.
		/// </summary>
		private List<SoftPackDto> SoftPacksFromXml(XmlElement parent, eDevSeries series)
		{
			var res = new List<SoftPackDto>();
			XmlElement elem = GetFirstElement(parent, "SoftPacks");
			if (elem != null)
			{
				foreach (XmlElement itemElem in GetElements(elem, "p"))
				{
					var item = new SoftPackDto()
					{
						TypeId = eSoftTypes.Package,
						DevSeriesId = series,
						Name = Attr(itemElem, "Name"),

						// аттрибуты для package detection
						CMType = Attr(itemElem, "CMType"),
						HWVersion = Attr(itemElem, "HWVersion"),

						VersionStr = Attr(itemElem, "Ver"),
						Functionality = Attr(itemElem, "Func"),
						StatusId = AttrAsNullableEnum<eSoftStatus>(itemElem, "Status") ?? 0,
						BuildDate = AttrAsDateTime(itemElem, "Date"),
						Langs = Attr(itemElem, "Langs"),
						Comments = ReadElem(itemElem, "Comments"),
						FormatVersionStr = Attr(itemElem, "Fmt"),
						Tags = Attr(itemElem, "Tags"),
						Filename = ReadElem(itemElem, "Filename"),
						FileHash = ReadElem(itemElem, "FileHash"),
						ClsCode = ReadElem(itemElem, "ClsCode"),
						DocVers = ReadElem(itemElem, "DocVers"),
					};
					// Add throws on a duplicate key; the rethrow appends the key to the message
					// and keeps the original as inner exception.
					item.Id = IDGen.Soft.Next();
					try
					{
						key_x_Soft.Add(item.UniqueKey, item);
					}
					catch (Exception ex)
					{
						throw new Exception(ex.Message + ":" + item.UniqueKey,ex);
					}
					// Items refer by unique key to software already in key_x_Soft, which includes
					// software and packs read earlier.
					var itemsEl = GetFirstElement(itemElem, "Items");
					if (itemsEl != null)
					{
						item.Items = new List<Soft>();
						foreach (XmlElement itemEl in GetElements(itemsEl, "i"))
						{
							string uniqueKey = Attr(itemEl, "Ref");
							if (Helper.IsEmpty(uniqueKey))
								throw new Exception(Helper.Fill("SoftPack item key is empty '{0}'", item));
							Soft lst = null;
							if (key_x_Soft.TryGetValue(uniqueKey, out lst))
								item.Items.Add(lst);
							else
								throw new Exception(Helper.Fill("SoftPack item  '{0}' not found", uniqueKey));
						}
					}
					res.Add(item);

					// The header row points to the pack's Soft id and copies its format version,
					// detection fields and tags.
					var packHeader = new SoftPack()
					{
						Id = IDGen.SoftPack.Next(),
						MainSoftId = item.Id,
						FormatVersionStr = item.FormatVersionStr,

						CMType = item.CMType,
						HWVersion = item.HWVersion,

						Tags = item.Tags
					};
					this.SoftPacks.Add(packHeader);
					if (item.Items != null)
					{
						foreach (var sw in item.Items)
						{
							var packItem = new SoftPackItem()
							{
								Id = IDGen.SoftPackItem.Next(),
								ItemId = sw.Id,
								SoftPackId = packHeader.Id
							};
							this.SoftPackItems.Add(packItem);
						}
					}
				}
			}
			return res;
		}

		#endregion

		#region Методы сериализации в FWVers

		/// <summary>
		/// Writes only the FW versions of the series.
		/// </summary>
		private static void FWVersToXml(XmlElement parent, FWver[] items, eDevSeries series)
		{
			if (Helper.IsEmpty(items))
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(EL_FWVersions);
			foreach (var item in items)
				if (item.DevSeriesId == series)
				{
					XmlElement itemElem = doc.CreateElement("i");
					WriteAttr(itemElem, ATTR_Version, item.VersionStr);
					WriteAttr(itemElem, "CommitDate", item.CommitDate);
					WriteAttr(itemElem, "CommitId", item.CommitId);
					WriteElem(itemElem, "Description", item.Description);
					el.AppendChild(itemElem);
				}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Version text is kept as written, and FindFWVer compares it against Version.ToString.
		/// </summary>
		private List<FWver> FWVersFromXml(XmlElement parent, eDevSeries series)
		{
			List<FWver> result = new List<FWver>();
			XmlElement el = GetFirstElement(parent, EL_FWVersions);
			if (el != null)
			{
				foreach (XmlElement itemElem in GetElements(el, "i"))
				{
					var item = new FWver();
					item.Id = IDGen.FWver.Next();
					item.DevSeriesId = series;
					item.VersionStr = Attr(itemElem, ATTR_Version);
					item.CommitDate = AttrAsDateTime(itemElem, "CommitDate");
					item.CommitId = Attr(itemElem, "CommitId");
					item.Description = ReadElem(itemElem, "Description");
					result.Add(item);
				}
			}
			return result;
		}

		#endregion

		#region Методы сериализации в MessageList

		/// <summary>
		/// Param and Priority are written only when non-zero; the reader defaults them to 0.
		/// </summary>
		private static void MsgsToXml(XmlElement parent, List<Msg> items)
		{
			if (items == null || items.Count == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("Messages");
			XmlElement itemElem;
			foreach (Msg item in items)
			{
				itemElem = doc.CreateElement("i");
				WriteAttr(itemElem, "MsgVal", item.MsgVal.Alias);
				if (item.InfoVal != null)
					WriteAttr(itemElem, "InfoVal", item.InfoVal.Alias);
				if (item.Param != 0)
					WriteAttr(itemElem, "Param", item.Param);
				if (item.Priority != 0)
					WriteAttr(itemElem, "Priority", item.Priority);
				el.AppendChild(itemElem);
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Message values come from the list's message enum and info values from its info enum; an
		/// InfoVal with no info enum throws.
		/// </summary>
		private List<Msg> MsgsFromXml(XmlElement parent, EnumType msgEnum, EnumType infoEnum)
		{
			XmlElement msgsElem = GetFirstElement(parent, "Messages");
			if (msgsElem != null)
			{
				var res = new List<Msg>();
				string msgVal, infoVal;
				Msg item;
				foreach (var itemElem in GetElements(msgsElem, "i"))
				{
					msgVal = Attr(itemElem, "MsgVal");
					infoVal = Attr(itemElem, "InfoVal");

					item = new Msg();
					item.Id = IDGen.Msg.Next();
					item.Param = AttrAsNullableInt(itemElem, "Param") ?? 0;
					item.Priority = AttrAsNullableEnum<eMsgPriority>(itemElem, "Priority") ?? 0;

					item.MsgVal = msgEnum.GetValue(msgVal, false);
					if (item.MsgVal == null)
						throw new Exception(Helper.Fill("MsgVal {0}.{1} not found", msgEnum.Alias, msgVal));
					item.MsgValId = item.MsgVal.Id;

					if (infoVal != null)
					{
						if (infoEnum == null) throw new ArgumentNullException("InfoEnum for MsgList was not specified");

						item.InfoVal = infoEnum.GetValue(infoVal, false);
						if (item.InfoVal == null)
							throw new Exception(Helper.Fill("InfoVal [{0}.{1}] not found", infoEnum.Alias, infoVal));
						item.InfoValId = item.InfoVal.Id;
					}
					Msgs.Add(item);
					res.Add(item);
				}
				return res;
			}
			return null;
		}

		/// <summary>
		/// Writes message lists of the series with their enums by alias.
		/// </summary>
		private static void MsgListsToXml(XmlElement parent, IEnumerable<MsgList> items, eDevSeries series)
		{
			if (items == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(EL_MsgLists);
			XmlElement itemElem;
			foreach (MsgList item in items)
			{
				if (item.DevSeriesId == series)
				{
					itemElem = doc.CreateElement("i");
					WriteAttr(itemElem, "Alias", item.Alias);
					WriteAttr(itemElem, "MsgEnum", item.MsgEnum.Alias);

					if (item.InfoEnum != null)
						WriteAttr(itemElem, "InfoEnum", item.InfoEnum.Alias);
					TransToXml(itemElem, "Name", item.Name);
					TransToXml(itemElem, "Description", item.Description);
					MsgsToXml(itemElem, item.Messages);
					el.AppendChild(itemElem);
				}
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Message and info enums must belong to this series, with no fallback to global enums;
		/// each found enum has RefCount raised.
		/// </summary>
		private List<MsgList> MsgListsFromXml(XmlElement parent, eDevSeries series)
		{
			var res = new List<MsgList>();
			XmlElement elem = GetFirstElement(parent, EL_MsgLists);
			if (elem != null)
			{
				MsgList item;
				foreach (XmlElement itemElem in GetElements(elem, "i"))
				{
					var msgEnumAlias = Attr(itemElem, "MsgEnum");
					var infoEnumAlias = Attr(itemElem, "InfoEnum");

					item = new MsgList();
					item.Id = IDGen.MsgList.Next();
					item.Alias = Attr(itemElem, "Alias");
					item.DevSeriesId = series;
					item.MsgEnum = Enums.FirstOrDefault(o => o.Alias == msgEnumAlias && o.DevSeriesId == series);
					if (item.MsgEnum == null)
						throw new Exception(Helper.Fill("Message enum {0}.{1} for MsgList {0}.{2} not found",
							series, msgEnumAlias, item.Alias));
					item.MsgEnum.RefCount++;
					item.MsgEnumId = item.MsgEnum.Id;
					if (infoEnumAlias != null)
					{
						item.InfoEnum = Enums.FirstOrDefault(o => o.Alias == infoEnumAlias && o.DevSeriesId == series);
						if (item.InfoEnum == null)
							throw new Exception(Helper.Fill("Info enum {0}.{1} for MsgList {0}.{2} not found",
								series, infoEnumAlias, item.Alias));
						item.InfoEnum.RefCount++;
						item.InfoEnumId = item.InfoEnum.Id;
					}
					item.Name = TransFromXml(itemElem, "Name");
					item.Description = TransFromXml(itemElem, "Description");
					item.Messages = MsgsFromXml(itemElem, item.MsgEnum, item.InfoEnum);
					if (item.Messages != null)
					{
						// Each message value alias may appear once per list; the loop also ties
						// each message to the list's id.
						var lookup = new Dictionary<string, int>();
						foreach (var enumVal in item.Messages)
						{
							if (lookup.ContainsKey(enumVal.MsgVal.Alias))
								throw new Exception(Helper.Fill("Non unique MsgVal alias '{0}', MsgList={1}.{2}",
									enumVal.MsgVal.Alias, item.DevSeriesId, item.Alias));
							lookup.Add(enumVal.MsgVal.Alias, enumVal.Id);
							enumVal.MsgListId = item.Id;
						}
					}
					// Name is required; a missing one throws here.
					item.NameTranslId = item.Name.Id;
					item.DescrTranslId = GetObjId(item.Description);
					res.Add(item);
				}
			}
			return res;
		}

		#endregion

		#region Создание документов

		/// <summary>
		/// XmlResolver is null so external DTDs and entities are not fetched while loading.
		/// </summary>
		public static MetabaseXml Load(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(path);
			MetabaseXml res = new MetabaseXml(doc);
			return res;
		}

		/// <summary>
		/// Создать XmlDocumnet последней версии
		/// </summary>
		public static XmlDocument CreateDocument(Metabase meta, eDevSeries[] include = null)
		{
			return CreateDocument_v2(meta, include);
		}

		/// <summary>
		/// Changes meta first: SetOverrideComments and RemoveUslessTranslations run before anything
		/// is written.
		/// </summary>
		private static XmlDocument CreateDocument_v2(Metabase meta, eDevSeries[] include)
		{
			meta.SetOverrideComments();
			meta.RemoveUslessTranslations();
			XmlDocument doc = new XmlDocument();
			XmlElement metabaseElem = doc.CreateElement(XML_ROOT);
			// Global props, units and enums go directly under the root; device data goes under
			// DeviceProfiles.
			WriteAttr(metabaseElem, ATTR_Version, VER);
			doc.AppendChild(metabaseElem);
			// glob props
			if (meta.Props != null)
				PropsToXml(metabaseElem, meta.Props.Values);
			// units
			UnitsToXml(metabaseElem, meta.Units);
			// global enums
			if (meta.Enums != null)
				EnumsToXml(metabaseElem, meta.Enums.Where(o => o.DevSeriesId == null), null);

			XmlElement devsElem = doc.CreateElement(EL_DeviceProfiles);
			// Series are visited in enum order, limited to include when it is given; Distinct
			// skips duplicated enum values.
			foreach (eDevSeries series in System.Enum.GetValues(typeof(eDevSeries)).Cast<eDevSeries>().Distinct())
			{
				if (include == null || include.Contains(series))
				{
					// device profiles
					XmlElement devElem = doc.CreateElement("Dev");
					// A Dev element is appended only if at least one section was written into it.
					WriteAttr(devElem, "Alias", series);
					// firmware version
					if (meta.FWVersions != null)
						if (meta.FWVersions.Any(o => o.DevSeriesId == series))
							FWVersToXml(devElem, meta.FWVersions, series);
					// softwares
					if (meta.Softwares != null)
						if (meta.Softwares.Any(o => o.DevSeriesId == series))
							SoftsToXml(devElem, meta.Softwares, series);
					// SoftwarePacks
					if (meta.SoftPacks != null)
					{
						if (meta.SoftPacks.Any(o => o.DevSeriesId == series))
							SoftPacksToXml(devElem, meta.SoftPacks, series);
					}
					// device Enums
					if (meta.Enums != null)
					{
						if (meta.Enums.Any(o => o.DevSeriesId == series))
							EnumsToXml(devElem, meta.Enums, series);
					}
					// device msgLists
					if (meta.MsgLists != null)
					{
						if (meta.MsgLists.Any(o => o.DevSeriesId == series))
							MsgListsToXml(devElem, meta.MsgLists, series);
					}
					// CondGroups
					if (meta.CondGroups != null)
					{
						if (meta.CondGroups.Any(o => o.DevSeriesId == series))
							CondGroupsToXml(devElem, meta.CondGroups, meta.Enums, meta.Structs, series);
					}
					// Hardcode
					if (meta.HardcodeExprs != null)
					{
						if (meta.HardcodeExprs.Any(o => o.DevSeriesId == series))
							HardcodeExprsToXml(devElem, meta.HardcodeExprs, meta.Structs, series);
					}
					// UserFunc
					if (meta.Funcs != null)
					{
						if (meta.Funcs.Any(o => o.DevSeries == series))
							FuncsToXml(devElem, meta.Funcs, meta.Structs, series);
					}
					// device Structs
					if (meta.Structs != null)
					{
						if (meta.Structs.Any(o => o.DevSeriesId == series))
							StructsToXml(devElem, meta.Structs, meta.Enums, series);
					}
					// device CmdBlocks
					if (meta.CmdBlocks != null)
					{
						if (meta.CmdBlocks.Any(o => o.DevSeries == series))
							CmdBlocksToXml(devElem, meta.CmdBlocks, meta.Structs, series);
					}

					// добавляем устройство только если есть установленные дочерние элементы
					if (devElem.ChildNodes.Count > 0)
						devsElem.AppendChild(devElem);
				}
			}
			// DeviceProfiles is added even when it holds no device.
			metabaseElem.AppendChild(devsElem);

			return doc;
		}

		/// <summary>
		/// Replaces an existing file and writes indented XML with one space per level.
		/// </summary>
		public static void SaveDocument(XmlDocument doc, string path)
		{
			if (File.Exists(path))
				File.Delete(path);
			var sett = new XmlWriterSettings();
			sett.Indent = true;
			sett.IndentChars = " ";
			using (var writer = System.Xml.XmlWriter.Create(path, sett))
				doc.Save(writer);
		}

		/// <summary>
		/// Создать и сохранить метабазу - последней версии
		/// </summary>
		public static void CreateAndSave(Metabase meta, string path)
		{
			var doc = CreateDocument(meta);
			SaveDocument(doc, path);
		}
		#endregion

		#region Сериализация в бинарном формате
		/// <summary>
		/// Сохранить таблицу сортируя ее от меньшего Id к большему
		/// </summary>
		private static void SaveTable<T>(FileMetaStorage storage, IEnumerable<T> list) where T : class, IIdObj, IBinarySerializable
		{
			// Rows are written in ascending Id order, whatever order they were parsed in.
			storage.SaveTable<T>(list.OrderBy(o => o.Id).ToList());
		}

		/// <summary>
		/// Writes every parsed table to a FileMetaStorage in this fixed order, then the optional
		/// override cache and a manifest with the two versions; the storage is disposed even when a
		/// step throws.
		/// </summary>
		public void SaveToStorage(string path, eFileMetaStorageFormat format, List<TreeOvrCache> ovrCache, bool full)
		{
			using (FileMetaStorage stor = FileMetaStorage.Create(path, format, full))
			{
				SaveTable<Prop>(stor, Props);
				SaveTable<FWver>(stor, FWVersions);
				SaveTable<Translation>(stor, Translations);
				SaveTable<StructType>(stor, Structs);
				SaveTable<StructMember>(stor, StructMembers);
				SaveTable<EnumVal>(stor, EnumVals);
				SaveTable<EnumType>(stor, Enums);
				SaveTable<Msg>(stor, Msgs);
				SaveTable<MsgList>(stor, MsgLists);
				SaveTable<Editor>(stor, EditorConfig);
				SaveTable<ComboEdit>(stor, ComboEdits);
				SaveTable<ComboEditItem>(stor, ComboEditItems);
				SaveTable<NumericEdit>(stor, NumericEdits);
				SaveTable<TextEdit>(stor, TextEdits);
				SaveTable<CheckEdit>(stor, CheckEdits);
				SaveTable<DateTimeEdit>(stor, DateTimeEdits);
				SaveTable<TimeSpanEdit>(stor, TimeSpanEdits);
				SaveTable<Cond>(stor, Conds);
				SaveTable<CondGroup>(stor, CondGroups.Values);
				SaveTable<CondGroupChild>(stor, CondGroupChilds);
				SaveTable<EditorVariant>(stor, EditorVariants);
				SaveTable<Expr>(stor, Exprs);
				SaveTable<DAL.Override>(stor, Overrides);
				SaveTable<CmdDescr>(stor, CmdDescrs);
				SaveTable<CmdBlock>(stor, CmdBlocks);
				SaveTable<Soft>(stor, key_x_Soft.Values);
				SaveTable<ObjVer>(stor, ObjVers);
				SaveTable<SoftPack>(stor, SoftPacks);
				SaveTable<SoftPackItem>(stor, SoftPackItems);
				SaveTable<Units>(stor, Units);
				SaveTable<HardcodeExpr>(stor, HardcodeExprs);
				SaveTable<HardcodeExprItem>(stor, HardcodeExprItems);
				SaveTable<Func>(stor, Funcs);
				SaveTable<FuncArg>(stor, FuncArgs);

				// сохраняем кеш переопределений
				if (ovrCache != null)
					stor.SaveOvrCache(ovrCache);

				// сохраняем версии пакета
				var dataVern = Props.First(o => o.Alias == "DbDataVer");
				// The versions come from the same system properties the constructor required.
				var structVer = Props.First(o => o.Alias == "DbStructVer");
				stor.SaveManifest(new Version(dataVern.ValStr), new Version(structVer.ValStr));
			}
		}
		#endregion

		#region Сериалиация в SQL формате
		/// <summary>
		/// Builds the whole script in memory and writes it as UTF-8, replacing any existing file.
		/// </summary>
		public void SaveAsSQL(string path)
		{
			// подготовка и отчистка
			if (File.Exists(path))
				File.Delete(path);
			StringBuilder result = new StringBuilder();

			// Scalars имеют фиксированое содержимое
			SQLHelper.AppendScalarsSQL(result);

			// Tables whose ids are referenced, such as translations, units, enums and structs, are
			// emitted before the rows that carry those ids.
			SQLHelper.AppendSQL(result, Props);
			SQLHelper.AppendSQL(result, FWVersions);
			// Translations returns a new list, so the -1 placeholder row goes only into the
			// script; it is inserted when the first entry is not already -1, giving nameless
			// values a row to refer to.
			var translList = Translations;
			if (translList.Count == 0 || translList[0].Id != -1)
				translList.Insert(0, new Translation(string.Empty, null, null, null, null, null)
				{ Id = -1 });
			SQLHelper.AppendSQL(result, translList);
			SQLHelper.AppendSQL(result, Units);
			SQLHelper.AppendSQL(result, Softwares);
			SQLHelper.AppendSQL(result, ObjVers);
			SQLHelper.AppendSQL(result, SoftPacks);
			SQLHelper.AppendSQL(result, SoftPackItems);

			SQLHelper.AppendSQL(result, Enums);
			SQLHelper.AppendSQL(result, EnumVals);
			SQLHelper.AppendSQL(result, MsgLists);
			SQLHelper.AppendSQL(result, Msgs);
			SQLHelper.AppendSQL(result, Structs);
			SQLHelper.AppendSQL(result, Funcs);
			SQLHelper.AppendSQL(result, CheckEdits);
			SQLHelper.AppendSQL(result, TextEdits);
			SQLHelper.AppendSQL(result, TimeSpanEdits);
			SQLHelper.AppendSQL(result, NumericEdits);
			SQLHelper.AppendSQL(result, DateTimeEdits);
			SQLHelper.AppendSQL(result, ComboEdits);
			SQLHelper.AppendSQL(result, ComboEditItems);
			SQLHelper.AppendSQL(result, HardcodeExprs);
			SQLHelper.AppendSQL(result, EditorConfig);
			SQLHelper.AppendSQL(result, StructMembers);
			SQLHelper.AppendSQL(result, HardcodeExprItems);
			SQLHelper.AppendSQL(result, FuncArgs);

			SQLHelper.AppendSQL(result, CondGroups.Values);
			SQLHelper.AppendSQL(result, CondGroupChilds);
			SQLHelper.AppendSQL(result, Conds);
			SQLHelper.AppendSQL(result, Exprs);
			SQLHelper.AppendSQL(result, EditorVariants);
			SQLHelper.AppendSQL(result, Overrides);
			SQLHelper.AppendSQL(result, CmdDescrs);
			SQLHelper.AppendSQL(result, CmdBlocks);

			// запись
			string str = result.ToString();
			File.WriteAllText(path, str, Encoding.UTF8);
		}

		#endregion

		#region Сериализация в виде метабазы-срез

		/// <summary>
		/// Slice variant of TransToXml that writes only the English text and never a well-known
		/// reference.
		/// </summary>
		private static void TransToXml2(XmlElement parent, string name, Translation value)
		{
			if (parent == null)
				return;
			if (Helper.IsEmpty(name))
				return;
			if (value == null)
				return;
			if (value.Id == -1)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(name);
			WriteElem(el, "EN", value.EN);
			parent.AppendChild(el);
		}
		/// <summary>
		/// Экспортировать одну ноду в xml
		/// </summary>
		private static void StructTreeNodeToXml(XmlElement parent, StructTreeNode node)
		{
			// Writes one tree node with its effective settings; DS, DP and related fields come
			// from the node's Last properties.
			if (parent == null)
				return;
			if (node == null)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement("Node");
			// аттрибуты
			WriteAttr(el, "Dev", node.DevSeries);
			WriteAttr(el, "Path", node.Path);
			WriteAttr(el, "Alias", node.Alias);
			WriteAttr(el, "NewAlias", node.NewAlias);
			WriteAttr(el, "Lvl", node.Level);
			WriteAttr(el, "Atom", node.AtomTypeId);
			WriteAttr(el, "Editor", node.EditorTypeId);
			WriteAttr(el, "Code", node.Designation);
			WriteAttr(el, "ObjMin", node.ObjVerMin);
			WriteAttr(el, "ObjMax", node.ObjVerMax);
			WriteAttr(el, "VT", node.VT);
			WriteAttr(el, "Pos", node.Position);
			WriteAttr(el, "DS", node.LastDS);
			WriteAttr(el, "DSEnum", node.LastDSEnum);
			WriteAttr(el, "DSEnumItem", node.LastDSEnumItem);
			WriteAttr(el, "DP", node.LastDP);
			WriteAttr(el, "DPEnum", node.LastDPEnum);
			WriteAttr(el, "DPEnumItem", node.LastDPEnumItem);
			WriteAttr(el, "OldPropId", node.LastOldPropId);
			WriteAttr(el, "OldAlias", node.LastOldAlias);
			WriteAttr(el, "UDDGSignalId", node.LastUDDGSignalId);

			#region FW
			// Each FW value is written from the parsed object and must match its original string;
			// a mismatch throws with the node's full path.
			if (node.FWs != null || !Helper.IsEmpty(node.sFWs))
			{
				var test = node.FWs.ToString();
				if (test != node.sFWs)
					throw new Exception(Helper.Fill("sFWs{0} <> FWs{1}, [{2}]", node.sFWs,
						test, node.FullPath));
				WriteAttr(el, "FWs", test);
			}
			if (node.FWMin != null || !Helper.IsEmpty(node.sFWMin))
			{
				var test = node.FWMin.ToString();
				if (test != node.sFWMin)
					throw new Exception(Helper.Fill("sFWMin{0} <> FWMin{1}, [{2}]", node.sFWMin,
						test, node.FullPath));
				WriteAttr(el, "FWMin", test);
			}
			if (node.FWMax != null || !Helper.IsEmpty(node.sFWMax))
			{
				var test = node.FWMax.ToString();
				if (test != node.sFWMax)
					throw new Exception(Helper.Fill("sFWMax{0} <> FWMax{1}, [{2}]", node.sFWMax,
						test, node.FullPath));
				WriteAttr(el, "FWMax", test);
			}
			#endregion

			#region alias
			// Struct, enum and units are written by alias when either the id or the object is set.
			if (node.StructTypeId != null || node.StructType != null)
				WriteAttr(el, "Struct", node.StructType.Alias);
			if (node.EnumTypeId != null || node.EnumType != null)
				WriteAttr(el, "Enum", node.EnumType.Alias);
			if (node.UnitsId != null || node.Units != null)
				WriteAttr(el, EL_Units, node.Units.Alias);
			#endregion

			if (node.Readonly)
				WriteAttr(el, "Readonly", node.Readonly);
			if (node.Hidden)
				WriteAttr(el, "Hidden", node.Hidden);
			if (node.DependentReset)
				WriteAttr(el, "DependentReset", node.DependentReset);
			if (node.BuildTypeId != null)
				WriteAttr(el, "BuildType", node.BuildTypeId.Value);
			if (node.Configurable)
				WriteAttr(el, "Configurable", node.Configurable);
			// For well-known names only the flag is written; otherwise a name with a non-negative
			// id or an object must have the object.
			if (node.IsWkeName)
				WriteAttr(el, "IsWkeName", node.IsWkeName);
			else
				if (node.NameTranslId >= 0 || node.Name != null)
				{
					if (node.Name == null)
						throw new NullReferenceException(Helper.Fill("Name is NULL, [{0}]", node.FullPath));
					TransToXml2(el, "Name", node.Name);
				}
			if (node.NameMMItranslId != null || node.NameMMI != null)
			{
				if (node.NameMMI == null)
					throw new NullReferenceException(Helper.Fill("NameMMI is NULL, [{0}]", node.FullPath));
				TransToXml2(el, "NameMMI", node.NameMMI);
			}
			if (node.IsWkeDescr)
				WriteAttr(el, "IsWkeDescr", node.IsWkeDescr);
			else
				if (node.DescrTranslId != null || node.Description != null)
			{
				if (node.Description == null)
					throw new NullReferenceException(Helper.Fill("Description is NULL, [{0}]", node.FullPath));

				TransToXml2(el, "Description", node.Description);
			}
			if (node.IsFwDependent)
				WriteAttr(el, "IsFwDependent", node.IsFwDependent);
			// FW-dependent scales are listed under ScaleByFw as pairs of scale and condition group
			// name.
			if (node.IsScaleFwDependent)
			{
				WriteAttr(el, "IsScaleFwDependent", node.IsScaleFwDependent);
				XmlElement childEl = el.OwnerDocument.CreateElement("ScaleByFw");
				foreach (ScaleAndCondGroup item in node.GetScaleByFw())
				{
					XmlElement itemEl = el.OwnerDocument.CreateElement("i");
					WriteAttr(itemEl, "Scale", item.Scale);
					WriteAttr(itemEl, ATTR_CondGroupRef, item.CondGroupName);
					childEl.AppendChild(itemEl);
				}
				el.AppendChild(childEl);
			}
			if (node.IsValUnitsFwDependent)
			{
				// FW-dependent value units are listed under ValUnitsByFw as FW ranges with the
				// units alias.
				WriteAttr(el, "IsValUnitsFwDependent", node.IsValUnitsFwDependent);
				XmlElement childEl = el.OwnerDocument.CreateElement("ValUnitsByFw");
				foreach (ValUnitsVerRange item in node.GetValUnitsByFw())
				{
					XmlElement itemEl = el.OwnerDocument.CreateElement("i");
					WriteAttr(itemEl, "FWMin", item.Min);
					WriteAttr(itemEl, "FWMax", item.Max);
					WriteAttr(itemEl, EL_Units, item.Config.ValUnits.Alias);
					childEl.AppendChild(itemEl);
				}
				el.AppendChild(childEl);
			}
			// Expressions use the names VisibleIF and EnableIF here, unlike VisibleExpr and
			// EnableExpr in overrides; the last effective editor goes under LastEditor.
			ExprToXml(el, "VisibleIF", node.VisibleExpr);
			ExprToXml(el, "EnableIF", node.EnableExpr);
			EditorConfigToXml(el, node.EditorConfig);
			EditorVariantsToXml(el, node.Variants);
			EditorConfigToXml(el, node.LastEditor, "LastEditor");
			parent.AppendChild(el);
		}

		/// <summary>
		/// Writes nodes in the given order under a Nodes root stamped with ver, then saves with
		/// SaveDocument.
		/// </summary>
		public static void SaveNodesToXml(IEnumerable<StructTreeNode> nodes, Version ver, string path)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement el = doc.CreateElement("Nodes");
			WriteAttr(el, ATTR_Version, ver);
			doc.AppendChild(el);
			foreach (var item in nodes)
				StructTreeNodeToXml(el, item);
			SaveDocument(doc, path);
		}
		#endregion

		#region Units

		/// <summary>
		/// Units are written in ascending Id order.
		/// </summary>
		private static void UnitsToXml(XmlElement parent, IEnumerable<Units> items)
		{
			if (items == null || items.Count() == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(EL_Units);
			XmlElement itemEl;
			foreach (var item in items.OrderBy(o => o.Id))
			{
				itemEl = doc.CreateElement("i");
				WriteAttr(itemEl, "Alias", item.Alias);
				TransToXml(itemEl, "Name", item.Name);
				TransToXml(itemEl, "Description", item.Description);
				el.AppendChild(itemEl);
			}
			parent.AppendChild(el);
		}

		/// <summary>
		/// Reads units in document order; each needs a Name.
		/// </summary>
		private List<Units> UnitsFromXml(XmlElement parent)
		{
			List<Units> res = new List<Units>();
			XmlElement el = GetFirstElement(parent, EL_Units);
			if (el != null)
			{
				Units item;
				foreach (XmlElement itemElem in GetElements(el, "i"))
				{
					item = new Units();
					item.Id = IDGen.Units.Next();
					item.Alias = Attr(itemElem, "Alias");
					item.Name = TransFromXml(itemElem, "Name");
					item.Description = TransFromXml(itemElem, "Description");
					item.NameTranslId = item.Name.Id;
					item.DescrTranslId = GetObjId(item.Description);
					res.Add(item);
				}
			}
			return res;
		}
		#endregion

		#region CmdBlock

		/// <summary>
		/// The command member is written by alias alone, since the reader looks it up in the
		/// series' commands struct; the optional state member is written as a full path.
		/// </summary>
		private static void CmdDescrToXml(XmlElement parent, CmdDescr descr, string name
			, IEnumerable<StructType> structs)
		{
			if (parent == null)
				return;
			if (descr == null)
				return;
			if (Helper.IsEmpty(name))
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(name);
			WriteAttr(el, "Alias", descr.CmdMember.Alias);
			if (descr.SysStateMember != null)
				WriteAttr(el, "SysStateMember", GetMemberPath(descr.SysStateMember, structs));
			parent.AppendChild(el);
		}

		/// <summary>
		/// Returns null when the element is missing; otherwise the series' system commands struct
		/// must exist and contain the member.
		/// </summary>
		private CmdDescr CmdDescrFromXml(XmlElement parent, string name, eDevSeries devSeries)
		{
			var el = GetFirstElement(parent, name);
			if (el != null)
			{
				var structs = Structs.FirstOrDefault(o => o.DevSeriesId == devSeries
					&& o.Alias == Metabase.GetAlias(eSysStructs.Commands));
				if (structs == null)
					throw new Exception(Helper.Fill("CommandStruct for {0} not found", devSeries));
				var item = new CmdDescr();
				var alias = Attr(el, "Alias");
				item.CmdMember = structs.Members.FirstOrDefault(o => o.Alias == alias);
				if (item.CmdMember == null)
					throw new Exception(Helper.Fill("CmdMember for {0}.{1} not found",
						devSeries, alias));
				item.CmdMemberId = item.CmdMember.Id;
				var sysMem = Attr(el, "SysStateMember");
				if (!Helper.IsEmpty(sysMem))
				{
					item.SysStateMember = FindStructMember(sysMem, this.Structs, devSeries);
					item.SysStateMemberId = item.SysStateMember.Id;
				}
				item.Id = IDGen.CmdDescr.Next();
				CmdDescrs.Add(item);
				return item;
			}
			else
				return null;
		}

		/// <summary>
		/// Writes command blocks of the series with their three command descriptors.
		/// </summary>
		private static void CmdBlocksToXml(XmlElement parent, List<CmdBlock> items
			, IEnumerable<StructType> structs, eDevSeries series)
		{
			if (parent == null)
				return;
			if (items == null || items.Count == 0)
				return;
			XmlDocument doc = parent.OwnerDocument;
			XmlElement el = doc.CreateElement(EL_CmdBlocks);
			XmlElement itemEl;
			foreach (CmdBlock item in items)
				if (item.DevSeries == series)
				{
					itemEl = doc.CreateElement("i");
					WriteAttr(itemEl, "BlockType", item.BlockTypeId);
					CmdDescrToXml(itemEl, item.MainCmd, "MainCmd", structs);
					CmdDescrToXml(itemEl, item.Cmd1, "Cmd1", structs);
					CmdDescrToXml(itemEl, item.Cmd2, "Cmd2", structs);
					el.AppendChild(itemEl);
				}
			parent.AppendChild(el);
		}

		/// <summary>
		/// MainCmd is required, since its id is read directly; Cmd1 and Cmd2 are optional.
		/// </summary>
		private List<CmdBlock> CmdBlocksFromXml(XmlElement parent, eDevSeries series)
		{
			var res = new List<CmdBlock>();
			var el = GetFirstElement(parent, EL_CmdBlocks);
			if (el != null)
			{
				CmdBlock item;
				foreach (var itemEl in GetElements(el, "i"))
				{
					item = new CmdBlock();
					item.Id = IDGen.CmdBlock.Next();
					item.DevSeries = series;
					item.BlockTypeId = AttrAsEnum<eCmdBlockTypes>(itemEl, "BlockType");

					item.MainCmd = CmdDescrFromXml(itemEl, "MainCmd", series);
					item.Cmd1 = CmdDescrFromXml(itemEl, "Cmd1", series);
					item.Cmd2 = CmdDescrFromXml(itemEl, "Cmd2", series);
					item.MainCmdDescrId = item.MainCmd.Id;
					item.Cmd1DescrId = GetObjId(item.Cmd1);
					item.Cmd2DescrId = GetObjId(item.Cmd2);
					res.Add(item);
				}
			}
			return res;
		}
		#endregion
	}
}
