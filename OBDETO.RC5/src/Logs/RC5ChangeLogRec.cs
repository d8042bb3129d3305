/*
 * Turns a stored change-log record into a localized display row. FromStorage reads the file type,
 * command source, old and new values and a DAL version from split storage text. ToVisualTableRow
 * passes them to GetRow, which chooses a builder by file type. Protection and settings changes are
 * resolved to tree nodes through a static per-tree node cache built from FileType_x_Prefixes.
 * Operative commands are named through a system enum, and whole-file uploads get fixed messages.
 * Older system I/O records have their DP index remapped through version-specific enums before the
 * node lookup.
 */
using System;
using CYDENOR.Common;
using System.Data;

using OBDETO.RC5.Enums;
using OBDETO.RC5.Enums.Fixup;

using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

using OBDETO.Data;

using FileType = OBDETO.RC5.Enums.fileTypes_LastVer;
using CPC_elemTypes = OBDETO.RC5.Enums.CStngsProt_elemTypes_LastVer;
using COC_cmdTypes = OBDETO.RC5.Enums.COpCtrl_cmdTypes_LastVer;

using System.Xml.Serialization;

using System.Collections.Generic;
using System.Linq;

namespace OBDETO.RC5.Logs
{
    [Serializable]
    public class RC5ChangeLogRec : RC5BaseLogRec
    {
        /// <summary>
        /// One display row. The constructors fill its five columns from a literal message, a log
        /// string id looked up in Metabase, raw values formatted by variant type, or system-enum
        /// value names.
        /// </summary>
        private class RowRec
        {
            public RowRec() { }
            public RowRec(string changeMsg) : this() { Message = changeMsg; }
            /// <summary>
            /// The message text comes from Metabase.GetLogStr for the given id and language; the
            /// value columns stay null.
            /// </summary>
            public RowRec(eLogStrIds2 changeMsgId, Metabase meta, eLangs lang) : this() { Message = meta.GetLogStr(changeMsgId, lang); }
            public RowRec(eLogStrIds2 changeMsgId, string oldVal, string newVal, Metabase meta, eLangs lang) : this(changeMsgId, meta, lang) { OldValue = oldVal; NewValue = newVal; }
            /// <summary>
            /// Both values go through DwordRCVal2String, so numeric values get a fixed format that
            /// does not depend on the setting's editor.
            /// </summary>
            public RowRec(string message, RC5Val oldVal, RC5Val newVal) : this(message) { OldValue = DwordRCVal2String(oldVal); NewValue = DwordRCVal2String(newVal); }
            private static string DwordRCVal2String(RC5Val val)
            {
                // Picks a format by variant type: VT_I4 as a plain decimal integer, VT_R4 and
                // VT_R8 with four decimals (a float 1.5 becomes "1.5000"), and anything else
                // through ToString2.
                switch (val.VT)
                {
                    case eVARENUM.VT_I4: return Helper.Fill("{0:D}", val.AsDword);
                    case eVARENUM.VT_R4: return Helper.Fill("{0:F4}", val.AsFloat);
                    case eVARENUM.VT_R8: return Helper.Fill("{0:F4}", val.AsDouble);
                    default: return val.ToString2();
                }
            }
            /// <summary>
            /// Resolves the log string first and chains to the (message, oldVal, newVal)
            /// constructor, then sets Element.
            /// </summary>
            public RowRec(eLogStrIds2 changeMsgId, string element, RC5Val oldVal, RC5Val newVal, Metabase meta, eLangs lang) : this(meta.GetLogStr(changeMsgId, lang), oldVal, newVal) { Element = element; }
            /// <summary>
            /// Values are shown as names of the enumType values in the Series7xx enum set, looked
            /// up from each value's AsInt in the requested language.
            /// </summary>
            public RowRec(eLogStrIds2 changeMsgId, RC5Val oldVal, RC5Val newVal, eSysEnums enumType, Metabase meta, eLangs lang) : this(changeMsgId, meta, lang) { OldValue = meta.GetSysEnumValName(eDevSeries.Series7xx, enumType, oldVal.AsInt, lang, true); NewValue = meta.GetSysEnumValName(eDevSeries.Series7xx, enumType, newVal.AsInt, lang, true); }
            /// <summary>
            /// Same enum-name rendering as the constructor above, but with a ready-made message
            /// instead of a log string id.
            /// </summary>
            public RowRec(string message, RC5Val oldVal, RC5Val newVal, eSysEnums enumType, Metabase meta, eLangs lang) : this(message) { OldValue = meta.GetSysEnumValName(eDevSeries.Series7xx, enumType, oldVal.AsInt, lang, true); NewValue = meta.GetSysEnumValName(eDevSeries.Series7xx, enumType, newVal.AsInt, lang, true); }

            /// <summary>
            /// English shows the OnOff enum names directly. Other languages show the localized
            /// idsOn/idsOff strings, chosen by whether AsDword is nonzero. For example, old 0 and
            /// new 5 give Off and On. Element is set after either branch.
            /// </summary>
            public static RowRec OnOff(eLogStrIds2 changeMsgId, string elem, RC5Val oldVal, RC5Val newVal, eSysEnums enumType, Metabase meta, eLangs lang)
            {
                RowRec rr = null;
                if (lang == eLangs.English)
                    rr = new RowRec(changeMsgId, oldVal, newVal, enumType, meta, lang);
                else
                    rr = new RowRec(changeMsgId, meta.GetLogStr(oldVal.AsDword != 0 ? eLogStrIds2.idsOn : eLogStrIds2.idsOff, lang), meta.GetLogStr(newVal.AsDword != 0 ? eLogStrIds2.idsOn : eLogStrIds2.idsOff, lang), meta, lang);
                rr.Element = elem;
                return rr;
            }

            /// <summary>
            /// Message, Element, Setting, OldValue and NewValue are copied one to one into the
            /// DataRow columns of the same names by ToVisualTableRow.
            /// </summary>
            public string Message { get; set; }
            public string Element { get; set; }
            public string Setting { get; set; }
            public string OldValue { get; set; }
            public string NewValue { get; set; }
        }
        /// <summary>
        /// Kept as an int so XML stores a plain number. The FileType property casts it without a
        /// range check, and values GetRow does not handle fall through to its "?" fallback.
        /// </summary>
        [XmlAttribute("FileType")]
        public int iFileType { get; set; }
        [XmlIgnore]
        public FileType FileType { get { return (FileType)iFileType; } }
        /// <summary>
        /// Raw command source number, shown through the ChangeCmdSource system enum in
        /// ToVisualTableRow.
        /// </summary>
        [XmlAttribute("CmdSrc")]
        public int iCmdSrc { get; set; }
        /// <summary>
        /// OldVal also carries the DS/DP pair that locates the changed setting and, for operative
        /// commands, the command id in DP.
        /// </summary>
        [XmlElement("OldVal")]
        public RC5Val OldVal { get; set; }
        [XmlElement("NewVal")]
        public RC5Val NewVal { get; set; }
        protected override eSysStructs GetRecStructType() { return eSysStructs.ChangeRec; }
        protected override bool ReadProviderVer { get { return true; } }
        /// <summary>
        /// Reads the fields from startIdx onward: file type, then command source, then the optional
        /// old and new values. It needs at least startIdx+2 parts and returns false with fewer. Any
        /// parse or conversion exception also makes it return false, even if some fields were
        /// already set.
        /// </summary>
        protected override bool FromStorage(string[] parts, int startIdx)
        {
            if (parts.Length > startIdx + 1)
            {
                try
                {
                    iFileType = int.Parse(parts[startIdx]);
                    iCmdSrc = int.Parse(parts[startIdx + 1]);

                    // Old and new values are optional. With only startIdx+3 parts, OldVal is read
                    // and NewVal keeps its previous value.
                    if (parts.Length > startIdx + 2)
                    {
                        OldVal = RCValFromStorage(parts[startIdx + 2]);

                        if (parts.Length > startIdx + 3)
                            NewVal = RCValFromStorage(parts[startIdx + 3]);
                    }

                    // The DAL version is the text between " (" and the first ")" in parts[2]. For
                    // example, "x (0.150)" gives Version 0.150, which is below the 0.155 remap
                    // threshold used in GetMetaRow. When ")" comes before " (", nothing is parsed.
                    int ix = parts[2].IndexOf(" (");
                    if (ix >= 0)
                    {
                        int ix1 = parts[2].IndexOf(")");
                        if (ix1 > ix)
                        {
                            string dalVerstr = parts[2].Substring(ix + 2, ix1 - (ix + 2));
                            // Malformed version text makes the Version constructor throw, which
                            // lands in the catch and fails the whole record.
                            _dalVer = new Version(dalVerstr);
                        }
                    }
                }
                catch (Exception) 
                { 
                    return false; 
                }
            
                return true;
            }
            return false;
        }
        public override string ToStorage(string providerVer) { return ToStorage(providerVer, iFileType, iCmdSrc, OldVal, NewVal); }

        /// <summary>
        /// The base class fills the common columns first. Then the change-specific columns are
        /// filled. Any exception from lookup or formatting is caught and handed to HandleRowError
        /// with devMode.
        /// </summary>
        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);

            try
            {
                // cache.BaseUtcOffset only matters for NTP timestamp rows. _dalVer is null unless
                // this record came through FromStorage, and a null value turns off the SysIOI DP
                // remapping.
                RowRec row = GetRow(FileType, rcType, OldVal, NewVal, meta, lang, cache.BaseUtcOffset, ProviderVer, _dalVer);
                dr["Message"] = row.Message;
                dr["Element"] = row.Element;
                dr["Setting"] = row.Setting;
                dr["OldValue"] = row.OldValue;
                dr["NewValue"] = row.NewValue;
                dr["Source"] = meta.GetSysEnumValName(eDevSeries.Series7xx, eSysEnums.ChangeCmdSource, iCmdSrc, lang, true);
            }
            catch (Exception ex) { HandleRowError(ex, dr, devMode); }
        }

        /// <summary>
        /// Folds several overcurrent element types onto OvercurrentL1 and UnderfreqL12U onto
        /// UndervoltL12. Every other element type comes back unchanged.
        /// </summary>
        private static CPC_elemTypes ReducedElemTypes(CPC_elemTypes nObj)
        {
            switch (nObj)
            {
                case CPC_elemTypes.OvercurrentL12N:
                case CPC_elemTypes.OvercurrentL2N:
                case CPC_elemTypes.InstOvercurrentL12N:
                    return CPC_elemTypes.OvercurrentL1;
                case CPC_elemTypes.UnderfreqL12U:
                    return CPC_elemTypes.UndervoltL12;
                default: return nObj;
            }
        }

        /// <summary>
        /// For numeric-editor settings stored as VT_I4, divides the integer by 10^scale and prints
        /// it with scale decimals. For example, AsDword 1234 with scale 2 gives 12.34, shown as
        /// "12.34". All other cases go to RCValToStringM. The node must be a StructMember with a
        /// non-null EditorTypeId, or the cast or Value access throws.
        /// </summary>
        private static string RCValToString(RC5Val val, eLangs lang, Metabase meta, StructTreeNode node, bool withUnits = true)
        {
            if (((StructMember)node).EditorTypeId.Value == eEditorTypes.NumericEditor && val.VT == eVARENUM.VT_I4)
            {
                if (node.Variants != null && node.Variants.Length > 0 && node.Variants[0].EditorConfig != null && node.Variants[0].EditorConfig.NumericEditor != null)
                {
                    // The first variant's editor scale wins. A scale of zero or less falls through
                    // to the LastEditor check.
                    int scale = node.Variants[0].EditorConfig.NumericEditor.Scale;
                    if (scale > 0)
                    {
                        double ns = 1.0 / Math.Pow(10, scale);
                        string frm = Helper.Fill("{{0:F{0}}}", scale);
                        return Helper.Fill(frm, (double)(val.AsDword * ns));
                    }
                }
                // Second source for the scale, used when no variant gives a positive one.
                if (node.LastEditor != null && node.LastEditor.NumericEditor != null)
                {
                    int scale = node.LastEditor.NumericEditor.Scale;
                    if (scale > 0)
                    {
                        double ns = 1.0 / Math.Pow(10, scale);
                        string frm = Helper.Fill("{{0:F{0}}}", scale);
                        return Helper.Fill(frm, (double)(val.AsDword * ns));
                    }
                }
            }
            return RCValToStringM(val, lang, meta, node, withUnits);
        }

        /// <summary>
        /// The operative command id is taken from oldVal.DP. Its display name comes from the
        /// OperativeCtrlCommand system enum, or from the enum member name when the metabase has no
        /// entry for it.
        /// </summary>
        private static RowRec GetOperativeControl(RC5Val oldVal, RC5Val newVal, Metabase meta, eLangs lang, TimeSpan? utcOffset)
        {
            COC_cmdTypes opCtrlCmd = (COC_cmdTypes)oldVal.DP;

            EnumType opCtrl_cmdTypes = meta.GetSysEnum(eDevSeries.Series7xx, eSysEnums.OperativeCtrlCommand);
            EnumVal ev = opCtrl_cmdTypes.GetValue((int)opCtrlCmd);

            string localizedOCMD = ev == null ? opCtrlCmd.ToString() : ev.Name.GetByLang(lang);

            switch (opCtrlCmd)
            {
                case COC_cmdTypes.RstFltFlags:
                case COC_cmdTypes.RstScadaFltVals:
                case COC_cmdTypes.BrknConnStatus:
                    // Reset and connection-status commands show the command name as the message,
                    // with values formatted by variant type.
                    return new RowRec(localizedOCMD, oldVal, newVal);
                                
                case COC_cmdTypes.ProtActive: 
                case COC_cmdTypes.AutoReclOn:
                case COC_cmdTypes.ArnoOn:
                case COC_cmdTypes.AutoModeOn:
                case COC_cmdTypes.AutoSetOn:
                case COC_cmdTypes.ARSel: 
                case COC_cmdTypes.ARFirst:
                case COC_cmdTypes.ARLast:
                case COC_cmdTypes.ABROn:
                case COC_cmdTypes.LLOn:
                case COC_cmdTypes.SELProcessOn:
                case COC_cmdTypes.EarthFaultDetOn:
                case COC_cmdTypes.PolarizationOn:
                case COC_cmdTypes.U0BlockOn:
                case COC_cmdTypes.InpCCVOnOff:
                case COC_cmdTypes.InpUVOnOff:
                case COC_cmdTypes.InpOVOnOff:
                case COC_cmdTypes.InpUFOnOff:
                case COC_cmdTypes.InpOFOnOff:
                case COC_cmdTypes.InpLSOnOff:
                case COC_cmdTypes.InpNVSOnOff:
                case COC_cmdTypes.InpNAPOnOff:
                case COC_cmdTypes.OutCCVOnOff:
                case COC_cmdTypes.InpBCUOnOff:
                case COC_cmdTypes.InpNSOCOnOff:
                case COC_cmdTypes.InpROCOFOnOff:
                    // All these on/off style commands share the "protection status changed"
                    // message. The localized command name goes in Element, and the values go
                    // through RowRec.OnOff.
                    eSysEnums enumType = eSysEnums.OnOff;
                    return RowRec.OnOff(eLogStrIds2.idsProtectionStatusChanged, localizedOCMD, oldVal, newVal, enumType, meta, lang);

                case COC_cmdTypes.ClockSync:
                    // Clock sync uses the same message, with the command name as Element and
                    // numerically formatted values.
                    return new RowRec(eLogStrIds2.idsProtectionStatusChanged, localizedOCMD, oldVal, newVal, meta, lang);

                case COC_cmdTypes.ProtSetGroup:
                    // The protection group selection is shown as PSetGroupCtrl enum names.
                    return new RowRec(localizedOCMD, oldVal, newVal, eSysEnums.PSetGroupCtrl, meta, lang);

                case COC_cmdTypes.RstElemCntrsAll:
                    // The all-element-counter reset is shown as CntrsCmd enum names.
                    return new RowRec(localizedOCMD, oldVal, newVal, eSysEnums.CntrsCmd, meta, lang);

                case COC_cmdTypes.RstGenCntrAll:
                case COC_cmdTypes.RstGenCntrOvl:
                case COC_cmdTypes.RstGenCntrDmg:
                    // The general counter resets fill the "element counters erased" log template
                    // with the command name and leave the value columns empty.
                    return new RowRec(Helper.Fill(meta.GetLogStr(eLogStrIds2.idsElementCountersErased, lang), localizedOCMD));

                case COC_cmdTypes.NtpSettingsChanged:
                    RowRec ntpRow = new RowRec(localizedOCMD);
                    // NTP values are read as date-times and shifted to local time with utcOffset.
                    // A value with no date-time leaves its column null.
                    ntpRow.OldValue = oldVal == null || oldVal.AsDateTime == null ? null : Helper.ToLocalTime(oldVal.AsDateTime.Value, utcOffset).ToString();
                    ntpRow.NewValue = newVal == null || newVal.AsDateTime == null ? null : Helper.ToLocalTime(newVal.AsDateTime.Value, utcOffset).ToString();
                    return ntpRow;
                default: 
                    // A command with no metabase entry shows "?OpCtrl:" followed by the raw DP,
                    // for example "?OpCtrl:77". Known commands not listed above get the generic
                    // numeric row.
                    return ev == null ? new RowRec(Helper.Fill("?OpCtrl:{0}", oldVal.DP)) : new RowRec(localizedOCMD, oldVal, newVal);
            }
        }

        #region FileType_x_Prefixes
        /// <summary>
        /// Maps each settings file type to one or more dotted path prefixes, separated by ';',
        /// under the settings tree's StructAlias. Settings_system covers two subtrees. GetMetaRow
        /// indexes the node cache by file type, so every type GetRow sends there must have an entry
        /// here.
        /// </summary>
        private static Dictionary<FileType, string> FileType_x_Prefixes = new Dictionary<FileType, string>
        {
            { FileType.Settings_system, "Sys.System;Comms.IOI" },
            { FileType.Settings_TCI, "Comms.TCI" },
            { FileType.Settings_TDI, "Comms.TDI" },
            { FileType.Settings_PCI, "Comms.PCI" },
            {FileType.Settings_prot_Group1, "Prot.Group1" },
            {FileType.Settings_prot_Group2, "Prot.Group2" },
            {FileType.Settings_prot_Group3, "Prot.Group3" },
            {FileType.Settings_prot_Group4, "Prot.Group4" }
        };

        /// <summary>
        /// Provider version boundaries that pick which CStngsSysIOI_valTypes enum gives the DP
        /// numbering of an older system I/O record.
        /// </summary>
        private static Version v2_75_0 = new Version(2, 75, 0);
        private static Version v2_76_7 = new Version(2, 76, 7);
        private static Version v2_76_35 = new Version(2, 76, 35);
        private static Version v2_76_40 = new Version(2, 76, 40);
        private static Version v2_76_69 = new Version(2, 76, 69);
        private static Version v2_77_3 = new Version(2, 77, 3);
        private static Version v2_79_7 = new Version(2, 79, 7);
        /// <summary>
        /// Set only by FromStorage. When it is null, GetMetaRow skips the SysIOI DP remapping.
        /// </summary>
        private Version _dalVer;
        /// <summary>
        /// Returns the raw mapping, possibly several ';'-separated prefixes, or null for unmapped
        /// file types.
        /// </summary>
        internal static string GetPathPrefix(FileType fileType)
        {
            string val = null;
            if (FileType_x_Prefixes.TryGetValue(fileType, out val))
                return val;
            return null;
        }

        /// <summary>
        /// Maps member names of the older CStngsSysIOI_valTypes enums (with the "val" prefix) to
        /// eDP_SysIOI member names. A matched old member whose name is not listed here leaves the
        /// DP unchanged.
        /// </summary>
        private static Dictionary<string, string> gSysIOI_DPFixups = new Dictionary<string, string>
        {
            { "valMode", "Mode" },
            { "valInpOpen", "InpOpen" },
            { "valInpClose", "InpClose" },
            { "valInpGrp1On", "InpGrp1On" },
            { "valInpGrp2On", "InpGrp2On" },
            { "valInpGrp3On", "InpGrp3On" },
            { "valInpGrp4On", "InpGrp4On" },
            { "valInpProtOn", "InpProtOn" },
            { "valInpEFon", "InpEFon" },
            { "valInpSEFon", "InpSEFon" },
            { "valInpLLon", "InpLLon" },
            { "valInpARon", "InpARon" },
            { "valInpABRon", "InpABRon" },
            { "valOutRemoteOn", "OutRemoteOn" },
            { "valOutLockout", "OutLockout" },
            { "valOutARinitiated", "OutARinitiated" },
            { "valOutProtActive", "OutProtActive" },
            { "valOutClosed", "OutClosed" },
            { "valOutGrp1On", "OutGrp1On" },
            { "valOutGrp2On", "OutGrp2On" },
            { "valOutGrp3On", "OutGrp3On" },
            { "valOutGrp4On", "OutGrp4On" },
            { "valOutProtOn", "OutProtOn" },
            { "valOutEFon", "OutEFon" },
            { "valOutSEFon", "OutSEFon" },
            { "valOutLLon", "OutLLon" },
            { "valOutARon", "OutARon" },
            { "valOutABRon", "OutABRon" },
            { "valOutDoorOpen", "OutDoorOpen" },
            { "valOutRCMflt", "OutRCMflt" },
            { "valOutMalf", "OutMalf" },
            { "valOutWarn", "OutWarn" },
            { "valOutUD1", "OutUD1" },
            { "valOutUD2", "OutUD2" },
            { "valOutUD3", "OutUD3" },
            { "valOutUD4", "OutUD4" },
            { "valOutUD5", "OutUD5" },
            { "valOutUD6", "OutUD6" },
            { "valOutUD7", "OutUD7" },
            { "valOutUD8", "OutUD8" },
            { "valOutUD9", "OutUD9" },
            { "valOutUD10", "OutUD10" },
            { "valOutUD11", "OutUD11" },
            { "valOutUD12", "OutUD12" },
            { "valInpRTUon", "InpRTUon" },
            { "valOutRTUon", "OutRTUon" },
            { "valOutUD13", "OutUD13" },
            { "valOutUD14", "OutUD14" },
            { "valOutUD15", "OutUD15" },
            { "valOutUD16", "OutUD16" },
            { "valOutUD17", "OutUD17" },
            { "valOutUD18", "OutUD18" },
            { "valOutUD19", "OutUD19" },
            { "valOutUD20", "OutUD20" },
            { "valOutUD21", "OutUD21" },
            { "valOutUD22", "OutUD22" },
            { "valOutUD23", "OutUD23" },
            { "valOutUD24", "OutUD24" },
            { "valOutUD25", "OutUD25" },
            { "valOutUD26", "OutUD26" },
            { "valOutUD27", "OutUD27" },
            { "valOutUD28", "OutUD28" },
            { "valOutUD29", "OutUD29" },
            { "valOutUD30", "OutUD30" },
            { "valOutUD31", "OutUD31" },
            { "valOutUD32", "OutUD32" },
            { "valOutUD33", "OutUD33" },
            { "valOutUD34", "OutUD34" },
            { "valOutUD35", "OutUD35" },
            { "valOutUD36", "OutUD36" },
            { "valOutUD37", "OutUD37" },
            { "valOutUD38", "OutUD38" },
            { "valOutUD39", "OutUD39" },
            { "valOutUD40", "OutUD40" },
            { "valOutUD41", "OutUD41" },
            { "valOutUD42", "OutUD42" },
            { "valOutUD43", "OutUD43" },
            { "valOutUD44", "OutUD44" },
            { "valOutUD45", "OutUD45" },
            { "valOutUD46", "OutUD46" },
            { "valOutUD47", "OutUD47" },
            { "valOutUD48", "OutUD48" },
            { "valOutUD49", "OutUD49" },
            { "valInpCCVOn", "InpCCVOn" },
            { "valOutCCVOn", "OutCCVOn" },
            { "valInpRstFltFlags", "InpRstFltFlags" },
            { "valInpUVOn", "InpUVOn" },
            { "valInpOVOn", "InpOVOn" },
            { "valInpVoltProtOn", "InpVoltProtOn" },
            { "valInpUFOn", "InpUFOn" },
            { "valInpOFOn", "InpOFOn" },
            { "valInpFreqProtOn", "InpFreqProtOn" },
            { "valInpVUOn", "InpVUOn" },
            { "valInpCUOn", "InpCUOn" },
            { "valInpBFOn", "InpBFOn" },
            { "valInpLSOn", "InpLSOn" },
            { "valInpNVSOn", "InpNVSOn" },
            { "valInpNAPOn", "InpNAPOn" },
            { "valOutUVOn", "OutUVOn" },
            { "valOutOVOn", "OutOVOn" },
            { "valOutVoltProtOn", "OutVoltProtOn" },
            { "valOutUFOn", "OutUFOn" },
            { "valOutOFOn", "OutOFOn" },
            { "valOutFreqProtOn", "OutFreqProtOn" },
            { "valOutVUOn", "OutVUOn" },
            { "valOutCUOn", "OutCUOn" },
            { "valOutBFOn", "OutBFOn" },
            { "valOutLSOn", "OutLSOn" },
            { "valOutNVSOn", "OutNVSOn" },
            { "valOutNAPOn", "OutNAPOn" },
            { "valVIOMUD1", "VIOMUD1" },
            { "valVIOMUD2", "VIOMUD2" },
            { "valVIOMUD3", "VIOMUD3" },
            { "valVIOMUD4", "VIOMUD4" },
            { "valVIOMUD5", "VIOMUD5" },
            { "valVIOMUD6", "VIOMUD6" },
            { "valVIOMUD7", "VIOMUD7" },
            { "valVIOMUD8", "VIOMUD8" },
            { "valVIOMUD9", "VIOMUD9" },
            { "valVIOMUD10", "VIOMUD10" },
            { "valVIOMUD11", "VIOMUD11" },
            { "valVIOMUD12", "VIOMUD12" },
            { "valVIOMUD13", "VIOMUD13" },
            { "valVIOMUD14", "VIOMUD14" },
            { "valVIOMUD15", "VIOMUD15" },
            { "valVIOMUD16", "VIOMUD16" },
            { "valVIOMUD17", "VIOMUD17" },
            { "valVIOMUD18", "VIOMUD18" },
            { "valVIOMUD19", "VIOMUD19" },
            { "valVIOMUD20", "VIOMUD20" },
            { "valVIOMUD21", "VIOMUD21" },
            { "valVIOMUD22", "VIOMUD22" },
            { "valVIOMUD23", "VIOMUD23" },
            { "valVIOMUD24", "VIOMUD24" },
            { "valVIOMUD25", "VIOMUD25" },
            { "valVIOMUD26", "VIOMUD26" },
            { "valVIOMUD27", "VIOMUD27" },
            { "valVIOMUD28", "VIOMUD28" },
            { "valVIOMUD29", "VIOMUD29" },
            { "valVIOMUD30", "VIOMUD30" },
            { "valVIOMUD31", "VIOMUD31" },
            { "valVIOMUD32", "VIOMUD32" },
            { "valVIOMUD33", "VIOMUD33" },
            { "valVIOMUD34", "VIOMUD34" },
            { "valVIOMUD35", "VIOMUD35" },
            { "valVIOMUD36", "VIOMUD36" },
            { "valVIOMUD37", "VIOMUD37" },
            { "valVIOMUD38", "VIOMUD38" },
            { "valVIOMUD39", "VIOMUD39" },
            { "valVIOMUD40", "VIOMUD40" },
            { "valInpNSOCOn", "InpNSOCOn" },
            { "valInpROCOFOn", "InpROCOFOn" },
            { "valOutNSOCOn", "OutNSOCOn" },
            { "valOutROCOFOn", "OutROCOFOn" },
            { "valInpRstScadaFltVals", "InpRstScadaFltVals" }

        };

        /// <summary>
        /// Builds the node lists for a tree once per tree.Id. For each mapped file type, it
        /// collects non-struct nodes that have a Path, iLastDS and iLastDP and whose path starts
        /// with StructAlias + "." + prefix. For example, alias "S" and prefix "Comms.TCI" give
        /// "S.Comms.TCI".
        /// </summary>
        private static void CacheTreeNodesIfNeeded(StructTree tree)
        {
            // The cache is created lazily on first use and is shared by all records through the
            // static field.
            if (NodesCache == null)
                NodesCache = new Dictionary<long, Dictionary<fileTypes_LastVer, List<StructTreeNode>>>();

            if (!NodesCache.ContainsKey(tree.Id))
            {
                Dictionary<fileTypes_LastVer, List<StructTreeNode>> dict = new Dictionary<fileTypes_LastVer, List<StructTreeNode>>();

                foreach (var kv in FileType_x_Prefixes)
                {
                    fileTypes_LastVer ft = kv.Key;
                    string[] fullPathPrefixes = kv.Value.Split(';');
                    foreach (string pathPrefix in fullPathPrefixes)
                    {
                        string fullPath = tree.StructAlias + "." + pathPrefix;
                        var lstNodes = tree.Nodes.Where(o => !o.IsTypeOfStruct && o.Path != null && o.iLastDS != null && o.iLastDP != null && o.Path.StartsWith(fullPath)).ToList();
                        // A second prefix for the same file type, as with Settings_system, appends
                        // its nodes to the existing list, so the lookup order follows the prefix
                        // order.
                        if (dict.ContainsKey(ft))
                            dict[ft].AddRange(lstNodes);
                        else
                            dict.Add(ft, lstNodes);
                    }
                }

                NodesCache.Add(tree.Id, dict);
            }
        }
        
        /// <summary>
        /// Gets the preloaded settings tree for rcType and makes sure its node lists are cached. It
        /// then finds the changed setting by the DS/DP taken from oldVal, possibly after remapping
        /// the DP, and formats the names and values.
        /// </summary>
        private static RowRec GetMetaRow(int rcType, FileType fileType, RC5Val oldVal, RC5Val newVal, Version providerVer, Version dalVer, Metabase meta, eLangs lang)
        {
            RowRec row = new RowRec();

            var tree = StructTreeCache.GetPreloadedStngsTree(rcType, eDevSeries.Series7xx);
            CacheTreeNodesIfNeeded(tree);

            ushort DS = oldVal.DS;
            ushort DP = oldVal.DP;
            
            // The remap applies only to SysIOI changes in the system file when both versions are
            // known and the DAL version is below 0.155. Protection rows pass null versions and
            // never remap.
            if (fileType == FileType.Settings_system && DS == (byte)eDS_Groups.SysIOI && providerVer != null && dalVer != null && dalVer < new Version(0, 155))
            {
                Type t1 = null;
                // Chooses the old numbering by provider version range. Anything below 2.76.7 uses
                // the v2_75_0 enum, and 2.79.7 or higher uses v2_79_7. For example, provider
                // 2.76.50 falls in [2.76.40, 2.76.69) and uses v2_76_40.
                if (providerVer <= v2_75_0 || providerVer < v2_76_7)
                    t1 = typeof(CStngsSysIOI_valTypes_v2_75_0);
                else if (providerVer >= v2_76_7 && providerVer < v2_76_35) 
                    t1 = typeof(CStngsSysIOI_valTypes_v2_76_7);
                 else if (providerVer >= v2_76_35 && providerVer < v2_76_40)
                    t1 = typeof(CStngsSysIOI_valTypes_v2_76_35);
                else if (providerVer >= v2_76_40 && providerVer < v2_76_69)
                    t1 = typeof(CStngsSysIOI_valTypes_v2_76_40);
                else if (providerVer >= v2_76_69 && providerVer < v2_77_3)
                    t1 = typeof(CStngsSysIOI_valTypes_v2_76_69);
                else if (providerVer >= v2_77_3 && providerVer < v2_79_7)
                    t1 = typeof(CStngsSysIOI_valTypes_v2_77_3);
                else if (providerVer >= v2_79_7)
                    t1 = typeof(CStngsSysIOI_valTypes_v2_79_7);
                Type t2 = typeof(eDP_SysIOI);
                // Finds the member of the old enum whose number equals DP, maps its name through
                // gSysIOI_DPFixups, and parses that name in eDP_SysIOI to get the current DP. For
                // example, a match on valMode makes DP the value of eDP_SysIOI.Mode. It stops at
                // the first member that has a fixup, and Enum.Parse throws if the mapped name is
                // missing.
                foreach (var v in Enum.GetValues(t1))
                {
                    if ((int)v == DP)
                    {
                        string dpFix = null;
                        if (gSysIOI_DPFixups.TryGetValue(v.ToString(), out dpFix))
                        {
                            var val = Enum.Parse(t2, dpFix);
                            DP = (ushort)(int)val;
                            break;
                        }
                    }
                }
            }

            // Takes the first cached node of this file type whose last DS and DP match. The lists
            // come from CacheTreeNodesIfNeeded, so the iLastDS.Value and iLastDP.Value accesses
            // are non-null here.
            StructTreeNode node = NodesCache[tree.Id][fileType]
                            .FirstOrDefault(o => o.iLastDS.Value == DS && o.iLastDP.Value == DP);
            

            if (node != null)
            {
                // Element is the node's localized path name and Setting is the node's own
                // localized name.
                row.Element = tree.GetNodePathName(node, lang);
                row.Setting = node.Name.GetByLang(lang);

                if (fileType == FileType.Settings_system && DS == (byte)eDS_Groups.SysIOI)
                {
                    // For SysIOI Mode/Number nodes, Element drops its last "->" segment, so
                    // "A->B->C" becomes "A->B". Setting takes the name of the Number node at the
                    // same DS/DP, or empty if there is none. The values are shown as raw strings.
                    if (Helper.In(node.Alias, new[] { "Mode", "Number" }))
                    {
                        if (!Helper.IsEmpty(row.Element)) // trim last segment
                            row.Element = row.Element.Substring(0, row.Element.LastIndexOf("->"));

                        var l = NodesCache[tree.Id][fileType];
                        var n = l.FirstOrDefault(o => o.iLastDS == DS && o.iLastDP == DP && o.Alias == "Number");
                        if (n != null)
                            row.Setting = n.Name.GetByLang(lang);
                        else
                            row.Setting = string.Empty;

                        row.OldValue = oldVal.AsString;
                        row.NewValue = newVal.AsString;
                    }
                    else
                    {
                        // Other SysIOI settings use the editor-aware formatting, the same as the
                        // non-system branch below.
                        row.OldValue = RCValToString(oldVal, lang, meta, node);
                        row.NewValue = RCValToString(newVal, lang, meta, node);
                    }
                }
                else
                {
                    row.OldValue = RCValToString(oldVal, lang, meta, node);
                    row.NewValue = RCValToString(newVal, lang, meta, node);
                }
            }
            else
            {
                // Without a matching node, the raw DS and DP numbers from oldVal stand in for the
                // names, so a remapped DP is not shown here.
                row.Element = Helper.Fill("{0}", oldVal.DS);
                row.Setting = Helper.Fill("{0}", oldVal.DP);
                row.OldValue = oldVal.ToString2(); 
                row.NewValue = newVal.ToString2();
            }
            return row;
        }
        /// <summary>
        /// Protection groups go through the generic node lookup with null versions, which keeps the
        /// SysIOI remapping out of protection rows.
        /// </summary>
        private static RowRec GetProtRow(int rcType, FileType fileType, RC5Val oldVal, RC5Val newVal, Metabase meta, eLangs lang)
        {
            CPC_elemTypes grp = ReducedElemTypes((CPC_elemTypes)oldVal.DS);
            return GetMetaRow(rcType, fileType, oldVal, newVal, null, null, meta, lang);
        }
        /// <summary>
        /// Dispatches on file type. Prot groups 1-4 go to GetProtRow. System, PCI, TCI and TDI go
        /// to GetMetaRow. The operative file goes to GetOperativeControl. Whole-file uploads get
        /// fixed messages with no element or values.
        /// </summary>
        private static RowRec GetRow(FileType fileType, int rcType, RC5Val oldVal, RC5Val newVal, Metabase meta, eLangs lang, TimeSpan? utcOffset, Version providerVer, Version dalVer)
        {
            switch (fileType)
            {
                case FileType.Settings_prot_Group1:
                case FileType.Settings_prot_Group2:
                case FileType.Settings_prot_Group3:
                case FileType.Settings_prot_Group4:
                    return GetProtRow(rcType, fileType, oldVal, newVal, meta, lang);
                case FileType.Settings_system:
                case FileType.Settings_PCI:
                case FileType.Settings_TCI:
                case FileType.Settings_TDI:
                    // This one PCI DS/DP pair gets a fixed "PCI password changed" message, and its
                    // values are never displayed.
                    if (fileType == FileType.Settings_PCI && oldVal.DS == 8 && oldVal.DP == 2)
                        return new RowRec(eLogStrIds2.idsPCIPasswordChanged, meta, lang);
                    return GetMetaRow(rcType, fileType, oldVal, newVal, providerVer, dalVer, meta, lang);
                case FileType.Settings_operative:
                    return GetOperativeControl(oldVal, newVal, meta, lang, utcOffset);
                case FileType.Sys_boot:
                    return new RowRec(eLogStrIds2.idsSystemSettingsUploaded, meta, lang);
                case FileType.Setpoints_prot:
                    return new RowRec(eLogStrIds2.idsProtectionSettingsUploaded, meta, lang);
                case FileType.Settings_comms:
                    return new RowRec(eLogStrIds2.idsCommsSettingsUploaded, meta, lang);
            }

            // Unhandled file types show "?" plus the enum name, or the bare number when the int is
            // not a defined member.
            return new RowRec("?" + fileType);
        }
        #endregion
        #region NodesCache 
        /// <summary>
        /// Keyed by settings tree Id, then by file type, holding the filtered node lists. It is
        /// shared across all instances and filled on demand.
        /// </summary>
        private static Dictionary<long, Dictionary<fileTypes_LastVer, List<StructTreeNode>>> NodesCache;
        #endregion 
    }
}
