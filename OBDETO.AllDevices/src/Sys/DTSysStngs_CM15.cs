/*
 * System-settings grid for CM15 controllers. Beyond naming the series, root struct and object, it
 * only builds upload warnings. The warnings appear in the factory-defaults wizard when the first
 * controller is online with a known last connection. They arise when a selected top-level block
 * may touch settings behind the Modbus TCP link in use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.Dto;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.AllDevices.Base;
using OBDETO.Localization;

namespace OBDETO.AllDevices.Sys
{
    sealed class DTSysStngs_CM15 : DTBase
    {
        public DTSysStngs_CM15(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode) : base(rcs, meta, devMode, buildType, editMode)
        {

        }

        /// <summary>
        /// These three overrides tie the grid to the CM15 series and the system-settings struct and
        /// object.
        /// </summary>
        public override eDevSeries DevSeries { get { return eDevSeries.CM15; } }
        public override eSysStructs RootStructType { get { return eSysStructs.SysStngs; } }
        public override eWellknownObjects Wko { get { return eWellknownObjects.SysStngs; } }

        /// <summary>
        /// Returns null unless data exists, the wizard is running and there is at least one
        /// controller. Only the first controller is examined.
        /// </summary>
        public override string[] GetUploadSettingsWarnings(string[] selectedBlockAliases)
        {
            if (DataCreated && EditMode == eStngsEditMode.FactoryDefaultsWizard && CMs.Count > 0)
            {
                RecloserNode rec = CMs[0].Recloser;
                ICMSettings set = CMs[0].Data;

                // Warnings need a live controller with a recorded connection configuration.
                if (rec != null && rec.Online && rec.LastConnectionCfg != null)
                {
                    foreach (String path in selectedBlockAliases)
                    {
                        // Selected aliases are matched against full paths of top-level blocks
                        // only.
                        vBlock[] lvlBlocks = Blocks.Where(o => o.Level == 0).ToArray();
                        foreach (vBlock bl in lvlBlocks)
                        {
                            String fullPath = (bl.Member as StructTreeNode).FullPath;
                            if (path == fullPath)
                            {
                                String ip = null;
                                // The address without port is passed only when the recorded IP
                                // address is not empty.
                                if (!Helper.IsEmpty(rec.LastConnectionCfg.IPAddress))
                                    ip = rec.LastConnectionCfg.IPWithoutPort;

                                eCMConnectionTypes connType = rec.LastConnectionCfg.ConnectionType;

                                StructTree profile = GetProfileTree(rec.RCType);
                                Version cmFw = RecloserHelper.GetFwVer(rec);
                                // Cached controller settings are compared with the edited set by
                                // AddWarnMsg.
                                ICMSettings cmStngs = RecloserHelper.LoadSettings(rec, eCMSettingsKinds.CachedRcSettings, eWellknownObjects.SysStngs);

                                List<String> warnings = new List<string>();

                                // Master connections check items 5, 6 and 7 of struct 908, item 5
                                // with the address; master and slave both check items 1, 2 and 3,
                                // item 2 with the address.
                                if (connType == eCMConnectionTypes.TCPModbusMaster)
                                {
                                    DTBase.AddWarnMsg(warnings, profile, cmStngs, set, ".Sys.", 908, 5, cmFw, Lang, ip);
                                    DTBase.AddWarnMsg(warnings, profile, cmStngs, set, ".Sys.", 908, 6, cmFw, Lang);
                                    DTBase.AddWarnMsg(warnings, profile, cmStngs, set, ".Sys.", 908, 7, cmFw, Lang);
                                }

                                if (connType.In(eCMConnectionTypes.TCPModbusMaster, eCMConnectionTypes.TCPModbusSlave))
                                {
                                    DTBase.AddWarnMsg(warnings, profile, cmStngs, set, ".Sys.", 908, 1, cmFw, Lang);
                                    DTBase.AddWarnMsg(warnings, profile, cmStngs, set, ".Sys.", 908, 2, cmFw, Lang, ip);
                                    DTBase.AddWarnMsg(warnings, profile, cmStngs, set, ".Sys.", 908, 3, cmFw, Lang);
                                }

                                // One combined message: localized header with the connection type,
                                // a blank line, then one warning per line; the first matching
                                // block ends the search.
                                if (warnings.Count > 0)
                                {
                                    String msg = Helper.Fill(T.WriteStngsConnWarn.Get(Lang), connType);
                                    msg += Environment.NewLine;
                                    msg += Environment.NewLine;
                                    msg += Helper.Join(warnings.ToArray(), Environment.NewLine);

                                    return new String[] { msg };
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }
    }
}
