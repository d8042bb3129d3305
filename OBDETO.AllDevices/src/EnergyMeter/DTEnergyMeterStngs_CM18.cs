/*
 * Energy-meter settings tree that passes every constructor argument to DTEnergyMeterStngs and
 * reports the MC2 device series.
 */
using System.Collections.Generic;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data;

namespace OBDETO.AllDevices.EnergyMeter
{
	internal sealed class DTEnergyMeterStngs_CM18 : DTEnergyMeterStngs
	{
		public DTEnergyMeterStngs_CM18(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode) : base(rcs, meta, devMode, buildType, editMode)
		{
		}

		public override eDevSeries DevSeries
		{
			get { return eDevSeries.MC2; }
		}
	}
}
