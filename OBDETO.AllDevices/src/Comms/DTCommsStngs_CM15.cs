/*
 * Communication settings view for the CM15 device series; it passes every constructor argument
 * unchanged to the shared base and only reports its series.
 */
using System.Collections.Generic;
using MellaVan.Data;
using OBDETO.AllDevices.Base;
using System.ServiceModel;
using OBDETO.Data.Nodes;
using OBDETO;
using OBDETO.Localization;
using MellaVan.Data.Dto;
using CYDENOR.Common;

namespace OBDETO.AllDevices.Comms
{
    sealed class DTCommsStngs_CM15 : DTCommsStngs
    {
        public DTCommsStngs_CM15(List<vCMInfo> cms, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(cms, meta, devMode, buildType, editMode)
        {
        }

        /// <summary>
        /// Fixed to CM15 whatever devices are in cms.
        /// </summary>
        public override eDevSeries DevSeries { get { return eDevSeries.CM15; } }
    }
}
