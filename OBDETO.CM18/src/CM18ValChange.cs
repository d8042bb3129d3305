/*
 * Holds one pending change to a value: the type, DS, DP and value of a CM18Val plus the tree
 * node's path and alias, a change time and flags for user input and unsaved state. SetUIValue
 * writes new input through the base class and refreshes the change markers only when Val really
 * differs. SetCMValue caches the display value of another ICMVal, and ToRCVal turns the change
 * back into a plain value.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.CM18
{
  [Serializable]
  public class CM18ValChange : CM18Val, ICMValChange
  {
    private bool fCMValueInitialized;

    public CM18ValChange()
    {
    }

    /// <summary>
    /// A freshly built change is always pending: it is marked unsaved and stamped with the current
    /// local time.
    /// </summary>
    internal CM18ValChange(StructTreeNode node, CM18Val rcv, bool userInput)
    {
      DS = rcv.DS;
      DP = rcv.DP;
      iVT = rcv.iVT;
      Val = rcv.Val;
      Path = node.Path;
      Alias = node.Alias;
      ChangeDate = DateTime.Now;
      NotSaved = true;
      UserInput = userInput;
    }

    [XmlAttribute("Path")]
		public string Path { get; set; }

    [XmlAttribute("Alias")]
    public string Alias { get; set; }

    [XmlAttribute("DateTime")]
    public DateTime ChangeDate { get; set; }

    /// <summary>
    /// XmlSerializer calls this to decide whether to write the DateTime attribute, so only
    /// user-entered changes with a set date store a time.
    /// </summary>
    public bool ShouldSerializeChangeDate()
    {
      return ChangeDate != DateTime.MinValue && UserInput;
    }

    [XmlAttribute]
    [DefaultValue(false)]
    public bool UserInput { get; set; }

    [XmlAttribute("UIVal")]
    [DefaultValue(null)]
    public string UIVal { get; set; }

    [XmlIgnore]
    public bool NotSaved { get; set; }

    public bool IsCMValueInitialized
    {
      get { return fCMValueInitialized; }
    }

    [XmlIgnore]
    public object CMUIValue { get; private set; }

    /// <summary>
    /// A null cmVal leaves IsCMValueInitialized false; otherwise the flag is set even when no
    /// format comes back and CMUIValue keeps its old value.
    /// </summary>
    internal void SetCMValue(ICMVal cmVal, StructTreeNode node, Version fwVer)
    {
      //до этого времени cmVal не был присвоен, - изменения еще не успели внести
      if( cmVal==null)
        return;
      UIValInfo uiVal = cmVal.GetUIValFormat(node, fwVer);
      if (uiVal != null) 
        CMUIValue = uiVal.Value;
      fCMValueInitialized = true;
    }

		internal void SetUIValue(object val, StructTreeNode node, bool userInput, Version fwVer)
		{
      if (node.AtomTypeId != eAtomTypes.t_Subtree_Head_Allowed)
      	UIVal = ValToStr(val);
      // Val is compared before and after the base call, so entering an equal value leaves
      // NotSaved, UserInput and ChangeDate untouched.
      string val0 = Val;
		  base.SetUIValue(val, node, fwVer);
      string val1 = Val;
      if (val0 != val1)
      {
        NotSaved = true;
        UserInput = userInput;
        ChangeDate = DateTime.Now;
      }
		}

    public override UIValInfo GetUIValFormat(StructTreeNode node, Version fwVer)
    {
      // Stored UIVal text wins over Val: for a float node with scale 2 the format becomes F2.
      // Other cases, or time text that TryParse rejects, use the base formatting.
      if (! Helper.IsEmpty(UIVal))
      {
        if (node.IsScaleFwDependent)
        {
          int? scale = node.GetScale(fwVer);
          if (VT == eAtomTypes.t_float && scale != null)
          {
            string format = Helper.Fill("F{0}", scale);
            double d = double.Parse(UIVal, DefaultFormatProvider);
            return new UIValInfo(format, d);
          }
        }
        else if (node.IsValUnitsFwDependent)
        {
          string format = node.GetTimeSpanValFormat(fwVer);
          TimeSpan ts;
          if (TimeSpan.TryParse(UIVal, out ts))
            return new UIValInfo(format, ts);
        }
      }
      return base.GetUIValFormat(node, fwVer);
    }

    public int UIValToInt(int scale)
    {
      return UIValToInt(UIVal, GetKfc(scale));
    }

    /// <summary>
    /// The key joins path and alias with a dot, e.g. path A.B and alias X give A.B.X.
    /// </summary>
    private static string GetUniqueKey(string path, string alias, string ds, string dp)
    {
      return Helper.Fill("{0}.{1}", path, alias);
    }

    public static string GetUniqueKey(StructTreeNode node)
    {
      return GetUniqueKey(node.Path, node.Alias, node.DS, node.DP);
    }

    public string UniqueKey
    {
      get { return GetUniqueKey(Path, Alias, DS, DP); }
    }

    public CM18ValChange Clone()
    {
      CM18ValChange res = (CM18ValChange) MemberwiseClone();
      return res;
    }

    /// <summary>
    /// Path, alias, UIVal and the change markers are dropped.
    /// </summary>
    internal CM18Val ToRCVal()
    {
      CM18Val val = new CM18Val
      {
        iVT = iVT, Val = Val, DS = DS, DP = DP
      };
      return val;
    }

    public override string ToString()
    {
      return Helper.Fill("{4}.{5} {0}.{1}={2} ({3})", DS, DP, Val, VT,Path,Alias);
    }
  }
}
