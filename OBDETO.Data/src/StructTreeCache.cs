/*
 * Keeps one process-wide cache of StructTree objects per device series and root structure, filled
 * by Init from the metabase and read by callers through lookup methods. Init builds a fixed list
 * of root trees under a lock, reports progress through a BackgroundWorker and/or a callback, and
 * then sets the initialized flag; most Get... lookups check that flag first. Get builds any
 * missing tree on demand and adds it to the same cache. Fault-profile trees are rebuilt so that
 * some nodes get generated enum types with conversion tables. A second per-series map remembers
 * incoming-signal nodes by UDDG signal id after the first search.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

using OBDETO.Data;
using OBDETO.Localization;
using System.ComponentModel;

namespace OBDETO.Data
{
    public sealed class StructTreeCache
    {
        /// <summary>
        /// Set only at the end of a complete Init and reset by Clear; CheckInitialized and
        /// HasPreloaded read it.
        /// </summary>
        private static bool _initialized = false;
        //(DevSeries, UDDG_SignalId) => StructTreeNode
        private static Dictionary<eDevSeries, Dictionary<UInt32, StructTreeNode>> UDDGSignalId_x_Node = new Dictionary<eDevSeries, Dictionary<UInt32, StructTreeNode>>();


        /// <summary>
        /// Per-series map from root structure to its built tree; Init fills it, Get adds to it on a
        /// miss, and Clear empties it.
        /// </summary>
        private static Dictionary<eDevSeries, Dictionary<eSysStructs, StructTree>> Cache = new Dictionary<eDevSeries, Dictionary<eSysStructs, StructTree>>();

        /// <summary>
        /// Creates an empty inner dictionary for each distinct series up front, so code that
        /// indexes Cache[series] or UDDGSignalId_x_Node[series] finds an entry for any series
        /// value, even before Init and after Clear.
        /// </summary>
        static StructTreeCache() {
            foreach (eDevSeries ds in Enum.GetValues(typeof(eDevSeries)).Cast<eDevSeries>().Distinct()) { // aliases repeat values
                UDDGSignalId_x_Node.Add(ds, new Dictionary<UInt32, StructTreeNode>());
                Cache.Add(ds, new Dictionary<eSysStructs, StructTree>());
            }
        }

        /// <summary>
        /// Serializes Init and Clear against each other; lookups do not take this lock.
        /// </summary>
        private static readonly object _lockInit = new object();
        /// <summary>
        /// Builds the listed root trees for each series, or only those also in structs when that
        /// array is given. A second call without Clear in between throws.
        /// </summary>
        public static void Init(Metabase meta, eLangs lang, BackgroundWorker worker, ProgressChangedEventHandler progressCallback, eSysStructs[] structs = null) {
            lock (_lockInit) {
                if (_initialized)
                    throw new Exception(Helper.Fill("{0} already initialized", typeof(StructTreeCache).Name));

                // Roots that are preloaded for each series; a root is skipped when the metabase
                // has no struct with that alias for the series.
                Dictionary<eDevSeries, eSysStructs[]> roots = new Dictionary<eDevSeries, eSysStructs[]>() {
                    {eDevSeries.RC5, new eSysStructs[]{
                            eSysStructs.DeviceSettings, 
                            eSysStructs.DiagnosticsSettings, 
                            eSysStructs.ProtTranslationTable, 
                            eSysStructs.NetworkSettings, 
                            eSysStructs.GlobalProtectionSettings, 
                            eSysStructs.ProtectionGroupSettings,
                            eSysStructs.SetpointGroupList,
                            // roots of the settings tables (DT RootStructType) and of the state view
                            eSysStructs.RcConfiguration,
                            eSysStructs.CommsStngs,
                            eSysStructs.SysState,
                            eSysStructs.AM4, // the root of the system-state presets table
                            eSysStructs.UDDGShapesGroup, // the root of 007's UDDG table
                            eSysStructs.StructTree, // the firmware wizard's supply-voltage check
                    }},
                    {eDevSeries.CM15, new eSysStructs[]{
                            eSysStructs.AnalogInputsSettings,
                            eSysStructs.ProtTranslationTable,
                            eSysStructs.NetworkSettings,
                            eSysStructs.GlobalProtectionSettings,
                            eSysStructs.ProtectionGroupSettings,
                            eSysStructs.IncomingSignalList,
                            eSysStructs.UDDGSignalList,
                            eSysStructs.SysStngs,
                            eSysStructs.CommsStngs,
                            eSysStructs.CM15_EnergyMeterStngs,
                            eSysStructs.SysState_CM15,
                            eSysStructs.UDDGShapesGroup, // the root of 007's UDDG table
                    }},
                    {eDevSeries.DynamicRC, new eSysStructs[]{
                            eSysStructs.CommonDeviceSettings,
                            eSysStructs.ProtTranslationTable,
                            eSysStructs.NetworkSettings,
                            eSysStructs.GlobalProtectionSettings,
                            eSysStructs.ProtectionGroupSettings,
                            eSysStructs.IncomingSignalList,
                            eSysStructs.UDDGSignalList,
                            eSysStructs.ProtTranslationTableWithTypes,
                            eSysStructs.CM18_SysStngsStruct,
                            eSysStructs.CommsStngs,
                            eSysStructs.ddg_cm18,
                            eSysStructs.CM15_EnergyMeterStngs,
                            eSysStructs.SysState,
                            eSysStructs.Struct_Ind, // the MMI indication screens and the function config (DevStatus)
                            eSysStructs.UDDGShapesGroup, // the root of 007's UDDG table
                    }}
                };

                // The total counts every listed root, whether or not the structs filter or the
                // metabase check later skips it.
                int structCount = roots.Sum(o => { return o.Value.Length; });
                int preProgress = 50;
                // Progress starts at 50 and each listed root adds an equal integer share of the
                // remaining 50. With 37 roots the share is 50 / 37 = 1, so the last report is 50 +
                // 36 * 1 = 86, not 100.
                int treeProgress = (100 - preProgress) / structCount;

                // Cache[series].Add would throw on a repeated root, so each series' list must hold
                // each root once.
                foreach (KeyValuePair<eDevSeries, eSysStructs[]> devSeriesRoot in roots) {
                    foreach (eSysStructs s in devSeriesRoot.Value) {
                        if (structs == null || structs.Contains(s)) {
                            eDevSeries series = devSeriesRoot.Key;
                            // The metabase lookup matches on the series and on the alias that
                            // Metabase.GetAlias gives for the root.
                            if (meta.Structs.Exists(o => o.DevSeriesId == series && o.Alias == Metabase.GetAlias(s))) {
                                ReportProgress(preProgress, Helper.Fill(T.Building_tree_0_.Get(lang), Helper.Fill("{0}({1})", s, series)), worker, progressCallback);
                                StructTree el = CreateTree(s, series, meta);
                                StructTreeCache.Cache[series].Add(s, el);
                            }
                        }
                        // The share is added for skipped roots too, so progress always advances by
                        // the same amount for each listed root.
                        preProgress += treeProgress;
                    }
                }
                // The flag is set only after every tree is built; if CreateTree throws, the flag
                // stays false.
                _initialized = true;
            }
        }
        private static void CheckInitialized() {
            if (!_initialized)
                throw new Exception(Helper.Fill("{0} was not initialized", typeof(StructTreeCache).Name));
        }
        /// <summary>
        /// Resets the flag, clears each cached tree and then the inner dictionaries, but keeps the
        /// per-series entries made by the static constructor, so Init can run again.
        /// </summary>
        public static void Clear() {
            lock (_lockInit) {
                _initialized = false;

                foreach (KeyValuePair<eDevSeries, Dictionary<UInt32, StructTreeNode>> cacheDs in UDDGSignalId_x_Node) {
                    cacheDs.Value.Clear();
                }
                foreach (KeyValuePair<eDevSeries, Dictionary<eSysStructs, StructTree>> cacheDs in Cache) {
                    foreach (KeyValuePair<eSysStructs, StructTree> tree in cacheDs.Value) {
                        tree.Value.Clear();
                    }
                    cacheDs.Value.Clear();
                }
            }
        }
        /// <summary>
        /// Progress may go to both targets; the callback gets a null sender.
        /// </summary>
        private static void ReportProgress(int percent, string msg, BackgroundWorker worker, ProgressChangedEventHandler progressCallback) {
            if (worker != null)
                worker.ReportProgress(percent, msg);
            if (progressCallback != null)
                progressCallback(null, new ProgressChangedEventArgs(percent, msg));
        }
        /// <summary>
        /// Builds a tree without caching it. On DynamicRC the ProtTranslationTable tree is made
        /// from both translation-table structures together, and FaultProfileRecord goes to the
        /// series-specific builders that add generated enums. Other series are rejected for
        /// FaultProfileRecord.
        /// </summary>
        public static StructTree CreateTree(eSysStructs rootStruct, eDevSeries devSeries, Metabase meta) {
            if (rootStruct == eSysStructs.ProtTranslationTable && devSeries == eDevSeries.DynamicRC) {
                return StructTree.Create(new eSysStructs[]{eSysStructs.ProtTranslationTable, eSysStructs.ProtTranslationTableWithTypes}, devSeries, meta);
            } else if (rootStruct == eSysStructs.FaultProfileRecord) {
                if(devSeries == eDevSeries.RC5){
                    return CreateRC5FaultProfileRecTree(meta);
                } else if(devSeries == eDevSeries.CM15){
                    return CreateCM15FaultProfileRecTree(meta);
                } else {
                    throw new UnsupportedDevSeriesException(devSeries);
                }
            } else {
                return StructTree.Create(rootStruct, devSeries, meta);
            }
        }
        /// <summary>
        /// Does not require Init: on a miss it builds the tree through CreateTree and caches it, so
        /// later Get or GetPreloded calls for that pair get the same object.
        /// </summary>
        public static StructTree Get(eSysStructs rootStruct, eDevSeries devSeries, Metabase meta) {

            StructTree el = null;
            if (!Cache[devSeries].TryGetValue(rootStruct, out el)) {
                el = CreateTree(rootStruct, devSeries, meta);
                Cache[devSeries].Add(rootStruct, el);
            }
            return el;
        }
        /// <summary>
        /// Returns false rather than throwing when Init has not completed. An RC5 request for
        /// IncomingSignalList is checked as ProtTranslationTable, because that is what the RC5 root
        /// list holds.
        /// </summary>
        public static bool HasPreloaded(eSysStructs rootStruct, eDevSeries devSeries) {
            if (devSeries == eDevSeries.RC5 && rootStruct == eSysStructs.IncomingSignalList) {
                rootStruct = eSysStructs.ProtTranslationTable;
            }
            return _initialized && Cache.ContainsKey(devSeries) && Cache[devSeries].ContainsKey(rootStruct);
        }

        /// <summary>
        /// Requires Init and only reads the cache, so unlike Get it never builds a tree. It applies
        /// the same RC5 IncomingSignalList redirect as HasPreloaded.
        /// </summary>
        public static StructTree GetPreloded(eSysStructs rootStruct, eDevSeries devSeries) {
            CheckInitialized();
            if (devSeries == eDevSeries.RC5 && rootStruct == eSysStructs.IncomingSignalList) {
                rootStruct = eSysStructs.ProtTranslationTable;
            }
            // SystemStatus (022's field selector of the system-state presets) is the preset table's root of each series.
            if (rootStruct == eSysStructs.SystemStatus) {
                rootStruct = devSeries == eDevSeries.CM15 ? eSysStructs.SysState_CM15 : eSysStructs.AM4;
            }
            StructTree el = null;
            if (Cache[devSeries].TryGetValue(rootStruct, out el)) {
                return el;
            }
            // Reached when the root, after remapping, was not preloaded, for example when Init's
            // structs filter left it out.
            throw new Exception(Helper.Fill("Can't get preloaded StructTree for {0}.{1}", devSeries, rootStruct));
        }
        /// <summary>
        /// Only RC5 uses rcType: 0 gives DiagnosticsSettings and 1 gives DeviceSettings. CM15 and
        /// DynamicRC each have one settings root and ignore rcType.
        /// </summary>
        public static eSysStructs GetStngsTreeRoot(int rcType, eDevSeries devSeries) {
            if (devSeries == eDevSeries.RC5) {
                switch (rcType) {
                    case 0:
                        return eSysStructs.DiagnosticsSettings;
                    case 1:
                        return eSysStructs.DeviceSettings;
                    default: throw new Exception(Helper.Fill("Can't get StructTree for rcType={0} and {1}", rcType, devSeries));
                }
            } else if (devSeries == eDevSeries.CM15) {
                return eSysStructs.AnalogInputsSettings;
            } else if (devSeries == eDevSeries.DynamicRC) {
                return eSysStructs.CommonDeviceSettings;
            } else {
                throw new UnsupportedDevSeriesException(devSeries);
            }
        }
        public static StructTree GetPreloadedStngsTree(int rcType, eDevSeries devSeries) {
            eSysStructs root = StructTreeCache.GetStngsTreeRoot(rcType, devSeries);
            return StructTreeCache.GetPreloded(root, devSeries);
        }
        /// <summary>
        /// RC5 needs an rcType to pick between its two settings roots, so this overload rejects it.
        /// </summary>
        public static StructTree GetPreloadedStngsTree(eDevSeries devSeries){
            if(devSeries == eDevSeries.RC5){
                throw new Exception("Need rcType for RC5-tree");
            }
            return StructTreeCache.GetPreloadedStngsTree(0, devSeries); //b/c for cm15 and dRC same root in stngsTree
        }
        #region Generate virtual enums
        /// <summary>
        /// Ids for generated enum types and their values start at 1000000 and keep rising for the
        /// life of the process; Clear does not reset them.
        /// </summary>
        static int _enumId = 1000000;
        static int _enumValId = 1000000;
        /// <summary>
        /// Turns each Uint8 node whose iLastDS is 1 into an EnumByte combo-part node. Its children
        /// become the enum values, ordered by Position.
        /// </summary>
        private static StructTree CreateCM15FaultProfileRecTree(Metabase meta) {
            StructTree cm15Tree = StructTree.Create(eSysStructs.FaultProfileRecord, eDevSeries.CM15, meta);
            foreach (StructTreeNode n in cm15Tree.Nodes) {
                if (n.AtomTypeId == eAtomTypes.Uint8 && n.iLastDS == 1) {
                    List<EnumVal> enumVals = new List<EnumVal>();
                    List<StructTreeNode> childs = cm15Tree.GetChilds(n, true);
                    // Max throws on an empty sequence, so every matching node needs at least one
                    // child with iLastDP set.
                    int maxDP = childs.Max(o => o.iLastDP.Value);
                    // Example: children with iLastDP 3 and 5 at positions 0 and 1 give a table of
                    // length 6 with [3]=0 and [5]=1; every other slot stays 0.
                    int[] convTable = new int[maxDP + 1];
                    foreach (StructTreeNode child in childs.OrderBy(o => o.Position.Value)) {
                        EnumVal ev = new EnumVal() {
                            Id = _enumValId++,
                            Alias = child.Alias,
                            Value = child.iLastDP.Value,
                            Name = child.Name,
                            Description = child.Description
                        };
                        ev.AssignFWMinMaxFrom(child);
                        convTable[child.iLastDP.Value] = child.Position.Value;
                        // The value starts as iLastDP and is then replaced by the Position; the
                        // mapping from iLastDP is kept only in convTable.
                        ev.Value = child.Position.Value;
                        enumVals.Add(ev);
                    }
                    string alias = Helper.Fill("ProtState_{0}", n.Alias);
                    EnumType et = new EnumType(eDevSeries.CM15, alias, new Translation(alias), null, enumVals);
                    et.SetConvertionTable(convTable);
                    et.Id = _enumId++;
                    // The struct type is cleared so the node is treated as a single enum byte
                    // instead of a structure with children.
                    n.StructTypeId = null;
                    n.StructType = null;
                    n.AtomTypeId = eAtomTypes.EnumByte;
                    n.EnumType = et;
                    n.EnumTypeId = et.Id;
                    n.EditorTypeId = eEditorTypes.PartOfComboEditor;
                }
            }
            return cm15Tree;
        }
        /// <summary>
        /// Gives each node that has a combobox editor a generated enum built from the editor's
        /// items, ordered by Position. Unlike the CM15 builder, it keeps the node's atom type.
        /// </summary>
        private static StructTree CreateRC5FaultProfileRecTree(Metabase meta) {
            StructTree rc5Tree = StructTree.Create(eSysStructs.FaultProfileRecord, eDevSeries.RC5, meta);
            foreach (StructTreeNode n in rc5Tree.Nodes) {
                if (n.LastEditor != null && n.LastEditor.ComboboxEditor != null) {
                    List<EnumVal> enumVals = new List<EnumVal>();
                    // The table length is one more than the largest item Value; Max throws if the
                    // editor has no items.
                    int maxPos = n.LastEditor.ComboboxEditor.Items.Max(o => o.Value);
                    int[] convTable = new int[maxPos + 1];
                    foreach (ComboEditItem item in n.LastEditor.ComboboxEditor.Items.OrderBy(o => o.Position)) {
                        EnumVal ev = new EnumVal() {
                            Id = _enumValId++,
                            Alias = item.EnumValue.Alias,
                            Value = item.Position,
                            Name = item.EnumValue.Name,
                            Description = item.EnumValue.Description
                        };
                        ev.AssignFWMinMaxFrom(item.EnumValue);
                        // Each slot, indexed by the enum value's own Value, holds the item's
                        // Position, while the generated EnumVal uses the Position as its Value.
                        convTable[item.EnumValue.Value] = item.Position;
                        enumVals.Add(ev);
                    }
                    string alias = Helper.Fill("ProtState_{0}", n.Alias);
                    EnumType et = new EnumType(eDevSeries.RC5, alias, new Translation(alias), null, enumVals);
                    et.SetConvertionTable(convTable);
                    et.Id = _enumId++;
                    n.EnumType = et;
                    n.EnumTypeId = et.Id;
                    // The editor config is removed so the node is shown through the generated enum
                    // type.
                    n.EditorConfig = null;
                }
            }
            return rc5Tree;
        }
        #endregion
        /// <summary>
        /// Goes through GetPreloded, so on RC5 this returns the ProtTranslationTable tree.
        /// </summary>
        public static StructTree GetIncomingSignalsTree(eDevSeries series) {
            CheckInitialized();
            return (StructTreeCache.GetPreloded(eSysStructs.IncomingSignalList, series));
        }
        /// <summary>
        /// Searches the incoming-signals tree for a node with this UDDG signal id that also has
        /// both LastDS and LastDP set. A found node is cached per series, so later calls skip the
        /// scan. A miss is not cached: it throws or returns null, depending on throwExcp.
        /// </summary>
        public static StructTreeNode GetIncomingSignalNode(eDevSeries series, UInt32 signalId, bool throwExcp = true) {
            CheckInitialized();
            StructTreeNode el = null;
            if (UDDGSignalId_x_Node[series].TryGetValue(signalId, out el)) {
                return el;
            } else {
                el = StructTreeCache.GetIncomingSignalsTree(series).Nodes.FirstOrDefault(
                    o => o.LastUDDGSignalId == signalId &&
                         o.LastDS != null &&
                         o.LastDP != null
                );
                if (el != null) {
                    // Add is safe here because TryGetValue has just shown the key is absent.
                    UDDGSignalId_x_Node[series].Add(signalId, el);
                    return el;
                } else {
                    if (throwExcp)
                        throw new Exception(Helper.Fill("StructTreeNode for UDDGSignalId={0} was not found", signalId));
                    else
                        return null;
                }
            }
        }
        /// <summary>
        /// Scans the tree on every call without using the signal-id cache. It matches on the DS and
        /// DP strings and accepts only nodes that carry a UDDG signal id.
        /// </summary>
        public static StructTreeNode GetIncomingSignalNode(eDevSeries series, string ds, string dp) {
            return StructTreeCache.GetIncomingSignalsTree(series).Nodes.FirstOrDefault(
                    o => o.LastDS == ds && o.LastDP == dp && o.LastUDDGSignalId != null
            );
        }
        /// <summary>
        /// Works on any given tree and does not need Init. It returns the first node with the id
        /// and, unlike the series overload, does not require DS or DP.
        /// </summary>
        public static StructTreeNode GetIncomingSignalNode(StructTree tree, int signalId) {
            return tree.Nodes.FirstOrDefault(o => o.LastUDDGSignalId == signalId);
        }
        /// <summary>
        /// Builds one TreeOvrCache record for each cached tree, optionally limited to the series in
        /// include, where null means all series. It includes trees that Get added after Init.
        /// </summary>
        public static List<TreeOvrCache> CreateNodeOvrCache(eDevSeries[] include = null) {
            CheckInitialized();
            List<TreeOvrCache> structs = new List<TreeOvrCache>();
            foreach (KeyValuePair<eDevSeries, Dictionary<eSysStructs, StructTree>> dsCache in Cache) {
                eDevSeries ds = dsCache.Key;
                Dictionary<eSysStructs, StructTree> structCache = dsCache.Value;
                if (include != null && !include.Contains(ds)) continue;
                foreach (KeyValuePair<eSysStructs, StructTree> treeStruct in structCache) {
                    StructTree tree = treeStruct.Value;
                    TreeOvrCache s = new TreeOvrCache() {
                        DevSeries = tree.DevSeries,
                        StructAlias = tree.StructAlias,
                    };
                    List<NodeOvrCache> nodes = new List<NodeOvrCache>();
                    // Nodes are sorted by NodeId so the output order follows node ids rather than
                    // the tree's own order.
                    foreach (StructTreeNode n in tree.Nodes.OrderBy(o => o.NodeId)) {
                        NodeOvrCache nodeOvr = n.CreateOvrCacheRec();
                        // Nodes with empty records are dropped, so a tree without any gives a
                        // record with an empty Nodes array, not no record.
                        if (!nodeOvr.IsEmpty) {
                            nodes.Add(nodeOvr);
                        }
                    }
                    s.Nodes = nodes.ToArray();
                    structs.Add(s);
                }
            }
            return structs;
        }
        /// <summary>
        /// Writes every tree now in the cache, preloaded or added later by Get, across all series.
        /// It does not check the initialized flag.
        /// </summary>
        public static void ToXml(string path, Metabase meta) {
            List<StructTree> st = new List<StructTree>();
            foreach (KeyValuePair<eDevSeries, Dictionary<eSysStructs, StructTree>> tds in StructTreeCache.Cache) {
                foreach (KeyValuePair<eSysStructs, StructTree> t in tds.Value) {
                    st.Add(t.Value);
                }
            }
            StructTree.ToXml(path, st, meta);
        }
    }
}
