/*
 * Energy-meter settings table for the second device series. It reports eDevSeries._2nd and sends
 * blocks aliased DailySchedules, WeeklySchedules, SeasonalSchedules or SpecialDays to a DTCASlots
 * sub-table. Every other block goes to the base factory method.
 */
using System.Collections.Generic;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.EnergyMeter
{
    internal sealed class DTEnergyMeterStngs_CM15 : DTEnergyMeterStngs
    {
        public DTEnergyMeterStngs_CM15(List<vCMInfo> rcs, Metabase meta,
                                       bool devMode, eBuildTypes buildType,
                                       eStngsEditMode editMode)
            : base(rcs, meta, devMode, buildType, editMode)
        { }

        public override eDevSeries DevSeries
        {
            get
            {
                return eDevSeries._2nd;
            }
        }

        protected override SubDT CreateSubDT(vBlock block)
        {
            if (block.Alias.In(new[] { "DailySchedules", "WeeklySchedules", "SeasonalSchedules", "SpecialDays" }))
            {
                // The slot sub-table gets this table as its parent, plus the same metadata, mode
                // flags, build type and edit mode.
                return new DTCASlots(this, block, Meta, DevMode, BuildType, EditMode);
            }
            return base.CreateSubDT(block);
        }
    }
}
