/*
 * Holds one device's settings as separate subsets (system, four protection groups, communications,
 * UDDG schemes, energy meter and protection configuration) plus a dictionary of pending edits, and
 * serves reads and writes addressed by struct tree nodes. A subset is chosen by matching marker
 * substrings in a node path. Reads check a per-node cache, then a pending change, then the stored
 * subset value; writes only record or update a change. MergeChanges folds the pending changes into
 * the subsets through type-specific mergers and then clears both the changes and the cache. Load,
 * Save, SaveChanges and the history variants move subsets and changes to and from storage, and
 * MergeWithLastRead folds in the edits that the last device read already shows.
 */
namespace OBDETO.CM18
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYDENOR.Common;
    using MellaVan.Data;
    using MellaVan.Data.Dto;
    using OBDETO.Data;
    using OBDETO.CM18.Settings;
    using OBDETO.CM18.Settings.UDDG;
    using System.IO;
    using MellaVan.Data.DAL;
    using OBDETO.Data.TCC;

    public partial class CM18Settings
        :ICMSettings
    {
        /// <summary>
        /// Both dictionaries are created here so that every later lookup can use them without a
        /// null check. Load, LoadAsHistory and LoadAndGetUDNames start from this constructor, so
        /// their subsets stay null until a file is loaded for them.
        /// </summary>
        public CM18Settings()
            : base()
        {
            // Keyed by StructTreeNode.NodeId. An entry may hold null, meaning the node was looked
            // up and no value was found.
            ValCache = new Dictionary<int, ICMVal>();
            Changes = new Dictionary<string, CM18ValChange>();
        }

        /// <summary>
        /// Builds settings from scratch: Sys gets only the rated frequency and voltage values.
        /// ProtConf is built from funcConf when one is given and from the firmware version alone
        /// otherwise. Prot, Comms, EnergyMeter and UDDG start as new subsets stamped with fwVer.
        /// </summary>
        public CM18Settings(
            int ratedFreq,
            double ratedVoltage,
            string fwVer,
            Metabase meta,
            CMFuncConf funcConf,
            eCMSettingsKinds kind = eCMSettingsKinds.Undefined)
            : this()
        {
            // Kind selects which storage slot Save and SaveChanges use. Only Current settings
            // ever persist pending changes.
            this.Kind = kind;

            // The struct supplies each member's value type and numeric scale. AddVal throws when
            // the member named by the DS and DP strings is absent from it.
            var genSetSt = meta.GetSysStruct(eSysStructs.RCFCLT, eDevSeries.CX, true);
            this.Sys = new CM18SystemSettings(fwVer);

            var freqEnum = meta.GetSysEnum(eDevSeries.CX, eSysEnums.LNPRFCRT);
            // The rated frequency is looked up in the enum by its decimal text, so a frequency of
            // 50 is looked up under the key "50", and the stored value is the entry that lookup
            // returns.
            CM18Settings.AddVal(this.Sys, genSetSt, "GenSett", "Fr", freqEnum.GetValue(ratedFreq.ToString(), true).Value);
            // The voltage goes in as a double; CreateFromUIVal converts it with the member's type
            // and scale.
            CM18Settings.AddVal(this.Sys, genSetSt, "GenSett", "Ur", ratedVoltage);

            // With no functionality configuration the protection configuration carries only the
            // firmware version.
            if (funcConf != null)
            {
                this.ProtConf = new CM18ProtConfSettings(funcConf, fwVer);
            }
            else
            {
                this.ProtConf = new CM18ProtConfSettings(fwVer);
            }

            this.Prot = new CM18ProtSettings(fwVer);
            this.Comms = new CM18CommsSettings(fwVer);
            this.EnergyMeter = new CM18EnergyMeterSettings(fwVer);
            this.UDDG = new CM18UddgDataWrapper(fwVer);
        }

        #region [Properties]
        /// <summary>
        /// Set by the constructors, Load, LoadAsHistory, LoadAndGetUDNames and Clone. SaveChanges
        /// and GetUDNames do nothing for any kind other than Current.
        /// </summary>
        public eCMSettingsKinds Kind { get; private set; }

        /// <summary>
        /// Cleared by the public MergeChanges and replaced by a new, empty dictionary in Clone.
        /// SetVal writes to it directly so that the next cached read returns the pending change.
        /// </summary>
        protected Dictionary<int, ICMVal> ValCache { get; private set; }

        /// <summary>Key=(ProtectionGroupSettingsObject[NodeAlias=Prot.Group1]:DS.DP) or (CommsSettingsObject[NodeAlias=Comms]:DS.DP).</summary>
        protected Dictionary<string, CM18ValChange> Changes { get; private set; }

        /// <summary>
        /// Null after Load when no system file exists; every reader in this class checks for null
        /// first.
        /// </summary>
        internal CM18SystemSettings Sys { get; private set; }

        internal CM18EnergyMeterSettings EnergyMeter { get; private set; }

        internal CM18CommsSettings Comms { get; private set; }

        internal CM18ProtSettings Prot { get; private set; }

        /// <summary>
        /// Holds the UDDG scheme data. It is merged only by MergeChangesUDDG and never by the
        /// generic value merge.
        /// </summary>
        protected CM18UddgDataWrapper UDDG { get; private set; }

        /// <summary>Not user editable config by choice of protection functions and erc's</summary>
        internal CM18ProtConfSettings ProtConf { get; private set; }
        #endregion
        
        /// <summary>
        /// False whenever ProtConf is null; otherwise it reports ProtConf's own flag.
        /// </summary>
        public bool HasSide2
        {
            get
            {
                return this.ProtConf != null && this.ProtConf.HasSide2;
            }
        }

        /// <summary>
        /// Gives the path segment for an object kind; MergeWithLastRead joins it to the profile's
        /// struct alias with a dot. Any kind not listed gives null.
        /// </summary>
        private static string GetWkoPathPart(eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.SysSettings: return "Sys";
                case eWellknownObjects.ProtSettings: return "Prot";
                case eWellknownObjects.CommsSettings: return "Comms";
                case eWellknownObjects.UDDGData: return "UDDG";
                case eWellknownObjects.EnergyMeterSettings: return "EnergyMeter";
                case eWellknownObjects.ProtectionFunctions: return "ProtConf";

                default: return null;
            }
        }

        /// <summary>
        /// Looks up the first struct member whose DS and DP match, builds a value with that
        /// member's type and scale, and appends it to the subset. It does not check whether the
        /// subset already holds a value with the same DS and DP.
        /// </summary>
        private static void AddVal(CM18BaseSettings settings, StructType st, string ds, string dp, object value)
        {
            var st_mem = st.Members.FirstOrDefault(o => o.DS == ds && o.DP == dp);
            if (st_mem == null)
            {
                throw new Exception(Helper.Fill("Can't find member {0}.{1} inside struct {2}", ds, dp, st));
            }

            var val = CM18Val.CreateFromUIVal(value, CM18Val.GetVT(st_mem), st_mem.BaseNumScale, ds, dp);
            settings.Values.Add(val);
        }

        /// <summary>
        /// Routes a path to a subset by substring, testing in this order: ".Prot.Group", ".Comms.",
        /// ".Sys.", ".UDDG.", ".EnergyMeter.", then CM18ProtConfSettings.IsPathMatch. A path
        /// holding several markers goes to the first one that matches. With createIfNotExists a
        /// missing subset is created stamped with fwVerStrForNewlyCreated, which may be null;
        /// without it a missing subset gives null.
        /// </summary>
        private CM18BaseSettings GetSettingsSubset(string path, bool createIfNotExists = false, string fwVerStrForNewlyCreated = null)
        {
            // An empty path has no subset; every caller treats null as "not found".
            if (Helper.IsEmpty(path))
            {
                return null;
            }

            // The group number needs the trailing dot: "A.Prot.Group2.X" gives group 2, while
            // "A.Prot.Group5.X" leaves groupNo null and returns null without trying the other
            // markers.
            if (path.Contains(".Prot.Group"))
            {
                int? groupNo = null;

                if (path.Contains(".Prot.Group1."))
                {
                    groupNo = 1;
                }
                else if (path.Contains(".Prot.Group2."))
                {
                    groupNo = 2;
                }
                else if (path.Contains(".Prot.Group3."))
                {
                    groupNo = 3;
                }
                else if (path.Contains(".Prot.Group4."))
                {
                    groupNo = 4;
                }

                if (groupNo.HasValue)
                {
                    if (this.Prot == null)
                    {
                        if (createIfNotExists)
                        {
                            // Only the protection container is created here; the group returned
                            // below is whichever one it holds with a matching GroupNo.
                            this.Prot = new CM18ProtSettings(fwVerStrForNewlyCreated);
                        }
                    }

                    if (this.Prot != null)
                    {
                        // Null when the protection settings hold no group with that number.
                        return this.Prot.Groups.FirstOrDefault(o => o.GroupNo == groupNo.Value);
                    }
                }
            }
            else if (path.Contains(".Comms."))
            {
                if (this.Comms == null)
                {
                    if (createIfNotExists)
                    {
                        this.Comms = new CM18CommsSettings(fwVerStrForNewlyCreated);
                    }
                }

                return this.Comms;
            }
            else if (path.Contains(".Sys."))
            {
                if (this.Sys == null)
                {
                    if (createIfNotExists)
                    {
                        this.Sys = new CM18SystemSettings(fwVerStrForNewlyCreated);
                    }
                }

                return this.Sys;
            }
            else if (path.Contains(".UDDG."))
            {
                if (this.UDDG == null)
                {
                    if (createIfNotExists)
                    {
                        this.UDDG = new CM18UddgDataWrapper(fwVerStrForNewlyCreated);
                    }
                }

                return this.UDDG;
            }
            else if (path.Contains(".EnergyMeter."))
            {
                if (this.EnergyMeter == null)
                {
                    if (createIfNotExists)
                    {
                        this.EnergyMeter = new CM18EnergyMeterSettings(fwVerStrForNewlyCreated);
                    }
                }

                return this.EnergyMeter;
            }
            else if (CM18ProtConfSettings.IsPathMatch(path))
            {
                if (this.ProtConf == null)
                {
                    if (createIfNotExists)
                    {
                        this.ProtConf = new CM18ProtConfSettings(fwVerStrForNewlyCreated);
                    }
                }

                return this.ProtConf;
            }

            return null;
        }

        /// <summary>
        /// Null when the subset is absent or the kind is not one of the six listed.
        /// </summary>
        public DateTime? GetTime(eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.SysSettings: return this.Sys == null ? (DateTime?)null : this.Sys.Time;
                case eWellknownObjects.ProtSettings: return this.Prot == null ? (DateTime?)null : this.Prot.Time;
                case eWellknownObjects.CommsSettings: return this.Comms == null ? (DateTime?)null : this.Comms.Time;
                case eWellknownObjects.UDDGData: return this.UDDG == null ? (DateTime?)null : this.UDDG.Time;
                case eWellknownObjects.EnergyMeterSettings: return this.EnergyMeter == null ? (DateTime?)null : this.EnergyMeter.Time;
                case eWellknownObjects.ProtectionFunctions: return this.ProtConf == null ? (DateTime?)null : this.ProtConf.Time;
                default: return null;
            }
        }

        /// <summary>
        /// MergeWithLastRead compares the value returned here with the last read version to decide
        /// whether to rewrite a subset.
        /// </summary>
        public string GetFwVersion(eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.SysSettings: return this.Sys == null ? null : this.Sys.FwVerStr;
                case eWellknownObjects.ProtSettings: return this.Prot == null ? null : this.Prot.FwVerStr;
                case eWellknownObjects.CommsSettings: return this.Comms == null ? null : this.Comms.FwVerStr;
                case eWellknownObjects.UDDGData: return this.UDDG == null ? null : this.UDDG.FwVerStr;
                case eWellknownObjects.EnergyMeterSettings: return this.EnergyMeter == null ? null : this.EnergyMeter.FwVerStr;
                case eWellknownObjects.ProtectionFunctions: return this.ProtConf == null ? null : this.ProtConf.FwVerStr;
                default: return null;
            }
        }

        /// <summary>
        /// A subset that was loaded but holds no data counts as absent. ProtectionFunctions is
        /// answered here even though it is not in SupportedWkos.
        /// </summary>
        public bool Exists(eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.SysSettings: return this.Sys != null && !this.Sys.IsEmpty;
                case eWellknownObjects.ProtSettings: return this.Prot != null && !this.Prot.IsEmpty;
                case eWellknownObjects.CommsSettings: return this.Comms != null && !this.Comms.IsEmpty;
                case eWellknownObjects.UDDGData: return this.UDDG != null && !this.UDDG.IsEmpty;
                case eWellknownObjects.EnergyMeterSettings: return this.EnergyMeter != null && !this.EnergyMeter.IsEmpty;
                case eWellknownObjects.ProtectionFunctions: return this.ProtConf != null && !this.ProtConf.IsEmpty;
                default: return false;
            }
        }


        /// <summary>
        /// Reads the stored value only; it ignores the cache and pending changes. It returns null
        /// for an empty path or a path with no subset; otherwise the subset's own GetVal decides,
        /// and throwExcp is passed on to it.
        /// </summary>
        private ICMVal GetVal(
            string path,
            string alias,
            string lastDS,
            string lastDP,
            bool throwExcp = false)
        {
            if (Helper.IsEmpty(path))
            {
                return null;
            }

            var baseSettings = this.GetSettingsSubset(path);
            if (baseSettings == null)
            {
                return null;
            }

            // The points of a tabulated curve are kept apart from the values and read as a point string.
            if (baseSettings is CM18ProtGroupSettings && CM18ProtGroupSettings.DSIn_OC1_OC2_EF1_EF2_SEF(lastDS) && Helper.In(alias, "TabulatedTELA", "TabulatedTELI"))
            {
                // The curve's points are turned into one string and wrapped in a new value that is
                // not added to the group. Edits to that string are written back as points by
                // MergeChangesProtGroup.
                var points = ((CM18ProtGroupSettings)baseSettings).GetTabulatedTCCPoints(lastDS, lastDP);
                return new CM18Val(lastDS, lastDP, TCCLibraryTabular.PointsToString(points));
            }

            var val = baseSettings.GetVal(path, alias, lastDS, lastDP, throwExcp);
            return val;
        }

        /// <summary>
        /// The key comes from CM18ValChange.GetUniqueKey, the same function SetVal and
        /// FilterValuesAndChanges use, so all three address a node's change the same way.
        /// </summary>
        private CM18ValChange GetValChange(StructTreeNode node)
        {
            var chngKey = CM18ValChange.GetUniqueKey(node);
            if (this.Changes.ContainsKey(chngKey))
            {
                return this.Changes[chngKey];
            }

            return null;
        }

        /// <summary>
        /// Read order is cache, then pending change, then stored value. When a change exists the
        /// change object itself is returned as the value, so callers see the pending edit. fwVer is
        /// used only to fill a change's device value the first time it is needed.
        /// </summary>
        public ICMVal GetVal(StructTreeNode node, Version fwVer, bool throwExcp = false, bool noCache = false)
        {
            if (node == null)
            {
                return null;
            }

            // noCache bypasses both the cache and the pending changes and returns the stored
            // value, leaving the cache untouched.
            if (noCache)
            {
                return this.GetVal(node.Path, node.Alias, node.LastDS, node.LastDP, throwExcp);
            }

            ICMVal retVal = null;

            // TryGetValue also succeeds for a null entry, so a node that had no value is answered
            // null from the cache without another lookup.
            if (this.ValCache.TryGetValue(node.NodeId, out retVal))
            {
                return retVal;
            }

            // The placeholder goes in before the lookup. If the lookup throws (throwExcp true),
            // the entry stays null and later cached reads return null until the cache is cleared.
            this.ValCache.Add(node.NodeId, null);


            ICMVal val = null;

            var chng = this.GetValChange(node);
            if (chng == null)
            {
                val = this.GetVal(
                    node.Path,
                    node.Alias,
                    node.LastDS,
                    node.LastDP,
                    throwExcp);
            }
            else
            {
                // A change loaded from file, or created without a stored value, gets its device
                // value filled here from the stored one. If there is still no stored value it
                // stays uninitialized.
                if (chng.IsCMValueInitialized == false)
                {
                    var oldVal = this.GetVal(
                        node.Path,
                        node.Alias,
                        node.LastDS,
                        node.LastDP,
                        throwExcp);

                    if (oldVal != null)
                    {
                        chng.SetCMValue(oldVal, node, fwVer);
                    }
                }

                val = chng;
            }

            // Replaces the placeholder with the change or the stored value, which may itself be
            // null.
            this.ValCache[node.NodeId] = val;

            return val;
        }


        /// <summary>
        /// The first edit for a key creates a change seeded with the node's current value; later
        /// edits reuse that change. Either way SetUIValue applies the new value, and the cache
        /// entry is pointed at the change.
        /// </summary>
        public void SetVal(StructTreeNode node, Version fwVer, object val, bool userInput)
        {
            var changKey = CM18ValChange.GetUniqueKey(node);
            CM18ValChange chng = null;

            if (this.Changes.ContainsKey(changKey) == false)
            {
                // The read goes through the cache. Any result that is not a CM18Val counts as no
                // current value.
                var cmVal = this.GetVal(node, fwVer, false, false) as CM18Val;

                if (cmVal == null)
                {
                    //null value setting for enum -> create null value
                    if (val == null && node.AtomTypeId == eAtomTypes.Enum)
                    {
                        // Setting an enum node that has no value to null builds an empty enum
                        // value carrying only the node's DS and DP, so the change still has a
                        // value to compare against.
                        cmVal = new CM18Val() 
                        { 
                            VT = eAtomTypes.Enum,
                            DS = node.LastDS,
                            DP = node.LastDP
                        };
                    }
                    else
                    {
                        // Any other missing current value is built from the new input itself.
                        cmVal = CM18Val.CreateFromUIVal(val, node, fwVer);
                    }
                }

                // userInput goes both to the constructor and to SetUIValue below.
                chng = new CM18ValChange(node, cmVal, userInput);
                this.Changes.Add(changKey, chng);
            }
            else
            {
                chng = this.Changes[changKey];
            }

            chng.SetUIValue(val, node, userInput, fwVer);

            // Written even when an earlier read cached the stored value, so the next cached read
            // returns this change.
            this.ValCache[node.NodeId] = chng;
        }

        public void SetRCType(int rcType)
        {
        }

        /// <summary>
        /// Matches by DS and DP within the one subset. Only Val is copied onto an existing value;
        /// otherwise the change's ToRCVal result is appended.
        /// </summary>
        private static void MergeChange(CM18BaseSettings settings, CM18ValChange chng)
        {
            var val = settings.Values.FirstOrDefault(o => o.DS == chng.DS && o.DP == chng.DP);
            if (val != null)
            {
                val.Val = chng.Val;
            }
            else
            {
                var cmVal = chng.ToRCVal();
                settings.Values.Add(cmVal);
            }
        }

        /// <summary>
        /// Output point edits are held as separate Mode and Number changes but stored as one value
        /// per DS.DP. If Mode is absent or true the value is the number (or the value already
        /// stored), otherwise "0". For example Mode false with Number 12 stores "0", Mode true with
        /// Number 12 stores "12", and Number 7 alone stores "7". Handled changes are removed from
        /// the list so the generic merge skips them.
        /// </summary>
        private static void MergeChangesIOIOutputPoints(CM18CommsSettings settings, List<CM18ValChange> changedVals)
        {
            var toDel = new List<CM18ValChange>();
            // Only changes whose path contains this marker are treated as output point edits.
            var marker = ".Comms.IOI.Points_Output.";

            var pointChanges = changedVals
                .Where(o => o.Path.Contains(marker))
                .ToArray();

            //join by groupNo. pointNo
            foreach (var grp in pointChanges.GroupBy(o => Helper.Fill("{0}.{1}", o.DS, o.DP)))
            {
                var modeChng = grp.FirstOrDefault(o => o.Alias == "Mode");
                var numberChng = grp.FirstOrDefault(o => o.Alias == "Number");

                // A group with neither a Mode nor a Number change is left in the list for the
                // generic merge.
                if (modeChng != null || numberChng != null)
                {
                    var DS = (modeChng ?? numberChng).DS;
                    var DP = (modeChng ?? numberChng).DP;

                    var curPointVal = settings.Values.FirstOrDefault(o => o.DS == DS && o.DP == DP);
                    if (curPointVal != null)
                    {
                        // With only a Mode true change, the stored value keeps its own Val because
                        // numberChng is null.
                        curPointVal.Val = (modeChng == null || modeChng.AsBool) ? (numberChng ?? curPointVal).Val : "0";
                    }
                    else
                    {
                        // With no stored value and no Number change there is nothing to keep, so a
                        // Mode change alone adds nothing.
                        if (numberChng != null)
                        {
                            var cmVal = numberChng.ToRCVal();
                            cmVal.Val = (modeChng == null || modeChng.AsBool) ? cmVal.Val : "0";

                            settings.Values.Add(cmVal);
                        }
                    }

                    // Every change in the group is removed, including any alias other than Mode
                    // and Number.
                    toDel.AddRange(grp);
                }
            }

            if (toDel.Count > 0)
            {
                changedVals.RemoveAll(o => toDel.Contains(o));
            }
        }
        /// <summary>
        /// Changes whose path holds ".Comms.TCI" and ".Points_" and that map to a known protocol
        /// are written into the point configuration tree (protocol, then point set, then point by
        /// DP), with each level created when missing. Changes with an unknown protocol stay in the
        /// list for the generic merge.
        /// </summary>
        private static void MergeChangesTCIPoints(CM18CommsSettings settings, List<CM18ValChange> changedVals)
        {
            var marker4Select = ".Comms.TCI";

            // Grouping by protocol only sets the order in which the changes are applied.
            var protocol2Changes = new Dictionary<eCM18ScadaProtocol, List<CM18ValChange>>();

            var toDel = new List<CM18ValChange>();

            foreach (var c in changedVals)
            {
                if (c.Path.Contains(marker4Select) && c.Path.Contains(".Points_"))
                {
                    var protocol = CM18CommsSettings.GetPointProtocolType(c.Path);
                    if (protocol != eCM18ScadaProtocol.Unknown)
                    {
                        if (!protocol2Changes.ContainsKey(protocol))
                        {
                            protocol2Changes.Add(protocol, new List<CM18ValChange>());
                        }

                        protocol2Changes[protocol].Add(c);
                        toDel.Add(c);
                    }
                }
            }

            if (protocol2Changes.Count > 0)
            {
                if (settings.SCADAPointProtocols == null)
                {
                    // The protocol list is created so that GetPointProtocolCfg can add entries to
                    // it.
                    settings.SCADAPointProtocols = new List<CM18PointProtocolCfg>();
                }

                // The changes leave the list before they are applied, so one that cannot be placed
                // below is neither written to a point nor merged generically.
                changedVals.RemoveAll(o => toDel.Contains(o));

                foreach (var protocolchngs in protocol2Changes)
                {
                    foreach (var chng in protocolchngs.Value)
                    {
                        var pointProtocol = settings.GetPointProtocolCfg(chng.Path, true);
                        if (pointProtocol == null)
                        {
                            continue;
                        }

                        var pointSet = CM18CommsSettings.GetPointSetCfg(chng.Path, pointProtocol, true);
                        if (pointSet == null)
                        {
                            continue;
                        }

                        var point = pointSet.GetPointCfg(chng.DP, true);
                        if (point == null)
                        {
                            continue;
                        }

                        point.SetChangedValue(chng);
                    }
                }
            }
        }

        /// <summary>
        /// Tabulated curve edits arrive as one point string; it is parsed back into points and
        /// stored through SetTabulatedTCCPoints. All other changes stay for the generic merge.
        /// </summary>
        private static void MergeChangesProtGroup(
            CM18Settings stngObj,
            CM18ProtGroupSettings settings,
            List<CM18ValChange> changedVals)
        {
            var toDel = new List<CM18ValChange>();

            foreach (var chng in changedVals)
            {
                // Tabulated curves are edited as a point string and written as points.
                if (CM18ProtGroupSettings.DSIn_OC1_OC2_EF1_EF2_SEF(chng.DS) && Helper.In(chng.Alias, "TabulatedTELI", "TabulatedTELA"))
                {
                    settings.SetTabulatedTCCPoints(TCCLibraryTabular.PointsFromString(chng.Val), chng.DS, chng.DP);
                    toDel.Add(chng);
                }
            }

            if (toDel.Count > 0)
            {
                changedVals.RemoveAll(o => toDel.Contains(o));
            }
        }

        /// <summary>
        /// Every change whose path contains ".UDDG." is removed from the list, but only the Name
        /// and XmlData aliases are applied, grouped by the scheme index parsed from DS. Per scheme,
        /// all-empty edits remove the scheme; otherwise the scheme is fetched or created and its
        /// name and circuit set. For scheme 3 with Name "" and XmlData "", RemoveScheme(3) runs;
        /// with Name "Feeder" alone, scheme 3 is created when missing and named.
        /// </summary>
        private static void MergeChangesUDDG(
            CM18Settings stngObj,
            CM18UddgDataWrapper settings,
            List<CM18ValChange> changedVals)
        {
            var toDel = new List<CM18ValChange>();
            var sch2chngs = new Dictionary<int, List<CM18ValChange>>();

            foreach (var chng in changedVals)
            {
                if (chng.Path.Contains(".UDDG."))
                {
                    toDel.Add(chng);

                    if (chng.Alias == "Name" ||
                        chng.Alias == "XmlData")
                    {
                        // DS must be decimal text; int.Parse throws a FormatException otherwise.
                        var sidx = int.Parse(chng.DS);

                        List<CM18ValChange> sidxChngs = null;
                        if (sch2chngs.TryGetValue(sidx, out sidxChngs) == false)
                        {
                            sidxChngs = new List<CM18ValChange>();
                            sch2chngs.Add(sidx, sidxChngs);
                        }

                        sidxChngs.Add(chng);
                    }
                }
            }

            if (toDel.Count > 0)
            {
                changedVals.RemoveAll(o => toDel.Contains(o));
            }

            if (sch2chngs.Count == 0)
            {
                return;
            }

            foreach (var sp in sch2chngs)
            {
                var sidx = sp.Key;
                var sidxChngs = sp.Value;

                //if all empty need to remove schema
                var isEmpty = sidxChngs
                    .Count(o => Helper.IsEmpty(o.Val)) == sidxChngs.Count;

                // Only the changes present count, so a scheme whose single pending change is an
                // empty Name is removed even though its circuit was not edited.
                if (isEmpty)
                {
                    settings.Data.RemoveScheme(sidx);
                    continue;
                }

                //get scheme. need to create or init with changed scheme name
                var scheme = settings.Data.GetScheme(sidx);
                if (scheme == null)
                {
                    // A new scheme takes the index as its Id before it is added, so a later
                    // GetScheme with the same index finds it.
                    scheme = new OBDETO.Data.UDDG.UDDGSchema();
                    scheme.Id = (byte)sidx;

                    settings.Data.AddScheme(scheme);
                }

                var nameChng = sidxChngs.FirstOrDefault(o => o.Alias == "Name");
                if (nameChng != null)
                {
                    scheme.Name = nameChng.Val;
                }

                var xmlChng = sidxChngs.FirstOrDefault(o => o.Alias == "XmlData");
                if (xmlChng != null)
                {
                    // An empty XmlData clears the circuit and keeps the scheme; any other text is
                    // parsed into a new circuit.
                    if (Helper.IsEmpty(xmlChng.Val))
                    {
                        scheme.Circuit = null;
                    }
                    else
                    {
                        scheme.Circuit = OBDETO.Data.UDDG.UDDGCircuit.FromXml(xmlChng.Val);
                    }
                }
            }
        }

        /// <summary>
        /// Group changes by settings subset (protgroup, sys, comms, uddg, ...)
        /// </summary>
        private static Dictionary<CM18BaseSettings, List<CM18ValChange>> GroupChangesBySettings(
            CM18Settings stngObj,
            IEnumerable<CM18ValChange> changes,
            bool throwExp,
            bool createStngsSubsetIfNotExists,
            string fwVerStrForNewlyCreated)
        {
            // Keys are the subset objects, so all changes for one protection group share a list,
            // while each list keeps the order of the incoming changes. With throwExp the first
            // change that resolves to no subset throws and nothing is returned; otherwise such
            // changes are dropped.
            var subsets2chng = new Dictionary<CM18BaseSettings, List<CM18ValChange>>();
            foreach (var chng in changes)
            {
                var stngsSubset = stngObj.GetSettingsSubset(chng.Path, createStngsSubsetIfNotExists, fwVerStrForNewlyCreated);

                if (stngsSubset != null)
                {
                    if (!subsets2chng.ContainsKey(stngsSubset))
                    {
                        subsets2chng.Add(stngsSubset, new List<CM18ValChange>());
                    }

                    subsets2chng[stngsSubset].Add(chng);
                }
                else
                {
                    if (throwExp)
                    {
                        throw new Exception(Helper.Fill("Can't find settings subset for changed RCVal {0}.{1}", chng.Path, chng.Alias));
                    }
                }
            }

            return subsets2chng;
        }

        /// <summary>
        /// Creates missing subsets stamped with fwVerStrForNewlyCreated and throws on any change
        /// that has no subset. Each type-specific merger removes the changes it handles from that
        /// subset's list, and the rest go through MergeChange. For Comms the TCI points run before
        /// the output points.
        /// </summary>
        private static void MergeChanges(
            CM18Settings stngObj,
            IEnumerable<CM18ValChange> changes,
            int rcType,
            string fwVerStrForNewlyCreated)
        {
            //if need to create newly settings parts then plenty changes generating such may be need to skip
            //uniqueness filtering... so do not use uniqueness filtering here
            var chngsSubsets2chngs = GroupChangesBySettings(stngObj, changes, true, true, fwVerStrForNewlyCreated);

            foreach (var sp in chngsSubsets2chngs)
            {
                var stngSubset = sp.Key;
                var chngs = sp.Value;

                //prepare scada points list
                if (stngSubset.Values == null)
                {
                    // MergeChange appends to this list, so it must exist first.
                    stngSubset.Values = new List<CM18Val>();
                }

                if (stngSubset is CM18CommsSettings)
                {
                    MergeChangesTCIPoints((CM18CommsSettings)stngSubset, chngs);
                    MergeChangesIOIOutputPoints((CM18CommsSettings)stngSubset, chngs);
                }
                else if (stngSubset is CM18ProtGroupSettings)
                {
                    MergeChangesProtGroup(stngObj, (CM18ProtGroupSettings)stngSubset, chngs);
                }
                else if (stngSubset is CM18UddgDataWrapper)
                {
                    MergeChangesUDDG(stngObj, (CM18UddgDataWrapper)stngSubset, chngs);
                    // UDDG changes have all been removed from the list by now, so the generic
                    // merge is skipped.
                    continue;
                }

                foreach (var chng in chngs)
                {
                    MergeChange(stngSubset, chng);
                }
            }
        }

        /// <summary>
        /// The version is stamped on existing subsets first; subsets created during the merge get
        /// the same version. Clearing afterwards makes later reads return the merged stored values.
        /// GetUDDG calls this with a null version.
        /// </summary>
        public void MergeChanges(int rcType, string fwVerStr)
        {
            this.SetFwVer(fwVerStr);
            CM18Settings.MergeChanges(this, this.Changes.Values, rcType, fwVerStr);

            this.ValCache.Clear();
            this.Changes.Clear();
        }

        /// <summary>
        /// Returns a new array each time, holding the live change objects; notSaved keeps only
        /// changes still flagged NotSaved.
        /// </summary>
        public ICMValChange[] GetChanges(bool notSaved)
        {
            if (this.Changes == null)
            {
                return new ICMValChange[0];
            }

            if (notSaved)
            {
                return this.Changes.Values.Where(o => o.NotSaved).ToArray();
            }
            else
            {
                return this.Changes.Values.ToArray();
            }
        }

        private void LoadSys(string path)
        {
            this.Sys = CMFilename.Load<CM18SystemSettings>(path, eWellknownObjects.SysSettings);
        }

        /// <summary>
        /// After loading, each protocol entry's Protocol is passed to its point sets, so every
        /// point carries the protocol of the entry that holds it.
        /// </summary>
        private void LoadComms(string path)
        {
            this.Comms = CMFilename.Load<CM18CommsSettings>(path, eWellknownObjects.CommsSettings);

            if (this.Comms != null && this.Comms.SCADAPointProtocols != null)
            {
                foreach (var pp in this.Comms.SCADAPointProtocols)
                {
                    if (pp.PointSets != null)
                    {
                        foreach (var ps in pp.PointSets)
                        {
                            ps.SetProtocolInPoints(pp.Protocol);
                        }
                    }
                }
            }
        }

        private void LoadProt(string path)
        {
            this.Prot = CMFilename.Load<CM18ProtSettings>(path, eWellknownObjects.ProtSettings);
        }

        private void LoadUDDG(string path)
        {
            this.UDDG = CMFilename.Load<CM18UddgDataWrapper>(path, eWellknownObjects.UDDGData);
        }

        private void LoadEnergyMeter(string path)
        {
            this.EnergyMeter = CMFilename.Load<CM18EnergyMeterSettings>(path, eWellknownObjects.EnergyMeterSettings);
        }

        /// <summary>
        /// Replaces all pending changes with the file's; null entries are skipped and loaded
        /// changes are marked saved. Two entries with the same UniqueKey make Dictionary.Add throw.
        /// The value cache is not cleared.
        /// </summary>
        private void LoadChanges(string path)
        {
            var chngs = Helper.DeserializeFromFile<CM18ValChange[]>(path);

            this.Changes.Clear();

            foreach (var chng in chngs)
            {
                if (chng != null)
                {
                    chng.NotSaved = false;
                    this.Changes.Add(chng.UniqueKey, chng);
                }
            }
        }

        /// <summary>
        /// ProtectionFunctions is loaded inline; any kind not listed throws.
        /// </summary>
        private void Load(eWellknownObjects wko, string path)
        {
            switch (wko)
            {
                case eWellknownObjects.CommsSettings:
                    this.LoadComms(path);
                    break;
                case eWellknownObjects.ProtSettings:
                    this.LoadProt(path);
                    break;
                case eWellknownObjects.SysSettings:
                    this.LoadSys(path);
                    break;
                case eWellknownObjects.UDDGData:
                    this.LoadUDDG(path);
                    break;
                case eWellknownObjects.EnergyMeterSettings:
                    this.LoadEnergyMeter(path);
                    break;
                case eWellknownObjects.ProtectionFunctions:
                    this.ProtConf = CMFilename.Load<CM18ProtConfSettings>(path, eWellknownObjects.ProtectionFunctions);
                    break;

                default: throw new Exception(Helper.Fill("Unsupported wko={0} for load settings", wko));
            }
        }

        /// <summary>
        /// A null subset writes nothing. The subset itself is changed before writing: its values
        /// are sorted, and the version and time are set only when given. The file is written with
        /// the subset's own Wko.
        /// </summary>
        private static void Save<T>(T stngs, string path, string fwVer, DateTime? time)
            where T:CM18BaseSettings
        {
            if (stngs == null)
            {
                return;
            }

            stngs.SortValues();

            if (fwVer != null)
            {
                stngs.SetFwVer(fwVer);
            }

            if (time.HasValue)
            {
                stngs.SetTime(time.Value);
            }

            CMFilename.Save<T>(stngs, path, stngs.Wko);
        }

        private void SaveSys(string path, string fwVer, DateTime? time)
        {
            Save<CM18SystemSettings>(this.Sys, path, fwVer, time);
        }

        private void SaveComms(string path, string fwVer, DateTime? time)
        {
            Save<CM18CommsSettings>(this.Comms, path, fwVer, time);
        }

        private void SaveProt(string path, string fwVer, DateTime? time)
        {
            Save<CM18ProtSettings>(this.Prot, path, fwVer, time);
        }

        private void SaveUDDG(string path, string fwVer, DateTime? time)
        {
            Save<CM18UddgDataWrapper>(this.UDDG, path, fwVer, time);
        }

        private void SaveEnergyMeter(string path, string fwVer, DateTime? time)
        {
            Save<CM18EnergyMeterSettings>(this.EnergyMeter, path, fwVer, time);
        }

        private void SaveProtConf(string path, string fwVer, DateTime? time)
        {
            Save<CM18ProtConfSettings>(this.ProtConf, path, fwVer, time);
        }

        /// <summary>
        /// Serialize notSaved changes
        /// </summary>
        private void SaveChanges(string path, IEnumerable<ICMValChange> changesToSave)
        {
            if (this.Changes == null)
            {
                return;
            }

            // A non-null but empty selection writes nothing and keeps the file as it was.
            if (changesToSave != null && changesToSave.Count() == 0)
            {
                return;
            }

            CM18ValChange[] chngs = null;
            if (changesToSave != null)
            {
                // With changes A (saved), B and C (unsaved) and changesToSave = {B}, the file
                // holds A and B; B becomes saved, while C stays unsaved and is absent from the
                // file.
                chngs = this.Changes.Values
                    .Where(o => o.NotSaved == false || (o.NotSaved && changesToSave.Contains(o)))
                    .ToArray();
            }
            else
            {
                chngs = this.Changes.Values.ToArray();
            }
            
            Helper.Serialize(chngs, path);

            // The flags are cleared only after Serialize returns, so a failed write leaves them
            // set.
            foreach (var chng in chngs)
            {
                chng.NotSaved = false;
            }
        }

        /// <summary>
        /// Only the five kinds in SupportedWkos are handled; any other kind throws, including a key
        /// passed through SaveAsHistory.
        /// </summary>
        private void Save(eWellknownObjects wko, string path, string fwVer, DateTime? time)
        {
            switch (wko)
            {
                case eWellknownObjects.CommsSettings:
                    this.SaveComms(path, fwVer, time);
                    break;
                case eWellknownObjects.ProtSettings:
                    this.SaveProt(path, fwVer, time);
                    break;
                case eWellknownObjects.SysSettings:
                    this.SaveSys(path, fwVer, time);
                    break;
                case eWellknownObjects.UDDGData:
                    this.SaveUDDG(path, fwVer, time);
                    break;
                case eWellknownObjects.EnergyMeterSettings:
                    this.SaveEnergyMeter(path, fwVer, time);
                    break;

                default: throw new Exception(Helper.Fill("Unsupported wko={0} for save settings", wko));
            }
        }

        /// <summary>
        /// MemberwiseClone copies Kind and the subset references; each non-null subset is then
        /// replaced by its own Clone, with ObjVersion set to 0 when clearObjVer is true. The clone
        /// gets an empty cache and its own Clone of every pending change.
        /// </summary>
        public CM18Settings Clone(
            bool clearObjVer = false, 
            eCMSettingsKinds? kind = null)
        {
            var cln = (CM18Settings)this.MemberwiseClone();
            if (kind.HasValue)
            { 
                cln.Kind = kind.Value; 
            }

            if (this.Sys != null)
            {
                cln.Sys = this.Sys.Clone();
                if (clearObjVer)
                {
                    cln.Sys.ObjVersion = 0;
                }
            }

            if (this.Comms != null)
            {
                cln.Comms = this.Comms.Clone();
                if (clearObjVer)
                {
                    cln.Comms.ObjVersion = 0;
                }
            }

            if (this.Prot != null)
            {
                cln.Prot = this.Prot.Clone();
                if (clearObjVer)
                {
                    cln.Prot.ObjVersion = 0;
                }
            }

            if (this.UDDG != null)
            {
                cln.UDDG = this.UDDG.Clone();
                if (clearObjVer)
                {
                    cln.UDDG.ObjVersion = 0;
                }
            }

            if (this.EnergyMeter != null)
            {
                cln.EnergyMeter = this.EnergyMeter.Clone();
                if (clearObjVer)
                {
                    cln.EnergyMeter.ObjVersion = 0;
                }
            }

            if (this.ProtConf != null)
            {
                cln.ProtConf = this.ProtConf.Clone();
                if (clearObjVer)
                {
                    cln.ProtConf.ObjVersion = 0;
                }
            }

            // New dictionaries are needed because MemberwiseClone leaves the clone sharing the
            // original's dictionaries.
            cln.ValCache = new Dictionary<int, ICMVal>();
            cln.Changes = new Dictionary<string, CM18ValChange>();

            foreach (var kvpsChng in this.Changes)
            {
                cln.Changes.Add(kvpsChng.Key, kvpsChng.Value.Clone());
            }

            return cln;
        }

        /// <summary>
        /// Same as Clone with Kind set to Current and ObjVersion kept.
        /// </summary>
        ICMSettings ICMSettings.CloneForMergeChanges()
        {
            return this.Clone(false, eCMSettingsKinds.Current);
        }

        /// <summary>
        /// Stamps the version on every subset that exists; missing subsets are not created.
        /// </summary>
        private void SetFwVer(string value)
        {
            if (this.Sys != null)
            {
                this.Sys.SetFwVer(value);
            }

            if (this.Comms != null)
            {
                this.Comms.SetFwVer(value);
            }

            if (this.Prot != null)
            {
                this.Prot.SetFwVer(value);
            }

            if (this.UDDG != null)
            {
                this.UDDG.SetFwVer(value);
            }

            if (this.EnergyMeter != null)
            {
                this.EnergyMeter.SetFwVer(value);
            }

            if (this.ProtConf != null)
            {
                this.ProtConf.SetFwVer(value);
            }
        }

        /// <summary>
        /// First drops every pending change whose key belongs to none of the given nodes, then
        /// groups the nodes by subset and lets each subset filter its own values. A subset that no
        /// node resolves to is not filtered at all.
        /// </summary>
        private void FilterValuesAndChanges(IEnumerable<StructTreeNode> nodes)
        {
            //filter changes
            if (this.Changes != null)
            {
                var removeKeys = new List<string>();
                var nodesChanges = nodes.Select(o => CM18ValChange.GetUniqueKey(o)).ToArray();

                foreach (var kvpChng in this.Changes)
                {
                    if (!nodesChanges.Contains(kvpChng.Key))
                    {
                        removeKeys.Add(kvpChng.Key);
                    }
                }

                foreach (var key in removeKeys)
                {
                    this.Changes.Remove(key);
                }
            }

            //filter values
            var subsets2nodes = new Dictionary<CM18BaseSettings, List<StructTreeNode>>();

            foreach (var node in nodes)
            {
                var settings = this.GetSettingsSubset(node.Path);
                if (settings == null)
                {
                    continue;
                }

                if (!subsets2nodes.ContainsKey(settings))
                {
                    subsets2nodes.Add(settings, new List<StructTreeNode>());
                }
                subsets2nodes[settings].Add(node);
            }

            foreach (var sp in subsets2nodes)
            {
                var settings = sp.Key;
                var subsetNodes = sp.Value;

                settings.FilterValues(subsetNodes);
            }
        }

        /// <summary>
        /// Keeps each change whose key starts with at least one selected path; the break stops a
        /// change from being added twice. The dictionary is replaced only when something was
        /// removed.
        /// </summary>
        private void FilterChanges(string[] selectedPaths)
        {
            if (this.Changes != null && this.Changes.Count > 0)
            {
                var filteredChanges = new Dictionary<string, CM18ValChange>();

                foreach (var chng in this.Changes)
                {
                    foreach (var path in selectedPaths)
                    {
                        if (chng.Key.StartsWith(path))
                        {
                            filteredChanges.Add(chng.Key, chng.Value);
                            break;
                        }
                    }
                }

                if (filteredChanges.Count != this.Changes.Count)
                {
                    this.Changes = filteredChanges;
                }
            }
        }

        /// <summary>
        /// True only when storage gives a non-empty path for the kind and object and a file exists
        /// there.
        /// </summary>
        public static bool SettingsExists(IWellknownObjectStorage storage, eCMSettingsKinds kind, eWellknownObjects wko)
        {
            var wkoPath = storage.GetSettingPath(wko, kind, false);
            return (!Helper.IsEmpty(wkoPath) && File.Exists(wkoPath));
        }

        /// <summary>
        /// ProtConf is not listed. It is not loaded or saved with the regular settings files and is
        /// rebuilt from the functionality configuration.
        /// </summary>
        readonly static eWellknownObjects[] SupportedWkos = new eWellknownObjects[]
        {
            eWellknownObjects.SysSettings,
            eWellknownObjects.ProtSettings,
            eWellknownObjects.CommsSettings,
            eWellknownObjects.UDDGData,
            eWellknownObjects.EnergyMeterSettings
        };

        /// <summary>
        /// Returns null when no supported file exists. The system settings are loaded whenever
        /// present; other objects only when loadFor is null or names them. For loadFor = Comms with
        /// Sys, Prot and Comms files, Sys and Comms load and Prot stays null. ProtConf is always
        /// rebuilt from the functionality configuration, and pending changes are read only for
        /// Current.
        /// </summary>
        public static CM18Settings Load(
            IWellknownObjectStorage storage,
            eCMSettingsKinds kind,
            eWellknownObjects? loadFor)
        {
            CM18Settings result = null;
            foreach (var supportedWko in CM18Settings.SupportedWkos)
            {
                var wkoPath = storage.GetSettingPath(supportedWko, kind, false);
                if (!Helper.IsEmpty(wkoPath) && File.Exists(wkoPath))
                {
                    if (result == null)
                    {
                        result = new CM18Settings();
                        result.Kind = kind;
                    }

                    if (loadFor == null || supportedWko == loadFor.Value || supportedWko == eWellknownObjects.SysSettings)
                    {
                        result.Load(supportedWko, wkoPath);
                    }
                }
            }

            if (result != null)
            {
                //func conf required
                var funcConf = storage.LoadCMFuncConf(kind);
                if (funcConf == null)
                {
                    // A loaded settings object cannot exist without its functionality
                    // configuration.
                    throw new Exception("Recloser functionality configuration not found");
                }
                // The rebuilt protection configuration carries no firmware version.
                result.ProtConf = new CM18ProtConfSettings(funcConf, null);
            }

            if (kind == eCMSettingsKinds.Current)
            {
                var chngsPath = storage.GetSettingsChangesPath(false);
                // Changes are attached only when some settings file was found, since result is
                // null otherwise.
                if (result != null && File.Exists(chngsPath))
                {
                    result.LoadChanges(chngsPath);
                }
            }

            return result;
        }

        /// <summary>
        /// Loads a History object from the given files: only loadFor, the system settings and the
        /// protection functions are read, and files whose path is empty or missing are ignored. No
        /// functionality configuration or pending changes are read, so ProtConf is loaded from its
        /// own file when one is listed.
        /// </summary>
        public static ICMSettings LoadAsHistory(
            Dictionary<eWellknownObjects, CMFilename> files,
            eWellknownObjects loadFor)
        {
            var result = (CM18Settings)null;
            foreach (var kvpWko2Path in files)
            {
                var wko = kvpWko2Path.Key;
                var cmFilename = kvpWko2Path.Value;

                var wkoPath = cmFilename.Path;
                if (!Helper.IsEmpty(wkoPath) && File.Exists(wkoPath))
                {
                    if (result == null)
                    {
                        result = new CM18Settings();
                        result.Kind = eCMSettingsKinds.History;
                    }

                    if (wko != loadFor 
                        && !Helper.In(
                            wko, 
                            eWellknownObjects.SysSettings,
                            eWellknownObjects.ProtectionFunctions))
                    {
                        continue;
                    }

                    result.Load(wko, wkoPath);
                }
            }

            return result;
        }

        /// <summary>
        /// Only Current settings persist edits. The UDDG scheme name cache is refreshed first
        /// so it reflects the pending name edits.
        /// </summary>
        public void SaveChanges(IWellknownObjectStorage storage, IEnumerable<ICMValChange> changesToSave = null)
        {
            if (this.Kind != eCMSettingsKinds.Current)
            {
                return;
            }

            #region [save udschema names]
            // The name cache is refreshed only when UDDG data is present; GetUDNames lays pending
            // Name edits over the stored scheme names.
            if (this.UDDG != null && !this.UDDG.IsEmpty)
            {
                var dict = this.GetUDNames(storage);
                if (dict != null)
                {
                    CM18Settings.SaveUDNameCache(storage, dict);
                }
            }
            #endregion

            #region [save changes]
            if (this.Changes != null)
            {
                var path = storage.GetSettingsChangesPath(true);
                // A null changesToSave writes every pending change.
                this.SaveChanges(path, changesToSave);
            }
            #endregion
        }

        /// <summary>
        /// Writes each supported object that storage has a path for under this object's kind,
        /// stamped with fwVer and with its time left as it is; ProtConf is not written. For
        /// Current, all pending changes and the UDDG name cache are written as well.
        /// </summary>
        public void Save(
            IWellknownObjectStorage storage,
            string fwVer)
        {
            foreach (var wko in CM18Settings.SupportedWkos)
            {
                var path = storage.GetSettingPath(wko, this.Kind, true);
                if (!Helper.IsEmpty(path))
                {
                    this.Save(wko, path, fwVer, null);
                }
            }

            if (this.Kind == eCMSettingsKinds.Current)
            {
                this.SaveChanges(storage, null);
            }
        }

        /// <summary>
        /// Writes only the object kinds the caller lists, stamping fwVer and time on each; an empty
        /// path skips that kind.
        /// </summary>
        public void SaveAsHistory(
            Dictionary<eWellknownObjects, string> files,
            string fwVer,
            DateTime? time)
        {
            foreach (var kvpWko2Path in files)
            {
                var wko = kvpWko2Path.Key;
                var path = kvpWko2Path.Value;

                if (!Helper.IsEmpty(path))
                {
                    this.Save(wko, path, fwVer, time);
                }
            }
        }

        /// <summary>
        /// Compares circuit hashes for a UDDG XmlData change. It is false unless the last read has
        /// that scheme with a circuit. With a stored circuit, the change counts as synchronized
        /// when the stored hash differs from the last read hash and the change's hash equals it;
        /// with no stored circuit, only the second test applies. Hashes missing on the two circuit
        /// objects are computed and kept on them.
        /// </summary>
        private static bool IsUDDGCircuitChangeSynchonized(
            CM18ValChange chng,
            CM18UddgDataWrapper curStngs,
            CM18Settings lastStngs)
        {
            if (
                lastStngs.UDDG != null
                && lastStngs.UDDG.Data != null)
            {
                var lastVal = lastStngs.UDDG.Data.GetScheme(int.Parse(chng.DS));
                if (lastVal != null && lastVal.Circuit != null)
                {
                    if (lastVal.Circuit.Hash == null)
                    {
                        lastVal.Circuit.ComputeHash();
                    }
                    var lastValHash = lastVal.Circuit.Hash;

                    //changed value hash
                    var chngValXml = chng.Val ?? chng.UIVal;
                    var chngVal = OBDETO.Data.UDDG.UDDGCircuit.FromXml(chngValXml);
                    var chngValHash = chngVal == null ? null : chngVal.Hash;

                    //cur value hash
                    string curValHash = null; 
                    var curVal = curStngs.Data == null ? null : curStngs.Data.GetScheme(int.Parse(chng.DS));
                    if (curVal != null && curVal.Circuit != null)
                    {
                        if (curVal.Circuit.Hash == null)
                        {
                            curVal.Circuit.ComputeHash();
                        }
                        curValHash = curVal.Circuit.Hash;
                    }

                    if (curValHash != null)
                    {
                        if (curValHash != lastValHash && chngValHash == lastValHash)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (chngValHash == lastValHash)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// TrimEnd removes any trailing run of these characters, so a value ending in ".500Z" ends
        /// in ".5" after trimming.
        /// </summary>
        readonly static char[] DATE_TRIMS = new char[] { 'Z', '0' };

        /// <summary>
        /// Only the stored value is trimmed; the change and last read values are compared as they
        /// are. With a stored value, the change counts as synchronized when the trimmed stored
        /// value differs from the last read and the change equals it; without one, only the
        /// equality is needed. lastRead must not be null; the caller checks it.
        /// </summary>
        private static bool IsDateTimeChangeSynchonized(
            CM18ValChange chng,
            CM18Val cur, 
            ICMVal lastRead)
        {
            var chngVal = chng.Val;
            var prevVal = lastRead.Val;

            if (cur != null)
            {
                var curVal = cur.Val==null?null:cur.Val.TrimEnd(DATE_TRIMS);
                if (curVal != prevVal && chngVal == prevVal)
                {
                    return true;
                }
            }
            else
            {
                if (chngVal == prevVal)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the pending changes belonging to curStngs that the last device read already
        /// reports. Besides the UDDG and date rules, a change counts when the stored value differs
        /// from the last read and the change equals the last read: stored "10", change "20", read
        /// "20" is included, while stored "20", read "20" is not, since the device did not move.
        /// With no stored value only equality with the last read is needed.
        /// </summary>
        private List<CM18ValChange> GetSynchronizedChanges(
            CM18BaseSettings curStngs,
            CM18Settings lastReadStngs)
        {
            var result = new List<CM18ValChange>();

            var isUDDG = (curStngs is CM18UddgDataWrapper);

            foreach (var kvpChng in this.Changes)
            {
                var chng = kvpChng.Value;
                // Membership is by subset reference, so a change in group 2 is skipped while group
                // 1 is being checked.
                var stngs = this.GetSettingsSubset(chng.Path);

                if (stngs != curStngs)
                {
                    continue;
                }

                if (isUDDG && chng.Alias == "XmlData")
                {
                    if (IsUDDGCircuitChangeSynchonized(chng, curStngs as CM18UddgDataWrapper, lastReadStngs))
                    {
                        result.Add(chng);
                    }
                }
                else
                {
                    var lastVal = lastReadStngs.GetVal(chng.Path, chng.Alias, chng.DS, chng.DP);
                    // A change whose value the last read lacks is never included.
                    if (lastVal != null)
                    {
                        // Reads the stored value, not the pending change, through the path-based
                        // overload.
                        var curVal = this.GetVal(chng.Path, chng.Alias, chng.DS, chng.DP) as CM18Val;

                        if (chng.VT == eAtomTypes.Datetime)
                        {
                            if (IsDateTimeChangeSynchonized(chng, curVal, lastVal))
                            {
                                result.Add(chng);
                            }
                        }
                        else
                        {
                            if (curVal != null)
                            {
                                var same = chng.Val == lastVal.Val;

                                if (chng.VT == eAtomTypes.Float)
                                {
                                    // Floats compare as numbers, so a change "1.50" and a read
                                    // "1.5" count as equal.
                                    same = (chng.AsDouble == lastVal.AsDouble);
                                }

                                if (curVal.Val != lastVal.Val)
                                {
                                    if (same)
                                    {
                                        result.Add(chng);
                                    }
                                }
                            }
                            else
                            {
                                if (chng.Val == lastVal.Val)
                                {
                                    result.Add(chng);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Folds into the stored Current settings those edits the device already reports,
        /// under the last read firmware version. It then writes that object back.
        /// </summary>
        public void MergeWithLastRead(
            IWellknownObjectStorage storage,
            eWellknownObjects wko,
            ICMSettings lastReadStngs,
            StructTree cmProfile,
            int rcType)
        {
            // lastReadStngs must be a CM18Settings; the cast throws otherwise.
            var lastReadCMSettings = (CM18Settings)lastReadStngs;
            // The last read version is compared with the stored one below and stamped on whatever
            // is merged and saved.
            var fwVer = lastReadStngs.GetFwVersion(wko);

            var prefix = cmProfile.StructAlias + "." + CM18Settings.GetWkoPathPart(wko);
            cmProfile.Nodes
                .Where(o =>
                    (o.IsScaleFwDependent || o.IsValUnitsFwDependent)
                    && o.Path.StartsWith(prefix))
                .ToArray();

            //remove user changes made after echo confuguration changed
            var addChngs = new List<CM18ValChange>();
            {
                if (wko == eWellknownObjects.CommsSettings)
                {
                    // Comms and Prot append to the list; each protection group is checked as its
                    // own subset.
                    var changedVals = this.GetSynchronizedChanges(this.Comms, lastReadCMSettings);
                    addChngs.AddRange(changedVals);
                }
                else if (wko == eWellknownObjects.ProtSettings)
                {
                    if (this.Prot != null && this.Prot.Groups != null)
                    {
                        foreach (var protGrp in this.Prot.Groups)
                        {
                            var changedVals = this.GetSynchronizedChanges(protGrp, lastReadCMSettings);
                            addChngs.AddRange(changedVals);
                        }
                    }
                }
                else if (wko == eWellknownObjects.SysSettings)
                {
                    // The other kinds replace the list with their subset's result.
                    addChngs = this.GetSynchronizedChanges(this.Sys, lastReadCMSettings);
                }
                else if (wko == eWellknownObjects.UDDGData)
                {
                    addChngs = this.GetSynchronizedChanges(this.UDDG, lastReadCMSettings);
                }
                else if (wko == eWellknownObjects.EnergyMeterSettings)
                {
                    addChngs = this.GetSynchronizedChanges(this.EnergyMeter, lastReadCMSettings);
                }
                else
                {
                    // ProtectionFunctions and any other kind not listed throw here.
                    throw new Exception(Helper.Fill("Unsupported wko={0} for save settings", wko));
                }
            }

            // && binds tighter than ||, so this runs when there are synchronized changes, or when
            // the versions differ for any kind but UDDG. A UDDG object with no synchronized
            // changes is not rewritten even after a version change.
            if (addChngs.Count > 0 || this.GetFwVersion(wko) != fwVer && wko != eWellknownObjects.UDDGData)
            {
                CM18Settings.MergeChanges(this, addChngs, rcType, fwVer);

                var path = storage.GetSettingPath(wko, eCMSettingsKinds.Current, true);
                // Only the one object kind is written, to its Current path.
                this.Save(wko, path, fwVer, null);
            }
        }

        public void SetUDDG(OBDETO.Data.UDDG.UDDGData data)
        {
            // Replaces the whole wrapper; pending UDDG changes still hold and are applied on the
            // next merge.
            this.UDDG = CM18UddgDataWrapper.Create(data);
        }

        public OBDETO.Data.UDDG.UDDGData GetUDDG()
        {
            // Merging on a clone returns the data with pending edits applied while this object
            // keeps its own changes and cache.
            var settings = this.Clone();
            settings.MergeChanges(1, null);

            return settings.UDDG == null ? null : settings.UDDG.Data;
        }

        public CM18UddgDataWrapper GetUDDGWrapper()
        {
            // Returns the live wrapper without pending edits applied.
            return this.UDDG;
        }

        /// <summary>
        /// Pending Name edits take precedence. The other slots, up to UDDG_SCHEMA_NUM, fall back to
        /// the stored scheme names. The stored UDDG file is loaded when it is not in memory.
        /// Returns null for any kind other than Current.
        /// </summary>
        public Dictionary<int, string> GetUDNames(
            IWellknownObjectStorage storage)
        {
            if (this.Kind != eCMSettingsKinds.Current)
            {
                return null;
            }

            // When no UDDG data is in memory it is loaded into this object from the Current file,
            // which stays loaded after the call.
            if (this.UDDG == null)
            {
                var uddgPath = storage.GetSettingPath(eWellknownObjects.UDDGData, eCMSettingsKinds.Current, false);
                if (!Helper.IsEmpty(uddgPath) && File.Exists(uddgPath))
                {
                    this.LoadUDDG(uddgPath);
                }
            }

            var result = new Dictionary<int, string>();

            if (this.Changes != null && this.Changes.Count > 0)
            {
                foreach (var kvpChng in this.Changes)
                {
                    var chng = kvpChng.Value;
                    if (chng.Path.Contains(".UDDG.") && chng.Alias == "Name")
                    {
                        // A pending Name is taken even when it is empty, so a scheme the merge
                        // would remove can still appear here with an empty name.
                        result.Add(Convert.ToInt32(chng.DS), chng.Val);
                    }
                }
            }

            if (this.UDDG != null && !this.UDDG.IsEmpty)
            {
                // Slots not named by a pending edit are filled from stored schemes: pending "A"
                // for slot 2 with stored schemes 0 "X" and 2 "Y" gives {2: "A", 0: "X"}.
                for (int i = 0; i < CM18UddgDataConverter.UDDG_SCHEMA_NUM; i++)
                {
                    if (result.ContainsKey(i) == false)
                    {
                        var scheme = this.UDDG.Data.GetScheme(i);
                        if (scheme != null)
                        {
                            result.Add(i, scheme.Name);
                        }
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Returns null when the cache file is absent or cannot be read. A file that fails,
        /// including one with a repeated SchemeId, is deleted so the next call rebuilds it.
        /// </summary>
        private static Dictionary<int, string> LoadUDNameCache(IWellknownObjectStorage storage)
        {
            var cashPath = storage.GetUDNameCachePath(false);
            if (File.Exists(cashPath))
            {
                try
                {
                    var udNms = Helper.DeserializeFromFile<List<UDName>>(cashPath);

                    var result = new Dictionary<int, string>();
                    foreach (var udNm in udNms)
                    {
                        result.Add(udNm.SchemeId, udNm.Name);
                    }

                    return result;
                }
                catch (Exception)
                {
                    File.Delete(cashPath);
                }
            }

            return null;
        }

        /// <summary>
        /// Writes the whole dictionary as a list of scheme id and name pairs, replacing any earlier
        /// cache file.
        /// </summary>
        private static void SaveUDNameCache(IWellknownObjectStorage storage, Dictionary<int, string> dict)
        {
            var cashPath = storage.GetUDNameCachePath(true);

            var nms = new List<UDName>();

            foreach (var kp in dict)
            {
                nms.Add(new UDName(kp.Key, kp.Value));
            }

            Helper.Serialize(nms, cashPath);
        }

        /// <summary>
        /// Uses the cache when it reads; otherwise builds names from a bare Current object holding
        /// only the pending changes, where GetUDNames loads the stored UDDG file. Because that
        /// object is Current, the result is never null, so the cache is always written on this
        /// path.
        /// </summary>
        public static Dictionary<int, string> LoadAndGetUDNames(IWellknownObjectStorage storage)
        {
            var result = CM18Settings.LoadUDNameCache(storage);
            if (result != null)
            {
                return result;
            }

            var chngsSetts = new CM18Settings();
            chngsSetts.Kind = eCMSettingsKinds.Current;
            var chngsPath = storage.GetSettingsChangesPath(false);

            if (File.Exists(chngsPath))
            {
                chngsSetts.LoadChanges(chngsPath);
            }

            result = chngsSetts.GetUDNames(storage);
            if (result != null)
            {
                CM18Settings.SaveUDNameCache(storage, result);
            }

            return result;
        }

        #region functionality on data.tcc library

        public OBDETO.Data.TCC.TCCLibrary[] GetTCCLibs()
        {
            return new OBDETO.Data.TCC.TCCLibrary[] { };
        }

        #endregion

        public string[] GetReferencedTCCLibKeys(int rcType)
        {
            return null;
        }

        /// <summary>
        /// Copies src's values into the subset of the same type in this object, casting each to
        /// CM18Val, which throws for any other type. The target subset must already exist. A
        /// protection group is found by position GroupNo - 1, so the groups must be in order from
        /// 1. UDDG and any other type throw an ArgumentException.
        /// </summary>
        internal void SetValues(CM18BaseSettings src)
        {
            var vals = src.Values.Select(o => (CM18Val)o).ToList();

            if (src is CM18SystemSettings)
            {
                this.Sys.Values = vals;
            }
            else if (src is CM18CommsSettings)
            {
                this.Comms.Values = vals;
            }
            else if (src is CM18ProtGroupSettings)
            {
                this.Prot.Groups[((CM18ProtGroupSettings)src).GroupNo - 1].Values = vals;
            }
            else if (src is CM18EnergyMeterSettings)
            {
                this.EnergyMeter.Values = vals;
            }
            else if (src is CM18ProtConfSettings)
            {
                this.ProtConf.Values = vals;
            }
            else
            {
                throw new ArgumentException("src");
            }
        }

        public void SetFuncConf(OBDETO.Data.CMFuncConf funcConf)
        {
            // Rebuilds the protection configuration keeping its firmware version, so ProtConf must
            // not be null when this is called.
            this.ProtConf = new CM18ProtConfSettings(funcConf, this.ProtConf.FwVerStr);
        }
    }
}
