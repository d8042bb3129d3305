/*
 * Holds communication settings for one SCADA protocol. It keeps the value list inherited from
 * RC5BaseSettings plus, for each point protocol, sets of point configurations. Point values are
 * found by structure path. GetPointProtocolType picks the protocol from the path, GetPointSetCfg
 * maps a sub-path to a set Id through SubPath_x_PointSetId, and the point comes from the last DP.
 * GetVal takes that route for TCI point paths and uses the base list for all others. FilterValues
 * prunes point configs that no node refers to, except under DNP3, where every node goes to the
 * base filter.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using OBDETO.Data;
using MellaVan.Data;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data.Dto;
using OBDETO.RC5.Enums;
using System.Xml.Serialization;

namespace OBDETO.RC5.Settings
{
    [Serializable]
    [XmlRoot("CommsSettings")]
    public sealed class RC5CommsSettings: RC5BaseSettings
    {
        #region Public

        /// <summary>Имя корневого тэга</summary>
        public const string ROOT_TAG = "CommsSettings";

        /// <summary>
        /// Тип протокола системного комм. оборудования. См. ::eCommsProtocols
        /// </summary>
        [XmlAttribute("Protocol")]
        public string sProtocol { get; set; }

        [XmlIgnore]
        public eCommsProtocols Protocol
        {
            // Enum.Parse is case-sensitive and throws if sProtocol is null or not an
            // eCommsProtocols name.
            get { return (eCommsProtocols)Enum.Parse(typeof(eCommsProtocols), this.sProtocol); }
        }

        [XmlArray("SCADAPointProtocols"), XmlArrayItem("PointProtocol")]
        public List<RC5PointProtocolCfg> SCADAPointProtocols { get; set; }

        /// <summary>
        /// An empty or missing point protocol list is left out of the XML.
        /// </summary>
        public bool ShouldSerializeSCADAPointProtocols()
        {
            return SCADAPointProtocols != null && SCADAPointProtocols.Count > 0;
        }

        /// <summary>
        /// Для каждого PointProtocolCfg вызывает его метод SetProtocolInPoints()
        /// </summary>
        public void SetProtocol()
        {
            if (this.SCADAPointProtocols == null)
                return;
            foreach (var ppCfg in this.SCADAPointProtocols)
            {
                ppCfg.SetProtocolInPoints();
            }
        }
        
        /// <summary>
        /// Создаёт полную копию объекта
        /// </summary>
        /// <returns></returns>
        public RC5CommsSettings Clone()
        {
            // MemberwiseClone shares the lists, so each list is replaced with cloned items. A null
            // Values becomes an empty list in the clone. Point protocols are cloned and ordered by
            // ProtocolType; a null list stays null.
            var clone = (RC5CommsSettings)this.MemberwiseClone();

            if (this.Values != null)
            {
                clone.Values = this.Values.Select(o => o.Clone()).ToList();
            }
            else
            {
                clone.Values = new List<RC5Val>();
            }
            if (this.SCADAPointProtocols != null)
            {
                clone.SCADAPointProtocols = this.SCADAPointProtocols.Select(
                    o => o.Clone()).OrderBy(o => (int)o.ProtocolType).ToList();
            }
            return clone;
        }

        /// <summary>
        /// Добавлена сортировка по Set.Id (проблема конфигуратора темени).
        /// </summary>
        public override void SortValues()
        {
            // After the base sort, points are ordered by PhysNo inside each set, then sets by Id,
            // then protocols by Id. Protocols whose PointSets is null are skipped.
            base.SortValues();
            
            if (this.SCADAPointProtocols != null)
                foreach (var ppCfg in this.SCADAPointProtocols)
                    if (ppCfg.PointSets != null)
                    {
                        foreach (var pointSetCfg in ppCfg.PointSets)
                        {
                            if (pointSetCfg.Points != null)
                            {
                                pointSetCfg.Points = pointSetCfg.Points.OrderBy(o => o.PhysNo).ToList();
                            }
                        }
                        ppCfg.PointSets = ppCfg.PointSets.OrderBy(o => o.Id).ToList();
                    }
            if (this.SCADAPointProtocols != null)
                this.SCADAPointProtocols = this.SCADAPointProtocols.OrderBy(o => o.Id).ToList();
        }

        /// <summary>
        /// The checks run in order DNP3, Modbus, IEC104, and the first match wins. For example,
        /// "X.Comms.TCI.Modbus.Points_Coil.Value" gives Modbus. An empty path, or one with none of
        /// these markers, gives Undefined.
        /// </summary>
        public static commsProtocolTypes GetPointProtocolType(string nodePath)
        {
            commsProtocolTypes type = commsProtocolTypes.Undefined;
            if (Helper.IsEmpty(nodePath))
                return type;

            if (nodePath.Contains(".DNP3.Points_"))
                type = commsProtocolTypes.DNP3;
            else if (nodePath.Contains(".Modbus.Points_"))
                type = commsProtocolTypes.Modbus;
            else if (nodePath.Contains(".IEC104.Points_"))
                type = commsProtocolTypes.IEC104;

            return type;
        }

        public RC5PointProtocolCfg GetPointProtocolCfg(string nodePath, bool createIfNotExists = false)
        {
            commsProtocolTypes protocolType = GetPointProtocolType(nodePath);

            // Needs SCADAPointProtocols to be non-null; LINQ throws ArgumentNullException on a
            // null source. The constructor creates this list only for Modbus.
            RC5PointProtocolCfg ppCfg = (from o in this.SCADAPointProtocols
                                         where o.ProtocolType == protocolType
                                         select o).FirstOrDefault();
            if (ppCfg == null)
            {
                if (createIfNotExists)
                {
                    // With createIfNotExists, a new entry for the derived protocol type is
                    // appended, even when that type is Undefined.
                    ppCfg = new RC5PointProtocolCfg(protocolType);
                    this.SCADAPointProtocols.Add(ppCfg);
                }
            }

            return ppCfg;
        }

        public static RC5PointSetCfg GetPointSetCfg(string nodePath, RC5PointProtocolCfg ppCfg, 
            bool createIfNotExists = false)
        {
            if (ppCfg == null)            
                return null;

            // The first table key found in the path, wrapped in dots, selects the set Id. For
            // example, ".Modbus.Points_HoldingReg." selects Id 5. The key must be followed by a
            // dot, so a path that ends at the set name matches nothing.
            foreach (var pair in SubPath_x_PointSetId)
            {
                string subPath = Helper.Fill(".{0}.", pair.Key);
                if (nodePath.Contains(subPath))
                {
                    // Set Ids repeat across protocols; for example, Id 0 is DNP3 BinInput, Modbus
                    // DiscreteInput and IEC104 1BitStatus. The lookup therefore stays inside
                    // ppCfg's own PointSets.
                    RC5PointSetCfg pointSetCfg = (from o in ppCfg.PointSets
                                                  where o.Id == pair.Value
                                                  select o).FirstOrDefault();
                    if (pointSetCfg == null)
                    {
                        if (createIfNotExists)
                        {
                            pointSetCfg = new RC5PointSetCfg() { Id = pair.Value, Points = new List<RC5PointCfg>() };
                            ppCfg.PointSets.Add(pointSetCfg);
                        }
                        else
                            return null;
                    }
                    return pointSetCfg;
                }
            }
            return null;
        }

        public override RC5Val GetVal(string path, string alias,
            int? lastDS, int? lastDP, bool throwExcp = false)
        {
            // Both ".Comms.TCI" and ".Points_" must appear; any other path is resolved from the
            // ordinary value list by the base class.
            if (path.Contains(".Comms.TCI") && path.Contains(".Points_"))
            {
                //св-в TCI_Point_N на чтение - обработка по-особому
                var ppCfg = this.GetPointProtocolCfg(path);
                if (ppCfg != null)
                {
                    var pointSetCfg = GetPointSetCfg(path, ppCfg);
                    if (pointSetCfg != null)
                    {
                        // The point is picked by lastDP. A missing DS or DP throws whatever
                        // throwExcp says, while a missing protocol, set or point returns null.
                        if (lastDS != null && lastDP != null)                            
                        {
                            var pointCfg = pointSetCfg.GetPointCfg(lastDP.Value);
                            if (pointCfg != null)
                            {
                                var val = pointCfg.GetVal(alias, ppCfg.ProtocolType, 
                                    pointSetCfg.PointSetType);
                                if (val != null)
                                {
                                    // The caller's DS and DP are cast to ushort and stamped on the
                                    // returned value, so it carries the address that was asked
                                    // for.
                                    val.DS = (ushort)lastDS.Value;
                                    val.DP = (ushort)lastDP.Value;
                                }
                                return val;
                            }
                            else
                                return null;
                        }
                        else
                            throw new Exception(Helper.Fill("DS.DP for protocol point '{0}.{1}' is required", 
                                path, alias));
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            else
                return base.GetVal(path, alias, lastDS, lastDP, throwExcp);
        }

        public override void FilterValues(IEnumerable<StructTreeNode> nodes)
        {
            // Reading Protocol here throws if sProtocol is not a valid name.
            if (this.Protocol != eCommsProtocols.DNP3)
            {
                //убираем лишние point'ы из SCADAPointProtocols
                List<StructTreeNode> pointNodes = new List<StructTreeNode>();
                List<StructTreeNode> otherNodes = new List<StructTreeNode>();
                foreach (var node in nodes)
                    if (node.Path.Contains(".Points_"))
                        pointNodes.Add(node);
                    else 
                        otherNodes.Add(node);
                // With no point nodes at all, nothing is pruned and every point config is kept.
                if (SCADAPointProtocols != null && pointNodes.Count > 0)
                {
                    foreach (RC5PointProtocolCfg ppCfg in SCADAPointProtocols)
                    {
                        if (ppCfg.PointSets != null)
                        {
                            // ppNodes holds the point nodes of this protocol; psNodes narrows them
                            // to nodes whose last DS equals the set Id.
                            var ppNodes = pointNodes.Where(
                                o => GetPointProtocolType(o.Path) == ppCfg.ProtocolType)
                                .ToArray();
                            foreach (RC5PointSetCfg pointSetCfg in ppCfg.PointSets)
                            {
                                if (pointSetCfg.Points != null)
                                {
                                    List<RC5PointCfg> remove = new List<RC5PointCfg>();
                                    var psNodes = ppNodes.Where(o => o.iLastDS == pointSetCfg.Id).ToArray();

                                    foreach (RC5PointCfg pointCfg in pointSetCfg.Points)
                                    {
                                        bool extist = false;
                                        // A point survives if GetPointCfg, given some node's last
                                        // DP, returns this same instance. The comparison is by
                                        // reference.
                                        foreach (StructTreeNode node in psNodes)
                                        {
                                            if (node.iLastDS != null && node.iLastDP != null)
                                            {
                                                RC5PointCfg pointCfgTemp = pointSetCfg.GetPointCfg(node.iLastDP.Value);
                                                if (pointCfgTemp == pointCfg)
                                                {
                                                    extist = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!extist)
                                            remove.Add(pointCfg);
                                    }
                                    // Points are removed after the loop because removing from
                                    // Points while enumerating it would throw
                                    // InvalidOperationException.
                                    foreach (RC5PointCfg pointCfg in remove)
                                    {
                                        pointSetCfg.Points.Remove(pointCfg);
                                    }
                                }
                            }
                        }
                    }
                }
                base.FilterValues(otherNodes);
            }
            else
                base.FilterValues(nodes);
        }

        public override bool IsEmpty
        {
            get
            {
                // The settings count as empty only when the base values are empty and no point
                // protocol is present.
                return base.IsEmpty && !this.ShouldSerializeSCADAPointProtocols();
            }
        }

        #endregion
        #region Internal

        /// <summary>
        /// Public parameterless constructor used by XmlSerializer; it leaves sProtocol and the
        /// lists unset.
        /// </summary>
        public RC5CommsSettings() : base() { }

        public RC5CommsSettings(eCommsProtocols protocol) : base()
        {
            this.sProtocol = protocol.ToString();
            // Each protocol gets its own iDataType code. Other eCommsProtocols values keep the
            // base default.
            if (protocol == eCommsProtocols.Modbus)
            {
                this.SCADAPointProtocols = new List<RC5PointProtocolCfg>();
                this.iDataType = 16;
            }
            else if (protocol == eCommsProtocols.DNP3)
            {
                this.iDataType = 10;
            }
            else if (protocol == eCommsProtocols.IEC104)
            {
                this.iDataType = 15;
            }
            else if (protocol == eCommsProtocols.IEC61850)
            {
                this.iDataType = 17;
            }
            this.Values = new List<RC5Val>();
        }

        /// <summary>
        /// Keys are matched in the node path as ".key."; each value is the set Id within that key's
        /// protocol.
        /// </summary>
        private static Dictionary<string, int> SubPath_x_PointSetId = new Dictionary<string, int>()
        {
            { "DNP3.Points_BinInput", 0 },
            { "DNP3.Points_BinOutput", 1 },
            { "DNP3.Points_BinCounter", 2 },
            { "DNP3.Points_AnalogInput", 4 },
            { "DNP3.Points_String", 6 },
            { "Modbus.Points_Coil", 1 },
            { "Modbus.Points_DiscreteInput", 0 },
            { "Modbus.Points_HoldingReg", 5 },
            { "Modbus.Points_InputReg", 4 },
            { "IEC104.Points_1BitStatus", 0 },
            { "IEC104.Points_2BitStatus", 1 },
            { "IEC104.Points_1BitCmd", 2 },
            { "IEC104.Points_2BitCmd", 3 },
            { "IEC104.Points_Measurement", 4 },
            { "IEC104.Points_IntegratedTotal", 5 }
        };

        #endregion
    }
}
