/*
 * Dispatches recloser work by device series: most methods branch on eDevSeries (RC5, CM15, CM18)
 * and forward to series-specific helpers, throwing UnsupportedDevSeriesException for any series a
 * method does not handle, so adding a series means revisiting each branch chain. Extension methods
 * on RecloserNode unpack Series, RCType and FirmwareVersion and call the static overloads that
 * take these as plain values. Built on these are operations for loading, checking and deleting
 * stored settings and journal files, building an export from a legacy XML file, mapping
 * functionality and model to a recloser type and back, and collecting DSP firmware patch values
 * from stored system settings. Firmware version parsing through GetFwVer feeds AddInfo, HasSide2,
 * the legacy export and the DSP patch collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using eDspValType = OBDETO.CM15.Structs.DspFwPatcher.eValType;

namespace OBDETO.AllDevices
{
    #region RecloserHelper
    /// <summary>
    /// Every member is static and works only on its arguments and the objects they reach.
    /// </summary>
    public static class RecloserHelper
    {
        /// <summary>
        /// Appends a vCMInfo whose first argument is list.Count + 1, so on an empty list the entry
        /// gets 1 and the next gets 2; the firmware version is taken from the recloser itself. The
        /// same list is returned for chaining, and LoadLegacyExportFile relies on the new entry
        /// landing at index 0 of a fresh list.
        /// </summary>
        public static List<AllDevices.Base.vCMInfo> AddInfo(
            this List<AllDevices.Base.vCMInfo> list, RecloserNode recloser, ICMSettings data, CMFuncConf funcConf = null)
        {
            var info = new AllDevices.Base.vCMInfo(list.Count + 1, recloser,
                data, recloser.GetFwVer(), funcConf);
            list.Add(info);

            return list;
        }
        /// <summary>
        /// Parses a stored firmware version string using the series' own format. Only CM18 uses
        /// Version's standard dotted parsing, giving null for a null string and throwing on text
        /// Version cannot parse; RC5 and CM15 delegate, and any other series throws.
        /// </summary>
        public static Version GetFwVer(string fwVerStr, eDevSeries series)
        {
            if (series == eDevSeries.RC5)
                return OBDETO.RC5.RC5HardwareInfo.GetMPMVer(fwVerStr);
            else if (series == eDevSeries.CM15)
                return OBDETO.CM15.Structs.CM15Helper.GetFwVer(fwVerStr);
            else if (series == eDevSeries.CM18)
                return fwVerStr == null ? null : new Version(fwVerStr);
            else
                throw new UnsupportedDevSeriesException(series);
        }
        /// <summary>
        /// A null recloser yields null instead of an exception, while an unsupported series still
        /// throws.
        /// </summary>
        public static Version GetFwVer(this RecloserNode recloser)
        {
            return recloser == null ? null : GetFwVer(recloser.FirmwareVersion, recloser.Series);
        }

        /// <summary>
        /// Sectional selects DeviceSettings and Nonsectional selects DiagnosticsSettings; any other
        /// value, Undefined included, throws with a localized message that contains the number.
        /// </summary>
        public static eSysStructs GetRootStructRC5(int rcType)
        {
            switch ((OBDETO.RC5.Enums.eRC5RecloserType)rcType)
            {
                case OBDETO.RC5.Enums.eRC5RecloserType.Sectional: return eSysStructs.DeviceSettings;
                case OBDETO.RC5.Enums.eRC5RecloserType.Nonsectional: return eSysStructs.DiagnosticsSettings;
                default:
                    throw new Exception(Helper.Fill(Localization.T.Unsupported_RC5_recloser_type__0_.Get(), rcType));
            }
        }
        /// <summary>
        /// Only RC5 and CM15 have a root structure here; CM18 reaches the throwing branch.
        /// </summary>
        public static eSysStructs GetRootStruct(this RecloserNode recloser)
        {
            if (recloser.Series == eDevSeries.RC5)
                return GetRootStructRC5(recloser.RCType);
            else if (recloser.Series == eDevSeries.CM15)
                return eSysStructs.CM15_SnmpCsv;
            else
                throw new UnsupportedDevSeriesException(recloser.Series);
        }
        /// <summary>
        /// The functionality argument is not consulted: CM15 always gets its SNMP sub-function enum
        /// from the metabase and every other series gets null.
        /// </summary>
        public static EnumType GetSubfunctionalityEnum(Metabase meta, eDevSeries series, eCMFunctionality functionality)
        {
            if (series == eDevSeries.CM15)
                return meta.GetSysEnum(eDevSeries.CM15, eSysEnums.CM15_Snmp_SubFunc);
            else
                return null;
        }
        /// <summary>
        /// Returns null when the series and functionality have no sub-functionality, which by
        /// HasSubfunctionality is possible only for CM15. When each enum value is unique, all
        /// values are returned as they are; when values repeat, the allowed list depends on the
        /// recloser type, so it is computed by evaluating the editor expression of the SubFunc
        /// configuration node against placeholder settings.
        /// </summary>
        public static EnumVal[] GetSubfunctionalityEnumValues(
            eDevSeries series, eCMFunctionality functionality, int rcType, Metabase meta)
        {
            if (!HasSubfunctionality(series, functionality))
                return null;
            var enm = GetSubfunctionalityEnum(meta, series, functionality);
            if (enm != null)
            {
                if (enm.NonUniqueValues)
                {
                    // Left null and passed both to the placeholder settings and to CalcLastEditor,
                    // so neither receives a firmware version.
                    Version fwVer = null;

                    var tree = StructTreeCache.GetPreloadedStngsTree(series);
                    // Placeholder settings are built with recloser type -1 and then given the real
                    // type through SetRCType, so the editor evaluation sees the requested rcType
                    // through data.
                    var data = CreateDummySettings(series, -1, null, fwVer, meta, null);
                    data.SetRCType(rcType);
                    // The path is built from the tree's alias, so an alias "X" gives
                    // "X.Sys.System.Configuration.SubFunc".
                    var subFuncNode = tree.GetNodeByFullPath(Helper.Fill("{0}.Sys.System.Configuration.{1}",
                        tree.StructAlias, "SubFunc"));
                    // If the node is missing, has no editor expression, or its editor has no
                    // combobox, the method falls through and returns null.
                    if (subFuncNode != null && subFuncNode.HasEditorExpr)
                    {
                        var editor = tree.CalcLastEditor(subFuncNode, data, fwVer, null);
                        if (editor != null && editor.ComboboxEditor != null)
                        {
                            // The combobox items are taken in the order the editor lists them.
                            return editor.ComboboxEditor.Items.Select(o => o.EnumValue).ToArray();
                        }
                    }
                }
                else
                {
                    return enm.Values.ToArray();
                }
            }

            return null;
        }
        /// <summary>
        /// Searches the values from GetSubfunctionalityEnumValues for the given number; returns
        /// null both when the series has no sub-functionality and when nothing matches, and the
        /// first match when several share the number.
        /// </summary>
        public static EnumVal GetSubfunctionalityEnumVal(eDevSeries series, eCMFunctionality functionality,
            int rcType, int subFunctionality, Metabase meta)
        {
            var values = GetSubfunctionalityEnumValues(series, functionality, rcType, meta);
            return values != null ? values.FirstOrDefault(o => o.Value == subFunctionality) : null;
        }

        /// <summary>
        /// A null recloser gives null. For CM18, Telarmata options are read through
        /// CM18ProtConfWrapper and everything else through CM18Settings; RC5 and CM15 pass loadFor
        /// straight through.
        /// </summary>
        public static ICMSettings LoadSettings(this RecloserNode recloser,
            eCMSettingsKinds kind, eWellknownObjects? loadFor = null)
        {
            if (recloser == null)
                return null;
            if (recloser.Series == eDevSeries.RC5)
                return OBDETO.RC5.RC5Settings.Load(recloser, kind, loadFor);
            else if (recloser.Series == eDevSeries.CM15)
                return OBDETO.CM15.CM15Settings.Load(recloser, kind, loadFor);
            else if (recloser.Series == eDevSeries.CM18)
            {
                if (loadFor == eWellknownObjects.TelarmataOptions)
                    return CM18.CM18ProtConfWrapper.Load(recloser, kind, loadFor);
                return CM18.CM18Settings.Load(recloser, kind, loadFor);
            }
            else
                throw new UnsupportedDevSeriesException(recloser.Series);
        }
        /// <summary>
        /// A null recloser gives null; each of the three supported series reads its last stored
        /// system state through its own wrapper.
        /// </summary>
        public static ICMSysState LoadLastSysState(this RecloserNode recloser)
        {
            if (recloser == null)
                return null;
            if (recloser.Series == eDevSeries.RC5)
                return OBDETO.RC5.RC5SysStateWrapper.LoadLast(recloser);
            else if (recloser.Series == eDevSeries.CM15)
                return OBDETO.CM15.CM15SysStateWrapper.LoadLast(recloser);
            else if (recloser.Series == eDevSeries.CM18)
                return CM18.CM18SysStateWrapper.LoadLast(recloser);
            else
                throw new UnsupportedDevSeriesException(recloser.Series);
        }

        /// <summary>
        /// Returns false without throwing for a null recloser; an unsupported series still throws.
        /// </summary>
        public static bool SettingsExists(this RecloserNode recloser,
            eCMSettingsKinds settingsKind, eWellknownObjects settingsType)
        {
            if (recloser == null)
                return false;
            if (recloser.Series == eDevSeries.RC5)
                return OBDETO.RC5.RC5Settings.SettingsExists(recloser, settingsKind, settingsType);
            else if (recloser.Series == eDevSeries.CM15)
                return OBDETO.CM15.CM15Settings.SettingsExists(recloser, settingsKind, settingsType);
            else if (recloser.Series == eDevSeries.CM18)
                return CM18.CM18Settings.SettingsExists(recloser, settingsKind, settingsType);
            else
                throw new UnsupportedDevSeriesException(recloser.Series);
        }
        /// <summary>
        /// Follows the same null and series rules as SettingsExists, applied to the last stored
        /// system state.
        /// </summary>
        public static bool LastSysStateExists(this RecloserNode recloser)
        {
            if (recloser == null)
                return false;
            if (recloser.Series == eDevSeries.RC5)
                return OBDETO.RC5.RC5SysStateWrapper.LastSysStateExists(recloser);
            else if (recloser.Series == eDevSeries.CM15)
                return OBDETO.CM15.CM15SysStateWrapper.LastSysStateExists(recloser);
            else if (recloser.Series == eDevSeries.CM18)
                return CM18.CM18SysStateWrapper.LastSysStateExists(recloser);
            else
                throw new UnsupportedDevSeriesException(recloser.Series);
        }

        /// <summary>
        /// Collects every file to remove before deleting any, so the directory listings are taken
        /// before anything is deleted. The download and upload settings files and the
        /// settings-change and name-cache files always go; with deleteHistory, the history file
        /// plus the matching downloaded and uploaded files in the special and upload directories go
        /// too.
        /// </summary>
        public static void DeleteSettings(this RecloserNode recloser, bool deleteHistory)
        {
            var list = new List<string>();
            foreach (var stngs in recloser.GetSettingsWKOs())
            {
                list.Add(recloser.GetSettingPath(stngs, eCMSettingsKinds.Download, false));
                list.Add(recloser.GetSettingPath(stngs, eCMSettingsKinds.Upload, false));
                // These two paths do not depend on stngs, so they are added once per settings
                // type; after the first deletion the File.Exists check turns the repeats into
                // no-ops.
                list.Add(recloser.GetSettingsChangesPath(false));
                list.Add(recloser.GetUDNameCachePath(false));
                // The four stored counts for this settings type are reset to zero together with
                // the file removal.
                recloser.SetCounts(stngs, 0, 0, 0, 0);
                if (deleteHistory)
                {
                    list.Add(recloser.GetSettingPath(stngs, eCMSettingsKinds.History, false));
                    var specialDir = recloser.GetSpecialDir(stngs, false);
                    if (Directory.Exists(specialDir))
                    {
                        var searchPattern = CMFilename.GetDownloadedFilesSearchPattern(stngs, recloser.Series);
                        // Only the top directory is searched, so files in subdirectories are kept.
                        var files = Directory.GetFiles(specialDir, searchPattern, SearchOption.TopDirectoryOnly);
                        list.AddRange(files);
                    }
                    var uploadDir = recloser.GetUploadDir(stngs, false);
                    if (Directory.Exists(uploadDir))
                    {
                        var searchPattern = CMFilename.GetUploadedFilesSearchPattern(stngs, recloser.Series);
                        var files = Directory.GetFiles(uploadDir, searchPattern, SearchOption.TopDirectoryOnly);
                        list.AddRange(files);
                    }
                }
            }

            foreach (var f in list)
            {
                // Empty paths are skipped and missing files are ignored, so a path listed twice or
                // never created raises no error.
                if (!Helper.IsEmpty(f) && File.Exists(f))
                    File.Delete(f);
            }
            // Firmware version and hardware info are cleared only for a recloser that has never
            // connected; after any connection they are kept.
            if (!recloser.LastConnectTime.HasValue)
            {
                recloser.FirmwareVersion = null;
                recloser.HwInfos = null;
            }
        }

        /// <summary>
        /// Builds a CMExport from a legacy XML file for one series and recloser type, returning
        /// null when nothing in the file matches. Recloser settings take precedence: the UDDG
        /// branch is tried only when the importer found no recloser settings at all, and in either
        /// branch the first matching entry wins.
        /// </summary>
        public static CMExport LoadLegacyExportFile(string path, eDevSeries series, int rcType, Metabase meta,
            eLangs lang, bool devMode, eBuildTypes buildType)
        {
            {
                // The importer is created in settings-only mode, and Process must run before its
                // dictionaries are read.
                var legacyImporter = Legacy.LegacyXmlImporter.SettingsOnlyImporter(path, meta);
                legacyImporter.Process();
                if (legacyImporter.Recloser_x_Settings != null && legacyImporter.Recloser_x_Settings.Count > 0)
                {
                    foreach (var it in legacyImporter.Recloser_x_Settings)
                    {
                        var recloser = it.Key;
                        var settings = it.Value;
                        var fileInfo = new FileInfo(path);
                        // Entries for another series or recloser type are skipped; if none match,
                        // the loop ends and the method returns null.
                        if (recloser.Series == series && recloser.RCType == rcType)
                        {
                            // The export carries the file's creation time and the metabase
                            // version; for files read this way FormatVer is 0 and ExporterVer is
                            // null.
                            var export = new CMExport(recloser, recloser.GetFwVer(), meta.Version, null)
                            {
                                CreationTime = fileInfo.CreationTime,
                                ExporterVer = null,
                                FormatVer = 0,
                            };

                            var lstDataTypes = new List<eWellknownObjects>();
                            var exportNodes = new List<CMExportNode>();
                            var list = new List<AllDevices.Base.vCMInfo>();
                            // AddInfo on the empty list places the single entry at index 0, which
                            // cm then reads.
                            AddInfo(list, recloser, settings, null);
                            var cm = list[0];

                            var stngsContains = new List<eWellknownObjects>();
                            // Only the settings types that the loaded settings actually contain
                            // are exported.
                            foreach (var stngs in recloser.GetSettingsWKOs())
                            {
                                if (settings.Exists(stngs))
                                    stngsContains.Add(stngs);
                            }

                            foreach (var stngs in stngsContains)
                            {
                                // Each data type is built over the one-entry list in the
                                // factory-defaults wizard edit mode, and Create must run for the
                                // requested language before export nodes are produced.
                                var it1 = DTFactory.Create(
                                    series, stngs, list, meta, devMode, buildType, AllDevices.Base.eStngsEditMode.FactoryDefaultsWizard, null);
                                it1.Create(lang);
                                var exportNodesTmp = it1.CreateExportNodes(cm, null, null, true);
                                // A data type is listed in DataTypes only if it produced at least
                                // one node, which keeps DataTypes in line with Nodes.
                                if (exportNodesTmp != null && exportNodesTmp.Length > 0)
                                {
                                    lstDataTypes.Add(it1.Wko);
                                    exportNodes.AddRange(exportNodesTmp);
                                }
                            }
                            export.DataTypes = lstDataTypes.ToArray();
                            export.Nodes = exportNodes.ToArray();
                            return export;
                        }
                    }
                }
                else if (legacyImporter.Feeder_x_UDDG != null && legacyImporter.Feeder_x_UDDG.Count > 0)
                {
                    foreach (var it in legacyImporter.Feeder_x_UDDG)
                    {
                        var feeder = it.Key;
                        var uddgDict = it.Value;
                        
                        // Feeders with no UDDG data for the requested series are skipped.
                        if (uddgDict.ContainsKey(series))
                        {
                            var uddgData = uddgDict[series];
                            
                            var fileInfo = new FileInfo(path);
                            // No recloser is involved, so the feeder name is the only source
                            // identity, and firmware version and recloser name stay null.
                            var export = new CMExport {
                                CreationTime = fileInfo.CreationTime,
                                DevSeries = series,
                                RecloserType = rcType,
                                FirmwareVer = null,
                                MetabaseVer = meta.Version,
                                ExporterVer = null,
                                RecloserName = null,
                                FeederName = feeder.Name,
                            };
                            var list = new List<AllDevices.Base.vCMInfo>();
                            // A placeholder recloser named "dummy" carries the series and type so
                            // that AddInfo and the factory can work without a real device.
                            var dummyRec = new RecloserNode("dummy", series, rcType, null);
                            // Only RC5 and CM15 settings take UDDG data here; any other series
                            // throws once a feeder with data for it is found.
                            if (series == eDevSeries.RC5)
                            {
                                var settings = new OBDETO.RC5.RC5Settings();
                                settings.SetUDDG(uddgData);
                                AddInfo(list, dummyRec, settings, null);
                            }
                            else if (series == eDevSeries.CM15)
                            {
                                var settings = new OBDETO.CM15.CM15Settings();
                                settings.SetUDDG(uddgData);
                                AddInfo(list, dummyRec, settings, null);
                            }
                            else
                            {
                                throw new UnsupportedDevSeriesException(series);
                            }
                            var cm = list[0];

                            var it1 = DTFactory.Create(
                                series, eWellknownObjects.UDDGStatement, list, meta, devMode, buildType, AllDevices.Base.eStngsEditMode.FactoryDefaultsWizard, null);
                            it1.Create(lang);

                            // Unlike the settings branch, Nodes is assigned directly, so it holds
                            // whatever the factory returns, null or empty included.
                            export.Nodes = it1.CreateExportNodes(cm, null, null, true);
                            export.DataTypes = new eWellknownObjects[] { eWellknownObjects.UDDGStatement };
                            return export;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Formats a firmware version for display, and withRev is used only for RC5. CM18 uses
        /// Version.ToString and returns null for a null version.
        /// </summary>
        public static string FwVerToString(this eDevSeries series, Version ver, bool withRev = false)
        {
            if (series == eDevSeries.RC5)
            {
                return OBDETO.RC5.RC5Helper.VerToUIString(eSoftTypes.MPMSoft, ver, withRev);                
            }
            else if (series == eDevSeries.CM15)
            {
                return OBDETO.CM15.Structs.CM15Helper.FwVerToString(ver);
            }
            else if (series == eDevSeries.CM18)
            {
                return ver == null ? null : ver.ToString();
            }
            else
                throw new UnsupportedDevSeriesException(series);
        }
        /// <summary>
        /// Turns a version into the string stored as a recloser's firmware version, unlike
        /// FwVerToString, which formats for display. CM15 and CM18 use Version.ToString and return
        /// null for null; RC5 uses its own MPM format.
        /// </summary>
        public static string ToRecloserFirmwareVersionString(this Version fwVer, eDevSeries series)
        {
            if (series == eDevSeries.RC5)
            {
                return OBDETO.RC5.RC5Helper.ToMPMVerString(fwVer);
            }
            else if (series == eDevSeries.CM15)
            {
                if (fwVer != null)
                    return fwVer.ToString();
                else
                    return null;
            }
            else if (series == eDevSeries.CM18)
            {
                if (fwVer != null)
                    return fwVer.ToString();
                else
                    return null;
            }
            else
                throw new UnsupportedDevSeriesException(series);
        }

        /// <summary>
        /// Only RC5 and CM15 have journal classes; CM18 and any other series throw.
        /// </summary>
        public static Type GetJournalType(eDevSeries series, eWellknownObjects logType)
        {
            if (series == eDevSeries.RC5)
                return OBDETO.RC5.Logs.RC5LogHelper.GetJournalClass(logType);
            else if (series == eDevSeries.CM15)
                return OBDETO.CM15.Logs.CM15LogHelper.GetJournalClass(logType);
            else
                throw new UnsupportedDevSeriesException(series);
        }
        /// <summary>
        /// The journal type is created through Activator.CreateInstance, so it needs a public
        /// parameterless constructor; the reclosers are attached afterwards through the property.
        /// </summary>
        public static IJournal CreateJournal(RecloserNode[] reclosers,
            eDevSeries series, eWellknownObjects logType)
        {
            var jType = GetJournalType(series, logType);
            var obj = (IJournal)Activator.CreateInstance(jType);
            obj.Reclosers = reclosers;

            return obj;
        }
        /// <summary>
        /// The single-recloser variant delegates to the series helper directly and does not go
        /// through GetJournalType.
        /// </summary>
        public static IJournal CreateJournal(this RecloserNode recloser, eWellknownObjects logType)
        {
            if (recloser.Series == eDevSeries.RC5)
                return OBDETO.RC5.Logs.RC5LogHelper.CreateJournal(logType, recloser);
            else if (recloser.Series == eDevSeries.CM15)
                return OBDETO.CM15.Logs.CM15LogHelper.CreateJournal(logType, recloser);
            else
                throw new UnsupportedDevSeriesException(recloser.Series);
        }

        /// <summary>
        /// Maps functionality, and for CM15 the hardware model, to the series' recloser type enum;
        /// the result is returned as Enum because each series has its own enum type. Unknown
        /// combinations throw rather than yield a default.
        /// </summary>
        public static Enum GetRCType(eDevSeries series, eCMFunctionality functionality, int? model = null)
        {
            switch (series)
            {
                case eDevSeries.RC5:
                switch (functionality)
                {
                    // RC5 needs no model, so model is ignored for this series.
                    case eCMFunctionality.Undefined: return OBDETO.RC5.Enums.eRC5RecloserType.Undefined;
                    case eCMFunctionality.Sectionalizer: return OBDETO.RC5.Enums.eRC5RecloserType.Sectional;
                    case eCMFunctionality.Recloser: return OBDETO.RC5.Enums.eRC5RecloserType.Nonsectional;
                    default:
                        throw new Exception(Helper.Fill(
                            "Unknown RCType: functionality={0}, DevSeries={1}", functionality, series));
                }

                case eDevSeries.CM15:
                // Undefined functionality maps to Undefined before the model is checked, so model
                // may be null in that case only.
                if (functionality == eCMFunctionality.Undefined)
                    return OBDETO.CM15.Structs.eCM15RecloserType.Undefined;
                if (model == null)
                    throw new ArgumentNullException("model");
                // Each model allows only some functionalities, and an unlisted pair breaks out of
                // the model switch to the throw below. For example, RealV4 with LBS matches none
                // of its three cases, so the call throws with functionality, series and model in
                // the message.
                switch ((OBDETO.CM15.Structs.eCM15Type)model)
                {
                    case OBDETO.CM15.Structs.eCM15Type.CA:
                    switch (functionality)
                    {
                        case eCMFunctionality.SectionalizerV2: return OBDETO.CM15.Structs.eCM15RecloserType.CASectionalizerV2;
                        case eCMFunctionality.LBSV2: return OBDETO.CM15.Structs.eCM15RecloserType.CALBSV2;
                        case eCMFunctionality.Disconnector: return OBDETO.CM15.Structs.eCM15RecloserType.CADisconnector;
                    }
                    break;
                    case OBDETO.CM15.Structs.eCM15Type.Real:
                    switch (functionality)
                    {
                        case eCMFunctionality.RecloserV2: return OBDETO.CM15.Structs.eCM15RecloserType.RealRecloserV2;
                        case eCMFunctionality.Disconnector: return OBDETO.CM15.Structs.eCM15RecloserType.RealDisconnector;
                        case eCMFunctionality.LBSV2: return OBDETO.CM15.Structs.eCM15RecloserType.RealLBSV2;
                        case eCMFunctionality.SectionalizerV2: return OBDETO.CM15.Structs.eCM15RecloserType.RealSectionalizerV2;
                    }
                    break;
                    case OBDETO.CM15.Structs.eCM15Type.RealV2:
                    switch (functionality)
                    {
                        case eCMFunctionality.LBS: return OBDETO.CM15.Structs.eCM15RecloserType.RealV2LBS;
                        case eCMFunctionality.Sectionalizer: return OBDETO.CM15.Structs.eCM15RecloserType.RealV2Sectionalizer;
                        case eCMFunctionality.Recloser: return OBDETO.CM15.Structs.eCM15RecloserType.RealV2Recloser;
                        case eCMFunctionality.Disconnector: return OBDETO.CM15.Structs.eCM15RecloserType.RealV2Disconnector;
                        case eCMFunctionality.LBSV2: return OBDETO.CM15.Structs.eCM15RecloserType.RealV2LBSV2;
                    }
                    break;
                    case OBDETO.CM15.Structs.eCM15Type.RealV3:
                    switch (functionality)
                    {
                        case eCMFunctionality.LBS: return OBDETO.CM15.Structs.eCM15RecloserType.RealV3LBS;
                        case eCMFunctionality.Sectionalizer: return OBDETO.CM15.Structs.eCM15RecloserType.RealV3Sectionalizer;
                        case eCMFunctionality.Recloser: return OBDETO.CM15.Structs.eCM15RecloserType.RealV3Recloser;
                        case eCMFunctionality.Disconnector: return OBDETO.CM15.Structs.eCM15RecloserType.RealV3Disconnector;
                        case eCMFunctionality.RecloserV2: return OBDETO.CM15.Structs.eCM15RecloserType.RealV3RecloserV2;
                        case eCMFunctionality.SectionalizerV2: return OBDETO.CM15.Structs.eCM15RecloserType.RealV3SectionalizerV2;
                        case eCMFunctionality.LBSV2: return OBDETO.CM15.Structs.eCM15RecloserType.RealV3LBSV2;
                    }
                    break;
                    case OBDETO.CM15.Structs.eCM15Type.RealV4:
                    switch (functionality)
                    {
                        case eCMFunctionality.Sectionalizer: return OBDETO.CM15.Structs.eCM15RecloserType.RealV4Sectionalizer;
                        case eCMFunctionality.Recloser: return OBDETO.CM15.Structs.eCM15RecloserType.RealV4Recloser;
                        case eCMFunctionality.Disconnector: return OBDETO.CM15.Structs.eCM15RecloserType.RealV4Disconnector;
                    }
                    break;
                    case OBDETO.CM15.Structs.eCM15Type.RealV7:
                    switch (functionality)
                    {
                        case eCMFunctionality.RecloserV2: return OBDETO.CM15.Structs.eCM15RecloserType.RealV7RecloserV2;
                        case eCMFunctionality.SectionalizerV2: return OBDETO.CM15.Structs.eCM15RecloserType.RealV7SectionalizerV2;
                        case eCMFunctionality.LBSV2: return OBDETO.CM15.Structs.eCM15RecloserType.RealV7LBSV2;
                    }
                    break;
                }
                // Reached from every break above, and also when model holds a value that none of
                // the model cases match.
                throw new Exception(Helper.Fill(
                    "Unknown RCType: functionality={0}, DevSeries={1}, Model={2}", functionality, series, model));
                default:
                throw new UnsupportedDevSeriesException(series);
            }
        }
        /// <summary>
        /// Reverses GetRCType for a stored rcType. RC5 types other than Sectional and Nonsectional,
        /// Undefined included, leave the if chain and return Undefined; every CM18 type counts as
        /// Sectionalizer.
        /// </summary>
        public static eCMFunctionality GetFunctionality(eDevSeries series, int rcType)
        {
            if (series == eDevSeries.RC5)
            {
                switch ((OBDETO.RC5.Enums.eRC5RecloserType)rcType)
                {
                    case OBDETO.RC5.Enums.eRC5RecloserType.Sectional: return eCMFunctionality.Sectionalizer;
                    case OBDETO.RC5.Enums.eRC5RecloserType.Nonsectional: return eCMFunctionality.Recloser;
                }
            }
            else if (series == eDevSeries.CM15)
            {
                return OBDETO.CM15.Structs.CM15Helper.GetFunctionality((OBDETO.CM15.Structs.eCM15RecloserType)rcType);
            }
            else if (series == eDevSeries.CM18)
            {
                return eCMFunctionality.Sectionalizer;
            }
            else
                throw new UnsupportedDevSeriesException(series);

            // Reached only from the RC5 branch, when the type matched neither case.
            return eCMFunctionality.Undefined;
        }
        /// <summary>
        /// A null recloser gives Undefined instead of throwing.
        /// </summary>
        public static eCMFunctionality GetFunctionality(this RecloserNode recloser)
        {
            return recloser == null ? eCMFunctionality.Undefined : GetFunctionality(recloser.Series, recloser.RCType);
        }

        /// <summary>
        /// Only CM15 can support CA; every other series returns false without throwing.
        /// </summary>
        public static bool IsCASupported(eDevSeries series, int rcType)
        {
            return series == eDevSeries.CM15 && OBDETO.CM15.Structs.CM15Helper.IsCASupported((OBDETO.CM15.Structs.eCM15RecloserType)rcType);
        }
        public static bool IsCASupported(this RecloserNode recloser)
        {
            return recloser != null && IsCASupported(recloser.Series, recloser.RCType);
        }

        /// <summary>
        /// Sensor simulation is offered only for RC5 and only in dev mode; every other case returns
        /// false.
        /// </summary>
        public static bool IsSensorSimSupported(this RecloserNode recloser, bool devMode)
        {
            if (recloser != null)
            {
                if (recloser.Series == eDevSeries.RC5)
                    return devMode;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Only CM15 functionalities can have sub-functionality; other series give false without
        /// throwing.
        /// </summary>
        public static bool HasSubfunctionality(eDevSeries series, eCMFunctionality functionality)
        {
            return series == eDevSeries.CM15 && OBDETO.CM15.Structs.CM15Helper.HasSubfunctionality(functionality);
        }

        /// <summary>
        /// RC5 has a second side only as a sectionalizer, and CM15 decides from both functionality
        /// and firmware version; CM18 throws.
        /// </summary>
        public static bool HasSide2(eDevSeries series, eCMFunctionality functionality, Version fwVer)
        {
            if (series == eDevSeries.RC5)
                return functionality == eCMFunctionality.Sectionalizer;
            else if (series == eDevSeries.CM15)
                return OBDETO.CM15.Structs.CM15Helper.HasSide2(functionality, fwVer);
            else
                throw new UnsupportedDevSeriesException(series);
        }
        /// <summary>
        /// A null recloser gives false; otherwise functionality and firmware version are first
        /// derived from the recloser, so the parsing rules of GetFwVer apply here.
        /// </summary>
        public static bool HasSide2(this RecloserNode recloser)
        {
            return recloser != null && HasSide2(recloser.Series, recloser.GetFunctionality(), recloser.GetFwVer());
        }
        /// <summary>
        /// Only CM15 types have a model: GetCMtype is called with false and yields -1 when there is
        /// none, which becomes null. RC5 and CM18 always return null.
        /// </summary>
        public static Enum GetModel(eDevSeries series, int rcType)
        {
            if (series == eDevSeries.RC5)
            {
                return null;
            }
            else if (series == eDevSeries.CM15)
            {
                var mdl = OBDETO.CM15.Structs.CM15Helper.GetCMtype((OBDETO.CM15.Structs.eCM15RecloserType)rcType, false);
                if (Convert.ToInt32(mdl) == -1)
                    return null;
                else
                    return mdl;
            }
            else if (series == eDevSeries.CM18)
            {
                return null;
            }
            else
                throw new UnsupportedDevSeriesException(series);
        }
        /// <summary>
        /// RC5 lists Undefined first and CM15 lists it last; CM18 throws.
        /// </summary>
        public static eCMConnectionTypes[] GetConnectionTypes(eDevSeries series)
        {
            if (series == eDevSeries.RC5)
            {
                return new eCMConnectionTypes[] { eCMConnectionTypes.Undefined,
                        eCMConnectionTypes.USB, eCMConnectionTypes.IP, eCMConnectionTypes.GSM };
            }
            else if (series == eDevSeries.CM15)
            {
                return new eCMConnectionTypes[] { eCMConnectionTypes.GSM, eCMConnectionTypes.Satellite, eCMConnectionTypes.Undefined };
            }
            else
                throw new UnsupportedDevSeriesException(series);
        }

        /// <summary>
        /// Builds settings that belong to no stored recloser, all with kind None and the same 60
        /// and 18.0 constructor values. RC5 ignores subFunc, fwVer and funcConf; CM15 takes fwVer
        /// as a string and uses subFunc; CM18 takes fwVer and funcConf but no recloser type.
        /// </summary>
        public static ICMSettings CreateDummySettings(eDevSeries series, int rcType,
            int? subFunc, Version fwVer, Metabase meta, CMFuncConf funcConf)
        {
            if (series == eDevSeries.RC5)
                return new OBDETO.RC5.RC5Settings(60, 18.0, (OBDETO.RC5.Enums.eRC5RecloserType)rcType, meta, eCMSettingsKinds.None);
            else if (series == eDevSeries.CM15)
                return new OBDETO.CM15.CM15Settings(60, 18.0, (OBDETO.CM15.Structs.eCM15RecloserType)rcType,
                    (fwVer == null ? (string)null : fwVer.ToString()), subFunc, meta, eCMSettingsKinds.None);
            else if (series == eDevSeries.CM18)
                return new CM18.CM18Settings(60, 18.0, (fwVer == null ? (string)null : fwVer.ToString()), meta, funcConf, eCMSettingsKinds.None);
            else
                throw new UnsupportedDevSeriesException(series);
        }
        /// <summary>
        /// Unpacks a CMminInfo into the full overload.
        /// </summary>
        public static ICMSettings CreateDummySettings(CMminInfo cmInfo, Metabase meta)
        {
            return CreateDummySettings(cmInfo.DevSeries, cmInfo.RCType, cmInfo.SubFunc, cmInfo.FwVer, meta, cmInfo.FuncConf);
        }

        /// <summary>
        /// Derives the firmware version for an MPM soft item. For RC5 the version string is read up
        /// to its first letter, keeping only digits and dots, and a missing build becomes 0, so
        /// "2.5.13b" gives 2.5.13 and "1.2" gives 1.2.0. CM15 composes the version from the item's
        /// object versions and the pack version string.
        /// </summary>
        public static Version GetMPMSoftVersion(Soft mpm, string packVerStr)
        {
            // Any other soft type is rejected with an ArgumentException naming mpm.
            if (mpm.TypeId != eSoftTypes.MPMSoft)
            {
                throw new ArgumentException(Helper.Fill("Must be of type {0}", eSoftTypes.MPMSoft), "mpm");
            }
            if (mpm.DevSeriesId == eDevSeries.RC5)
            {
                if (mpm.VersionStr.IsNotEmpty())
                {
                    var verString = "";
                    foreach (var ch in mpm.VersionStr)
                    {
                        // Scanning stops at the first letter, so everything after it, digits
                        // included, is ignored.
                        if (Char.IsLetter(ch)) break;
                        if (Char.IsDigit(ch) || ch == '.')
                            verString += ch;
                    }
                    var version = new Version(verString);
                    // Parsing "1.2" leaves Build at -1, which is replaced with 0; any revision
                    // part is dropped as well.
                    return new Version(version.Major, version.Minor, version.Build < 0 ? 0 : version.Build);
                }
            }
            else if (mpm.DevSeriesId == eDevSeries.CM15)
            {
                return OBDETO.CM15.CM15FirmwarePack.ComposeFwVer(mpm.ObjVers, packVerStr);
            }
            else
                throw new UnsupportedDevSeriesException(mpm.DevSeriesId);
            // Reached for RC5 when the version string is empty, so the result is null.
            return null;
        }
        /// <summary>
        /// Uses the first MPM item in the pack; a pack without one yields null.
        /// </summary>
        public static Version GetSoftPackDtoVersion(SoftPackDto packDto)
        {
            var mpm = packDto.Items.FirstOrDefault(o => o.TypeId == eSoftTypes.MPMSoft);
            if (mpm != null)
                return GetMPMSoftVersion(mpm, packDto.VersionStr);
            return null;
        }

        /// <summary>
        /// Functional configuration exists only for CM18.
        /// </summary>
        public static bool FuncConfSupported(eDevSeries series)
        {
            return series == eDevSeries.CM18;
        }
        public static bool FuncConfSupported(this RecloserNode recloser)
        {
            return recloser != null && FuncConfSupported(recloser.Series);
        }

        /// <summary>
        /// DSP patching applies only to CM15 reclosers whose last connection was over GSM or
        /// Satellite; a null recloser or no recorded connection gives false.
        /// </summary>
        public static bool NeedPatchDsp(this RecloserNode recloser)
        {
            if (recloser != null && recloser.Series == eDevSeries.CM15 && recloser.LastConnectionCfg != null)
            {
                return recloser.LastConnectionCfg.ConnectionType.In(
                    eCMConnectionTypes.GSM, eCMConnectionTypes.Satellite);
            }

            return false;
        }
        /// <summary>
        /// Returns null when no patch is needed, or when no history system settings exist, in which
        /// case a localized error is also set. Otherwise it returns the stored address values that
        /// differ from the patcher defaults, and sets error when the current connection address
        /// matches neither the satellite nor the GPRS primary address.
        /// </summary>
        public static Dictionary<eDspValType, string> GetValuesToPatchDspFw(
            this RecloserNode recloser, out string error, eLangs lang)
        {
            Dictionary<eDspValType, string> dict = null;
            error = null;
            if (NeedPatchDsp(recloser))
            {
                if (recloser.SettingsExists(eCMSettingsKinds.History, eWellknownObjects.SysStngs))
                {
                    var stngs = recloser.LoadSettings(eCMSettingsKinds.History, eWellknownObjects.SysStngs);
                    var ver = recloser.GetFwVer();
                    var tree = StructTreeCache.GetPreloadedStngsTree(recloser.RCType, recloser.Series);

                    // Each value is found through the DS/DP pair of the last data point on a tree
                    // node; the numbers are only matched against LastDS and LastDP.
                    var settingsList = new Dictionary<eDspValType, DSDP>
                    {
                        { eDspValType.SatPrimIP, new DSDP(908, 5) },
                        { eDspValType.SatSecIP, new DSDP(908, 6) },
                        { eDspValType.SatDnsIP, new DSDP(908, 7) },
                        { eDspValType.GprsPrimIP, new DSDP(908, 2) },
                        { eDspValType.GprsSecIP, new DSDP(908, 1) },
                    };
                    // Created empty, so a caller can tell "no patch needed" (null) from "nothing
                    // differs from the defaults" (empty).
                    dict = new Dictionary<eDspValType, string>();

                    System.Net.IPAddress satPrimIP = null;
                    System.Net.IPAddress gprsPrimIP = null;

                    foreach (var pair in settingsList)
                    {
                        var key = pair.Key;
                        // The first tree node whose LastDS and LastDP match is used; a value with
                        // no such node is left out without error.
                        var lastDPnode = tree.Nodes.FirstOrDefault(o => o.LastDS == pair.Value.DS && o.LastDP == pair.Value.DP);
                        if (lastDPnode != null)
                        {
                            var lastDataVal = stngs.GetVal(lastDPnode, ver, false, false);
                            if (lastDataVal != null && lastDataVal.AsString.IsNotEmpty())
                            {
                                if (key == eDspValType.SatPrimIP)
                                {
                                    // A value that does not parse leaves the address null; the two
                                    // primary addresses are used only in the check after the loop.
                                    System.Net.IPAddress.TryParse(lastDataVal.AsString, out satPrimIP);
                                }
                                else if (key == eDspValType.GprsPrimIP)
                                {
                                    System.Net.IPAddress.TryParse(lastDataVal.AsString, out gprsPrimIP);
                                }
                                var defVal = OBDETO.CM15.Structs.DspFwPatcher.GetDefaultValue(key);
                                // The stored text is trimmed only for the comparison, and the
                                // untrimmed text goes into the dictionary, so a value that differs
                                // from the default only by surrounding spaces is not added.
                                if (defVal != lastDataVal.AsString.Trim())
                                {
                                    dict.Add(key, lastDataVal.AsString);
                                }
                            }
                        }
                    }
                    var connIP = System.Net.IPAddress.Parse(recloser.LastConnectionCfg.IPWithoutPort);
                    if (!connIP.Equals(satPrimIP) && !connIP.Equals(gprsPrimIP))
                    {
                        // The message uses inline bold, underline and colour tags and is filled
                        // with the connection address, both value types with their parsed
                        // addresses, and the time of the stored system settings.
                        error = Helper.Fill("The current connection IP address (<b>{0}</b>) differs from the data read " +
                            "from the device (<u><color=green>{1}</color></u> = «<b>{2}</b>», <u><color=green>{3}</color></u> = «<b>{4}</b>») at {5}.\r\n" +
                            "Please, download system settings again",
                            connIP, eDspValType.SatPrimIP, satPrimIP, eDspValType.GprsPrimIP, gprsPrimIP, stngs.GetTime(eWellknownObjects.SysStngs));
                    }
                }
                else
                {
                    error = Localization.T.Please_download_systems_settings_first.Get(lang, false);
                }
            }

            return dict;
        }
        /// <summary>
        /// Firmware pack extensions exist only for RC5 and CM15; CM18 throws.
        /// </summary>
        public static string GetFirmwarePackFileExtension(eDevSeries series)
        {
            if (series == eDevSeries.RC5)
                return OBDETO.RC5.RC5FirmwarePack.EXT;
            else if (series == eDevSeries.CM15)
                return OBDETO.CM15.CM15FirmwarePack.EXT;
            else
                throw new UnsupportedDevSeriesException(series);
        }

        /// <summary>
        /// Clears new-record and unread state on the given block and, when the recloser has its own
        /// command blocks, on its block for the same journal type, then clears the recloser's
        /// stored read info. Nothing happens if either argument is null.
        /// </summary>
        public static void ClearJournalReadInfo(this RecloserNode recloser, ILogCmdBlock block)
        {
            if (block != null && recloser != null)
            {
                block.NewRecordsCount = null;
                block.HasUnreadRecs = null;
                if (recloser.HasCmdBlocks)
                {
                    var block2 = recloser.GetLogCmdBlock(block.Wko);
                    block2.NewRecordsCount = null;
                    block2.HasUnreadRecs = null;
                }
                recloser.ClearJournalReadInfo(block.Wko);
            }
        }

        /// <summary>
        /// Deletes the last journal file, its oscillography row file where one applies, and every
        /// volume file, returning how many files were actually deleted. Any failure is rethrown
        /// wrapped in a localized EraseAllLogError exception, and files deleted before the failure
        /// stay deleted.
        /// </summary>
        public static int EraseJournalFiles(this RecloserNode recloser, eWellknownObjects logType)
        {
            var cnt = 0;
            try
            {
                var path = recloser.GetLastJournalPath(logType);
                if (!Helper.IsEmpty(path) && File.Exists(path))
                {
                    File.Delete(path);
                    cnt++;
                }
                // Only oscillography journals have the extra row file, whose path is derived from
                // the journal path, so this runs even when the journal file itself was already
                // gone.
                if (!Helper.IsEmpty(path) && logType == eWellknownObjects.CmRealOscillography)
                {
                    if(recloser.Series == eDevSeries.RC5)
                    {
                        var fileRow = OBDETO.RC5.Logs.RC5OscLog.GetOscRowStoragePath(path);
                        if (File.Exists(fileRow))
                        {
                            File.Delete(fileRow);
                            cnt++;
                        }
                    }
                    else if(recloser.Series == eDevSeries.CM15)
                    {
                        var fileRow = OBDETO.CM15.Logs.CM15OscLog.GetOscRowStoragePath(path);
                        if (File.Exists(fileRow))
                        {
                            File.Delete(fileRow);
                            cnt++;
                        }
                    }
                    else
                    {
                        // Thrown inside the try, so it reaches the caller wrapped as
                        // EraseAllLogError.
                        throw new UnsupportedDevSeriesException(recloser.Series);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(Localization.T.EraseAllLogError.Get(), e);
            }
            // Volumes are handled after the main file, so a failure above skips them entirely.
            var volumesDict = recloser.GetJournalVolumes(logType);
            if (volumesDict != null && volumesDict.Count > 0)
            {
                foreach (var pair in volumesDict)
                {
                    try
                    {
                        if (!Helper.IsEmpty(pair.Value) && File.Exists(pair.Value))
                        {
                            File.Delete(pair.Value);
                            cnt++;
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception(Localization.T.EraseAllLogError.Get(), e);
                    }
                }
            }

            return cnt;
        }

        /// <summary>
        /// Clears the block's in-memory new-record count and sets the recloser's stored count for
        /// that log to 0; nothing happens when the recloser or its block is null.
        /// </summary>
        public static void ResetJournalNewRecordsCount(this RecloserNode recloser, eWellknownObjects logType)
        {
            if (recloser != null)
            {
                var block = recloser.GetLogCmdBlock(logType);
                if (block != null)
                {
                    block.NewRecordsCount = null;
                    recloser.SetJournalNewRecCnt(logType, 0);
                }
            }
        }
    }
    #endregion
}
