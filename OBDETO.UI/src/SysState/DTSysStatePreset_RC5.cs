/*
 * System-state preset view for the RC5 series. It fixes the series to RC5, the root structure to
 * AM4 and the well-known object to am04. Every profile tree request gets the preloaded AM4 tree
 * for that series.
 */
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data;

namespace OBDETO.UI.SysState
{
    internal sealed class DTSysStatePreset_RC5 : DTSysStatePreset
    {
        public DTSysStatePreset_RC5(string[] nodePaths, System.Collections.Generic.List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(nodePaths, rcs, meta, devMode, buildType, editMode)
        {
        }

        #region IDT implementation

        public override eDevSeries DevSeries
        {
            get { return eDevSeries.RC5; }
        }

        public override eSysStructs RootStructType
        {
            get { return eSysStructs.AM4; }
        }

        public override eWellknownObjects Wko
        {
            get { return eWellknownObjects.am04; }
        }

        public override StructTree GetProfileTree(int rcType)
        {
            // rcType is ignored; every call returns the same cached AM4 tree for RC5.
            return StructTreeCache.GetPreloded(eSysStructs.AM4, DevSeries);
        }
        #endregion
    }
}
