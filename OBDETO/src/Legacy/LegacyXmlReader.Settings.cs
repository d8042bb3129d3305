using System;
using System.Collections.Generic;
using System.Linq;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.Legacy
{
  internal partial class LegacyXmlReader
  {
    #region Settings from legacy props
    /// <summary>
    /// Writes the props bound to the tree (nodeId_x_prop, filled by AssignTreeNodes) into the
    /// settings, walking the given nodes and the members of their structs in Position order.
    /// Nodes without a bound prop keep their value; a node newer than fwVer is left out.
    /// </summary>
    protected static void SetRecloserSettings(StructTreeNode[] nodes, ICMSettings settings, StructTree tree, Dictionary<int, Prop> nodeId_x_prop, Version fwVer)
    {
      foreach (StructTreeNode node in nodes)
      {
        if (node.IsTypeOfStruct)
        {
          List<StructTreeNode> childs = tree.GetChilds(node, false);
          if (childs != null)
            SetRecloserSettings(childs.OrderBy(o => o.Position).ToArray(), settings, tree, nodeId_x_prop, fwVer);
          continue;
        }

        Prop prop;
        if (!nodeId_x_prop.TryGetValue(node.NodeId, out prop))
          continue;
        if (fwVer != null && node.FWMin != null && node.FWMin > fwVer)
          continue;

        settings.SetVal(node, fwVer, GetUIValue(prop, node), false);
      }
    }

    /// <summary>
    /// The value of a legacy prop in the form the settings editor gives for the node: numbers by
    /// the node's atom type (flags as bool, times in seconds as TimeSpan, an address held as a
    /// number as IPv4 text), library keys (Guid props) as text, tabulated curve points as
    /// TCCPoint lists and other binary data as bytes.
    /// </summary>
    internal static object GetUIValue(Prop p, StructTreeNode node)
    {
      switch (p.ValType)
      {
        case ePropValType.Float:
          if (node.IsBoolean)
            return p.AsDouble != 0;
          switch (node.AtomTypeId)
          {
            case eAtomTypes.@bool:
              return p.AsDouble != 0;
            case eAtomTypes.@int:
            case eAtomTypes.@enum:
            case eAtomTypes.MENU:
            case eAtomTypes.Uint8:
            case eAtomTypes.EnumByte:
              return (int)p.AsDouble;
            case eAtomTypes.TimeSpan:
              return TimeSpan.FromSeconds(p.AsDouble);
            case eAtomTypes.@string:
              return DecimalToIPv4(p.AsDouble);
            default:
              return p.AsDouble;
          }
        case ePropValType.Guid:
          return p.AsString;
        default:
          if (node.Alias == "TabulatedTELI" || node.Alias == "TabulatedTELA")
            return ToTCCPoints(p.AsBytes, true);
          return p.AsBytes;
      }
    }
    #endregion
  }
}
