/*
 * Binds the shared communication-settings table to the CM18 device series: the constructor passes
 * every argument to the base unchanged, and DevSeries reports CM18.
 */
using System.Collections.Generic;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices.Base;

namespace OBDETO.AllDevices.Comms
{
    internal sealed class DTCommsStngs_CM18 : DTCommsStngs
    {
        public DTCommsStngs_CM18(List<vCMInfo> cms, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(cms, meta, devMode, buildType, editMode)
        { }
        public override eDevSeries DevSeries
        {
            get { return eDevSeries.CM18; }
        }
    }
}
