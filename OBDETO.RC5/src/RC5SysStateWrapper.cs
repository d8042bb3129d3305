/*
 * Adapts a deserialized RC5SysState to the settings and system-state interfaces, so callers can
 * read device values from it as they do from other settings. Instances usually come from the
 * static loaders, which deserialize a file and mark it as history or as the last state. The value
 * readers forward to State, and the node-based GetVal remembers its results per node id in
 * ValCache. Only the RC5Sst well-known object is reported as present. The members that write,
 * merge or return libraries throw NotImplementedException. RC5ObjVerInfo, also defined here, pairs
 * an object type's Current version with an MPM version.
 */
namespace OBDETO.RC5
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using CYDENOR.Common;
    using Data;
    using UDDG;

    #region RC5SysStateWrapper
    public class RC5SysStateWrapper : ICMSettings, ICMSysState
    {
        public RC5SysStateWrapper()
        {
            // Created here so that every constructor path, including the static loaders that use
            // the parameterless constructor, has a cache ready.
            ValCache = new Dictionary<int, ICMVal>();
        }

        public RC5SysStateWrapper(RC5SysState state)
            : this()
        {
            State = state;
        }

        public RC5SysState State { get; private set; }

        protected Dictionary<int, ICMVal> ValCache { get; private set; }

        void ICMSettings.SetVal(MellaVan.Data.Dto.StructTreeNode node, Version fwVer, object val, bool userChange)
        {

        }


        /// <summary>
        /// A null node gives null whatever throwExcp says. With noCache false, a value found in the
        /// cache, including a cached null, is returned at once.
        /// </summary>
        ICMVal ICMSettings.GetVal(MellaVan.Data.Dto.StructTreeNode node, Version fwVer, bool throwExcp, bool noCache)
        {
            if (node == null)
            {
                return null;
            }

            ICMVal result = null;
            if (noCache == false)
            {
                if (ValCache.TryGetValue(node.NodeId, out result))
                {
                    return result;
                }

                // A null placeholder is stored before the lookup. If the node has no DS or DP, or
                // the lookup throws, the null stays in the cache, and later cached calls for this
                // node return null without checking again, even when throwExcp is set.
                ValCache.Add(node.NodeId, null);
            }

            var path = node.Path;

            // DS and DP are nullable indexes, and throwExcp decides whether a missing one raises
            // an exception or gives null.
            if (node.iLastDS == null)
            {
                if (throwExcp)
                {
                    throw new Exception(string.Format("DS of node '{0}' is null", node));
                }

                return null;
            }

            if (node.iLastDP == null)
            {
                if (throwExcp)
                {
                    throw new Exception(string.Format("DP of node '{0}' is null", node));
                }

                return null;
            }

            // The lookup always uses the Normal build type, and State must be set by this point.
            result = State.GetVal(node.iLastDS.Value, node.iLastDP.Value, eBuildTypes.Normal);

            if (noCache == false)
            {
                // With noCache true, the cache is neither read nor updated, so direct reads do not
                // disturb values already cached.
                ValCache[node.NodeId] = result;
            }

            return result;
        }

        /// <summary>
        /// Kind keeps its default value here, because only Load sets it.
        /// </summary>
        public static RC5SysStateWrapper TestLoad(string path)
        {
            var result = new RC5SysStateWrapper()
                             {
                                 State = Helper.DeserializeFromFile<RC5SysState>(path),
                             };
            
            return result;
        }

        /// <summary>
        /// Deserializes the file and tags the result as History or Last; both public loaders go
        /// through this method.
        /// </summary>
        static ICMSysState Load(string path, bool isHistory)
        {
            var result = new RC5SysStateWrapper();
            result.State = Helper.DeserializeFromFile<RC5SysState>(path);
            
            if (isHistory)
            {
                result.Kind = eCMSettingsKinds.History;
            }
            else
            {
                result.Kind = eCMSettingsKinds.Last;
            }
            
            return result;
        }

        public static ICMSysState LoadHistory(string path)
        {
            var result = Load(path, true);
            
            return result;
        }

        /// <summary>
        /// Makes the same path and file check that LoadLast makes, so a true result means LoadLast
        /// will try to load instead of returning null.
        /// </summary>
        public static bool LastSysStateExists(IWellknownObjectStorage storage)
        {
            string path = storage.GetLastSysStatePath();
            bool exists = path.IsNotEmpty() && File.Exists(path);
            return exists;
        }

        /// <summary>
        /// Gives null when the storage has no path or the file is missing. A file that exists but
        /// cannot be deserialized is passed straight to Load.
        /// </summary>
        public static ICMSysState LoadLast(IWellknownObjectStorage storage)
        {
            string path = storage.GetLastSysStatePath();

            if (path.IsNotEmpty() && File.Exists(path))
            {
                var result = Load(path, false);
                
                return result;
            }

            return null;
        }

        public eCMSettingsKinds Kind
        {
            get;
            private set;
        }

        /// <summary>
        /// Gives a time only for RC5Sst and only when a state is loaded; every other object gives
        /// null.
        /// </summary>
        DateTime? ICMSettings.GetTime(eWellknownObjects wko)
        {
            return (wko == eWellknownObjects.RC5Sst && State != null) ? State.Time : (DateTime?)null;
        }

        string ICMSettings.GetFwVersion(eWellknownObjects wko)
        {
            return (wko == eWellknownObjects.RC5Sst && State != null) ? State.FwVerMPM : null;
        }

        /// <summary>
        /// Both overloads pass the build type through unchanged and do not check State for null.
        /// </summary>
        ICMVal ICMSysState.GetVal(int ds, int dp, eBuildTypes buildType)
        {
            return State.GetVal(ds, dp, buildType);
        }
        
        ICMVal ICMSysState.GetVal(string ds, string dp, eBuildTypes buildType)
        {
            return State.GetVal(ds, dp, buildType);
        }

        /// <summary>
        /// MemberwiseClone copies the ValCache reference, so the clone and the original share one
        /// cache dictionary. Only State is replaced, with State.Clone(). clearObjVer resets
        /// DataVersion on the copy only.
        /// </summary>
        public RC5SysStateWrapper Clone(bool clearObjVer = false)
        {
            RC5SysStateWrapper result;
            result = (RC5SysStateWrapper)MemberwiseClone();

            if (State != null)
            {
                result.State = State.Clone();
                if (clearObjVer)
                {
                    result.State.DataVersion = 0;
                }
            }

            return result;
        }

        public bool Exists(eWellknownObjects wko)
        {
            return wko == eWellknownObjects.RC5Sst;
        }

        public Dictionary<int, string> GetUDNames(IWellknownObjectStorage storage)
        {
            return RC5Settings.LoadAndGetUDNames(storage);
        }



        #region NotSupported or not need

        public int GetRCType()
        {
            throw new NotImplementedException();
        }

        void ICMSettings.Save(IWellknownObjectStorage storage, string fwVer)
        {
            throw new NotImplementedException();
        }

        ICMValChange[] ICMSettings.GetChanges(bool notSaved)
        {
            throw new NotImplementedException();
        }

        void ICMSettings.SaveChanges(IWellknownObjectStorage storage, IEnumerable<ICMValChange> changesToSave)
        {
            throw new NotImplementedException();
        }

        List<eWellknownObjects> ICMSettings.SavePreparedFiles(OBDETO.Data.Nodes.RecloserNode recloser, string[] selectedPaths, IEnumerable<MellaVan.Data.Dto.StructTreeNode> nodes, MellaVan.Data.Metabase meta)
        {
            throw new NotImplementedException();
        }

        void ICMSettings.MergeWithLastRead(IWellknownObjectStorage storage, eWellknownObjects wko, ICMSettings lastReadStngs, StructTree cmProfile, int rcType)
        {
            throw new NotImplementedException();
        }

        OBDETO.Data.TCC.TCCLibrary[] ICMSettings.GetTCCLibs()
        {
            throw new NotImplementedException();
        }

        OBDETO.Data.TCC.TCCLibrary ICMSettings.GetTCCLib(string uniqueKey)
        {
            throw new NotImplementedException();
        }

        string ICMSettings.GetTCCLibName(string uniqueKey)
        {
            throw new NotImplementedException();
        }

        string[] ICMSettings.GetReferencedTCCLibKeys(int rcType)
        {
            throw new NotImplementedException();
        }

        OBDETO.Data.UDDG.UDDGData ICMSettings.GetUDDG()
        {
            throw new NotImplementedException();
        }

        void ICMSettings.SetRCType(int rcType)
        {
            throw new NotImplementedException();
        }

        void ICMSettings.MergeChanges(int rcType, string fwVerStr)
        {
            throw new NotImplementedException();
        }

        void ICMSettings.SetFuncConf(CMFuncConf funcConf)
        {
            throw new NotImplementedException();
        }
        
        ICMSettings ICMSettings.CloneForMergeChanges()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
    #endregion

    #region RC5ObjVerInfo
    [Serializable]
    public class RC5ObjVerInfo
    {
        [System.Xml.Serialization.XmlAttribute("Obj")]
        public int iDataType { get; set; }

        /// <summary>
        /// Casts the raw attribute value, so a number that has no matching enum member still comes
        /// through as an unnamed enum value.
        /// </summary>
        public Enums.fileTypes_LastVer DataType
        {
            get { return (Enums.fileTypes_LastVer)iDataType; }
        }
        [System.Xml.Serialization.XmlAttribute("Cur")]
        public int Current { get; set; }

        [System.Xml.Serialization.XmlAttribute("Mpm")]
        public int MPM { get; set; }

        /// <summary>
        /// False only when MPM is greater than Current. For example, Current 3 and MPM 4 gives
        /// false, while 4 and 4 gives true.
        /// </summary>
        public bool IsCompatible
        {
            get
            {
                if (MPM > Current)
                {
                    return false;
                }
                return true;
            }
        }

        public override string ToString()
        {
            // The enum name, with its "fileType" prefix removed by RemovePrefix, is followed by
            // both versions, and " Error!" is added when the pair is incompatible.
            string result = Helper.Fill("{0} cur({1}) mpm({2})",
                            Helper.RemovePrefix(DataType.ToString(), "fileType"), Current, MPM);

            if (IsCompatible == false)
            {
                result += " Error!";
            }
            return result;
        }
    }
    #endregion
}
