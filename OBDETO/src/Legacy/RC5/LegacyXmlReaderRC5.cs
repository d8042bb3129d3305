/*
 * Reads RC5 recloser data from XML made on a tablet and binds the values it finds to nodes of a
 * preloaded settings structure tree. ReadRecloserArray walks the sibling "Node" elements and
 * passes each recloser subtree to ReadRecloser. ReadRecloser sends offline settings, subobjects
 * folders holding TCC curves, and field readings each to its own reader. The settings paths fill a
 * per-recloser map from tree node id to Prop, kept in Recloser_x_nodeId_x_prop, which the reading
 * and building steps share. CreateRecloserSettings needs that map, so it throws if the recloser
 * was not read first. It then adds AGT settings, TCC libraries, UDDG data and, when none is known,
 * an inferred firmware version to build RC5Settings, which SaveRecloserSettings saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;
using OBDETO.Data.UDDG;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using OBDETO.RC5.Settings;
using OBDETO.RC5.Wcf.Common;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.Legacy.RC5
{
    /// <summary>
    /// Class to read ARM data from XML created on tablet
    /// </summary>
    internal sealed partial class LegacyXmlReaderRC5 : LegacyXmlReader
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public LegacyXmlReaderRC5(LegacyXmlImporter caller)
            : base(caller)
        {
        }

        /// <summary>
        /// Sets the recloser settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <param name="tree">The tree.</param>
        /// <param name="nodeId_x_prop">The node id x prop.</param>
        internal static void SetRecloserSettings(RC5Settings settings, StructTree tree, Dictionary<int, Prop> nodeId_x_prop, Version fwVer)
        {
            // Only top-level tree nodes (Level 0) are passed on, in Position order, so the
            // overload sees the sections in tree order.
            StructTreeNode[] nodes = tree.Nodes.Where(o => o.Level == 0).OrderBy(o => o.Position).ToArray();
            SetRecloserSettings(nodes, settings, tree, nodeId_x_prop, fwVer);
        }

        /// <summary>
        /// Reads the sys settings.
        /// </summary>
        /// <param name="n">The n.</param>
        /// <param name="tree">The tree.</param>
        /// <param name="nodeId_x_prop">The node id x prop.</param>
        internal static void ReadSysSettings(Node n, StructTree tree, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            // The props of this node are matched against tree nodes whose path involves ".Sys.",
            // and the resulting pairs go into the shared map passed by ref. It serves both the
            // configuration node and the system settings node.
            n.AssignTreeNodes(tree, ".Sys.", ref nodeId_x_prop);
        }

        /// <summary>
        /// Reads the AGT settings.
        /// </summary>
        /// <param name="n">The n.</param>
        /// <param name="tree">The tree.</param>
        /// <param name="nodeId_x_prop">The node id x prop.</param>
        internal static void ReadAGTSettings(Node n, StructTree tree, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            // The ".Sys.AGT" fragment limits matching to the AGT part of the system tree.
            // CreateRecloserSettings calls this after reading, so AGT values join the map that
            // already holds the offline settings.
            n.AssignTreeNodes(tree, ".Sys.AGT", ref nodeId_x_prop);
        }

        /// <summary>
        /// pathPart is a prefix that ends in a dot, such as ".Prot.Group1." for a single-side
        /// structure or ".Prot.Group1.Side2." for a dual one. For dual groups, parent is the group
        /// node, so that some props stored on the group can be bound to tree nodes found under the
        /// side.
        /// </summary>
        private static void ReadProtSideSettings(Node sideNode, StructTree tree, string pathPart, ref Dictionary<int, Prop> nodeId_x_prop, Node parent = null)
        {
            // For pathPart ".Prot.Group2.Side1." the first mask becomes
            // ".Prot.Group2.Side1.OC.OC1". NSOC is not in this list. Its TCC child is matched
            // further down with its own path.
            string[] masks = new string[]
            {
                pathPart + "OC.OC1",
                pathPart + "OC.OC2",
                pathPart + "EF.EF1",
                pathPart + "EF.EF2"
            };
            // The filtered set is computed once. It is used both for the side's own props and for
            // the lookup of the group-level props below.
            StructTreeNode[] cache = Node.FilterTreeNodes(tree, pathPart, masks);

            sideNode.AssignTreeNodes(cache, ref nodeId_x_prop);

            // This runs only for real side nodes with a parent that has props. In those cases the
            // four operating-mode, reclose, blocking and SEF props sit on the group node, while
            // their tree nodes live under the side path.
            if (parent != null && parent.HasProps && sideNode.NodeType.In(eNodeType.n2051_Side_1, eNodeType.n2052_Side_2))
            {
                var oldTypes = new ePropType[] { ePropType.p2285_SEC_Operating_mode__Mode_, ePropType.p2290_SEC_Reclose_time__Tr___s, ePropType.p2291_SEC_Blocking_time__Tbl___s, ePropType.p2311_AR_OC_Include_SEF_mode };
                foreach (var propType in oldTypes)
                {
                    // Tree nodes are found by LastOldPropId equal to the numeric value of the prop
                    // type. If either the tree node or the prop is missing, that type is skipped
                    // silently.
                    var n = cache.FirstOrDefault(o => o.LastOldPropId == (int)propType);
                    var p = parent.Props.FirstOrDefault(o => o.Is(propType));
                    if (n != null && p != null)
                        p.SetTreeNode(n, ref nodeId_x_prop);
                }
            }

            // Each stage child, such as OC1 or EF2, is searched for its first TCC grandchild, and
            // that child is bound with the stage's full path. sideNode is passed as the extra
            // argument.
            if (sideNode.HasChildren)
            {
                foreach (var childNode in sideNode.Childs)
                {
                    if (childNode.HasChildren)
                    {
                        foreach (var node in childNode.Childs)
                        {
                            if (node.Is(eNodeType.n4999__TCC))
                            {
                                if (childNode.Is(eNodeType.n2150_OC1))
                                {
                                    // With pathPart ".Prot.Group1." the fragment becomes
                                    // ".Prot.Group1.OC.OC1". The break stops the scan at the first
                                    // TCC, so a later TCC in the same stage is not bound.
                                    node.AssignTreeNodes(tree, ("{0}OC.OC1").Fill(pathPart), ref nodeId_x_prop, sideNode);
                                    break;
                                }
                                else if (childNode.Is(eNodeType.n2151_OC2))
                                {
                                    node.AssignTreeNodes(tree, ("{0}OC.OC2").Fill(pathPart), ref nodeId_x_prop, sideNode);
                                    break;
                                }
                                else if (childNode.Is(eNodeType.n2160_EF1))
                                {
                                    node.AssignTreeNodes(tree, ("{0}EF.EF1").Fill(pathPart), ref nodeId_x_prop, sideNode);
                                    break;
                                }
                                else if (childNode.Is(eNodeType.n2161_EF2))
                                {
                                    node.AssignTreeNodes(tree, ("{0}EF.EF2").Fill(pathPart), ref nodeId_x_prop, sideNode);
                                    break;
                                }
                                else if (childNode.Is(eNodeType.n2163_NSOC))
                                {
                                    // NSOC has no OC or EF level in its path. The fragment is just
                                    // pathPart followed by "NSOC".
                                    node.AssignTreeNodes(tree, ("{0}NSOC").Fill(pathPart), ref nodeId_x_prop, sideNode);
                                    break;
                                }
                                // A TCC under a stage type that is not listed is left unbound, and
                                // the scan of that stage ends there.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// groupNo is 1 to 4, as chosen by ReadProtSettings, and it gives the prefix, for example
        /// ".Prot.Group3.". If the tree alias is neither the single nor the dual structure, the
        /// method does nothing.
        /// </summary>
        private static void ReadProtGroupSettings(Node n, StructTree tree, int groupNo, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            string pathPart = ".Prot.Group{0}.".Fill(groupNo);
            if (tree.StructAlias == Metabase.GetAlias(eSysStructs.Single))
            {
                // In the single structure there is no side level. The group node itself is read as
                // the side, with no parent.
                ReadProtSideSettings(n, tree, pathPart, ref nodeId_x_prop);
            }
            else if (tree.StructAlias == Metabase.GetAlias(eSysStructs.Dual))
            {
                // Only the Side1 and Side2 subtrees of the group are kept in the cache for the
                // group-level props.
                string[] masks = new string[]
                {
                    pathPart + "Side1",
                    pathPart + "Side2",
                };
                StructTreeNode[] cache = Node.FilterTreeNodes(tree, pathPart, masks);
                // These four OCR mode and flag-reset types are found in the group cache. They are
                // collected here so that the matching props on the Side1 child can be bound to
                // them later.
                var oldTypes = new ePropType[] { ePropType.p2021_OCR_mode, ePropType.p2250_SEC_Reset_Flags_by_Trip, ePropType.p2251_SEC_Reset_Flags_by_timer, ePropType.p2252_SEC_Flag_reset_time__Tf___s };
                List<StructTreeNode> groupNodes = new List<StructTreeNode>();
                foreach (var propType in oldTypes)
                {
                    var node = cache.FirstOrDefault(o => o.LastOldPropId == (int)propType);
                    if (node != null)
                        groupNodes.Add(node);
                }
                // The group node's own props are bound before its sides, from the same filtered
                // cache.
                n.AssignTreeNodes(cache, ref nodeId_x_prop);

                if (n.HasChildren)
                {
                    // foreach casts each child to NodeRC5, so a child of any other runtime type
                    // would throw InvalidCastException.
                    foreach (NodeRC5 childNode in n.Childs)
                    {
                        if (childNode.Is(eNodeType.n2051_Side_1))
                        {
                            // n is passed as parent, which turns on the group-level prop binding
                            // inside ReadProtSideSettings for this side.
                            ReadProtSideSettings(childNode, tree, pathPart + "Side1.", ref nodeId_x_prop, n);
                            if (childNode.HasProps && groupNodes.Count > 0)
                            {
                                foreach (var nn in groupNodes)
                                {
                                    // Each collected node was selected by LastOldPropId equal to a
                                    // prop type, so Value is never null here. Only Side1 gets
                                    // these bindings. Side2 is read without them.
                                    var p = childNode.Props.FirstOrDefault(o => o.Is((ePropType)nn.LastOldPropId.Value));
                                    if (p != null)
                                        p.SetTreeNode(nn, ref nodeId_x_prop);
                                }
                            }
                        }
                        else if (childNode.Is(eNodeType.n2052_Side_2))
                        {
                            ReadProtSideSettings(childNode, tree, pathPart + "Side2.", ref nodeId_x_prop, n);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the four group-settings children are dispatched. Any other child of the protection
        /// node is ignored.
        /// </summary>
        internal static void ReadProtSettings(Node n, StructTree tree, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            if (n.HasChildren)
            {
                foreach (Node childNode in n.Childs)
                {
                    if (childNode.Is(eNodeType.n2053_Grp1_settings))
                    {
                        ReadProtGroupSettings(childNode, tree, 1, ref nodeId_x_prop);
                    }
                    else if (childNode.Is(eNodeType.n2054_Grp2_settings))
                    {
                        ReadProtGroupSettings(childNode, tree, 2, ref nodeId_x_prop);
                    }
                    else if (childNode.Is(eNodeType.n2055_Grp3_settings))
                    {
                        ReadProtGroupSettings(childNode, tree, 3, ref nodeId_x_prop);
                    }
                    else if (childNode.Is(eNodeType.n2056_Grp4_settings))
                    {
                        ReadProtGroupSettings(childNode, tree, 4, ref nodeId_x_prop);
                    }
                }
            }
        }

        /// <summary>
        /// Point tables are stored as one struct record per point. The props of the node are
        /// grouped by OrderNo, and each group is bound to the descendants of the record whose
        /// OldPropId equals that order number.
        /// </summary>
        private static void ReadProtocolPoints(Node n, string pathPart, StructTree tree, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            if (n.HasProps)
            {
                // Contains is used, so any tree node with pathPart anywhere in its path is a
                // candidate, including nodes deeper inside each point record.
                StructTreeNode[] cache = tree.Nodes.Where(o => o.Path != null && o.Path.Contains(pathPart)).ToArray();

                foreach (var g in n.Props.GroupBy(o => o.OrderNo).OrderBy(o => o.Key))
                {
                    int orderNo = g.Key;
                    // The record is identified by being a struct node with OldPropId equal to
                    // orderNo. Props of a point that has no such record stay unbound.
                    StructTreeNode parentTreeNode = cache.FirstOrDefault(o => o.IsTypeOfStruct && o.OldPropId == orderNo);
                    if (parentTreeNode != null)
                    {
                        // Every prop in the group is looked up among the record's children as
                        // returned by GetChilds, by LastOldPropId equal to the prop's TypeId.
                        List<StructTreeNode> nodes = tree.GetChilds(parentTreeNode, true);
                        foreach (var p in g)
                        {
                            StructTreeNode tn = nodes.FirstOrDefault(o => o.LastOldPropId == p.TypeId);
                            if (tn != null)
                            {
                                p.SetTreeNode(tn, ref nodeId_x_prop);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This works like ReadProtocolPoints, except that VIOM points are found by path suffix
        /// instead of by a struct record.
        /// </summary>
        private static void ReadVIOMProtocolPoints(Node n, string pathPart, StructTree tree, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            if (n.HasProps)
            {
                StructTreeNode[] cache = tree.Nodes.Where(o => o.Path != null && o.Path.Contains(pathPart)).ToArray();

                foreach (var g in n.Props.GroupBy(o => o.OrderNo).OrderBy(o => o.Key))
                {
                    int orderNo = g.Key;
                    // OrderNo is zero-based here. Order number 0 gives ".UDSignal1" and 9 gives
                    // ".UDSignal10". Because EndsWith is used, ".UDSignal1" does not also match
                    // ".UDSignal10".
                    string mask = ".UDSignal{0}".Fill(orderNo + 1);

                    StructTreeNode[] nodes = cache.Where(o => o.Path.EndsWith(mask)).ToArray();
                    foreach (var p in g)
                    {
                        StructTreeNode tn = nodes.FirstOrDefault(o => o.LastOldPropId == p.TypeId);
                        if (tn != null)
                        {
                            p.SetTreeNode(tn, ref nodeId_x_prop);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The TCI node's own props are bound from every tree node under ".Comms.TCI". Its children
        /// are then routed either to plain settings binding or to point-table binding, depending on
        /// their node type.
        /// </summary>
        private static void ReadTCISettings(Node n, StructTree tree, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            string tciPathPart = ".Comms.TCI";

            StructTreeNode[] cache = tree.Nodes.Where(o => o.Path != null && o.Path.Contains(tciPathPart)).ToArray();
            n.AssignTreeNodes(cache, ref nodeId_x_prop);
            if (n.HasChildren)
            {
                // A value can hold several sub-paths separated by ';'. For example, DNP3 general
                // settings are spread over the DL, AL_General and AL_UnsolicitedResponses
                // branches.
                Dictionary<eNodeType, string> propNodeType_x_pathPart = new Dictionary<eNodeType, string>()
                    {
                        {eNodeType.n2089_TCP_Network_settings      , ".PortAndDCE.Network"},
                        {eNodeType.n2086_Dial_Up_modem_settings    , ".PortAndDCE.Modem"},
                        {eNodeType.n2080_Radio_modem_settings      , ".PortAndDCE.RadioModem"},
                        {eNodeType.n2085_Port_settings             , ".PortAndDCE.Port"},
                        {eNodeType.n2096_Modbus_General            , ".Protocol.Modbus.DL"},
                        {eNodeType.n2090_IEC_General               , ".Protocol.IEC104.AL_General;.Protocol.IEC104.DL"},
                        {eNodeType.n2065_DNP3_OBJECTS              , ".Protocol.DNP3.AL_DefaultVariations"},
                        {eNodeType.n2066_DNP3_General              , ".Protocol.DNP3.DL;.Protocol.DNP3.AL_General;.Protocol.DNP3.AL_UnsolicitedResponses"}
                    };
                // These children are point tables. Each one is bound through ReadProtocolPoints
                // using the full ".Comms.TCI" path of its branch.
                Dictionary<eNodeType, string> pointNodeType_x_pathPart = new Dictionary<eNodeType, string>()
                    {
                        {eNodeType.n2067_DNP3_Binary_Input_Points  , ".Protocol.DNP3.Points_BinInput"},
                        {eNodeType.n2068_DNP3_Binary_Output_Points , ".Protocol.DNP3.Points_BinOutput"},
                        {eNodeType.n2069_DNP3_Binary_Counters      , ".Protocol.DNP3.Points_BinCounter"},
                        {eNodeType.n2070_DNP3_Analog_Input_Points  , ".Protocol.DNP3.Points_AnalogInput"},
                        {eNodeType.n2071_DNP3_Octet_Strings_Objects, ".Protocol.DNP3.Points_String"},

                        {eNodeType.n2097_Modbus_Function_01        , ".Protocol.Modbus.Points_Coil"},
                        {eNodeType.n2098_Modbus_Function_02        , ".Protocol.Modbus.Points_DiscreteInput"},
                        {eNodeType.n2100_Modbus_Function_04        , ".Protocol.Modbus.Points_InputReg"},
                        {eNodeType.n2099_Modbus_Function_03        , ".Protocol.Modbus.Points_HoldingReg"},

                        {eNodeType.n2091_IEC_Single_binary_status  , ".Protocol.IEC104.Points_1BitStatus"},
                        {eNodeType.n2092_IEC_Double_binary_status  , ".Protocol.IEC104.Points_2BitStatus"},
                        {eNodeType.n2093_IEC_Single_binary_command , ".Protocol.IEC104.Points_1BitCmd"},
                        {eNodeType.n2094_IEC_Double_binary_command , ".Protocol.IEC104.Points_2BitCmd"},
                        {eNodeType.n2095_IEC_Measurement_points    , ".Protocol.IEC104.Points_Measurement"},
                        {eNodeType.n2101_IEC_Integrated_totals     , ".Protocol.IEC104.Points_IntegratedTotal"},
                    };
                // The full TCI cache is kept here because cache is replaced inside the loop. Each
                // mask must filter the complete set, not the result of the previous mask.
                StructTreeNode[] tciNodes = cache;
                foreach (Node childNode in n.Childs)
                {
                    // properties with settings
                    if (propNodeType_x_pathPart.ContainsKey(childNode.NodeType))
                    {
                        // Each sub-path is bound on its own, so one child node can take values
                        // from several branches. A child type found in neither dictionary is
                        // skipped.
                        string[] masks = propNodeType_x_pathPart[childNode.NodeType].Split(';');
                        foreach (string m in masks)
                        {
                            string pathPart = tciPathPart + m;
                            // EndsWith keeps only tree nodes whose path ends exactly with the
                            // fragment, for example ".Comms.TCI.PortAndDCE.Network".
                            cache = tciNodes.Where(o => o.Path != null && o.Path.EndsWith(pathPart)).ToArray();
                            childNode.AssignTreeNodes(cache, ref nodeId_x_prop);
                        }
                        continue;
                    }
                    // properties with points
                    if (pointNodeType_x_pathPart.ContainsKey(childNode.NodeType))
                    {
                        string pathPart = tciPathPart + pointNodeType_x_pathPart[childNode.NodeType];
                        ReadProtocolPoints(childNode, pathPart, tree, ref nodeId_x_prop);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the comms settings.
        /// </summary>
        /// <param name="n">The n.</param>
        /// <param name="tree">The tree.</param>
        /// <param name="nodeId_x_prop">The node id x prop.</param>
        internal static void ReadCommsSettings(Node n, StructTree tree, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            // Each known communications child is routed to its own path and handled by one branch
            // only, through continue. Children of other types are ignored.
            if (n.HasChildren)
            {
                foreach (Node childNode in n.Childs)
                {
                    if (childNode.Is(eNodeType.n2111_TDI))
                    {
                        childNode.AssignTreeNodes(tree, ".Comms.TDI", ref nodeId_x_prop);
                        continue;
                    }

                    if (childNode.Is(eNodeType.n2171_PCI_Port))
                    {
                        childNode.AssignTreeNodes(tree, ".Comms.PCI", ref nodeId_x_prop);
                        continue;
                    }

                    if (childNode.Is(eNodeType.n2061_IO_settings))
                    {
                        // The IO settings node takes its general values from ".IOI.General". Its
                        // VIOM point props are then bound from the ".Comms.IOI.Points_VIOM"
                        // branch.
                        childNode.AssignTreeNodes(tree, ".IOI.General", ref nodeId_x_prop);
                        ReadVIOMProtocolPoints(childNode, ".Comms.IOI.Points_VIOM", tree, ref nodeId_x_prop);
                        continue;
                    }

                    if (childNode.Is(eNodeType.n2062_IO_Input))
                    {
                        ReadProtocolPoints(childNode, ".Comms.IOI.Points_Input", tree, ref nodeId_x_prop);
                        continue;
                    }

                    if (childNode.Is(eNodeType.n2063_IO_Output))
                    {
                        ReadProtocolPoints(childNode, ".Comms.IOI.Points_Output", tree, ref nodeId_x_prop);
                        continue;
                    }

                    if (childNode.Is(eNodeType.n2110_TCI1))
                    {
                        ReadTCISettings(childNode, tree, ref nodeId_x_prop);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// The method leaves without changes unless the reader is on the offline settings element.
        /// It reuses any map the recloser already has, so that bindings from a subobjects folder
        /// and from the offline settings end up in one map.
        /// </summary>
        private void ReadRecloserCurrentSettings(XmlReader reader, RecloserNode recloser)
        {
            if (!NodeRC5.IsOfflineSettings(reader))
            {
                return;
            }
            var offlineSettings = NodeRC5.Read(reader);
            Dictionary<int, Prop> nodeId_x_prop;
            if (!Recloser_x_nodeId_x_prop.TryGetValue(recloser, out nodeId_x_prop))
                nodeId_x_prop = new Dictionary<int, Prop>();
            if (offlineSettings.HasChildren)
            {
                // The serial number and recloser type are read from the configuration node before
                // the tree is chosen, because the tree lookup at the step below depends on RCType.
                Node n = offlineSettings.FindNode(eNodeType.n2305_Configuration_setting);
                if (n != null && n.HasProps)
                {
                    Prop deviceId = n.Props.FirstOrDefault(o => o.Is(ePropType.p2201_Serial_number));
                    // The double value is cast to uint before being turned into text. For example,
                    // 12345.0 becomes "12345".
                    if (deviceId != null)
                        recloser.DeviceId = ((uint)deviceId.AsDouble).ToString();
                    else
                    {
                        // ContainsOnlySettings is set to true by ReadRecloser when it meets a
                        // subobjects folder. A missing serial number is therefore tolerated only
                        // if such a folder came earlier in the same import.
                        if (!Caller.ContainsOnlySettings)
                            throw new Exception("Cannot find DeviceId for recloser {0}".Fill(recloser));
                    }

                    Prop rcType = n.Props.FirstOrDefault(o => o.Is(ePropType.p2002_Recloser_type));
                    if (rcType != null)
                        recloser.RCType = (int)rcType.AsDouble;
                    else
                    {
                        if (!Caller.ContainsOnlySettings)
                            throw new Exception("Cannot find Recloser type for {0}".Fill(recloser));
                    }
                }
                // If no recloser type prop was found, the RCType the recloser already had is used
                // to pick the tree.
                StructTree tree = StructTreeCache.GetPreloadedStngsTree(recloser.RCType, eDevSeries.RC5);
                foreach (Node childNode in offlineSettings.Childs)
                {
                    // The configuration and system settings nodes are both bound under ".Sys.".
                    // Only the system settings node is added to the collector and reported as
                    // progress.
                    if (childNode.Is(eNodeType.n2305_Configuration_setting) ||
                        childNode.Is(eNodeType.n2060_System_settings))
                    {
                        ReadSysSettings(childNode, tree, ref nodeId_x_prop);
                        if (childNode.Is(eNodeType.n2060_System_settings))
                        {
                            Caller.AddFileToCollector(recloser, childNode, eExpDataTypes.ConfigurationStngs, 8192);
                            Caller.ReportProgress_DataRead(recloser, childNode.Key, eWellknownObjects.SystemSettings);
                        }
                    }
                    else if (childNode.Is(eNodeType.n2307_Prot_settings))
                    {
                        // The protection settings are bound first, then added to the collector and
                        // reported. The collector gets a larger numeric argument here than it gets
                        // for system or communications settings.
                        ReadProtSettings(childNode, tree, ref nodeId_x_prop);
                        Caller.AddFileToCollector(recloser, childNode, eExpDataTypes.ConfigurationStngs, 153600);
                        Caller.ReportProgress_DataRead(recloser, childNode.Key, eWellknownObjects.ProtectionSettings);
                    }
                    else if (childNode.Is(eNodeType.n2059_SCADA_IO))
                    {
                        ReadCommsSettings(childNode, tree, ref nodeId_x_prop);
                        Caller.AddFileToCollector(recloser, childNode, eExpDataTypes.ConfigurationStngs, 66560);
                        Caller.ReportProgress_DataRead(recloser, childNode.Key, eWellknownObjects.Communications);
                    }
                }
            }
            // The map is stored for this recloser. A map that already exists, for example one the
            // subobjects folder created first, is reused and filled further.
            Recloser_x_nodeId_x_prop[recloser] = nodeId_x_prop;
        }

        /// <summary>
        /// Read recloser
        /// </summary>
        /// <param name="reader">XML reader</param>
        /// <param name="indent">Indent string</param>
        /// <param name="feeder">Parent feeder</param>
        internal void ReadRecloser(XmlReader reader, string indent, FeederNode feeder)
        {
            // The method ignores anything that is not a recloser element. It also stops early when
            // the caller chooses to skip this node.
            if (!NodeRC5.IsRecloser(reader))
            {
                return;
            }

            if (Caller.SkipNodeIfNeeded(reader))
            {
                return;
            }

            eRC5RecloserType rc5RecloserType;
            // Only ring and radial reclosers are accepted. Any other kind aborts the import with
            // an exception.
            if (NodeRC5.IsRingRecloser(reader))
            {
                rc5RecloserType = eRC5RecloserType.Ring;
            }
            else if (NodeRC5.IsRadialRecloser(reader))
            {
                rc5RecloserType = eRC5RecloserType.Radial;
            }
            else
                throw new Exception("Unknown RC5 recloser type");
            var recloser = Caller.CreateNode_Recloser(reader, indent, feeder, eDevSeries.RC5, rc5RecloserType);
            // Each child "Node" element is handled by at most one branch. Children that match no
            // branch are passed over by ReadToNextSibling.
            if (reader.ReadToDescendant("Node"))
            {
                do
                {
                    if (NodeRC5.IsOfflineSettings(reader))
                    {
                        // The subtree reader limits the callee to this element. Once it is
                        // disposed, the outer reader sits on the element's end tag, so
                        // ReadToNextSibling continues with the next sibling.
                        using (var subReader = reader.ReadSubtree())
                        {
                            ReadRecloserCurrentSettings(subReader, recloser);
                        }
                        continue;
                    }
                    if (Node.IsSubobjectsFolder(reader))
                    {
                        // This flag is set before any offline settings that follow are read. It
                        // lets those settings load even when the serial number or recloser type is
                        // missing.
                        Caller.ContainsOnlySettings = true;

                        Node offlineReadings = NodeRC5.Read(reader);
                        if (offlineReadings.HasChildren)
                        {
                            Dictionary<int, Prop> nodeId_x_prop = null;
                            // Unlike the offline-settings path, this adds the new map to the
                            // dictionary right away. Both paths therefore share one map, whichever
                            // comes first.
                            if (!Recloser_x_nodeId_x_prop.TryGetValue(recloser, out nodeId_x_prop))
                            {
                                nodeId_x_prop = new Dictionary<int, Prop>();
                                Recloser_x_nodeId_x_prop.Add(recloser, nodeId_x_prop);
                            }
                            StructTree tree = StructTreeCache.GetPreloadedStngsTree(recloser.RCType, eDevSeries.RC5);
                            // Only TCC children that carry props are bound. Their target path is
                            // built from the node name, starting with the tree alias.
                            foreach (Node n in offlineReadings.Childs.Where(o => o.HasProps && o.Is(eNodeType.n4999__TCC)))
                            {
                                // get mask
                                string pathPart = tree.StructAlias + ".Prot";
                                // For example, a ring recloser TCC named "Group 2 OC1 +" gets the
                                // path alias + ".Prot.Group2.Side1.OC.OC1". A name with no group
                                // prefix leaves out the group level.
                                if (n.Name.StartsWith("Group 1"))
                                {
                                    pathPart += ".Group1";
                                }
                                else if (n.Name.StartsWith("Group 2"))
                                {
                                    pathPart += ".Group2";
                                }
                                else if (n.Name.StartsWith("Group 3"))
                                {
                                    pathPart += ".Group3";
                                }
                                else if (n.Name.StartsWith("Group 4"))
                                {
                                    pathPart += ".Group4";
                                }
                                // Side suffixes are read only for ring reclosers. A trailing "+"
                                // means Side1 and a trailing "-" means Side2.
                                if (recloser.RCType == (int)eRC5RecloserType.Ring)
                                    if (n.Name.EndsWith("+"))
                                    {
                                        pathPart += ".Side1";
                                    }
                                    else if (n.Name.EndsWith("-"))
                                    {
                                        pathPart += ".Side2";
                                    }

                                // The stage tests run in a fixed order and the first match wins. A
                                // name containing both OC1 and EF1 is treated as OC1.
                                if (n.Name.Contains("OC1"))
                                {
                                    pathPart += ".OC.OC1";
                                }
                                else if (n.Name.Contains("OC2"))
                                {
                                    pathPart += ".OC.OC2";
                                }
                                else if (n.Name.Contains("EF1"))
                                {
                                    pathPart += ".EF.EF1";
                                }
                                else if (n.Name.Contains("EF2"))
                                {
                                    pathPart += ".EF.EF2";
                                }
                                else if (n.Name.Contains("NSOC"))
                                {
                                    pathPart += ".NSOC";
                                }

                                n.AssignTreeNodes(tree, pathPart, ref nodeId_x_prop);

                            }
                        }
                        continue;
                    }
                    if (NodeRC5.IsFieldReadings(reader))
                    {
                        // Field readings are skipped in two cases: in import mode when neither
                        // protection logs nor monitor logs are needed, and always in settings-only
                        // mode.
                        if (Caller.MODE_Import && !Caller.IsNeedImport(eExpDataTypes.ProtLog) && !Caller.IsNeedImport(eExpDataTypes.MonitorLog))
                        {
                            Node.Skip(reader);
                            continue;
                        }
                        if (Caller.MODE_SettingsOnly)
                        {
                            Node.Skip(reader);
                            continue;
                        }
                        // A fresh history reader is made for each field readings element. It reads
                        // only that subtree.
                        RC5HistoryReader reader_RC5_history = new RC5HistoryReader(recloser, Caller);
                        using (var subReader = reader.ReadSubtree())
                        {
                            reader_RC5_history.Read(subReader);
                        }
                        continue;
                    }
                } while (reader.ReadToNextSibling("Node"));
            }
        }

        /// <summary>
        /// Read recloser array
        /// </summary>
        /// <param name="reader">XML reader</param>
        /// <param name="indent">Indent string</param>
        /// <param name="feeder">Parent feeder</param>
        public void ReadRecloserArray(XmlReader reader, string indent, FeederNode feeder)
        {
            // The method accepts either a recloser array or a subobjects folder as its container.
            // For anything else it returns without reading.
            if (!NodeRC5.IsRecloserArray(reader) &&
                !Node.IsSubobjectsFolder(reader))
            {
                return;
            }
            if (reader.ReadToDescendant("Node"))
            {
                // Child reclosers are given an indent one space deeper than the container.
                indent = indent + " ";
                do
                {
                    // Only recloser children are read, each through its own subtree reader, so one
                    // recloser cannot read into the next.
                    if (NodeRC5.IsRecloser(reader))
                    {
                        using (var subReader = reader.ReadSubtree())
                        {
                            ReadRecloser(subReader, indent, feeder);
                        }
                    }
                } while (reader.ReadToNextSibling("Node"));
            }
        }

        /// <summary>
        /// Returns the tree node's Position unchanged, as a nullable int.
        /// </summary>
        static int? GetPropPosition(StructTreeNode o)
        {
            return o.Position;
        }

        /// <summary>
        /// Creates the recloser settings.
        /// </summary>
        /// <param name="recloser">The recloser.</param>
        public ICMSettings CreateRecloserSettings(RecloserNode recloser)
        {
            // The map must have been filled by ReadRecloser for this recloser. Without it,
            // building fails with an exception.
            Dictionary<int, Prop> nodeId_x_prop = null;
            if (!Recloser_x_nodeId_x_prop.TryGetValue(recloser, out nodeId_x_prop))
                throw new Exception("Recloser {0} settings not found".Fill(recloser));
            // The tree is chosen by the recloser's own Series. The map keys are ids in this tree.
            StructTree tree = StructTreeCache.GetPreloadedStngsTree(recloser.RCType, recloser.Series);

            FeederNode feeder = recloser.GetFeeder();
            var nodes = Caller.GetFeederDataNodes(feeder);
            // The feeder's offline settings node, if present, supplies the AGT settings. These are
            // added to the same map before the settings object is built.
            Node offline = nodes.FirstOrDefault(o => o.Is(eNodeType.n2306_Off_line_settings));
            if (offline != null)
            {
                offline = offline.FindNode(eNodeType.n2308_AGT_settings);
                if (offline != null)
                {
                    ReadAGTSettings(offline, tree, ref nodeId_x_prop);
                }
            }

            // The rated frequency is cast to int. The settings kind is always Offline here.
            RC5Settings stngs = new RC5Settings(
                (int)feeder.RatedFrequency,
                feeder.RatedVoltage,
                (eRC5RecloserType)recloser.RCType,
                Caller.Meta,
                eCMSettingsKinds.Offline
                );

            var key_x_index = Caller.GetTCCLibKey_x_Index(feeder);
            if (key_x_index != null)
            {
                RC5TccLibSettings info = new RC5TccLibSettings();
                info.Libs = new List<RC5TccLib>();
                foreach (var kvp in key_x_index)
                {
                    var tccLib = Caller.GetTCCLibByDataKey(kvp.Key);
                    // Each library's index from the feeder map is offset by 3 when the RC5 library
                    // entry is made.
                    var lib = RC5TccLib.FromTCCLibrary(tccLib, kvp.Value + 3);
                    info.Libs.Add(lib);
                }
                stngs.SetTCCs(info);
            }
            if (Caller.Feeder_x_UDDG.ContainsKey(feeder))
            {
                var dict = Caller.Feeder_x_UDDG[feeder];
                if (dict.ContainsKey(eDevSeries.RC5))
                {
                    stngs.SetUDDG(dict[eDevSeries.RC5]);
                }
            }

            // When the recloser's firmware string gives no version, the highest FWMin among the
            // mapped tree nodes is used instead.
            Version fwVersion = RC5HardwareInfo.GetMPMVer(recloser.FirmwareVersion);
            if (fwVersion == null)
            {
                fwVersion = null;
                foreach (var kv in nodeId_x_prop)
                {
                    // GetNodeById is used without a null check, so every key in the map must be an
                    // id of this tree.
                    var prop = tree.GetNodeById(kv.Key);
                    if (prop.FWMin != null)
                    {
                        // Tracing values 1.2, then 1.5 on a ".Points_Input.PPoint15" path, then
                        // 1.3 gives 1.3. The two input-point paths cannot raise the version, but
                        // they can still set the first value.
                        if (fwVersion == null)
                            fwVersion = prop.FWMin;
                        else if (fwVersion < prop.FWMin)
                        {
                            //hot fix for old xml data file - settings were changed even for old hardware
                            if (!prop.Path.EndsWith(".Points_Input.PPoint15") &&
                                !prop.Path.EndsWith(".Points_Input.PPoint14"))
                            {
                                fwVersion = prop.FWMin; 
                            }
                        }
                    }
                }
                // The inferred version is written back to the recloser as text. MergeChanges and
                // Save then see that string.
                if (fwVersion != null)
                    recloser.FirmwareVersion = RC5Helper.ToMPMVerString(fwVersion);
            }


            // fwVersion can still be null here, when the firmware string was unreadable and no
            // mapped node has an FWMin.
            SetRecloserSettings(stngs, tree, nodeId_x_prop, fwVersion);

            stngs.MergeChanges(recloser.RCType, recloser.FirmwareVersion);
            return stngs;
        }

        /// <summary>
        /// Saves the recloser settings.
        /// </summary>
        /// <param name="recloser">The recloser.</param>
        public void SaveRecloserSettings(RecloserNode recloser)
        {
            // The settings are rebuilt from the read map on every call, then saved with the
            // recloser's current firmware string, which may be the one just inferred.
            ICMSettings cmSettings = CreateRecloserSettings(recloser);
            cmSettings.Save(recloser, recloser.FirmwareVersion);
            Caller.ReportProgress_DataProcessed(recloser);
        }
    }
}
