using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data;

namespace OBDETO.UI.SysState
{
    /// <summary>
    /// Preset for the CM15 series over the CM15 system state structure.
    /// </summary>
    internal sealed class DTSysStatePreset_CM15 : DTSysStatePreset
    {
        public DTSysStatePreset_CM15(string[] nodePaths, System.Collections.Generic.List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(nodePaths, rcs, meta, devMode, buildType, editMode)
        {
        }

        #region IDT implementation

        public override eDevSeries DevSeries
        {
            get { return eDevSeries.CM15; }
        }

        public override eSysStructs RootStructType
        {
            get { return eSysStructs.SysState_CM15; }
        }

        public override eWellknownObjects Wko
        {
            get { return eWellknownObjects.SysState_CM15; }
        }

        /// <summary>
        /// rcType is ignored: every CM15 device gets the same preloaded system state tree.
        /// </summary>
        public override StructTree GetProfileTree(int rcType)
        {
            return StructTreeCache.GetPreloded(eSysStructs.SysState_CM15, DevSeries);
        }
        #endregion
    }
}
