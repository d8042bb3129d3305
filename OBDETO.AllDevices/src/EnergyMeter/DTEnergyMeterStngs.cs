/*
 * Defines the energy meter settings table as a DTBase subclass. It reports its own root structure
 * type and well-known object. It also trims the block list that the base class builds: once base
 * block creation has run, the block aliased ActiveTariffSchedule and its child blocks are removed,
 * so they get no place in the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.EnergyMeter
{
    /// <summary>
    /// Таблица настроек счётчика энергии.
    /// </summary>
    internal class DTEnergyMeterStngs : DTBase
    {
        public DTEnergyMeterStngs(List<vCMInfo> cms, Metabase meta, 
            bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(cms, meta, devMode, buildType, editMode)
        {}

        public override eDevSeries DevSeries
        {
            get { throw new NotImplementedException(); }
        }

        public override eSysStructs RootStructType
        {
            get { return eSysStructs.CM15_EnergyMeterStngs; }
        }
        public override eWellknownObjects Wko
        {
            get { return eWellknownObjects.CM15_RecloserSettingsEnergyMeter; }
        }

        protected override void CreateBlocks(eLangs lang)
        {
            base.CreateBlocks(lang);
            vBlock active = Blocks.FirstOrDefault(o => o.Alias == "ActiveTariffSchedule");
            if (active != null)
            {
                // Children are removed before the block itself, matched by reference to the found
                // block. Only blocks whose Parent is that block go; blocks nested one level deeper
                // stay unless their own Parent matches.
                Blocks.RemoveAll(o => o.Parent == active);
                Blocks.Remove(active);
            }
        }
    }
}
