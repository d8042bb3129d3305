/*
 * Applies a change of a recloser's type or sub-function to its stored settings tables. The
 * recloser passed in already carries the new values, while the old type and sub-function come as
 * arguments, and old and new functionality are derived once in the constructor. Load then runs the
 * steps in order: remapping the RC5 changes file when functionality differs, writing the new
 * values into SysDT, and reopening ProtDT, FuncsDT, SetpointsDT and, when IsCASupported, CurAdjDT
 * through DTFactory. Each table saves its own changes, and the read-only fields are the only state
 * the steps share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ionic.Zip;
using OBDETO;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.FuncConf;
using OBDETO.AllDevices.Prot;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.Dto;
using OBDETO.RC5;

namespace OBDETO.AllDevices.Loaders
{
    public sealed class ChangeRecloserPropsLoader : LoaderBase
    {
        /// <summary>
        /// Meta, Lang, DevMode and BuildType are only passed through to DTFactory.Create and
        /// dt.Create.
        /// </summary>
        private readonly Metabase Meta;
        private readonly eLangs Lang;
        private readonly Boolean DevMode;
        private readonly eBuildTypes BuildType;

        /// <summary>
        /// Recloser holds the new RCType and SubFunctionality; OldRCtype and OldSubFunc are the
        /// values before the change and are compared against them.
        /// </summary>
        private readonly RecloserNode Recloser;
        private readonly Int32 OldRCtype;
        private readonly Int32? OldSubFunc;

        /// <summary>
        /// OldFunctionality is derived from the series and the old type, NewFunctionality from the
        /// recloser as it is now; when they differ, the RC5 changes file is remapped and ProtDT may
        /// copy side 1 to side 2.
        /// </summary>
        private readonly eCMFunctionality OldFunctionality;
        private readonly eCMFunctionality NewFunctionality;

        public ChangeRecloserPropsLoader(RecloserNode recloser, Int32 oldRCtype, Int32? oldSubFunc, Metabase meta, eLangs lang, Boolean devMode, eBuildTypes buildType)
        {
            Recloser = recloser;
            OldRCtype = oldRCtype;
            OldSubFunc = oldSubFunc;

            OldFunctionality = RecloserHelper.GetFunctionality(recloser.Series, oldRCtype);
            NewFunctionality = RecloserHelper.GetFunctionality(recloser);

            Meta = meta;
            Lang = lang;
            DevMode = devMode;
            BuildType = buildType;
        }

        private void SaveChanges(IDT dt)
        {
            // The change tree is saved only when it has entries, but the setting counts are
            // actualized either way.
            var changes = dt.GetChangesTree();
            if (changes.Count > 0)
            {
                dt.SaveChanges(changes);
            }
            dt.ActualizeCMSettingCounts();
        }

        private void ConvertSettings(eWellknownObjects wko)
        {
            var cmInfos = new List<vCMInfo>();
            // Whether settings for this table already exist picks the edit mode: Recloser when
            // they exist, ReadOnly otherwise.
            var isOpenedForEdit = RecloserHelper.SettingsExists(Recloser, eCMSettingsKinds.System, wko);
            var settings = RecloserHelper.LoadSettings(Recloser, eCMSettingsKinds.System);
            // Without system settings this table is skipped without error, unlike
            // ConvertSysSettings, which throws.
            if (settings != null)
            {
                var funcConf = Recloser.LoadCMFuncConf(eCMSettingsKinds.System);
                RecloserHelper.AddInfo(cmInfos, Recloser, settings, funcConf);
                var dt = DTFactory.Create(Recloser.Series, wko, cmInfos, Meta, DevMode, BuildType, isOpenedForEdit ? eStngsEditMode.Recloser : eStngsEditMode.ReadOnly);
                if (dt != null)
                {
                    dt.Create(Lang);
                    // Only for ProtDT after a functionality change, and only when the new
                    // functionality has a second side for this firmware, side 1 of the first CM is
                    // copied to side 2.
                    if (wko == eWellknownObjects.ProtDT && OldFunctionality != NewFunctionality && RecloserHelper.HasSide2(Recloser.Series, NewFunctionality, RecloserHelper.GetFwVer(Recloser)))
                    {
                        (dt as IProtDT).CopySide(cmInfos[0], 1, 2);
                    }
                    // When the table had no existing settings, the loaded system settings are
                    // merged for the new type and firmware and saved before the table's own
                    // changes are saved.
                    if (!isOpenedForEdit)
                    {
                        settings.MergeChanges(Recloser.RCType, Recloser.FirmwareVersion);
                        settings.Save(Recloser, Recloser.FirmwareVersion);
                    }
                    SaveChanges(dt);
                }
            }
        }

        private void ConvertChangesFileRC5()
        {
            var path = Recloser.GetSettingsChangesPath(false);
            if (File.Exists(path))
            {
                var changes = path.DeserializeFromFile<RC5ValChange[]>();
                if ((changes != null) && (changes.Length > 0))
                {
                    // Both trees come from the cache by type, so paths can be moved from the old
                    // struct alias to the new one.
                    var oldTree = StructTreeCache.GetPreloadedStngsTree(OldRCtype, eDevSeries.RC5);
                    var newTree = StructTreeCache.GetPreloadedStngsTree(Recloser.RCType, eDevSeries.RC5);
                    // The prefix is ".Prot.Group" and marks changes that belong to a group.
                    var groupPrefix = '.' + "Prot" + '.' + "Group";
                    var tmp = new List<RC5ValChange>();
                    foreach (var change in changes)
                    {
                        // Changes without a path, or whose path does not start with the old struct
                        // alias, are dropped.
                        if ((change.Path != null) && change.Path.StartsWith(oldTree.StructAlias))
                        {
                            if (change.Path.Contains(groupPrefix))
                            {
                                // For a path "Old.Prot.Group3.X", Split gives "Group3" at index 2
                                // and RemovePrefix leaves "3", so the new prefix is
                                // "New.Prot.Group3".
                                var gid = change.Path.Split('.')[2].RemovePrefix("Group");
                                var prefix = newTree.StructAlias + groupPrefix + gid;
                                // A group change is matched to a new-tree node by prefix, alias
                                // and the last DS and DP, which must both be non-null; unmatched
                                // changes are dropped.
                                var n = newTree.Nodes.FirstOrDefault(o => (o.Path != null) && o.Path.StartsWith(prefix) &&
                                       (o.Alias == change.Alias) && ((o.iLastDS == change.DS) && o.iLastDS.HasValue) &&
                                       ((o.iLastDP == change.DP) && o.iLastDP.HasValue));

                                if (n != null)
                                {
                                    change.Path = n.Path;
                                    tmp.Add(change);
                                }
                            }
                            else
                            {
                                // Outside groups only the alias prefix is swapped, so "Old.Sys.X"
                                // becomes "New.Sys.X".
                                change.Path = newTree.StructAlias + change.Path.RemovePrefix(oldTree.StructAlias);
                                tmp.Add(change);
                            }
                        }
                    }
                    // The file is rewritten only when at least one change survived; otherwise it
                    // stays as it was.
                    if (tmp.Count > 0)
                    {
                        Helper.Serialize(tmp.ToArray(), path);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the new recloser type, the CM type for CM15 and the sub-function into the system
        /// settings table. The system settings must exist, otherwise this throws.
        /// </summary>
        private void ConvertSysSettings()
        {
            var series = Recloser.Series;
            var cmInfos = new List<vCMInfo>();

            var settings = RecloserHelper.LoadSettings(Recloser, eCMSettingsKinds.System);
            if (settings != null)
            {
                var funcConf = Recloser.LoadCMFuncConf(eCMSettingsKinds.System);
                RecloserHelper.AddInfo(cmInfos, Recloser, settings, funcConf);
            }
            else
            {
                throw new Exception("System settings do not exist");
            }

            // AddInfo has just added the single CM info for this recloser, so index 0 is the one
            // to edit.
            var cmInfo = cmInfos[0];
            var dt = DTFactory.Create(series, eWellknownObjects.SysDT, cmInfos, Meta, DevMode, BuildType, eStngsEditMode.Recloser);
            dt.Create(Lang);

            // The cells come from the block whose struct type is the Settings struct, filtered to
            // this CM.
            var block = dt.Blocks.FirstOrDefault(o => o.Member.StructType.Alias == Metabase.GetAlias(eSysStructs.Settings));
            var cells = dt.GetBlockCells(block);
            var _cells = cells.Where(o => o.CMInfoId == cmInfo.Id);

            if (Recloser.RCType != OldRCtype)
            {
                // Only RC5 and CM15 can have their type changed.
                if (series.In(eDevSeries.RC5, eDevSeries.CM15))
                {
                    var alias = "RecloserType";
                    var cell = _cells.FirstOrDefault(o => o.Node.Alias == alias) as vEditCell;
                    if (cell == null)
                    {
                        throw new Exception("{0} cell was not found for CM={1}".Fill(alias, cmInfo));
                    }
                    // SetUserVal only stages the value in the table; nothing is stored until
                    // SaveChanges runs at the end.
                    dt.SetUserVal(cell, Recloser.RCType);
                }
                else
                {
                    throw new UnsupportedDevSeriesException(series);
                }

                if (series == eDevSeries.CM15)
                {
                    const String alias = "CMType";
                    var cell = _cells.FirstOrDefault(o => o.Node.Alias == alias) as vEditCell;
                    if (cell == null)
                    {
                        throw new Exception("{0} cell was not found for CM={1}".Fill(alias, cmInfo));
                    }
                    // On CM15 the CM type is derived from the recloser type, so the two are kept
                    // consistent.
                    var val = (Int32)CM15Helper.GetCMtype((eCM15RecloserType)Recloser.RCType, true);
                    dt.SetUserVal(cell, val);
                }
            }

            // Comparing the nullable values also treats a change to or from null as a difference.
            if (OldSubFunc != Recloser.SubFunctionality)
            {
                // A sub-function that was cleared to null is not written. Only CM15 stores it.
                if (Recloser.SubFunctionality != null)
                {
                    if (series == eDevSeries.CM15)
                    {
                        const String alias = "SubFunc";
                        var cell = _cells.FirstOrDefault(o => o.Node.Alias == alias) as vEditCell;
                        if (cell == null)
                        {
                            throw new Exception("{0} cell was not found for CM={1}".Fill(alias, cmInfo));
                        }
                        dt.SetUserVal(cell, Recloser.SubFunctionality.Value);
                    }
                }
            }

            // All staged values for type, CM type and sub-function are stored together here.
            SaveChanges(dt);
        }

        /// <summary>
        /// Order matters. The changes file is remapped first, and the system settings, which carry
        /// the new type, are converted before the tables that depend on it. Any failure is wrapped
        /// in one error. Progress goes to the worker when one is given (the automation API passes none).
        /// </summary>
        public override void Load(BackgroundWorker worker)
        {
            try
            {
                // The changes file is remapped only for RC5 and only when functionality changes.
                if ((Recloser.Series == eDevSeries.RC5) && (OldFunctionality != NewFunctionality))
                {
                    ConvertChangesFileRC5();
                    worker?.ReportProgress(20);
                }
                ConvertSysSettings();
                worker?.ReportProgress(30);
                ConvertSettings(eWellknownObjects.ProtDT);
                worker?.ReportProgress(50);
                ConvertSettings(eWellknownObjects.FuncsDT);
                worker?.ReportProgress(60);
                ConvertSettings(eWellknownObjects.SetpointsDT);
                worker?.ReportProgress(70);
                // CurAdjDT is converted only when the recloser supports it; progress still jumps
                // from 70 to 100.
                if (RecloserHelper.IsCASupported(Recloser))
                {
                    ConvertSettings(eWellknownObjects.CurAdjDT);
                }
                worker?.ReportProgress(100);
            }
            catch (Exception ex)
            {
                // The original failure is kept as the inner exception.
                throw new Exception("Change recloser properties error", ex);
            }
        }
    }
}
