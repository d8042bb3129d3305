/*
 * Builds an in-memory tree from XML "Node" elements and then binds each node's props to
 * StructTreeNode entries. Each element carries Key, Type, Name and TypeId attributes and can hold
 * nested Node and Prop elements. The reader constructor copies the attributes and walks its own
 * subtree with ReadChilds. ReadChilds hands each nested Node to the virtual ReadNew, so a subclass
 * builds children of its own type. The static Is* predicates test the reader's current element
 * before anything is built. After loading, AssignTreeNodes matches each prop to tree nodes whose
 * LastOldPropId equals the prop's TypeId.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using OBDETO.Data;
using MellaVan.Data.Dto;
using CYDENOR.Common;

namespace OBDETO.Legacy
{
  [Serializable]
  class Node
  {
    #region Properties

    internal static readonly String NODE = "Node";
    internal static readonly String ATTR_Name = "Name";
    internal static readonly String ATTR_Key = "Key";
    /// <summary>
    /// The Type attribute holds the text kept in TypeName; the numeric id comes from TypeId.
    /// </summary>
    internal static readonly String ATTR_Type = "Type";
    internal static readonly String ATTR_TypeId = "TypeId";

    /// <summary>
    /// Set only by the reader constructor, from its series argument.
    /// </summary>
    public eDevSeries? DevSeries { get; set; }

    [XmlAttribute]
    public String Key { get; set; }

    [XmlAttribute]
    public String TypeName { get; set; }

    [XmlAttribute]
    public int TypeId { get; set; }

    [XmlAttribute]
    public String Name { get; set; }

    public List<Node> Childs { get; set; }
    public bool HasChildren => Childs != null && Childs.Count > 0;

    public List<Prop> Props { get; set; }
    /// <summary>
    /// Kept out of XML serialization and not set by the reading code here; NodeRC5's binding checks
    /// it.
    /// </summary>
    [XmlIgnore]
    internal bool IsHistory { get; set; }
    public bool HasProps => Props != null && Props.Count > 0;

    #endregion

    /// <summary>
    /// A plain cast of TypeId. A missing or unparsable TypeId attribute leaves TypeId at 0, so it
    /// maps to the enum's value 0.
    /// </summary>
    internal eNodeType NodeType => (eNodeType) TypeId;
    internal bool Is(eNodeType type) => NodeType == type;

    #region Operations

    internal static bool IsNodeElement(XmlReader reader)
    {
      return reader.IsStartElement(NODE);
    }
    protected virtual Node ReadNew(XmlReader reader)
    {
      return new Node(reader, null);
    }
    /// <summary>
    /// Expects the reader on this node's own start element; the first Read steps past it. Each loop
    /// pass looks at the current position: Node starts go to ReadNew, Prop starts go to Prop.Read,
    /// and any other start element throws. Text and end tags fall through to the next Read. A child
    /// Node consumes its subtree through its own ReadSubtree, which leaves this reader on the
    /// child's end tag, so the next Read moves on to the child's sibling.
    /// </summary>
    protected void ReadChilds(XmlReader reader)
    {
      if (!reader.Read())
        return;

      do
      {

        if (IsNodeElement(reader))
        {
          if (Childs == null)
            Childs = new List<Node>();

          Node node = ReadNew(reader);

          if (node != null)
            Childs.Add(node);

        }
        else if (Prop.IsPropElement(reader))
        {
          if (Props == null)
            Props = new List<Prop>();

          Prop prop = Prop.Read(reader);

          if (prop != null)
            Props.Add(prop);

        }
        else if (reader.IsStartElement())
        {
          throw new Exception(Helper.Fill("Unsupported node child {0}", reader.Name));
        }
      } while (reader.Read());
    }

    public Node(XmlReader reader, eDevSeries? series = null)
    {
      // On any other element the object stays default and nothing is read.
      if (IsNodeElement(reader))
      {
        DevSeries = series;
        Key = reader[ATTR_Key];
        TypeName = reader[ATTR_Type];
        Name = reader[ATTR_Name];

        int typeId = -1;
        if (int.TryParse(reader[ATTR_TypeId], out typeId))
          TypeId = typeId;

        // An empty element has no content, so ReadChilds is skipped and the reader stays on it.
        if (!reader.IsEmptyElement)
          using (XmlReader r = reader.ReadSubtree())
          {
            r.MoveToContent(); // onto this node's start element, where ReadChilds expects to start
            ReadChilds(r);
          }
        // ToString then shows the Type text; if that attribute is absent, the base ToString is
        // used.
        fToString = TypeName;
      }
    }

    public Node() { }

    /// <summary>
    /// Keeps tree nodes whose Path contains pathPart and none of the skipList substrings, in their
    /// original order. For example, pathPart "OC1" with skip "Old" keeps "X.OC1" and drops
    /// "X.OC1Old". An empty skipList keeps every match.
    /// </summary>
    public static StructTreeNode[] FilterTreeNodes(StructTree tree, string pathPart, string[] skipList)
    {

      var pins = tree.Nodes.Where(o => o.Path != null && o.Path.Contains(pathPart)).ToArray();
      var list = new List<StructTreeNode>();

      foreach (var p in pins)
      {
        bool isSkip = false;
        foreach (var skip in skipList)
          if (p.Path.Contains(skip))
          {
            isSkip = true;
            break;
          }

        if (isSkip)
          continue;

        list.Add(p);

      }
      return list.ToArray();
    }

    /// <summary>
    /// Searches direct children only and returns the first match, or null.
    /// </summary>
    internal Node FindNode(eNodeType type)
    {
      if (HasChildren)
        return Childs.FirstOrDefault(o => o.Is(type));
      return null;
    }

    internal Prop FindProp(ePropType type)
    {
      if (HasProps)
        return Props.FirstOrDefault(o => o.Is(type));
      return null;
    }

    #endregion

    #region Getters

    /// <summary>
    /// Double.MinValue marks a missing prop, so callers must compare against it rather than against
    /// zero.
    /// </summary>
    internal double GetPropValDouble(ePropType type)
    {
      Prop p = FindProp(type);
      if (p != null)
        return p.AsDouble;
      return Double.MinValue;
    }

    #endregion

    #region Parsing

    /// <summary>
    /// The exact pattern needs two spaces between date and time and a colon before the
    /// milliseconds. The result is treated as local time, and any other text gives null.
    /// </summary>
    public static DateTime? ParseDate(String name)
    {
      DateTime date;
      if (DateTime.TryParseExact(name
        , "dd.MM.yyyy  HH:mm:ss:fff"
        , CultureInfo.InvariantCulture
        , DateTimeStyles.AssumeLocal
        , out date))
        return date;
      return null;
    }
    public static DateTime ParseDateOrDefault(String name)
    {
      DateTime? date = ParseDate(name);
      return date == null ? DateTime.MinValue : date.GetValueOrDefault();
    }
    public DateTime? NameAsDate()
    {
      return ParseDate(Name);
    }

    #endregion

    #region Base Impl

    String fToString;
    public override string ToString()
    {
      return fToString != null ? fToString : base.ToString();
    }

    #endregion

    #region NodeTypes

    /// <summary>
    /// Compares the Type text exactly. When typeId is given, the TypeId attribute must also equal
    /// its decimal string, so "016" would not match 16.
    /// </summary>
    internal static bool IsTypeOf(XmlReader reader, String typeName, eNodeType? typeId = null)
    {
      if (reader.IsStartElement(Node.NODE))
        if (reader[ATTR_Type] == typeName)
        {
          if (typeId.HasValue)
            return reader[ATTR_TypeId] == ((int)typeId).ToString();
          return true;
        }

      return false;
    }

    /// <summary>
    /// Checks only the TypeId attribute and ignores the Type text.
    /// </summary>
    internal static bool IsTypeOf(XmlReader reader, eNodeType typeId)
    {
      if (reader.IsStartElement(Node.NODE))
        return reader[ATTR_TypeId] == ((int)typeId).ToString();
      return false;
    }

    public static bool IsFolder(XmlReader reader)
    {
      return IsTypeOf(reader, "Folder", eNodeType.n16_Folder);
    }

    public static bool IsFeeder(XmlReader reader)
    {
      // Either Type text matches, and TypeId is not checked.
      return IsTypeOf(reader, "Radial line feeder") || IsTypeOf(reader, "FCM_Feeder");
    }

    public static bool IsSectionArray(XmlReader reader)
    {
      return IsTypeOf(reader, "Sections", eNodeType.n16010_Sections);
    }

    public static bool IsSection(XmlReader reader)
    {
      return IsTypeOf(reader, "Section", eNodeType.n16000_Section);
    }

    public static bool IsLibObjectsFolder(XmlReader reader)
    {
      // Matches on either Key or Name.
      return reader.IsStartElement(NODE)
        &&
          (reader[ATTR_Key] == "Library objects folder"
          || reader[ATTR_Name] == "Library objects folder");// for hib legacy
    }

    public static bool IsDocument(XmlReader reader)
    {
      return IsTypeOf(reader, "OBDETO Note Element", eNodeType.n6292_OBDETO_Note_Element);
    }

    public static bool IsSubobjectsFolder(XmlReader reader)
    {
      return reader.IsStartElement(NODE)
          && (reader[ATTR_Name] == "Subobjects folder");// for hib legacy
    }

    public static bool IsLoadProfile(XmlReader reader)
    {
      return IsTypeOf(reader, "Load Profile", eNodeType.n2502_Load_Profile);
    }

    public static bool IsChangeLog(XmlReader reader)
    {
      return IsTypeOf(reader, "Change Messages", eNodeType.n2504_Change_Messages);
    }
    public static bool IsEventLog(XmlReader reader)
    {
      return IsTypeOf(reader, "Event Log", eNodeType.n2505_Event_Log);
    }
    public static bool IsMalfunctionLog(XmlReader reader)
    {
      return IsTypeOf(reader, "Malfunction Log", eNodeType.n2506_Malfunction_Log);
    }

    public static bool IsFaultProfile(XmlReader reader)
    {
      return IsTypeOf(reader, "Fault profile Log", eNodeType.n2507_Fault_profile_Log);
    }

    public static bool IsCommsLog(XmlReader reader)
    {
      return IsTypeOf(reader, "Comms Log", eNodeType.n2508_Comms_Log);
    }

    public static bool IsSysState(XmlReader reader)
    {
      return IsTypeOf(reader, "System Status", eNodeType.n2503_System_Status);
    }

    public static bool IsUploadedSettings(XmlReader reader)
    {
      return IsTypeOf(reader, "Uploaded settings", eNodeType.n2500_Uploaded_settings);
    }

    public static bool IsDownloadedSettings(XmlReader reader)
    {
      return IsTypeOf(reader, "Downloaded settings", eNodeType.n2501_Downloaded_settings);
    }

    #endregion

    /// <summary>
    /// The guard means an empty element is left in place, so the caller must Read to move past it.
    /// </summary>
    public static void Skip(XmlReader reader)
    {
      if (!reader.IsEmptyElement) reader.Skip();
    }

    #region Tree Node Bind
    /// <summary>
    /// For each prop, exactly one matching tree node binds through SetTreeNode. Several matches
    /// only record their aliases in STNodeAliases, joined with "; ". No match leaves the prop
    /// unbound, and tree nodes with a null LastOldPropId never match. parent is unused here but
    /// used by the NodeRC5 override.
    /// </summary>
    internal virtual void AssignTreeNodes(StructTreeNode[] tree_nodes, ref Dictionary<int, Prop> nodeId_x_prop, Node parent = null)
    {
      if (HasProps)
        foreach (Prop p in this.Props)
        {
          StructTreeNode[] nodes = tree_nodes.Where(o =>
            o.LastOldPropId == p.TypeId && o.LastOldPropId != null).ToArray();

          if (nodes.Length == 1)
            p.SetTreeNode(nodes[0], ref nodeId_x_prop);
          else if (nodes.Length > 1)
            p.STNodeAliases = Helper.Join(nodes.Select(o => o.Alias), "; ");
        }
    }
    /// <summary>
    /// Narrows the tree nodes by path and applies no skip list, then calls the virtual overload so
    /// a subclass's rules apply.
    /// </summary>
    internal void AssignTreeNodes(StructTree tree, String pathPart, ref Dictionary<int, Prop> nodeId_x_prop, Node parent = null)
    {
      StructTreeNode[] pins = tree.Nodes.Where(o => o.Path != null && o.Path.Contains(pathPart)).ToArray();
      this.AssignTreeNodes(pins, ref nodeId_x_prop, parent);
    }

    #endregion
  }
}
