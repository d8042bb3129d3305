/*
 * Keeps the settings of the Comms object: plain values in the base class plus SCADA point
 * configurations nested as protocol, point set and point. Node paths drive everything. Paths under
 * .Comms.TCI with a Points_ segment are resolved through the nested configs by GetVal and pruned
 * by FilterValues. All other paths go to the base class. Protocol and point-set lookups parse
 * fixed markers from the path, and the nested lists are sorted or deep-copied for stable saving
 * and cloning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.Dto;


namespace OBDETO.CM18.Settings
{
  [Serializable]
  [XmlRoot(ROOT_TAG)]
  public sealed class CM18CommsSettings : CM18BaseSettings
  {
    public const string ROOT_TAG = "CM18CommsSettings";
    internal const string PATHMARKER = ".Comms.";
    public const string PATHMARKER_TDI = ".Comms.TDI.";
    public const string PATHMARKER_TCI = ".Comms.TCI";
    public const string PATHMARKER_IOI = ".Comms.IOI.";
    public const string PATHMARKER_RIOI = ".Comms.RIOI.";

    /// <summary>
    /// Maps a point-list path segment to a point-set Id. GetPointSetCfg matches a key only when it
    /// sits between dots in a node path, and casts the number to eCM18ScadaPointSet when it creates
    /// a set.
    /// </summary>
    private static Dictionary<string, int> SubPath_x_PointSetId = new Dictionary<string, int>
      { 
        {"DNP3.Points_BinInput", 0},
        {"DNP3.Points_BinOutput", 1},
        {"DNP3.Points_BinCounter", 2},
        {"DNP3.Points_AnalogInput", 3},
        {"DNP3.Points_String", 5},
        {"Modbus.Points_Coil", 1},
        {"Modbus.Points_DiscreteInput", 0},
        {"Modbus.Points_HoldingReg", 4},
        {"Modbus.Points_InputReg", 3},
        {"IEC104.Points_1BitStatus", 0},
        {"IEC104.Points_2BitStatus", 5},
        {"IEC104.Points_1BitCmd", 1},
        {"IEC104.Points_2BitCmd", 6},
        {"IEC104.Points_Measurement", 3},
        {"IEC104.Points_IntegratedTotal", 2}
      };

    /// <summary>
    /// Starts with empty lists so that the lookup, sorting and filtering code finds non-null
    /// collections.
    /// </summary>
    public CM18CommsSettings()
    {
      Time = DateTime.Now;
      Values = new List<CM18Val>();
      SCADAPointProtocols = new List<CM18PointProtocolCfg>();
    }

    public CM18CommsSettings(string fwVer) : this()
    {
      SetFwVer(fwVer);
    }

    public override eWellknownObjects Wko { get { return eWellknownObjects.Comms; } }

    public override string NodeFilter { get { return PATHMARKER; } }

    [XmlArrayItem("PointProtocol")]
    [XmlArray("SCADAPointProtocols")]
    public List<CM18PointProtocolCfg> SCADAPointProtocols { get; set; }

    // ReSharper disable once UnusedMember.Global
    public bool ShouldSerializeSCADAPointProtocols()
    {
      // XmlSerializer writes the protocol list only when it has entries, and IsEmpty reuses the
      // same test.
      return SCADAPointProtocols != null && SCADAPointProtocols.Count > 0;
    }

    /// <summary>
    /// Orders points by DP, point sets by Id and protocols by Id. Each list is replaced with a new
    /// sorted one, so the saved order does not depend on insertion order.
    /// </summary>
    public override void SortValues()
    {
      base.SortValues();
      if (SCADAPointProtocols != null)
      {
        foreach (CM18PointProtocolCfg ppCfg in SCADAPointProtocols)
        {
          if (ppCfg.PointSets != null)
          {
            foreach (CM18PointSetCfg pointSetCfg in ppCfg.PointSets)  
            {
              if (pointSetCfg.Points != null)
                pointSetCfg.Points = pointSetCfg.Points.OrderBy(o => o.DP).ToList();
            }
            ppCfg.PointSets = ppCfg.PointSets.OrderBy(o => o.Id).ToList();
          }
        }
        SCADAPointProtocols = SCADAPointProtocols.OrderBy(o => o.Id).ToList();
      }
    }

    /// <summary>
    /// The first marker found wins, checked in the order DNP3, Modbus, IEC104. An empty path, or
    /// one with none of the markers, yields Unknown.
    /// </summary>
    public static eCM18ScadaProtocol GetPointProtocolType(string nodePath)
    {
      eCM18ScadaProtocol pPC = eCM18ScadaProtocol.Unknown;
      if (Helper.IsEmpty(nodePath))
        return pPC;
      if (nodePath.Contains(".DNP3.Points_"))
        pPC = eCM18ScadaProtocol.DNP3;
      else if (nodePath.Contains(".Modbus.Points_"))
        pPC = eCM18ScadaProtocol.Modbus;
      else if (nodePath.Contains(".IEC104.Points_")) pPC = eCM18ScadaProtocol.IEC104;
      return pPC;
    }

    /// <summary>
    /// Takes the first config whose protocol matches. With createIfNotExists a missing one is
    /// appended, even for Unknown, so SCADAPointProtocols must not be null here.
    /// </summary>
    public CM18PointProtocolCfg GetPointProtocolCfg(string nodePath,bool createIfNotExists = false)
    {
      eCM18ScadaProtocol pPC = GetPointProtocolType(nodePath);
      CM18PointProtocolCfg ppCfg = 
        SCADAPointProtocols
          .FirstOrDefault(o => o.Protocol == pPC);
      if (ppCfg == null)
        if (createIfNotExists)
        {
          ppCfg= new CM18PointProtocolCfg(pPC);
          SCADAPointProtocols.Add(ppCfg);
        }
      return ppCfg;
    }

    /// <summary>
    /// A path containing .Modbus.Points_HoldingReg. matches that key and looks up the set with Id
    /// 4, creating and appending it when asked. A null ppCfg, or a path with no matching key, gives
    /// null.
    /// </summary>
    public static CM18PointSetCfg GetPointSetCfg(string nodePath, CM18PointProtocolCfg ppCfg, bool createIfNotExists = false)
    {
      if (ppCfg == null)
        return null;
      foreach (KeyValuePair<string, int> pair in SubPath_x_PointSetId)
      {
        string keyWord = Helper.Fill(".{0}.", pair.Key);
        if (nodePath.Contains(keyWord))
        {
          CM18PointSetCfg pointSetCfg = ppCfg.PointSets.FirstOrDefault(o => o.Id == pair.Value);
          if (pointSetCfg == null)
            if (createIfNotExists)
            {
              pointSetCfg = new CM18PointSetCfg(ppCfg.Protocol, (eCM18ScadaPointSet)pair.Value);
              ppCfg.PointSets.Add(pointSetCfg);
            }
          return pointSetCfg;
        }
      }
      return null;
    }

    public override CM18Val GetVal(string path, string alias, string lastDS, string lastDP, bool throwExcp = false)
    {
      CM18Val val;
      // Protocol-point paths are resolved without creating anything. A missing protocol, set or
      // point returns null regardless of throwExcp.
      if (path.Contains(PATHMARKER_TCI) && path.Contains(".Points_"))
      {
        CM18PointProtocolCfg ppCfg = 
          GetPointProtocolCfg(path, false);
        if (ppCfg == null)
          return null;

        CM18PointSetCfg pointSetCfg =  
          GetPointSetCfg(path, ppCfg, false);
        if (pointSetCfg == null)
          return null;
        
        // DS and DP are demanded only once the protocol and set exist. The point is found by
        // lastDP, and the returned value is stamped with the requested DS and DP.
        if(lastDS==null || lastDP==null)
          throw new Exception(Helper.Fill("DS.DP for protocol point '{0}.{1}' is required", path, alias));
        CM18PointCfg pointCfg = pointSetCfg.GetPointCfg(lastDP);
        if (pointCfg == null)
          return null;
        
        val = pointCfg.GetVal(alias, ppCfg.Protocol, pointSetCfg.Type);
        if (val != null)
        {
          val.DS = lastDS;
          val.DP = lastDP;
        }
        return val;
      }
      return base.GetVal(path, alias, lastDS, lastDP, throwExcp);
    }

    public override void FilterValues(IEnumerable<StructTreeNode> nodes)
    {
      //выбираем узлы TCI
      List<StructTreeNode> ndsTCI = new List<StructTreeNode>();
      List<StructTreeNode> ndsOther = new List<StructTreeNode>();
      // Protocol-point nodes are handled here, and every other node is passed to the base filter.
      foreach(StructTreeNode nd in nodes)
        if (nd.Path.Contains(".Comms.TCI.") && nd.Path.Contains(".Points_"))
          ndsTCI.Add(nd);
        else
          ndsOther.Add(nd);

      //фильтруем TCI
      if (SCADAPointProtocols != null)
      {
        // With no protocol-point nodes nothing is pruned, so every configured point survives.
        if (ndsTCI.Count > 0)
        {
          foreach (CM18PointProtocolCfg ppCfg in SCADAPointProtocols)
            if (ppCfg.PointSets != null)
            {
              // A point is kept only when a node of the same protocol has iLastDS equal to the set
              // Id and its LastDP resolves through GetPointCfg to that point. For example, set Id
              // 3 keeps a point only if some such node with iLastDS 3 leads to it.
              StructTreeNode[] protocolNodes = ndsTCI.Where(o=> GetPointProtocolType(o.Path)==ppCfg.Protocol).ToArray();
              foreach (CM18PointSetCfg pointSetCfg in ppCfg.PointSets)
                if (pointSetCfg.Points != null)
                {
                  // Points to drop are collected first and removed afterwards, because changing
                  // Points inside its own foreach would break the enumeration.
                  List<CM18PointCfg> points = new List<CM18PointCfg>();
                  foreach (CM18PointCfg pointCfg in pointSetCfg.Points)
                  {
                    bool contained = false;
                    foreach (StructTreeNode nd1 in
                      protocolNodes.Where(o => o.iLastDS == pointSetCfg.Id).ToArray())
                    {
                      if (nd1.iLastDS!=null && nd1.iLastDP != null)
                        if (pointSetCfg.GetPointCfg(nd1.LastDP) == pointCfg)
                        {
                          contained = true;
                          break;
                        }
                    }
                    if(!contained)
                      points.Add(pointCfg);
                  }
                  foreach (CM18PointCfg pointCfg in points)
                    pointSetCfg.Points.Remove(pointCfg);
                }
            }
        }
      }

      //обробо та залишок
      base.FilterValues(ndsOther);
    }

    public override bool IsEmpty
    {
      get { return base.IsEmpty && ! ShouldSerializeSCADAPointProtocols(); }
    }
    
    /// <summary>
    /// Values are cloned one by one, and a null list becomes an empty one. Protocols are cloned and
    /// ordered by their enum value. Every other field is shared with the original.
    /// </summary>
    public CM18CommsSettings Clone()
    {
      CM18CommsSettings res = (CM18CommsSettings) MemberwiseClone();
      if (Values!=null) 
        res.Values = Values.Select(o => o.Clone()).ToList();
      else
        res.Values = new List<CM18Val>();
      if (SCADAPointProtocols!=null)
        res.SCADAPointProtocols = SCADAPointProtocols.Select(o => o.Clone())
          .OrderBy(o=>(int) o.Protocol)
          .ToList();
      return res;
    }

    /// <summary>
    /// Lets base-class code get a copy of the right type with its lists deep-copied.
    /// </summary>
    protected override CM18BaseSettings CloneInternal()
    {
      return Clone();
    }
  }
}
