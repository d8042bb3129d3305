/*
 * Wraps one protection-configuration settings object and keeps user edits to its values in memory
 * until they are merged into it and written to disk. Reads go through GetVal, which returns a
 * pending CM18ValChange for a node when one exists and otherwise the stored value, and caches the
 * result per node id. SetVal records or updates a change keyed by the node's unique key and points
 * the cache at it. MergeChanges folds the changes into the settings by DS/DP pair, and the Save
 * and SaveChanges methods then write the settings through IWellknownObjectStorage. ezProt is the
 * only well-known object this wrapper loads, saves or reports on.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.CM18.Settings;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data.TCC;
using OBDETO.Data.UDDG;
using OBDETO.CM18.Mellerio;

namespace OBDETO.CM18
{
    public sealed partial class CM18ProtConfWrapper : ICMSettings
    {
        /// <summary>
        /// Per-node cache of what GetVal returned, keyed by node id; it holds either a stored
        /// CM18Val or a CM18ValChange, and is cleared whenever Changes is merged or filtered.
        /// </summary>
        private Dictionary<int, ICMVal> ValCache;

        /// <summary>
        /// Pending edits keyed by CM18ValChange.GetUniqueKey of the edited node, so one node has at
        /// most one change.
        /// </summary>
        private Dictionary<string, CM18ValChange> Changes;
        /// <summary>
        /// The wrapped settings; null when the wrapper was loaded and no file was read for ezProt.
        /// </summary>
        private CM18ProtConfSettings ProtConf;

        /// <summary>
        /// Drives the static Load and the save loops; ezProt is its only entry.
        /// </summary>
        private static readonly eWellknownObjects[] SupportedWkos = new eWellknownObjects[] { eWellknownObjects.ezProt };

        /// <summary>
        /// Used by the static loaders; ProtConf is left null until a file is loaded.
        /// </summary>
        private CM18ProtConfWrapper()
        {
            ValCache = new Dictionary<int, ICMVal>();
            Changes = new Dictionary<string, CM18ValChange>();
        }

        /// <param name="fwVer">
        /// Версия прошивки
        /// </param>
        public CM18ProtConfWrapper(string fwVer, eCMSettingsKinds kind = eCMSettingsKinds.Undefined)
            : this()
        {
            this.Kind = kind;
            ProtConf = new CM18ProtConfSettings(fwVer);
        }

        public CM18ProtConfWrapper(CMFuncConf funcConf, string fwVer, eCMSettingsKinds kind)
            : this()
        {
            this.Kind = kind;
            ProtConf = new CM18ProtConfSettings(funcConf, fwVer);
        }

        public eCMSettingsKinds Kind { get; private set; }

        /// <summary>
        /// Resolves a value path to the settings object that owns it; only paths matching
        /// CM18ProtConfSettings are recognised. A matching path still returns null when ProtConf is
        /// null and createIfNotExists is false.
        /// </summary>
        private CM18BaseSettings GetSettingsSubset(string path, bool createIfNotExists = false, string fwVerStrForNewlyCreated = null)
        {
            if (Helper.IsEmpty(path))
            {
                return null;
            }

            if (CM18ProtConfSettings.IsPathMatch(path))
            {
                if (this.ProtConf == null)
                {
                    if (createIfNotExists)
                    {
                        ProtConf = new CM18ProtConfSettings(fwVerStrForNewlyCreated);
                    }
                }

                return this.ProtConf;
            }

            return null;
        }

        /// <summary>
        /// Only ezProt is recognised; other objects, or a missing ProtConf, give null.
        /// </summary>
        public DateTime? GetTime(eWellknownObjects wko)
        {
            eWellknownObjects target = wko;

            switch (target)
            {
                case eWellknownObjects.ezProt:
                    return this.ProtConf == null ? (DateTime?)null : this.ProtConf.Time;
            }

            return null;
        }

        public string GetFwVersion(eWellknownObjects wko)
        {
            eWellknownObjects target = wko;

            switch (target)
            {
                case eWellknownObjects.ezProt:
                    return this.ProtConf == null ? null : this.ProtConf.FwVerStr;
            }

            return null;
        }

        /// <summary>
        /// True only when ProtConf exists and holds data; a loaded but empty configuration counts
        /// as absent.
        /// </summary>
        public bool Exists(eWellknownObjects wko)
        {
            eWellknownObjects target = wko;

            switch (target)
            {
                case eWellknownObjects.ezProt:
                    return this.ProtConf != null && this.ProtConf.IsEmpty == false;
            }

            return false;
        }

        /// <summary>
        /// Reads the stored value only, ignoring pending changes and the cache; null for an empty
        /// or unrecognised path.
        /// </summary>
        private ICMVal GetVal(string path, string alias, string lastDS, string lastDP, bool throwExcp = false)
        {
            if (Helper.IsEmpty(path))
            {
                return null;
            }

            CM18BaseSettings subSets = GetSettingsSubset(path, false);
            if (subSets == null)
            {
                return null;
            }

            return subSets.GetVal(path, alias, lastDS, lastDP, throwExcp);
        }

        private CM18ValChange GetValChange(StructTreeNode node)
        {
            string key = CM18ValChange.GetUniqueKey(node);

            CM18ValChange chng = null;
            if (Changes.TryGetValue(key, out chng))
            {
                return chng;
            }

            return null;
        }

        /// <summary>
        /// With noCache the stored value is read directly, so pending changes are not seen.
        /// Otherwise a cached result is returned if present; if not, a pending change wins over the
        /// stored value, and a change whose stored counterpart was never filled is given it first.
        /// </summary>
        public ICMVal GetVal(StructTreeNode node, Version fwVer, bool throwExcp = false, bool noCache = false)
        {
            if (node == null)
            {
                return null;
            }

            if (noCache)
            {
                return this.GetVal(node.Path, ((StructMember)node).Alias, node.LastDS, node.LastDP, throwExcp);
            }

            ICMVal val = null;
            if (ValCache.TryGetValue(node.NodeId, out val))
            {
                return val;
            }

            // A null placeholder is stored before the lookup and replaced at the end; if the
            // lookup throws, the entry stays null and later cached calls for this node return
            // null.
            ValCache.Add(node.NodeId, null);

            ICMVal v = null;
            CM18ValChange chng = GetValChange(node);
            if (chng == null)
            {
                v = GetVal(node.Path, ((StructMember)node).Alias, node.LastDS, node.LastDP, throwExcp);
            }
            else
            {
                // The change object records the value it started from once; it is filled from the
                // stored value the first time it is read.
                if (!chng.IsCMValueInitialized)
                {
                    ICMVal o = GetVal(node.Path, ((StructMember)node).Alias, node.LastDS, node.LastDP, throwExcp);
                    if (o != null)
                    {
                        chng.SetCMValue(o, node, fwVer);
                    }
                }

                v = chng;
            }

            ValCache[node.NodeId] = v;
            return v;
        }

        /// <summary>
        /// The first edit of a node creates a change seeded with its current value; later edits
        /// reuse it. The cache entry is then pointed at the change so the next GetVal returns the
        /// edited value.
        /// </summary>
        public void SetVal(StructTreeNode node, Version fwVer, object val, bool userInput)
        {
            string key = CM18ValChange.GetUniqueKey(node);

            CM18ValChange chng = null;
            if (!Changes.ContainsKey(key))
            {
                // Goes through the cached GetVal, so an earlier read of this node is reused.
                CM18Val cm18Val = GetVal(node, fwVer, false, false) as CM18Val;
                if (cm18Val == null)
                {
                    // A null value for an atom of type C becomes an empty CM18Val at the node's
                    // DS/DP instead of being converted from the UI value.
                    if (val == null && ((StructMember)node).AtomTypeId == eAtomTypes.C)
                    {
                        cm18Val = new CM18Val() { VT = eAtomTypes.C, DS = node.LastDS, DP = node.LastDP };
                    }
                    else
                    {
                        cm18Val = CM18Val.CreateFromUIVal(val, node, fwVer);
                    }
                }

                chng = new CM18ValChange(node, cm18Val, userInput);
                Changes.Add(key, chng);
            }
            else
            {
                chng = Changes[key];
            }

            chng.SetUIValue(val, node, userInput, fwVer);

            ValCache[node.NodeId] = chng;
        }

        /// <summary>
        /// Buckets changes by the settings object their path resolves to. Changes that resolve to
        /// nothing either throw or are silently dropped, depending on throwExp.
        /// </summary>
        private static Dictionary<CM18BaseSettings, List<CM18ValChange>> GroupChangesBySettings(CM18ProtConfWrapper stngObj, IEnumerable<CM18ValChange> changes, bool throwExp, bool createStngsSubsetIfNotExists, string fwVerStrForNewlyCreated)
        {
            Dictionary<CM18BaseSettings, List<CM18ValChange>> dict = new Dictionary<CM18BaseSettings, List<CM18ValChange>>();

            CM18BaseSettings stngs;
            foreach (CM18ValChange chng in changes)
            {
                stngs = stngObj.GetSettingsSubset(chng.Path, createStngsSubsetIfNotExists, fwVerStrForNewlyCreated);
                if (stngs == null)
                {
                    if (throwExp)
                    {
                        throw new Exception(Helper.Fill("Can't find settings subset for changed RCVal {0}.{1}", chng.Path, chng.Alias));
                    }
                }
                else
                {
                    if (!dict.ContainsKey(stngs))
                    {
                        dict.Add(stngs, new List<CM18ValChange>());
                    }

                    dict[stngs].Add(chng);
                }
            }

            return dict;
        }

        /// <summary>
        /// Applies changes to the settings values matched by DS and DP. Throws if any change's path
        /// has no settings subset, and creates ProtConf with fwVerStrForNewlyCreated if it is
        /// missing.
        /// </summary>
        private static void MergeChanges(CM18ProtConfWrapper stngObj, IEnumerable<CM18ValChange> changes, string fwVerStrForNewlyCreated)
        {
            Dictionary<CM18BaseSettings, List<CM18ValChange>> dict = GroupChangesBySettings(stngObj, changes, true, true, fwVerStrForNewlyCreated);

            CM18BaseSettings stngs;
            List<CM18ValChange> chngList;
            CM18Val find;
            CM18Val t;
            foreach (KeyValuePair<CM18BaseSettings, List<CM18ValChange>> kv in dict)
            {
                stngs = kv.Key;
                chngList = kv.Value;

                new List<CM18Val>();

                // A settings object read without values gets an empty list so that new values can
                // be appended.
                if (stngs.Values == null)
                {
                    stngs.Values = new List<CM18Val>();
                }

                foreach (CM18ValChange chng in chngList)
                {
                    // A match on DS and DP only replaces Val and keeps the existing VT; for
                    // example, a change at DS "3", DP "7" overwrites that entry, and without a
                    // match ToRCVal adds a new entry.
                    find = stngs.Values.FirstOrDefault(o => o.DS == chng.DS && o.DP == chng.DP);
                    if (find != null)
                    {
                        find.Val = chng.Val;
                    }
                    else
                    {
                        t = chng.ToRCVal();
                        stngs.Values.Add(t);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the firmware version on an existing ProtConf, merges every pending change, then
        /// empties Changes and the cache so that later reads see the merged values.
        /// </summary>
        public void MergeChanges(string fwVerStr)
        {
            SetFwVer(fwVerStr);
            MergeChanges(this, this.Changes.Values, fwVerStr);
            ValCache.Clear();
            Changes.Clear();
        }

        /// <summary>
        /// notSaved true returns only the changes still flagged NotSaved; an absent dictionary
        /// gives an empty array.
        /// </summary>
        public ICMValChange[] GetChanges(bool notSaved)
        {
            if (Changes == null)
            {
                return new ICMValChange[0];
            }

            if (notSaved)
            {
                return Changes.Values.Where(o => o.NotSaved).ToArray();
            }
            else
            {
                return Changes.Values.ToArray();
            }
        }

        private void LoadProtConf(string path)
        {
            this.ProtConf = CMFilename.Load<CM18ProtConfSettings>(path, eWellknownObjects.ezProt);
        }

        private void Load(eWellknownObjects wko, string path)
        {
            if (wko == eWellknownObjects.ezProt)
            {
                LoadProtConf(path);
                return;
            }

            throw new Exception(Helper.Fill("Unsupported wko={0} for load settings", wko));
        }

        /// <summary>
        /// Values are sorted before writing; fwVer and time overwrite the stored ones only when
        /// given. A null settings object writes nothing.
        /// </summary>
        private static void Save<T>(T stngs, string path, string fwVer, DateTime? time)
            where T : CM18BaseSettings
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

            if (time != null)
            {
                stngs.SetTime(time.Value);
            }

            CMFilename.Save<T>(stngs, path, stngs.Wko);
        }

        /// <summary>
        /// CalcHasSide2 runs before every save so the stored flag reflects the current values.
        /// </summary>
        private void SaveProtConf(string path, string fwVer, DateTime? time)
        {
            if (this.ProtConf != null)
            {
                this.ProtConf.CalcHasSide2();
            }

            Save(this.ProtConf, path, fwVer, time);
        }

        private void Save(eWellknownObjects wko, string path, string fwVer, DateTime? time)
        {
            if (wko == eWellknownObjects.ezProt)
            {
                SaveProtConf(path, fwVer, time);
                return;
            }

            throw new Exception(Helper.Fill("Unsupported wko={0} for save settings", wko));
        }

        /// <summary>
        /// The shallow copy is followed by a deep copy of ProtConf and of each change; the cache
        /// starts empty, so the copy never returns values cached by the original.
        /// </summary>
        public CM18ProtConfWrapper Clone(eCMSettingsKinds? kind = null)
        {
            CM18ProtConfWrapper res = (CM18ProtConfWrapper)this.MemberwiseClone();
            if (kind != null)
            {
                res.Kind = kind.Value;
            }

            if (this.ProtConf != null)
            {
                res.ProtConf = this.ProtConf.Clone();
            }

            res.ValCache = new Dictionary<int, ICMVal>();
            res.Changes = new Dictionary<string, CM18ValChange>();
            foreach (KeyValuePair<string, CM18ValChange> kv in Changes)
            {
                res.Changes.Add(kv.Key, kv.Value.Clone());
            }

            return res;
        }

        private void SetFwVer(string value)
        {
            if (this.ProtConf != null)
            {
                this.ProtConf.SetFwVer(value);
            }
        }

        /// <summary>
        /// Drops changes whose key matches none of the given nodes, lets each settings subset
        /// filter its values to the nodes under it, and clears the cache.
        /// </summary>
        private void FilterValuesAndChanges(IEnumerable<StructTreeNode> nodes)
        {
            if (this.Changes != null)
            {
                List<string> unusedKeys = new List<string>();
                string[] uniqKeys = nodes.Select(o => CM18ValChange.GetUniqueKey(o)).ToArray();
                foreach (KeyValuePair<string, CM18ValChange> kv in this.Changes)
                {
                    if (!uniqKeys.Contains(kv.Key))
                    {
                        unusedKeys.Add(kv.Key);
                    }
                }

                foreach (string key in unusedKeys)
                {
                    this.Changes.Remove(key);
                }
            }

            {
                Dictionary<CM18BaseSettings, List<StructTreeNode>> dict = new Dictionary<CM18BaseSettings, List<StructTreeNode>>();

                CM18BaseSettings stngs;
                foreach (StructTreeNode node in nodes)
                {
                    stngs = GetSettingsSubset(node.Path);
                    if (stngs != null)
                    {
                        if (!dict.ContainsKey(stngs))
                        {
                            dict.Add(stngs, new List<StructTreeNode>());
                        }

                        dict[stngs].Add(node);
                    }
                }

                CM18BaseSettings stng;
                List<StructTreeNode> snodes;
                foreach (KeyValuePair<CM18BaseSettings, List<StructTreeNode>> kv in dict)
                {
                    stng = kv.Key;
                    snodes = kv.Value;

                    stng.FilterValues(snodes);
                }
            }

            ValCache.Clear();
        }

        /// <summary>
        /// Keeps a change only if its key starts with one of the selected paths. The cache is
        /// cleared only when something was actually removed.
        /// </summary>
        private void FilterChanges(string[] selectedPaths)
        {
            if (this.Changes != null && this.Changes.Count > 0)
            {
                Dictionary<string, CM18ValChange> filtered = new Dictionary<string, CM18ValChange>();

                foreach (KeyValuePair<string, CM18ValChange> kv in this.Changes)
                {
                    foreach (string path in selectedPaths)
                    {
                        if (kv.Key.StartsWith(path))
                        {
                            filtered.Add(kv.Key, kv.Value);
                            break;
                        }
                    }
                }

                if (filtered.Count != this.Changes.Count)
                {
                    this.Changes = filtered;
                    ValCache.Clear();
                }
            }
        }

        /// <summary>
        /// True when storage gives a non-empty path and a file exists there.
        /// </summary>
        public static bool SettingsExists(IWellknownObjectStorage storage, eCMSettingsKinds kind, eWellknownObjects wko)
        {
            string path = storage.GetSettingPath(wko, kind);
            return !Helper.IsEmpty(path) && File.Exists(path);
        }

        /// <summary>
        /// Returns null when no supported file exists. If a file exists but loadFor names another
        /// object, the wrapper is returned with ProtConf still null.
        /// </summary>
        public static CM18ProtConfWrapper Load(IWellknownObjectStorage storage, eCMSettingsKinds kind, eWellknownObjects? loadFor)
        {
            CM18ProtConfWrapper settings = null;

            string path;
            foreach (eWellknownObjects wko in SupportedWkos)
            {
                path = storage.GetSettingPath(wko, kind);
                if (!Helper.IsEmpty(path) && File.Exists(path))
                {
                    if (settings == null)
                    {
                        settings = new CM18ProtConfWrapper();
                        settings.Kind = kind;
                    }

                    if (loadFor == null || wko == loadFor.Value)
                    {
                        settings.Load(wko, path);
                    }
                }
            }

            return settings;
        }

        /// <summary>
        /// Same as Load but takes paths from the given files and marks the result as History; only
        /// the entry for loadFor is read.
        /// </summary>
        public static ICMSettings LoadAsHistory(Dictionary<eWellknownObjects, CMFilename> files, eWellknownObjects loadFor)
        {
            CM18ProtConfWrapper settings = null;

            eWellknownObjects wko;
            CMFilename cmFile;
            string path;
            foreach (KeyValuePair<eWellknownObjects, CMFilename> kv in files)
            {
                wko = kv.Key;
                cmFile = kv.Value;

                path = cmFile.Path;
                if (!Helper.IsEmpty(path) && File.Exists(path))
                {
                    if (settings == null)
                    {
                        settings = new CM18ProtConfWrapper();
                        settings.Kind = eCMSettingsKinds.History;
                    }

                    if (wko == loadFor)
                    {
                        settings.Load(wko, path);
                    }
                }
            }

            return settings;
        }

        public void SaveChanges(IWellknownObjectStorage storage, IEnumerable<ICMValChange> changesToSave = null)
        {
            // Only Current (editing) settings are persisted through this method. Any other kind returns without
            // doing anything.
            if (this.Kind != eCMSettingsKinds.Current)
            {
                return;
            }

            // An empty list saves nothing, while null means every pending change.
            if (changesToSave != null && changesToSave.Count() == 0)
            {
                return;
            }

            if (this.Changes != null)
            {
                CM18ValChange[] changesToSaveCM18 = null;
                if (changesToSave != null)
                {
                    // Changes already marked saved are always included; unsaved ones only when
                    // they are listed in changesToSave.
                    changesToSaveCM18 = this.Changes.Values.Where(o => o.NotSaved == false || (o.NotSaved == true && changesToSave.Contains(o))).ToArray();
                }
                else
                {
                    changesToSaveCM18 = this.Changes.Values.ToArray();
                }

                string fwVer = GetFwVersion(eWellknownObjects.ezProt);
                // The firmware version is read before the merge, so it is null when ProtConf does
                // not exist yet, and ProtConf is then created with that null version.
                MergeChanges(this, changesToSaveCM18, fwVer);

                foreach (CM18ValChange chng in changesToSaveCM18)
                {
                    chng.NotSaved = false;
                    // Merged changes are removed from Changes; changes not selected stay pending.
                    Changes.Remove(chng.UniqueKey);
                }

                foreach (eWellknownObjects wko in SupportedWkos)
                {
                    string path = storage.GetSettingPath(wko, this.Kind, true);
                    if (!Helper.IsEmpty(path))
                    {
                        Save(wko, path, fwVer, null);
                    }
                }
            }
        }

        /// <summary>
        /// For Current (editing) settings all changes are merged first. Other kinds save the stored values as
        /// they are.
        /// </summary>
        public void Save(IWellknownObjectStorage storage, string fwVer)
        {
            if (this.Kind == eCMSettingsKinds.Current)
            {
                this.MergeChanges(fwVer);
            }

            string path;
            foreach (eWellknownObjects wko in SupportedWkos)
            {
                path = storage.GetSettingPath(wko, this.Kind, true);
                if (!Helper.IsEmpty(path))
                {
                    Save(wko, path, fwVer, null);
                }
            }
        }


        /// <summary>
        /// Stored values come first, ordered by DS then DP, followed by pending changes in
        /// dictionary order. A DS/DP pair that is both stored and changed appears twice, and
        /// nothing is returned when ProtConf is null.
        /// </summary>
        public CMVal[] GetValues()
        {
            List<CMVal> vals = new List<CMVal>();
            if (this.ProtConf != null)
            {
                if (this.ProtConf.Values != null)
                {
                    vals.Capacity = this.ProtConf.Values.Count;
                    CMVal cmv;
                    foreach (CM18Val val in this.ProtConf.Values.OrderBy(o => o.DS).ThenBy(o => o.DP))
                    {
                        cmv = new CMVal()
                        {
                            DS = val.DS,
                            DP = val.DP,
                            Atom = val.VT,
                            Val = val.Val
                        };
                        vals.Add(cmv);
                    }
                }

                CMVal cmv2;
                foreach (CM18ValChange val in this.Changes.Values)
                {
                    cmv2 = new CMVal()
                    {
                        DS = val.DS,
                        DP = val.DP,
                        Atom = val.VT,
                        Val = val.Val
                    };
                    vals.Add(cmv2);
                }
            }

            return vals.ToArray();
        }

        #region ICMSettings Members

        public void SetRCType(int rcType)
        {
        }

        #endregion
    }
}
