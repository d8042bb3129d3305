/*
 * System settings table for CM18 devices, created by DTFactory.CreateCM18 for RM_Sys_Stngs. It
 * fixes the device series, the root structure CM18_SysStngsStruct and the settings type; all other
 * behavior comes from DTBase.
 */
namespace OBDETO.AllDevices.Sys
{
    using System.Collections.Generic;
    using CYDENOR.Common;
    using OBDETO.AllDevices.Base;
    using ObdeTo = global::OBDETO.Data;
    using TELMD = global::MellaVan.Data;

    /// <summary>
    /// Основные настройки (CM18)
    /// </summary>
    internal sealed class DTSysStngs_CM18 : DTBase
    {
        /// <summary>
        /// The arguments pass to DTBase unchanged; this class takes no shape types.
        /// </summary>
        public DTSysStngs_CM18(List<vCMInfo> rcs, TELMD.Metabase meta, bool devMode, CYDENOR.Common.eBuildTypes buildType, eStngsEditMode editMode)
            : base(rcs, meta, devMode, buildType, editMode)
        {
        }

        #region Properties

        public override eDevSeries DevSeries
        {
            get { return eDevSeries.CM18; }
        }

        public override TELMD.eSysStructs RootStructType
        {
            get { return TELMD.eSysStructs.CM18_SysStngsStruct; }
        }

        public override eWellknownObjects Wko
        {
            get { return eWellknownObjects.RM_Sys_Stngs; }
        }

        #endregion
    }
}
