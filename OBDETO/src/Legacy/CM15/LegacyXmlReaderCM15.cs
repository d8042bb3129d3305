using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using CYDENOR.Common;
using OBDETO.CM15;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.UDDG;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.Legacy.CM15
{
    /// <summary>
    /// Reads the CM15 reclosers of a legacy XML export: the recloser nodes under "CM Devices" (or
    /// a feeder's subobjects folder), their offline settings and their field readings (history).
    /// </summary>
    internal sealed class LegacyXmlReaderCM15 : LegacyXmlReader
    {
        /// <summary>
        /// UDDG of each recloser's offline settings
        /// </summary>
        private readonly Dictionary<RecloserNode, UDDGData> Recloser_x_UDDG;

        public LegacyXmlReaderCM15(LegacyXmlImporter caller)
            : base(caller)
        {
            Recloser_x_UDDG = new Dictionary<RecloserNode, UDDGData>();
        }

        #region Settings nodes -> tree nodes
        /// <summary>
        /// Sets the recloser settings from the props bound to the tree, in the order of the tree.
        /// </summary>
        internal static void SetRecloserSettings(CM15Settings settings, StructTree tree, Dictionary<int, Prop> nodeId_x_prop, Version fwVer)
        {
            StructTreeNode[] nodes = tree.Nodes.Where(o => o.Level == 0).OrderBy(o => o.Position).ToArray();
            SetRecloserSettings(nodes, settings, tree, nodeId_x_prop, fwVer);
        }

        /// <summary>
        /// Binds the props of a settings node and of all nodes below it to the given tree nodes.
        /// </summary>
        private static void AssignAll(Node n, StructTreeNode[] cache, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            n.AssignTreeNodes(cache, ref nodeId_x_prop);
            if (n.HasChildren)
                foreach (Node child in n.Childs)
                    AssignAll(child, cache, ref nodeId_x_prop);
        }

        /// <summary>
        /// The tree nodes whose path contains pathPart
        /// </summary>
        private static StructTreeNode[] GetCache(StructTree tree, string pathPart)
        {
            return tree.Nodes.Where(o => o.Path != null && o.Path.Contains(pathPart)).ToArray();
        }

        /// <summary>
        /// System settings (n12200) -> ".Sys"
        /// </summary>
        internal static void ReadSysSettings(Node n, StructTree tree, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            AssignAll(n, GetCache(tree, ".Sys"), ref nodeId_x_prop);
        }

        /// <summary>
        /// Protection settings (n12000): the group nodes n12011..n12014 -> ".Group1".. ".Group4", the
        /// props of the settings node itself -> the rest of the tree.
        /// </summary>
        internal static void ReadProtSettings(Node n, StructTree tree, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            var groups = new Dictionary<eNodeType, int>
            {
                {eNodeType.n12011_Group_1, 1},
                {eNodeType.n12012_Group_2, 2},
                {eNodeType.n12013_Group_3, 3},
                {eNodeType.n12014_Group_4, 4},
            };
            n.AssignTreeNodes(Node.FilterTreeNodes(tree, "", new[] { ".Group", ".Sys", ".Comms", ".EnergyMeter" }), ref nodeId_x_prop);
            if (n.HasChildren)
            {
                foreach (Node childNode in n.Childs)
                {
                    int groupNo;
                    if (groups.TryGetValue(childNode.NodeType, out groupNo))
                        AssignAll(childNode, GetCache(tree, ".Group{0}".Fill(groupNo)), ref nodeId_x_prop);
                }
            }
        }

        /// <summary>
        /// Communications settings (n12100 and its IOI, TDI, TCI... nodes) -> ".Comms"
        /// </summary>
        internal static void ReadCommsSettings(Node n, StructTree tree, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            AssignAll(n, GetCache(tree, ".Comms"), ref nodeId_x_prop);
        }

        /// <summary>
        /// Energy meter settings (n15610) -> ".EnergyMeter"
        /// </summary>
        internal static void ReadEnergyMeterSettings(Node n, StructTree tree, ref Dictionary<int, Prop> nodeId_x_prop)
        {
            AssignAll(n, GetCache(tree, ".EnergyMeter"), ref nodeId_x_prop);
        }
        #endregion

        #region Tree reading
        private void ReadRecloserCurrentSettings(XmlReader reader, RecloserNode recloser)
        {
            if (!NodeCM15.IsOfflineSettings(reader))
                return;

            var offlineSettings = NodeCM15.Read(reader);
            var nodeId_x_prop = new Dictionary<int, Prop>();
            if (offlineSettings.HasChildren)
            {
                Node sys = offlineSettings.FindNode(eNodeType.n12200_System_settings);
                if (sys != null && sys.HasProps)
                {
                    // The serial number is held as a double, like the RC5 one.
                    Prop deviceId = sys.FindProp(ePropType.p12722_CM_Serial_number);
                    if (deviceId != null)
                        recloser.DeviceId = ((uint)deviceId.AsDouble).ToString();
                    else if (!Caller.ContainsOnlySettings)
                        throw new Exception("Cannot find DeviceId for recloser {0}".Fill(recloser));

                    Prop subFunc = sys.FindProp(ePropType.p12640_Subfunctionality);
                    if (subFunc != null)
                        recloser.SubFunctionality = (int)subFunc.AsDouble;
                }

                StructTree tree = StructTreeCache.GetPreloadedStngsTree(recloser.RCType, eDevSeries.CM15);
                foreach (Node childNode in offlineSettings.Childs)
                {
                    if (childNode.Is(eNodeType.n12200_System_settings))
                    {
                        ReadSysSettings(childNode, tree, ref nodeId_x_prop);
                        Caller.AddFileToCollector(recloser, childNode, eExpDataTypes.ConfigurationStngs, 8 * 1024L);
                        Caller.ReportProgress_DataRead(recloser, childNode.Key, eWellknownObjects.wkoRecloserSysSettings);
                    }
                    else if (childNode.Is(eNodeType.n12000_Prot_settings))
                    {
                        ReadProtSettings(childNode, tree, ref nodeId_x_prop);
                        Caller.AddFileToCollector(recloser, childNode, eExpDataTypes.ConfigurationStngs, 220 * 1024L);
                        Caller.ReportProgress_DataRead(recloser, childNode.Key, eWellknownObjects.wkoRecloserProtSettings);
                    }
                    else if (childNode.Is(eNodeType.n12100_Comms_settings))
                    {
                        ReadCommsSettings(childNode, tree, ref nodeId_x_prop);
                        Caller.AddFileToCollector(recloser, childNode, eExpDataTypes.ConfigurationStngs, 100 * 1024L);
                        Caller.ReportProgress_DataRead(recloser, childNode.Key, eWellknownObjects.wkoRecloserCommsSettings);
                    }
                    else if (childNode.Is(eNodeType.n15610_Energy_Meter_settings))
                    {
                        ReadEnergyMeterSettings(childNode, tree, ref nodeId_x_prop);
                        Caller.AddFileToCollector(recloser, childNode, eExpDataTypes.ConfigurationStngs, 1 * 1024L);
                        Caller.ReportProgress_DataRead(recloser, childNode.Key, eWellknownObjects.wkoRecloserEnergyMeterSettings);
                    }
                    else if (childNode.Is(eNodeType.n12300_UDDG))
                    {
                        Caller.AddFileToCollector(recloser, childNode, eExpDataTypes.ConfigurationStngs, 50 * 1024L);
                        if (!Caller.MODE_Scan && childNode.HasProps && !Recloser_x_UDDG.ContainsKey(recloser))
                            Recloser_x_UDDG.Add(recloser, Caller.ReadUDDGData(childNode));
                        Caller.ReportProgress_DataRead(recloser, childNode.Key, eWellknownObjects.wkoRecloserSettingsUDDG);
                    }
                }
            }
            // A second offline settings node of the same recloser throws on Add, as in the RC5 reader.
            Recloser_x_nodeId_x_prop.Add(recloser, nodeId_x_prop);
        }

        /// <summary>
        /// Read recloser
        /// </summary>
        /// <param name="reader">XML reader</param>
        /// <param name="indent">Indent string</param>
        /// <param name="feeder">Parent feeder</param>
        /// <param name="settingsOnly">the recloser sits in a subobjects folder: the file holds
        /// settings alone, so a missing serial number is accepted</param>
        internal void ReadRecloser(XmlReader reader, string indent, FeederNode feeder, bool settingsOnly)
        {
            if (!NodeCM15.IsRecloser(reader))
                return;

            if (Caller.SkipNodeIfNeeded(reader))
                return;

            if (settingsOnly)
                Caller.ContainsOnlySettings = true;

            eCM15RecloserType rcType = NodeCM15.GetRecloserType(reader);
            var recloser = Caller.CreateNode_Recloser(reader, indent, feeder, eDevSeries.CM15, rcType);
            if (reader.ReadToDescendant("Node"))
            {
                do
                {
                    if (NodeCM15.IsOfflineSettings(reader))
                    {
                        using (var subReader = reader.ReadSubtree())
                            ReadRecloserCurrentSettings(subReader, recloser);
                    }
                    else if (NodeCM15.IsFieldReadings(reader))
                    {
                        // History is read only in scan and import modes, and in import mode only
                        // when logs or states are asked for.
                        if (Caller.MODE_SettingsOnly
                            || (Caller.MODE_Import && !Caller.IsNeedImport(eExpDataTypes.LOG) && !Caller.IsNeedImport(eExpDataTypes.STATE)))
                        {
                            Node.Skip(reader);
                            continue;
                        }
                        var history = new CM15HistoryReader(recloser, Caller);
                        using (var subReader = reader.ReadSubtree())
                            history.Read(subReader);
                    }
                } while (reader.ReadToNextSibling("Node"));
            }
        }

        /// <summary>
        /// Read recloser array ("CM Devices")
        /// </summary>
        public void ReadRecloserArray(XmlReader reader, string indent, FeederNode feeder)
        {
            if (!NodeCM15.IsRecloserArray(reader))
                return;
            if (reader.ReadToDescendant("Node"))
            {
                indent = indent + " ";
                do
                {
                    if (NodeCM15.IsRecloser(reader))
                    {
                        using (var subReader = reader.ReadSubtree())
                            ReadRecloser(subReader, indent, feeder, false);
                    }
                } while (reader.ReadToNextSibling("Node"));
            }
        }
        #endregion

        #region Settings
        /// <summary>
        /// Creates the recloser settings from its offline settings, the feeder's rated values and
        /// UDDG (the recloser's own UDDG first, else the feeder's CM15 UDDG).
        /// </summary>
        public ICMSettings CreateRecloserSettings(RecloserNode recloser)
        {
            Dictionary<int, Prop> nodeId_x_prop = null;
            if (!Recloser_x_nodeId_x_prop.TryGetValue(recloser, out nodeId_x_prop))
                throw new Exception("Recloser {0} settings not found".Fill(recloser));
            StructTree tree = StructTreeCache.GetPreloadedStngsTree(recloser.RCType, eDevSeries.CM15);

            FeederNode feeder = recloser.GetFeeder();
            var stngs = new CM15Settings(
                (int)feeder.RatedFrequency,
                feeder.RatedVoltage,
                (eCM15RecloserType)recloser.RCType,
                recloser.FirmwareVersion,
                recloser.SubFunctionality,
                Caller.Meta,
                eCMSettingsKinds.Offline);

            UDDGData uddg = null;
            if (!Recloser_x_UDDG.TryGetValue(recloser, out uddg) && Caller.Feeder_x_UDDG.ContainsKey(feeder))
                Caller.Feeder_x_UDDG[feeder].TryGetValue(eDevSeries.CM15, out uddg);
            if (uddg != null)
                stngs.SetUDDG(uddg);

            Version fwVer = null;
            if (!Helper.IsEmpty(recloser.FirmwareVersion))
                Version.TryParse(recloser.FirmwareVersion, out fwVer);

            SetRecloserSettings(stngs, tree, nodeId_x_prop, fwVer);
            stngs.MergeChanges(recloser.RCType, recloser.FirmwareVersion);
            return stngs;
        }

        /// <summary>
        /// Saves the recloser settings into the recloser's storage.
        /// </summary>
        public void SaveRecloserSettings(RecloserNode recloser)
        {
            ICMSettings cmSettings = CreateRecloserSettings(recloser);
            cmSettings.Save(recloser, recloser.FirmwareVersion);
            Caller.ReportProgress_DataProcessed(recloser);
        }
        #endregion
    }
}
