/*
 * Reads a CM15 firmware pack stored as a tar archive and checks whether it can be installed on a
 * given recloser. AddNextItem is called once per tar entry. It sorts the entry by its directory
 * name into per-module Item records, a hardware-code table or an object-version table, all held in
 * private fields. CalcIsCompatible clears earlier errors, then runs the object-version, CPM, IOM,
 * PSM, model, revision and flash-format checks over those fields, recording errors through the
 * base class. IsCompatibleWith and the final result read those recorded errors. GetVersion,
 * GetHwCode and GetInfo expose the parsed data afterwards.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data;
using OBDETO.Localization;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Tar;

namespace OBDETO.CM15
{
    public partial class CM15FirmwarePack : FirmwarePackBase
    {
        /// <summary>
        /// Private, so instances can only be created by code inside this class.
        /// </summary>
        private CM15FirmwarePack() { }

        /// <summary>
        /// One module firmware entry from the pack: its module type, lowercased file name, tar
        /// modification time, and a version parsed from the file name when a prefix is given.
        /// </summary>
        internal class Item
        {
            internal Item(eSoftTypes type, string filename, DateTime fileDate, string prefix = null)
            {
                Type = type;
                Filename = filename;
                FileDate = fileDate;

                // Without a prefix, as for Menu, DSP and Comms entries, FileVersion stays null
                // here and may be filled in later by AddNextItem.
                if (!Helper.IsEmpty(prefix) && !Helper.IsEmpty(filename))
                {
                    // A merged CPM+ArcNet file carries two versions. For example,
                    // "cpm-mp-h5-s2_arcnet-mp-h1-s7.bin" is split at "_arcnet": "cpm-mp-h5-s2"
                    // gives 5.2 and "_arcnet-mp-h1-s7.bin" gives 1.7, so FileVersion becomes "5.2
                    // + arc 1.7".
                    if (type == eSoftTypes.CPM && filename.Contains("_arcnet"))
                    {
                        int posSplit = filename.IndexOf("_arcnet");
                        Version verCpm = ParseBinFileVer(filename.Substring(0, posSplit), prefix);
                        if (verCpm != null)
                        {
                            FileVersion = verCpm.ToString();
                            Version verArcnet = ParseBinFileVer(filename.Substring(posSplit), "_arcnet-mp-h");
                            // The ArcNet part is appended only when the CPM part parsed, so a bad
                            // CPM part leaves FileVersion null even if the ArcNet part is fine.
                            if (verArcnet != null)
                                FileVersion += Helper.Fill(" + arc {0}", verArcnet);
                        }
                    }
                    else
                    {
                        Version ver = ParseBinFileVer(filename, prefix);
                        if (ver != null)
                            FileVersion = ver.ToString();
                    }
                }
            }

            public eSoftTypes Type { get; private set; }
            public string Filename { get; private set; }
            public DateTime FileDate { get; private set; }
            /// <summary>
            /// Public setter so AddNextItem can replace the name-derived version with one read from
            /// the DSP header or the comms file.
            /// </summary>
            public string FileVersion { get; set; }
            public string MetaVersion { get; set; }

            /// <summary>
            /// Expects marker + "major-minor" + ".bin", with an optional "s" before the minor
            /// number. For example, "iom-mp-h3-s14.bin" with marker "iom-mp-h" leaves "3-s14",
            /// which splits into "3" and "s14" and gives 3.14. Returns null when the marker doesn't
            /// lead the name, when there aren't exactly two dash-separated parts, or when a part
            /// isn't an integer; parse exceptions are swallowed.
            /// </summary>
            static Version ParseBinFileVer(string filename, string marker)
            {
                if (filename.StartsWithI(marker))
                {
                    string ver = filename.RemovePrefixI(marker).RemoveSuffixI(".bin");

                    string[] ver_data = ver.Split(new[] { '-' });

                    if (ver_data.Length == 2)
                    {
                        try
                        {
                            int ver_major = int.Parse(ver_data[0]);
                            int ver_minor = int.Parse(ver_data[1].RemovePrefix("s"));

                            return new Version(ver_major, ver_minor);
                        }
                        catch (Exception) { }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// File extension of firmware pack archives.
        /// </summary>
        public static string EXT { get { return ".tar"; } }

        private const string FS_CS_Prefix = "FS-CS_ImSoft_Assembly_";

        public string VersionStr { get; private set; }
        public string CMType { get; private set; }
        public string CommsRawStr { get; private set; }
        public string MPMver { get; private set; }
        public string PSMver { get; private set; }
        public string DRVMver { get; private set; }
        public string IOMver { get; private set; }
        public string CPMver { get; private set; }
        public string HostVer { get; private set; }
        public string MenuVer { get; private set; }
        public string CommsVer { get; private set; }
        /// <summary>
        /// Set only when a DSP entry's header is read; its assembly version string becomes
        /// VersionStr.
        /// </summary>
        public DspbinHdr DspHdr { get; private set; }
        public string CMtypesStr { get; private set; }
        public string CMrevsStr { get; private set; }
        /// <summary>
        /// True when the DSP entry is "dsp-updater.bin". CalcIsCompatible then skips the IOM, PSM,
        /// comms-presence, object-version and flash-format checks.
        /// </summary>
        public bool IsTransit { get; private set; }

        //result fields
        private Item _PSM;
        /// <summary>
        /// Each Item field holds the latest entry seen for its directory kind; a second entry of
        /// the same kind replaces the first. A null field means the pack had no such entry.
        /// </summary>
        private Item _CPM;
        private Item _DRVM;
        private Item _IOM;
        private Item _Host;
        private Item _Menu;
        private Item _MPM;
        private Item _Comms;
        /// <summary>
        /// Model and revision lists; when either stays null, CalcIsCompatible skips the matching
        /// check.
        /// </summary>
        private eCM15Type[] _cmTypes;
        private eCM15Revision[] _cmRevs;
        /// <summary>
        /// Set when the CPM entry's directory contains "_cpmarc"; it enables the
        /// current-DSP-version requirement in CalcCPMCompatible.
        /// </summary>
        private bool _cpmWithArcNet;
        /// <summary>
        /// Hardware codes keyed by lowercased module name, such as "sbm" or "comms", read from the
        /// "_hwcode" entry.
        /// </summary>
        private Dictionary<string, string> _hwcodes;
        /// <summary>
        /// Object versions from the compat objects.yml. Null when the pack has no such file, which
        /// skips the object-version check entirely.
        /// </summary>
        private Dictionary<eWellknownObjects, int> _objVers;

        /// <summary>
        /// Each field carries a distinct module type, so at most one item matches. Null when that
        /// module is absent from the pack.
        /// </summary>
        internal Item GetInfo(eSoftTypes type)
        {
            Item[] items = new[] { _PSM, _CPM, _DRVM, _IOM, _Host, _Menu, _MPM, _Comms };

            return items.FirstOrDefault(o => o != null && o.Type == type);
        }

        /// <summary>
        /// Two-step lookup: the module type maps to a hardware name through softType_x_hwName, and
        /// that name maps to a code in the parsed hwcode table. For example, Protection maps to
        /// "sbm", which maps to the value of the "sbm:" line. Null when no hwcode entry was read,
        /// the type has no mapping, or the name is absent.
        /// </summary>
        public string GetHwCode(eSoftTypes type)
        {
            if (_hwcodes != null)
            {
                string hwName = null;
                if (softType_x_hwName.TryGetValue(type, out hwName))
                {
                    string hwCode = null;
                    if (_hwcodes.TryGetValue(hwName, out hwCode))
                        return hwCode;
                }
            }
            return null;
        }

        private static Dictionary<string, string> ParseHwCodes(string content)
        {
            Dictionary<string, string> hwcodes = new Dictionary<string, string>();
            // Bare "\n" and "\r\n" line endings both end up as Environment.NewLine, so a single
            // split handles either.
            string[] lines = Helper.Split(content.Replace("\r", "").Replace("\n", Environment.NewLine), Environment.NewLine);
            foreach (var line in lines)
            {
                var delimPos = line.IndexOf(':');
                // Lines without ':' are ignored, as are lines where ':' is the first character.
                if (delimPos > 0)
                {
                    string key = line.Substring(0, delimPos).Trim().ToLower();
                    string value = line.Substring(delimPos + 1).Trim();
                    // A leading letter is dropped from the value, and comms values are also cut at
                    // the first '-'. For example, "Comms: R12-3" becomes key "comms" with value
                    // "12".
                    if (char.IsLetter(value[0]))
                        value = value.Substring(1);
                    if (key == "comms")
                    {
                        delimPos = value.IndexOf('-');
                        if (delimPos > 0)
                            value = value.Substring(0, delimPos);
                    }
                    // A repeated key makes Add throw, which aborts reading the pack.
                    hwcodes.Add(key, value);
                }
            }
            return hwcodes;
        }

        /// <summary>
        /// Deserializes the YAML without a target type, so mappings come back as
        /// Dictionary&lt;object, object&gt; and scalars as strings. Only the "object_versions"
        /// mapping is read.
        /// </summary>
        private static Dictionary<eWellknownObjects, int> ParseObjVers(string yaml)
        {
            Dictionary<eWellknownObjects, int> objVers = new Dictionary<eWellknownObjects, int>();

            //objects.yml compat data
            using (StringReader reader = new StringReader(yaml))
            {
                var deserializer = new YamlDotNet.Serialization.DeserializerBuilder().Build();
                var p = deserializer.Deserialize(reader) as Dictionary<object, object>;
                if (p.ContainsKey("object_versions"))
                {
                    var obj_versions = p["object_versions"] as Dictionary<object, object>;
                    foreach (var kvp in obj_versions)
                    {
                        // The zero placeholder is always overwritten, because the default case
                        // throws for any name not listed.
                        eWellknownObjects o = 0;
                        switch (kvp.Key as string)
                        {
                            case "SysState": o = eWellknownObjects.CYDENOR_SYSSTATE; break;
                            case "SystemSettings": o = eWellknownObjects.CYDENOR_SYSTEMSETTINGS; break;
                            case "ProtectionSettings": o = eWellknownObjects.CYDENOR_PROTECTIONSETTINGS; break;
                            case "CommsSettings": o = eWellknownObjects.CYDENOR_COMMSSETTINGS; break;
                            case "UDDGSettings": o = eWellknownObjects.CYDENOR_UDDGSETTINGS; break;
                            case "EnergyMeterSettings": o = eWellknownObjects.CYDENOR_TCP102_ENERGYMETERSETTINGS; break;
                            case "EventLog": o = eWellknownObjects.CYDENOR_EVLOG; break;
                            case "FaultProfile": o = eWellknownObjects.CYDENOR_FAULTPROFILE; break;
                            case "LoadProfile": o = eWellknownObjects.CYDENOR_LOADPROFILE; break;
                            case "ChangeLog": o = eWellknownObjects.CYDENOR_CHANGELOG; break;
                            case "CommsLog": o = eWellknownObjects.CYDENOR_COMMSLOG; break;
                            case "MalfunctionLog": o = eWellknownObjects.CYDENOR_MALFUNCTIONLOG; break;
                            case "EnergyMeterEventLog": o = eWellknownObjects.CYDENOR_TCP102_ENERGYMETEREVENTLOG; break;
                            case "EnergyMeterChangeMessageLog": o = eWellknownObjects.CYDENOR_TCP102_ENERGYMETERCHANGEMESSAGELOG; break;
                            case "EnergyMeterLog": o = eWellknownObjects.CYDENOR_TCP102_ENERGYMETERLOG; break;
                            case "EnergyMeterMonthLog": o = eWellknownObjects.CYDENOR_TCP102_ENERGYMETERMONTHLOG; break;
                            case "OscLog": o = eWellknownObjects.CYDENOR_OSCLOG; break;

                            // An unknown object name fails the whole pack rather than being
                            // skipped.
                            default: throw new Exception(Helper.Fill("Unknown objtype='{0}'", kvp.Key));
                        }
                        string ver = kvp.Value as string;
                        int i;
                        // Entries whose value is empty or not an integer are silently left out, so
                        // they are never checked for support.
                        if (Helper.IsNotEmpty(ver) && Int32.TryParse(ver, out i))
                            objVers.Add(o, i);
                    }
                }
            }

            return objVers;
        }

        /// <summary>
        /// Each entry name must be exactly "directory/file". The lowercased directory is matched by
        /// substring in the order below and the first match wins. For example, a "_cpmarc"
        /// directory takes the "_cpm" branch and also sets the ArcNet flag.
        /// </summary>
        private void AddNextItem(TarReader tar)
        {
            string[] fn_parts = tar.FileInfo.FileName.Split(new[] { '/' });
            if (fn_parts.Length != 2)
                throw new Exception(Helper.Fill("Incorrect file name: {0}", tar.FileInfo.FileName));
            string dir = fn_parts[0].ToLower();
            string file = fn_parts[1].ToLower();
            var modifyDate = tar.FileInfo.LastModification;

            if (dir.Contains("_compat"))
            {
                if (Helper.StrCmpI(file, "objects.yml"))
                {
                    using (var mem = new MemoryStream())
                    {
                        tar.Read(mem);
                        mem.Position = 0;
                        string content = Encoding.UTF8.GetString(mem.ToArray());
                        _objVers = ParseObjVers(content);
                    }
                }
            }
            else if (dir.Contains("_hwcode"))
            {
                // The pack's date is taken from the hwcode entry's modification time.
                base.Date = tar.FileInfo.LastModification;

                using (var mem = new MemoryStream())
                {
                    tar.Read(mem);
                    mem.Position = 0;
                    // Read as ASCII, whereas objects.yml is read as UTF-8.
                    string content = Encoding.ASCII.GetString(mem.ToArray());
                    _hwcodes = ParseHwCodes(content);
                }
            }
            else if (dir.Contains("_sbm"))
            {
                // The "_sbm" directory holds the protection module firmware.
                _PSM = new Item(eSoftTypes.Protection, file, modifyDate, "sbm-mp-h");
            }
            else if (dir.Contains("_cpm"))
            {
                _CPM = new Item(eSoftTypes.CPM, file, modifyDate, "cpm-mp-h");
                _cpmWithArcNet = dir.Contains("_cpmarc");
            }
            else if (dir.Contains("_drvm"))
            {
                _DRVM = new Item(eSoftTypes.DRVM, file, modifyDate, "drv1-mp-h");
            }
            else if (dir.Contains("_iom"))
            {
                _IOM = new Item(eSoftTypes.IOM, file, modifyDate, "iom-mp-h");
            }
            else if (dir.Contains("_host"))
            {
                _Host = new Item(eSoftTypes.Host, file, modifyDate, "host-fl-mp-h");
            }
            else if (dir.Contains("_menu"))
            {
                _Menu = new Item(eSoftTypes.Menu, file, modifyDate);
            }
            else if (dir.Contains("_dsp"))
            {
                _MPM = new Item(eSoftTypes.DSP, file, modifyDate);
                // The header is read from the tar stream at the current entry, with the pack's own
                // file name passed along. When it is read, its DSP version overrides the Item
                // version and its assembly version string becomes VersionStr.
                DspHdr = DspbinHdr.Read(tar, System.IO.Path.GetFileName(Path));
                if (DspHdr != null)
                {
                    _MPM.FileVersion = DspHdr.DspVer.ToString();
                    VersionStr = DspHdr.AssemblyVer;
                }

                if (tar.FileInfo.FileName.EndsWithI("dsp-updater.bin"))
                {
                    IsTransit = true;
                }
            }
            else if (dir.Contains("_comms"))
            {
                _Comms = new Item(eSoftTypes.Comms, file, modifyDate);
                string commsRawStr;
                // ParseCommsFileVersion yields both the displayed version and the raw string,
                // which is kept in CommsRawStr.
                _Comms.FileVersion = ParseCommsFileVersion(file, tar, out commsRawStr);
                CommsRawStr = commsRawStr;
            }
            else { throw new Exception(Helper.Fill("Unknown filetype:{0}", file)); }
        }

        #region parse & calc compatibilities

        /// <summary>
        /// Combines the assembly version string with the version of the CommsSettings object. Null
        /// when the array is null or has no CommsSettings entry.
        /// </summary>
        public static Version ComposeFwVer(ObjVer[] objVers, string fwAssemblyVerStr)
        {
            if (objVers != null)
            {
                ObjVer ss = objVers.FirstOrDefault(o => o.WkoId == eWellknownObjects.CYDENOR_COMMSSETTINGS);
                if (ss != null)
                {
                    Version fwVer = CM15Helper.ComposeFwVer(fwAssemblyVerStr, eWellknownObjects.CYDENOR_COMMSSETTINGS, ss.Version);
                    return fwVer;
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the object versions from the pack's DSP item. When no assembly string is passed,
        /// dto.VersionStr is used. Null when there are no items, no DSP item, or no CommsSettings
        /// version.
        /// </summary>
        public static Version ComposeFwVer(SoftPackDto dto, string fwAssemblyVerStr = null)
        {
            if (dto.Items != null)
            {
                Soft mpm = dto.Items.FirstOrDefault(o => o.TypeId == eSoftTypes.DSP);
                if (mpm != null)
                {
                    var fwVer = ComposeFwVer(mpm.ObjVers, fwAssemblyVerStr ?? dto.VersionStr);
                    if (fwVer != null)
                        return fwVer;
                }
            }

            return null;
        }

        /// <summary>
        /// Looks up a CM_15 pack first by case-insensitive file name. The file's MD5 hash is
        /// computed only when that lookup fails, and is then matched against non-empty stored
        /// hashes. Null when neither matches or the metabase has no packs.
        /// </summary>
        private static SoftPackDto FindMetabaseInfo(Metabase meta, string tarPath)
        {
            string filename = System.IO.Path.GetFileName(tarPath);

            SoftPackDto info = null;
            if (meta != null && meta.SoftPacks != null)
            {
                info = meta.SoftPacks.FirstOrDefault(o => o.DevSeriesId == eDevSeries.CM_15
                    && o.Filename != null && Helper.StrCmpI(o.Filename, filename));

                if (info == null)
                {
                    string hash = Helper.CalcFileMD5Hash(tarPath);
                    info = meta.SoftPacks.FirstOrDefault(o => o.DevSeriesId == eDevSeries.CM_15
                        && Helper.IsNotEmpty(o.FileHash) && Helper.StrCmpI(o.FileHash, hash));
                }
            }

            return info;
        }

        /// <summary>
        /// Reads the model list before the parentheses. For example,
        /// "FS-CM_CM_15_2/8/2I/3/3I(220_10/13)" leaves "2/8/2I/3/3I", which gives CM_15_2,
        /// CM_15_2I, CM_15_2I, CM_15_3, CM_15_3I. Codes "8" and "9" are treated as 2I and 3I.
        /// Returns null when '(' is missing or first, or ')' doesn't follow it.
        /// </summary>
        private static eCM15Type[] ParseCMTypes(string CMType)
        {
            //"FS-CM_CM_15_2/8/2I/3/3I(220_10/13)"
            eCM15Type[] res = null;
            int posModelBeg = CMType.IndexOf('(');
            if (posModelBeg > 0)
            {
                int posModelEnd = CMType.IndexOf(')', posModelBeg);
                if (posModelEnd > 0)
                {
                    string line = CMType.Substring(0, posModelBeg).RemovePrefixI("FS-CM_CM_15_");
                    string[] data = line.Split('/');
                    res = new eCM15Type[data.Length];
                    for (int i = 0; i < data.Length; i++)
                    {
                        eCM15Type t = 0;
                        switch (data[i])
                        {
                            case "2": t = eCM15Type.CM_15_2; break;
                            case "3": t = eCM15Type.CM_15_3; break;
                            case "4": t = eCM15Type.CM_15_4; break;
                            case "5": t = eCM15Type.CM_15_5; break;
                            case "6": t = eCM15Type.CM_15_6; break;
                            case "7": t = eCM15Type.CM_15_7; break;
                            case "8":
                            case "2I": t = eCM15Type.CM_15_2I; break;
                            case "9":
                            case "3I": t = eCM15Type.CM_15_3I; break;

                            // Any unlisted model code throws, naming the code and the full string.
                            default: throw new Exception(Helper.Fill("Unknown model={0} from [{1}]", data[i], CMType));
                        }
                        res[i] = t;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Reads the revision list inside the parentheses. "220_10/13" drops the "220_" prefix and
        /// gives revisions 10 and 13 by numeric cast, while "(220)" stays "220" and gives _220. A
        /// non-numeric part makes int.Parse throw.
        /// </summary>
        private static eCM15Revision[] ParseCMRevs(string CMType)
        {
            //"FS-CM_CM_15_2/8/2I/3/3I(220_10/13)"
            eCM15Revision[] res = null;
            int posModelBeg = CMType.IndexOf('(');
            if (posModelBeg > 0)
            {
                int posModelEnd = CMType.IndexOf(')', posModelBeg);
                if (posModelEnd > 0)
                {
                    string line = CMType.Substring(posModelBeg + 1, posModelEnd - posModelBeg - 1).RemovePrefix("220_");
                    string[] data = line.Split('/');
                    res = new eCM15Revision[data.Length];
                    for (int i = 0; i < data.Length; i++)
                    {
                        if (data[i] == "220")
                            res[i] = eCM15Revision._220;
                        else
                            res[i] = (eCM15Revision)int.Parse(data[i]);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Blocking problems (bad recloser type, missing comms, wrong revision or model, unknown
        /// version, flash format) return false at once. Object-version, CPM, IOM and PSM problems
        /// only record errors, and those make the final line return false.
        /// </summary>
        public bool CalcIsCompatible(eCM15RecloserType recloserType, eCM15Revision rev, Version fwVer, Dictionary<eSoftTypes, string> moduleCurFwVers, eLangs lang)
        {
            // Errors from a previous call are cleared, so IsCompatibleWith reflects only this
            // call.
            ClearCompatibilityErrors();

            eCM15Type[] requiredCmTypes = null;
            // Models 8 and 9 map to the 2I and 3I hardware types, matching ParseCMTypes. Unlisted
            // recloser types leave the array null.
            switch (recloserType)
            {
                case eCM15RecloserType.CM15_2: requiredCmTypes = new[] { eCM15Type.CM_15_2 }; break;
                case eCM15RecloserType.CM15_8: requiredCmTypes = new[] { eCM15Type.CM_15_2I }; break;

                case eCM15RecloserType.CM15_3: requiredCmTypes = new[] { eCM15Type.CM_15_3 }; break;
                case eCM15RecloserType.CM15_9: requiredCmTypes = new[] { eCM15Type.CM_15_3I }; break;

                case eCM15RecloserType.CM15_4: requiredCmTypes = new[] { eCM15Type.CM_15_4 }; break;
                case eCM15RecloserType.CM15_5: requiredCmTypes = new[] { eCM15Type.CM_15_5 }; break;
                case eCM15RecloserType.CM15_6: requiredCmTypes = new[] { eCM15Type.CM_15_6 }; break;
                case eCM15RecloserType.CM15_7: requiredCmTypes = new[] { eCM15Type.CM_15_7 }; break;
            }

            if (requiredCmTypes == null)
            {
                AddCompatibilityError(eSoftTypes.Assembly
                    , Helper.Fill("Incorrect recloser type <b>{0}</b>", recloserType), false);
                return false;
            }

            // Each mapping holds a single type, so only the first element is used.
            eCM15Type cmType = requiredCmTypes[0];
            if (cmType == eCM15Type._Unknown)
            {
                AddCompatibilityError(eSoftTypes.Assembly
                    , Helper.Fill("Unknown cmtype for <b>{0}</b>", recloserType), false);
                return false;
            }

            if (_objVers != null)
            {
                // An object whose version isn't among the supported struct infos records an error.
                // For CommsSettings or SysState the error is critical and the loop stops, leaving
                // the remaining objects unchecked. Objects with no struct info at all are skipped.
                foreach (var kvp in _objVers)
                {
                    eWellknownObjects o = kvp.Key;
                    int objVer = kvp.Value;

                    var supported = CM15ObjVersions.GetStructInfos(o);
                    if (supported != null)
                    {
                        var verInfo = supported.FirstOrDefault(o2 => o2.Version == objVer);
                        if (verInfo == null)
                        {
                            if (Helper.In(o, eWellknownObjects.CYDENOR_COMMSSETTINGS, eWellknownObjects.CYDENOR_SYSSTATE))
                            {
                                AddCriticalCompatibilityError(eSoftTypes.DSP, Helper.Fill(T.Unsupported_object_0_v1.Get(lang), o, objVer));
                                break;//doesn't continue
                            }
                            else
                                AddCompatibilityError(eSoftTypes.DSP, Helper.Fill(T.Unsupported_object_0_v1.Get(lang), o, objVer), true);
                        }
                    }
                }
            }

            // The CPM check also runs for transit packs; its return value is ignored, and only its
            // recorded error affects the result.
            CalcCPMCompatible(moduleCurFwVers, lang);

            if (!IsTransit)
            {
                if (CM15Helper.HasIOM(cmType))
                {
                    CalcIOMCompatible(rev, lang);
                }

                if (CM15Helper.HasPSM(cmType))
                {
                    CalcPSMCompatible(rev, lang);
                }

                if (CM15Helper.HasComms(cmType) && _Comms == null)
                {
                    AddCompatibilityError(eSoftTypes.Comms, T.FirmwareIsAbsent.Get(lang), true);
                    return false;
                }
            }

            // Revision names lose their leading underscore in the message; for example, _220 shows
            // as "220".
            if (_cmRevs != null && !_cmRevs.Contains(rev))
            {
                AddCompatibilityError(eSoftTypes.Assembly
                    , Helper.Fill(T.Incompatible____must_be_one_of_.Get(lang), "hardware revision", rev.ToString().RemovePrefix("_")
                        , Helper.Join(_cmRevs.Select(o => Helper.Fill("<color=blue>{0}</color>", o.ToString().RemovePrefix("_"))), ", "))
                    , false);
                return false;
            }

            // Model names lose the "CM_" prefix; for example, CM_15_2I shows as "15_2I".
            if (_cmTypes != null && !_cmTypes.Contains(cmType))
            {
                AddCompatibilityError(eSoftTypes.Assembly
                    , Helper.Fill(T.Incompatible____must_be_one_of_.Get(lang), T.CMModel.Get(lang), cmType.ToString().RemovePrefixI("CM_")
                        , Helper.Join(_cmTypes.Select(o => Helper.Fill("<color=blue>{0}</color>", o.ToString().RemovePrefixI("CM_"))), ", "))
                    , false);
                return false;
            }

            if (this.Version == null && !IsTransit)
            {
                AddCompatibilityError(eSoftTypes.DSP, "Unknown object versions", true);
                return false;
            }

            // Blocks a jump across flash formats. With current firmware minor 47 and pack minor 48
            // this fails; with current minor 48, or a pack at minor 47, it passes. The message
            // lists the allowed intermediate assemblies.
            if (!IsTransit && fwVer != null && this.Version != null && fwVer.Minor <= 47 && this.Version.Minor >= 48)
            {
                string str = "";
                var valids = new[] { "55(*_UPD3_*)_*", "56(*_UPD3_*)_*", "59(1_U)_*" };
                foreach (var o in valids)
                {
                    if (str != "")
                        str += ", ";

                    str += Helper.Fill("<color=gray>FS-CS_ImSoft_Assembly_<color=blue>{0}</color></color>", o);
                }

                AddCompatibilityError(eSoftTypes.DSP, Helper.Fill("Incompatible flash formating. Update to one of [{0}] first", str), true);
                return false;
            }


            return !HasCompatibilityErrors;
        }

        /// <summary>
        /// An IOM on revision _220 or _220_1 needs major version 2; any other revision needs 3. For
        /// example, on _220 a file version "3.14" gives major 3 and a critical "must be 2" error.
        /// The file version must be a plain "major.minor".
        /// </summary>
        private bool CalcIOMCompatible(eCM15Revision rev, eLangs lang)
        {
            if (_IOM == null)
            {
                AddCompatibilityError(eSoftTypes.IOM, T.FirmwareIsAbsent.Get(lang), true);
                return false;
            }

            if (Helper.IsEmpty(_IOM.FileVersion))
            {
                AddCompatibilityError(eSoftTypes.IOM, T.file_version_is_unknown.Get(lang), true);
                return false;
            }

            Version ver = new Version(_IOM.FileVersion);
            if (rev == eCM15Revision._220 || rev == eCM15Revision._220_1)
            {
                if (ver.Major != 2)
                {
                    AddCriticalCompatibilityError(eSoftTypes.IOM, Helper.Fill(T.must_be____.Get(lang), 2));
                    return false;
                }
            }
            else
            {
                if (ver.Major != 3)
                {
                    AddCriticalCompatibilityError(eSoftTypes.IOM, Helper.Fill(T.must_be____.Get(lang), 3));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same rule as the IOM check, applied to the protection module: major 2 on _220 or _220_1,
        /// major 3 otherwise.
        /// </summary>
        private bool CalcPSMCompatible(eCM15Revision rev, eLangs lang)
        {
            if (_PSM == null)
            {
                AddCompatibilityError(eSoftTypes.Protection, T.FirmwareIsAbsent.Get(lang), true);
                return false;
            }

            if (Helper.IsEmpty(_PSM.FileVersion))
            {
                AddCompatibilityError(eSoftTypes.Protection, T.file_version_is_unknown.Get(lang), true);
                return false;
            }

            Version ver = new Version(_PSM.FileVersion);
            if (rev == eCM15Revision._220 || rev == eCM15Revision._220_1)
            {
                if (ver.Major != 2)
                {
                    AddCriticalCompatibilityError(eSoftTypes.Protection, Helper.Fill(T.must_be____.Get(lang), 2));
                    return false;
                }
            }
            else
            {
                if (ver.Major != 3)
                {
                    AddCriticalCompatibilityError(eSoftTypes.Protection, Helper.Fill(T.must_be____.Get(lang), 3));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only merged CPM+ArcNet files are checked. The current DSP version must be present, parse
        /// as an integer, and be at least 7565; "7564" fails, "7565" passes, and "abc" records a
        /// DSP error.
        /// </summary>
        private bool CalcCPMCompatible(Dictionary<eSoftTypes, string> moduleCurFwVers, eLangs lang)
        {
            if (_cpmWithArcNet)
            {
                string mpm;
                if (moduleCurFwVers.TryGetValue(eSoftTypes.DSP, out mpm))
                {
                    int mpmVer = -1;
                    if (int.TryParse(mpm, out mpmVer))
                    {
                        if (mpmVer < 7565)
                        {
                            AddCompatibilityError(eSoftTypes.CPM
                                , Helper.Fill("{0} version must be ≥ <color=blue>{1}</color> to upload merged CPM+ArcNet"
                                    , eSoftTypes.DSP, 7565), true);
                            return false;
                        }
                    }
                    else
                    {
                        AddCompatibilityError(eSoftTypes.DSP, Helper.Fill("{0} is not int", mpm), false);
                        return false;
                    }
                }
                else
                {
                    AddCompatibilityError(eSoftTypes.DSP, "Current version is unknown", true);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// False only when the last CalcIsCompatible recorded an error under this module type.
        /// </summary>
        public override bool IsCompatibleWith(eSoftTypes type)
        {
            if (CompatibilityErrors.ContainsKey(type))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Assembly uses the base Version and SoftLinux gives null; any other type not listed
        /// throws.
        /// </summary>
        public override string GetVersion(eSoftTypes type)
        {
            switch (type)
            {
                case eSoftTypes.Assembly: return this.Version != null ? this.Version.ToString() : null;

                case eSoftTypes.DSP: return this.MPMver;
                case eSoftTypes.Protection: return this.PSMver;
                case eSoftTypes.DRVM: return this.DRVMver;

                case eSoftTypes.IOM: return this.IOMver;
                case eSoftTypes.CPM: return this.CPMver;
                case eSoftTypes.Host: return this.HostVer;
                case eSoftTypes.Menu: return this.MenuVer;
                case eSoftTypes.Comms: return this.CommsVer;
                case eSoftTypes.SoftLinux: return null; // a pack carries no Linux image

                default: throw new Exception(Helper.Fill("Can't get version of {0}", type));
            }
        }

        /// <summary>
        /// Returns the shared static array itself, not a copy.
        /// </summary>
        public override eSoftTypes[] GetSupportedTypes()
        {
            return Supported;
        }

        /// <summary>
        /// An equal version counts as a normal update. For example, pack 1.50 against current 1.49
        /// is Normal, and 1.48 against 1.49 is Downgrade.
        /// </summary>
        public void SetUpdateType(Version curFwVer)
        {
            if (this.Version >= curFwVer)
            {
                this.UpdateType = eUpdateTypes.Normal;
            }
            else //downgrade
            {
                this.UpdateType = eUpdateTypes.Downgrade;
            }
        }
        #endregion

        /// <summary>
        /// Hardware names are lowercase to match the keys lowercased by ParseHwCodes; a type not
        /// listed here, such as SoftLinux, gets no hardware code.
        /// </summary>
        static readonly Dictionary<eSoftTypes, string> softType_x_hwName = new Dictionary<eSoftTypes, string>() {
            { eSoftTypes.Assembly, "assembly" },
            { eSoftTypes.DSP, "dsp" },
            { eSoftTypes.Protection, "sbm" },
            { eSoftTypes.DRVM, "drv" },
            { eSoftTypes.Host, "host" },
            { eSoftTypes.CPM, "cpm" },
            { eSoftTypes.Menu, "menu" },
            { eSoftTypes.Comms, "comms" },
            { eSoftTypes.IOM, "iom" },
        };

        /// <summary>
        /// The nine module types this pack reports through GetSupportedTypes; GetVersion handles
        /// each of them without throwing.
        /// </summary>
        private static eSoftTypes[] Supported = new[] {
            eSoftTypes.Assembly,
            eSoftTypes.DSP,
            eSoftTypes.Protection,
            eSoftTypes.DRVM,
            eSoftTypes.IOM,
            eSoftTypes.CPM,
            eSoftTypes.Host,
            eSoftTypes.Menu,
            eSoftTypes.Comms
        };
    }
}
