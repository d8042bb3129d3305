/*
 * Defines the protection-configuration diagram for the cm18 series. It binds the DTBase diagram to
 * the cm18 series, the ddg_cm18 root structure and the protConf object, and passes every
 * constructor argument on to the base.
 */
using System.ServiceModel;
using System.Collections.Generic;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.AllDevices.Base;
using OBDETO.Diagram;
using MellaVan.Data;
using OBDETO.Localization;



namespace OBDETO.AllDevices.FuncConf
{
    internal sealed class DTProtConf_CM18 : DTBase
    {
		public DTProtConf_CM18(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
			: base(rcs, meta, devMode, buildType, editMode)
        {
        }

		public override eDevSeries DevSeries
		{
			get { return eDevSeries.cm18; }
		}

        public override eSysStructs RootStructType
        {
            get { return eSysStructs.ddg_cm18; }
		}

		public override eWellknownObjects Wko
		{
			get { return eWellknownObjects.protConf; }
		}
    }
}
