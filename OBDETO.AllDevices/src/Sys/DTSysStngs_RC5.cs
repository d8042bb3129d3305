/*
 * RC5 settings table over the RcConfiguration structure, adding upload warnings for the
 * factory-defaults wizard. GetUploadSettingsWarnings checks only the first controller, and only
 * while its recloser is online with a known last connection. It uses FindCellForWarnings to read
 * the RTU2Mode and SMType cells from the selected blocks. It compares RTU2Mode with the current
 * connection type and SMType with the DRVM hardware version. When no warning applies it returns
 * null rather than an empty array.
 */
using System;
using System.Collections.Generic;
using CYDENOR.Common;
using System.Linq;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.AllDevices.Base;
using OBDETO.RC5;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using T = OBDETO.Localization.T;

namespace OBDETO.AllDevices.Sys
{
    sealed class DTSysStngs_RC5: DTBase
    {
        #region Private members
        /// <summary>
        /// Takes the first tree node under ".Configuration" with the given alias, requires its path
        /// to start with a selected block alias, then returns that controller's cell whose node
        /// path contains the node path and has the same alias; null if none is found or the cell is
        /// not a vEditCell.
        /// </summary>
        private vEditCell FindCellForWarnings(string nodeAlias, string[] selectedBlockAliases, int cminfoId)
        {
            // search tree node
            var node = RootStructTree.Nodes.FirstOrDefault(o => o.Path != null && o.Path.Contains(".Configuration") && o.Alias == nodeAlias);
            if (node != null)
            {
                if (selectedBlockAliases.Any((o) => node.Path.StartsWith(o)))
                {
                    // search cell
                    List<vCell> cells = GetCMCells(cminfoId);
                    return cells.FirstOrDefault(o => o.Node.Path != null && o.Node.Path.Contains(node.Path) &&  o.Node.Alias == node.Alias) as vEditCell;
                }
            }
            return null;
        }
        #endregion
        #region Constructor
        public DTSysStngs_RC5(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(rcs, meta, devMode, buildType, editMode)
        {
        }
        #endregion
        #region DTBase members
        public override eDevSeries DevSeries
        {
            get { return eDevSeries.RC5; }
        }

        public override eSysStructs RootStructType
        {
            get { return eSysStructs.RcConfiguration; }
        }

        public override CYDENOR.Common.eWellknownObjects Wko
        {
            get { return eWellknownObjects.Configuration; }
        }

        public override string[] GetUploadSettingsWarnings(string[] selectedBlockAliases)
        {
            // Warnings are produced only after the data is created and only in the
            // factory-defaults wizard; every other case returns null.
            if (DataCreated && EditMode == eStngsEditMode.FactoryDefaultsWizard)
            {
                if (CMs.Count > 0)
                {
                    List<string> rc5_warnings = new List<string>();
                    // Only the first controller in the list is checked, even when several are
                    // loaded.
                    vCMInfo cm = CMs[0];
                    RecloserNode r = cm.Recloser as RecloserNode;

                    if (r != null)
                    {
                        if (r.Online && r.LastConnectionCfg != null)
                        {
                            var miscParamCfg = FindCellForWarnings("RTU2Mode", selectedBlockAliases, cm.Id);

                            // one of misc parameters Connection type
                            if (miscParamCfg != null && !miscParamCfg.ValueIsNull)
                            {
                                var cellValue = Convert.ToInt32(miscParamCfg.Value);
                                var curConnType = r.LastConnectionCfg.ConnectionType;
                                // RTU2Mode value 2 while connected over the local port warns with
                                // "USB" and a reminder to disconnect it; any other value while on
                                // a modem warns with "RS232"; e.g. value 2 over a modem gives no
                                // warning.
                                if (cellValue == 2 && curConnType == eCMConnectionTypes.LocalPort)
                                {
                                    rc5_warnings.Add(Helper.Fill(T.Warning_RS232_2_mode_uploading.Get(Lang), miscParamCfg.Node.Name.GetByLang(Lang), miscParamCfg.GetDisplayText(Lang, this), "USB") + ".\r\n" + T.Attention_dont_forget_to_disconnect_usb.Get(Lang));
                                }
                                else if (cellValue != 2 && curConnType == eCMConnectionTypes.Modem)
                                {
                                    rc5_warnings.Add(Helper.Fill(T.Warning_RS232_2_mode_uploading.Get(Lang), miscParamCfg.Node.Name.GetByLang(Lang), miscParamCfg.GetDisplayText(Lang, this), "RS232"));
                                }
                            }

                            // Sm type
                            miscParamCfg = FindCellForWarnings("SMType", selectedBlockAliases, cm.Id);
                            if (miscParamCfg != null && !miscParamCfg.ValueIsNull)
                            {
                                var cellValue = Convert.ToInt32(miscParamCfg.Value);
                                EnumVal eval = miscParamCfg.GetEnumValue(cellValue);
                                // An SMType alias containing "35" triggers a check of the DRVM
                                // version; e.g. version 4.2 warns and passes 5 as the required
                                // major version, while 5.0 does not.
                                if (eval.Alias.Contains("35"))
                                {
                                    var rt = r.HwInfos as RC5HwInfos;
                                    if (rt != null)
                                    {
                                        var drvm = rt.DRVM;
                                        if (drvm != null && drvm.Ver != null && drvm.Ver.Major < 5)
                                        {                                            
                                            rc5_warnings.Add(Helper.Fill(T.Warning_SMType_mode_uploading.Get(Lang), miscParamCfg.Node.Name.GetByLang(Lang), miscParamCfg.GetDisplayText(Lang, this), 5, drvm.Ver));
                                        }
                                    }
                                }
                            }

                            // An empty list falls through to the final return, so callers get null
                            // rather than an empty array.
                            if (rc5_warnings.Count > 0)
                            {
                                return rc5_warnings.ToArray();
                            }
                        }
                    }
                }
            }

            return null;
        }
        #endregion
    }
}
