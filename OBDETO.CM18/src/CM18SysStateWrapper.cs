using System;
using System.Collections.Generic;
using System.IO;
using CYDENOR.Common;
using OBDETO.CM18.Settings;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.CM18
{
    /// <summary>
    /// Wraps <see cref="CM18SysState"/> as read-only ICMSettings, so state nodes can be shown and
    /// visibility conditions evaluated like settings. ProtConf nodes are answered from the
    /// functionality configuration, the rest from the state values.
    /// </summary>
    public class CM18SysStateWrapper : ICMSettings, ICMSysState
    {
        /// <summary>Values keyed by NodeId; a null entry is a cached miss.</summary>
        private Dictionary<int, ICMVal> _valCache;

        public CM18SysStateWrapper(CM18SysState state, CMFuncConf funcConf, eCMSettingsKinds kind)
        {
            _valCache = new Dictionary<int, ICMVal>();
            State = state;
            Kind = kind;
            if (funcConf != null)
                ProtConf = new CM18ProtConfSettings(funcConf, state == null ? null : state.FwVerStr);
        }

        public eCMSettingsKinds Kind { get; private set; }

        public CM18SysState State { get; private set; }

        internal CM18ProtConfSettings ProtConf { get; private set; }

        #region Static Methods

        static CM18SysStateWrapper Load(string path, CMFuncConf funcConf, eCMSettingsKinds kind)
        {
            var state = CMFilename.Load<CM18SysState>(path, eWellknownObjects.wkoSysState);
            return new CM18SysStateWrapper(state, funcConf, kind);
        }

        /// <summary>Загрузка сохранённого состояния из истории</summary>
        public static CM18SysStateWrapper LoadHistory(string path, CMFuncConf funcConf)
        {
            return Load(path, funcConf, eCMSettingsKinds.History);
        }

        public static bool LastSysStateExists(RecloserNode recloser)
        {
            var lss_path = recloser.GetLastSysStatePath();
            return !Helper.IsEmpty(lss_path) && File.Exists(lss_path);
        }

        /// <summary>Последнее считанное состояние; null, если его нет</summary>
        public static CM18SysStateWrapper LoadLast(RecloserNode recloser)
        {
            var lss_path = recloser.GetLastSysStatePath();
            if (!Helper.IsEmpty(lss_path) && File.Exists(lss_path))
                return Load(lss_path, recloser.LoadCMFuncConf(eCMSettingsKinds.LastRead), eCMSettingsKinds.LastRead);
            return null;
        }

        #endregion Static Methods

        public ICMVal GetVal(StructTreeNode node, Version fwVer, bool throwExcp = false, bool noCache = false)
        {
            if (node == null)
                return null;

            ICMVal result = null;
            if (!noCache)
            {
                if (_valCache.TryGetValue(node.NodeId, out result))
                    return result;
                _valCache.Add(node.NodeId, null);
            }

            if (CM18ProtConfSettings.IsPathMatch(node.Path))
            {
                if (ProtConf != null)
                    result = ProtConf.GetVal(node.Path, node.Alias, node.LastDS, node.LastDP, throwExcp);
            }
            else if (State != null)
            {
                result = State.GetVal(node.LastDS, node.LastDP, default(eBuildTypes));
            }

            if (!noCache)
                _valCache[node.NodeId] = result;
            return result;
        }

        /// <summary>
        /// Does nothing; the state is read-only.
        /// </summary>
        public void SetVal(StructTreeNode node, Version fwVer, object val, bool userInput)
        {
        }

        ICMVal ICMSysState.GetVal(string ds, string dp, eBuildTypes buildType)
        {
            return State.GetVal(ds, dp, buildType);
        }

        ICMVal ICMSysState.GetVal(int ds, int dp, eBuildTypes buildType)
        {
            return State.GetVal(ds, dp, buildType);
        }

        public DateTime? GetTime(eWellknownObjects wko)
        {
            if (wko == eWellknownObjects.wkoSysState && State != null)
                return State.Time;
            return null;
        }

        public string GetFwVersion(eWellknownObjects wko)
        {
            if (wko == eWellknownObjects.wkoSysState && State != null)
                return State.FwVerStr;
            return null;
        }

        /// <summary>
        /// The state is the only well-known object this wrapper holds.
        /// </summary>
        public bool Exists(eWellknownObjects wko)
        {
            return wko == eWellknownObjects.wkoSysState;
        }

        public Dictionary<int, string> GetUDNames(IWellknownObjectStorage storage)
        {
            return CM18Settings.LoadAndGetUDNames(storage);
        }

        public void SetRCType(int rcType)
        {
        }

        /// <summary>CM18 has no recloser type selection</summary>
        public int GetRCType()
        {
            return 0;
        }

        public TCCLibrary[] GetTCCLibs()
        {
            return new TCCLibrary[0];
        }

        public TCCLibrary GetTCCLib(string uniqueKey)
        {
            return null;
        }

        public string GetTCCLibName(string uniqueKey)
        {
            return null;
        }

        public string[] GetReferencedTCCLibKeys(int rcType)
        {
            return null;
        }

        public OBDETO.Data.UDDG.UDDGData GetUDDG()
        {
            return null;
        }

        /// <summary>
        /// Writing members throw NotSupportedException; the state is not editable settings.
        /// </summary>
        void ICMSettings.Save(IWellknownObjectStorage storage, string fwVer)
        {
            throw new NotSupportedException();
        }

        void ICMSettings.SaveChanges(IWellknownObjectStorage storage, IEnumerable<ICMValChange> changesToSave)
        {
            throw new NotSupportedException();
        }

        ICMValChange[] ICMSettings.GetChanges(bool notSaved)
        {
            throw new NotSupportedException();
        }

        List<eWellknownObjects> ICMSettings.SavePreparedFiles(RecloserNode recloser, string[] selectedPaths, IEnumerable<StructTreeNode> nodes, Metabase meta)
        {
            throw new NotSupportedException();
        }

        void ICMSettings.MergeWithLastRead(IWellknownObjectStorage storage, eWellknownObjects wko, ICMSettings lastReadStngs, StructTree cmProfile, int rcType)
        {
            throw new NotSupportedException();
        }

        void ICMSettings.MergeChanges(int rcType, string fwVerStr)
        {
            throw new NotSupportedException();
        }

        void ICMSettings.SetFuncConf(CMFuncConf funcConf)
        {
            ProtConf = funcConf == null ? null : new CM18ProtConfSettings(funcConf, State == null ? null : State.FwVerStr);
            _valCache.Clear();
        }

        ICMSettings ICMSettings.CloneForMergeChanges()
        {
            throw new NotSupportedException();
        }
    }
}
