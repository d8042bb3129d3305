/*
 * Binds the user diagram settings view to the cm15 series and passes every constructor argument
 * unchanged to DTUddgStngs.
 */
using System.Collections.Generic;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;
using MellaVan.Data;

namespace OBDETO.AllDevices.UDDG
{
	internal sealed class DTUddgStngs_CM15 : DTUddgStngs
	{
		public DTUddgStngs_CM15(List<vCMInfo> cms,
			IReadOnlyShapeTypeCollection shapeTypes, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
			: base(cms, shapeTypes, meta, devMode, buildType, editMode)
		{
		}

		public override eDevSeries DevSeries
		{
			get { return eDevSeries.cm15; }
		}
	}
}
