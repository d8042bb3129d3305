/*
 * Settings table for the RC5 device series. It adds only DevSeries, which the base uses to load
 * the struct tree when it builds the UDDG slot blocks and to convert circuits into shapes.
 */
using System.Collections.Generic;

using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.UDDG;

using OBDETO.AllDevices.Base;
using OBDETO.Localization;

using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

using OBDETO.Diagram.Advanced;


namespace OBDETO.AllDevices.UDDG {
    internal sealed class DTUddgStngs_RC5: DTUddgStngs {

        public DTUddgStngs_RC5(List<vCMInfo> cms, IReadOnlyShapeTypeCollection shapeTypes, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode) : base(cms, shapeTypes, meta, devMode, buildType, editMode) { }
        
        public override eDevSeries DevSeries { get { return eDevSeries.RC5; } }

    }
}
