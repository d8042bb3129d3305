/*
 * Turns raw change-log records read from a device into a serializable record and renders them as
 * rows of a display table. Create picks one of three struct layouts from the buffer size, copies
 * the fields and trims the old and new value bytes. ToStorage and FromStorage round-trip the same
 * seven fields through an ordered string array. ToVisualTableRow calls GetRow, which looks up the
 * event's message template, chooses a settings tree and hands the record to one of several row
 * builders. Most builders end in SetStngsRowVals, which names the element and setting from a tree
 * node and formats both values using a DataPointAttribute from a lazily built static cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs;
using OBDETO.CM15.Structs.Logs.ChangeLog;
using OBDETO.CM15.Structs.Settings.Comms;
using OBDETO.CM15.Structs.Settings.Prot;
using OBDETO.CM15.Settings;
using OBDETO.Data;
using OBDETO.Data.TCC;
using OBDETO.Localization;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using YamlDotNet.Serialization;

namespace OBDETO.CM15.Logs
{
    /// <summary>
    /// One change-log entry: an event code, a DS/DP pair that locates the changed setting, a
    /// parameter, a source code and the old and new raw values, plus the version of the struct
    /// layout it was read from (kept by the base class).
    /// </summary>
    [Serializable()]
    public class CM15ChangeLogRec : CM15BaseLogRec
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the record during
        /// deserialization.
        /// </summary>
        public CM15ChangeLogRec() : base()
        {
        }

        /// <summary>
        /// Used only by Create, which passes the decoded struct and its layout version to the base
        /// class before copying the change-specific fields.
        /// </summary>
        protected CM15ChangeLogRec(ILogRec rec, int objVer) : base(rec, objVer)
        {
        }

        /// <summary>
        /// Raw event code as stored and serialized; unknown or zero codes are still kept and
        /// rendered by GetRow through the generic message 0.
        /// </summary>
        [XmlAttribute("Event")]
        public int iEvent { get; set; }

        /// <summary>
        /// Plain cast of iEvent with no range check, so any integer yields an enum value even when
        /// no member is defined for it.
        /// </summary>
        internal eChangeLogMsg Event
        {
            get { return (eChangeLogMsg)iEvent; }
        }


        /// <summary>
        /// Matched against iLastDS of tree nodes and against iDS of metabase struct members when
        /// the changed setting is resolved.
        /// </summary>
        [XmlAttribute("DS")]
        public int DS { get; set; }

        /// <summary>
        /// Paired with DS in every lookup; the TCI IEC-104 path replaces it with a field index
        /// before lookup.
        /// </summary>
        [XmlAttribute("DP")]
        public int DP { get; set; }

        /// <summary>
        /// Filled from the struct's DataType in Create; the UDS event path uses it to pick the
        /// element node by DP.
        /// </summary>
        [XmlAttribute("Param")]
        public int Param { get; set; }

        /// <summary>
        /// Raw source code; FixupSource remaps it for layout version 3 before the ChangeLog_Source
        /// name is looked up.
        /// </summary>
        [XmlAttribute("Source")]
        public int iSource { get; set; }

        /// <summary>
        /// Serialized as an XML element; holds the trimmed old value bytes, or null when the
        /// decoded struct had none.
        /// </summary>
        [XmlElement("OldVal")]
        public byte[] OldVal { get; set; }

        [XmlElement("NewVal")]
        public byte[] NewVal { get; set; }


        /// <summary>
        /// The three layouts are told apart only by total size. Any other length returns -1, which
        /// makes Create return null unless the caller passes an explicit version.
        /// </summary>
        private static int GetObjVer(int sizeBytes)
        {
            if (sizeBytes == ChangeLogRec_v1.SIZE) return 1;
            if (sizeBytes == ChangeLogRec_v2.SIZE) return 2;
            if (sizeBytes == ChangeLogRec_v3.SIZE) return 3;
            return -1;
        }

        /// <summary>
        /// Scans from the end, so the result is the index of the highest non-zero byte. Example:
        /// {5,0,7,0,0} gives 2. An empty or all-zero array gives -1.
        /// </summary>
        static int IndexOfFirstNonZero(byte[] arr)
        {
            if (arr.Length > 0)
            {
                for (int j = arr.Length - 1; j >= 0; --j)
                {
                    if (arr[j] != 0) return j;
                }
            }
            return -1;
        }

        /// <summary>
        /// Cuts a value down to 4, 8 or 16 bytes depending on its highest non-zero byte. Example: a
        /// 32-byte value whose last non-zero byte is at index 5 keeps 8 bytes. An all-zero value
        /// (index -1) keeps 4 bytes, and index 16 or more keeps the whole array. Int32FromBytes and
        /// BitConverter later read from these slices.
        /// </summary>
        protected static byte[] GetSlicedArray(byte[] arr)
        {
            int i = IndexOfFirstNonZero(arr);
            if (i < 4) return arr.Slice(0, 4);
            if (i < 8) return arr.Slice(0, 8);
            if (i < 16) return arr.Slice(0, 16);
            return arr;
        }


        /// <summary>
        /// An explicit objVer bypasses size detection, so a caller can force a layout for a buffer
        /// whose length is ambiguous.
        /// </summary>
        public static CM15ChangeLogRec Create(byte[] buffer, int objVer = -1)
        {
            if (objVer < 0)
            {
                objVer = GetObjVer(buffer.Length);
            }

            // The three layout structs share IChangeLogRec, so the copying below is the same for
            // every version.
            IChangeLogRec v;
            if (objVer == 1)
            {
                v = buffer.ByteArrayToStructure<ChangeLogRec_v1>();
            }
            else if (objVer == 2)
            {
                v = buffer.ByteArrayToStructure<ChangeLogRec_v2>();
            }
            else if (objVer == 3)
            {
                v = buffer.ByteArrayToStructure<ChangeLogRec_v3>();
            }
            else return null;

            // The record keeps its objVer, which FixupSource later checks when mapping source
            // codes.
            var rec = new CM15ChangeLogRec(v, objVer);
            rec.iEvent = v.Event;
            rec.DS = v.DS;
            rec.DP = v.DP;
            // The struct's DataType becomes Param; the field names differ on purpose in the
            // mapping.
            rec.Param = v.DataType;
            rec.iSource = v.Source;
            // Values are trimmed only when present, so a null value stays null, and ToStorage then
            // writes null for it.
            if (v.OldVal != null) rec.OldVal = GetSlicedArray(v.OldVal);
            if (v.NewVal != null) rec.NewVal = GetSlicedArray(v.NewVal);
            return rec;
        }


        /// <summary>
        /// Tells the base class which system struct describes this record type.
        /// </summary>
        protected override eSysStructs GetRecStructType()
        {
            return eSysStructs.ChangeLog;
        }


        /// <summary>
        /// Values are hex-encoded. The argument order here defines positions 0 to 6 that
        /// FromStorage reads back, so both methods must change together.
        /// </summary>
        public override string ToStorage()
        {
            string sOldVal = null;
            if (OldVal != null)
            {
                sOldVal = OldVal.ByteArrayToHex();
            }
            string sNewVal = null;
            if (NewVal != null)
            {
                sNewVal = NewVal.ByteArrayToHex();
            }

            return ToStorage(iEvent, DS, DP, Param, iSource, sOldVal, sNewVal);
        }

        /// <summary>
        /// At least five parts must follow startIdx (event, DS, DP, Param, Source), otherwise false
        /// is returned and nothing is set. OldVal and NewVal are optional. Parts beyond the seventh
        /// are walked but ignored. int.Parse throws on non-numeric text. Example: startIdx 2 with 9
        /// parts reads parts[2] to parts[8] into iEvent through NewVal.
        /// </summary>
        protected override bool FromStorage(string[] parts, int startIdx)
        {
            if (parts.Length > startIdx + 4)
            {
                int p = startIdx;
                int n = 0;
                // p walks the array while n counts the field position relative to startIdx.
                while (p < parts.Length)
                {
                    string part = parts[p];
                    if (n == 0) iEvent = int.Parse(part);
                    else if (n == 1) DS = int.Parse(part);
                    else if (n == 2) DP = int.Parse(part);
                    else if (n == 3) Param = int.Parse(part);
                    else if (n == 4) iSource = int.Parse(part);
                    else if (n == 5) OldVal = part.ToByteArray();
                    else if (n == 6) NewVal = part.ToByteArray();
                    // p and n must advance together, or fields would shift out of their stored
                    // order.
                    p++;
                    n++;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Base columns are filled first. Any exception raised while building or reading the row is
        /// passed to HandleRowError together with the DataRow and devMode.
        /// </summary>
        public override void ToVisualTableRow(System.Data.DataRow dr, int rcType, Version fwVer, MellaVan.Data.Metabase meta, CYDENOR.Common.eLangs lang, bool devMode, CYDENOR.Common.eBuildTypes buildType, OBDETO.Data.LogRecCache cache)
        {
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
            try
            {
                // rcType is cast to the recloser type, which selects both the preloaded settings
                // tree and the firmware SM-type conversion.
                var row = GetRow((eCM15RecloserType)rcType, fwVer, meta, lang);

                dr["Message"] = row.Message;
                dr["Element"] = row.Element;
                dr["Setting"] = row.Setting;
                dr["OldValue"] = row.OldValue;
                dr["NewValue"] = row.NewValue;
                // Source is resolved separately from the row builders, after remapping by
                // FixupSource.
                dr["Source"] = meta.GetSysEnumValName(eDevSeries.CM15, eSysEnums.ChangeLog_Source, FixupSource(iSource), lang);
            }
            catch (Exception ex)
            {
                base.HandleRowError(ex, dr, devMode);
            }
        }

        /// <summary>
        /// For layout version 3 and later, code 8 becomes 12 and 12 becomes 13, and all other codes
        /// pass through. Older layouts are returned unchanged. The method is virtual so a derived
        /// record can supply its own mapping.
        /// </summary>
        protected virtual int FixupSource(int value)
        {
            if (ObjVer < 3) return value;
            switch (value)
            {
                case 8: return 12;
                case 12: return 13;
                default:
                    return value;
            }
        }


        /// <summary>
        /// Looks for a LogCmd member whose DS and DP both match, taking the first match. Only for
        /// the two protection-settings DS values does a miss fall back to the Primary struct.
        /// Returns null when neither search finds the pair.
        /// </summary>
        private static MellaVan.Data.DAL.StructMember FindLogCmdMember(int ds, int dp, MellaVan.Data.Metabase meta)
        {
            //Find {DS; DP} that equal the specified one
            MellaVan.Data.DAL.StructType logCmds = meta.GetSysStruct(eSysStructs.LogCmd, eDevSeries.CM15, true);
            var m = logCmds.Members.FirstOrDefault(o => (o.iDS == ds) && (o.iDP == dp));
            if (m == null)
            {
                //'911 Fault currents' is outside this struct, find in Primary
                if (Helper.In(ds, eCM15StructType.Settings_Protection1, eCM15StructType.Settings_Protection2))
                {
                    logCmds = meta.GetSysStruct(eSysStructs.Primary, eDevSeries.CM15, true);
                    m = logCmds.Members.FirstOrDefault(o => (o.iDS == ds) && (o.iDP == dp));
                }
            }
            return m;
        }

        /// <summary>
        /// Takes DS/DP enumerates tree nodes to find a match, returns the node
        /// </summary>
        protected static StructTreeNode FindSettingNode(int ds, int dp, StructTree tree, MellaVan.Data.Metabase meta)
        {
            // With metadata, a LogCmd or Primary member takes priority over any tree node. Passing
            // null meta, as GetRow_IOInew does, skips this and searches only the tree.
            if (meta != null)
            {
                var m = FindLogCmdMember(ds, dp, meta);
                if (m != null)
                {
                    // The synthesized node is built from the struct member rather than taken from
                    // the tree, and gets a fixed id of 1000000.
                    var fakeId = 1000000;
                    //Emulate tree node
                    return new StructTreeNode(m, fakeId, 0, 0, "", eDevSeries.CM15, null);
                }
            }

            // Tree fallback: the first node whose last DS and DP match, or null when none does.
            return tree.Nodes.FirstOrDefault(o => (o.iLastDS == ds) && (o.iLastDP == dp));
        }

        /// <summary>
        /// Takes DS/DP enumerates tree nodes to IOI output setting, returns the node
        /// </summary>
        private static StructTreeNode FindIOIOutputSettingNode(int ds, int dp, StructTree tree)
        {
            // Several nodes can share a DS/DP pair; requiring the alias "Number" picks the one
            // node among them with that alias.
            return tree.Nodes.FirstOrDefault(o => (o.iLastDS == ds) && (o.iLastDP == dp) && (o.Alias == "Number"));
        }

        /// <summary>
        /// Takes Group1DS, DP, GroupIndex and enumerates tree nodes to find a specific one, returns the node
        /// </summary>
        private static StructTreeNode FindProtSettingNode(int grp1DS, int dp, int groupNo, StructTree tree)
        {
            // Group-1 DS values lie in [100, 200); outside that range no node is returned, and
            // SetStngsRowVals shows an unknown element.
            const int cMin = 100;
            const int cMax = 200;

            if ((grp1DS >= cMin) && (grp1DS < cMax))
            {
                //Example of a path: "Общие/IOI/!Группы уставок/PROT4!/!Уставки!/Обв"
                var marker = CM15ProtGroupSettings.GetPATHMARKER(groupNo);
                // The same DS/DP exists once per settings group, so the node's path must also
                // contain the marker for groupNo to select the right group.
                var stngs = tree.Nodes.FirstOrDefault(o => (o.iLastDS == grp1DS) && (o.iLastDP == dp) && (o.Path != null) && (o.Path.Contains(marker)));
                return stngs;
            }
            return null;
        }


        /// <summary>
        /// Static and shared by all records; it is built once on the first FindDPA call and never
        /// rebuilt. Keys are wellknown objects mapped to DS/DP-keyed attribute dictionaries.
        /// </summary>
        static Dictionary<eWellknownObjects, Dictionary<string, DataPointAttribute>> DPA_Cache;

        /// <summary>
        /// Each of the five objects contributes the attributes of its highest supported struct
        /// version, so values are described by the newest layout regardless of the record's own
        /// version.
        /// </summary>
        private static void InitDPACache()
        {
            if (DPA_Cache == null)
            {
                DPA_Cache = new Dictionary<eWellknownObjects, Dictionary<string, DataPointAttribute>>();
                var objs = new[]
                {
                    eWellknownObjects.cm15t_LogRecord,
                    eWellknownObjects.cm15t_Primary,
                    eWellknownObjects.cm15t_IOI,
                    eWellknownObjects.cm15t_Settings,
                    eWellknownObjects.cm15t_TCI
                };
                foreach (var obj in objs)
                {
                    DPA_Cache.Add(obj, CM15StructSerializer.GetDPAs(CM15ObjVersions.GetMaxSupportedStructType(obj)));
                }
            }
        }

        /// <summary>
        /// Builds a DS/DP key and returns the first attribute found while enumerating the cached
        /// dictionaries. Sensor settings missing from the cache get a synthesized attribute.
        /// Anything else returns null, and SetStngsRowVals then leaves both values empty.
        /// </summary>
        private static DataPointAttribute FindDPA(int ds, int dp)
        {
            if (DPA_Cache == null)
            {
                InitDPACache();
            }

            var key = DataPointAttribute.CreateUniqueKey(ds, dp);
            foreach (var pair in DPA_Cache)
            {
                DataPointAttribute found;
                if (pair.Value.TryGetValue(key, out found))
                {
                    return found;
                }
            }

            // Synthesized attributes for the sensor settings struct: DP 2 is read as a 32-bit
            // float and every other DP as a signed 32-bit integer, both scalar (array length 1).
            if (ds == eCM15StructType.Settings_Sensors)
            {
                var dpa = new DataPointAttribute(ds, dp, eVT.None, 1);
                if (dp == 2)
                {
                    dpa.SetMemberType(typeof(float));
                    dpa.VT = eVT.f32;
                }
                else
                {
                    dpa.SetMemberType(typeof(int));
                    dpa.VT = eVT.s32;
                }
                return dpa;
            }

            return null;
        }


        /// <summary>
        /// Handles only scalar attributes (ArrLen 0 or 1) of bool, byte, Int16, UInt16, Int32 or
        /// UInt32, reading from offset 0 in the platform byte order of BitConverter. Every other
        /// type or array falls through to the exception. UInt32 values above int.MaxValue become
        /// negative in the cast; for example 0xFFFFFFFF gives -1.
        /// </summary>
        private static int Int32FromBytes(byte[] bytes, DataPointAttribute dpa)
        {
            if (dpa.ArrLen <= 1)
            {
                if (dpa.MemberType == typeof(bool))
                {
                    // Any non-zero first byte counts as true, so 0x02 gives 1.
                    return (bytes[0] == 0) ? 0 : 1;
                }
                else if (dpa.MemberType == typeof(byte))
                {
                    return bytes[0];
                }
                else if (dpa.MemberType == typeof(Int16))
                {
                    return BitConverter.ToInt16(bytes, 0);
                }
                else if (dpa.MemberType == typeof(UInt16))
                {
                    return BitConverter.ToUInt16(bytes, 0);
                }
                else if (dpa.MemberType == typeof(Int32))
                {
                    return BitConverter.ToInt32(bytes, 0);
                }
                else if (dpa.MemberType == typeof(UInt32))
                {
                    return (int)BitConverter.ToUInt32(bytes, 0);
                }
            }

            // The thrown exception reaches ToVisualTableRow's catch and is passed to
            // HandleRowError.
            throw new Exception("Cannot convert DataType={0} to Int32".Fill(dpa.MemberTypeName));
        }


        /// <summary>
        /// Curve data is not decoded; only its size is shown, so a 16-byte value gives "16 bytes"
        /// and null gives null.
        /// </summary>
        private static string TCCToString(byte[] bytes, eLangs lang)
        {
            if (bytes == null) return null;
            return "{0} bytes".Fill(bytes == null ? 0 : bytes.Length);
        }
        
        /// <summary>
        /// Converts the firmware code for the given recloser type, then prefers the node enum's
        /// localized name, then the converted value's own text. A code that cannot be converted
        /// shows as "?fw" followed by the code, for example "?fw9".
        /// </summary>
        private static string SMTypeFromFwToString(int smTypeFw, StructTreeNode node, eCM15RecloserType recloserType, eLangs lang)
        {
            var s = CM15Helper.Convert_SMTypeFromFw(smTypeFw, recloserType);
            if (s != null)
            {
                var ev = node.EnumType.GetValue((int)s.Value, false);
                if (ev != null) return ev.Name.GetByLang(lang);
                return s.Value.ToString();
            }
            else
            {
                return "?fw{0}".Fill(smTypeFw);
            }
        }

        /// <summary>
        /// Byte 4 holds the sequence length minus one, and bytes 0 to 3 are the steps, with at most
        /// four printed. Each zero step prints one letter and each non-zero step another, with
        /// Cyrillic letters for Russian. Example: {0,1,1,0,2} prints three steps as "IDD". Arrays
        /// of four bytes or fewer print a single step.
        /// </summary>
        private static string AROCSeqToString(byte[] valArr, eLangs lang)
        {
            string s = "";
            byte len = (valArr.Length > 4) ? valArr[4] : (byte)0;
            for (int i = 0; i < 4 && i < (len + 1); i++)
            {
                byte oci = valArr[i];
                if (lang == eLangs.RU)
                {
                    s += oci == 0 ? 'Б' : 'М';
                }
                else
                {
                    s += oci == 0 ? 'I' : 'D';
                }
            }
            return s;
        }

        /// <summary>
        /// The firmware type is converted using the node's DS. User curves show the loaded
        /// library's MMIName when the library cache has its key. Otherwise the enum's localized
        /// name is shown, or the enum text if unnamed. An unconvertible code shows as "?" followed
        /// by the code.
        /// </summary>
        private static string TCCTypeToString(int iFwTccType, StructTreeNode node, eLangs lang)
        {
            var fwTccType = CM15ProtGroupSettings.ConvertTCCTypeFromFw(iFwTccType, node.iLastDS.Value);
            if (fwTccType != eTCCTypes.None)
            {
                if ((fwTccType == eTCCTypes.User1) || (fwTccType == eTCCTypes.User2))
                {
                    var tccLibKey = CM15ProtGroupSettings.GetTCCLibraryKey((eCM15TCCType)iFwTccType);
                    if (tccLibKey != null)
                    {
                        TCCLibrary tccLib = null;
                        // A user curve whose library is not cached falls through to the generic
                        // enum name below.
                        if (TCCLibraryManager.Cached.TryGetValue(tccLibKey, out tccLib))
                        {
                            return tccLib.MMIName;
                        }
                    }
                }
                var ev = node.EnumType.GetValueName((int)fwTccType, lang);
                return ev ?? fwTccType.ToString();
            }
            else
            {
                return "?{0}".Fill(iFwTccType);
            }
        }


        /// <summary>
        /// The first matching branch wins: the firmware SM-type point, then value types
        /// (auto-reclose sequence, time-overcurrent curve, HH:MM time), then TCC-type combos, then
        /// the node's editor type. Unrecognized editor types leave both strings null. Units are
        /// appended at the end, and the method always returns true.
        /// </summary>
        private bool OldAndNewValToString(StructTreeNode node, DataPointAttribute dpa, out string sOld, out string sNew, eCM15RecloserType recloserType, MellaVan.Data.Metabase meta, eLangs lang)
        {
            sOld = null;
            sNew = null;

            // This point carries a firmware SM-type code in its first byte only, so the remaining
            // bytes are ignored.
            if ((dpa.DS == eCM15StructType.IOI_IOInew) && (dpa.DP == 6))
            {
                sOld = SMTypeFromFwToString(OldVal[0], node, recloserType, lang);
                sNew = SMTypeFromFwToString(NewVal[0], node, recloserType, lang);
            }
            else if (dpa.VT == eVT.AROCSeq)
            {
                sOld = AROCSeqToString(OldVal, lang);
                sNew = AROCSeqToString(NewVal, lang);
            }
            else if (dpa.VT == eVT.TimeOvrCurr)
            {
                sOld = TCCToString(OldVal, lang);
                sNew = TCCToString(NewVal, lang);
            }
            else if (dpa.VT == eVT.TimeHHMM)
            {
                sOld = CM15StructSerializer.timeHHMMToString(OldVal);
                sNew = CM15StructSerializer.timeHHMMToString(NewVal);
            }
            else
            {
                // TCC-type combos must be checked before the generic Combo case, because they need
                // firmware-to-library conversion instead of a plain enum lookup.
                if ((node.IsTCCType == true) && (node.EditorTypeId == eEditorTypes.Combo))
                {
                    sOld = TCCTypeToString(Int32FromBytes(OldVal, dpa), node, lang);
                    sNew = TCCTypeToString(Int32FromBytes(NewVal, dpa), node, lang);
                }
                else
                {
                    switch (node.EditorTypeId)
                    {
                        // A value missing from the node's enum shows as "?" followed by the
                        // number, for example "?7".
                        case eEditorTypes.Combo:
                            int value;
                            string sValue;

                            value = Int32FromBytes(OldVal, dpa);
                            sValue = node.EnumType.GetValueName(value, lang);
                            sOld = sValue ?? "?{0}".Fill(value);

                            value = Int32FromBytes(NewVal, dpa);
                            sValue = node.EnumType.GetValueName(value, lang);
                            sNew = sValue ?? "?{0}".Fill(value);
                            break;
                        // Values are normalized to 0 or 1 before naming, so any non-zero value
                        // shows as the Bool01 true name.
                        case eEditorTypes.CheckBox:
                            int iOld = Int32FromBytes(OldVal, dpa);
                            int iNew = Int32FromBytes(NewVal, dpa);
                            sOld = meta.GetSysEnumValName(eDevSeries.CM15, eSysEnums.Bool01, ((iOld == 0) ? 0 : 1), lang);
                            sNew = meta.GetSysEnumValName(eDevSeries.CM15, eSysEnums.Bool01, ((iNew == 0) ? 0 : 1), lang);
                            break;
                        // Uppercase hex without padding, so 255 shows as "FF" and a wrapped UInt32
                        // of -1 as "FFFFFFFF".
                        case eEditorTypes.HEX:
                            int hOld = Int32FromBytes(OldVal, dpa);
                            int hNew = Int32FromBytes(NewVal, dpa);
                            sOld = hOld.ToString("X");
                            sNew = hNew.ToString("X");
                            break;
                        // String and char[] members are decoded the same way; any other member
                        // type throws.
                        case eEditorTypes.Edit:
                        case eEditorTypes.IPAddress:
                            if (dpa.MemberType == typeof(string))
                            {
                                sOld = this.OldVal.ToZeroTerminatedString('_');
                                sNew = this.NewVal.ToZeroTerminatedString('_');
                            }
                            else if (dpa.MemberType == typeof(char[]))
                            {
                                sOld = this.OldVal.ToZeroTerminatedString('_');
                                sNew = this.NewVal.ToZeroTerminatedString('_');
                            }
                            else
                            {
                                throw new Exception("Cannot convert DataType={0} to string".Fill(dpa.MemberTypeName));
                            }
                            break;
                        // Floats use the numeric editor's Scale as the number of decimals; for
                        // example, Scale 2 formats 0.1 as "0.10". Without a numeric editor the
                        // default float text is used.
                        case eEditorTypes.TextSpin:
                        case eEditorTypes.Spin:
                            float fOld;
                            float fNew;
                            if (dpa.MemberType == typeof(float))
                            {
                                fOld = BitConverter.ToSingle(OldVal, 0);
                                fNew = BitConverter.ToSingle(NewVal, 0);

                                String format = null;
                                if ((node.LastEditor != null) && (node.LastEditor.NumericEditor != null))
                                {
                                    format = "F" + node.LastEditor.NumericEditor.Scale;
                                }

                                sOld = (format == null) ? fOld.ToString() : fOld.ToString(format);
                                sNew = (format == null) ? fNew.ToString() : fNew.ToString(format);
                            }
                            else if (
                                (dpa.MemberType == typeof(byte)) || 
                                (dpa.MemberType == typeof(Int16)) || 
                                (dpa.MemberType == typeof(UInt16)) || 
                                (dpa.MemberType == typeof(Int32)) ||
                                (dpa.MemberType == typeof(UInt32))
                                )
                            {
                                // For integer members, scaling applies only when the numeric
                                // editor has a hard-coded scale. The raw integer is multiplied by
                                // CM15Val.GetKfc(scale) and printed with that many decimals.
                                int iOldScaled = Int32FromBytes(OldVal, dpa);
                                int iNewScaled = Int32FromBytes(NewVal, dpa);
                                int numericScale = 0;
                                if ((node.LastEditor != null) && (node.LastEditor.NumericEditor != null))
                                {
                                    if(node.LastEditor.NumericEditor.HardCodedScale != null)
                                    {
                                        numericScale = node.LastEditor.NumericEditor.Scale;
                                    }
                                }

                                if (numericScale > 0)
                                {
                                    double kktKoeff = CM15Val.GetKfc(numericScale);
                                    string format = "F" + numericScale.ToString();
                                    sOld = (iOldScaled * kktKoeff).ToString(format);
                                    sNew = (iNewScaled * kktKoeff).ToString(format);
                                    // break leaves the switch here, so the unscaled assignments
                                    // below run only when numericScale is 0.
                                    break;
                                }
                                sOld = iOldScaled.ToString();
                                sNew = iNewScaled.ToString();  
                            }
                            else
                            {
                                throw new Exception("Cannot convert DataType={0} to Spin".Fill(dpa.MemberTypeName));
                            }
                            break;
                        // Only byte-array DateTime points are decoded. When the editor has no
                        // non-empty format, both strings stay null even though the times were
                        // read.
                        case eEditorTypes.DateTime:
                            if ((dpa.VT == eVT.DateTime) && (dpa.MemberType == typeof(byte[])))
                            {
                                var dtOld = CM15StructSerializer.GetLogRecTime(OldVal);
                                var dtNew = CM15StructSerializer.GetLogRecTime(NewVal);

                                if ((node.LastEditor != null) && (node.LastEditor.DateTimeEditor != null) && (!node.LastEditor.DateTimeEditor.Format.IsEmpty()))
                                {
                                    var format = node.LastEditor.DateTimeEditor.Format;
                                    sOld = dtOld.ToString(format);
                                    sNew = dtNew.ToString(format);
                                }
                            }
                            else
                            {
                                throw new Exception("Cannot convert DataType={0} to DateTime".Fill(dpa.MemberTypeName));
                            }
                            break;
                        // The initial -1 values are always replaced or the method throws before
                        // they are used.
                        case eEditorTypes.TimeSpan:
                            int tsOld = -1;
                            int tsNew = -1;
                            if (dpa.MemberType == typeof(float))
                            {
                                // The float cast truncates toward zero, so 2.9 becomes 2 before
                                // conversion to a TimeSpan.
                                tsOld = (int)BitConverter.ToSingle(OldVal, 0);
                                tsNew = (int)BitConverter.ToSingle(NewVal, 0);
                            }
                            else if (
                                (dpa.MemberType == typeof(byte)) ||
                                (dpa.MemberType == typeof(Int16)) ||
                                (dpa.MemberType == typeof(UInt16)) ||
                                (dpa.MemberType == typeof(Int32)) ||
                                (dpa.MemberType == typeof(UInt32))
                                )
                            {
                                tsOld = Int32FromBytes(OldVal, dpa);
                                tsNew = Int32FromBytes(NewVal, dpa);

                            }
                            else
                            {
                                throw new Exception("Cannot convert DataType={0} to Timespan".Fill(dpa.MemberTypeName));
                            }

                            // Without a TimeSpan editor the numbers are read but both strings stay
                            // null.
                            if ((node.LastEditor != null) && (node.LastEditor.TimeSpanEditor != null))
                            {
                                var timeSpanEdit = node.LastEditor.TimeSpanEditor;
                                sOld = timeSpanEdit.AsString(timeSpanEdit.AsTimeSpan(tsOld));
                                sNew = timeSpanEdit.AsString(timeSpanEdit.AsTimeSpan(tsNew));
                            }
                            break;
                    }
                }
            }

            // Units are appended after a space to both strings, for example "0.10 A".
            if (node.Units != null)
            {
                var objUnits = " " + node.Units.Name.GetByLang(lang, false);
                sOld = sOld + objUnits;
                sNew = sNew + objUnits;
            }

            return true;
        }

        /// <summary>
        /// Fallback element text built from the raw pair, for example DS 5 and DP 3 give "DS:5,
        /// DP:3".
        /// </summary>
        private static String GetUnknownElementName(int ds, int dp, eLangs lang)
        {
            return "DS:{0}, DP:{1}".Fill(ds, dp);
        }

        /// <summary>
        /// Resolves the setting through the LogCmd member. For UDS members, the element is the
        /// parent of the UDS4AR tree node whose DP equals Param, or "?" followed by Param when
        /// there is none. Values are shown only when exactly four bytes are stored and are read as
        /// Int32. An unknown member falls back to the raw DS/DP text.
        /// </summary>
        private RowRec GetRow_IOI_UDS_event(Msg msg, StructTree tree, MellaVan.Data.Metabase meta, eLangs lang)
        {
            RowRec row = new RowRec(msg, lang);

            var m = FindLogCmdMember(DS, DP, meta);
            if (m != null)
            {
                if (m.Alias.StartsWithI("UDS"))
                {
                    //Element
                    var item = tree.Nodes.FirstOrDefault(o => (o.iLastDS == eCM15StructType.IOI_UDS4AR) && (o.iLastDP == Param));
                    if (item != null)
                    {
                        row.Element = tree.GetParent(item).Name.GetByLang(lang, false);
                    }
                    else
                    {
                        row.Element = "?{0}".Fill(Param);
                    }
                }

                //Setting
                row.Setting = m.Name.GetByLang(lang, false);

                if (OldVal != null)
                {
                    if (this.OldVal.Length == 4)
                    {
                        int iOld = BitConverter.ToInt32(OldVal, 0);
                        row.OldValue = iOld.ToString();
                    }
                }

                if (NewVal != null)
                {
                    if (this.NewVal.Length == 4)
                    {
                        int iNew = BitConverter.ToInt32(NewVal, 0);
                        row.NewValue = iNew.ToString();
                    }
                }
            }
            else
            {
                row.Element = GetUnknownElementName(DS, DP, lang);
            }
            return row;
        }

        /// <summary>
        /// Fills Element, Setting and the two values of a row, and can replace the row's Message.
        /// The system-time point is handled first and returns early. A null node gives only the
        /// unknown-element text. A null attribute leaves both values empty.
        /// </summary>
        protected void SetStngsRowVals(StructTreeNode node, int ds, int dp, RowRec row, eCM15RecloserType recloserType, StructTree tree, MellaVan.Data.Metabase meta, eLangs lang)
        {
            // This pair holds a system time, decoded directly; an undecodable value shows as "?".
            if ((ds == eCM15StructType.Primary__Base) && (dp == 1))
            {
                var dt = CM15StructSerializer.GetChMesLogSystemTime(OldVal);
                row.OldValue = (dt == null) ? "?" : dt.ToString();
                dt = CM15StructSerializer.GetChMesLogSystemTime(NewVal);
                row.NewValue = (dt == null) ? "?" : dt.ToString();
                return;
            }

            if (node != null)
            {
                // Nodes from this tree get path-based naming. Synthesized metabase nodes and nodes
                // from another tree show only their own name as Element and leave Setting unset.
                if (node.TreeId == tree.Id)
                {
                    var parts = tree.GetNodePathParts(node, lang);
                    // With path parts [A, B, C, D], Message becomes "A: " plus the localized
                    // change text, and Element becomes "B->C": the first and last parts are
                    // dropped, since the last is the setting itself. With two parts, Element is
                    // empty.
                    if (parts.Length > 1)
                    {
                        row.Message = "{0}: {1}".Fill(parts[0], T.STNGS_Change.Get(lang, false));
                        row.Element = String.Join("->", parts.Skip(1).Take(parts.Length - 2));
                    }
                    else
                    {
                        row.Element = String.Join("->", parts);
                    }

                    row.Setting = node.Name.GetByLang(lang, false);
                }
                else
                {
                    row.Element = node.Name.GetByLang(lang, false);
                }


                var dpa = FindDPA(ds, dp);
                if (dpa != null)
                {
                    //A12.2-753: Не показывать, том что у записи установок
                    //объёмом прокачки сбросили уставки на дефолт
                    //ChangeLog
                    //Value have been corrupted(Get_STNGS_FLASH1)?TCI, byte bSetTypeDef
                    if ((ds == eCM15StructType.TCI_TCISettings) && (dp == 15))
                    {
                        // Element and Setting are already set here, so the row still names the
                        // setting while both values stay empty.
                        return;
                    }

                    string oldV;
                    string newV;
                    if (this.OldAndNewValToString(node, dpa, out oldV, out newV, recloserType, meta, lang))
                    {
                        row.OldValue = oldV;
                        row.NewValue = newV;
                    }
                }
            }
            else
            {
                row.Element = GetUnknownElementName(DS, DP, lang);
            }
        }

        /// <summary>
        /// Maps any group's DS back to group 1: DS 312 gives groupNo 3 and grp1DS 112. The group
        /// number then picks the path marker in FindProtSettingNode.
        /// </summary>
        private RowRec GetRow_Prot(Msg msg, eCM15RecloserType recloserType, StructTree tree, MellaVan.Data.Metabase meta, eLangs lang)
        {
            var groupNo = (DS / 100);                              //g_nPROT1_DS = 100;
            var grp1DS = DS - ((groupNo - 1) * 100);
            var node = FindProtSettingNode(grp1DS, DP, groupNo, tree);

            RowRec row = new RowRec(msg, lang);
            SetStngsRowVals(node, grp1DS, DP, row, recloserType, tree, meta, lang);
            return row;
        }

        /// <summary>
        /// Extra3 aliases of UDS1AR and UDS3AR are rewritten to the main identifiers first. UDS1AR
        /// then prefers the "Number" output node. Any other case, or a miss, searches the tree
        /// alone, skipping the metabase lookup.
        /// </summary>
        private RowRec GetRow_IOInew(Msg msg, eCM15RecloserType recloserType, StructTree tree, MellaVan.Data.Metabase meta, eLangs lang)
        {
            var ds = DS;
            if (ds == eCM15StructType_Extra3.IOI_UDS1AR)
                ds = eCM15StructType.IOI_UDS1AR;
            if (ds == eCM15StructType_Extra3.IOI_UDS3AR)
                ds = eCM15StructType.IOI_UDS3AR;



            StructTreeNode node = null;

            //ICD-657: UDS IND (split to UDS 4 Fixed OUT)
            //IOI->ПРОГРАММИРУЕМЫЕ ВЫХОДЫ -> ИНДИКАТОР (Исп
            if (ds == eCM15StructType.IOI_UDS1AR)
            {
                node = FindIOIOutputSettingNode(ds, DP, tree);
            }

            if (node == default(StructTreeNode))
            {
                node = FindSettingNode(ds, DP, tree, null);
            }

            RowRec row = new RowRec(msg, lang);
            SetStngsRowVals(node, ds, DP, row, recloserType, tree, meta, lang);
            return row;
        }

        /// <summary>
        /// The 32-bit value packs four 8-bit fields. The first changed field's index plus one
        /// becomes the DP used for lookup; for example, index 2 gives DP 3. At least four bytes
        /// must be stored in each value. The record's own OldVal and NewVal are overwritten with
        /// the extracted field values, so later readers, including ToStorage, see those values.
        /// </summary>
        private RowRec GetRow_TCI_iec104(Msg msg, eCM15RecloserType recloserType, int ds, StructTree tree, MellaVan.Data.Metabase meta, eLangs lang)
        {
            //CM15 PSG.cpp: ValFld_t Src_v4, Dest_v4 = 8bit + 8bit + 8bit + 8bit
            int dp = DP;
            var oldV = BitConverter.ToUInt32(OldVal, 0);
            var newV = BitConverter.ToUInt32(NewVal, 0);
            var changedFldIdx = Iec104CfgFld.GetChangedIndex(oldV, newV);
            if (changedFldIdx >= 0)
            {
                dp = (ushort)(changedFldIdx + 1); // Iec104SettNoInit
                uint? oldSubV = Iec104CfgFld.GetValue(oldV, dp - 1);
                uint? newSubV = Iec104CfgFld.GetValue(newV, dp - 1);

                if (oldSubV != null && newSubV != null)
                {
                    OldVal = BitConverter.GetBytes((uint)oldSubV);
                    NewVal = BitConverter.GetBytes((uint)newSubV);
                }

            }
            StructTreeNode node = FindSettingNode(ds, dp, tree, meta);
            RowRec row = new RowRec(msg, lang);
            SetStngsRowVals(node, ds, dp, row, recloserType, tree, meta, lang);
            return row;
        }

        /// <summary>
        /// Only parameterless messages on the Extra3 EM-settings alias are mapped: the template is
        /// filled with the resolved node's name. In every other case the message and node stay
        /// null, and the row shows the unknown-element text.
        /// </summary>
        private RowRec GetRow_EMSetting(Msg msg, eCM15RecloserType recloserType, StructTree tree, MellaVan.Data.Metabase meta, eLangs lang)
        {
            //EM Settings Change : {1010} {Мощность двигателя: 0.0000 -> 0.1000}
            string ecsMessage = null;
            StructTreeNode node = null;
            var ds = DS;
            var dp = DP;
            if ((msg.Param == 0) && (ds == eCM15StructType_Extra3.EMSetting__EMSetting))
            {
                ds = eCM15StructType.Settings_EMSetting;
                var ecsBaseMsg = msg.MsgVal.Name.GetByLang(lang, false);

                node = FindSettingNode(ds, dp, tree, meta);
                if (node != null)
                {
                    ecsMessage = ecsBaseMsg.Fill(node.Name.GetByLang(lang, false));
                }
            }

            RowRec row = new RowRec(ecsMessage);
            SetStngsRowVals(node, ds, dp, row, recloserType, tree, meta, lang);
            return row;
        }


        /// <summary>
        /// Returns null when the metadata has no ChangeLog message list. Otherwise it dispatches by
        /// event kind to the specialized builders, and the remaining events are resolved through
        /// the DS remapping below.
        /// </summary>
        protected virtual RowRec GetRow(eCM15RecloserType recloserType, Version fwVer, MellaVan.Data.Metabase meta, eLangs lang)
        {
            MsgList messages = meta.GetMsgList(eDevSeries.CM15, eWellknownObjects.ChangeLog);
            if (messages == null) return null;

            var msg = messages.GetMessage(iEvent);
            // An unknown or zero event uses message 0 as a template filled with the raw code, for
            // example the text for code 0 or 999.
            if ((msg == null) || (iEvent == 0))
            {
                msg = messages.GetMessage(0);
                var s = msg.MsgVal.Name.GetByLang(lang, false);
                return new RowRec(s.Fill(iEvent));
            }

            // The default tree depends on the recloser type; events of type Event_IN_Settings use
            // the PhSettings tree instead.
            StructTree tree = StructTreeCache.GetPreloadedStngsTree((int)recloserType, eDevSeries.CM15);
            if (this.Event == eChangeLogMsg.Event_IN_Settings)
            {
                tree = StructTreeCache.GetPreloded(eSysStructs.PhSettings, eDevSeries.CM15);
            }

            // A message Param of 1 means there is no setting to resolve, so only the message text
            // is shown.
            if (msg.Param == 1) //No Parameter (Event)
            {
                return new RowRec(msg, lang);
            }


            //UDS0, UDS1/2, IOI. BLD, RLD ???
            if (this.Event.In(eChangeLogMsg.Event_USD111, eChangeLogMsg.Event_USD222))
            {
                return GetRow_IOI_UDS_event(msg, tree, meta, lang);
            }

            //ЗАЩИТЫ
            if (this.Event == eChangeLogMsg.Job_WriteFlash_new)
            {
                //СМЕНА ИДЕНТИФИКАТОРА ГРУППЫ УСТАВОК: PROT1
                //{Микропроцессорный выключатель РВА/Б-1(-750E)-У1}#{211}
                //===message part===                            ====param1====

                //{Уставки перехода из одного состояния сети в другое} -> {Исп: Т мин, c 1 }
                //===message part2===                                   ====param2====

                return GetRow_Prot(msg, recloserType, tree, meta, lang);
            }


            //UDS0, UDS1/2, IOI. BLD, RLD, messsage param
            if (this.Event == eChangeLogMsg.Event_IOI_I)
            {
                return GetRow_IOInew(msg, recloserType, tree, meta, lang);
            }


            //EM Settings Change : {1010} {Мощность двигателя: 0.0000 -> 0.1000}
            //EM Settings Change : {1011} {Коэффициент выбега: 0.0000 -> 0.1000}
            if (this.Event == eChangeLogMsg.Event_EMInternal)
            {
                return GetRow_EMSetting(msg, recloserType, tree, meta, lang);
            }

            StructTreeNode node = null;
            var ds = DS;
            var dp = DP;
            string changeMsgStr = null;
            // Only the SWITCH, FUNCTION and FROM_WORKSET reasons resolve a node. Any other reason
            // produces a row with a null message and the unknown-element text.
            if (msg.Param.In((int)eChangeReason_cm15.SWITCH, (int)eChangeReason_cm15.FUNCTION, (int)eChangeReason_cm15.FROM_WORKSET))
            {
                // Extra3 aliases are rewritten to the main identifiers so tree and attribute
                // lookups match; the first invert alias maps to IOI_UDSinvert2.
                if (ds == eCM15StructType_Extra3.IOI_UDSinvert1)
                    ds = eCM15StructType.IOI_UDSinvert2;
                if (ds == eCM15StructType_Extra3.IOI_UDS1AR)
                    ds = eCM15StructType.IOI_UDS1AR;
                if (ds == eCM15StructType_Extra3.IOI_UDS2AR)
                    ds = eCM15StructType.IOI_UDS2AR;
                if (ds == eCM15StructType_Extra3.TCI_TCISettings__PsgSetting)
                    ds = eCM15StructType.TCI_TCISettings__PsgSetting;
                if (ds == eCM15StructType_Extra3.IOI_UDS3AR)
                    ds = eCM15StructType.IOI_UDS3AR;
                if (ds == eCM15StructType_Extra3.IOI_UDS4AR)
                    ds = eCM15StructType.IOI_UDS4AR;
                if (ds == eCM15StructType_Extra3.IOI_UDS5AR)
                    ds = eCM15StructType.IOI_UDS5AR;

                if (ds == eCM15StructType_Extra3.EMSetting__EMSetting)
                {
                    ds = eCM15StructType.Settings_EMSetting;
                }
                // The system-time alias becomes Primary__Base DP 1, which SetStngsRowVals formats
                // as a time.
                if (ds == eCM15StructType_Extra3.Primary__SysTime)
                {
                    ds = eCM15StructType.Primary__Base;
                    dp = 1;
                }

                // PsgSetting DP 92 and DP 116 are packed IEC-104 fields, read through the CfgOne
                // and CfgTwo structs respectively.
                if ((ds == eCM15StructType.TCI_TCISettings__PsgSetting) && (dp == 92))
                {
                    return GetRow_TCI_iec104(msg, recloserType, MellaVan.Data.eCM15StructType_Extra.TCI_TCISettings__CfgOne, tree, meta, lang);
                }

                if ((ds == eCM15StructType.TCI_TCISettings__PsgSetting) && (dp == 116))
                {
                    return GetRow_TCI_iec104(msg, recloserType, MellaVan.Data.eCM15StructType_Extra.TCI_TCISettings__CfgTwo, tree, meta, lang);
                }

                var msgStr = msg.MsgVal.Name.GetByLang(lang, false);
                node = FindSettingNode(ds, dp, tree, meta);
                if (node != null)
                {
                    //ICD-657: Three Sensor Section to .Settings.
                    if ((ds >= eCM15StructType.Settings__Base) && (ds <= eCM15StructType.Settings_Sensors))
                    {
                        // Settings__Base DP 27 to 30 produce only the message filled with the node
                        // name, with no element, setting or values.
                        if ((ds == eCM15StructType.Settings__Base) && ((dp > 26) && (dp < 31)))
                        {
                            //Skip unreported changes
                            return new RowRec(msgStr.Fill(node.Name.GetByLang(lang, false)));
                        }

                        // Settings in the Settings__Base to Settings_Sensors range keep the
                        // template unfilled, because SetStngsRowVals rewrites Message from the
                        // node path.
                        changeMsgStr = msgStr;
                    }
                    else
                    {
                        changeMsgStr = msgStr.Fill(node.Name.GetByLang(lang, false));
                    }
                }
            }

            // node may still be null here, in which case SetStngsRowVals writes the
            // unknown-element text.
            RowRec row = new RowRec(changeMsgStr);
            SetStngsRowVals(node, ds, dp, row, recloserType, tree, meta, lang);
            return row;
        }

        /// <summary>
        /// Plain holder for the five display columns, copied into the DataRow by ToVisualTableRow;
        /// unset properties stay null.
        /// </summary>
        protected class RowRec
        {
            /// <summary>
            /// Takes a ready message, which may be null when no template applied.
            /// </summary>
            public RowRec(string changeMsg)
            {
                Message = changeMsg;
            }

            /// <summary>
            /// Uses the message's localized name as is, without filling any placeholders.
            /// </summary>
            public RowRec(Msg msg, eLangs lang)
            {
                Message = msg.MsgVal.Name.GetByLang(lang, false);
            }

            public String Message { get; set; }

            public string Element { get; set; }

            public String Setting { get; set; }

            public String OldValue { get; set; }

            public String NewValue { get; set; }
        }
    }
}
