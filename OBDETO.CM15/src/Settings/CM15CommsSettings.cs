/*
 * Holds communications settings as flat values taken from a firmware struct, plus a tree of SCADA
 * point configurations that runs protocol, then point set, then point. Create builds an instance
 * from the struct bytes and per-protocol point blobs, and TCIPointsToBinary turns the tree back
 * into per-protocol blobs, filtered by object version. Paths that contain both the TCI marker and
 * ".Points_" are routed to the point tree by GetVal and FilterValues; other paths go to the base
 * class. Path lookups resolve the protocol from a substring first, then the point set through the
 * static sub-path table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Settings.TCI;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.CM15.Settings
{
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public sealed class CM15CommsSettings : CM15BaseSettings
    {
        public const string ROOT_TAG = "CM15CommsSettings";

        internal const string PATHMARKER = ".Comms.";
        public const string PATHMARKER_TDI = PATHMARKER + "TDI.";
        /// <summary>
        /// Unlike the other markers this one has no trailing dot, so any text may follow "TCI" in a
        /// path before the next segment.
        /// </summary>
        public const string PATHMARKER_TCI = PATHMARKER + "TCI";
        public const string PATHMARKER_IOI = PATHMARKER + "IOI.";
        public const string PATHMARKER_RIOI = PATHMARKER + "RIOI.";
        public const string PATHMARKER_EMI = PATHMARKER + "EMI.";
        /// <summary>
        /// Point-set ids repeat across protocols; for example, 0 is DNP3 binary inputs, Modbus
        /// discrete inputs and IEC104 1-bit status. An id is therefore only meaningful inside the
        /// protocol config that was resolved first.
        /// </summary>
        private static readonly Dictionary<string, int> SubPath_x_PointSetId = new Dictionary<string, int>()
        {
            //DNP3
            {"DNP3.Points_BinInput", 0},
            {"DNP3.Points_BinOutput", 1},
            {"DNP3.Points_BinCounter", 2},
            {"DNP3.Points_AnalogInput", 3},
            {"DNP3.Points_String", 5},
            //MODBUS
            {"Modbus.Points_Coil", 1},
            {"Modbus.Points_DiscreteInput", 0},
            {"Modbus.Points_HoldingReg", 4},
            {"Modbus.Points_InputReg", 3},
            //IEC104
            {"IEC104.Points_1BitStatus", 0},
            {"IEC104.Points_2BitStatus", 5},
            {"IEC104.Points_1BitCmd", 1},
            {"IEC104.Points_2BitCmd", 6},
            {"IEC104.Points_Measurement", 3},
            {"IEC104.Points_IntegratedTotal", 2},
        };

        /// <summary>
        /// The lists start non-null because GetPointProtocolCfg dereferences SCADAPointProtocols
        /// without a null check.
        /// </summary>
        public CM15CommsSettings()
        {
            Time = DateTime.Now;
            Values = new List<CM15Val>();
            SCADAPointProtocols = new List<CM15PointProtocolCfg>();
        }

        public CM15CommsSettings(string fwVer) : this()
        {
            SetFwVer(fwVer);
        }

        public override eWellknownObjects Wko
        {
            get { return eWellknownObjects.CommsCfg; }
        }

        public override string NodeFilter
        {
            get { return PATHMARKER; }
        }

        [XmlArray("SCADAPointProtocols")]
        [XmlArrayItem("PointProtocol")]
        public List<CM15PointProtocolCfg> SCADAPointProtocols { get; set; }
        /// <summary>
        /// XmlSerializer calls this ShouldSerialize pattern and omits the element when the list is
        /// null or empty; IsEmpty reuses it.
        /// </summary>
        public bool ShouldSerializeSCADAPointProtocols()
        {
            var isz = SCADAPointProtocols != null && SCADAPointProtocols.Count > 0;
            return isz;
        }

        public static CM15CommsSettings Create(byte[] bytes, Dictionary<eCM15ScadaProtocol, byte[]> tciPoints, Metabase meta, eCM15RecloserType rcType, int? subFunc)
        {
            if (bytes == null)
                throw new ArgumentNullException("bytes");

            // The object version is read from the first two bytes using the machine's byte order,
            // and it selects the struct layout.
            int objVer = BitConverter.ToUInt16(bytes, 0);
            var verInfo = CM15ObjVersions.GetStructInfo(eWellknownObjects.CommsCfg, objVer);
            // The blob length must equal exactly the size registered for that version, otherwise
            // the blob is rejected.
            if (verInfo.Size != bytes.Length)
                throw new Exception(Helper.Fill("Unknown size={0} for CommsSettings struct v{1}", bytes.Length, objVer));

            var strObj = CM15ObjVersions.CreateStructInstance(eWellknownObjects.CommsCfg, bytes);
            CM15CommsSettings stngs = new CM15CommsSettings();
            stngs.ObjVersion = objVer;

            var struDpas = CM15StructSerializer.GetDPAs(verInfo.Type);
            stngs.Values = CM15Val.GetValues(ref strObj, struDpas);

            stngs.ConvertProblemEnumValuesFromFw(meta, rcType, subFunc);

            // When no point blobs are given, SCADAPointProtocols stays the empty list from the
            // constructor.
            if (tciPoints != null)
            {
                stngs.SCADAPointProtocols = new List<CM15PointProtocolCfg>();
                // Ordering by protocol key gives a deterministic list order whatever order the
                // dictionary yields.
                foreach (var tpv in tciPoints.OrderBy(o => o.Key))
                {
                    var tci = PointsConverter.Deserialize(tpv.Key, tpv.Value, objVer);
                    stngs.SCADAPointProtocols.Add(tci);
                }
            }

            return stngs;
        }

        /// <summary>
        /// This is the reverse of Create. The version decides which protocols are written: at
        /// objVer 7, IEC101 is kept and IEC104 is dropped; at objVer 8 the reverse happens.
        /// </summary>
        internal Dictionary<eCM15ScadaProtocol, byte[]> TCIPointsToBinary(int objVer)
        {
            var tciPoints = new Dictionary<eCM15ScadaProtocol, byte[]>();

            if (SCADAPointProtocols != null)
            {
                foreach (var ppCfg in SCADAPointProtocols.OrderBy(o => o.Protocol))
                {
                    //skip old protocol in new FW
                    if (ppCfg.Protocol == eCM15ScadaProtocol.IEC101 && objVer >= 8)
                        continue;

                    //skip new protocol in old FW
                    if (ppCfg.Protocol == eCM15ScadaProtocol.IEC104 && objVer < 8)
                        continue;

                    var tci = PointsConverter.Serialize(ppCfg, objVer);
                    // Dictionary.Add throws ArgumentException if two configs in the list share the
                    // same Protocol.
                    tciPoints.Add(ppCfg.Protocol, tci);
                }
            }

            return tciPoints;
        }

        /// <summary>
        /// Imposes a deterministic order at every level: points by DP then DevLogicalNo, point sets
        /// by Id, protocols by Id.
        /// </summary>
        public override void SortValues()
        {
            base.SortValues();

            if (SCADAPointProtocols != null)
            {
                foreach (var ppCfg in SCADAPointProtocols)
                {
                    if (ppCfg.PointSets != null)
                    {
                        foreach (var pointSetCfg in ppCfg.PointSets)
                        {
                            if (pointSetCfg.Points != null)
                                pointSetCfg.Points = pointSetCfg.Points.OrderBy(o => o.DP).ThenBy(o => o.DevLogicalNo).ToList();
                        }

                        ppCfg.PointSets = ppCfg.PointSets.OrderBy(o => o.Id).ToList();
                    }
                }

                SCADAPointProtocols = SCADAPointProtocols.OrderBy(o => o.Id).ToList();
            }
        }

        /// <summary>
        /// The first matching marker wins. A null or empty path, or a path with none of the three
        /// markers, gives Unknown; IEC101 is never returned from here.
        /// </summary>
        public static eCM15ScadaProtocol GetPointProtocolType(string nodePath)
        {
            eCM15ScadaProtocol ppType = eCM15ScadaProtocol.Unknown;

            if (Helper.IsEmpty(nodePath))
            {
                return ppType;
            }
            else if (nodePath.Contains(".DNP3.Points_"))
            {
                ppType = eCM15ScadaProtocol.DNP3;
            }
            else if (nodePath.Contains(".Modbus.Points_"))
            {
                ppType = eCM15ScadaProtocol.Modbus;
            }
            else if (nodePath.Contains(".IEC104.Points_"))
            {
                ppType = eCM15ScadaProtocol.IEC104;
            }

            return ppType;
        }

        /// <summary>
        /// SCADAPointProtocols must be non-null here. If the path resolves to Unknown and
        /// createIfNotExists is true, a config with protocol Unknown is added.
        /// </summary>
        public CM15PointProtocolCfg GetPointProtocolCfg(string nodePath, bool createIfNotExists = false)
        {
            var ppType = GetPointProtocolType(nodePath);
            CM15PointProtocolCfg ppCfg = SCADAPointProtocols.FirstOrDefault(o => o.Protocol == ppType);

            if (ppCfg == null && createIfNotExists)
            {
                ppCfg = new CM15PointProtocolCfg(ppType);
                SCADAPointProtocols.Add(ppCfg);
            }

            return ppCfg;
        }

        /// <summary>
        /// Example: a path containing ".Modbus.Points_Coil." maps to id 1, so the set with Id 1 is
        /// returned, or created when requested. nodePath and ppCfg.PointSets must be non-null, and
        /// null is returned when no table key matches.
        /// </summary>
        public static CM15PointSetCfg GetPointSetCfg(string nodePath, CM15PointProtocolCfg ppCfg, bool createIfNotExists = false)
        {
            if (ppCfg == null)
                return null;

            CM15PointSetCfg pointSetCfg;
            foreach (var pair in SubPath_x_PointSetId)
            {
                // The surrounding dots stop a key from matching as the prefix of a longer segment
                // name.
                string path = Helper.Fill(".{0}.", pair.Key);
                if (nodePath.Contains(path))
                {
                    pointSetCfg = ppCfg.PointSets.Where(o => o.Id == pair.Value).FirstOrDefault();
                    if (pointSetCfg == null && createIfNotExists)
                    {
                        pointSetCfg = new CM15PointSetCfg(ppCfg.Protocol, (eCM15ScadaPointSet)pair.Value);
                        ppCfg.PointSets.Add(pointSetCfg);
                    }
                    return pointSetCfg;
                }
            }

            return null;
        }

        /// <summary>
        /// Only "SCADAPointProtocols" node has special processing
        /// </summary>
        public override CM15Val GetVal(string path, string alias, int? lastDS, int? lastDP, bool throwExcp = false)
        {
            // For point paths this returns null when the protocol, point set or point cannot be
            // found, and the returned value is stamped with the given DS and DP.
            if (IsTCISlotPath(path))
            {
                var ppCfg = GetPointProtocolCfg(path);
                if (ppCfg != null)
                {
                    var pointSetCfg = GetPointSetCfg(path, ppCfg);
                    if (pointSetCfg != null)
                    {
                        // A missing DS or DP throws only after the protocol and point set have
                        // resolved; earlier misses return null silently.
                        if (lastDS.HasValue && lastDP.HasValue)
                        {
                            var pointCfg = pointSetCfg.GetPointCfg(lastDP.Value);
                            if (pointCfg != null)
                            {
                                var val = pointCfg.GetVal(alias, ppCfg.Protocol, pointSetCfg.Type);
                                if (val != null)
                                {
                                    val.DS = (ushort)lastDS.Value;
                                    val.DP = (ushort)lastDP.Value;
                                }
                                return val;
                            }
                        }
                        else
                        {
                            throw new Exception(Helper.Fill("DS.DP for protocol point '{0}.{1}' is required", path, alias));
                        }
                    }
                }
                return null;
            }

            return base.GetVal(path, alias, lastDS, lastDP, throwExcp);
        }

        /// <summary>
        /// Only "SCADAPointProtocols" node has special processing
        /// </summary>
        public override void FilterValues(IEnumerable<StructTreeNode> nodes)
        {
            // TCI nodes prune the point tree, and all other nodes are handed to the base filter.
            List<StructTreeNode> scadaNodes = new List<StructTreeNode>();
            List<StructTreeNode> normalNodes = new List<StructTreeNode>();
            foreach (var node in nodes)
            {
                if (IsTCISlotPath(node.Path))
                    scadaNodes.Add(node);
                else
                    normalNodes.Add(node);
            }

            // When the incoming nodes contain no TCI paths at all, every existing point is kept
            // rather than cleared.
            if (SCADAPointProtocols != null && scadaNodes.Count > 0)
            {
                foreach (var ppCfg in SCADAPointProtocols)
                {
                    if (ppCfg.PointSets != null)
                    {
                        // Nodes are matched to a protocol by path, and then to a point set by
                        // comparing their last DS with the set Id.
                        var ppCfgNodes = scadaNodes.Where(o => GetPointProtocolType(o.Path) == ppCfg.Protocol).ToArray();
                        foreach (var pointSetCfg in ppCfg.PointSets)
                        {
                            if (pointSetCfg.Points != null)
                            {
                                // Points to drop are gathered first and removed afterwards,
                                // because removing inside the foreach over Points would invalidate
                                // its enumerator.
                                List<CM15PointCfg> toDel = new List<CM15PointCfg>();
                                var psCfgPoints = ppCfgNodes.Where(o => o.iLastDS == pointSetCfg.Id).ToArray();
                                foreach (var p in pointSetCfg.Points)
                                {
                                    bool found = false;
                                    foreach (var node in psCfgPoints)
                                    {
                                        if (node.iLastDS != null && node.iLastDP != null)
                                        {
                                            var p1 = pointSetCfg.GetPointCfg(node.iLastDP.Value);
                                            // Reference equality: a point survives only if some
                                            // node's DP resolves to that exact object in this set.
                                            if (p1 == p)
                                            {
                                                found = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (!found)
                                        toDel.Add(p);
                                }
                                foreach (var p in toDel)
                                    pointSetCfg.Points.Remove(p);
                            }
                        }
                    }
                }
            }

            base.FilterValues(normalNodes);
        }

        public override bool IsEmpty
        {
            get
            {
                // The settings are empty only when the base values are empty and no protocol
                // configs exist.
                var val = base.IsEmpty && !ShouldSerializeSCADAPointProtocols();
                return val;
            }
        }

        /// <summary>
        /// Supports 'CommsCfg.TCIxx.Points_YYY'
        /// </summary>
        public static bool IsTCISlotPath(string path)
        {
            // Both substrings may appear anywhere and in any order, so position is not checked.
            return path != null && path.Contains(PATHMARKER_TCI) && path.Contains(".Points_");
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy, so Values and the protocol list are rebuilt from
        /// element clones to avoid sharing them. Other reference fields stay shared. The copied
        /// protocols are ordered by enum value, not by Id as SortValues does. A null protocol list
        /// stays null in the copy.
        /// </summary>
        public CM15CommsSettings Clone()
        {
            CM15CommsSettings o = (CM15CommsSettings)this.MemberwiseClone();

            if (Values != null)
                o.Values = Values.Select(p => p.Clone()).ToList();
            else
                o.Values = new List<CM15Val>();

            if (SCADAPointProtocols != null)
                o.SCADAPointProtocols = SCADAPointProtocols.Select(p => p.Clone()).OrderBy(p => (int)p.Protocol).ToList();

            return o;
        }

        /// <summary>
        /// Lets the base class's cloning reach the typed deep copy above.
        /// </summary>
        protected override CM15BaseSettings CloneInternal()
        {
            return this.Clone();
        }
    }
}
