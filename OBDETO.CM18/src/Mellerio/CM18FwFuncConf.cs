/*
 * Holds a controller function configuration that XmlSerializer reads from and writes to XML under
 * a Config root: points, ranges, logs, software modules and enumerations. Most sections map
 * directly onto the attributed nested classes. The object-range section is kept as raw XML nodes,
 * and a wrapper property converts it to and from ObjPntRange objects. The internal Add methods
 * grow the arrays by rebuilding them, and SetPntDfltVal later changes the default of a point found
 * by cmPnt. Pnt.AssignFrom fills a point from an editor tree node and its editor settings, storing
 * limits and defaults as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.CM18.Mellerio
{
    [Serializable]
	[XmlRoot("Config")]
	public class CM18FwFuncConf
	{
		/// <summary>
		/// Same name as the XmlRoot attribute above; keep the two equal if either changes.
		/// </summary>
		public const string EL_Root = "Config";

        [XmlArray("Pnts")]
        [XmlArrayItem("pnt")]
        public Pnt[] Points { get; set; }

        /// <summary>
        /// Holds the ObjPntRanges element as untyped content so its children keep their varying
        /// element names, which become ObjPntRange.Name. Read and write it through ObjPntRanges
        /// instead.
        /// </summary>
        [XmlElement("ObjPntRanges")]
        public object[] _ObjPntRangesXml { get; set; }

        /// <summary>
        /// Each read builds fresh ObjPntRange objects from the stored nodes, so editing a returned
        /// item does not change the stored XML. To keep changes, assign a whole array back, as
        /// AddObjRange does.
        /// </summary>
        [XmlIgnore]
        public ObjPntRange[] ObjPntRanges
        {
            get
            {
                if (_ObjPntRangesXml != null && _ObjPntRangesXml.Length > 0)
                {
                    // Only the first entry is used. The serializer delivers the element's content
                    // as an XmlNode array, and each node becomes one ObjPntRange. Any other shape
                    // yields null.
                    XmlNode[] nodes = _ObjPntRangesXml[0] as XmlNode[];
                    if (nodes != null)
                    {
                        ObjPntRange[] list = new ObjPntRange[nodes.Length];
                        int i = 0;
                        foreach (XmlNode node in nodes)
                            list[i++] = new ObjPntRange(node);
                        return list;
                    }
                }

                return null;
            }
            set
            {
                // Assigning null leaves the stored nodes unchanged. Otherwise each range becomes
                // its own element, and the array is wrapped as the single entry the getter reads
                // back.
                if (value != null)
                {
                    var nodes = new XmlNode[value.Length];
                    for (int i = 0; i < value.Length; i++)
                        nodes[i] = value[i].ToXml();
                    _ObjPntRangesXml = new object[] { nodes };
                }
            }
        }

		[XmlArray("ProtGrpsRanges")]
		[XmlArrayItem("range")]
		public ProtGrpRange[] ProtGrpsRanges { get; set; }

		[XmlArray("TsRanges")]
		[XmlArrayItem("range")]
		public TsRange[] TsRanges { get; set; }

        [XmlArray("UnidirPntRanges")]
        [XmlArrayItem("r")]
        public UnidirPntRange[] UnidirPntRanges { get; set; }

        [XmlArray("Logs")]
        [XmlArrayItem("Log")]
        public Log[] Logs { get; set; }

        [XmlArray("SwMods")]
        [XmlArrayItem("SwMod")]
        public SwMod[] SwMods { get; set; }

        [XmlArray("Enums")]
        [XmlArrayItem("EnumType")]
        public EnumType[] Enums { get; set; }

        /// <summary>
        /// Returns a new array with the old items first and the new ones after, e.g. old [a, b]
        /// plus [c] gives [a, b, c]. Duplicates are kept and a null old counts as empty. A null or
        /// empty items returns old itself, so the stored reference can stay null.
        /// </summary>
        private static T[] AddItems<T>(T[] old, T[] items)
        {
            if (items != null && items.Length > 0)
            {
                List<T> ls = new List<T>();
                if (old != null)
                    ls.AddRange(old);
                ls.AddRange(items);
                return ls.ToArray();
            }
            else
                return old;
        }

        /// <summary>
        /// Single-item form of AddItems: a null item returns old unchanged, otherwise the result is
        /// a new array one element longer.
        /// </summary>
        private static T[] AddItem<T>(T[] old, T item)
        {
            if (item != null)
            {
                List<T> ls = new List<T>();
                if (old != null)
                    ls.AddRange(old);
                ls.Add(item);
                return ls.ToArray();
            }
            else
                return old;
        }

        internal void AddPoints(Pnt[] pnts)
        {
            this.Points = AddItems(Points, pnts);
        }

        /// <summary>
        /// Goes through the ObjPntRanges property, so the existing ranges are parsed from XML,
        /// extended and turned back into nodes in one step.
        /// </summary>
        internal void AddObjRange(ObjPntRange range)
        {
            this.ObjPntRanges = AddItem(ObjPntRanges, range);
        }

        internal void AddTsRange(TsRange range)
        {
            this.TsRanges = AddItem(TsRanges, range);
        }

        internal void AddUnidirRange(UnidirPntRange range)
        {
            this.UnidirPntRanges = AddItem(UnidirPntRanges, range);
        }

        /// <summary>
        /// Sets the default of the first point whose cmPnt equals cmPnt exactly, and throws when
        /// there is no such point.
        /// </summary>
        internal void SetPntDfltVal(string cmPnt, string value)
        {
            var pnt = Points.FirstOrDefault(o => o.cmPnt == cmPnt);
            if (pnt == null)
                throw new Exception(Helper.Fill("Required pnt='{0}' not found", cmPnt));

            if (pnt.valType == ePntValType.String)
            {
                // check length
                int len;
                // Strings are cut to a length limit taken from max, or from maxLen when max is
                // null. With max = "5", the value "ABCDEFG" is stored as "ABCDE". If the limit
                // does not parse as an integer, the value is stored untouched.
                if (int.TryParse(pnt.max ?? pnt.maxLen, out len))
                {
                    if (value != null && value.Length > len)
                        value = value.Substring(0, len);
                }
                pnt.dfltVal = value;
            }
            else
                pnt.dfltVal = value;
        }

        /// <summary>
        /// AssignFrom casts the node's VT number straight to this enum, so the declared order fixes
        /// the mapping (NA = 0 through RefPnt = 7) and must not change. The XML attribute uses the
        /// member names.
        /// </summary>
        public enum ePntValType { NA, Bool, String, INT32, INT32U, FLOAT32, Enum, RefPnt }

		#region Classes

        [Serializable]
        public class EnumType
        {
            [XmlAttribute("id")]
            public string id { get; set; }
            [XmlAttribute("desc")]
            public string desc { get; set; }
            [XmlElement("EnumVal")]
            public EnumVal[] vals { get; set; }
            [Serializable]
            public class EnumVal
            {
                [XmlAttribute("ord")]
                public int ord { get; set; }
                /// <summary>
                /// The enum value's name is the element text, and its ordinal is the ord attribute.
                /// </summary>
                [XmlText(typeof(string))]
                public string nameEN { get; set; }
            }
        }

        [Serializable]
        public class ObjPntRange
        {
            public ObjPntRange()
            {
            }

            /// <summary>
            /// Reads a node written by ToXml or loaded from the file, and the element name becomes
            /// Name. Each of the five attributes must be present and must parse, with fnType parsed
            /// by enum member name; otherwise this constructor throws.
            /// </summary>
            public ObjPntRange(XmlNode xmlNode)
            {
                this.Name = xmlNode.Name;
                this.fnType = (eFnType)Enum.Parse(typeof(eFnType), xmlNode.Attributes["fnType"].Value);
                this.startPnt = xmlNode.Attributes["startPnt"].Value;
                this.endPnt = xmlNode.Attributes["endPnt"].Value;
                this.startIdx = int.Parse(xmlNode.Attributes["startIdx"].Value);
                this.endIdx = int.Parse(xmlNode.Attributes["endIdx"].Value);
            }

            /// <summary>
            /// Creates the element in a new standalone XmlDocument on each call. The serializer
            /// writes these nodes back as the children of ObjPntRanges.
            /// </summary>
            public XmlNode ToXml()
            {
                var doc = new XmlDocument();
                var el = doc.CreateElement(this.Name);
                el.SetAttribute("fnType", fnType.ToString());
                el.SetAttribute("startPnt", startPnt);
                el.SetAttribute("endPnt", endPnt);
                el.SetAttribute("startIdx", startIdx.ToString());
                el.SetAttribute("endIdx", endIdx.ToString());
                return el;
            }

            /// <summary>
            /// Has no XML attribute because it travels as the element name in ToXml and in the
            /// XmlNode constructor.
            /// </summary>
            public string Name { get; set; }

            [XmlAttribute("fnType")]
            public eFnType fnType { get; set; }
            [XmlAttribute("startPnt")]
            public string startPnt { get; set; }
            [XmlAttribute("endPnt")]
            public string endPnt { get; set; }
            [XmlAttribute("startIdx")]
            public int startIdx { get; set; }
            [XmlAttribute("endIdx")]
            public int endIdx { get; set; }

            [Serializable]
            public enum eFnType { None, Sett, Ind }
        }

        [Serializable]
		public class ProtGrpRange
		{
			[XmlAttribute("start")]
			public int start { get; set; }
			[XmlAttribute("end")]
			public int end { get; set; }
		}

        [Serializable]
		public class TsRange
		{
			[XmlAttribute("startIdx")]
			public int startIdx { get; set; }
			[XmlAttribute("endIdx")]
			public int endIdx { get; set; }
			[XmlAttribute("startName")]
			public string startName { get; set; }
			[XmlAttribute("endName")]
			public string endName { get; set; }
		}

		public class UnidirPntRange
		{
			[XmlAttribute("s")]
			public int start { get; set; }
			[XmlAttribute("e")]
			public int end { get; set; }
		}

		[Serializable]
		public class SwMod
		{
			[XmlAttribute("type")]
            public string type { get; set; }
			[XmlElement("pnt")]
			public SwModePnt[] points { get; set; }
			[Serializable]
			public class SwModePnt
			{
				[XmlAttribute("sensor")]
				public string sensor { get; set; }
			}
		}

        /// <summary>
        /// Описание точки контроллера
        /// </summary>
        [Serializable]
        public class Pnt
        {
            public const string EL_Root = "pnt";

            public Pnt()
            { }

            [XmlAttribute("cmPnt")]
            public string cmPnt { get; set; }
            [XmlAttribute("ValType")]
            public ePntValType valType { get; set; }
            [XmlAttribute("enumType")]
            public string enumType { get; set; }
            [XmlAttribute("min")]
            public string min { get; set; }
            [XmlAttribute("max")]
            public string max { get; set; }
            [XmlAttribute("step")]
            public string step { get; set; }
            [XmlAttribute("maxLen")]
            public string maxLen { get; set; }
            [XmlAttribute("unit")]
            public string unit { get; set; }
            [XmlAttribute("dfltVal")]
            public string dfltVal { get; set; }
            [XmlAttribute("ro")]
            public string ro { get; set; }
            [XmlAttribute("idx")]
            public int idx { get; set; }

            /// <summary>
            /// XmlSerializer finds this method by naming convention and omits the ValType attribute
            /// when the type is NA.
            /// </summary>
            public bool ShouldSerializevalType()
            {
                return valType != ePntValType.NA;
            }

            private static string DecimalToString(decimal value, int scale)
            {
                // Адомсофт понимает число с точкой независимо от региона,
                // тогда как Decimal.ToString() может возвращать число с запятой.
                // Поэтому нужно использовать отдельные микроутилиты (например Decimal2Str)
                return Helper.ToString2(value);
            }

            /// <summary>
            /// Забирает результат из массового редактора и сохраняет в себе (в Адомсофт-формате)
            /// </summary>
            /// <param name="node"></param>
            /// <param name="edCfg"></param>
            /// <param name="readOnly"></param>
            internal void AssignFrom(StructTreeNode node, Editor edCfg, bool readOnly)
            {
                // ro is written as "1" or "0". The type starts from the node's VT, and the editor
                // branches below may replace it.
                ro = readOnly ? "1" : "0";
                this.valType = (ePntValType)node.VT;

                // Units может не задаваться                
                if (node.Units != null)
                    this.unit = MetabaseUnitsToAdomsoft(node.Units.Alias);

                // Check boxes are stored as a 0 to 1 range. A false default on a read-only node is
                // set to null, which drops the dfltVal attribute from the XML.
                if (node.EditorTypeId == eEditorTypes.Checkbox)
                {
                    this.min = "0";
                    this.max = "1";
                    this.dfltVal = edCfg.CheckEditor.DefaultVal ? "1" : "0";
                    if (edCfg.CheckEditor.DefaultVal == false && node.Readonly)
                        dfltVal = null;
                }
                else if (node.EditorTypeId == eEditorTypes.Combobox)
                {
                    // RefPnt points take the enum value's alias as default and other points take
                    // its English name. Any combobox point that is not RefPnt becomes Enum,
                    // whatever the node's VT.
                    if (edCfg != null)
                    {
                        if (edCfg.ComboboxEditor.DefaultItem != null)
                        {
                            if (this.valType == ePntValType.RefPnt)
                                this.dfltVal = edCfg.ComboboxEditor.DefaultItem.EnumValue.Alias;
                            else
                                this.dfltVal = edCfg.ComboboxEditor.DefaultItem.EnumValue.NameEN;
                        }
                    }
                    this.enumType = node.EnumType.Alias;

                    if (valType != ePntValType.RefPnt)
                        this.valType = ePntValType.Enum;
                }
                else if (node.EditorTypeId == eEditorTypes.Numeric)
                {
                    // Limits, step and default all go through DecimalToString. A read-only point
                    // whose default equals the minimum gets no default. With edCfg null, these
                    // fields keep their previous values.
                    if (edCfg != null)
                    {
                        int scale = edCfg.NumericEditor.Scale;
                        min = DecimalToString(edCfg.NumericEditor.GetMinVal(), scale);
                        max = DecimalToString(edCfg.NumericEditor.GetMaxVal(), scale);
                        step = DecimalToString(edCfg.NumericEditor.Step, scale);
                        
                        if (edCfg.NumericEditor.DefaultVal == edCfg.NumericEditor.GetMinVal() && node.Readonly)
                            dfltVal = null;
                        else
                            dfltVal = DecimalToString(edCfg.NumericEditor.DefaultVal, scale);
                    }
                }
                else if (edCfg.TextEditor != null)
                {
                    // For text points, min and max hold the length limits, which is why
                    // SetPntDfltVal checks max before maxLen when truncating. maxLen and step are
                    // cleared so that values from an earlier assignment do not remain.
                    min = edCfg.TextEditor.MinLen.ToString();
                    max = edCfg.TextEditor.MaxLen.ToString();
                    dfltVal = edCfg.TextEditor.DefaultVal;
                    this.maxLen = null;
                    this.step = null;
                }
                else if (node.EditorTypeId == eEditorTypes.TimeSpan)
                {
                    // Time-span limits and default are stored in the values' default ToString
                    // form.
                    min = edCfg.TimeSpanEditor.MinVal.ToString();
                    max = edCfg.TimeSpanEditor.MaxVal.ToString();
                    dfltVal = edCfg.TimeSpanEditor.DefaultVal.ToString();
                }
                else
                    throw new Exception("Unsupported editor type");

                // RefPnt points never keep an enum type, even one set by the combobox branch
                // above.
                if (this.valType == ePntValType.RefPnt)
                    this.enumType = null;
            }

            /// <summary>
            /// Maps unit aliases to the names written in the unit attribute. Keys are
            /// case-sensitive under the default comparer.
            /// </summary>
            static Dictionary<string, string> metabaseUnits_x_AdomsoftUnits = new Dictionary<string, string>
            {
                { "µF", "microFarad" },
                { "A", "A" },
                { "Ah", "Ah" },
                { "bytes", "byte" },
                { "Degree", "Degree" },
                { "Degree_C", "C" },
                { "h", "hour" },
                { "Hz", "Hz" },
                { "Hz_s", "Hz/s" },
                { "km", "km" },
                { "kV", "kV" },
                { "kVA", "kVA" },
                { "kVAr", "kVAr" },
                { "kVArh", "kVArh" },
                { "kW", "kW" },
                { "kWh", "kWh" },
                { "m", "m" },
                { "min", "min" },
                { "month", "month" },
                { "ms", "ms" },
                { "mSiemens", "milliSiemens" },
                { "MVA", "MVA" },
                { "octets", "octet" },
                { "Ohm", "Ohm" },
                { "Ohm_km", "Ohm/km" },
                { "p_u", "p.u." },
                { "Percent", "%" },
                { "s", "s" },
                { "V", "V" },
                { "V_A", "V/A" },
                { "V_kA", "V/kA" },
                { "V_kV", "V/kV" },
                { "W", "W" },
            };

            /// <summary>
            /// Looks the alias up in the table, so "Degree_C" gives "C". An alias missing from the
            /// table, such as "kA", is returned as is.
            /// </summary>
            private static string MetabaseUnitsToAdomsoft(string unitsAlias)
            {
                string value = null;
                if (metabaseUnits_x_AdomsoftUnits.TryGetValue(unitsAlias, out value))
                    return value;
                else
                    return unitsAlias;
            }

            /// <summary>
            /// Makes shallow copy of this instance
            /// </summary>
            /// <returns>shallow copy of this instance</returns>
            public Pnt Clone()
            {
                // Every Pnt property is a string, int or enum, so changing a property on the clone
                // leaves the original untouched.
                return (Pnt)MemberwiseClone();
            }

            /// <summary>
            /// Returns the point id, which may be null.
            /// </summary>
            public override string ToString()
            {
                return cmPnt;
            }
        }

        /// <summary>
        /// Nests records, each with its points and their dbi entries, mirroring the
        /// Rcrds/Rcrd/pnt/dbi element layout.
        /// </summary>
        [Serializable]
        public class Log
        {
            [XmlAttribute("type")]
            public string type { get; set; }
            [XmlArray("Rcrds")]
            [XmlArrayItem("Rcrd")]
            public Record[] records { get; set; }

            [Serializable]
            public class Record
            {
                [XmlAttribute("cmPnt")]
                public string cmPnt { get; set; }
                [XmlAttribute("name")]
                public string name { get; set; }
                [XmlAttribute("hashId")]
                public string hashId { get; set; }
                [XmlElement("pnt")]
                public LogRecPnt[] points { get; set; }

                [Serializable]
                public class LogRecPnt
                {
                    [XmlAttribute("cmPnt")]
                    public string cmPnt { get; set; }
                    [XmlAttribute("name")]
                    public string name { get; set; }
                    [XmlAttribute("ro")]
                    public int ro { get; set; }
                    [XmlAttribute("idx")]
                    public int idx { get; set; }
                    [XmlElement("dbi")]
                    public Log_dbi[] dbis { get; set; }
                    public class Log_dbi
                    {
                        [XmlAttribute("m")]
                        public string m { get; set; }
                        [XmlAttribute("N")]
                        public int N { get; set; }
                        [XmlAttribute("cls")]
                        public int cls { get; set; }
                    }
                }
            }
        }
		#endregion Classes
	}
}
