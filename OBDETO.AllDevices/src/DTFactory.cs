/*
 * Builds the series-specific settings objects (IDT) for one settings type and uses them to export
 * a recloser's settings into a CMExport or to import one back. Create dispatches on the device
 * series to one of three private creators. Each creator is a switch on the wko that returns a new
 * series-specific class, or null when that series has no class for the wko. ExportSettings and
 * ImportSettings both wrap one recloser in a single-item vCMInfo list and run one DT per settings
 * wko in FactoryDefaultsWizard mode. Import then saves the merged result to the recloser and
 * rebuilds the DTs in Recloser mode.
 */
namespace OBDETO.AllDevices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYDENOR.Common;
    using OBDETO.AllDevices.Base;
    using TELMD = global::MellaVan.Data;

    public static class DTFactory
    {
        /// <summary>
        /// RC5 covers five settings types; RM_EnergyMeter and RM_ProtConf fall through to null
        /// here. Only the UDDG class receives shapeTypes.
        /// </summary>
        private static OBDETO.AllDevices.Base.IDT CreateRC5(CYDENOR.Common.eWellknownObjects wko, List<vCMInfo> cms, MellaVan.Data.Metabase meta, bool devMode, CYDENOR.Common.eBuildTypes buildType, OBDETO.AllDevices.Base.eStngsEditMode editMode, OBDETO.Diagram.Advanced.IReadOnlyShapeTypeCollection? shapeTypes)
        {
            switch (wko)
            {
                case eWellknownObjects.RM_Sys_Stngs:
                    return new OBDETO.AllDevices.Sys.DTSysStngs_RC5(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_Prot_Stngs:
                    return new OBDETO.AllDevices.Prot.DTProtStngs_RC5(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_Comms_Stngs:
                    return new OBDETO.AllDevices.Comms.DTCommsStngs_RC5(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_UDDG_Stngs:
                    return new OBDETO.AllDevices.UDDG.DTUddgStngs_RC5(cms, shapeTypes, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_Sys_State:
                    return new OBDETO.AllDevices.SysState.DTSysState_RC5(cms, meta, devMode, buildType, editMode);
            }
            return null;
        }

        /// <summary>
        /// Same cases as CreateRC5 plus RM_EnergyMeter; RM_ProtConf still returns null for CM15.
        /// </summary>
        private static OBDETO.AllDevices.Base.IDT CreateCM15(CYDENOR.Common.eWellknownObjects wko, List<vCMInfo> cms, MellaVan.Data.Metabase meta, bool devMode, CYDENOR.Common.eBuildTypes buildType, OBDETO.AllDevices.Base.eStngsEditMode editMode, OBDETO.Diagram.Advanced.IReadOnlyShapeTypeCollection? shapeTypes)
        {
            switch (wko)
            {
                case eWellknownObjects.RM_Sys_Stngs:
                    return new OBDETO.AllDevices.Sys.DTSysStngs_CM15(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_Prot_Stngs:
                    return new OBDETO.AllDevices.Prot.DTProtStngs_CM15(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_Comms_Stngs:
                    return new OBDETO.AllDevices.Comms.DTCommsStngs_CM15(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_UDDG_Stngs:
                    return new OBDETO.AllDevices.UDDG.DTUddgStngs_CM15(cms, shapeTypes, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_EnergyMeter:
                    return new OBDETO.AllDevices.EnergyMeter.DTEnergyMeterStngs_CM15(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_Sys_State:
                    return new OBDETO.AllDevices.SysState.DTSysState_CM15(cms, meta, devMode, buildType, editMode);
            }
            return null;
        }

        /// <summary>
        /// Adds RM_ProtConf, which CM18 alone maps to a class.
        /// </summary>
        private static OBDETO.AllDevices.Base.IDT CreateCM18(CYDENOR.Common.eWellknownObjects wko, List<vCMInfo> cms, MellaVan.Data.Metabase meta, bool devMode, CYDENOR.Common.eBuildTypes buildType, OBDETO.AllDevices.Base.eStngsEditMode editMode, OBDETO.Diagram.Advanced.IReadOnlyShapeTypeCollection? shapeTypes)
        {
            switch (wko)
            {
                case eWellknownObjects.RM_Sys_Stngs:
                    return new OBDETO.AllDevices.Sys.DTSysStngs_CM18(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_Prot_Stngs:
                    return new OBDETO.AllDevices.Prot.DTProtStngs_CM18(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_Comms_Stngs:
                    return new OBDETO.AllDevices.Comms.DTCommsStngs_CM18(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_UDDG_Stngs:
                    return new OBDETO.AllDevices.UDDG.DTUddgStngs_CM18(cms, shapeTypes, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_EnergyMeter:
                    return new OBDETO.AllDevices.EnergyMeter.DTEnergyMeterStngs_CM18(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_Sys_State:
                    return new OBDETO.AllDevices.SysState.DTSysState_CM18(cms, meta, devMode, buildType, editMode);
                case eWellknownObjects.RM_ProtConf:
                    return new OBDETO.AllDevices.FuncConf.DTProtConf_CM18(cms, meta, devMode, buildType, editMode);
            }
            return null;
        }

        /// <summary>
        /// A known series with an unmapped wko gives null rather than an exception; only an unknown
        /// series throws. The optional arguments default to a release build, no edit mode and no
        /// shape types.
        /// </summary>
        public static OBDETO.AllDevices.Base.IDT Create(CYDENOR.Common.eDevSeries series, CYDENOR.Common.eWellknownObjects wko, List<vCMInfo> cms, MellaVan.Data.Metabase meta, bool devMode = false, CYDENOR.Common.eBuildTypes buildType = CYDENOR.Common.eBuildTypes.Release, OBDETO.AllDevices.Base.eStngsEditMode editMode = OBDETO.AllDevices.Base.eStngsEditMode.None, OBDETO.Diagram.Advanced.IReadOnlyShapeTypeCollection? shapeTypes = null)
        {
            if (series == eDevSeries.RC5)
            {
                return CreateRC5(wko, cms, meta, devMode, buildType, editMode, shapeTypes);
            }
            else if (series == eDevSeries.CM15)
            {
                return CreateCM15(wko, cms, meta, devMode, buildType, editMode, shapeTypes);
            }
            else if (series == eDevSeries.CM18)
            {
                return CreateCM18(wko, cms, meta, devMode, buildType, editMode, shapeTypes);
            }

            throw new OBDETO.Data.UnsupportedDevSeriesException(series);
        }

        /// <summary>
        /// Needs a non-empty list whose items all share one Recloser series, because the series for
        /// the whole list is read from rcs[0]. The result is cast with as, so it is null when the
        /// creator returned null or an IDT that is not a DTBase.
        /// </summary>
        internal static OBDETO.AllDevices.Base.DTBase Create(CYDENOR.Common.eWellknownObjects wko, List<vCMInfo> rcs, MellaVan.Data.Metabase meta, bool devMode, CYDENOR.Common.eBuildTypes buildType, eStngsEditMode editMode, OBDETO.Diagram.Advanced.IReadOnlyShapeTypeCollection? shapeTypes = null)
        {
            // GroupBy gives one group per distinct series, so a list holding an RC5 and a CM18
            // makes two groups and throws.
            if (rcs.GroupBy(o => o.Recloser.Series).Count() > 1)
            {
                throw new Exception(CYDENOR.Common.Helper.Fill("Mixed DevSeries mode for {0} is not supported yet", wko));
            }

            return Create(rcs[0].Recloser.Series, wko, rcs, meta, devMode, buildType, editMode, shapeTypes) as OBDETO.AllDevices.Base.DTBase;
        }

        public static OBDETO.Data.CMExport ExportSettings(OBDETO.Data.Nodes.RecloserNode recloser, TELMD.Metabase meta, CYDENOR.Common.eLangs lang, bool devMode, CYDENOR.Common.eBuildTypes buildType)
        {
            var fwVer = RecloserHelper.GetFwVer(recloser);
            var funcConf = recloser.LoadCMFuncConf(OBDETO.Data.eCMSettingsKinds.Export);
            var export = new OBDETO.Data.CMExport(recloser, fwVer, meta.Version, funcConf);

            var dataTypes = new List<CYDENOR.Common.eWellknownObjects>();
            var nodes = new List<OBDETO.Data.CMExportNode>();

            // Export-kind settings are loaded once and shared through info by every DT built
            // below.
            var settings = OBDETO.AllDevices.RecloserHelper.LoadSettings(recloser, OBDETO.Data.eCMSettingsKinds.Export, null);

            var infos = new List<vCMInfo>();
            RecloserHelper.AddInfo(infos, recloser, settings, funcConf);
            // AddInfo is given a single recloser, and infos[0] is taken as its entry.
            var info = infos[0];

            var exportWkos = new List<eWellknownObjects>();
            // A wko is exported only if Export-kind settings for it exist, so a type with nothing
            // stored is skipped before any DT is built.
            foreach (var wko in recloser.GetSettingsWKOs())
            {
                if (RecloserHelper.SettingsExists(recloser, OBDETO.Data.eCMSettingsKinds.Export, wko))
                {
                    exportWkos.Add(wko);
                }
            }

            foreach (var wko in exportWkos)
            {
                // The DT is used without a null check, so every listed wko needs a case in the
                // creator for recloser.Series.
                var dt = DTFactory.Create(recloser.Series, wko, infos, meta, devMode, buildType, OBDETO.AllDevices.Base.eStngsEditMode.FactoryDefaultsWizard);
                dt.Create(lang);
                var nds = dt.CreateExportNodes(info, null, null);
                // A wko enters DataTypes only when its DT produced at least one node, so DataTypes
                // lists exactly the types that contributed to Nodes.
                if (nds != null && nds.Length > 0)
                {
                    dataTypes.Add(dt.Wko);
                    nodes.AddRange(nds);
                }
            }

            export.DataTypes = dataTypes.ToArray();
            export.Nodes = nodes.ToArray();

            return export;
        }

        /// <summary>
        /// Applies a CMExport to recloser cm: it imports the nodes into fresh default settings,
        /// merges and saves them to cm, then rebuilds each DT from the saved data. When wrk is
        /// given, it receives progress percentages.
        /// </summary>
        public static void ImportSettings(OBDETO.Data.Nodes.RecloserNode cm, OBDETO.Data.CMExport import, TELMD.Metabase meta, CYDENOR.Common.eLangs lang, bool devMode, CYDENOR.Common.eBuildTypes buildType, System.ComponentModel.BackgroundWorker? wrk = null)
        {
            OBDETO.Data.ICMSettings settings = null;
            var feeder = cm.GetFeeder();
            // Fresh Default-kind settings are sized from the feeder's rated frequency and voltage.
            // CM15 also takes cm's firmware version and sub-functionality, and CM18 takes its
            // function configuration from the import, not from cm.
            if (cm.Series == eDevSeries.RC5)
            {
                settings = new OBDETO.RC5.RC5Settings((int)feeder.RatedFrequency, feeder.RatedVoltage, (OBDETO.RC5.Enums.eRC5RecloserType)cm.RCType, meta, OBDETO.Data.eCMSettingsKinds.Default);
            }
            else if (cm.Series == eDevSeries.CM15)
            {
                settings = new OBDETO.CM15.CM15Settings((int)feeder.RatedFrequency, feeder.RatedVoltage, (OBDETO.CM15.Structs.eCM15RecloserType)cm.RCType, cm.FirmwareVersion, cm.SubFunctionality, meta, OBDETO.Data.eCMSettingsKinds.Default);
            }
            else if (cm.Series == eDevSeries.CM18)
            {
                settings = new OBDETO.CM18.CM18Settings((int)feeder.RatedFrequency, feeder.RatedVoltage, cm.FirmwareVersion, meta, import.FuncConf, OBDETO.Data.eCMSettingsKinds.Default);
            }
            else
            {
                throw new OBDETO.Data.UnsupportedDevSeriesException(cm.Series);
            }

            var infos = new List<vCMInfo>();
            RecloserHelper.AddInfo(infos, cm, settings, import.FuncConf);
            var info = infos[0];

            // Progress counts four steps per wko (two while importing, two while rebuilding) plus
            // one for the save. With 3 wkos, total is 13 and current runs from 1 to 13, so integer
            // division reports 7, 15, and so on up to 100.
            var current = 1;
            var wkos = cm.GetSettingsWKOs();
            var total = wkos.Length * 4 + 1;

            foreach (var wko in wkos)
            {
                var importDt = DTFactory.Create(cm.Series, wko, infos, meta, devMode, buildType, OBDETO.AllDevices.Base.eStngsEditMode.FactoryDefaultsWizard);
                importDt.Create(lang);

                if (wrk != null)
                {
                    wrk.ReportProgress(current++ * 100 / total);
                }

                importDt.ImportNodes(import);

                if (wrk != null)
                {
                    wrk.ReportProgress(current++ * 100 / total);
                }
            }

            {
                // The clone is taken only after ImportNodes has run for every wko.
                var mergedSettings = info.Data.CloneForMergeChanges();

                #region Merge changes into recloser

                {
                    // The import's firmware version is converted to the recloser's string form for
                    // cm.Series, then used both for the merge and for the save.
                    var newFw = RecloserHelper.ToRecloserFirmwareVersionString(import.FirmwareVer, cm.Series);
                    mergedSettings.MergeChanges(cm.RCType, newFw);
                    mergedSettings.Save(cm, newFw);

                    if (wrk != null)
                    {
                        wrk.ReportProgress(current++ * 100 / total);
                    }

                    // cm's firmware version is filled in only when it was empty and the import
                    // supplied one, so an existing version is kept. FDb is saved only when
                    // present.
                    if (cm.FirmwareVersion.IsEmpty() && !newFw.IsEmpty())
                    {
                        cm.FirmwareVersion = newFw;
                        if (cm.FDb != null)
                        {
                            cm.FDb.Save();
                        }
                    }
                }
                #endregion

                #region Merge changes into loaded DTs

                {
                    // Settings are reloaded after the save so that each rebuilt DT sees the merged
                    // data. This pass uses Recloser edit mode instead of the wizard mode used for
                    // the import.
                    var mergedRecloser = RecloserHelper.LoadSettings(cm, OBDETO.Data.eCMSettingsKinds.Export, null);
                    foreach (var wko in cm.GetSettingsWKOs())
                    {
                        // infos is rebuilt for every wko, so each DT gets its own list over the
                        // same reloaded settings.
                        infos = new List<vCMInfo>();
                        RecloserHelper.AddInfo(infos, cm, mergedRecloser, import.FuncConf);
                        var mergeDt = DTFactory.Create(cm.Series, wko, infos, meta, devMode, buildType, OBDETO.AllDevices.Base.eStngsEditMode.Recloser);

                        if (wrk != null)
                        {
                            wrk.ReportProgress(current++ * 100 / total);
                        }

                        mergeDt.Create(lang);
                        mergeDt.ActualizeCMSettingCounts();

                        if (wrk != null)
                        {
                            wrk.ReportProgress(current++ * 100 / total);
                        }
                    }
                }
                #endregion
            }
        }
    }
}
