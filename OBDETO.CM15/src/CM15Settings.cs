/*
 * Keeps one recloser's settings as five optional subsets (Sys, Prot with its groups, Comms, UDDG,
 * EnergyMeter), together with a dictionary of pending user edits keyed per tree node and a
 * per-node read cache. Reads go from GetVal(node) to the cache, then to a pending change, then to
 * the subset chosen by matching substrings in the node path, with Prot group TCC aliases computed
 * on the fly. SetVal records edits only in Changes. MergeChanges later groups those edits by
 * subset, applies per-subset special cases, writes the rest by DS/DP, and then empties Changes and
 * the cache. Load, Save, MergeWithLastRead and SavePreparedFiles move the subsets and the change
 * list between storage paths and zip packages; SavePreparedFiles works on a clone so the edited
 * instance is left as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.UDDG;
using OBDETO.Data.TCC;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Settings.Prot;
using OBDETO.CM15.Structs.Settings.UDDG;
using OBDETO.CM15.Settings;
using OBDETO.CM15.Settings.UDDG;

namespace OBDETO.CM15
{
    public class CM15Settings : ICMSettings, ICASettings
    {
        #region Fields
        /// <summary>
        /// The five kinds of object this class handles, in the order Load, Save and
        /// SavePreparedFiles visit them. The static Load creates the instance as soon as any one of
        /// these files exists on disk.
        /// </summary>
        readonly static eWellknownObjects[] SupportedWkos = new[]
        {
            eWellknownObjects.Sys,
            eWellknownObjects.Prot,
            eWellknownObjects.Comms,
            eWellknownObjects.UDDG,
            eWellknownObjects.EnergyMeter
        };

        /// <summary>
        /// Second segment of a settings path for each kind of object. SavePreparedFiles joins one
        /// of these to the struct prefix of the first selected path to decide which files to
        /// produce. TariffScheduleNode uses the EnergyMeter part to build its dummy node path.
        /// </summary>
        private const string CMPathPartSys = "Sys";
        private const string CMPathPartProt = "Prot";
        private const string CMPathPartComms = "Comms";
        private const string CMPathPartUDDG = "UDDG";
        private const string CMPathPartEnergyMeter = "EnergyMeter";

        /// <summary>
        /// Used with TrimEnd, which strips every trailing 'Z' and '0', so "…00.0200Z" becomes
        /// "…00.02" before it is compared with a last-read date string in
        /// IsDateTimeChangeSynchonized.
        /// </summary>
        static char[] DATE_TRIMS = new[] { 'Z', '0' };
        #endregion

        #region Properties
        /// <summary>
        /// Built lazily by ICASettings.CASchedules and kept for the life of the instance.
        /// SaveChanges serializes its Value back into a change. Clone keeps the same reference,
        /// because MemberwiseClone copies the field and Clone does not replace it.
        /// </summary>
        CMCASchedules _caSchedules;

        /// <summary>
        /// Controls behaviour in several places: changes are loaded and saved, and UD names are
        /// built, only for Current; HasActiveSchedule holds only for LastRead and History;
        /// ReplaceEquivalentUDDGCircuitsFrom requires LastRead.
        /// </summary>
        public eCMSettingsKinds Kind { get; private set; }
        /// <summary>
        /// Keyed by node id. An entry holds either the subset's stored value or the node's
        /// CM15ValChange, and may be null when nothing was found. SetVal overwrites the entry,
        /// MergeChanges clears the cache, and Clone starts the copy with an empty one.
        /// </summary>
        protected Dictionary<int, ICMVal> ValCache { get; private set; }
        /// <summary>
        /// Pending edits keyed by CM15ValChange.GetUniqueKey(node). FilterChanges keeps an entry
        /// only when its key starts with one of the selected paths, and LoadChanges keys loaded
        /// entries by chng.UniqueKey.
        /// </summary>
        protected Dictionary<string, CM15ValChange> Changes { get; private set; }



        /// <summary>
        /// Each subset may be null: the default constructor and the file loaders leave missing ones
        /// unset. Code in this class null-checks them before use, except for the few methods that
        /// expect Sys or Comms to be present.
        /// </summary>
        internal CM15SystemSettings Sys { get; private set; }
        internal CM15EnergyMeterSettings EnergyMeter { get; private set; }
        internal CM15CommsSettings Comms { get; private set; }
        internal CM15ProtSettings Prot { get; private set; }
        protected CM15UddgDataWrapper UDDG { get; private set; }
        #endregion

        #region Private methods (Work with CMSettings property)

        /// <summary>
        /// Returns null for kinds outside the five supported ones. SavePreparedFiles passes only
        /// SupportedWkos, so it always gets a segment back.
        /// </summary>
        private static string GetWkoPathPart(eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.Sys:
                    return CMPathPartSys;
                case eWellknownObjects.Prot:
                    return CMPathPartProt;
                case eWellknownObjects.Comms:
                    return CMPathPartComms;
                case eWellknownObjects.UDDG:
                    return CMPathPartUDDG;
                case eWellknownObjects.EnergyMeter:
                    return CMPathPartEnergyMeter;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Looks up the struct member with the given DS/DP to learn its value type and base scale,
        /// then turns the UI value into a stored value with those. Example: AddVal(Sys, cmSett,
        /// Nominal, Un, 15.0) converts 15.0 with the scale of member Nominal.Un. It throws when the
        /// struct has no such member, so the constructor fails for metadata that lacks
        /// RatedFrequency or Un.
        /// </summary>
        private static void AddVal(CM15BaseSettings settings, StructType st, int ds, int dp, object value)
        {
            var sm = st.Members.FirstOrDefault(o => (o.iDS == ds && o.iDP == dp));
            if (sm == null)
            {
                throw new Exception(Helper.Fill("Can't find member {0}.{1} inside struct {2}", ds, dp, st));
            }
            settings.Values.Add(CM15Val.CreateFromUIVal(value, CM15Val.GetVT(sm), sm.BaseNumScale, ds, dp));
        }

        /// <summary>
        /// Chooses the subset for a path by substring tests, in a fixed order: Prot groups first,
        /// then Comms, Sys, UDDG and EnergyMeter. The first match wins, and an empty path or no
        /// match gives null. With createIfNotExists a missing subset is created with the given
        /// firmware string; for Prot the group is still searched in the new Prot.Groups and may
        /// come back null.
        /// </summary>
        private CM15BaseSettings GetSettingsSubset(string path, bool createIfNotExists = false, string fwVerStrForNewlyCreated = null)
        {
            if (Helper.IsEmpty(path))
            {
                return null;
            }

            CM15BaseSettings settings = null;
            // Only group numbers 1 to 4 are recognised, and each needs a trailing dot.
            // "X.Prot.Group2.Delay" resolves to group 2, while "X.Prot.Group5.Delay" or
            // "X.Prot.Global" gives null.
            if (path.Contains(".Prot.Group"))
            {
                int? groupNo = null;
                if (path.Contains(".Prot.Group1.")) groupNo = 1;
                else if (path.Contains(".Prot.Group2.")) groupNo = 2;
                else if (path.Contains(".Prot.Group3.")) groupNo = 3;
                else if (path.Contains(".Prot.Group4.")) groupNo = 4;
                if (groupNo.HasValue)
                {
                    if (Prot == null)
                    {
                        if (createIfNotExists)
                        {
                            Prot = new CM15ProtSettings(fwVerStrForNewlyCreated);
                        }
                    }
                    if (Prot != null)
                    {
                        settings = Prot.Groups.FirstOrDefault(o => o.GroupNo == groupNo);
                    }
                }
            }
            else if (path.Contains(".Comms."))
            {
                if (Comms == null)
                {
                    if (createIfNotExists)
                    {
                        Comms = new CM15CommsSettings(fwVerStrForNewlyCreated);
                    }
                }
                settings = Comms;
            }
            else if (path.Contains(".Sys."))
            {
                if (Sys == null)
                {
                    if (createIfNotExists)
                    {
                        Sys = new CM15SystemSettings(fwVerStrForNewlyCreated);
                    }
                }
                settings = Sys;
            }
            else if (path.Contains(".UDDG."))
            {
                if (UDDG == null)
                {
                    if (createIfNotExists)
                    {
                        UDDG = new CM15UddgDataWrapper(fwVerStrForNewlyCreated);
                    }
                }
                settings = UDDG;
            }
            else if (path.Contains(".EnergyMeter.") || path.EndsWith(".EnergyMeter"))
            {
                if (EnergyMeter == null)
                {
                    if (createIfNotExists)
                    {
                        EnergyMeter = new CM15EnergyMeterSettings(fwVerStrForNewlyCreated);
                    }
                }
                settings = EnergyMeter;
            }
            return settings;
        }

        /// <summary>
        /// Returns the time stored in the chosen subset, or null when that subset is not loaded or
        /// the kind is not one of the five.
        /// </summary>
        public DateTime? GetTime(eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.Sys:
                    if (Sys == null)
                    {
                        return null;
                    }
                    return Sys.Time;
                case eWellknownObjects.Prot:
                    if (Prot == null)
                    {
                        return null;
                    }
                    return Prot.Time;
                case eWellknownObjects.Comms:
                    if (Comms == null)
                    {
                        return null;
                    }
                    return Comms.Time;
                case eWellknownObjects.UDDG:
                    if (UDDG == null)
                    {
                        return null;
                    }
                    return UDDG.Time;
                case eWellknownObjects.EnergyMeter:
                    if (EnergyMeter == null)
                    {
                        return null;
                    }
                    return EnergyMeter.Time;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the firmware version string of the chosen subset, or null when it is absent.
        /// MergeWithLastRead compares this value between two instances to detect a firmware change.
        /// </summary>
        public string GetFwVersion(eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.Sys:
                    if (Sys == null)
                    {
                        return null;
                    }
                    return Sys.FwVerStr;
                case eWellknownObjects.Prot:
                    if (Prot == null)
                    {
                        return null;
                    }
                    return Prot.FwVerStr;
                case eWellknownObjects.Comms:
                    if (Comms == null)
                    {
                        return null;
                    }
                    return Comms.FwVerStr;
                case eWellknownObjects.UDDG:
                    if (UDDG == null)
                    {
                        return null;
                    }
                    return UDDG.FwVerStr;
                case eWellknownObjects.EnergyMeter:
                    if (EnergyMeter == null)
                    {
                        return null;
                    }
                    return EnergyMeter.FwVerStr;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A subset counts as existing only when it is loaded and not empty, so a subset created by
        /// the constructor without any values still reports false.
        /// </summary>
        public bool Exists(eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.Sys:
                    return Sys != null && !Sys.IsEmpty;
                case eWellknownObjects.Prot:
                    return Prot != null && !Prot.IsEmpty;
                case eWellknownObjects.Comms:
                    return Comms != null && !Comms.IsEmpty;
                case eWellknownObjects.UDDG:
                    return UDDG != null && !UDDG.IsEmpty;
                case eWellknownObjects.EnergyMeter:
                    return EnergyMeter != null && !EnergyMeter.IsEmpty;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Computes values for the TCCType and TCCLibrary aliases on OC/EF/SEF data sets and for the
        /// tabulated TCC aliases (the group's curve array), converting firmware codes to UI TCC
        /// types. TCCLibrary returns a key only for library types that are present in the TCC
        /// library cache. Returns null otherwise, so that the caller falls back to the stored value.
        /// </summary>
        private ICMVal GetVirtualVal(CM15ProtGroupSettings settings, string path, string alias, int ds, int? dp, bool throwExcp)
        {
            //PROT: set/get TCCLibrary and TCCType alias
            if (CM15ProtGroupSettings.DSIn_OC1_OC2_EF1_EF2_SEF(ds) || alias.In("TabulatedTELA", "TabulatedTELI"))
            {
                // The stored value holds the firmware code. A new value carrying the converted UI
                // type is returned with the same value type, DS and DP, and the stored value
                // itself is not changed.
                if (alias == "TCCType")
                {
                    var val = settings.GetVal(path, alias, ds, dp, throwExcp);
                    if (val != null)
                    {
                        eTCCTypes tccTypeNew = CM15ProtGroupSettings.ConvertTCCTypeFromFw(val.AsInt, ds);
                        return CM15Val.CreateFromUIVal((int)tccTypeNew, val.VT, null, (int)val.DS, (int)val.DP);
                    }
                }// TCCType
                // A library key is returned only when the firmware TCC type of this DS converts to
                // a type that passes the In(Library_MIN, Library_MAX) test, maps to a key, and
                // that key is in TCCLibraryManager.Cached. In every other case control falls
                // through and the caller reads the stored value.
                if (alias == "TCCLibrary")
                {
                    var val = settings.GetTCCType(path, ds);
                    if (val != null)
                    {
                        eTCCTypes tccTypeNew = CM15ProtGroupSettings.ConvertTCCTypeFromFw(val.AsInt, ds);
                        if (tccTypeNew.In(eTCCTypes.Library_MIN, eTCCTypes.Library_MAX))
                        {
                            var libKey = CM15ProtGroupSettings.GetTCCLibraryKey((eCM15TCCType)val.AsInt);
                            if (libKey != null)
                            {
                                TCCLibrary lib;
                                if (TCCLibraryManager.Cached.TryGetValue(libKey, out lib))
                                {
                                    return new CM15Val(libKey) { DS = (ushort)ds, DP = (ushort)dp.Value };
                                }
                            }
                        }
                    }
                } // TCCLibrary
                // The tabulated curve is not stored as one value. It is rebuilt from the group's
                // points for this DS/DP and returned as a string, which MergeChangesProtGroup
                // parses back with PointsFromString.
                if (alias.In("TabulatedTELA", "TabulatedTELI") && dp != null)
                {
                    var points = settings.GetTabulatedTCCPoints(ds, dp.Value);
                    string strPoints = TCCLibraryTabular.PointsToString(points);
                    return new CM15Val(strPoints) { DS = (ushort)ds, DP = (ushort)dp.Value };
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves a value with no cache and no pending change. Prot group values first go through
        /// GetVirtualVal, and only when that returns null is the subset's own value used. A found
        /// value is stamped with the subset's firmware version so later conversions use the version
        /// it was stored with.
        /// </summary>
        private ICMVal GetVal(string path, string alias, int? lastDS, int? lastDP, bool throwExcp = false)
        {
            //Exceptions must be ignored because getting only by path may cause errors (setting will not return result).
            if (Helper.IsEmpty(path))
            {
                return null;
            }
            var settings = GetSettingsSubset(path);
            if (settings == null)
            {
                return null;
            }
            //PROT: set/get TCCLibrary and TCCType alias
            if (settings is CM15ProtGroupSettings && lastDS != null)
            {
                var vVal = GetVirtualVal((CM15ProtGroupSettings)settings, path, alias, lastDS.Value, lastDP, throwExcp);
                if (vVal != null)
                {
                    return vVal;
                }
            }

            var val = settings.GetVal(path, alias, lastDS, lastDP, throwExcp);
            if (val != null)
            {
                val.SetStngsFwVer(settings.GetFwVerMPM());
            }
            return val;
        }

        /// <summary>
        /// Returns the pending change for the node's unique key, or null when the node has not been
        /// edited.
        /// </summary>
        private CM15ValChange GetValChange(StructTreeNode node)
        {
            string key = CM15ValChange.GetUniqueKey(node);
            if (Changes.ContainsKey(key))
            {
                return Changes[key];
            }
            return null;
        }
        #endregion

        #region Settings-related stuff (ICMSettings)
        /// <summary>
        /// Leaves every subset null. The static loaders and LoadAndGetUDNames fill the instance
        /// afterwards; the cache and the change dictionary are ready at once.
        /// </summary>
        public CM15Settings()
        {
            ValCache = new Dictionary<int, ICMVal>();
            Changes = new Dictionary<string, CM15ValChange>();
        }

        /// <summary>
        /// Builds a new settings set. Sys must be created before SetRCType, because SetRCType reads
        /// and writes Sys values. Sys gets the recloser hardware and type, an optional SubfuncRR,
        /// rated frequency and rated voltage. Comms, Prot and UDDG are always created. EnergyMeter
        /// is created only when the Comms object version for fwVer supports it.
        /// </summary>
        public CM15Settings(int ratedFreq, double ratedVoltage, eCM15RecloserType rcType, string fwVer, int? subFunc, Metabase meta, eCMSettingsKinds kind = default(eCMSettingsKinds))
            : this()
        {
            Kind = kind;

            StructType cmSett = meta.GetSysStruct(eSysStructs.CMSettings, eDevSeries.CM15, true);
            
            Sys = new CM15SystemSettings(fwVer);
            SetRCType((int)rcType);
            if (subFunc != null)
            {
                Sys.Values.Add(new CM15Val((int)eCM15StngsSys.CMType, (int)eMember_CM15_System.SubfuncRR, subFunc.Value));
            }


            // The rated frequency is stored as an enum value. The integer is turned into its
            // string, for example 50 into "50", and looked up in the RatedFrequency enum before
            // AddVal converts it.
            var enumRatedFrequency = meta.GetSysEnum(eDevSeries.CM15, eSysEnums.RatedFrequency);
            AddVal(Sys, cmSett, (int)eCM15StngsSys.Nominal, (int)eMember_CM15_System.RatedFrequency,enumRatedFrequency.GetValue(ratedFreq.ToString(), true).Value);
            AddVal(Sys, cmSett, (int)eCM15StngsSys.Nominal, (int)eMember_CM15_System.Un, ratedVoltage);

            Comms = new CM15CommsSettings(fwVer);
            Prot = new CM15ProtSettings(fwVer);

            // A firmware string is parsed with new Version, which throws on a malformed string. A
            // null firmware uses the highest known Comms object version, so a template built
            // without firmware includes EnergyMeter whenever that version meets the minimum.
            int objVer = 0;
            if (fwVer != null)
            {
                objVer = CM15ObjVersions.GetCommsObjVerByFwAssemblyVer(new Version(fwVer));
            }
            else
            {
                objVer = CM15ObjVersions.GetMaxCommsObjVer();
            }
            if(objVer >= CM15ObjVersions.GetMinCommsObjVerThatSupports(eWellknownObjects.EnergyMeter))
            {
                EnergyMeter = new CM15EnergyMeterSettings(fwVer);
            }

            UDDG = new CM15UddgDataWrapper(fwVer);
        }

        /// <summary>
        /// Entry point for reads from the node tree. With noCache the cache and any pending change
        /// are skipped and the stored value is returned. Otherwise the first call for a node stores
        /// its result in ValCache, null included, and later calls return that entry until SetVal
        /// replaces it or MergeChanges clears the cache.
        /// </summary>
        public ICMVal GetVal(StructTreeNode node, Version fwVer, bool throwExcp = false, bool noCache = false)
        {
            if (node == null)
            {
                return null;
            }
            if (noCache)
            {
                return GetVal(node.Path, node.Alias, node.iLastDS, node.iLastDP, throwExcp);
            }
            ICMVal cached;
            if (ValCache.TryGetValue(node.NodeId, out cached))
            {
                return cached;
            }
            // The null placeholder is stored before the value is computed, so a nested read of the
            // same node during this computation gets null instead of recursing.
            ValCache.Add(node.NodeId, null);
            ICMVal result;
            var chng = GetValChange(node);
            if (chng != null)
            {
                // A change loaded from disk or created without a stored value is given the stored
                // value once, so it can report both the edited value and the value it replaces.
                if (!chng.IsCMValueInitialized)
                {
                    var cmVal = GetVal(node.Path, node.Alias, node.iLastDS, node.iLastDP, throwExcp);
                    if (cmVal != null)
                    {
                        chng.SetCMValue(cmVal, node, fwVer);
                    }
                }
                result = chng;
            }
            else
            {
                result = GetVal(node.Path, node.Alias, node.iLastDS, node.iLastDP, throwExcp);
            }
            ValCache[node.NodeId] = result;
            return result;
        }

        /// <summary>
        /// Records a user edit without touching the subsets. The first edit of a key creates the
        /// change, seeded from the current value. When there is no current value, a null on a TCC
        /// library or string node becomes an empty string value with the node's DS/DP; anything
        /// else is built from the UI value. The UI value is then applied in every case, and the
        /// cache entry points at the change so GetVal returns it.
        /// </summary>
        public void SetVal(StructTreeNode node, Version fwVer, object val, bool userInput)
        {
            string key = CM15ValChange.GetUniqueKey(node);
            if (!Changes.ContainsKey(key))
            {
                var cmVal = GetVal(node, fwVer) as CM15Val;
                if (cmVal == null)
                {
                    //Empty string value for TCC library or string node without value
                    if (val == null && (node.IsTCCLibrary || node.AtomTypeId == eAtomTypes.String))
                    {
                        cmVal = new CM15Val() { VT = eAtomTypes.String, DS = (ushort)node.iLastDS.Value, DP = (ushort)node.iLastDP.Value };
                    }
                    else
                    {
                        cmVal = CM15Val.CreateFromUIVal(val, node, fwVer);
                    }
                }
                Changes.Add(key, new CM15ValChange(node, cmVal, userInput));
            }
            Changes[key].SetUIValue(val, node, userInput, fwVer);
            ValCache[node.NodeId] = Changes[key];
        }

        /// <summary>
        /// Inserts or overwrites two Sys values: RecloserHardware holds rcType as given, and
        /// RecloserType holds the type derived by CM15Helper.GetCMtype. Sys must not be null.
        /// </summary>
        public void SetRCType(int rcType)
        {
            //Recloser Hardware
            var val = Sys.GetVal(null, null, (int)eCM15StngsSys.CMType, (int)eMember_CM15_System.RecloserHardware);
            if (val == null)
            {
                Sys.Values.Add(new CM15Val((int)eCM15StngsSys.CMType, (int)eMember_CM15_System.RecloserHardware, rcType));
            }
            else
            {
                val.SetValue(rcType);
            }
            //RecloserType
            int cmType = (int)CM15Helper.GetCMtype((eCM15RecloserType)rcType, false);
            val = Sys.GetVal(null, null, (int)eCM15StngsSys.CMType, (int)eMember_CM15_System.RecloserType);
            if (val == null)
            {
                Sys.Values.Add(new CM15Val((int)eCM15StngsSys.CMType, (int)eMember_CM15_System.RecloserType, cmType));
            }
            else
            {
                val.SetValue(cmType);
            }
        }

        /// <summary>
        /// Reads back the RecloserHardware value written by SetRCType. It throws when Sys is not
        /// loaded.
        /// </summary>
        public int GetRCType()
        {
            if (Sys == null)
            {
                throw new Exception("RecloserType is unknown. System settings is null");
            }
            var val = Sys.GetVal(null, null, (int)eCM15StngsSys.CMType, (int)eMember_CM15_System.RecloserHardware);
            return val.AsInt;
        }

        /// <summary>
        /// Matches the stored value by DS/DP within the given subset only. An existing value has
        /// its raw Val overwritten. Otherwise the change becomes a new value stamped with the
        /// subset's firmware version and is appended, so values from the same DS/DP in different
        /// subsets do not collide.
        /// </summary>
        private static void MergeChange(CM15BaseSettings settings, CM15ValChange chng)
        {
            var val = settings.Values.FirstOrDefault(o => o.DS == chng.DS && o.DP == chng.DP);
            if (val != null)
            {
                val.Val = chng.Val;
            }
            else
            {
                var newVal = chng.ToRCVal();
                newVal.SetStngsFwVer(settings.GetFwVerMPM());
                settings.Values.Add(newVal);
            }
        }

        /******************************************************************
         * Special case: Comms.IOI.Points_Output must be joined into one val
         ******************************************************************/
        private static void MergeChangesIOIOutputPoints(CM15CommsSettings settings, List<CM15ValChange> changedVals)
        {

            // Output point changes are grouped by "DS.DP". Within a group the Mode and Number
            // changes collapse into one stored value: when Mode is absent or true, the Number
            // value (or the existing value) is used; when Mode is false, "0" is used. Example: DS
            // 3 DP 5 with Mode=false and Number=12 stores "0", and with Mode=true it stores "12".
            var toDel = new List<CM15ValChange>();
            var marker = ".Comms.IOI.Points_Output.";
            var pointChanges = changedVals.Where(o => o.Path.Contains(marker)).ToArray();
            foreach (var dsdpGroups in pointChanges.GroupBy(o => Helper.Fill("{0}.{1}", o.DS, o.DP)))
            {
                ushort DS, DP;
                var mode = dsdpGroups.FirstOrDefault(o => o.Alias == "Mode");
                var number = dsdpGroups.FirstOrDefault(o => o.Alias == "Number");
                // Groups with neither a Mode nor a Number change are not touched here and stay in
                // the list for the regular merge. A group with only Mode and no stored value adds
                // nothing, but it is still removed.
                if (mode != null || number != null)
                {
                    DS = (mode ?? number).DS;
                    DP = (mode ?? number).DP;
                    var settingsVal = settings.Values.FirstOrDefault(o => o.DS == DS && o.DP == DP);
                    if (settingsVal != null)
                    {
                        settingsVal.Val = mode == null || mode.AsBool ? (number ?? settingsVal).Val : "0";
                    }
                    else if (number != null)
                    {
                        var newVal = number.ToRCVal();
                        newVal.Val = mode == null || mode.AsBool ? newVal.Val : "0";
                        settings.Values.Add(newVal);
                    }
                    toDel.AddRange(dsdpGroups);
                }
            }
            if (toDel.Count > 0)
            {
                changedVals.RemoveAll(o => toDel.Contains(o));
            }
        }

        /// <summary>
        /// Changes on TCI slot paths with a recognised protocol are taken out of the regular merge
        /// and written into the SCADAPointProtocols tree. Protocol config, point set and point
        /// config are created on demand, and the point is located by the change's DP. Slot changes
        /// whose protocol is Invalid stay in the list and are merged by DS/DP.
        /// </summary>
        private static void MergeChangesTCIPoints(CM15CommsSettings settings, List<CM15ValChange> changedVals)
        {
            var slotsToSort = new Dictionary<eCM15ScadaProtocol, List<CM15ValChange>>();
            var toDel = new List<CM15ValChange>();
            eCM15ScadaProtocol prot;
            foreach (var chng in changedVals)
            {
                if (CM15CommsSettings.IsTCISlotPath(chng.Path))
                {
                    prot = CM15CommsSettings.GetPointProtocolType(chng.Path);
                    if (prot != eCM15ScadaProtocol.Invalid)
                    {
                        if (!slotsToSort.ContainsKey(prot))
                        {
                            slotsToSort.Add(prot, new List<CM15ValChange>());
                        }
                        slotsToSort[prot].Add(chng);
                        toDel.Add(chng);
                    }
                }
            }
            if (slotsToSort.Count > 0)
            {
                if (settings.SCADAPointProtocols == null)
                {
                    settings.SCADAPointProtocols = new List<CM15PointProtocolCfg>();
                }
                changedVals.RemoveAll(o => toDel.Contains(o));
                foreach (var protGroup in slotsToSort)
                {
                    foreach (var slot in protGroup.Value)
                    {
                        var point = settings.GetPointProtocolCfg(slot.Path, createIfNotExists: true);
                        if (point != null)
                        {
                            var pointSet = CM15CommsSettings.GetPointSetCfg(slot.Path, point, createIfNotExists: true);
                            if (pointSet != null)
                            {
                                var pointCfg = pointSet.GetPointCfg(slot.DP, createIfNotExists: true);
                                if (pointCfg != null)
                                {
                                    pointCfg.SetChangedValue(slot);
                                }
                            }
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Writes the firmware TCC type code into the subsets for every TCCType node of the
        /// preloaded tree. The value read through GetVal includes pending changes and the
        /// conversion done in GetVirtualVal. Values of 1000 or more are treated as UI eTCCTypes and
        /// converted back, with the dependent TCCLibrary key for library types. Smaller values are
        /// written unchanged. MergeChangesProtGroup then drops the TCCType and TCCLibrary changes
        /// so the regular merge cannot overwrite these codes.
        /// </summary>
        private static void SetActualTCCType(CM15Settings stngObj)
        {
            var tree = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM15);
            var relevantNodes = tree.Nodes.Where(o => o.IsTCCType).ToArray();
            foreach (var relevantNode in relevantNodes)
            {
                var val = stngObj.GetVal(relevantNode, null);
                if (val != null)
                {
                    string tccLibKeyValue = null;
                    int outputValue = -1;
                    // Example: a UI library type read as 1005 is converted to a firmware code with
                    // the DS of the node and the library key read from the dependent node. A value
                    // such as 3 is already a firmware code and is copied as it is.
                    if (val.AsInt >= 1000)
                    {
                        var tccType = (eTCCTypes)val.AsInt;
                        if (tccType.In(eTCCTypes.Library_MIN, eTCCTypes.Library_MAX))
                        {
                            var tccLibPathTemplate = tree.GetNodeDependencies(relevantNode).FirstOrDefault(o => o.IsTCCLibrary);
                            if (tccLibPathTemplate != null)
                            {
                                var tccLibVal = stngObj.GetVal(tccLibPathTemplate, null);
                                if (tccLibVal != null)
                                {
                                    tccLibKeyValue = tccLibVal.Val;
                                }
                            }
                        }
                        outputValue = CM15ProtGroupSettings.ConvertTCCTypeToFw(tccType, relevantNode.iLastDS.Value, tccLibKeyValue);
                    }
                    else
                    {
                        outputValue = val.AsInt;
                    }
                    // The subset is looked up by path again because the converted code is written
                    // directly into the stored values, bypassing Changes. A missing stored value
                    // is created from the code.
                    var stng = stngObj.GetSettingsSubset(relevantNode.Path);
                    //Prevent error when tccType not loaded from CM
                    var valInStng = stng.GetVal(relevantNode.Path, relevantNode.Alias, relevantNode.iLastDS, relevantNode.iLastDP);
                    if (valInStng == null)
                    {
                        valInStng = CM15Val.CreateFromUIVal(outputValue, relevantNode, null);
                        stng.Values.Add(valInStng);
                    }
                    else
                    {
                        valInStng.SetUIValue(outputValue, relevantNode, null);
                    }
                }
            }
        }


        /// <summary>
        /// Only DS values of the OC/EF/SEF data sets and the tabulated aliases are handled.
        /// TCCLibrary and TCCType changes are removed because SetActualTCCType already wrote their
        /// result. Tabulated changes are parsed from their string form into the group's curve
        /// points. Every other change stays in the list for MergeChange.
        /// </summary>
        private static void MergeChangesProtGroup(CM15Settings stngObj, CM15ProtGroupSettings settings, List<CM15ValChange> changedVals)
        {
            var toDel = new List<CM15ValChange>();
            foreach (var chng in changedVals)
            {
                if (CM15ProtGroupSettings.DSIn_OC1_OC2_EF1_EF2_SEF(chng.DS) || chng.Alias.In("TabulatedTELI", "TabulatedTELA"))
                {
                    if (chng.Alias == "TCCLibrary" && CM15ProtGroupSettings.DPIsTCCLibrary(chng.DP))
                    {
                        toDel.Add(chng);
                    }
                    else if (chng.Alias == "TCCType" && CM15ProtGroupSettings.DPIsTCCType(chng.DP))
                    {
                        toDel.Add(chng);
                    }
                    else if (chng.Alias.In("TabulatedTELI", "TabulatedTELA"))
                    {
                        var tccPoints = TCCLibraryTabular.PointsFromString(chng.Val);
                        settings.SetTabulatedTCCPoints(tccPoints, chng.DS, chng.DP);
                        toDel.Add(chng);
                    }
                }
            }
            if (toDel.Count > 0)
            {
                changedVals.RemoveAll(o => toDel.Contains(o));
            }
        }

        /// <summary>
        /// Every change on a UDDG path is removed from the list, so MergeChanges skips the regular
        /// merge for this subset. Only Name and XmlData are applied, grouped by scheme id taken
        /// from DS. A scheme whose changes in this batch are all empty is removed; otherwise it is
        /// fetched, or created with that id cast to byte.
        /// </summary>
        private static void MergeChangesUDDG(CM15Settings stngObj, CM15UddgDataWrapper settings, List<CM15ValChange> changedVals)
        {
            List<CM15ValChange> toDel = new List<CM15ValChange>();
            Dictionary<int, List<CM15ValChange>> uddgChanges = new Dictionary<int, List<CM15ValChange>>();
            foreach (var chng in changedVals)
            {
                if (chng.Path.Contains(".UDDG."))
                {
                    toDel.Add(chng);
                    if(chng.Alias.In("Name", "XmlData"))
                    {
                        var schemeId = chng.DS;
                        List<CM15ValChange> grp;
                        if(!uddgChanges.TryGetValue(schemeId, out grp))
                        {
                            grp = new List<CM15ValChange>();
                            uddgChanges.Add(schemeId, grp);
                        }
                        grp.Add(chng);
                    }
                }
            }

            if (toDel.Count > 0)
            {
                changedVals.RemoveAll(o => toDel.Contains(o));
            }

            if(uddgChanges.Count == 0)
            {
                return;
            }

            foreach(var schemeIdGroup in uddgChanges)//per scheme id
            {
                var schemeId = schemeIdGroup.Key;
                var changes = schemeIdGroup.Value;
                // Example: Name="" and XmlData="" for scheme 2 removes scheme 2, while
                // Name="Feeder" with XmlData="" keeps or creates the scheme, sets its name, and
                // resets its circuit to null.
                bool isDelete = changes.Count(o => o.Val.IsEmpty()) == changes.Count;
                if(isDelete)
                {
                    //remove
                    settings.Data.RemoveScheme(schemeId);
                }
                else
                {
                    //get or create
                    var scheme = settings.Data.GetScheme(schemeId);
                    if(scheme == null)
                    {
                        //if does not exists, create new
                        scheme = new UDDGSchema();
                        scheme.Id = (byte)schemeId;
                        settings.Data.AddScheme(scheme);
                    }

                    //apply changed values
                    var name = changes.FirstOrDefault(o => o.Alias == "Name");
                    if (name != null)
                    {
                        scheme.Name = name.Val;
                    }

                    var uddgCircuit = changes.FirstOrDefault(o => o.Alias == "XmlData");
                    if (uddgCircuit != null)
                    {
                        //XmlData
                        //If xml is empty and name exists than set circuit to null (reset UDDGSchema.Circuit to defaults)
                        if (uddgCircuit.Val.IsEmpty())
                        {
                            //reset scheme
                            scheme.Circuit = null;
                        }
                        else
                        {
                            //deserialize Uddg circuit from Xml string
                            scheme.Circuit = UDDGCircuit.FromXml(uddgCircuit.Val);
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Maps each change to the subset it belongs to. MergeChanges calls this with throwExp and
        /// creation on, so an unmatched path throws and missing subsets are created with the given
        /// firmware string. LoadChanges calls it with both off, so changes for unloaded subsets are
        /// simply left out of the result.
        /// </summary>
        private static Dictionary<CM15BaseSettings, List<CM15ValChange>> GroupChangesBySettings(CM15Settings stngObj, IEnumerable<CM15ValChange> changes, bool throwExp, bool createStngsSubsetIfNotExists, string fwVerStrForNewlyCreated)
        {
            var rv = new Dictionary<CM15BaseSettings, List<CM15ValChange>>();
            foreach (var chng in changes)
            {
                //Get settings subset for values grouping
                var subsetOfSettings = stngObj.GetSettingsSubset(chng.Path, createStngsSubsetIfNotExists, fwVerStrForNewlyCreated);
                if (subsetOfSettings != null)
                {
                    if (!rv.ContainsKey(subsetOfSettings))
                    {
                        rv.Add(subsetOfSettings, new List<CM15ValChange>());
                    }
                    rv[subsetOfSettings].Add(chng);
                }
                else
                {
                    if (throwExp)
                    {
                        throw new Exception(Helper.Fill("Can't find settings subset for changed RCVal {0}.{1}", chng.Path, chng.Alias));
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// The order matters. Grouping comes first so that subsets needed by changes exist.
        /// SetActualTCCType then runs once over the whole tree, while the changes are still in
        /// Changes. Each subset's special-case handler removes what it has applied, and the
        /// remaining changes are merged by DS/DP.
        /// </summary>
        private static void MergeChanges(CM15Settings stngObj, IEnumerable<CM15ValChange> changes, string fwVerStrForNewlyCreated)
        {
            var changesGrouped = GroupChangesBySettings(stngObj, changes, true, true, fwVerStrForNewlyCreated);

            //One preprocessing of values before merge
            SetActualTCCType(stngObj);

            //Merge values into proper settings objects
            foreach (var groupOp in changesGrouped)
            {
                var settings = groupOp.Key;
                var changedVals = groupOp.Value;
                if (settings.Values == null)
                {
                    settings.Values = new List<CM15Val>();
                }

                if (settings is CM15CommsSettings)
                {
                    //Special case: TCI Points must be put into protocol slots instead of regular method
                    MergeChangesTCIPoints((CM15CommsSettings)settings, changedVals);//will remove if successful
                    MergeChangesIOIOutputPoints((CM15CommsSettings)settings, changedVals);//will remove if successful
                }
                else if (settings is CM15EnergyMeterSettings)
                {
                    //Special case: tariff schedule slots are written as the whole schedule (SavePreparedFiles)
                    changedVals.RemoveAll(o => o.Alias == "PassiveTariffSchedule" || o.Path.Contains(".PassiveTariffSchedule."));
                }
                else if (settings is CM15ProtGroupSettings)
                {
                    MergeChangesProtGroup(stngObj, (CM15ProtGroupSettings)settings, changedVals);
                }
                else if (settings is CM15UddgDataWrapper)
                {
                    MergeChangesUDDG(stngObj, (CM15UddgDataWrapper)settings, changedVals);
                    continue;//don't need to do anything in regular way
                }

                foreach (var chng in changedVals)
                {
                    MergeChange(settings, chng);
                }
            }
        }

        /// <summary>
        /// Setting the firmware version first means every value appended by MergeChange is stamped
        /// with the new version. Afterwards Changes and the cache are emptied, so all edits exist
        /// only in the subsets. The rcType argument is not read.
        /// </summary>
        public void MergeChanges(int rcType, string fwVerStr)
        {
            SetFwVer(fwVerStr);//settings must be without encoded changed effect
            MergeChanges(this, Changes.Values, fwVerStr);
            ValCache.Clear();
            Changes.Clear();
        }

        /// <summary>
        /// With notSaved only changes flagged NotSaved are returned; LoadChanges and SaveChanges
        /// clear that flag.
        /// </summary>
        public ICMValChange[] GetChanges(bool notSaved)
        {
            if (Changes == null)
            {
                return new ICMValChange[] { };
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

        private void LoadSys(string path)
        {
            Sys = CMFilename.Load<CM15SystemSettings>(path, eWellknownObjects.Sys);
        }

        private void LoadComms(string path)
        {
            // Loading replaces the whole Comms subset. Each point set then receives its parent
            // protocol, which points do not get from the file.
            Comms = CMFilename.Load<CM15CommsSettings>(path, eWellknownObjects.Comms);

            //load actual proto in point config
            if (Comms != null && Comms.SCADAPointProtocols != null)
            {
                foreach (var pp in Comms.SCADAPointProtocols)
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
            Prot = CMFilename.Load<CM15ProtSettings>(path, eWellknownObjects.Prot);
        }

        private void LoadUDDG(string path)
        {
            UDDG = CMFilename.Load<CM15UddgDataWrapper>(path, eWellknownObjects.UDDG);
        }

        private void LoadEnergyMeter(string path)
        {
            EnergyMeter = CMFilename.Load<CM15EnergyMeterSettings>(path, eWellknownObjects.EnergyMeter);
        }

        private void LoadChanges(string path)
        {
            // Loaded changes replace all pending edits. The three legacy SubFunc aliases are
            // renamed to "SubFunc" first, so their keys follow the current alias. Each change is
            // stamped with the firmware version of its subset, when that subset is loaded, before
            // it is stored.
            CM15ValChange[] chngs = Helper.DeserializeFromFile<CM15ValChange[]>(path);
            Changes.Clear();
            foreach (var chng in chngs)
            {
                if(chng.Alias.In("SubFuncRC", "SubFuncREN", "SubFuncCP"))
                {
                    chng.Alias = "SubFunc";
                }
            }
            var chngsGrouped = GroupChangesBySettings(this, chngs, false, false, null);
            foreach (var grp in chngsGrouped)
            {
                var stng = grp.Key;
                var fwVer = stng.GetFwVerMPM();
                foreach (var chng in grp.Value)
                {
                    chng.SetStngsFwVer(fwVer);
                }
            }
            // Null entries are skipped when adding. Two loaded changes with the same UniqueKey
            // make Dictionary.Add throw an ArgumentException.
            foreach (var chng in chngs)
            {
                if (chng != null)
                {
                    //Values loaded from disk locally are already saved
                    chng.NotSaved = false;
                    Changes.Add(chng.UniqueKey, chng);
                }
            }
        }

        /// <summary>
        /// Load certain settings file and overwrite data in existing settings
        /// </summary>
        /// <param name="wko"></param>
        /// <param name="path"></param>
        private void Load(eWellknownObjects wko, string path)
        {
            //Hardware settings
            if (wko == eWellknownObjects.Comms)
            {
                // Loading a kind replaces that subset object as a whole; values and edits in the
                // previous object are not merged.
                LoadComms(path);
            }
            else if (wko == eWellknownObjects.Prot)
            {
                LoadProt(path);
            }
            else if (wko == eWellknownObjects.Sys)
            {
                LoadSys(path);
            }
            else if (wko == eWellknownObjects.UDDG)
            {
                LoadUDDG(path);
            }
            else if (wko == eWellknownObjects.EnergyMeter)
            {
                LoadEnergyMeter(path);
            }
            else
            {
                throw new Exception(Helper.Fill("Unsupported wko={0} for load settings", wko));
            }
        }

        /// <summary>
        /// A null subset writes nothing. Values are sorted before writing. The firmware version and
        /// time are written into the object only when given, so null keeps whatever the object
        /// already holds. The file kind comes from the object's own Wko.
        /// </summary>
        private static void Save<T>(T stngs, string path, string fwVer, DateTime? time) where T : CM15BaseSettings
        {
            //Save object if not empty
            if (stngs == null)
            {
                return;
            }
            stngs.SortValues();
            //Should contains firmware version for correct encoding
            if (fwVer != null)
            {
                stngs.SetFwVer(fwVer);
            }
            if (time != null)
            {
                stngs.SetTime(time.Value);
            }
            //Save settings
            CMFilename.Save(stngs, path, stngs.Wko);
        }

        private void SaveSys(string path, string fwVer, DateTime? time)
        {
            Save(Sys, path, fwVer, time);
        }

        private void SaveComms(string path, string fwVer, DateTime? time)
        {
            Save(Comms, path, fwVer, time);
        }

        private void SaveProt(string path, string fwVer, DateTime? time)
        {
            Save(Prot, path, fwVer, time);
        }

        private void SaveUDDG(string path, string fwVer, DateTime? time)
        {
            Save(UDDG, path, fwVer, time);
        }

        private void SaveEnergyMeter(string path, string fwVer, DateTime? time)
        {
            // An EnergyMeter subset with no values is not written, unlike the other four subsets,
            // which are written whenever they exist.
            if (EnergyMeter != null && !EnergyMeter.IsEmpty)
            {
                Save(EnergyMeter, path, fwVer, time);
            }
        }

        /// <summary>
        /// The node the whole edited tariff schedule is kept under (as ICASettings.CASchedules reads it).
        /// </summary>
        private static StructTreeNode TariffScheduleNode()
        {
            // Built with the same alias and "EnergyMeter" path as the node in
            // ICASettings.CASchedules, so both produce the same change key for the whole tariff
            // schedule.
            return StructTreeNode.CreateDummy("PassiveTariffSchedule", Helper.Fill("{0}.{1}", Metabase.GetAlias(eSysStructs.CM15_Stngs), CMPathPartEnergyMeter));
        }

        /// <summary>
        /// A null changesToSave means every change; an empty one writes nothing. The written set is
        /// all changes already saved plus the unsaved ones in changesToSave. Example: A saved, B
        /// and C unsaved, changesToSave {B}: the file gets A and B, and C stays unsaved and is not
        /// in the file. Every written change is then marked saved.
        /// </summary>
        private void SaveChanges(string path, IEnumerable<ICMValChange> changesToSave)
        {
            if (Changes == null)
            {
                return;
            }
            if (changesToSave != null && changesToSave.Count() == 0)
            {
                return;
            }

            //The tariff schedule edited in its slots is kept whole, as ICASettings.CASchedules reads it back
            if (_caSchedules != null && (changesToSave ?? Changes.Values).Any(o => o.Path.Contains(".PassiveTariffSchedule.")))
            {
                // A schedule slot edit makes the whole serialized schedule a change of the dummy
                // node through SetVal. That change is added to a given changesToSave so it is
                // written together with the slot edits.
                var node = TariffScheduleNode();
                SetVal(node, null, Helper.SerializeToString(_caSchedules.Value, true, false, true), true);
                if (changesToSave != null)
                    changesToSave = changesToSave.Concat(new[] { Changes[CM15ValChange.GetUniqueKey(node)] });
            }
            CM15ValChange[] all = null;
            if (changesToSave != null)
            {
                all = Changes.Values.Where(o => !o.NotSaved || o.NotSaved && changesToSave.Contains(o)).ToArray();//new values changes or old changes
            }
            else
            {
                all = Changes.Values.ToArray();
            }
            Helper.Serialize(all, path);
            foreach (var ch in all)
            {
                ch.NotSaved = false;
            }
        }

        /// <summary>
        /// Dispatches to the per-kind writer; any kind outside the five throws.
        /// </summary>
        private void Save(eWellknownObjects wko, string path, string fwVer, DateTime? time)
        {
            //Hardware settings
            if (wko == eWellknownObjects.Comms)
            {
                SaveComms(path, fwVer, time);
            }
            else if (wko == eWellknownObjects.Prot)
            {
                SaveProt(path, fwVer, time);
            }
            else if (wko == eWellknownObjects.Sys)
            {
                SaveSys(path, fwVer, time);
            }
            else if (wko == eWellknownObjects.UDDG)
            {
                SaveUDDG(path, fwVer, time);
            }
            else if (wko == eWellknownObjects.EnergyMeter)
            {
                SaveEnergyMeter(path, fwVer, time);
            }
            else
            {
                throw new Exception(Helper.Fill("Unsupported wko={0} for save settings", wko));
            }
        }

        /// <summary>
        /// The shallow copy is followed by a deep copy of every present subset through its own
        /// Clone, fresh cache and change dictionaries, and a Clone of every change. The copy can
        /// then be merged or filtered without touching this instance. clearObjVer sets ObjVersion
        /// to 0 on each copied subset, and kind overrides Kind when given.
        /// </summary>
        public CM15Settings Clone(bool clearObjVer = false, eCMSettingsKinds? kind = null)
        {
            //Objects a copied by reference so we need to clone some of them
            //CM15Settings:
            //  Values is a struct so it copied by
            //  Changes is initialized in constructor (any changes will clears Changes property)
            var cloned = (CM15Settings)MemberwiseClone();
            if (kind != null)
            {
                cloned.Kind = kind.Value;
            }
            if (Sys != null)
            {
                cloned.Sys = Sys.Clone();
                if (clearObjVer)
                {
                    cloned.Sys.ObjVersion = 0;
                }
            }
            if (Comms != null)
            {
                cloned.Comms = Comms.Clone();
                if (clearObjVer)
                {
                    cloned.Comms.ObjVersion = 0;
                }
            }
            if (Prot != null)
            {
                cloned.Prot = Prot.Clone();
                if (clearObjVer)
                {
                    cloned.Prot.ObjVersion = 0;
                }
            }
            if (UDDG != null)
            {
                cloned.UDDG = UDDG.Clone();
                if (clearObjVer)
                {
                    cloned.UDDG.ObjVersion = 0;
                }
            }
            if (EnergyMeter != null)
            {
                cloned.EnergyMeter = EnergyMeter.Clone();
                if (clearObjVer)
                {
                    cloned.EnergyMeter.ObjVersion = 0;
                }
            }
            cloned.ValCache = new Dictionary<int, ICMVal>();
            cloned.Changes = new Dictionary<string, CM15ValChange>();
            foreach (var id_ch in Changes)
            {
                cloned.Changes.Add(id_ch.Key, id_ch.Value.Clone());
            }
            return cloned;
        }

        ICMSettings ICMSettings.CloneForMergeChanges()
        {
            // Produces a Current copy that keeps each subset's ObjVersion.
            return Clone(clearObjVer: false, kind: eCMSettingsKinds.Current);
        }

        /// <summary>
        /// Stamps the firmware version on every present subset; absent subsets are skipped.
        /// </summary>
        private void SetFwVer(string value)
        {
            if (Sys != null)
            {
                Sys.SetFwVer(value);
            }
            if (Comms != null)
            {
                Comms.SetFwVer(value);
            }
            if (Prot != null)
            {
                Prot.SetFwVer(value);
            }
            if (UDDG != null)
            {
                UDDG.SetFwVer(value);
            }
            if (EnergyMeter != null)
            {
                EnergyMeter.SetFwVer(value);
            }
        }

        /// <summary>
        /// Changes are kept only when their key is the unique key of one of the given nodes. The
        /// nodes are then grouped by the subset their path resolves to, and each subset filters its
        /// own stored values to those nodes. Subsets that none of the nodes resolve to keep all
        /// their values.
        /// </summary>
        private void FilterValuesAndChanges(IEnumerable<StructTreeNode> nodes)
        {
            //Filter changes
            if (Changes != null)
            {
                var keysToDel = new List<string>();
                var toKeep = nodes.Select(o => CM15ValChange.GetUniqueKey(o)).ToArray();
                foreach (var chngsPair in Changes)
                {
                    if (!toKeep.Contains(chngsPair.Key))
                    {
                        keysToDel.Add(chngsPair.Key);
                    }
                }
                foreach (var keyToDel in keysToDel)
                {
                    Changes.Remove(keyToDel);
                }
            }
            //Filter values
            //Group recloser values by it master settings (don't control independent of existing Changes)
            var byKnownMasterSettings = new Dictionary<CM15BaseSettings, List<StructTreeNode>>();
            foreach (var node in nodes)
            {
                var master = GetSettingsSubset(node.Path);
                if (master != null)
                {
                    if (!byKnownMasterSettings.ContainsKey(master))
                    {
                        byKnownMasterSettings.Add(master, new List<StructTreeNode>());
                    }
                    byKnownMasterSettings[master].Add(node);
                }
            }
            //Filter unsaved CMVals by settings subset
            foreach (var byMaster in byKnownMasterSettings)
            {
                var settings = byMaster.Key;
                var selectedNodes = byMaster.Value;
                settings.FilterValues(selectedNodes);
            }
        }

        /// <summary>
        /// A change is kept when its key starts with any selected path. The dictionary is replaced
        /// only when something was dropped. An empty selectedPaths drops every change;
        /// SavePreparedFiles rejects that case before calling this.
        /// </summary>
        private void FilterChanges(string[] selectedPaths)
        {
            //Filter changes by path
            if (Changes != null && Changes.Count > 0)
            {
                var newChanges = new Dictionary<string, CM15ValChange>();
                foreach (var chngsPair in Changes)
                {
                    foreach (var path in selectedPaths)
                    {
                        if (chngsPair.Key.StartsWith(path))
                        {
                            newChanges.Add(chngsPair.Key, chngsPair.Value);
                            break;
                        }
                    }
                }
                if (newChanges.Count != Changes.Count)
                {
                    Changes = newChanges;
                }
            }
        }

        /// <summary>
        /// True only when storage gives a non-empty path for the kind and a file exists there.
        /// </summary>
        public static bool SettingsExists(IWellknownObjectStorage storage, eCMSettingsKinds kind, eWellknownObjects wko)
        {
            string path = storage.GetSettingPath(wko, kind, false);
            return !Helper.IsEmpty(path) && File.Exists(path);
        }

        /// <summary>
        /// Load CM Settings from files and create CMSettings object.
        /// All settings are saved in specified files, but you can load settings only for one object (system settings are always loaded)
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="kind"></param>
        /// <param name="loadFor"></param>
        /// <returns></returns>
        public static CM15Settings Load(IWellknownObjectStorage storage, eCMSettingsKinds kind, eWellknownObjects? loadFor)
        {
            // The instance is created on the first file that exists, so the result stays null when
            // none of the five files exist. Files of kinds outside loadFor still cause creation
            // but are not read. Pending changes are read only for Current, and only when the
            // changes file exists.
            CM15Settings settings = null;
            foreach (var wko in SupportedWkos)
            {
                string path = storage.GetSettingPath(wko, kind, false);
                if (!Helper.IsEmpty(path) && File.Exists(path))
                {
                    if (settings == null)
                    {
                        settings = new CM15Settings();
                        settings.Kind = kind;
                    }
                    if (loadFor == null || wko == loadFor.Value || wko == eWellknownObjects.Sys/*always LOAD SYS parameters*/)
                    {
                        settings.Load(wko, path);
                    }
                }
            }
            //Load changes only for Current settings kind
            if (kind == eCMSettingsKinds.Current)
            {
                string chngPath = storage.GetSettingsChangesPath(false);
                if (File.Exists(chngPath))
                {
                    settings.LoadChanges(chngPath);
                }
            }
        
            return settings;
        }

        public static ICMSettings LoadAsHistory(Dictionary<eWellknownObjects, CMFilename> files, eWellknownObjects loadFor)
        {
            // Same pattern as Load, driven by the given file map, with Kind History and no change
            // file.
            CM15Settings settings = null;
            foreach (var pair in files)
            {
                eWellknownObjects wko = pair.Key;
                CMFilename file = pair.Value;
                string path = file.Path;
                if (!Helper.IsEmpty(path) && File.Exists(path))
                {
                    if (settings == null)
                    {
                        settings = new CM15Settings();
                        settings.Kind = eCMSettingsKinds.History;
                    }
                    if (wko == loadFor || wko == eWellknownObjects.Sys/*always LOAD SYS parameters*/)
                    {
                        settings.Load(wko, path);
                    }
                }
            }

            return settings;
        }

        /// <summary>
        /// Save changes for selected settings (normally all settins)
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="changesToSave">If NULL all values will be saved</param>
        public void SaveChanges(IWellknownObjectStorage storage, IEnumerable<ICMValChange> changesToSave = null)
        {
            // Only Current settings keep a change file. When UDDG data is present, the UD name
            // cache is rewritten from the names that GetUDNames merges from changes and schemes,
            // so LoadAndGetUDNames can read it later without loading settings.
            if (Kind != eCMSettingsKinds.Current)
            {
                return;
            }

            //Save UDName's cache for simplicity of load in future
            if (UDDG != null && !UDDG.IsEmpty)
            {
                //Logic: save changes only if dictionary exists
                var schmaNames = GetUDNames(storage);
                if (schmaNames != null) SaveUDNameCache(storage, schmaNames);
            }
            //Save changes
            if (Changes != null)
            {
                string path = storage.GetSettingsChangesPath(true);
                SaveChanges(path, changesToSave);
            }
        }


        /// <summary>
        /// Each supported kind with a non-empty path is written under the instance's own Kind,
        /// keeping the time already in each subset. A Current instance then writes all its changes.
        /// </summary>
        public void Save(IWellknownObjectStorage storage, string fwVer)
        {
            foreach (var wko in SupportedWkos)
            {
                string path = storage.GetSettingPath(wko, Kind, true);
                if (!Helper.IsEmpty(path))
                {
                    //Do not overwrite time specified in file
                    Save(wko, path, fwVer, null);
                }
            }

            //Save changes only for Current settings kind
            if (Kind == eCMSettingsKinds.Current)
            {
                SaveChanges(storage, null);
            }
        }

        /// <summary>
        /// Writes only the kinds present in files, stamping the given time and firmware version.
        /// </summary>
        public void SaveAsHistory(Dictionary<eWellknownObjects, string> files, string fwVer, DateTime? time)
        {
            foreach (var pair in files)
            {
                eWellknownObjects wko = pair.Key;
                var path = pair.Value;
                if (!Helper.IsEmpty(path))
                {
                    Save(wko, path, fwVer, time);
                }
            }
        }
        #endregion

        #region Other (ICMSettings)
        /// <summary>
        /// Converts Scale parameter to actual fw version.
        /// Effects only could be applied in UI app.
        /// Do not effects set/get methods (shoud be called after load).
        /// Never recalculate Changes (assume that all changes is based on actual scale).
        /// For cached ICMVals this method renew Val property.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="node"></param>
        /// <param name="dstFwVer"></param>
        private void ActualizeFwDependentScale(CM15BaseSettings settings, StructTreeNode node, Version dstFwVer)
        {
            // Example: with srcMPM 1 and desiredMPM 2 a stored 105 becomes 1050; from 2 back to 1,
            // 1055 becomes 105 because the integer division truncates. SetValue is applied to the
            // object the subset returned. A pending change has its UI value converted with
            // UIValToInt(desiredMPM).
            int desiredMPM = node.GetScale(dstFwVer) ?? 0;
            var vObj = GetVal(node, null, noCache: true) as CM15Val;
            //Apply recalculation (scale depended)
            if (vObj != null)
            {
                var settingsFwVer = settings.GetFwVerMPM();
                var srcMPM = node.GetScale(settingsFwVer) ?? 0;
                if (desiredMPM > srcMPM)
                {
                    var diff = desiredMPM - srcMPM;
                    var newVal = vObj.AsInt * Convert.ToInt32(Math.Pow(10, diff));
                    vObj.SetValue(newVal);
                }
                else if (desiredMPM < srcMPM)
                {
                    var diff = srcMPM - desiredMPM;
                    var newVal = Convert.ToInt32(vObj.AsInt / Convert.ToInt32(Math.Pow(10, diff)));
                    vObj.SetValue(newVal);
                }
            }
            //Renew cached CMVal
            var vChange = GetValChange(node);
            if (vChange != null && !vChange.UIVal.IsEmpty())
            {
                var newUiVal = vChange.UIValToInt(desiredMPM);
                vChange.SetValue(newUiVal);
            }
        }

        /// <summary>
        /// Converts TimespanEdit parameter to actual fw version.
        /// Effects only could be applied in UI app.
        /// Do not effects set/get methods (shoud be called after load).
        /// Never recalculate Changes (assume that all changes is based on actual scale).
        /// For cached ICMVals this method renew Val property.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="node"></param>
        /// <param name="dstFwVer"></param>
        private void ActualizeFwDependentValUnits(CM15BaseSettings settings, StructTreeNode node, Version dstFwVer)
        {
            // The ratio of the two Kfc factors is applied to the stored integer. With kfcExisting
            // 10 and kfcDesired 100 a stored 250 becomes 25; in the other direction it is
            // multiplied by 10. A pending change is updated only when its UI string converts to a
            // positive integer.
            var desiredTSE = node.GetTimeSpanValUnits(dstFwVer);
            //Apply recalculation (scale depended)
            var vObj = GetVal(node, null, noCache: true) as CM15Val;
            if (vObj != null)
            {
                var settingsFwVer = settings.GetFwVerMPM();
                var existTSE = node.GetTimeSpanValUnits(settingsFwVer);
                var kfcExisting = existTSE.GetKfc();
                var kfcDesired = desiredTSE.GetKfc();
                if (kfcDesired > kfcExisting)
                {
                    var diff = kfcDesired / kfcExisting;
                    var newVal = Convert.ToInt32(vObj.AsInt / Convert.ToInt32(diff));
                    vObj.SetValue(newVal);
                }
                else if (kfcDesired < kfcExisting)
                {
                    var diff = kfcExisting / kfcDesired;
                    var newVal = vObj.AsInt * Convert.ToInt32(diff);
                    vObj.SetValue(newVal);
                }
            }
            //Renew cached CMVal
            var vChange = GetValChange(node);
            if (vChange != null && !vChange.UIVal.IsEmpty())
            {
                var newUiVal = desiredTSE.TimespanStringAsInt(vChange.UIVal);
                if(newUiVal > 0)
                    vChange.SetValue(newUiVal);
            }
        }

        /// <summary>
        /// Only nodes flagged as depending on firmware scale or value units are handled. When both
        /// flags are set, scale conversion is done and value-unit conversion is skipped. Nodes
        /// whose path resolves to no subset are ignored.
        /// </summary>
        private void ActualizeFwDependentVals(IEnumerable<StructTreeNode> nodes, Version dstFwVer)
        {
            var scaleNodes = nodes.Where(o => o.IsScaleFwDependent || o.IsValUnitsFwDependent);
            foreach(var node in scaleNodes)
            {
                var stngs = GetSettingsSubset(node.Path);
                if(stngs != null)
                {
                    if(node.IsScaleFwDependent)
                    {
                        //Scale conversion (eg 10.5mA to 10.0mA)
                        ActualizeFwDependentScale(stngs, node, dstFwVer);
                    }
                    else if (node.IsValUnitsFwDependent)
                    {
                        //TimeSpanEdit (eg 0.25 Cycles for x100ms to 15 Cycles for x1ms)
                        ActualizeFwDependentValUnits(stngs, node, dstFwVer);
                    }
                }
            }
            
        }

        /// <summary>
        /// For every enabled point in every point set of every SCADA protocol, this looks for the
        /// tree node of that protocol with alias Mode, DS equal to the point set Id and DP equal to
        /// the point's DP. The point is disabled when no such node exists, or when the node's
        /// parent has a visibility expression that evaluates to false. It returns how many points
        /// it disabled, and expects Comms to be loaded.
        /// </summary>
        private int DisableInvisibleTCISlots(StructTree tree, Version fwVer)
        {
            int rv = 0;
            //TCI slots
            var tciNodes = tree.Nodes.Where(n => {
                return CM15CommsSettings.IsTCISlotPath(n.Path);
            }).ToArray();
            if(Helper.IsNotEmpty(Comms.SCADAPointProtocols))
            {
                foreach (var sp in Comms.SCADAPointProtocols)
                {
                    if (Helper.IsNotEmpty(sp.PointSets))
                    {
                        var pp = tciNodes.Where(o => CM15CommsSettings.GetPointProtocolType(o.Path) == sp.Protocol && o.Alias.In("Mode", "Mode", "Mode")).ToArray();
                        foreach (var cp in sp.PointSets)
                        {
                            if (Helper.IsNotEmpty(cp.Points))
                            {
                                var cpp = pp.Where(o => o.iLastDS == cp.Id).ToArray();
                                foreach (var pt in cp.Points)
                                {
                                    if (pt.Enable)
                                    {
                                        //find CMVal of node
                                        var ptNode = cpp.FirstOrDefault(o => o.iLastDP == pt.DP);
                                        if (ptNode != null)
                                        {
                                            //parentNode - must be the point group (ds=1..16)
                                            var ptsNode = tree.GetParent(ptNode);
                                            if (ptsNode.HasVisibleExpr)
                                            {
                                                if (!tree.CalcNodeVisible(ptsNode, this, fwVer, null))
                                                {
                                                    pt.Enable = false;
                                                    rv++;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            pt.Enable = false;
                                            rv++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Works on a Prepared clone with ObjVersion 0. A whole edited tariff schedule is placed
        /// into the clone before filtering. Values and changes are filtered to the given nodes and
        /// selected paths, and the remaining changes are merged with the recloser's firmware
        /// version. TCI points of hidden groups are then disabled. A kind gets a prepared file when
        /// any selected path starts with the struct prefix plus its segment.
        /// </summary>
        public List<eWellknownObjects> SavePreparedFiles(RecloserNode recloser, string[] selectedPaths, IEnumerable<StructTreeNode> nodes, Metabase meta)
        {
            if (Helper.IsEmpty(selectedPaths))
            {
                throw new Exception("Settings to prepare was not specified");
            }
            //Create temporary clone (to not modify original settings)
            var stngCloned = Clone(clearObjVer: true, kind: eCMSettingsKinds.Prepared);
            //The edited tariff schedule goes whole (saved as the change of PassiveTariffSchedule, see SaveChanges)
            CM15ValChange schedule;
            if (stngCloned.EnergyMeter != null && Changes.TryGetValue(CM15ValChange.GetUniqueKey(TariffScheduleNode()), out schedule))
                stngCloned.EnergyMeter.PassiveTariffSchedule = Helper.DeserializeFromString<CATariffSchedule>(schedule.Val);
            //Filter selected changes and values by selected paths
            stngCloned.FilterValuesAndChanges(nodes);
            stngCloned.FilterChanges(selectedPaths);
            //Merge CM settings changes into the settings subsets 
            stngCloned.MergeChanges(recloser.RCType, recloser.FirmwareVersion);
            //Fix bug in CM15, because it dos not calculates show/hide for invisible TCI components
            if (stngCloned.Comms != null)
            {
                var tree = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM15);
                var fwVer = CM15Helper.GetFwVer(recloser.FirmwareVersion);
                stngCloned.DisableInvisibleTCISlots(tree, fwVer);
            }

            List<eWellknownObjects> savePreparedFilesFor = new List<eWellknownObjects>();
            // Example: a first selected path "A.Comms.Port1" gives structPrefix "A", so the Comms
            // kind is chosen when any selected path starts with "A.Comms".
            var structPrefix = selectedPaths.First().Split('.').First();
            foreach (var wko in SupportedWkos)
            {
                var prefix = structPrefix + '.' + GetWkoPathPart(wko);
                //Logic:if node of of wko selected generate prepared file for this wko
                if (selectedPaths.Any(o => o.StartsWith(prefix)))
                {
                    string fileName = recloser.GetSettingPath(wko, eCMSettingsKinds.Prepared, createDir: true);

                    //For each wko check file saved in UploadProfile and add
                    if (wko == eWellknownObjects.Sys)
                    {
                        AddToPrepared(stngCloned.Sys, eCM15Stngs.Sys, recloser, meta, fileName);
                    }
                    else if (wko == eWellknownObjects.Prot)
                    {
                        AddToPrepared(stngCloned.Prot, eCM15Stngs.Prot, recloser, meta, fileName);
                    }
                    else if (wko == eWellknownObjects.Comms)
                    {
                        if (stngCloned.Comms != null)
                        {
                            //Exception: DNP3 and (MODBUS rom fw 3.7) requires additional file(s)
                            var tciPointsPerProtocol = stngCloned.Comms.TCIPointsToBinary(stngCloned.Comms.ObjVersion);
                            AddToPrepared(stngCloned.Comms, eCM15Stngs.Comms, recloser, meta, fileName, tciPointsPerProtocol);
                            foreach (var tciPoints in tciPointsPerProtocol)
                            {
                                if (tciPoints.Key == eCM15ScadaProtocol.Modbus)
                                {
                                    AddToPrepared(eCM15Stngs.ModbusMappingTable, tciPoints.Value, fileName);
                                }
                                else if (tciPoints.Key == eCM15ScadaProtocol.DNP3)
                                {
                                    AddToPrepared(eCM15Stngs.DNP3MappingTable, tciPoints.Value, fileName);
                                }
                                if (tciPoints.Key == eCM15ScadaProtocol.IEC104 || tciPoints.Key == eCM15ScadaProtocol.IEC101)
                                {
                                    AddToPrepared(eCM15Stngs.IEC104ExchangeTable, tciPoints.Value, fileName);
                                }
                            }
                        }
                    }
                    else if (wko == eWellknownObjects.UDDG)
                    {
                        AddToPrepared(stngCloned.UDDG, eCM15Stngs.UDDG, recloser, meta, fileName);
                    }
                    else if (wko == eWellknownObjects.EnergyMeter)
                    {
                        if (stngCloned.EnergyMeter != null)
                        {
                            //Тарифные расписания должны находытся в одной упаковке с файлом сетингс энергометра,
                            //но при этом так же сохраняться и в оригинальном виде
                            var tatiffSchedules = stngCloned.EnergyMeter.PassiveTariffScheduleToBinary();
                            AddToPrepared(stngCloned.EnergyMeter, eCM15Stngs.EnergyMeter_rs, recloser, meta, fileName, passiveTariffSchedule: tatiffSchedules);
                            AddToPrepared(eCM15Stngs.EnergyMeter_schedule, tatiffSchedules, fileName);
                        }
                    }
                    // The kind is reported whenever one of its paths was selected, even when its
                    // subset was null and nothing was written for it.
                    savePreparedFilesFor.Add(wko);
                }
            }

            return savePreparedFilesFor;
        }

        private static bool IsUDDGCircuitChangeSynchonized(CM15ValChange chng, CM15UddgDataWrapper curStngs, CM15Settings lastStngs)
        {
            // Decides whether an XmlData change needs to be kept when merging with last-read
            // settings. Missing hashes are computed in place on both stored circuits. The change's
            // circuit hash must equal the last-read hash, and the current circuit must be either
            // absent or differ from last-read. Example: last H1, change H1, current H2 gives true;
            // current H1 or change H3 gives false.
            if (lastStngs.UDDG != null && lastStngs.UDDG.Data != null)
            {
                var scheme = lastStngs.UDDG.Data.GetScheme(chng.DS);
                if (scheme != null && scheme.Circuit != null)
                {
                    //Get hash from object model
                    if (scheme.Circuit.Hash == null)
                    {
                        scheme.Circuit.ComputeHash();
                    }
                    var lastStoredHash = scheme.Circuit.Hash;
                    var changedCircuit = UDDGCircuit.FromXml(chng.Val ?? chng.UIVal);
                    var changedHash = changedCircuit != null ? changedCircuit.Hash : null;
                    string curValHash = null;
                    var curScheme = curStngs.Data == null ? null : curStngs.Data.GetScheme(chng.DS);
                    if (curScheme != null && curScheme.Circuit != null)
                    {
                        if (curScheme.Circuit.Hash == null)
                        {
                            curScheme.Circuit.ComputeHash();
                        }
                        curValHash = curScheme.Circuit.Hash;
                    }
                    if (curValHash != null)
                    {
                        //хэши отличаются
                        //хэш UDCircuit последней прочитанной настройки отличается от хэша текущей настройки 
                        //Хэш UDCircuit измененной настройки эквивалентен хэшу UDCircuit последней прочитанной настройки 
                        if (curValHash != lastStoredHash && changedHash == lastStoredHash)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        //2.   В текущих настройках нет UDCircuit для измененной схемы, но,
                        //     Хэш UDCircuit измененной настройки эквивалентен хэшу UDCircuit последней прочитанной настройки 
                        if (changedHash == lastStoredHash)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private static bool IsDateTimeChangeSynchonized(CM15ValChange chng, CM15Val cur, ICMVal lastRead)
        {
            string changedValue, lastReadValue;
            changedValue = chng.Val;
            lastReadValue = lastRead.Val;
            // With a current value, true needs the trimmed current string to differ from last-read
            // while the change equals last-read. Without a current value, it is enough that the
            // change equals last-read. The change and last-read strings are compared untrimmed.
            if (cur != null)
            {
                //ignore last zero digit in milliseconds
                //Exm: "Current +0000-00-00T00:00:00.0200Z" isn't equal "LastRead +0000-00-00T00:00:00.020Z" (0200 z  and 20 z)
                //     "Current +0000-00-00T00:00:14.3913480Z" isn't equal "LastRead +0000-00-00T00:00:14.391348Z" (3913480 and 391348)
                var curValue = cur.Val == null ? null : cur.Val.TrimEnd(DATE_TRIMS);
                if (curValue != lastReadValue && changedValue == lastReadValue)
                {
                    return true;
                }
            }
            else
            {
                if (changedValue == lastReadValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Picks the pending changes that belong to this subset, matched by reference, and whose
        /// value equals the last-read value while the stored value differs from it. Changes with no
        /// last-read value are never picked. UDDG XmlData goes through the circuit hash check,
        /// DateTime through the trimmed string check, and Float compares the change and last-read
        /// as doubles. When there is no stored value, only the raw strings of the change and
        /// last-read are compared.
        /// </summary>
        private List<CM15ValChange> GetSynchronizedChanges(CM15BaseSettings curStngs, CM15Settings lastReadStngs)
        {
            List<CM15ValChange> syncChngs = new List<CM15ValChange>();
            bool isUDDGStngs = curStngs is CM15UddgDataWrapper;
            foreach (var pair in Changes)
            {
                CM15ValChange chng = pair.Value;
                var stngs = GetSettingsSubset(chng.Path);
                if (stngs == curStngs)
                {
                    if (isUDDGStngs && chng.Alias == "XmlData")
                    {
                        if (IsUDDGCircuitChangeSynchonized(chng, curStngs as CM15UddgDataWrapper, lastReadStngs))
                        {
                            syncChngs.Add(chng);
                        }
                        continue;
                    }

                    var last = lastReadStngs.GetVal(chng.Path, chng.Alias, chng.DS, chng.DP);
                    if (last != null)
                    {
                        //Сравнение с кэшем нам не подходит, потому что гет эбаут и гет вал объекта сетингс включают расчетный формат для времени, а мы сравниваем с back значением 
                        var cur = (CM15Val)GetVal(chng.Path, chng.Alias, chng.DS, chng.DP);
                        if (chng.VT == eAtomTypes.DateTime)
                        {
                            if (IsDateTimeChangeSynchonized(chng, cur, last))
                            {
                                syncChngs.Add(chng);
                            }
                        }
                        else
                        {
                            if (cur != null)
                            {
                                //Ex: Senes phase unit.BackIfTrip.float32
                                var logic = chng.Val == last.Val;
                                if (chng.VT == eAtomTypes.Float)
                                {
                                    logic = chng.AsDouble == last.AsDouble;
                                }
                                if (cur.Val != last.Val)
                                {
                                    //Если отличаются, то интерпретируем как правильное изменение, если там где оно произошло равны
                                    if (logic)
                                    {
                                        syncChngs.Add(chng);
                                    }
                                }
                            }
                            else
                            {
                                //Ex: RC_Ratings.full_fault
                                if (chng.Val == last.Val)
                                {
                                    syncChngs.Add(chng);
                                }
                            }
                        }
                    }
                }
            }
            return syncChngs;
        }


        /// <summary>
        /// Collects the synchronized changes for one kind; for Prot this is done group by group.
        /// When there is at least one, or the firmware version of this kind differs from the
        /// last-read one (not for UDDG), they are merged with the last-read firmware version and
        /// the Current file of that kind is rewritten. The merged changes are not removed from
        /// Changes, because only the public MergeChanges clears it.
        /// </summary>
        public void MergeWithLastRead(IWellknownObjectStorage storage, eWellknownObjects wko, ICMSettings lastReadStngs, StructTree cmProfile, int rcType)
        {
            //Merge changes on the same version of FW
            var lastReadStngs_ = (CM15Settings)lastReadStngs;
            var fwVer = lastReadStngs.GetFwVersion(wko);

            List<CM15ValChange> synchonizedChngs = new List<CM15ValChange>();
            if (wko == eWellknownObjects.Comms)
            {
                var chng = GetSynchronizedChanges(Comms, lastReadStngs_);
                synchonizedChngs.AddRange(chng);
            }
            else if (wko == eWellknownObjects.Prot)
            {
                if (Prot != null && Prot.Groups != null)
                {
                    foreach (var pg in Prot.Groups)
                    {
                        var chng = GetSynchronizedChanges(pg, lastReadStngs_);
                        synchonizedChngs.AddRange(chng);
                    }
                }
            }
            else if (wko == eWellknownObjects.Sys)
            {
                synchonizedChngs = GetSynchronizedChanges(Sys, lastReadStngs_);
            }
            else if (wko == eWellknownObjects.UDDG)
            {
                synchonizedChngs = GetSynchronizedChanges(UDDG, lastReadStngs_);
            }
            else if (wko == eWellknownObjects.EnergyMeter)
            {
                synchonizedChngs = GetSynchronizedChanges(EnergyMeter, lastReadStngs_);
            }
            else
            {
                throw new Exception(Helper.Fill("Unsupported wko={0} for save settings", wko));
            }

            if (synchonizedChngs.Count > 0 || (GetFwVersion(wko) != fwVer && wko != eWellknownObjects.UDDG))//If save on new version of FW
            {
                //Merge changes on unified settings
                MergeChanges(this, synchonizedChngs, fwVer);

                //Save
                string path = storage.GetSettingPath(wko, eCMSettingsKinds.Current, createDir: true);
                Save(wko, path, fwVer, null);
            }
        }
        #endregion

        #region UDDG based stuff
        /// <summary>
        /// sets UDDGData to UI change that on UI save will be persisted.
        /// This is needed because in overall UDDG settings Data is wrapped up in old bone.
        /// Null disables UDDG.
        /// </summary>
        /// <param name="data"></param>
        public void SetUDDG(UDDGData data)
        {
            // Replaces the UDDG subset as a whole with a wrapper around data; pending UDDG changes
            // are left in Changes.
            UDDG = CM15UddgDataWrapper.Create(data);
        }

        public UDDGData GetUDDG()
        {
            // The merge runs on a clone, so pending UDDG changes, including scheme removals, show
            // in the returned data while this instance keeps its changes. The clone's UDDG subset
            // may be created by the merge even when this instance has none.
            var stng = Clone();
            stng.MergeChanges((int)eCM15RecloserType._Template, fwVerStr: null);//create basic skeleton for merge changes of all removed and changed schemas
            if (stng.UDDG != null)
            {
                //Merge UDDG Settings
                return stng.UDDG.Data;
            }
            return null;
        }

        public CM15UddgDataWrapper GetUDDGWrapper()
        {
            return UDDG;
        }

        /// <summary>
        /// Workaround for bug 1328.
        /// Replaces circuit equivalent schemas that differs between opened settings and last read settings.
        /// </summary>
        /// <param name="current">Instance to set UDDGCircuit values, current kind only</param>
        /// <returns>N schemas replaced (0 in case no schemas were replaced)</returns>
        public int ReplaceEquivalentUDDGCircuitsFrom(ICMSettings current)
        {
            // Only a LastRead instance can take values from a Current one; either argument kind
            // mismatch throws. It returns how many circuits and names were replaced.
            if (current == null)
            {
                throw new ArgumentNullException("current");
            }
            if (current.Kind != eCMSettingsKinds.Current)
            {
                throw new ArgumentException("Must be a current settings kind", "current");
            }
            if (Kind != eCMSettingsKinds.LastRead)
            {
                throw new Exception("instance kind must be LastRead");
            }

            int nReplaced = 0;

            var tree = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM15);
            var udNodes = tree.Nodes.Where(o => o.Path != null && o.Path.Contains(".UDDG.")).ToArray();
            if (UDDG != null && UDDG.Data != null)
            {
                foreach (var myScheme in UDDG.Data.Schemes)
                {
                    if (myScheme != null && myScheme.Circuit != null)
                    {
                        if (Helper.IsEmpty(myScheme.Circuit.Hash))
                        {
                            myScheme.Circuit.ComputeHash();
                        }
                        //Find all nodes where belong to this scheme
                        //read value from CM
                        foreach (var node in udNodes.Where(o => o.iLastDS == myScheme.Id))
                        {
                            // The value comes from current.GetVal, so a pending change of the
                            // Current settings is compared, not only what is stored there.
                            var lastRead = current.GetVal(node, null);
                            if (lastRead != null && !lastRead.Val.IsEmpty())
                            {
                                if (node.Alias == "XmlData")
                                {
                                    var fromCM = UDDGCircuit.FromXml(lastRead.Val);
                                    //compare hashes
                                    if (myScheme.Circuit.Hash != fromCM.Hash && fromCM.IsEquivalent(myScheme.Circuit))
                                    {
                                        myScheme.Circuit = fromCM.Clone();
                                        myScheme.Circuit.ComputeHash();//workaround for bug 1328
                                        nReplaced++;
                                    }
                                }
                                else if (node.Alias == "Name")
                                {
                                    //Fixed: defect 1340:   Name in the changes of the main profile settings changes if the name of the prepared file changes
                                    var readName = UDDGSchema.GetNameWithoutPrefix(lastRead.Val, (int)myScheme.Id);
                                    var catName = myScheme.GetNameWithoutPrefix((int)myScheme.Id);
                                    // A name is taken over when the read name without prefix is
                                    // longer than, and starts with, the stored name without
                                    // prefix, and the stored prefixed name is exactly 20
                                    // characters long. Example: stored "Line" and read "Line A"
                                    // qualify when that length check holds.
                                    if (readName != catName && readName.StartsWith(catName) && myScheme.GetNameWithPrefix().Length == 20)
                                    {
                                        myScheme.Name = lastRead.Val;
                                        nReplaced++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return nReplaced;
        }

        //ZipReplace
        public void ZipReplaceUDDG(string path)
        {
            // Writes the current UDDG subset into an existing package at path, replacing its UDDG
            // entry.
            CMFilename.ZipReplace(UDDG, path, eWellknownObjects.UDDG);
        }

        public Dictionary<int, string> GetUDNames(IWellknownObjectStorage storage)
        {
            // Returns null for any kind other than Current. The UDDG subset is loaded from the
            // Current file only when it is not already in memory.
            if (Kind != eCMSettingsKinds.Current)
            {
                return null;
            }
            //read from last read file
            if (UDDG == null)
            {
                string path = storage.GetSettingPath(eWellknownObjects.UDDG, eCMSettingsKinds.Current, createDir: false);
                if (!Helper.IsEmpty(path) && File.Exists(path))
                {
                    LoadUDDG(path);
                }
            }
            //apply changes
            Dictionary<int, string> names = new Dictionary<int, string>();
            // Names from pending Name changes take priority. Scheme names from the UDDG data fill
            // only the indexes 0 to UDDG_SCHEMA_NUM-1 that no change already named.
            if (Changes != null && Changes.Count > 0)
            {
                foreach (var pair in Changes)
                {
                    var chng = pair.Value;
                    if (chng.Path.Contains(".UDDG.") && chng.Alias == "Name")
                    {
                        names.Add(Convert.ToInt32(chng.DS), chng.Val);
                    }
                }
            }
            if (UDDG != null && !UDDG.IsEmpty)
            {
                for (int dsIndex = 0; dsIndex < CM15UddgDataConverter.UDDG_SCHEMA_NUM; dsIndex++)
                {
                    if (!names.ContainsKey(dsIndex))
                    {
                        var scheme = UDDG.Data.GetScheme(dsIndex);
                        if(scheme != null)
                        {
                            names.Add(dsIndex, scheme.Name);
                        }
                    }
                }
            }
            return names;
        }

        private static Dictionary<int, string> LoadUDNameCache(IWellknownObjectStorage storage)
        {
            // Returns null when the cache file is missing. On any failure while reading or
            // building the dictionary, including two entries with the same scheme id, the file is
            // deleted and null is returned, so the caller rebuilds the cache.
            var fname = storage.GetUDNameCachePath(false);
            if (File.Exists(fname))
            {
                try
                {
                    var cached = Helper.DeserializeFromFile<List<UDName>>(fname);
                    var rv = new Dictionary<int, string>();
                    foreach (var c in cached)
                    {
                        rv.Add(c.SchemeId, c.Name);
                    }
                    return rv;
                }
                catch (Exception)
                {
                    //Assume that file is corrupted and delete it
                    File.Delete(fname);
                }
            }
            return null;
        }

        private static void SaveUDNameCache(IWellknownObjectStorage storage, Dictionary<int, string> dict)
        {
            // Each pair becomes one UDName entry; the path is requested with creation allowed.
            var fname = storage.GetUDNameCachePath(true);
            //Save in list just because dictonary can not be serializeed in XML file natively
            var toCache = new List<UDName>();
            foreach (var d in dict)
            {
                toCache.Add(new UDName(d.Key, d.Value));
            }
            Helper.Serialize(toCache, fname);
        }

        public static Dictionary<int, string> LoadAndGetUDNames(IWellknownObjectStorage storage)
        {
            // The cache file is used first. Otherwise the names are rebuilt from a fresh Current
            // instance with the saved changes and the UDDG file loaded by GetUDNames, and the
            // cache is written for the next call.
            var names = LoadUDNameCache(storage);
            if (names != null)
            {
                return names;
            }
            CM15Settings settings = new CM15Settings();
            settings.Kind = eCMSettingsKinds.Current;
            string path = storage.GetSettingsChangesPath(false);
            if (File.Exists(path))
            {
                settings.LoadChanges(path);
            }
            names = settings.GetUDNames(storage);
            if (names != null)
            {
                SaveUDNameCache(storage, names);
            }
            return names;
        }
        #endregion

        #region TCC related
        public TCCLibrary[] GetTCCLibs()
        {
            // Settings of this device hold no TCC libraries, so the list is always empty.
            return new TCCLibrary[0];
        }

        /// <summary>
        /// CM15 keeps no TCC libraries in its settings: the library of a key comes from the
        /// library manager cache (null when the key is unknown).
        /// </summary>
        public TCCLibrary GetTCCLib(string uniqueKey)
        {
            // An empty key returns null without touching the cache.
            TCCLibrary lib;
            if (!Helper.IsEmpty(uniqueKey) && TCCLibraryManager.Cached.TryGetValue(uniqueKey, out lib))
                return lib;
            return null;
        }

        public string GetTCCLibName(string uniqueKey)
        {
            var lib = GetTCCLib(uniqueKey);
            // Null when the key is empty or not cached.
            return lib == null ? null : lib.Name;
        }

        void ICMSettings.SetFuncConf(CMFuncConf funcConf)
        {
            // Function configuration does not apply to CM15 settings.
            throw new NotSupportedException();
        }

        public string[] GetReferencedTCCLibKeys(int rcType)
        {
            // Returns null for every recloser type.
            return null;
        }
        #endregion

        #region Kind convertors
        /// <summary>
        /// Set values from one object (src) to another (current instance)
        /// </summary>
        /// <param name="src"></param>
        internal void SetValues(CM15BaseSettings src)
        {
            // The new list holds the same CM15Val objects as src, so later edits to a value are
            // seen through both. Prot groups are located by GroupNo - 1, so group 1 writes
            // Groups[0]. The target subset must already exist; UDDG and any other type throw
            // ArgumentException.
            List<CM15Val> l = src.Values.Select(o => o).ToList();
            if (src is CM15SystemSettings)
            {
                Sys.Values = l;
            }
            else if (src is CM15CommsSettings)
            {
                Comms.Values = l;
            }
            else if (src is CM15ProtGroupSettings)
            {
                Prot.Groups[((CM15ProtGroupSettings)src).GroupNo - 1].Values = l;
            }
            else if (src is CM15EnergyMeterSettings)
            {
                EnergyMeter.Values = l;
            }
            else
            {
                throw new ArgumentException("src");
            }
        }
        #endregion

        #region Prepare methods
        /// <summary>
        /// Add file to prepared
        /// </summary>
        /// <param name="ds">File destination</param>
        /// <param name="data"></param>
        /// <param name="zipPath"></param>
        private static void AddToPrepared(eCM15Stngs ds, byte[] data, string zipPath)
        {
            // The zip entry name is the enum name followed by ".bin".
            CMFilename.ZipAdd(data, zipPath, Helper.Fill("{0}.bin", ds));
        }

        /// <summary>
        /// В терминалогии приложения ObdeTo.Cm15, существует 2 типа UDDG settings: 
        /// Внешний (native) и внутренний. 
        /// Внутренний XML по спецификации CYDENORCores отправляется в СМ15 как приложение к файлу, 
        /// после чего TELCOres формирует рабочий UDDG настройки. 
        /// Но для избежания необходимости создавать конвертер XML-UDDG из Binary - UDDG, 
        /// мы решили сохранять внешний (native) XML UDDG. Обьекты настроек UDDG вал ObdeTo.CM15, всегда сохраняются в native XMLю 
        /// в то время как для сохранения или загрузки файлов уже выбирается нужный формат.
        /// </summary>
        /// <param name="zipPath"></param>
        /// <param name="settings"></param>
        private static void ZipAddUddgSettings(string zipPath, CM15UddgSettings settings)
        {
            // The native settings are serialized to a string and stored as UTF-8 bytes under
            // "<UDDG>.native.xml" next to the wrapped UDDG file.
            var data = System.Text.ASCIIEncoding.UTF8.GetBytes(Helper.SerializeToString(settings, false, false, true));
            CMFilename.ZipAdd(data, zipPath, Helper.Fill("{0}.native.xml", eCM15Stngs.UDDG));
        }

        public static void SaveUDDG(string zipPath, CM15UddgSettings settings)
        {
            // Writes the wrapped settings as the UDDG file of the package, then adds the native
            // XML entry into the same package.
            CM15UddgDataWrapper wrappedSettings = OBDETO.CM15.Settings.UDDG.CM15UddgDataWrapper.Create(settings);
            CMFilename.Save(wrappedSettings, zipPath, eWellknownObjects.UDDG);
            ZipAddUddgSettings(zipPath, settings);
        }

        private static void AddToPrepared<T>(T settings, eCM15Stngs ds, RecloserNode recloser, Metabase meta, string zipPath, Dictionary<eCM15ScadaProtocol, byte[]> tciPoints = null, byte[] passiveTariffSchedule = null) where T : CM15BaseSettings
        {
            // Encodes the subset to binary with its ObjVersion, which SavePreparedFiles has reset
            // to 0, and the recloser's firmware, type and sub-functionality. It then decodes that
            // binary into a new object of the same kind. The decoded object is saved into the zip,
            // and the original binary is added as its own entry. A null binary adds nothing, and a
            // kind outside the five throws.
            if (settings != null)
            {
                settings.SortValues();
                //Encode/decode depend on format
                if (recloser.FirmwareVersion != null)
                {
                    settings.SetFwVer(recloser.FirmwareVersion);
                }
                var rt = (eCM15RecloserType)recloser.RCType;
                byte[] original = settings.ToBinary(settings.ObjVersion, meta, rt, recloser.SubFunctionality);
                eWellknownObjects wko = settings.Wko;//dst wko
                CM15UddgSettings nativeUddgStng = null;//will save UDDGSchema as Native xml (useful for TCT UI app)
                if (original != null)
                {
                    T obj = null;
                    if (wko == eWellknownObjects.Sys)
                    {
                        obj = CM15SystemSettings.Create(original, meta, rt, recloser.SubFunctionality) as T;
                    }
                    else if (wko == eWellknownObjects.Prot)
                    {
                        obj = CM15ProtSettings.Create(original, meta, rt, recloser.SubFunctionality) as T;
                    }
                    else if (wko == eWellknownObjects.Comms)
                    {
                        //Exception: DNP3 and (MODBUS rom fw 3.7) requires additional file(s)
                        obj = CM15CommsSettings.Create(original, tciPoints, meta, rt, recloser.SubFunctionality) as T;
                    }
                    else if (wko == eWellknownObjects.UDDG)
                    {
                        // For UDDG the decoded native settings are kept so they can also be
                        // written as the native XML entry after the wrapped file.
                        nativeUddgStng = CM15UddgSettings.Create(original, rt);
                        obj = OBDETO.CM15.Settings.UDDG.CM15UddgDataWrapper.Create(nativeUddgStng) as T;
                    }
                    else if (wko == eWellknownObjects.EnergyMeter)
                    {
                        obj = CM15EnergyMeterSettings.Create(original, meta, rt, recloser.SubFunctionality, passiveTariffSchedule, null) as T;
                    }
                    else
                    {
                        throw new Exception(Helper.Fill("Unsupported Wko={0} for AddToPrepared", wko));
                    }

                    if (obj != null)
                    {
                        Save(obj, zipPath, recloser.FirmwareVersion, null);
                        AddToPrepared(ds, original, zipPath);//original, not translated to new version
                        if (nativeUddgStng != null)
                        {
                            ZipAddUddgSettings(zipPath, nativeUddgStng);
                        }
                    }
                }
            }
        }
        #endregion


        #region ICASettings
        bool ICASettings.HasActiveSchedule
        {
            get
            {
                // Only settings read from the device or kept as history carry an active schedule;
                // Current and Prepared do not.
                return Kind.In(eCMSettingsKinds.LastRead, eCMSettingsKinds.History);
            }
        }

        int ICASettings.GetTariffCount()
        {
            // A fixed count of 4 tariffs for this device.
            return 4;
        }

        int ICASettings.GetMaxSlotCount(eCATariffScheduleItem item)
        {
            // Fixed slot limits per schedule item; an unknown item throws instead of returning a
            // default.
            switch (item)
            {
                case eCATariffScheduleItem.Active:
                    return 32;
                case eCATariffScheduleItem.Passive:
                    return 32;
                case eCATariffScheduleItem.DiscrInput:
                    return 16;
                case eCATariffScheduleItem.NonStandardSlipOnSync:
                    return 32;
                default:
                    throw new Exception(Helper.Fill("Unknown tariff schedule item={0}", item));

            }
        }

        int ICASettings.GetMaxNameLength(eCATariffScheduleItem item)
        {
            // Active, Passive and DiscrInput names are limited to 32 characters, and
            // NonStandardSlipOnSync gets 0. An unknown item throws.
            switch (item)
            {
                case eCATariffScheduleItem.Active:
                case eCATariffScheduleItem.Passive:
                case eCATariffScheduleItem.DiscrInput:
                    return 32;
                case eCATariffScheduleItem.NonStandardSlipOnSync:
                    return 0;//filed not exists in CM15
                default:
                    throw new Exception(Helper.Fill("Unknown tariff schedule item={0}", item));

            }
        }

        CMCASchedules ICASettings.CASchedules
        {
            get
            {
                // Built once, on the first read while EnergyMeter is loaded; with no EnergyMeter
                // it stays null and is retried on the next read. The serialized schedule is used
                // only when the dummy node's value is a pending change, so it is an edit, not a
                // stored value. The active schedule is passed only when HasActiveSchedule holds.
                if (_caSchedules == null)
                {
                    if (EnergyMeter != null)
                    {

                        var path = Helper.Fill("{0}.{1}", Metabase.GetAlias(eSysStructs.CM15_Stngs), "EnergyMeter");
                        var dummyPassiveTariffScheduleNode = StructTreeNode.CreateDummy("PassiveTariffSchedule", path);
                        CATariffSchedule tariffSchedule = null;
                        var passiveTariffScheduleJson = GetVal(dummyPassiveTariffScheduleNode, null);
                        if (passiveTariffScheduleJson != null && passiveTariffScheduleJson is ICMValChange && !Helper.IsEmpty(passiveTariffScheduleJson.Val))
                        {
                            tariffSchedule = Helper.DeserializeFromString<CATariffSchedule>(passiveTariffScheduleJson.Val);
                        }
                        _caSchedules = new CMCASchedules(EnergyMeter.PassiveTariffSchedule, tariffSchedule, ((ICASettings)this).HasActiveSchedule ? EnergyMeter.ActiveTariffSchedule : null);
                    }
                }
                return _caSchedules;
            }
        }
        #endregion
    }
}
