/*
 * Pushes a rated voltage and frequency into the feeder protection settings of a set of reclosers,
 * then refreshes related settings tables. Devices are processed per series, third before second.
 * Within each series, the current settings of devices that have feeder protection settings are
 * loaded, and one feeder-protection table is built over all of them. Every device's RatedVoltage
 * and RatedFrequency cells are set, and the collected changes are saved in a single call.
 * Instrument, ALRTP, overload and, for the second series only, subsetting tables are then created
 * and their setting counts actualized. Any failure is rethrown wrapped as "Change properties
 * error".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.EnergyMeter;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Diagram.Advanced;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices.Loaders
{
    public sealed class ChangeFeederPropsLoader : LoaderBase
    {
        private readonly Metabase Meta;
        private readonly eLangs Lang;
        private readonly bool DevMode;
        private readonly eBuildTypes BuildType;

        /// <summary>
        /// Devices of mixed series, split by Series inside Load.
        /// </summary>
        private readonly RecloserNode[] Reclosers;
        /// <summary>
        /// Written unchanged to every device. The frequency is first matched to an item of the
        /// cell's enum.
        /// </summary>
        private uint RatedFrequency;
        private double RatedVoltage;

        public ChangeFeederPropsLoader(RecloserNode[] reclosers,
                                       uint ratedFrequency, double ratedVoltage,
                                       Metabase meta, eLangs lang,
                                       bool devMode, eBuildTypes buildType)
        {
            Reclosers = reclosers;
            RatedFrequency = ratedFrequency;
            RatedVoltage = ratedVoltage;
            Meta = meta;
            Lang = lang;
            DevMode = devMode;
            BuildType = buildType;
        }

        /// <summary>
        /// The worker must be non-null, since progress is reported through it. Progress values are
        /// fixed, not cumulative. For example, three qualifying devices report 20, 20, 20 and then
        /// 30, and the sequence repeats for the next series.
        /// </summary>
        public override void Load(BackgroundWorker worker)
        {
            try
            {
                // Third-series devices are saved before second-series ones. An error in the second
                // series leaves third-series changes already saved.
                foreach (eDevSeries series in new[] {eDevSeries._3rd, eDevSeries._2nd})
                {
                    RecloserNode[] rcs = Reclosers.Where(o => o.Series == series).ToArray();
                    if (rcs.Length > 0)
                    {
                        List<vCMInfo> rcsCMInfos = new List<vCMInfo>();
                        foreach (RecloserNode rc in rcs)
                        {
                            // Devices without stored feeder protection settings, or whose settings
                            // load as null, are skipped and left unchanged.
                            if (RecloserHelper.SettingsExists(rc, eCMSettingsKinds.Current, eWellknownObjects.FeederProtectionSettings))
                            {
                                var cm = RecloserHelper.LoadSettings(rc, eCMSettingsKinds.Current, null);
                                if (cm != null)
                                {
                                    var cmFc = rc.LoadCMFuncConf(eCMSettingsKinds.Current);
                                    RecloserHelper.AddInfo(rcsCMInfos, rc, cm, cmFc);
                                    worker.ReportProgress(20);
                                }
                            }
                        }

                        // When no device qualifies, no tables are created for this series.
                        if (rcsCMInfos.Count > 0)
                        {
                            var dtFP = DTFactory.Create(series, eWellknownObjects.FeederProtectionSettings, rcsCMInfos, Meta, DevMode, BuildType, eStngsEditMode.Feeder, null);
                            dtFP.Create(Lang);
                            worker.ReportProgress(30);

                            var fpBlock = dtFP.Blocks.FirstOrDefault(o => o.Member.StructType.Alias == Metabase.GetAlias(eSysStructs.FeederProtectionSettings));
                            var fpBlockCells = dtFP.GetBlockCells(fpBlock);
                            foreach (vCMInfo cmInfo in rcsCMInfos)
                            {
                                // Cells are matched by the device's CMInfoId and the node alias. A
                                // missing cell aborts the whole load before this series' changes
                                // are saved.
                                var rvEditor = fpBlockCells.Where(o => o.CMInfoId == cmInfo.Id).FirstOrDefault(o => o.Node.Alias == "RatedVoltage") as vEditCell;
                                if (rvEditor == null)
                                {
                                    throw new Exception(Helper.Fill("RatedVoltage cell was not found for CM={0}",
                                        new object[] { cmInfo }));
                                }
                                dtFP.SetUserVal(rvEditor, RatedVoltage);

                                var rfEditor = fpBlockCells.Where(o => o.CMInfoId == cmInfo.Id).FirstOrDefault(o => o.Node.Alias == "RatedFrequency") as vEditCell;
                                if (rfEditor == null)
                                {
                                    throw new Exception(Helper.Fill("RatedFrequency cell was not found for CM={0}",
                                        new object[] { cmInfo }));
                                }

                                // Third-series enums are looked up by numeric value and
                                // second-series enums by text. For example, a frequency of 50
                                // becomes GetValue(50) or GetValue("50").
                                EnumVal rfEditorValue = null;
                                if (series == eDevSeries._3rd)
                                {
                                    rfEditorValue = rfEditor.Node.EnumType.GetValue((int)RatedFrequency);
                                }
                                else if (series == eDevSeries._2nd)
                                {
                                    rfEditorValue = rfEditor.Node.EnumType.GetValue(RatedFrequency.ToString());
                                }
                                else
                                {
                                    throw new UnsupportedDevSeriesException(series);
                                }

                                // A frequency with no matching enum item aborts the load, again
                                // before saving.
                                if (rfEditorValue == null)
                                {
                                    throw new Exception(Helper.Fill("Cannot find appropriate enum item for {0}={1} enum={2}",
                                        new object[] { "RatedFrequency", RatedFrequency, rfEditor.Node.EnumType }));
                                }
                                dtFP.SetUserVal(rfEditor, rfEditorValue.Value);
                            }

                            // Changes are gathered only after every device's cells are set, then
                            // saved together. The save is skipped when nothing differs.
                            var changes = dtFP.GetChangesTree();
                            if (changes.Count > 0)
                            {
                                dtFP.SaveChanges(changes);
                            }


                            // Counts are actualized even when nothing was saved.
                            dtFP.ActualizeCMSettingCounts();
                            worker.ReportProgress(50);


                            // The factory may return null for a table kind, and that table is then
                            // skipped. These tables are only created and have their counts
                            // actualized; no values are written to them.
                            var dtInst = DTFactory.Create(series, eWellknownObjects.InstrumentSettings, rcsCMInfos, Meta, DevMode, BuildType, eStngsEditMode.Feeder, null);
                            if (dtInst != null)
                            {
                                dtInst.Create(Lang);
                                dtInst.ActualizeCMSettingCounts();
                                worker.ReportProgress(70);
                            }

                            var dtLRTP = DTFactory.Create(series, eWellknownObjects.Setting_ALRTP, rcsCMInfos, Meta, DevMode, BuildType, eStngsEditMode.Feeder, null);
                            if (dtLRTP != null)
                            {
                                dtLRTP.Create(Lang);
                                dtLRTP.ActualizeCMSettingCounts();
                                worker.ReportProgress(80);
                            }

                            var dtOLS = DTFactory.Create(series, eWellknownObjects.OverloadSettings, rcsCMInfos, Meta, DevMode, BuildType, eStngsEditMode.Feeder, null);
                            if (dtOLS != null)
                            {
                                dtOLS.Create(Lang);
                                dtOLS.ActualizeCMSettingCounts();
                                worker.ReportProgress(90);
                            }

                            // Only the second series has a subsetting table.
                            if (series == eDevSeries._2nd)
                            {
                                var dtSubsetting = DTFactory.Create(series, eWellknownObjects.Setting_SubSetting, rcsCMInfos, Meta, DevMode, BuildType, eStngsEditMode.Feeder, null);
                                if (dtSubsetting != null)
                                {
                                    dtSubsetting.Create(Lang);
                                    dtSubsetting.ActualizeCMSettingCounts();
                                    worker.ReportProgress(100);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The original exception, including the cell-lookup and enum errors above, is kept
                // as the inner exception.
                throw new Exception("Change properties error", ex);
            }
        }
    }
}
