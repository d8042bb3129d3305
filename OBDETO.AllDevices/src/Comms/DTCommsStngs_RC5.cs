/*
 * Supplies the RC5 device series and builds the warning shown before communication settings are
 * uploaded. Warnings are produced only in the factory-defaults wizard, and only for the first
 * controller's recloser while it is online with a stored last connection. For each selected alias
 * that matches a top-level block, the stored host:port address is split, the profile tree,
 * firmware version and current settings are loaded, and a GR47 connection adds warnings for
 * specific settings. All warnings are merged into a single string. The result is either an array
 * holding that string or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Legacy;
using OBDETO.RC5.Enums;
using MellaVan.Data;
using MellaVan.Data.Dto;
using OBDETO.Localization;

namespace OBDETO.AllDevices.Comms
{
    internal sealed class DTCommsStngs_RC5 : DTCommsStngs
    {
        #region Construction

        public DTCommsStngs_RC5(List<vCMInfo> cms, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode) :
            base(cms, meta, devMode, buildType, editMode)
        {
        }

        #endregion

        #region Implementation

        #region eDevSeries DevSeries

        public override eDevSeries DevSeries
        {
            get { return eDevSeries.RC5; }
        }

        #endregion

        #region string[] GetUploadSettingsWarnings(string[] selectedBlockAliases)

        public override string[] GetUploadSettingsWarnings(string[] selectedBlockAliases)
        {
            // DataCreated, the wizard edit mode and a non-empty CMs list must all hold, or the
            // method returns null without checking anything.
            if (DataCreated && EditMode == eStngsEditMode.FactoryDefaultsWizard && CMs.Count > 0)
            {
                // Only the first controller is examined, even when CMs holds several.
                RecloserNode recloser = CMs[0].Recloser;
                ICMSettings data = CMs[0].Data;

                // проверки выполняются, если рекloser в сети и входящие данные действительны
                if (recloser != null && recloser.Online && recloser.LastConnectionCfg != null)
                {
                    foreach (string bs in selectedBlockAliases)
                    {
                        // Only top-level blocks (Level 0) can match a selected alias; nested
                        // blocks are never compared.
                        foreach (vBlock block in Blocks.Where(o => o.Level == 0))
                        {
                            // The block's full path in the structure tree is the alias the
                            // selection strings are compared against.
                            string alias = (block.Member as StructTreeNode).FullPath;

                            if (bs == alias)
                            {
                                string reclIp = null;
                                string reclPort = null;

                                // When the address is empty, reclIp and reclPort stay null and are
                                // passed on as null.
                                if (!recloser.LastConnectionCfg.IPAddress.IsEmpty())
                                {
                                    // "A : B" splits into "A" and "B" after trimming; any text
                                    // with no colon or more than one colon leaves both values
                                    // null.
                                    string[] conn = recloser.LastConnectionCfg.IPAddress.Split(':');
                                    if (conn.Length == 2)
                                    {
                                        reclIp = conn[0].Trim();
                                        reclPort = conn[1].Trim();
                                    }
                                }

                                // The connection type taken from the last connection decides which
                                // warnings are added below and which text is appended at the end.
                                eCMConnectionTypes ct = recloser.LastConnectionCfg.ConnectionType;
                                StructTree tree = GetProfileTree(recloser.RCType);
                                Version fwVer = RecloserHelper.GetFwVer(recloser);
                                ICMSettings cmStngs = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.All, null);

                                List<String> warnings = new List<String>();

                                #region .Comms.PCI.

                                // Per-setting warnings exist only for GR47; for every other type
                                // the warnings list stays empty.
                                if (ct == eCMConnectionTypes.GR47)
                                {
                                    // 5. AdvancedPortSettings -> 18. IPAddress (Нужен только для GR-47)
                                    AddWarnMsg(warnings, tree, cmStngs, data, ".Comms.PCI.", 5, 18, fwVer, Lang, reclIp);

                                    // 5. AdvancedPortSettings -> 19. GSMAccessPointName (Нужен только для GR-47)
                                    AddWarnMsg(warnings, tree, cmStngs, data, ".Comms.PCI.", 5, 19, fwVer, Lang);

                                    // 5. AdvancedPortSettings -> 12. AdditionalPPPAddress (Используется только для GR-47)
                                    AddWarnMsg(warnings, tree, cmStngs, data, ".Comms.PCI.", 5, 12, fwVer, Lang, reclPort);

                                    // 10. Antennas -> все
                                    AddWarnMsg(warnings, tree, cmStngs, data, ".Comms.PCI.", 10, 0, fwVer, Lang);
                                    // Antenna entries 0 to 7 are each checked; only entry 6 also
                                    // receives the recloser IP.
                                    AddWarnMsg(warnings, tree, cmStngs, data, ".Comms.PCI.", 10, 1, fwVer, Lang);
                                    AddWarnMsg(warnings, tree, cmStngs, data, ".Comms.PCI.", 10, 2, fwVer, Lang);
                                    AddWarnMsg(warnings, tree, cmStngs, data, ".Comms.PCI.", 10, 3, fwVer, Lang);
                                    AddWarnMsg(warnings, tree, cmStngs, data, ".Comms.PCI.", 10, 4, fwVer, Lang);
                                    AddWarnMsg(warnings, tree, cmStngs, data, ".Comms.PCI.", 10, 5, fwVer, Lang);
                                    AddWarnMsg(warnings, tree, cmStngs, data, ".Comms.PCI.", 10, 6, fwVer, Lang, reclIp);
                                    AddWarnMsg(warnings, tree, cmStngs, data, ".Comms.PCI.", 10, 7, fwVer, Lang);
                                }

                                #endregion

                                // The text starts empty, so the IsEmpty checks below tell whether
                                // anything was added.
                                string resultWrn = "";
                                if (warnings.Count > 0)
                                {
                                    // The header is filled with the connection type, then a blank
                                    // line, then one warning per line.
                                    resultWrn = Localization.T.WriteStngsConnWarn.Get(Lang).Fill(ct);
                                    resultWrn += Environment.NewLine;
                                    resultWrn += Environment.NewLine;
                                    resultWrn += warnings.ToArray().Join(Environment.NewLine);
                                }
                                // Any type other than LocalMode gets the general pre-upload
                                // warning, even when no per-setting warning was found.
                                if (ct != eCMConnectionTypes.LocalMode)
                                {
                                    // A blank line separates the general warning only when
                                    // per-setting text comes before it.
                                    if (!resultWrn.IsEmpty()) { resultWrn += Environment.NewLine; resultWrn += Environment.NewLine; }
                                    resultWrn += Localization.T.Warning_Befor_comms_uploading.Get(Lang);
                                }
                                // The method returns at the first matching block that produced
                                // text, so the remaining aliases are not examined; a LocalMode
                                // match with no warnings lets the loops continue.
                                if (!resultWrn.IsEmpty()) return new[] { resultWrn };
                            }
                        }
                    }
                }
            }

            // Null means there is nothing to warn about.
            return null;
        }

        #endregion

        #endregion
    }
}
