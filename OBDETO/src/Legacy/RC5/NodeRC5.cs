/*
 * Reads nodes for one device series: each instance gets DevSeries klx, and the ReadNew override
 * builds nested nodes as NodeRC5 as well. It adds predicates for recloser, settings, log and
 * library elements. It also replaces prop-to-tree binding with rules keyed by prop type, alias and
 * path suffix, and falls back to the base TypeId matching for other props.
 */
using MellaVan.Data.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.Legacy.RC5
{
  sealed class NodeRC5 : Node
  {
    public NodeRC5(XmlReader reader)
      : base(reader, eDevSeries.klx)
    { }

    /// <summary>
    /// Returns null instead of an empty object when the reader is not on a Node element.
    /// </summary>
    public static NodeRC5 Read(XmlReader reader)
    {
      if (!IsNodeElement(reader))
        return null;
      return new NodeRC5(reader);
    }

    protected override Node ReadNew(XmlReader reader)
    {
      return Read(reader);
    }

    #region Node Types
    public static bool IsRecloserArray(XmlReader reader)
    {
      return IsTypeOf(reader, "Reclosers", eNodeType.n2314_Reclosers);
    }
    public static bool IsRingRecloser(XmlReader reader)
    {
      return IsTypeOf(reader, "Ring_line_recloser", eNodeType.n2211_Ring_line_recloser);
    }
    public static bool IsRadialRecloser(XmlReader reader)
    {
      return IsTypeOf(reader, "Radial_line_recloser", eNodeType.n2048_Radial_line_recloser);
    }
    /// <summary>
    /// True for either the ring or the radial recloser type.
    /// </summary>
    public static bool IsRecloser(XmlReader reader)
    {
      return IsRingRecloser(reader) || IsRadialRecloser(reader);
    }
    public static bool IsOfflineSettings(XmlReader reader)
    {
      return IsTypeOf(reader, "Off_line_settings", eNodeType.n2306_Off_line_settings);
    }
    public static bool IsFieldReadings(XmlReader reader)
    {
      return IsTypeOf(reader, "Field_readings", eNodeType.n2057_Field_readings);
    }
    public static bool IsConnectionLog(XmlReader reader)
    {
      return IsTypeOf(reader, "Connection log", eNodeType.n2510_Connection_log);
    }

    public static bool IsProtTCCLibrary(XmlReader reader)
    {
      return IsTypeOf(reader, "Prot TCC Library", eNodeType.n5018_Prot_TCC_Library);
    }

    #endregion

    internal override void AssignTreeNodes(StructTreeNode[] tree_nodes, ref Dictionary<int, Prop> nodeId_x_prop, Node parent = null)
    {
      if (HasProps)
      {
        // Only the first tree node's path decides which of the parent's hot-line blocking mode
        // props is bound. For example, a first path ending ".OC2" selects p2306, which is then
        // bound to the node aliased HLBlockingMode if one exists.
        if (parent != null && parent.HasProps && tree_nodes.Length > 0)
        {
          Prop parentProp = null;
          String path = tree_nodes[0].Path;
          if (path.EndsWith(".OC1"))
            parentProp = parent.Props.FirstOrDefault(o => o.Is(ePropType.p2305_OC1_Hot_line_blocking_mode));
          else if (path.EndsWith(".OC2"))
            parentProp = parent.Props.FirstOrDefault(o => o.Is(ePropType.p2306_OC2_Hot_line_blocking_mode));
          else if (path.EndsWith(".EF1"))
            parentProp = parent.Props.FirstOrDefault(o => o.Is(ePropType.p2308_EF1_Hot_line_blocking_mode));
          else if (path.EndsWith(".EF2"))
            parentProp = parent.Props.FirstOrDefault(o => o.Is(ePropType.p2309_EF2_Hot_line_blocking_mode));
          if (parentProp != null)
          {
            StructTreeNode stnode = tree_nodes.FirstOrDefault(o => o.Alias == "HLBlockingMode");
            if (stnode != null)
              parentProp.SetTreeNode(stnode, ref nodeId_x_prop);
          }
        }

        foreach (Prop p in this.Props)
        {
          // Rated frequency and voltage are bound only for history nodes.
          if (!this.IsHistory)
          {
            if (p.Is(ePropType.p2005_Rated_frequency__Hz) || p.Is(ePropType.p2006_Rated_voltage__kV))
              continue;
          }

          // FirstOrDefault can pass null to SetTreeNode when no tree node matches.
          if (p.Is(ePropType.p2157_SEF_Time_current_characteristic__TCC_))
            p.SetTreeNode(tree_nodes.FirstOrDefault(o => o.Alias == "TCCType" && o.Path.EndsWith(".SEF")), ref nodeId_x_prop);
          else if (p.Is(ePropType.p2031_SEF_Pickup_current__Ip___A))
          {
            // The pickup current is bound twice: to Ip under ".SEF.TD", and to the TypeId match
            // ending ".SEFOld". So one prop can map to two tree nodes.
            p.SetTreeNode(tree_nodes.FirstOrDefault(o => o.Alias == "Ip" && o.Path.EndsWith(".SEF.TD")), ref nodeId_x_prop);
            p.SetTreeNode(tree_nodes.FirstOrDefault(o =>
              o.LastOldPropId == p.TypeId && o.LastOldPropId != null
              && o.Path.EndsWith(".SEFOld")), ref nodeId_x_prop);
          }
          else if (p.Is(ePropType.p2032_SEF_Tripping_time__Tt___s))
          {
            p.SetTreeNode(tree_nodes.FirstOrDefault(o => o.Alias == "Tt" && o.Path.EndsWith(".SEF.TD")), ref nodeId_x_prop);
            p.SetTreeNode(tree_nodes.FirstOrDefault(o =>
               o.LastOldPropId == p.TypeId && o.LastOldPropId != null
               && o.Path.EndsWith(".SEFOld")), ref nodeId_x_prop);
          }
          else if (p.Is(ePropType.p2030_SEF_Operating_mode__Mode_))
            p.SetTreeNode(tree_nodes.Where(o =>
              o.LastOldPropId == p.TypeId && o.LastOldPropId != null), ref nodeId_x_prop);
          else if (p.Is(ePropType.p2313_SEF_Reset_time__Tres___s))
          {
            // The reset time binds to both the ".SEF.TD" and ".SEF.TELI" ResetTime nodes.
            p.SetTreeNode(tree_nodes.FirstOrDefault(o => o.Alias == "ResetTime" && o.Path.EndsWith(".SEF.TD")), ref nodeId_x_prop);
            p.SetTreeNode(tree_nodes.FirstOrDefault(o => o.Alias == "ResetTime" && o.Path.EndsWith(".SEF.TELI")), ref nodeId_x_prop);
          }
          else
          {
            // Same rule as the base class: one match binds, and several record their aliases.
            var r_nodes = tree_nodes.Where(o =>
               o.LastOldPropId == p.TypeId && o.LastOldPropId != null).ToArray();

            if (r_nodes.Length == 1)
              p.SetTreeNode(r_nodes[0], ref nodeId_x_prop);
            else if (r_nodes.Length > 1)
              p.STNodeAliases = Helper.Join(r_nodes.Select(o => o.Alias), "; ");
            else if (r_nodes.Length == 0)
            {
              // With no TypeId match, the tabulated TEL section points fall back to a lookup by
              // alias.
              if (p.Is(ePropType.p5023_TEL_I_Sections_points))
              {
                StructTreeNode node = tree_nodes.FirstOrDefault(o => o.Alias == "TabulatedTELI");
                if (node != null)
                  p.SetTreeNode(node, ref nodeId_x_prop);
              }
              else if (p.Is(ePropType.p5037_TEL_A_Sections_points))
              {
                StructTreeNode node = tree_nodes.FirstOrDefault(o => o.Alias == "TabulatedTELA");
                if (node != null)
                  p.SetTreeNode(node, ref nodeId_x_prop);
              }
            }
          }
        }

      }

    }

  }
}
