/*
 * Keeps a settings object as a flat list of values keyed by DS/DP pairs and writes it out as the
 * binary settings structure of a chosen object version. ToBinary picks the structure type from Wko
 * and the version, initializes it, then fills its fields from a clone whose combobox values have
 * been remapped to firmware positions, so the remapping writes to the copy. The remapping finds
 * combobox nodes whose item Value differs from its Position and converts the problem nodes
 * referenced by their editor expressions before the rest. SetFwVer sets ObjVersion and clears the
 * cached version that GetFwVerMPM rebuilds on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Settings;
using MellaVan.Data;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;
using OBDETO.Data;
using System.IO;

namespace OBDETO.CM15.Settings
{
    //Basic settings interface
    [Serializable]
    public abstract class CM15BaseSettings : CM15ResponseBase
    {
        /// <summary>
        /// Selects the structure type and the version mapping looked up in CM15ObjVersions.
        /// </summary>
        [XmlIgnore]
        public abstract eWellknownObjects Wko { get; }

        /// <summary>
        /// Path substring passed to GetEnumNodesToFixup, so enum conversion only touches nodes
        /// whose path contains it.
        /// </summary>
        [XmlIgnore]
        public abstract string NodeFilter { get; }

        /// <summary>
        /// Each value is addressed by its DS and DP pair, not by its position in the list.
        /// </summary>
        [XmlArray("Values")]
        [XmlArrayItem("i")] //Shorter names for items in XML! IMPORTANT!!
        public List<CM15Val> Values { get; set; }

        #region Serialization support
        /// <summary>
        /// XmlSerializer calls ShouldSerializeValues by naming convention and leaves out the Values
        /// element when the list is null or empty.
        /// </summary>
        public bool ShouldSerializeValues() { return Values != null && Values.Count > 0; }
        #endregion

        /// <summary>
        /// Replaces the list with a new one ordered by DS, then by DP; a null or empty list is left
        /// as it is.
        /// </summary>
        public virtual void SortValues()
        {
            if (this.IsEmpty)
                return;

            Values = Values.OrderBy(o => o.DS).ThenBy(o => o.DP).ToList();
        }

        /// <summary>
        /// Keeps a value only if some node's iLastDS and iLastDP equal its DS and DP; each value is
        /// checked against every node. A null list is skipped, and the result is then sorted.
        /// </summary>
        public virtual void FilterValues(IEnumerable<StructTreeNode> nodes)
        {
            if (Values != null)
            {
                var newvalues = new List<CM15Val>();
                foreach (var val in Values)
                {
                    if (nodes.Any(node => node.iLastDS == val.DS && node.iLastDP == val.DP))
                        newvalues.Add(val);
                }
                Values = newvalues;
            }
            SortValues();
        }

        /// <summary>
        /// Moves dp1's entry ahead of dp2's within one DS: the two are swapped only when both exist
        /// and dp1's sits later. Example: dp2 at index 3 and dp1 at index 5 are swapped, so dp1
        /// ends at 3; if dp1 is already first, nothing changes. FindIndex uses the first match when
        /// a pair appears more than once.
        /// </summary>
        public void ExchangeValues(int ds, int dp1, int dp2)
        {
            var oldvalues = Values;
            if (oldvalues == null)
                return;

            int idx1 = oldvalues.FindIndex(o => o.DS == ds && o.DP == dp1);
            int idx2 = oldvalues.FindIndex(o => o.DS == ds && o.DP == dp2);
            if (idx1 >= 0 && idx2 >= 0 && idx1 > idx2)
            {
                var val = oldvalues[idx1];
                oldvalues[idx1] = oldvalues[idx2];
                oldvalues[idx2] = val;
            }
        }

        /// <summary>
        /// Get value by latest DS/DP from this structure (may return null)
        /// </summary>
        public virtual CM15Val GetVal(string path, string alias, int? lastDS, int? lastDP, bool throwExcp = false)
        {
            // A null DS or DP means the node has no storage address; the caller picks between an
            // exception and a null result.
            if (lastDS == null)
            {
                if (throwExcp)
                    throw new Exception(Helper.Fill("DS of node '{0}.{1}' is null", path, alias));
                else
                    return null;
            }

            if (lastDP == null)
            {
                if (throwExcp)
                    throw new Exception(Helper.Fill("DP of node '{0}.{1}' is null", path, alias));
                else
                    return null;
            }

            // Returns the first value whose DS and DP both match, or null when there is none.
            return Values.FirstOrDefault(o => o.DS == lastDS.Value && o.DP == lastDP.Value);
        }

        public virtual bool IsEmpty { get { return (Values == null || Values.Count == 0); } }

        /// <summary>
        /// Collect DP's attributes
        /// </summary>
        internal Dictionary<DataPointAttribute, object> CollectDPAValues(Dictionary<string, DataPointAttribute> dpaAttrs, int objVer)
        {
            // Maps each value to its attribute through the key built from DS and DP. Values with
            // no attribute, and attributes whose VerMin is above objVer, are left out. Two values
            // with the same DS/DP would make Add throw on the duplicate attribute.
            var all = new Dictionary<DataPointAttribute, object>();
            if (this.Values != null && this.Values.Count > 0)
            {
                foreach (var val in this.Values)
                {
                    var uniqueID = DataPointAttribute.CreateUniqueKey(val.DS, val.DP);
                    DataPointAttribute dpa = null;
                    if (dpaAttrs.TryGetValue(uniqueID, out dpa))
                    {
                        if (dpa.VerMin <= objVer) //Check version of DPA attribute
                        {
                            var dpaVal = val.GetDPAValue(dpa);
                            all.Add(dpa, dpaVal);
                        }
                    }
                }
            }
            return all;
        }

        /// <summary>
        /// Converts the combobox values to firmware positions on a clone and reads the attribute
        /// values from that clone.
        /// </summary>
        internal virtual Dictionary<DataPointAttribute, object> CollectDPAValuesAndFixEnums(Dictionary<string, DataPointAttribute> dpaAttrs, int objVer, Metabase meta, eCM15RecloserType rcType, int? subFunc)
        {
            var copy = this.CloneInternal();
            // The copy takes the target object version before conversion, and its values are then
            // converted toward firmware.
            copy.ObjVersion = objVer;
            copy.ConvertProblemEnumValuesToFw(meta, rcType, subFunc);
            return copy.CollectDPAValues(dpaAttrs, objVer);
        }

        BinarySettings ToBinaryStruct(int objVer, Metabase meta, eCM15RecloserType rcType, int? subFunc)
        {
            // The structure type comes from the object kind and the requested version, and is
            // created through its parameterless constructor.
            var info = CM15ObjVersions.GetStructInfo(this.Wko, objVer);
            var stng = Activator.CreateInstance(info.Type);
            (stng as BinarySettings).ObjVersion = (UInt16)objVer; //Initialize version of the file
            (stng as IInitializable).Init(rcType); //Initialize fixed values in sructure
            // Runs after Init, so the collected values overwrite the fixed values Init placed in
            // fields that have attributes.
            var dpaAttrs = CM15StructSerializer.GetDPAs(info.Type);
            var dpaVals = this.CollectDPAValuesAndFixEnums(dpaAttrs, objVer, meta, rcType, subFunc);
            // The structure is held as object and passed by ref so the serializer can write its
            // fields and hand back the instance.
            CM15StructSerializer.SetDPAValues(ref stng, dpaVals);
            return stng as BinarySettings;
        }

        public virtual byte[] ToBinary(int objVer, Metabase meta, eCM15RecloserType rcType, int? subFunc)
        {
            var struc = this.ToBinaryStruct(objVer, meta, rcType, subFunc);
            return Helper.StructToByteArray(struc);
        }

        #region Utils

        /// <summary>
        /// Clones each value; a null list yields an empty list, so a copy never has null Values.
        /// </summary>
        protected List<CM15Val> CloneValues()
        {
            return Values != null ? Values.Select(o => o.Clone()).ToList() : new List<CM15Val>();
        }

        /// <summary>
        /// Cached result of GetFwVerMPM; null means it must be rebuilt from ObjVersion.
        /// </summary>
        Version _MPMVer; //Real M15 comms version
        /// <summary>
        /// Set Recloser.Comms.Comms.Version
        /// </summary>
        public override void SetFwVer(string value)
        {
            FwVerStr = value;

            // A null firmware string selects the newest comms object version; otherwise the string
            // is parsed as a Version, which throws if it is malformed.
            var commsVer = CM15ObjVersions.GetMaxCommsObjVer();
            if (value != null)
                commsVer = CM15ObjVersions.GetCommsObjVerByFwAssemblyVer(new Version(value));

            // ObjVersion changes here and _MPMVer is cleared, so GetFwVerMPM rebuilds it from
            // the new comms version.
            ObjVersion = CM15ObjVersions.GetObjVerByComms(Wko, commsVer);
            _MPMVer = null;
        }

        /// <summary>
        /// Built lazily from the comms object version that matches this object's ObjVersion.
        /// Example: comms version 12 gives Version 12.0.
        /// </summary>
        public Version GetFwVerMPM()
        {
            if (_MPMVer == null)
            {
                int commsVer = CM15ObjVersions.GetCommsObjVer(this.Wko, ObjVersion);
                _MPMVer = new Version(commsVer, 0);
            }
            return _MPMVer;
        }
        #endregion

        #region Convert problems
        /// <summary>
        /// Returns each problem combobox node mapped to the nodes its editor expressions refer to.
        /// A node is a problem when any combobox item has a Value different from its Position, e.g.
        /// Value 5 stored at Position 2. A null fwVer or nodePathFilter disables that check.
        /// </summary>
        public static Dictionary<StructTreeNode, List<StructTreeNode>> GetEnumNodesToFixup(Metabase meta, StructTree tree, Version fwVer, eCM15RecloserType rcType, int? subFunc, string nodePathFilter)
        {
            //1. collect nodes
            var allNodes = new List<StructTreeNode>();
            foreach (var node in tree.Nodes)
            {
                //Check side2 availability
                var hasSide2 = CM15Helper.HasSide2(rcType, fwVer);

                // Only combobox nodes carry a Value-to-Position mapping, so all other editor types
                // are ignored.
                if (node.EditorTypeId == eEditorTypes.Combobox)
                {
                    //Check if node is supported by FW version
                    if (fwVer != null && !node.IsSupported(fwVer))
                        continue;

                    //Check nodepath
                    if (nodePathFilter != null && !node.Path.Contains(nodePathFilter))
                        continue;

                    //!convert only values below!
                    if (node.Alias == "RecloserType")
                        continue; //Skip recloser type

                    if (node.Alias == "ProtocolType" && node.Path.EndsWith(".Comms.TCI"))
                        continue; //Skip TCI Port - P23185

                    if (node.Alias == "PortRTUType" && node.Path.EndsWith(".Comms.TCI"))
                        continue; //Skip Pr.Close to TCI = 7(16)

                    if (node.Path.EndsWith(".DNP3.AL_DefaultVariations"))
                        continue;//Skip Latest.TCI.DNP.AL_DefaultVariations

                    if (node.Alias == "Event" && node.Path.Contains(".Comms.IOI.Points_Input.Input"))
                        continue; //IOI Input

                    if (node.Alias == "FaultIdentificationType" && node.Path.EndsWith(".SEF"))
                        continue; //SEF

                    if (node.Alias == "ZSCMode" && node.Path.EndsWith(".AROC"))
                        continue; //reclosing - P30832

                    if (node.Alias == "ReclosingSequence" && node.Path.EndsWith(".AROC"))
                        continue; //reclosing - P30832

                    if (node.Alias == "NumberOfTripsToLockout" && node.Path.EndsWith(".ARLS"))
                        continue; //reclosing - P30832

                    if (node.Alias == "TCCType" || node.IsTCCType)
                        continue; //TCC reference

                    //!convert only values above!

                    //Skip values below
                    if (node.Alias == "NumberOfSections" && node.Path.EndsWith(".TELI"))
                        continue; //P 30546

                    if (node.Alias == "Event" && node.Path.Contains(".Comms.IOI.Points_VIOM.")
                        && CM15Helper.GetFunctionality(rcType) != eCMFunctionality.RC210)
                        continue; //VIOM Inputs

                    if (node.Path.Contains(".Side2.") && !hasSide2)
                        continue; //Skip side 2 values!

                    // With variants, a node is added once as soon as any variant has a mismatch;
                    // the break keeps it from being added again.
                    if (node.Variants != null)
                    {
                        foreach (var variant in node.Variants)
                        {
                            var haveProblem = variant.EditorConfig.ComboboxEditor.Items.Exists(o => o.Value != o.Position);
                            if (haveProblem)
                            {
                                allNodes.Add(node);
                                break;
                            }
                        }
                    }
                    else
                    {
                        var haveProblem = node.EditorConfig.ComboboxEditor.Items.Exists(o => o.Value != o.Position);
                        if (haveProblem)
                        {
                            allNodes.Add(node);
                        }
                    }
                }
            }

            //2. collect childrens
            var allPaths = new Dictionary<StructTreeNode, List<StructTreeNode>>();
            // CollectEditorExpRefs fills childs with the nodes referenced by this node's
            // constraint and expressions.
            foreach (var node in allNodes)
            {
                var childs = new List<StructTreeNode>();
                tree.CollectEditorExpRefs(node, childs);
                allPaths.Add(node, childs); //Add conraint and expressions
            }
            return allPaths;
        }

        /// <summary>
        /// Both directions use same properties
        /// </summary>
        enum eConvertDirection
        {
            /// <summary>
            /// Firmware position to PC value.
            /// </summary>
            FromFw, //Convert variable from firmware format
            /// <summary>
            /// PC value to firmware position.
            /// </summary>
            ToFw, //Convert variable to firmware format
        }

        /// <summary>
        /// The editor comes from CalcLastEditor with the current settings, so other values can
        /// decide which variant applies. ToFw finds the item whose Value equals the stored number
        /// and writes its Position; FromFw does the reverse. Example: item Value 5, Position 2:
        /// ToFw turns 5 into 2, FromFw turns 2 into 5. A missing value, editor or item throws.
        /// </summary>
        void ConvertProblemEnumValue(StructTreeNode node, StructTree tree, CM15Settings settings, Version fwVer, Dictionary<string, object> converted, eConvertDirection direction)
        {
            //1.Get last editor
            var editor = tree.CalcLastEditor(node, settings, fwVer, null);

            //2.Get value
            var rcval = this.GetVal(node.Path, node.Alias, node.iLastDS, node.iLastDP, true);
            if (rcval == null)
                throw new Exception(Helper.Fill("Node='{0}' value not found", node));

            //3.Convert value!
            if (editor == null)
                throw new Exception(Helper.Fill("Can't find appropriate editor config for node='{0}' value={1}", node, rcval.AsInt));

            ComboEditItem item = null;
            if (direction == eConvertDirection.ToFw)
            {
                //Find by Value and set Position
                item = editor.ComboboxEditor.Items.FirstOrDefault(o => o.Value == rcval.AsInt);
            }
            else if (direction == eConvertDirection.FromFw)
            {
                //Find by Position set Value
                item = editor.ComboboxEditor.Items.FirstOrDefault(o => o.Position == rcval.AsInt);
            }

            if (item != null)
            {
                int toSet = -1;
                if (direction == eConvertDirection.ToFw)
                    toSet = item.Position;
                else if (direction == eConvertDirection.FromFw)
                    toSet = item.Value;

                // Only a changed value is recorded in converted; a value that already matches is
                // left and not recorded.
                if (rcval.AsInt != toSet)
                {
                    rcval.Val = toSet.ToString(); //OVER here - // FW enum hasn't same sequence as PC enum!

                    //finally!!!
                    converted.Add(node.FullPath, toSet);
                }
            }
            else
            {
                throw new Exception(Helper.Fill("Can't find appropriate combobox item for node='{0}' value={1}", node, rcval.AsInt));
            }
        }

        void ConvertProblemEnumValues(eConvertDirection direction, Metabase meta, eCM15RecloserType rcType, int? subFunc)
        {
            var fwVer = this.GetFwVerMPM();
            // Wraps this object's values in a CM15Settings so CalcLastEditor can evaluate editor
            // conditions against them.
            var settings = new CM15Settings(60, 18d, rcType, fwVer.ToString(), subFunc, meta, eCMSettingsKinds.SiteSettings);
            settings.SetValues(this);
            var tree = OBDETO.Data.StructTreeCache.GetPreloded(eSysStructs.AnalogInputsSettings, eDevSeries.CM15);
            var allPaths = GetEnumNodesToFixup(meta, tree, fwVer, rcType, subFunc, this.NodeFilter);

            //3. for each collect expressions
            var converted = new Dictionary<string, object>(); //used to ignore converted values
            // Entries with fewer referenced nodes come first; within an entry the referenced nodes
            // are taken from the end of the list, and only those that are problem nodes themselves
            // are converted.
            foreach (var entry in allPaths.OrderBy(o => o.Value.Count))
            {
                for (int i = entry.Value.Count - 1; i >= 0; i--)
                {
                    var pnode = entry.Value[i];
                    // Without the FullPath check a value could be converted twice: after ToFw
                    // turns 5 into 2, a second pass would read 2 as a Value and remap it again.
                    if (allPaths.ContainsKey(pnode) && !converted.ContainsKey(pnode.FullPath))
                    {
                        //next - convert!
                        ConvertProblemEnumValue(pnode, tree, settings, fwVer, converted, direction);
                    }
                }
            }

            //finally - convert all values
            foreach (var node in allPaths.Keys)
            {
                // Converts the problem nodes that were not reached as references of another node.
                if (!converted.ContainsKey(node.FullPath))
                {
                    //next - convert!
                    ConvertProblemEnumValue(node, tree, settings, fwVer, converted, direction);
                }
            }
        }

        /// <summary>
        /// Turns firmware positions in this object's values back into PC values.
        /// </summary>
        internal void ConvertProblemEnumValuesFromFw(Metabase meta, eCM15RecloserType rcType, int? subFunc)
        {
            this.ConvertProblemEnumValues(eConvertDirection.FromFw, meta, rcType, subFunc);
        }

        /// <summary>
        /// Turns this object's PC values into firmware positions.
        /// </summary>
        internal void ConvertProblemEnumValuesToFw(Metabase meta, eCM15RecloserType rcType, int? subFunc)
        {
            this.ConvertProblemEnumValues(eConvertDirection.ToFw, meta, rcType, subFunc);
        }
        #endregion

        /// <summary>
        /// The copy is converted and read by CollectDPAValuesAndFixEnums.
        /// </summary>
        protected abstract CM15BaseSettings CloneInternal();
    }
}
