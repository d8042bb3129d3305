/*
 * Reads one recloser's history from a legacy XML export in two stages: a streaming pass over the
 * nested Node elements, then a finalize pass that places the gathered data into the recloser's
 * session storage. The streaming pass sends each element to a reader for journals, system states,
 * uploaded or downloaded settings, or connection logs. Journals and system states go to temporary
 * files described by info records, settings snapshots stay in memory, and connection logs are kept
 * in a list. In import mode the finalize pass orders the connection logs by time and numbers them
 * as sessions from 1. It uses those numbers to place system states and settings and to choose
 * journal converters. The owning importer (Caller) decides for each element whether to skip it or
 * only add it to its file collector, and it receives progress reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.UDDG;
using OBDETO.Data.TCC;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using OBDETO.RC5.Logs;
using OBDETO.RC5.Wcf.Common;
using OBDETO.RC5.Settings;

namespace OBDETO.Legacy.RC5
{
    /// <summary>
    /// Each instance is tied to one recloser and its importer. Read fills the info lists, and the
    /// finalize step then consumes them.
    /// </summary>
    internal sealed class RC5HistoryReader
    {
        #region Settings

        readonly RecloserNode Recloser;
        readonly LegacyXmlImporter Caller;
        /// <summary>
        /// These are the info records gathered while reading. Journal and system state records
        /// point to temporary files, and settings records hold parsed property data.
        /// </summary>
        readonly List<HistDataInfo> JournalInfos;
        readonly List<SysStateHistInfo> SysStateInfos;
        readonly List<StngsHistInfo> StngsInfos;

        public RC5HistoryReader(RecloserNode recloser, LegacyXmlImporter caller)
        {
            Recloser = recloser;
            Caller = caller;
            // Outside import mode the lists stay null. The finalize pass that reads them returns
            // early in that mode.
            if (caller.MODE_Import)
            {
                JournalInfos = new List<HistDataInfo>();
                SysStateInfos = new List<SysStateHistInfo>();
                StngsInfos = new List<StngsHistInfo>();
            }
        }

        #endregion

        #region Logs

        /// <summary>
        /// Turns the new-format XML produced by RC5DAL.LogFromLegacyXml into the journal class for
        /// the given object kind, and throws for any kind outside the nine listed cases.
        /// ConsolidateJournals only passes kinds that came from ReadLog, and all of those are among
        /// these cases.
        /// </summary>
        static IJournal DeserializeLog(string xml, eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.Rc5Chlog:
                    return Helper.DeserializeFromString<RC5ChangeLog>(xml);
                case eWellknownObjects.Rc5Comlog:
                    return Helper.DeserializeFromString<RC5CommsLog>(xml);        
                case eWellknownObjects.Rc5Evlog:
                    return Helper.DeserializeFromString<RC5EventLog>(xml);
                case eWellknownObjects.Rc5Osclog:
                    return Helper.DeserializeFromString<RC5OscLog>(xml);      
                case eWellknownObjects.Rc5Prplog:
                    return Helper.DeserializeFromString<RC5FaultProfile>(xml);
                case eWellknownObjects.Rc5Trplog:
                    return Helper.DeserializeFromString<RC5LoadProfile>(xml);
                case eWellknownObjects.Rc5Mflog:
                    return Helper.DeserializeFromString<RC5MalfunctionLog>(xml);
                case eWellknownObjects.Rc5Syslog:
                    return Helper.DeserializeFromString<RC5SysLog>(xml);
                case eWellknownObjects.Rc5SysCounters:
                    return Helper.DeserializeFromString<RC5SysCounters>(xml);
                default:
                    throw new Exception(Helper.Fill("Unsupported journal type:{0}", wko));
            }
        }

        #endregion

        #region Read & Save File

        /// <summary>
        /// Stamps the creation, access and write times with the data's own time. Later steps read
        /// the creation time back to stamp the copies they make, so the copies carry the time of
        /// the data rather than the time of the import.
        /// </summary>
        static void TouchFile(string path, DateTime time)
        {
            File.SetCreationTime(path, time);
            File.SetLastAccessTime(path, time);
            File.SetLastWriteTime(path, time);
        }

        #endregion

        #region Read LogsFromLegacyXml

        /// <summary>
        /// Handles one journal element. The three importer checks run in order, and any of them may
        /// consume the element. Otherwise the raw outer XML is stored unchanged in a temporary
        /// file, and ConsolidateJournals converts it later.
        /// </summary>
        void ReadLog(XmlReader reader, eRC5LogTypes logType, eWellknownObjects wko)
        {
            if (Caller.AddFileToCollectorAndSkip(Recloser, reader, eExpDataTypes.Logs, wko))
                return;

            if (Caller.SkipImportIfNeeded(reader, eExpDataTypes.Logs))
                return;

            if (Caller.SkipDataNodeIfNeeded(reader))
                return;

            // Name holds the journal's date text, and Key holds the id that connection log records
            // refer to. Both must be read before ReadOuterXml moves the reader past the element.
            var name = reader["Name"];
            var key = reader["Key"];

            var xml = reader.ReadOuterXml();
            var dirPath = Recloser.GetSpecialDir(wko, true);
            // The file name is Name with invalid path characters replaced by '_'. WriteAllText
            // replaces an earlier file of the same name in that directory.
            var fileName = Helper.Fill("{0}.xml", Helper.ReplaceInvalidPathChars(name, '_'));
            var filePath = Path.Combine(dirPath, fileName);
            File.WriteAllText(filePath, xml);

            // Time gets ParseDateOrDefault's default when Name is not a date. ConsolidateJournals
            // orders the journals of each kind by this value.
            var info = new HistDataInfo
            {
                Key = key,
                Time = Node.ParseDateOrDefault(name),
                TmpPath = filePath,
                Wko = wko,
            };
            JournalInfos.Add(info);

            // Only the read is reported here. The processed report comes once ConsolidateJournals
            // has converted the file and deleted it.
            Caller.ReportProgress_DataRead(Recloser, key, wko, info.Time);
        }

        #endregion

        #region SysStates

        /// <summary>
        /// Decodes a system state node from its binary status property and stores it as a
        /// serialized RC5SysState file. It returns without output when the node, the property or
        /// the decoded object is missing or empty.
        /// </summary>
        void ReadSysState(XmlReader reader)
        {
            if (Caller.AddFileToCollectorAndSkip(Recloser, reader, eExpDataTypes.Settings, eWellknownObjects.Rc5Ssh))
                return;

            if (Caller.SkipImportIfNeeded(reader, eExpDataTypes.Settings))
                return;

            if (Caller.SkipDataNodeIfNeeded(reader))
                return;

            var node = NodeRC5.Read(reader);
            if (node == null)
                return;

            var prop = node.FindProp(ePropType.p2112_System_Status);
            if (prop == null || prop.AsBytes == null || prop.AsBytes.Length == 0)
                return;
            // The bytes go through the DAL converter, and ResponseToObj turns its response into an
            // object. Anything other than an RC5SysState ends processing.
            var response = RC5DAL.DAL_SysStateFromByteArrayToXml_MultiVer(prop.AsBytes, (uint)prop.AsBytes.Length);
            var state = RC5DALHelper.ResponseToObj(response) as RC5SysState;
            if (state == null)
                return;

            // The node name is the capture time. The object stores it as UTC, while the file stamp
            // and the info record keep the parsed value unchanged.
            var time = node.NameAsDate();
            if (time != null)
                state.Time = time.Value.ToUniversalTime();

            // The firmware version string comes from the MPM hardware entry. Without that entry,
            // FwVerMPM keeps its decoded value.
            var info = RC5HwInfos.Create(state, eBuildTypes.Release);
            if (info.MPM != null)
                state.FwVerMPM = info.MPM.VerStr;

            // The recloser's current state is kept on the newest one seen. For example, with
            // states named for 10:00 and 09:00 read in that order, the 09:00 state does not
            // replace the first.
            if (Recloser.LastSysState == null || state.Time > Recloser.LastSysStateTime)
            {
                Recloser.LastSysState = new RC5SysStateWrapper(state);
                Recloser.FirmwareVersion = state.FwVerMPM;
            }

            var dirPath = Recloser.GetSpecialDir(eWellknownObjects.Rc5Ssh, true);
            var fileName = Helper.Fill("{0}.xml", Helper.ReplaceInvalidPathChars(node.Name, '_'));
            var filePath = Path.Combine(dirPath, fileName);
            Helper.Serialize(state, filePath);

            if (time != null)
                TouchFile(filePath, time.Value);

            // A missing time becomes DateTime.MinValue, which places such states first when
            // FinalizeSettings looks for the firmware in effect. ConsolidateJournals uses FwVer to
            // find a converter.
            var smInfo = new SysStateHistInfo
            {
                Key = node.Key,
                Time = time ?? DateTime.MinValue,
                Wko = eWellknownObjects.Rc5Ssh,
                TmpPath = filePath,
                FwVer = (info != null && info.MPM != null) ? info.MPM.Ver : (Version)null,
                FwVerStr = (info != null && info.MPM != null) ? info.MPM.VerStr : null,
                ObjVer = state.DataVersion,
            };
            SysStateInfos.Add(smInfo);

            Caller.ReportProgress_DataRead(Recloser, node.Key, eWellknownObjects.Rc5Ssh, time);
        }

        #endregion

        #region Settings

        /// <summary>
        /// Builds the custom TCC library set from a TCC library node. Labels come from the node's
        /// custom TCC properties and libraries come from its TCC element children. Both are
        /// upper-cased, so "tcc_a" matches "TCC_A". Returns null for a node without children.
        /// </summary>
        RC5TccLibSettings ReadTCCs(Node node)
        {
            if (!node.HasChildren)
                return null;

            var tccLibs = new Dictionary<string, TCCLibrary>();
            var libLabels = new Dictionary<string, int>();
            foreach (var prop in node.Props)
            {
                if (prop.Is(ePropType.p2091_Custom_TCC_object))
                {
                    // Each non-empty label maps to its property OrderNo. A repeated label makes
                    // Dictionary.Add throw.
                    var label = prop.AsString.ToUpper();
                    if (!Helper.IsEmpty(label))
                        libLabels.Add(label, prop.OrderNo);
                }
            }
            foreach (var subNode in node.Childs)
            {
                if (!subNode.Is(eNodeType.n6184_OBDETO_TCC_Element))
                    continue;
                if (!subNode.HasProps)
                    continue;

                // Children without properties, and children for which ReadTCCLibrary returns null,
                // are left out. A repeated key throws.
                var tccLib = LegacyXmlImporter.ReadTCCLibrary(subNode);
                if (tccLib != null)
                    tccLibs.Add(subNode.Key.ToUpper(), tccLib);
            }

            var result = new RC5TccLibSettings();
            result.Libs = new List<RC5TccLib>();
            // A label with no library of the same key throws KeyNotFoundException. The slot number
            // is OrderNo plus 3, so OrderNo 0 gives 3.
            foreach (var item in libLabels)
            {
                var tccLib = tccLibs[item.Key];
                var res = RC5TccLib.FromTCCLibrary(tccLib, item.Value + 3);
                result.Libs.Add(res);
            }
            return result;
        }

        /// <summary>
        /// Parses one settings snapshot node. Each section child is offered to the importer's file
        /// collector with a fixed number for its kind. In import mode the section's properties are
        /// added to info.NodeId_x_Prop, and sections with their own storage file record their key
        /// in info.Wko_x_Key under the object kind of that file.
        /// </summary>
        void ReadSettings(XmlReader reader, bool isUpload)
        {
            var node = NodeRC5.Read(reader);
            if (!node.HasChildren)
                return;

            // The node name is the snapshot time. A name that is not a date gives
            // DateTime.MinValue, and FinalizeSettings drops such snapshots.
            var name_asDT = node.NameAsDate();

            // This tree maps node ids to settings fields. FinalizeSettings fetches the same
            // preloaded tree again.
            var tree = StructTreeCache.GetPreloadedStngsTree(Recloser.RCType, eDevSeries.ACRMS);
            RC5TccLibSettings tccs = null;
            UDDGData uddg = null;
            StngsHistInfo info = null;
            if (Caller.MODE_Import)
                info = new StngsHistInfo(node.Key, name_asDT ?? DateTime.MinValue, isUpload);
            foreach (var subNode in node.Childs)
            {
                // Each section is marked as history data before its reader runs.
                subNode.IsHistory = true;
                if (subNode.Is(eNodeType.n2305_Configuration_setting) || subNode.Is(eNodeType.n2060_System_settings))
                {
                    // Configuration and system settings both land in the same property map, but
                    // only the system settings section registers the Rc5StngsAll key. A snapshot
                    // with configuration settings alone therefore creates no entry.
                    if (subNode.Is(eNodeType.n2305_Configuration_setting))
                    {
                        Caller.AddFileToCollector(Recloser, subNode, eExpDataTypes.Settings, 1024L);
                        if (Caller.MODE_Import)
                        {
                            LegacyXmlReaderRC5.ReadSysSettings(subNode, tree, ref info.NodeId_x_Prop);
                            Caller.ReportProgress_DataRead(Recloser, subNode.Key, eWellknownObjects.Rc5StngsAll, name_asDT);
                        }
                    }
                    else if (subNode.Is(eNodeType.n2060_System_settings))
                    {
                        Caller.AddFileToCollector(Recloser, subNode, eExpDataTypes.Settings, 8192L);
                        if (Caller.MODE_Import)
                        {
                            LegacyXmlReaderRC5.ReadSysSettings(subNode, tree, ref info.NodeId_x_Prop);
                            Caller.ReportProgress_DataRead(Recloser, subNode.Key, eWellknownObjects.Rc5StngsAll, name_asDT);
                            info.Wko_x_Key.Add(eWellknownObjects.Rc5StngsAll, subNode.Key);
                        }
                    }
                }
                else if (subNode.Is(eNodeType.n2308_AGT_settings))
                {
                    // AGT settings and the TCC library add data but register no key, so they are
                    // kept only when another section is present.
                    if (Caller.MODE_Import)
                    {
                        LegacyXmlReaderRC5.ReadAGTSettings(subNode, tree, ref info.NodeId_x_Prop);
                    }
                }
                else if (subNode.Is(eNodeType.n2307_Prot_settings))
                {
                    Caller.AddFileToCollector(Recloser, subNode, eExpDataTypes.Settings, 153600L);
                    if (Caller.MODE_Import)
                    {
                        LegacyXmlReaderRC5.ReadProtSettings(subNode, tree, ref info.NodeId_x_Prop);
                        info.Wko_x_Key.Add(eWellknownObjects.Rc5StngsProt, subNode.Key);
                        Caller.ReportProgress_DataRead(Recloser, subNode.Key, eWellknownObjects.Rc5StngsProt, name_asDT);
                    }
                }
                else if (subNode.Is(eNodeType.n2059_SCADA_IO))
                {
                    Caller.AddFileToCollector(Recloser, subNode, eExpDataTypes.Settings, 66560L);
                    if (Caller.MODE_Import)
                    {
                        LegacyXmlReaderRC5.ReadCommsSettings(subNode, tree, ref info.NodeId_x_Prop);
                        info.Wko_x_Key.Add(eWellknownObjects.Rc5StngsComms, subNode.Key);
                        Caller.ReportProgress_DataRead(Recloser, subNode.Key, eWellknownObjects.Rc5StngsComms, name_asDT);
                    }
                }
                else if (subNode.Is(eNodeType.n5018_Prot_TCC_Library))
                {
                    if (Caller.MODE_Import)
                    {
                        tccs = ReadTCCs(subNode);
                    }
                }
                else if (subNode.Is(eNodeType.n2064_SSC))
                {
                    Caller.AddFileToCollector(Recloser, subNode, eExpDataTypes.Settings, 102400L);
                    if (Caller.MODE_Import)
                    {
                        // The UDDG data is held until the loop ends and is attached to the
                        // settings object only if the snapshot is kept.
                        uddg = Caller.ReadUDDGData(subNode);
                        info.Wko_x_Key.Add(eWellknownObjects.Rc5StngsGroups, subNode.Key);
                        Caller.ReportProgress_DataRead(Recloser, subNode.Key, eWellknownObjects.Rc5StngsGroups, name_asDT);
                    }
                }
            }

            if (Caller.MODE_Import)
            {
                // A snapshot with no registered section is discarded here, before a settings
                // object is built.
                if (info.Wko_x_Key.Count == 0)
                    return;

                // The settings object starts empty apart from TCCs and UDDG. The collected
                // properties are applied later in FinalizeSettings, together with the firmware
                // version in effect.
                var st = new RC5Settings(0, 0d, (eRC5RecloserType)Recloser.RCType, Caller.Meta, eCMSettingsKinds.Default);
                if (tccs != null)
                    st.SetTCCs(tccs);
                if (uddg != null)
                    st.SetUDDG(uddg);
                info.Settings = st;
                
                StngsInfos.Add(info);
            }
        }

        /// <summary>
        /// Passes isUpload false. This sends the snapshot to download paths and makes it a
        /// candidate for the basic settings copy in FinalizeSettings.
        /// </summary>
        void ReadDownloadedSettings(XmlReader reader)
        {
            if (Caller.SkipImportIfNeeded(reader, eExpDataTypes.Settings))
                return;
            ReadSettings(reader, false);
        }

        /// <summary>
        /// Passes isUpload true. This sends the snapshot to upload paths, and such snapshots never
        /// become basic settings.
        /// </summary>
        void ReadUploadedSettings(XmlReader reader)
        {
            if (Caller.SkipImportIfNeeded(reader, eExpDataTypes.Settings))
                return;
            ReadSettings(reader, true);
        }

        #endregion

        #region ConnLogs

        /// <summary>
        /// Parses a connection log node into one session. Returns null when the node is skipped,
        /// missing or has no properties, and such logs take no session number.
        /// </summary>
        ConnLogRC5 ReadConnLog(XmlReader reader)
        {
            if (Caller.AddFileToCollectorAndSkip(Recloser, reader, eExpDataTypes.Settings, eWellknownObjects.Rc5Cllog))
                return null;

            if (Caller.SkipImportIfNeeded(reader, eExpDataTypes.Settings))
                return null;

            if (Caller.SkipDataNodeIfNeeded(reader))
                return null;


            var node = NodeRC5.Read(reader);
            if (node == null || !node.HasProps)
                return null;

            // Time falls back to DateTime.MinValue, which orders the log first in FinalizeHistory.
            var log = new ConnLogRC5
            {
                Time = node.NameAsDate() ?? DateTime.MinValue,
                Id = node.Key,
            };
            
            // Properties that share an OrderNo form one record, ordered by that number. For
            // example, properties with OrderNo 2, 0, 2 yield records at Pos 0 and Pos 2.
            var groupedProps = node.Props.GroupBy(o => o.OrderNo).OrderBy(o => o.Key);
            foreach (var group in groupedProps)
            {
                var rec = new ConnLogRecRC5();
                rec.Pos = group.Key;
                foreach (var prop in group)
                {
                    if (prop.Is(ePropType.p2120_Connection_log_date_ant_time))
                    {

                    }
                    else if (prop.Is(ePropType.p2121_Connection_log_event))
                    {
                        // Numeric values arrive as doubles and are truncated to int.
                        rec.Event = (int)prop.AsDouble;
                    }
                    else if (prop.Is(ePropType.p2122_Connection_log_additional_data))
                    {
                        // DataId holds the key of a data node read in this session. GetSessId and
                        // ConsolidateJournals match item keys against it.
                        rec.DataId = prop.AsString;
                    }
                    else if (prop.Is(ePropType.p2123_Connection_log_reason_of_the_error))
                    {
                        rec.ErrorReason = (int)prop.AsDouble;
                    }
                }
                // Records is created on first use. Because the node has properties, a returned log
                // always has at least one record.
                if (log.Records == null)
                    log.Records = new List<ConnLogRecRC5>();
                log.Records.Add(rec);
            }

            Caller.ReportProgress_DataRead(Recloser, node.Key, eWellknownObjects.Rc5Cllog, log.Time);
            // The log is reported as processed at once, because connection logs have no later
            // finalize step.
            Caller.ReportProgress_DataProcessed(node.Key);
            return log;
        }

        /// <summary>
        /// Conditional("DEBUG") removes calls to this method in builds without the DEBUG symbol.
        /// The method serializes all collected logs into a single file in the connection log
        /// directory.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        void TestSaveConnLog(List<ConnLogRC5> logs)
        {
            if (logs == null || logs.Count == 0)
                return;

            var tmpDir = Recloser.GetSpecialDir(eWellknownObjects.Rc5Cllog, true);
            var connLogPath = Path.Combine(tmpDir, "connlog.legacy.xml");
            Helper.Serialize(logs, connLogPath);
        }

        /// <summary>
        /// Returns the 1-based position of the first log whose records name dataKey, or null. Empty
        /// logs still take a position: with logs [A, empty, C] and the key only in C, the result is
        /// 3. The positions match session numbers only in the time order that FinalizeHistory gives
        /// the list.
        /// </summary>
        static int? GetSessId(List<ConnLogRC5> logs, string dataKey)
        {
            int sessId = 0;
            foreach (var log in logs)
            {
                sessId++;
                if (log.IsEmpty)
                    continue;
                var record = log.Records.FirstOrDefault(o => o.DataId == dataKey);
                if (record != null)
                    return sessId;
            }
            return null;
        }

        /// <summary>
        /// Moves each sys state file into the download slot of its session, with the first free
        /// sequence starting at 0, and
        /// then copies the file of the highest session found as the current sys state. Items not
        /// named by any connection log stay at their temporary path.
        /// </summary>
        void FinalizeSysStates(List<ConnLogRC5> connLogs)
        {
            // Starts below any session number. Because numbers start at 1, a value above 0 means
            // at least one file was moved.
            int lastSessId = -1;
            foreach (var info in SysStateInfos)
            {
                var connLogSessId = GetSessId(connLogs, info.Key);
                if (connLogSessId != null)
                {
                    var srcPath = info.TmpPath;
                    // Probes sequence numbers upward until it finds a free slot. With slots 0 and
                    // 1 taken, the file goes to slot 2.
                    var propSeq = 0;
                    var dstPath = Recloser.GetDownloadPath(connLogSessId.Value, propSeq, eWellknownObjects.Rc5Ssh, false);
                    while (File.Exists(dstPath))
                        dstPath = Recloser.GetDownloadPath(connLogSessId.Value, ++propSeq, eWellknownObjects.Rc5Ssh, false);

                    File.Move(srcPath, dstPath);
                    lastSessId = Math.Max(lastSessId, connLogSessId.Value);
                }
                // Progress is reported for every state, whether matched or not.
                Caller.ReportProgress_DataProcessed(info.Key);
            }
            if (lastSessId > 0)
            {
                // Only slot 0 of the highest session is copied, so nothing is copied when that
                // slot is missing. The copy overwrites the current file and takes the creation
                // time of its source.
                var lastPath = Recloser.GetDownloadPath(lastSessId, 0, eWellknownObjects.Rc5Ssh, false);
                if (File.Exists(lastPath))
                {
                    var lastSysStatePath = Recloser.GetLastSysStatePath();
                    File.Copy(lastPath, lastSysStatePath, true);
                    var time = File.GetCreationTime(lastPath);
                    TouchFile(lastSysStatePath, time);
                }
            }
        }

        /// <summary>
        /// Applies each settings snapshot in time order and writes the snapshots matched to a
        /// session as history files. It then copies the newest downloaded file of each section to
        /// the basic settings path. Sequence numbers count sections, not snapshots, and uploads and
        /// downloads keep separate counters that restart at 1 when the session changes.
        /// </summary>
        void FinalizeSettings(List<ConnLogRC5> connLogs)
        {
            int sSess = 0;
            int ssSess = 0;
            int? lastId = null;
            int? lastSId = null;

            var latestSettings = new Dictionary<eWellknownObjects, StngsLastInfo>();
            foreach (var info in StngsInfos.OrderBy(o => o.Time))
            {
                // Snapshots without a date, a settings object or registered sections are skipped
                // and keep their data.
                if (info.Time == DateTime.MinValue)
                    continue;

                if (info.Settings == null)
                    continue;

                if (info.Wko_x_Key.Count == 0)
                    continue;


                //устанавливаем версию прошивки в данные до мержа, чтобы было строить дифы на уровне прошивки
                var fwSysstate = SysStateInfos.OrderBy(o => o.Time).Where(o => o.Time <= info.Time).LastOrDefault();
                var fwv = fwSysstate == null ? null : fwSysstate.FwVer;
                var fwvs = fwSysstate == null ? null : fwSysstate.FwVerStr;

                var curSettings = (RC5Settings)info.Settings;
                var tree = StructTreeCache.GetPreloadedStngsTree(Recloser.RCType, eDevSeries.ACRMS);
                // Properties are applied to the settings object before MergeChanges runs, using
                // the same tree that ReadSettings used.
                LegacyXmlReaderRC5.SetRecloserSettings(curSettings, tree, info.NodeId_x_Prop, fwv);
                curSettings.MergeChanges(Recloser.RCType, fwvs);

                // A snapshot named by no connection log is merged but not saved.
                var connLogSessId = GetSessId(connLogs, info.Key);
                if (connLogSessId != null)
                {
                    var sess = new Dictionary<eWellknownObjects, string>();
                    foreach (var wko in info.Wko_x_Key.Keys)
                    {
                        // For example, two downloaded snapshots in session 4 with two sections
                        // each get sequence numbers 1 and 2, then 3 and 4. A later download from
                        // session 5 restarts at 1.
                        if (info.IsUpload)
                        {
                            if (lastId != null && lastId.Value == connLogSessId)
                                ssSess++;
                            else
                            {
                                ssSess = 1;
                                lastId = connLogSessId;
                            }
                            var path = Recloser.GetUploadPath(connLogSessId.Value, ssSess, wko, true);
                            sess.Add(wko, path);
                        }
                        else
                        {
                            if (lastSId != null && lastSId == connLogSessId)
                                sSess++;
                            else
                            {
                                sSess = 1;
                                lastSId = connLogSessId;
                            }
                            var path = Recloser.GetDownloadPath(connLogSessId.Value, sSess, wko, true);
                            sess.Add(wko, path);

                            // For each section, a later session wins, and within the same session
                            // a later snapshot time wins. Uploaded snapshots never enter this
                            // table.
                            if (!latestSettings.ContainsKey(wko))
                            {
                                latestSettings.Add(wko, new StngsLastInfo(connLogSessId.Value,
                                    info.Time, wko, path, sSess));
                            }
                            else
                            {
                                var last = latestSettings[wko];
                                if (last.SessId < connLogSessId
                                    || (last.SessId == connLogSessId && last.Time < info.Time))
                                {
                                    latestSettings[wko] = new StngsLastInfo(connLogSessId.Value, info.Time,
                                        wko, path, sSess);
                                }
                            }
                        }
                    }
                    // The files are written to the chosen paths and then stamped with the snapshot
                    // time, so the basic settings copy below can take that time over.
                    curSettings.SaveAsHistory(sess, fwvs, info.Time);
                    foreach (var path in sess.Values)
                    {
                        if (!Helper.IsEmpty(path))
                        {
                            if (File.Exists(path))
                                TouchFile(path, info.Time);
                        }
                    }
                    Caller.ReportProgress_DataProcessed(info.Wko_x_Key.Values.ToArray());

                    // The parsed data is released once saved, while the info record itself stays
                    // in the list.
                    info.Settings = null;
                    info.NodeId_x_Prop.Clear();
                    info.Wko_x_Key.Clear();

                }

            }
            // A section whose chosen file was not written is left out. File.Copy without overwrite
            // throws IOException if the basic settings file already exists.
            foreach (var item in latestSettings)
            {
                var stngsInfo = item.Value;
                var destPath = Recloser.GetSettingPath(stngsInfo.Wko, eCMSettingsKinds.Basic, true);
                if (File.Exists(stngsInfo.DownloadPath))
                {
                    File.Copy(stngsInfo.DownloadPath, destPath);
                    var time = File.GetCreationTime(stngsInfo.DownloadPath);
                    TouchFile(destPath, time);
                }
            }
        }

        /// <summary>
        /// Converts each stored legacy journal to the new format and saves its records into the
        /// recloser's last journal of that kind. Journals are taken per kind in time order, so the
        /// oldest ones reach storage first.
        /// </summary>
        void ConsolidateJournals(List<ConnLogRC5> connLogs)
        {
            foreach (var items in JournalInfos.GroupBy(o => o.Wko))
            {
                if (items.Count() == 0)
                    continue;

                var wko = items.Key;
                var dirPath = Recloser.GetSpecialDir(wko, true);

                foreach (var info in items.OrderBy(o => o.Time))
                {
                    string eventsPath = null;
                    
                    // The session is the first non-empty log that names this journal. Within it,
                    // the first record naming a known system state picks the converter directory
                    // from that state's firmware version. The search stops there even when
                    // FindConverter returns null.
                    var connLog = connLogs.FirstOrDefault(
                        o => !o.IsEmpty && o.Records.Exists(r => r.DataId == info.Key));
                    if (connLog != null)
                    {
                        foreach (var rec in connLog.Records)
                        {
                            var sm = this.SysStateInfos.FirstOrDefault(o => o.Key == rec.DataId);
                            if (sm != null)
                            {
                                var comms = RC5DALHelper.FindConverter(sm.FwVer, PathService.TELCOMMSDir);
                                if (comms == null)
                                    break;
                                eventsPath = comms.Path;
                                break;
                            }    
                        }
                    }

                    // eventsPath stays null when no session, state or converter was found, and the
                    // conversion then runs without it.
                    var xml = File.ReadAllText(info.TmpPath);
                    var legacyLogType = RC5DALHelper.ConvertToLogType(wko);
                    var fromLegacy = RC5DAL.LogFromLegacyXml(legacyLogType, xml, eventsPath);
                    // An empty conversion result stores nothing, but the temporary file is still
                    // deleted and the journal is still reported as processed.
                    if (!Helper.IsEmpty(fromLegacy))
                    {
                        var log = DeserializeLog(fromLegacy, wko);
                        if (log != null)
                        {
                            var path = Recloser.GetLastJournalPath(wko);
                            log.SplitLastJournalIfNeeded(Recloser);
                            log.SaveRecordsToStorage(path, false);
                        }
                    }

                   File.Delete(info.TmpPath);
                   Caller.ReportProgress_DataProcessed(info.Key);
                }
            }
        }

        /// <summary>
        /// Runs after the whole document has been read, because connection logs may appear anywhere
        /// among the other nodes. Items can only be matched to sessions once all the logs are
        /// known.
        /// </summary>
        void FinalizeHistory(List<ConnLogRC5> connLogs)
        {
            if (!Caller.MODE_Import)
                return;

            //assumption - sessions must be ordered by time!!!
            var logs = connLogs.OrderBy(o => o.Time).ToList();
            // MaxSessionId equals the log count, which is the highest number GetSessId can return.
            // LastConnectTime is the latest log time.
            if (logs.Count > 0)
            {
                Recloser.MaxSessionId = logs.Count;
                Recloser.LastConnectTime = logs.Last().Time;
            }
            // System states and settings are finalized only when settings import is requested, and
            // journals only when log import is requested.
            if (Caller.IsNeedImport(eExpDataTypes.Settings))
            {
                FinalizeSysStates(logs);
                FinalizeSettings(logs);
            }
            if (Caller.IsNeedImport(eExpDataTypes.Logs))
                ConsolidateJournals(logs);
        }

        #endregion

        /// <summary>
        /// Entry point. In import mode the DAL is initialized first, because system state decoding
        /// and journal conversion both go through it.
        /// </summary>
        public void Read(XmlReader reader)
        {
            if (Caller.MODE_Import)
                RC5DAL.Init(PathService.CommSrvDir, PathService.RCObjConvertersPath);
            var connLogs = new List<ConnLogRC5>();
            // The two ReadToDescendant calls move from the root to the first Node inside the first
            // Node, so items are read at the second Node level. Without that structure nothing is
            // read or finalized.
            if (reader.ReadToDescendant("Node") && reader.ReadToDescendant("Node"))
            {
                // Each branch consumes the current element, so the loop always advances, and
                // content that matches no branch is skipped. The type checks are tried in order
                // and the first match wins.
                do
                {
                    if (Node.IsLoadProfile(reader))
                    {
                        ReadLog(reader, eRC5LogTypes.TrendProfile, eWellknownObjects.Rc5Trplog);
                    }
                    else if (Node.IsChangeLog(reader))
                    {
                        ReadLog(reader, eRC5LogTypes.ChangeLog, eWellknownObjects.Rc5Chlog);
                    }
                    else if (Node.IsEventLog(reader))
                    {
                        ReadLog(reader, eRC5LogTypes.EventLog, eWellknownObjects.Rc5Evlog);
                    }
                    else if (Node.IsMalfunctionLog(reader))
                    {
                        ReadLog(reader, eRC5LogTypes.MalfunctionLog, eWellknownObjects.Rc5Mflog);
                    }
                    else if (Node.IsFaultProfile(reader))
                    {
                        ReadLog(reader, eRC5LogTypes.FaultProfile, eWellknownObjects.Rc5Prplog);
                    }
                    else if (Node.IsCommsLog(reader))
                    {
                        ReadLog(reader, eRC5LogTypes.CommsLog, eWellknownObjects.Rc5Comlog);
                    }
                    else if (Node.IsSysState(reader))
                    {
                        ReadSysState(reader);
                    }
                    else if (Node.IsUploadedSettings(reader))
                    {
                        ReadUploadedSettings(reader);
                    }
                    else if (Node.IsDownloadedSettings(reader))
                    {
                        ReadDownloadedSettings(reader);
                    }
                    else if (NodeRC5.IsConnectionLog(reader))
                    {
                        // Only parsed connection logs are kept. The nulls returned for skipped or
                        // empty nodes are dropped.
                        var log = ReadConnLog(reader);
                        if (log != null)
                            connLogs.Add(log);
                    }
                    else
                    {
                        reader.Skip();
                    }
                } while (!reader.EOF);
                if (Caller.MODE_Import)
                    FinalizeHistory(connLogs);
            }
        }

    }
}
