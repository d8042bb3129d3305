/*
 * Holds exported configuration values as text tagged with an atom type, plus the DS and DP
 * identifiers, all written as XML attributes. Typed accessors parse that text according to the
 * atom and throw on text that will not parse or on an atom they do not handle. GetUIValFormat
 * pairs a format string with a typed value for a UI editor. CMExportNode adds tree data taken from
 * a StructTreeNode: it is linked into a tree from a flat list by ComposeChildren and then pruned
 * by RemoveChildless. CMUddgExportNode reads schema values from UDDG data for slot paths.
 */
using System;
using System.Linq;
using System.Xml;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using XmlSer = System.Xml.Serialization.XmlSerializer;
using Xml = System.Xml.Serialization;
using Dto = MellaVan.Data.Dto;
using TEL = CYDENOR;
namespace OBDETO.Data
{
	using OBDETO.Localization;
	/// <summary>
	/// XmlInclude lets the serializer write CMExportNode objects wherever a CMVal is declared.
	/// </summary>
	[Serializable]
	[Xml.XmlInclude(typeof(CMExportNode))]
	public class CMVal : ICMVal
	{
		public CMVal() : base() {}
		/// <summary>
		/// Always tags the value as a String atom, whatever text it holds; GetSchemaVal builds its
		/// results this way.
		/// </summary>
		internal CMVal(string ds, string dp, string val)
		{
			this.Atom = eAtomTypes.String;
			this.DS = ds;
			this.DP = dp;
			this.Val = val;
		}
		[Xml.XmlAttribute("Atom")]
		public eAtomTypes Atom { get; set; }
		[Xml.XmlAttribute("Val")]
		public string Val { get; set; }
		[Xml.XmlAttribute("DS")]
		public string DS { get; set; } // Data structure identifier in UDDG binary file
		/// <summary>
		/// XmlSerializer calls ShouldSerializeDS and ShouldSerializeDP, so Folder nodes get no DS
		/// or DP attribute.
		/// </summary>
		public bool ShouldSerializeDS() { return Atom != eAtomTypes.Folder; }
		[Xml.XmlAttribute("DP")]
		public string DP { get; set; } // Datapoint identifier in UDDG.DS
		public bool ShouldSerializeDP() { return Atom != eAtomTypes.Folder; }

		// Custom {
		private Exception ValException() { return new Exception(TEL.Common.Helper.Fill("Invalid {0} value={1}", Atom, Val)); }
		/// <summary>
		/// bool.TryParse accepts "True" or "false" in any case but not "1" or "0", so numeric text
		/// throws here.
		/// </summary>
		private bool ValToBool() {
			bool b;
			if(bool.TryParse(Val, out b)) { return b; }
			throw this.ValException();
		}
		/// <summary>
		/// Parses with the invariant culture, so "6.6" means six point six on any machine, and
		/// "1e3" gives 1000.
		/// </summary>
		private decimal ValToDecimal() {
			decimal d;
			if(decimal.TryParse(Val, System.Globalization.NumberStyles.Any , System.Globalization.CultureInfo.InvariantCulture, out d)) { return d; }
			if(decimal.TryParse(Val, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)) { return d; }
			throw this.ValException();
		}
		/// <summary>
		/// int.TryParse uses the current culture, and text above int.MaxValue such as "4294967295"
		/// fails and throws.
		/// </summary>
		private int ValToInt() {
			int i;
			if(int.TryParse(Val, out i)) { return i; }
			throw this.ValException();
		}
		/// <summary>
		/// Negative text such as "-1" does not parse as uint and throws.
		/// </summary>
		private uint ValToUInt() {
			uint u;
			if(uint.TryParse(Val, out u)) { return u; }
			throw this.ValException();
		}
		/// <summary>
		/// Expects TimeSpan text such as "00:00:01.5"; other text throws through ValException.
		/// </summary>
		private TimeSpan ValToTimeSpan() {
			TimeSpan ts;
			if(TimeSpan.TryParse(Val, out ts)) { return ts; }
			throw this.ValException();
		}
		// }
		// ICMVal {
		public uint AsDword { get {
			// Bool gives 1 or 0. Float is rounded by Convert.ToUInt32 to the nearest integer, with
			// ties going to even (2.5 gives 2), and a negative value throws OverflowException.
			if(Atom== eAtomTypes.Bool) { return ValToBool() ? (uint)1 : (uint)0; }
			if(Atom == eAtomTypes.Float) { return Convert.ToUInt32(ValToDecimal()); }
			if(Atom.In(eAtomTypes.U32, eAtomTypes.Bits)) { return ValToUInt(); }
			throw new Exception(TEL.Common.Helper.Fill("AsDword for {0} is not supported", Atom));
		} }
		/// <summary>
		/// For a Float, any nonzero value is true: "0.0" gives false and "0.01" gives true.
		/// </summary>
		public bool AsBool { get {
			if(Atom == eAtomTypes.Bool) { return ValToBool(); }
			if(Atom == eAtomTypes.Float) { return ValToDecimal() != 0.0M; }
			// U32 and Bits values are parsed as unsigned, as in AsDword.
			if(Atom.In(eAtomTypes.U32, eAtomTypes.Bits)) { return ValToUInt() != 0; }
			throw new Exception(TEL.Common.Helper.Fill("AsBool for {0} is not supported", Atom));
		} }
		public int AsInt { get {
			if(Atom == eAtomTypes.Bool) { return ValToBool() ? 1 : 0; }
			// Convert.ToInt32 rounds to the nearest integer with ties to even, so 6.6 gives 7 and
			// 6.5 gives 6.
			if(Atom == eAtomTypes.Float) { return Convert.ToInt32(ValToDecimal()); }
			// an exported choice (a combo's enum atom) holds the int of its item
			if(Atom.In(eAtomTypes.U32, eAtomTypes.Bits, eAtomTypes.Enum)) { return ValToInt(); }
			throw new Exception(TEL.Common.Helper.Fill("AsInt for {0} is not supported", Atom));
		} }
		/// <summary>
		/// Unlike AsDword and AsBool, Bits is not accepted here and throws.
		/// </summary>
		public float AsFloat { get {
			if(Atom == eAtomTypes.Bool) { return ValToBool() ? 1 : 0; }
			if(Atom == eAtomTypes.Float) { return (float)ValToDecimal(); }
			if(Atom == eAtomTypes.U32) { return this.ValToUInt(); }
			throw new Exception(TEL.Common.Helper.Fill("AsFloat for {0} is not supported", Atom));
		} }
		public double AsDouble { get {
			if(Atom == eAtomTypes.Bool) { return ValToBool() ? 1 : 0; }
			if(Atom == eAtomTypes.Float) { return Convert.ToDouble(ValToDecimal()); }
			if(Atom == eAtomTypes.U32) { return Convert.ToDouble(this.ValToUInt()); }
			throw new Exception(TEL.Common.Helper.Fill("AsDouble for {0} is not supported", Atom));
		} }
		/// <summary>
		/// Returns the raw text for any atom, including null when Val is null.
		/// </summary>
		public string AsString { get {
			return Val;
		} }
		/// <summary>
		/// Returns null instead of throwing when the atom is not DateTime or the text does not
		/// parse. Text without a zone is taken as UTC, and the result is adjusted to UTC.
		/// </summary>
		public DateTime? AsDateTime { get {
			DateTime dt;
			if(Atom == eAtomTypes.DateTime && DateTime.TryParse(Val, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out dt)) {
				return dt;
			}
			return null;
		} }
		/// <summary>
		/// Returns a format string and a typed value for the node's editor. It returns null when
		/// Val is null or when the editor and atom match no case. Outside the address editors,
		/// EditorTypeId.Value requires the editor type to be set.
		/// </summary>
		public UIValInfo GetUIValFormat(Dto.StructTreeNode node, Version fwVer) {
			// Address and IEC61850 editors get the raw text with no format; choice editors get the
			// int of the chosen item (whatever the atom), as the combo holds it.
			if(node.EditorTypeId.In(eEditorTypes.Ip, eEditorTypes.Mac, eEditorTypes.IEC61850) ) {
				return new UIValInfo(null, this.AsString);
			}
			// With null text only the address and IEC61850 editors above get a result; every other
			// editor falls to the null return.
			if(Val != null) {
				string format;
				switch(node.EditorTypeId.Value) {
				case eEditorTypes.Rb:
				case eEditorTypes.Combo:
					// ValToInt is called directly, with no atom check, so any atom whose text is
					// an integer works here.
					return new UIValInfo("D", this.ValToInt());
				case eEditorTypes.DateTime:
					if(node.EditorConfig != null && node.EditorConfig.DateTimeEditor != null) {
						// A DateTime that cannot be read is shown as DateTime.MinValue rather than
						// left out.
						return new UIValInfo(node.EditorConfig.DateTimeEditor.Format, this.AsDateTime ?? DateTime.MinValue);
					} else {
						return new UIValInfo("G", this.AsDateTime ?? DateTime.MinValue);
					}
				case eEditorTypes.TimeSpan:
					// The format comes from the node for the given firmware version. Text that is
					// not a valid TimeSpan throws.
					format = node.GetTimeSpanValFormat(fwVer);
					return new UIValInfo(format, this.ValToTimeSpan());
				case eEditorTypes.DecNum:
					// a decimal number (a rated voltage of 6.6) keeps its fraction, as in the Txt case
					if(Atom == eAtomTypes.Float) { return new UIValInfo("F4", this.AsDouble); }
					return new UIValInfo("D", this.AsInt);
				case eEditorTypes.HexNum:
					// Formatted as hex, 255 shows as "FF".
					return new UIValInfo("X", this.AsInt);
				case eEditorTypes.BitNum:
					// The value passed is a bool produced by AsBool, paired with the "D" format.
					return new UIValInfo("D", this.AsBool);
				case eEditorTypes.Default: // CM15's text (a UDDG scheme's name and XML)
				case eEditorTypes.String: // RC5's text
				case eEditorTypes.ceButtonEdit: // a curve library cell's unique key, as RC5Val and CM15Val give it
					return new UIValInfo(null, this.AsString);
				case eEditorTypes.Txt:
					switch(Atom) {
					case eAtomTypes.U32: return new UIValInfo("D", this.AsInt);
					case eAtomTypes.Float: return new UIValInfo("F4", this.AsDouble);
					}
					// Other atoms under a Txt editor leave the switch and get null.
					break;
				}
			}
			return null;
		}

		/// <summary>
		/// MemberwiseClone keeps the runtime type, so cloning a CMExportNode gives a CMExportNode
		/// that shares the same Children array.
		/// </summary>
		public CMVal Clone() { return (CMVal)this.MemberwiseClone(); }
	}
	// }
	[Serializable]
	[Xml.XmlInclude(typeof(CMTccExportNode))]
	[Xml.XmlInclude(typeof(CMUddgExportNode))]
	public class CMExportNode : CMVal
	{
		/// <summary>
		/// Parameterless constructor needed by XmlSerializer.
		/// </summary>
		public CMExportNode() {}
		/// <summary>
		/// A missing Position becomes 0. A missing old id becomes -1, which ShouldSerializeOldId
		/// then leaves out. Name is taken in the requested language through GetByLang(lang, false).
		/// </summary>
		public CMExportNode(Dto.StructTreeNode node, TEL.Common.eLangs lang) {
			this.Id = node.NodeId;
			this.ParentId = node.ParentNodeId;
			this.Position = node.Position ?? 0;
			this.Alias = node.Alias;
			this.Atom = node.AtomTypeId;
			this.DS = node.LastDS;
			this.DP = node.LastDP;
			this.Code = node.Designation;
			this.Name = node.Name == null ? null : node.Name.GetByLang(lang, false);
			this.OldId = node.LastOldPropId ?? -1;
			this.Units = node.Units == null ? null : node.Units.Alias;
		}
		/// <summary>
		/// Id, ParentId and Position are only used to build and order the tree in memory, so they
		/// are not written to XML.
		/// </summary>
		[Xml.XmlIgnore]
		public int Id { get; set; }
		[Xml.XmlIgnore]
		public int? ParentId { get; set; }
		[Xml.XmlIgnore]
		public int Position { get; set; }
		[Xml.XmlAttribute("Alias")]
		public string Alias { get; set; }
		[Xml.XmlAttribute("Text")]
		public string Text { get; set; }
		/// <summary>
		/// Text is written only when it adds something: it must be non-null and differ from Val.
		/// </summary>
		public bool ShouldSerializeText() { return this.Text != null && this.Text != this.Val; }
		[Xml.XmlAttribute("Name")]
		public string Name { get; set; }
		[Xml.XmlAttribute("Code")]
		public string Code { get; set; }
		[Xml.XmlAttribute("Units")]
		public string Units { get; set; }
		[Xml.XmlAttribute("OldId")]
		public int OldId { get; set; }
		/// <summary>
		/// Only positive ids are written, so the -1 set for a missing old id is omitted.
		/// </summary>
		public bool ShouldSerializeOldId() { return OldId > 0; }


		/// <summary>
		/// Each child is written as a repeated &lt;i&gt; element nested inside its parent.
		/// </summary>
		[Xml.XmlElement("i")]
		public CMExportNode[] Children { get; set; }
		public bool HasChildren { get { return Children != null && Children.Length > 0; } }

		/// <summary>
		/// Finds this node's children in the flat list by ParentId, orders them by Position and
		/// recurses into each one. Each call scans the whole list, so the work is quadratic in list
		/// size. Nodes with a null ParentId are never attached as children. If ParentId links form
		/// a cycle, the recursion never ends. A node with no children keeps its Children unchanged.
		/// </summary>
		public void ComposeChildren(System.Collections.Generic.List<CMExportNode> tmp) {
			if(tmp == null) { return; };
			CMExportNode[] children = tmp.Where(o => o.ParentId == this.Id && o.ParentId != null).OrderBy(o=>o.Position).ToArray();
			if(children.Length > 0) {
				this.Children = children;
				foreach(CMExportNode child in children) {
					child.ComposeChildren(tmp); // !!! запуск рекурсии
				}
			}
		}
		/// <summary>
		/// Prunes bottom-up: Folder nodes left without children are removed, and non-folder leaves
		/// are kept. For example, a folder whose only child is an empty folder first has that child
		/// removed, then has no children itself, so its parent drops it too.
		/// </summary>
		public void RemoveChildless() {
			if(!this.HasChildren) { return; };
			foreach(CMExportNode child in this.Children) {
				if(child.HasChildren) {
					child.RemoveChildless();
				}
			}
			this.Children = this.Children.Where(o => o.Atom != eAtomTypes.Folder || o.HasChildren).ToArray(); // только !!! после запуска рекурсии
		}
		public override string ToString() { return this.Alias; }
	}

	[Serializable]
	public class CMUddgExportNode : CMExportNode
	{
		/// <summary>
		/// The UDDG data that the instance GetVal reads.
		/// </summary>
		public UDDG.UDDGData Data { get; set; }

		/// <summary>
		/// Maps a signal alias to a schema value, and returns null for any other alias. For "Name",
		/// ds must be numeric text, or int.Parse throws. "Commands" always gives "?".
		/// </summary>
		private static ICMVal GetSchemaVal(UDDG.UDDGSchema schema, string alias, string ds, string dp) {
			string ret;
			switch(alias) {
			case "Name": ret = schema.GetNameWithoutPrefix(int.Parse(ds));
				return new CMVal(ds, dp, ret);
			case "GroupName": return new CMVal(ds, dp, schema.GroupName);
			case "Hash" : return new CMVal(ds, dp, schema.Circuit == null ? null : schema.Circuit.Hash);
			case "XmlData":
				ret = schema.Circuit == null ? null : schema.Circuit.ToXml();
				return new CMVal(ds, dp, ret);
			case "Commands": return new CMVal(ds, dp, "?");
			}
			return null;
		}
		/// <summary>
		/// Returns null for paths that Metabase.IsUDDGSlotPath rejects. For slot paths, both DS and
		/// DP are required, or it throws. DS is parsed as the schema number, and it returns null
		/// when no such schema exists.
		/// </summary>
		public static ICMVal GetVal(UDDG.UDDGData data, string path, string alias, string lastDS, string lastDP, bool throwExcp = false) { // getter, making a new object
			if(Metabase.IsUDDGSlotPath(path)) {
				if(lastDS != null && lastDP != null) {
					UDDG.UDDGSchema schema = data.GetScheme(int.Parse(lastDS));
					if(schema != null) {
						return GetSchemaVal(schema, alias, lastDS, lastDP);
					}
				} else {
					throw new Exception(TEL.Common.Helper.Fill("DS.DP for signal '{0}.{1}' is required" ,path , alias));
				}
			}
			return null;
		}
		/// <summary>
		/// Same lookup as the static GetVal, using this node's Data.
		/// </summary>
		public ICMVal GetVal(string path, string alias, string lastDS, string lastDP, bool throwExcp = false) { // getter used in PM project
			return CMUddgExportNode.GetVal(this.Data, path, alias, lastDS, lastDP, throwExcp);
		}
	}
	// Grid Column Info {
	public class CMGridCol
	{
		/// <summary>
		/// Pairs a grid column's field name with the StructMember it shows.
		/// </summary>
		public CMGridCol(string fieldName, StructMember member) { this.FieldName = fieldName; this.Member = member; }
		public string FieldName { get; private set; }
		internal StructMember Member { get; private set; }
	}
	// }    
}
