/*
 * Models a rules file for XmlSerializer: a version, named variables with slash-separated values,
 * and rule groups selected by prefixes. Each group holds range rules on a point, enable-if rules
 * tying target points to a condition point's values, and enum-value rules listing values for a
 * target point under such a condition. The nested types implement IXmlSerializable by hand,
 * reading numbered attributes such as ix1 or eq2 and child elements, and writing them back in a
 * form their own readers accept. The Add methods file a rule under the group holding the given
 * prefix, creating that group when none exists, and each group merges a rule into an existing one
 * with the same condition instead of adding a duplicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using CYDENOR.Common;

namespace OBDETO.CM18.Mellerio {
  [Serializable]
  [XmlRoot("rules")]
  public class mmi_rules {
    [XmlAttribute("ver")]
    public int Ver { get; set; }

    [XmlArray("vars")]
    [XmlArrayItem("var")]
    public variable[] Vars { get; set; }

    /// <summary>
    /// Each &lt;pref&gt; element becomes one group; RulesGroup.ReadXml parses its attributes and
    /// children.
    /// </summary>
    [XmlElement("pref")]
    public RulesGroup[] Groups { get; set; }

    /// <summary>
    /// Rebuilds the array with one more element, so each add copies all existing groups.
    /// </summary>
    private void AddGroup(mmi_rules.RulesGroup group) {
      if (Groups == null) {
        Groups = new mmi_rules.RulesGroup[] { group };
      } else {
        List<RulesGroup> l = new List<RulesGroup>(Groups);
        l.Add(group);
        Groups = l.ToArray();
      }
    }

    /// <summary>
    /// Picks the first group whose prefixes contain this exact string; a group created here starts
    /// with only this prefix.
    /// </summary>
    private RulesGroup AddGroupIfNeeded(String prefix) {
      RulesGroup selected = Groups == null ? null : Groups.FirstOrDefault(o => o.Prefixes.Contains(prefix));
      if (selected == null) {
        selected = new RulesGroup();
        selected.AddPrefix(prefix);
        AddGroup(selected);
      }

      return selected;
    }

    public void Add(String prefix, EnableIfRule rule) {
      AddGroupIfNeeded(prefix).AddEnableIfRule(rule);
    }

    public void Add(string groupPrefix, EnableEnumValsRule rule) {
      AddGroupIfNeeded(groupPrefix).AddEnableEnumValsRule(rule);
    }

    public void Add(string groupPrefix, RangeRule rule) {
      AddGroupIfNeeded(groupPrefix).AddRangeRule(rule);
    }

    [Serializable]
    public class variable : IXmlSerializable {
      public variable() {
      }

      public variable(String name, String[] vals) {
        this.Name = name;
        this.Values = vals;
      }

      public String Name { get; set; }
      public String[] Values { get; set; }

      public XmlSchema GetSchema() {
        return null;
      }

      /// <summary>
      /// A missing "vals" attribute leaves Values null; "a//b/" splits to [a, b] because empty
      /// parts are dropped. After the start tag only whitespace may precede the end tag, since
      /// ReadEndElement is called right away.
      /// </summary>
      public void ReadXml(XmlReader reader) {
        reader.MoveToContent();
        Name = reader["name"];
        if (reader["vals"] != null) {
          this.Values = reader["vals"].Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
        }

        bool isEmptyElem = reader.IsEmptyElement;
        reader.ReadStartElement();
        if (!isEmptyElem) {
          reader.ReadEndElement();
        }
      }

      /// <summary>
      /// Values are joined with "/" so ReadXml splits them back into the same items, except empty
      /// strings, which are lost.
      /// </summary>
      public void WriteXml(XmlWriter writer) {
        writer.WriteAttributeString("name", Name);
        if (Values != null) {
          writer.WriteAttributeString("vals", String.Join("/", Values));
        }
      }

      public override String ToString() {
        return String.Format("{0}={1}", Name, Values);
      }
    }

    [Serializable]
    public class RulesGroup : IXmlSerializable {
      public RulesGroup() {
        _prefixes = new List<string>();
        _ranges = new List<RangeRule>();
        _enableIfs = new List<EnableIfRule>();
        _enableEnumVals = new List<EnableEnumValsRule>();
      }

      public RulesGroup(String[] prefixes, IEnumerable<RangeRule> ranges, IEnumerable<EnableIfRule> enableIfs, IEnumerable<EnableEnumValsRule> enableEnumVals) {
        _prefixes = new List<string>(prefixes);
        _ranges = new List<RangeRule>(ranges);
        _enableIfs = new List<EnableIfRule>(enableIfs);
        _enableEnumVals = new List<EnableEnumValsRule>(enableEnumVals);
      }

      /// <summary>
      /// Each getter returns a fresh array copy; changing it does not change the group, so rules
      /// must go through the Add methods.
      /// </summary>
      public string[] Prefixes { get { return _prefixes.ToArray(); } }
      public RangeRule[] Ranges { get { return _ranges.ToArray(); } }
      public EnableIfRule[] EnableIfs { get { return _enableIfs.ToArray(); } }
      public EnableEnumValsRule[] EnableEnumVals { get { return _enableEnumVals.ToArray(); } }

      public void AddPrefix(string value) {
        _prefixes.Add(value);
      }

      public void AddEnableIfRule(EnableIfRule rule) {
        // Merges when the condition point and IN values match in the same order. Example: an
        // existing IF P IN(1,2) with target X plus a new one with targets X,Y leaves one rule
        // targeting X and Y; IN(2,1) would stay a separate rule.
        var existing = _enableIfs.FirstOrDefault(o => o.CondPoint == rule.CondPoint && o.IN.SequenceEqual(rule.IN));
        if (existing != null) {
          foreach (var s in rule.Targets)
            existing.AddTarget(s);
        } else
          _enableIfs.Add(rule);
      }

      public void AddEnableEnumValsRule(EnableEnumValsRule rule) {
        // Unlike enable-if rules, the target point must also match; only the allowed values are
        // merged, without duplicates.
        var existing = _enableEnumVals.FirstOrDefault(o => o.CondPoint == rule.CondPoint && o.IN.SequenceEqual(rule.IN) && o.Target == rule.Target);
        if (existing != null) {
          foreach (var v in rule.TargetVals)
            existing.AddTargetVals(v);
        } else
          _enableEnumVals.Add(rule);
      }

      public void AddRangeRule(RangeRule rule) {
        // A range with the same key is dropped; one differing in any bound is kept alongside the
        // existing one.
        var existing = _ranges.FirstOrDefault(o => o.UniqueKey() == rule.UniqueKey());
        if (existing == null)
          _ranges.Add(rule);
      }

      /// <summary>
      /// Prefixes are not part of the key, so groups with equal rules but different prefixes get
      /// the same key; a group with no rules gives an empty string.
      /// </summary>
      public string ContentKey() {
        string key = "";
        if (_enableIfs.Count > 0)
          key += Helper.Fill("EnableIFs={0}", Helper.Join(_enableIfs.Select(o => o.UniqueKey()), ";"));
        if (_enableEnumVals.Count > 0)
          key += Helper.Fill("EnumVals={0}", Helper.Join(_enableEnumVals.Select(o => o.UniqueKey()), ";"));
        if (_ranges.Count > 0)
          key += Helper.Fill("Ranges={0}", Helper.Join(_ranges.Select(o => o.UniqueKey()), ";"));

        return key;
      }

      public XmlSchema GetSchema() {
        return null;
      }

      /// <summary>
      /// Every attribute whose name starts with "ix" adds a prefix in document order, so "ix",
      /// "ix1" and "ix2" are all accepted; empty values are skipped and any other attribute throws.
      /// </summary>
      public void ReadXml(XmlReader reader) {
        reader.MoveToContent();
        _prefixes = new List<string>();
        if (reader.MoveToFirstAttribute()) {
          do {
            if (reader.Name.StartsWith("ix")) {
              if (!Helper.IsEmpty(reader.Value)) {
                _prefixes.Add(reader.Value);
              }
            } else {
              throw new Exception(String.Format("Unexpected attribute '{0}'", reader.Name));
            }
          } while (reader.MoveToNextAttribute());
        }

        reader.MoveToContent();
        bool isEmptyElem = reader.IsEmptyElement;
        // For an empty element the rule lists keep whatever they held before.
        if (isEmptyElem) {
          reader.Read();
        }
        if (!isEmptyElem) {
          _enableIfs = new List<EnableIfRule>();
          _enableEnumVals = new List<EnableEnumValsRule>();
          _ranges = new List<RangeRule>();
          // Each child is read through ReadSubtree so a rule's reader stays inside that child;
          // children with other names are passed over.
          while (reader.MoveToContent() == XmlNodeType.Element) {
            if (reader.LocalName == "enable-if") {
              var o = new EnableIfRule();
              o.ReadXml(reader.ReadSubtree());
              _enableIfs.Add(o);
            } else if (reader.LocalName == "enable-enum-vals") {
              var o = new EnableEnumValsRule();
              o.ReadXml(reader.ReadSubtree());
              _enableEnumVals.Add(o);
            } else if (reader.LocalName == "range") {
              var rule = new RangeRule();
              rule.ReadXml(reader.ReadSubtree());
              _ranges.Add(rule);
            }

            reader.Read();
          }

          reader.ReadEndElement();
        }
      }

      /// <summary>
      /// More than one prefix gives numbered attributes counting only non-empty ones: ["A","","B"]
      /// writes ix1="A" ix2="B". A single prefix is written as "ix", even when empty.
      /// </summary>
      public void WriteXml(XmlWriter writer) {
        if (Prefixes != null) {
          if (Prefixes.Length > 1) {
            int i = 1;
            foreach (var p in Prefixes) {
              if (!Helper.IsEmpty(p))
                writer.WriteAttributeString(Helper.Fill("ix{0}", i++), p);
            }
          } else if (Prefixes.Length == 1)
            writer.WriteAttributeString("ix", Prefixes[0]);
        }

        // Children are written ranges first, then enable-if, then enum values; ReadXml accepts
        // them in any order.
        foreach (var o in (Ranges ?? new mmi_rules.RangeRule[0])) {
          if (o != null) {
            writer.WriteStartElement("range");
            o.WriteXml(writer);
            writer.WriteEndElement();
          }
        }
        foreach (var o in (EnableIfs ?? new mmi_rules.EnableIfRule[0])) {
          if (o != null) {
            writer.WriteStartElement("enable-if");
            o.WriteXml(writer);
            writer.WriteEndElement();
          }
        }
        foreach (var o in (EnableEnumVals ?? new mmi_rules.EnableEnumValsRule[0])) {
          if (o != null) {
            writer.WriteStartElement("enable-enum-vals");
            o.WriteXml(writer);
            writer.WriteEndElement();
          }
        }
      }

      private List<String> _prefixes;
      private List<RangeRule> _ranges;
      private List<EnableIfRule> _enableIfs;
      private List<EnableEnumValsRule> _enableEnumVals;
    }


    [Serializable]
    public class RangeRule : IXmlSerializable {
      public string Point { get; set; }
      public string Greater { get; set; }
      public string GreaterOrEqual { get; set; }
      public string Less { get; set; }
      public string LessOrEqual { get; set; }

      /// <summary>
      /// Only set bounds are added, each ending with ";". Example: Point "P", GreaterOrEqual "0",
      /// Less "10" gives "Pnt=P&gt;=0;&lt;10;".
      /// </summary>
      public string UniqueKey() {
        string ret = Helper.Fill("Pnt={0}", Point);
        if (!Helper.IsEmpty(Greater))
          ret += Helper.Fill(">{0};", Greater);
        if (!Helper.IsEmpty(GreaterOrEqual))
          ret += Helper.Fill(">={0};", GreaterOrEqual);
        if (!Helper.IsEmpty(Less))
          ret += Helper.Fill("<{0};", Less);
        if (!Helper.IsEmpty(LessOrEqual))
          ret += Helper.Fill("<={0};", LessOrEqual);

        return ret;
      }

      public XmlSchema GetSchema() {
        return null;
      }

      /// <summary>
      /// Reads only attributes and throws on an unknown one; the element itself is not consumed
      /// here.
      /// </summary>
      public void ReadXml(XmlReader reader) {
        reader.MoveToContent();
        if (reader.MoveToFirstAttribute()) {
          do {
            switch (reader.Name) {
              case "point":
                this.Point = reader.Value;
                break;
              case "greater":
                this.Greater = reader.Value;
                break;
              case "greater-eq":
                this.GreaterOrEqual = reader.Value;
                break;
              case "less":
                this.Less = reader.Value;
                break;
              case "less-eq":
                this.LessOrEqual = reader.Value;
                break;
              default:
                throw new Exception(Helper.Fill("Unexpected attribute '{0}'", reader.Name));
            }
          } while (reader.MoveToNextAttribute());
        }
      }

      /// <summary>
      /// Empty bounds are left out, so a written range reads back with the same non-empty values.
      /// </summary>
      public void WriteXml(XmlWriter writer) {
        if (!Helper.IsEmpty(Point))
          writer.WriteAttributeString("point", Point);
        if (!Helper.IsEmpty(Greater))
          writer.WriteAttributeString("greater", Greater);
        if (!Helper.IsEmpty(GreaterOrEqual))
          writer.WriteAttributeString("greater-eq", GreaterOrEqual);
        if (!Helper.IsEmpty(Less))
          writer.WriteAttributeString("less", Less);
        if (!Helper.IsEmpty(LessOrEqual))
          writer.WriteAttributeString("less-eq", LessOrEqual);
      }

      /// <summary>
      /// A shallow copy is enough because every member is a string.
      /// </summary>
      public RangeRule Clone() {
        RangeRule ret = (RangeRule)this.MemberwiseClone();
        return ret;
      }
    }

    [Serializable]
    public class EnableIfRule : IXmlSerializable {
      private string _condPoint;
      private List<string> _in;
      private List<string> _targets;

      public EnableIfRule() {
        this._in = new List<String>();
        this._targets = new List<string>();
      }

      public EnableIfRule(String condPnt, IEnumerable<String> @in, IEnumerable<String> targets)
        : this() {
        this._condPoint = condPnt;
        this._in.AddRange(@in);
        this._targets.AddRange(targets);
      }

      public EnableIfRule(String condPnt, IEnumerable<String> @in, string target)
        : this(condPnt, @in, new String[] { target }) {
      }

      public string CondPoint { get { return _condPoint; } }
      public string[] IN { get { return _in.ToArray(); } }
      public string[] Targets { get { return _targets.ToArray(); } }

      /// <summary>
      /// Duplicate target points are ignored, keeping targets unique after merges.
      /// </summary>
      public void AddTarget(string pnt) {
        if (!_targets.Contains(pnt)) {
          _targets.Add(pnt);
        }
      }

      /// <summary>
      /// Built from the condition, IN values and targets in their stored order, so the same sets in
      /// another order give a different key.
      /// </summary>
      public string UniqueKey() {
        return Helper.Fill("IF {0} IN({1}) THEN enable ({2})", _condPoint, Helper.Join(_in, ","), Helper.Join(_targets, "/"));
      }

      public XmlSchema GetSchema() {
        return null;
      }

      /// <summary>
      /// Attributes other than "condPoint" and names starting with "eq" are ignored rather than
      /// rejected; each "eq" value joins IN in document order. Targets are appended to any already
      /// held.
      /// </summary>
      public void ReadXml(XmlReader reader) {
        reader.MoveToContent();
        if (reader.MoveToFirstAttribute()) {
          do {
            switch (reader.Name) {
              case "condPoint":
                this._condPoint = reader.Value;
                break;
              default:
                if (reader.Name.StartsWith("eq"))
                  this._in.Add(reader.Value);
                break;
            }
          } while (reader.MoveToNextAttribute());
        }

        reader.MoveToContent();
        bool isEmptyElem = reader.IsEmptyElement;
        if (!isEmptyElem) {
          // Collects the point of each consecutive <cm> child and stops at the first other element
          // or end tag; a <cm> without attributes adds no target.
          if (reader.ReadToDescendant("cm")) {
            while (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "cm") {
              if (reader.HasAttributes) {
                this._targets.Add(reader.GetAttribute("point"));
              }
              reader.Read();
            }
          }

          reader.ReadEndElement();
        }
      }

      /// <summary>
      /// One IN value is written as "eq", several as eq1, eq2 and so on; ReadXml accepts either
      /// since it only checks the "eq" start.
      /// </summary>
      public void WriteXml(XmlWriter writer) {
        writer.WriteAttributeString("condPoint", CondPoint);
        if (_in.Any()) {
          if (_in.Count > 1) {
            int i = 1;
            foreach (var o in _in) {
              writer.WriteAttributeString(String.Format("eq{0}", i++), o);
            }
          } else
            writer.WriteAttributeString("eq", _in[0]);
        }
        if (_targets.Any()) {
          foreach (var o in _targets) {
            writer.WriteStartElement("cm");
            writer.WriteAttributeString("point", o);
            writer.WriteEndElement();
          }
        }
      }

      /// <summary>
      /// Copies both lists so the clone's IN values and targets can change without touching the
      /// original.
      /// </summary>
      public EnableIfRule Clone() {
        EnableIfRule ret = (EnableIfRule)this.MemberwiseClone();
        if (_in != null)
          ret._in = new List<String>(_in);
        if (_targets != null)
          ret._targets = new List<string>(_targets);

        return ret;
      }

      /// <summary>
      /// Changes this instance in place and returns it, so callers wanting to keep the original use
      /// Clone first. Example: condition "A.1" and targets ["A.2"] with Replace("A.", "B.") become
      /// "B.1" and ["B.2"]; IN values are left unchanged.
      /// </summary>
      public EnableIfRule Replace(String search, String replacement) {
        this._condPoint = _condPoint.Replace(search, replacement);
        for (int i = 0; i < this._targets.Count; i++)
          this._targets[i] = _targets[i].Replace(search, replacement);

        return this;
      }

      public override String ToString() {
        return UniqueKey();
      }
    }

    [Serializable]
    public class EnableEnumValsRule : IXmlSerializable {
      private string _condPoint;
      private List<string> _in;
      private string _target;
      private List<string> _targetVals;

      public EnableEnumValsRule() {
        this._in = new List<string>();
        this._targetVals = new List<String>();
      }

      public EnableEnumValsRule(string condPnt, IEnumerable<String> @in, string target, IEnumerable<String> targetVals)
        : this() {
        this._condPoint = condPnt;
        this._in.AddRange(@in);
        this._target = target;
        this._targetVals.AddRange(targetVals);
      }

      public string CondPoint { get { return _condPoint; } }
      public string[] IN { get { return _in.ToArray(); } }
      public string Target { get { return _target; } }
      public string[] TargetVals { get { return _targetVals.ToArray(); } }

      /// <summary>
      /// Duplicate values are ignored, so merging the same rule twice leaves the list unchanged.
      /// </summary>
      public void AddTargetVals(string enumVal) {
        if (!_targetVals.Contains(enumVal)) {
          _targetVals.Add(enumVal);
        }
      }

      public string UniqueKey() {
        return Helper.Fill(
          "IF {0} IN({1}) THEN vals {2}.({3})",
          this._condPoint, Helper.Join(_in, ","), _target, Helper.Join(_targetVals, "/"));
      }

      public XmlSchema GetSchema() {
        return null;
      }

      /// <summary>
      /// The "point" attribute holds the target and "condPoint" the condition; IN is reset before
      /// the "eq" attributes are read, while target values are replaced only when the element has
      /// content.
      /// </summary>
      public void ReadXml(XmlReader reader) {
        reader.MoveToContent();
        this._in = new List<String>();
        if (reader.MoveToFirstAttribute()) {
          do {
            switch (reader.Name) {
              case "point":
                this._target = reader.Value;
                break;
              case "condPoint":
                this._condPoint = reader.Value;
                break;
              default:
                if (reader.Name.StartsWith("eq"))
                  this._in.Add(reader.Value);
                break;
            }
          } while (reader.MoveToNextAttribute());
        }

        reader.MoveToContent();
        bool isEmptyElem = reader.IsEmptyElement;
        if (!isEmptyElem) {
          _targetVals = new List<String>();
          if (reader.ReadToDescendant("val")) {
            // ReadElementContentAsString moves past each <val>, so the loop needs no separate
            // Read.
            while (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "val") {
              _targetVals.Add(reader.ReadElementContentAsString());
            }
          }
          reader.ReadEndElement();
        }
      }

      /// <summary>
      /// Target values are written as &lt;val&gt; text elements, the form ReadXml reads back.
      /// </summary>
      public void WriteXml(XmlWriter writer) {
        writer.WriteAttributeString("point", _target);
        writer.WriteAttributeString("condPoint", _condPoint);
        if (_in != null && _in.Count > 0) {
          if (_in.Count > 1) {
            int i = 1;
            foreach (var o in _in) {
              writer.WriteAttributeString(String.Format("eq{0}", i++), o);
            }
          } else
            writer.WriteAttributeString("eq", _in[0]);
        }
        if (_targetVals != null) {
          foreach (var o in this.TargetVals) {
            writer.WriteElementString("val", o);
          }
        }
      }

      /// <summary>
      /// Copies both lists so the clone can be edited or passed to Replace independently.
      /// </summary>
      public EnableEnumValsRule Clone() {
        EnableEnumValsRule ret = (EnableEnumValsRule)this.MemberwiseClone();
        if (_in != null)
          ret._in = new List<String>(_in);
        if (_targetVals != null)
          ret._targetVals = new List<string>(_targetVals);

        return ret;
      }

      /// <summary>
      /// Rewrites only the condition and target points in place; IN and target values keep their
      /// text.
      /// </summary>
      public EnableEnumValsRule Replace(String search, String replacement) {
        this._condPoint = _condPoint.Replace(search, replacement);
        this._target = _target.Replace(search, replacement);
        return this;
      }

      public override String ToString() {
        return UniqueKey();
      }
    }
  }
}
