/*
 * CM18 variant of DTUddgStngs, created by DTFactory.CreateCM18 for RM_UDDG_Stngs. It only reports
 * CM18 as its series and inherits everything else.
 */
namespace OBDETO.AllDevices.UDDG
{
    using System.Collections.Generic;
    using CYDENOR.Common;
    using OBDETO.AllDevices.Base;
    using OBDETO.Diagram.Advanced;
    using OBDETO.Localization;
    using ObdeTo = global::OBDETO.Data;
    using TELMD = global::MellaVan.Data;

    /// <summary>
    /// Логика схемы (CM18)
    /// </summary>
    internal sealed class DTUddgStngs_CM18 : DTUddgStngs
    {
        /// <summary>
        /// shapeTypes, the creator argument that only the UDDG classes take, passes to DTUddgStngs
        /// unchanged and may be null.
        /// </summary>
        public DTUddgStngs_CM18(List<vCMInfo> cms, IReadOnlyShapeTypeCollection? shapeTypes, TELMD.Metabase meta, bool devMode, CYDENOR.Common.eBuildTypes buildType, eStngsEditMode editMode)
            : base(cms, shapeTypes, meta, devMode, buildType, editMode)
        {
        }

        #region Properties

        public override eDevSeries DevSeries
        {
            get { return eDevSeries.CM18; }
        }

        #endregion
    }
}
