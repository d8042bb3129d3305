using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using CYDENOR.Common;
using OBDETO.CM15;
using OBDETO.CM15.Logs;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.UDDG;
using System.Diagnostics;

namespace OBDETO.Legacy.CM15
{
    /// <summary>
    /// Импорт истории работы реклоузера из экспорта трассировки
    /// </summary>
    internal sealed class CM15HistoryReader
    {
        private readonly RecloserNode Recloser;
        /// <summary>
        /// Импортер, вызвавший чтение
        /// </summary>
        private readonly LegacyXmlImporter Caller;
        /// <summary>
        /// Информация о файлах журналов
        /// </summary>
        private readonly List<HistDataInfo> JournalInfos;
        /// <summary>
        /// Информация о файлах состояний
        /// </summary>
        private readonly List<SysStateHistInfo> SysStateInfos;
        /// <summary>
        /// Информация о файлах настроек
        /// </summary>
        private readonly List<StngsHistInfo> StngsInfos;

        /// <summary>
        /// The working lists exist only in import mode. In statistics mode every read path returns
        /// early, before the lists would be touched.
        /// </summary>
        public CM15HistoryReader(RecloserNode recloser, LegacyXmlImporter caller)
        {
            Recloser = recloser;
            Caller = caller;

            if (Caller.MODE_Import)
            {
                JournalInfos = new List<HistDataInfo>();
                SysStateInfos = new List<SysStateHistInfo>();
                StngsInfos = new List<StngsHistInfo>();
            }
        }
        
        /// <summary>
        /// Десериализовать лог
        /// </summary>
        private static IJournal DeserializeLog(string path, eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.wkoChangeLog:
                    return Helper.DeserializeFromFile<CM15ChangeLog>(path);

                case eWellknownObjects.wkoCommunicationsLog:
                    return Helper.DeserializeFromFile<CM15CommsLog>(path);

                case eWellknownObjects.wkoEventLog:
                    return Helper.DeserializeFromFile<CM15EventLog>(path);

                case eWellknownObjects.wkoFaultProfile:
                    return Helper.DeserializeFromFile<CM15FaultProfile>(path);

                case eWellknownObjects.wkoLoadProfile:
                    return Helper.DeserializeFromFile<CM15LoadProfile>(path);

                case eWellknownObjects.wkoMalfunctionLog:
                    return Helper.DeserializeFromFile<CM15MalfunctionLog>(path);

                case eWellknownObjects.wkoEnergyMeterLog:
                    return Helper.DeserializeFromFile<CM15EnergyMeterLog>(path);

                case eWellknownObjects.wkoEnergyMeterEventLog:
                    return Helper.DeserializeFromFile<CM15EnergyMeterEventLog>(path);

                case eWellknownObjects.wkoEnergyMeterChangeLog:
                    return Helper.DeserializeFromFile<CM15EnergyMeterChangeLog>(path);

                case eWellknownObjects.wkoEnergyMeterMonthlyLog:
                    return Helper.DeserializeFromFile<CM15EnergyMeterMonthlyLog>(path);

                default:
                    throw new Exception(Helper.Fill("Unsupported journal type:{0}", wko));
            }
        }

        /// <summary>
        /// Установить дату файла
        /// </summary>
        private static void TouchFile(string path, DateTime time)
        {
            // All three timestamps are set so the file's dates match the device data time instead
            // of the import time.
            File.SetCreationTime(path, time);
            File.SetLastAccessTime(path, time);
            File.SetLastWriteTime(path, time);
        }
        
        /// <summary>
        /// Прочитать журнал и сложить его во временный файл
        /// </summary>
        private void ReadLog(XmlReader reader, eWellknownObjects wko)
        {
            //только для статистики
            if (Caller.AddFileToCollectorAndSkip(Recloser, reader, eExpDataTypes.LOG, wko))
                return;

            //прочитать только то что задано
            if (Caller.MODE_Import && !Caller.IsNeedImport(eExpDataTypes.LOG))
                return;

            //пропустить, если пользователь задал вычитку не за весь период времени
            if (Caller.SkipDataNodeIfNeeded(reader))
                return;

            //время выгрузки записей журнала
            string time = reader["Name"];

            //информация о текущем уровне, нужна ключевая информация с выгружаемой записью
            string dataKey = reader["Key"];

            NodeCM15 node = NodeCM15.Read(reader);
            if (!node.HasProps)
                return;

            //копируем записи журнала во временный файл
            List<byte[]> bytes = (from o in node.Props select o.AsBytes).ToList();

            //будем сначала писать во временное хранилище, т.к. сейчас еще не..
            //.. знаем всех данных о конфигурации реклоузера, - мы же вначале читаем всю историю!
            var destDir = Recloser.GetSpecialDir(wko, true);

            // The node name is a timestamp; characters invalid in a path become '_'. Two nodes of
            // the same type with the same name write to the same file, and the later one
            // overwrites the earlier.
            var fileName = Helper.Fill("{0}.xml",
                    Helper.ReplaceInvalidPathChars(time, '_'));

            var destFile = Path.Combine(destDir, fileName);

            switch (wko)
            {
                case eWellknownObjects.wkoEventLog:
                    var evLog = new CM15EventLog();
                    evLog.AddRecords(bytes);
                    Helper.Serialize(evLog, destFile);
                    break;

                case eWellknownObjects.wkoCommunicationsLog:
                    var comms = new CM15CommsLog();
                    comms.AddRecords(bytes);
                    Helper.Serialize(comms, destFile);
                    break;

                case eWellknownObjects.wkoMalfunctionLog:
                    var malf = new CM15MalfunctionLog();
                    malf.AddRecords(bytes);
                    Helper.Serialize(malf, destFile);
                    break;

                case eWellknownObjects.wkoLoadProfile:
                    var profile = new CM15LoadProfile();
                    profile.AddRecords(bytes);
                    Helper.Serialize(profile, destFile);
                    break;

                case eWellknownObjects.wkoFaultProfile:
                    var faultProf = new CM15FaultProfile();
                    faultProf.AddRecords(bytes);
                    Helper.Serialize(faultProf, destFile);
                    break;

                case eWellknownObjects.wkoChangeLog:
                    var log = new CM15ChangeLog();
                    log.AddRecords(bytes);
                    Helper.Serialize(log, destFile);
                    break;

                case eWellknownObjects.wkoEnergyMeterChangeLog:
                    var meterChangeLog = new CM15EnergyMeterChangeLog();
                    meterChangeLog.AddRecords(bytes);
                    Helper.Serialize(meterChangeLog, destFile);
                    break;

                case eWellknownObjects.wkoEnergyMeterEventLog:
                    var meterEventLog = new CM15EnergyMeterEventLog();
                    meterEventLog.AddRecords(bytes);
                    Helper.Serialize(meterEventLog, destFile);
                    break;

                case eWellknownObjects.wkoEnergyMeterLog:
                    var meterLog = new CM15EnergyMeterLog();
                    meterLog.AddRecords(bytes);
                    Helper.Serialize(meterLog, destFile);
                    break;

                case eWellknownObjects.wkoEnergyMeterMonthlyLog:
                    var meterMonthlyLog = new CM15EnergyMeterMonthlyLog();
                    meterMonthlyLog.AddRecords(bytes);
                    Helper.Serialize(meterMonthlyLog, destFile);
                    break;
            }

            var info = new HistDataInfo
            {
                Key = dataKey,
                Time = Node.ParseDateOrDefault(time),
                TmpPath = destFile,
                Wko = wko
            };
            JournalInfos.Add(info);

            Caller.ReportProgress_DataRead(Recloser, dataKey, wko, info.Time);
        }

        /// <summary>
        /// Прочитать состояние
        /// </summary>
        private void ReadSysState(XmlReader reader)
        {
            //только для статистики
            if (Caller.AddFileToCollectorAndSkip(Recloser, reader, eExpDataTypes.STATE, eWellknownObjects.wkoSysState))
                return;

            //прочитать только то что задано
            if (Caller.MODE_Import && !Caller.IsNeedImport(eExpDataTypes.STATE))
                return;

            //пропустить, если пользователь задал вычитку не за весь период времени
            if (Caller.SkipDataNodeIfNeeded(reader))
                return;

            var node = NodeCM15.Read(reader);
            if (node == null)
                return;

            var sysStateProp = node.FindProp(ePropType.p2124_FCM_System_status);
            if (sysStateProp == null || sysStateProp.AsBytes == null || sysStateProp.AsBytes.Length == 0)
                return;

            var data = sysStateProp.AsBytes;
            var sysState = CM15SysState.Create(data, Recloser.RCType, Recloser.SubFunctionality);
            if (sysState == null)
                return;

            var time = node.NameAsDate();
            if (time.HasValue)
                sysState.Time = time.Value.ToUniversalTime();

            //определим версию прошивки, если текущее состояние "пустое" или сохраняемое состояние..
            //..новее текущего
                
            var fw = sysState.GetFwVer();

            // The newest state by time replaces the cached last state and firmware version. A
            // state with no parseable name keeps its default time and replaces the cache only when
            // no state is set yet.
            if (Recloser.LastSysState == null || sysState.Time > Recloser.LastSysStateTime)
            {
                Recloser.LastSysState = new CM15SysStateWrapper(sysState);

                // Falls back to the raw version string when it cannot be parsed into a version
                // object.
                Recloser.FirmwareVersion = (fw == null)
                    ? sysState.FwVerStr
                    : fw.ToString();
            }

            //запись во временный файл
            string path = Recloser.GetSpecialDir(eWellknownObjects.wkoSysState, true);

            string fileName = Helper.Fill("{0}.zip", 
                Helper.ReplaceInvalidPathChars(node.Name, '_'));

            string tmpEntry = Path.Combine(path, fileName);
                
            //XML
            CMFilename.Save(sysState, tmpEntry, eWellknownObjects.wkoSysState, time);

            //BINARY
            CMFilename.ZipAdd(data, tmpEntry, CMFilename.GetBinaryZipEntryName(eWellknownObjects.wkoSysState, null), time);

            //проставить дату файла
            if (time.HasValue)
                TouchFile(tmpEntry, time.Value);
           
            var info = new SysStateHistInfo
            {
                Key = node.Key,
                Time = time ?? DateTime.MinValue,   //минимальное время, если не определено
                Wko = eWellknownObjects.wkoSysState,
                TmpPath = tmpEntry,
                FwVer = fw,
                FwVerStr = sysState.FwVerStr,
                ObjVer = sysState.ObjVersion
            };        

            SysStateInfos.Add(info);
                        
            Caller.ReportProgress_DataRead(Recloser, node.Key, eWellknownObjects.wkoSysState, time);
        }
        
        private UDDGData ReadUDDGData(Node node)
        {
            return null;
        }
        
        /// <summary>
        /// Прочитать установки
        /// </summary>
        private void ReadSettings(XmlReader reader, bool isUpload)
        {
            //current reader node deserialize to node_tmp
            NodeCM15 node_tmp = NodeCM15.Read(reader);

            if (!node_tmp.HasChildren)
                return;

            //дата выгрузки настроек из прибора
            var time = node_tmp.NameAsDate();

            //словарь типовых настроек в текущей прошивке (общий для всех прочитанных настроек)
            var defStngs = StructTreeCache.GetPreloadedStngsTree(this.Recloser.RCType, eDevSeries.CM15);

            UDDGData uddgData = null;

            StngsHistInfo info = null;

            // info is created only in import mode. Every later use of info below is guarded by
            // MODE_Import for that reason.
            if (Caller.MODE_Import)
                info = new StngsHistInfo(node_tmp.Key, time ?? DateTime.MinValue, isUpload);

            foreach (Node node in node_tmp.Childs)
            {

                if (node.Is(eNodeType.n12200_System_settings))
                {
                    // Each settings group is added to the collector with a fixed size estimate in
                    // bytes; for example, 220 * 1024 is 225280 bytes for protection settings. This
                    // happens in both modes, so statistics are gathered even when nothing is
                    // imported.
                    Caller.AddFileToCollector(Recloser, node, eExpDataTypes.STATE, 8 * 1024L);

                    if (Caller.MODE_Import)
                    {
                        LegacyXmlReaderCM15.ReadSysSettings(node, defStngs, ref info.NodeId_x_Prop);
                        Caller.ReportProgress_DataRead(Recloser, node.Key,
                            eWellknownObjects.wkoRecloserSysSettings, time);
                        info.Wko_x_Key.Add(eWellknownObjects.wkoRecloserSysSettings, node.Key);
                    }
                }
                else if (node.Is(eNodeType.n12000_Prot_settings))
                {
                    Caller.AddFileToCollector(Recloser, node, eExpDataTypes.STATE, 220 * 1024L);

                    if (Caller.MODE_Import)
                    {
                        LegacyXmlReaderCM15.ReadProtSettings(node, defStngs, ref info.NodeId_x_Prop);
                        info.Wko_x_Key.Add(eWellknownObjects.wkoRecloserProtSettings, node.Key);
                        Caller.ReportProgress_DataRead(Recloser, node.Key,
                            eWellknownObjects.wkoRecloserProtSettings, time);
                    }
                }
                else if (node.Is(eNodeType.n12100_Comms_settings))
                {
                    Caller.AddFileToCollector(Recloser, node, eExpDataTypes.STATE, 100 * 1024L);

                    if (Caller.MODE_Import)
                    {
                        LegacyXmlReaderCM15.ReadCommsSettings(node, defStngs, ref info.NodeId_x_Prop);
                        info.Wko_x_Key.Add(eWellknownObjects.wkoRecloserCommsSettings, node.Key);
                        Caller.ReportProgress_DataRead(Recloser, node.Key,
                            eWellknownObjects.wkoRecloserCommsSettings, time);
                    }
                }
                else if (node.Is(eNodeType.n15610_Energy_Meter_settings))
                {
                    Caller.AddFileToCollector(Recloser, node, eExpDataTypes.STATE, 1 * 1024L);

                    if (Caller.MODE_Import)
                    {
                        LegacyXmlReaderCM15.ReadEnergyMeterSettings(node, defStngs, ref info.NodeId_x_Prop);
                        info.Wko_x_Key.Add(eWellknownObjects.wkoRecloserEnergyMeterSettings, node.Key);
                        Caller.ReportProgress_DataRead(Recloser, node.Key,
                            eWellknownObjects.wkoRecloserEnergyMeterSettings, time);
                    }
                }
                else if (node.Is(eNodeType.n12300_UDDG))
                {
                    Caller.AddFileToCollector(Recloser, node, eExpDataTypes.STATE, 50 * 1024L);

                    if (Caller.MODE_Import)
                    {
                        uddgData = ReadUDDGData(node);

                        info.Wko_x_Key.Add(eWellknownObjects.wkoRecloserSettingsUDDG, node.Key);
                        Caller.ReportProgress_DataRead(Recloser, node.Key, eWellknownObjects.wkoRecloserSettingsUDDG, time);
                    }
                }
            }

            if (Caller.MODE_Import)
            {
                //вдруг по какой-то причине ничего не прочитали
                if (info.Wko_x_Key.Count == 0)
                    return;

                //создать объект
                var cm15Settings = new CM15Settings(60, 6.3f,
                    (eCM15RecloserType) Recloser.RCType, Recloser.FirmwareVersion, Recloser.SubFunctionality,
                    Caller.Meta, eCMSettingsKinds.Recloser);

                if (uddgData != null)
                    cm15Settings.SetUDDG(uddgData);

                info.Settings = cm15Settings;
                StngsInfos.Add(info);
            }
        }

        /// <summary>
        /// Прочитать установки из экспорта "Установки устройства на момент создания экспорта"
        /// </summary>
        private void ReadDownloadedSettings(XmlReader reader)
        {
            if (Caller.MODE_Import && !Caller.IsNeedImport(eExpDataTypes.STATE))
                return;

            ReadSettings(reader, false);
        }

        /// <summary>
        /// Прочитать установки из экспорта "Загруженные устройству установки"
        /// </summary>
        private void ReadUploadedSettings(XmlReader reader)
        {
            if (Caller.MODE_Import && !Caller.IsNeedImport(eExpDataTypes.STATE))
                return;

            ReadSettings(reader, true);
        }

        /// <summary>
        /// Прочитать журнал соединения
        /// </summary>
        private ConnLogCM15 ReadConnLog(XmlReader reader)
        {
            //только для статистики
            if (Caller.AddFileToCollectorAndSkip(Recloser, reader,
                eExpDataTypes.STATE, eWellknownObjects.wkoConnLog))
                return null;

            if (Caller.MODE_Import && !Caller.IsNeedImport(eExpDataTypes.STATE))
                return null;

            //пропустить, если пользователь задал вычитку не за весь период времени
            if (Caller.SkipDataNodeIfNeeded(reader))
                return null;

            NodeCM15 node = NodeCM15.Read(reader);
            if (node == null || !node.HasProps)
                return null;

            //в конечном итоге хотим получить именно это:
            ConnLogCM15 logItem = new ConnLogCM15();
            logItem.Time = node.NameAsDate().GetValueOrDefault();
            logItem.Id = node.Key;
            
            //строки для лога считаем в группах по orderno
            foreach (var recGroup in from o in node.Props 
                                     group o by o.OrderNo into o 
                                     orderby o.Key select o)
            {
                var logRec = new ConnLogRecCM15();
                logRec.Pos = recGroup.Key;
                
                foreach (var prop in recGroup)
                {
                    //Connection log date and time - пропускаем, он уже есть
                    if (prop.Is(ePropType.p14000_FCM_Connection_log_date_and_time)) { }
                    else if (prop.Is(ePropType.p14001_FCM_Connection_log_event))
                        logRec.Event = (int)prop.AsDouble;
                    else if (prop.Is(ePropType.p14002_FCM_Connection_log_additional_data))
                        logRec.DataId = prop.AsString;
                    else if (prop.Is(ePropType.p14003_FCM_Connection_log_dispatcher))
                        logRec.DispatcherData = prop.AsBytes;
                }
                // Records stays null when the node has no groups; GetSessId skips such logs
                // through IsEmpty.
                if (logItem.Records == null)
                    logItem.Records = new List<ConnLogRecCM15>();
                logItem.Records.Add(logRec);
            }

            Caller.ReportProgress_DataRead(Recloser,
                node.Key, eWellknownObjects.wkoConnLog, logItem.Time);
            
            //отслеживаем прогресс, учитывая, что на каждой сессии почти 100% данных после "чтения"..
            //.. не документировались, а лишь использовались для:
            // - учета количество соединений для генерации уникального идентификатора,
            // - уже учтены объемы файлов сессии после идентификации
            //поэтому прогресс документируем как завершенный
            Caller.ReportProgress_DataProcessed(node.Key);

            return logItem;
        }
        
        /// <summary>
        /// Отладка: универсальная запись всей истории логов соединения в один файл
        /// </summary>
        [Conditional("DEBUG")]
        private void TestSaveConnLog(List<ConnLogCM15> logs)
        {
            if (logs == null || logs.Count == 0)
                return;

            string path = Recloser.GetSpecialDir(eWellknownObjects.wkoConnLog, true);

            string file = Path.Combine(path, "connlog.legacy.xml");

            Helper.Serialize(logs, file);
        }
        
        /// <summary>
        /// Получить порядковый номер записи ЖС (1-N) в списке ЖС, соответствующий expDataId
        /// </summary>
        private static int? GetSessId(List<ConnLogCM15> logs, string dataKey)
        {
            // Returns a 1-based position in the list, counting empty logs too. The number
            // therefore depends on the order of the list passed in; FinalizeHistory sorts it by
            // time first. A key found in two logs resolves to the earlier one.
            int i = 0;
            ConnLogRecCM15 rec;
            foreach (ConnLogCM15 log in logs)
            {
                i++;
                if (log.IsEmpty)
                    continue;

                rec = log.Records.FirstOrDefault(o => o.DataId == dataKey);
                                                      
                if (rec != null)
                    return i;
            }
            return null;
        }

        /// <summary>
        /// Moves each temporary state file into the download slot of its session. Then it copies
        /// the newest session's file over the last-state file. States whose key matches no
        /// connection log record are reported as processed but left in the temporary directory.
        /// </summary>
        private void FinalizeSysStates(List<ConnLogCM15> logs)
        {
            //сквозная последовательность последнего сохраненного состояния (с начала)
            int lastSess = -1;

            //в целях скорости организации данных в хранилище копируем файлы синхронно
            //поэтому последовательно обрабатываем список и... сразу готовим основной файл, последнего состояния
                       
            foreach (var info in SysStateInfos)
            {
                //достадим по dataKey порядковый номер сессии
                int? sessId = GetSessId(logs, info.Key);
                                                
                if (sessId != null)
                {
                    //перенести файл
                    string src = info.TmpPath;

                    string dest = Recloser.GetDownloadPath(sessId.Value, 0, eWellknownObjects.wkoSysState, false);
                    
                    // An existing file at the destination is removed first, because File.Move
                    // fails when the target exists.
                    if (File.Exists(dest))
                        File.Delete(dest); //всегда заменяем (иногда так копируем)

                    File.Move(src, dest);
                                        
                    // Keeps the highest session number seen, not the last one processed. The loop
                    // follows read order, not session order.
                    lastSess = Math.Max(lastSess, sessId.Value);
                }

                Caller.ReportProgress_DataProcessed(info.Key);
            }
                                        
            //в любом случае обновить файл последнего состояния:
            //некоторые "битые" значения (рассчитанные в r50)..
            //.. в полном состоянии (полученном по экспорту) "перекрывают" до дефолтных значений
            //А по трассировке у нас нет всего состояния без этих данных.
            //=> все-таки замена last.zip
            if (lastSess > 0)
            {
                var bestDownloadState = Recloser.GetDownloadPath(
                                        lastSess, 0, eWellknownObjects.wkoSysState, false);
                                                
                //и в последний файл (который есть по умолчанию без последней сессии)
                if (File.Exists(bestDownloadState)) //а по идее должен быть
                {
                    var lastPath = this.Recloser.GetLastSysStatePath();

                    // An existing last-state file is overwritten.
                    File.Copy(bestDownloadState, lastPath, true);

                    DateTime dt = File.GetCreationTime(bestDownloadState);

                    TouchFile(lastPath, dt);
                }
            }
        }

        /// <summary>
        /// Orders the settings snapshots by time. Each one is rebuilt against the firmware of the
        /// nearest earlier system state, then written to its session's upload or download slot. The
        /// newest downloaded file per settings type becomes the current settings file.
        /// </summary>
        private void FinalizeSettings(List<ConnLogCM15> logs)
        {
            int downloadNo = 0, uploadNo = 0;

            int? downloadSessId = null,
                uploadSessId = null;

            var lastLogs = new Dictionary<eWellknownObjects, StngsLastInfo>();

            //хелпер: линеаризация - последовательность (расставим по порядку)
            foreach (var item in StngsInfos.OrderBy(o => o.Time))
            {
                //экспорт без штампа или не информативный (нет полученных настроек)
                if (item.Time == DateTime.MinValue || item.Settings == null || item.Wko_x_Key.Count == 0)
                    continue;

                //по каждой прошивке может быть установлен свой набор параметров..
                //..Нам важно узнать действительно текущую прошивку на этот момент..
                //..
                //.. таким образом, будем восстанавливать группы настроек с учетом текущей версии...
                //
                //.. примечание: определим это по непосредственно записанным ранее состояниям прибора 
                //на основе которых в будущем дальнейший анализ истории будет вестись:
                //
                var testInfoBySysState = (from o in SysStateInfos
                                          where o.Time <= item.Time
                                          orderby o.Time
                                          select o).LastOrDefault();

                var fwVer = testInfoBySysState == null
                            ? null
                            : testInfoBySysState.FwVer;
                
                var fwVerStr = testInfoBySysState == null
                            ? null
                            : testInfoBySysState.FwVerStr;

                //..
                var cm15Stngs = (CM15Settings)item.Settings;

                var defStngs = StructTreeCache.GetPreloadedStngsTree(this.Recloser.RCType, eDevSeries.CM15);

                LegacyXmlReaderCM15.SetRecloserSettings(cm15Stngs, defStngs, item.NodeId_x_Prop, fwVer);

                //..
                cm15Stngs.MergeChanges(Recloser.RCType, fwVerStr);
                
                //запись отдельных типовых наборов настроек...
                var sessId = GetSessId(logs, item.Key);

                if (sessId != null)
                {
                    var saveFilePaths = new Dictionary<eWellknownObjects, string>();

                    //упакуем сами данные:
                    foreach (var wko in item.Wko_x_Key.Keys)
                    {
                        //запись файлов, в зависимости от того - это экспорт с прибора или в прибор:
                        //разница лишь в том, что при выгрузке не знаем количества выгрузок в сессию
                        //и наши файлы быстро переполнятся по сигнатуре
                        if (item.IsUpload)
                        {
                            // The counter restarts at 1 whenever the session changes. It only
                            // grows within one session, so two uploads in session 5 get numbers 1
                            // and 2. This relies on the outer loop being ordered by time, which
                            // groups a session's items together.
                            if (uploadSessId == null || uploadSessId.Value != sessId)
                            {
                                uploadNo = 1;
                                uploadSessId = sessId;
                            }
                            else
                                uploadNo++;

                            var uploadPath = Recloser.GetUploadPath(sessId.Value, uploadNo, wko, true);
                            saveFilePaths.Add(wko, uploadPath);
                        }
                        else
                        {              
                            // Downloads keep their own counter, separate from uploads, so a
                            // download and an upload in the same session can both be number 1.
                            if (downloadSessId == null || downloadSessId.Value != sessId)
                            {
                                downloadNo = 1;
                                downloadSessId = sessId;
                            }
                            else
                                downloadNo++;

                            var downlPath = Recloser.GetDownloadPath(sessId.Value, downloadNo, wko, true);
                            saveFilePaths.Add(wko, downlPath);

                            //сохраним последние настроки прибора в лог
                            if (!lastLogs.ContainsKey(wko))
                            {
                                var lastLog = new StngsLastInfo(sessId.Value,
                                    item.Time, wko, downlPath, downloadNo);

                                lastLogs.Add(wko, lastLog);
                            }
                            else
                            {
                                var lastLog = lastLogs[wko];
                                
                                // A later session always wins. Within the same session, the
                                // snapshot with the later time wins. Equal session and time keeps
                                // the first one seen.
                                var newLast = ((lastLog.SessId < sessId.Value) 
                                            || (lastLog.SessId == sessId.Value && lastLog.Time < item.Time));

                                if (newLast)
                                {
                                    lastLogs[wko] = new StngsLastInfo(sessId.Value,
                                        item.Time, wko, downlPath, downloadNo);
                                }
                            }
                        }
                    }

                    //для XML-файлов настроек передаем полный путь, .. a Zip-файл создаст хранилище
                    cm15Stngs.SaveAsHistory(saveFilePaths, fwVerStr, time: item.Time);

                    //проставить дату файла (для профисторий важно)
                    foreach (var fullPath in saveFilePaths.Values)
                        if (!Helper.IsEmpty(fullPath) && File.Exists(fullPath))
                            TouchFile(fullPath, item.Time);

                    Caller.ReportProgress_DataProcessed(item.Wko_x_Key.Values.ToArray());

                    // The processed snapshot's data is released once written, to free memory
                    // before the next item.
                    item.Settings = null;
                    item.NodeId_x_Prop.Clear();
                    item.Wko_x_Key.Clear();
                }
            }
            
            //При выгрузке логов (трассировки) выгружаются настройки, но структура дерева показывает..
            //.. что порядок логов был иной
            //По этой причине, сам лог показывает 
            //Настройки выгрузки с прибора
            //Настройки загрузки в прибор
            //И т.д. т.п.
            //
            //Однако файлы всех типовых настроек - последние сохраненные на устройстве.
            //Т.е. мы здесь сохраняем "последние" типовые наборы настроек - на случай если..
            //.. в трассировке остались именно типовые настройки - т.к. это выгрузки типо "Режим реклоузера"
            //а не детальные "Уставки выключателя"..
            //.. из-за этого этого мы не можем отследить полную конфигурацию.

            foreach (var logInfo in lastLogs)
            {
                var last = logInfo.Value;

                string path = this.Recloser.GetSettingPath(last.Wko, eCMSettingsKinds.Current, true);
                                                
                if (File.Exists(last.DownloadPath))
                {
                    // File.Copy without overwrite throws if the current settings file already
                    // exists.
                    File.Copy(last.DownloadPath, path);

                    var dt = File.GetCreationTime(last.DownloadPath);

                    TouchFile(path, dt);
                }
            }
        }

        /// <summary>
        /// Replays the journals of each type in time order, appending to the last stored journal,
        /// and splits it when needed before each append. The order matters because appending
        /// assumes records come in chronological order.
        /// </summary>
        private void ConsolidateJournals()
        {
            //линеаризуем данные по типам WKO
            foreach (var typeGroup in from o in JournalInfos
                                      group o by o.Wko into o
                                      where o.Count() != 0
                                      select o)
            {
                var wko = typeGroup.Key;
                        
                //"создать" директорию
                Recloser.GetSpecialDir(wko, true);

                //для каждого wko отсортировать набор по дате
                var items = typeGroup.
                    OrderBy(o => o.Time).
                    ToArray();

                foreach (var archWithJournal in items)
                {
                    //десериализуем журнал из того места, куда сложили данные при разворачивании дерева расчета
                    var journalToConsolidate = DeserializeLog(archWithJournal.TmpPath, wko);
                    if (journalToConsolidate != null)
                    {
                        //файл с результирующим журналом не открывался здесь за счет кеширования в хранилище
                        var lastJournal = Recloser.GetLastJournalPath(wko);
 
                        //split если нужно
                        //объявлено в интерфейсе журнала
                        journalToConsolidate.SplitLastJournalIfNeeded(Recloser);
            
                        //добавить записи...
                        //Strategy: "append"
                        journalToConsolidate.SaveRecordsToStorage(lastJournal, false);
                    }

                    //удалить обработанный временный файл
                    File.Delete(archWithJournal.TmpPath);

                    Caller.ReportProgress_DataProcessed(archWithJournal.Key);
                }
            }
        }

        /// <summary>
        /// Sessions are numbered by connection-log time order. States and settings must run before
        /// journals, and they use this same ordering.
        /// </summary>
        private void FinalizeHistory(List<ConnLogCM15> logs)
        {
            if (!Caller.MODE_Import)
                return;

            //упорядоченный список (не null)
            var orderedLogs = logs.OrderBy(o => o.Time).ToList();

            //Сроки работы и КС должны хранится в первую очередь
            if (orderedLogs.Count > 0)
            {
                //последняя сессия не включает данные текущей работы!
                Recloser.MaxSessionId = orderedLogs.Count;

                //в общей карточке объекта - информацию для расчета доступности настроек для депонирования
                Recloser.LastConnectTime = orderedLogs.Last().Time; //не просто "сейчас", как распарсить трассировку
            }

            //если требуется обработать состояния..
            if (Caller.IsNeedImport(eExpDataTypes.STATE))
            {
                //реализовать свертку состояний
                FinalizeSysStates(orderedLogs);

                //реализовать свертку с учетом типовых настроек
                //Важно: даже на случай не распознавания типовых изменений (вдруг прибегут старые агенты)
                //в результате исполнения операции в хранилище окажутся "последние установки устройства в момент создания экспорта"
                if (Caller.IsNeedImport(eExpDataTypes.SETTINGS))
                    FinalizeSettings(orderedLogs);
            }

            //если требуется обработать логи
            if (Caller.IsNeedImport(eExpDataTypes.LOG))
            {
                //реализовать линейную последовательность журналов
                ConsolidateJournals();
            }
        }

        /// <summary>
        /// Прочитать историю работы реклоузера
        /// </summary>
        public void Read(XmlReader reader)
        {
            //экспорт для трассировки связи может содержать историю работы
            var connLogs = new List<ConnLogCM15>();
            
            // Moves two levels into the tree: the first descendant "Node" is the export root, the
            // second is the first item inside it. Both reads must succeed or nothing is read and
            // nothing is finalized.
            if (reader.ReadToDescendant("Node") && reader.ReadToDescendant("Node"))
            {
                //расчетные файлы прибора
                do
                {
                    //узел дерева экспорта
                    if (Node.IsLoadProfile(reader))
                    {
                        //в историю работы реклоузера внесем под общим логом по типу

                        ReadLog(reader, eWellknownObjects.wkoLoadProfile);
                    }
                    else if (Node.IsChangeLog(reader))
                    {
                        ReadLog(reader, eWellknownObjects.wkoChangeLog);
                    }
                    else if (Node.IsEventLog(reader))
                    {
                        ReadLog(reader, eWellknownObjects.wkoEventLog);
                    }
                    else if (Node.IsMalfunctionLog(reader))
                    {
                        ReadLog(reader, eWellknownObjects.wkoMalfunctionLog);
                    }
                    else if (Node.IsFaultProfile(reader))
                    {
                        ReadLog(reader, eWellknownObjects.wkoFaultProfile);
                    }
                    else if (Node.IsCommsLog(reader))
                    {
                        ReadLog(reader, eWellknownObjects.wkoCommunicationsLog);
                    }
                    else if (NodeCM15.IsEnergyMeterLog(reader))
                    {
                        ReadLog(reader, eWellknownObjects.wkoEnergyMeterLog);
                    }
                    else if (NodeCM15.IsEnergyMeterEventLog(reader))
                    {
                        ReadLog(reader, eWellknownObjects.wkoEnergyMeterEventLog);
                    }
                    else if (NodeCM15.IsEnergyMeterChangeLog(reader))
                    {
                        ReadLog(reader, eWellknownObjects.wkoEnergyMeterChangeLog);
                    }
                    else if (NodeCM15.IsEnergyMeterMothlyLog(reader))
                    {
                        ReadLog(reader, eWellknownObjects.wkoEnergyMeterMonthlyLog);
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
                    else if (NodeCM15.IsConnectionLog(reader))
                    {
                        var connLog = ReadConnLog(reader);
                        if (connLog != null)
                            connLogs.Add(connLog);
                    }
                    else
                    {
                        Node.Skip(reader);
                    }
                }
                while (!reader.EOF && reader.ReadToNextSibling("Node"));

                //совместная обработка полученной исторической информации
                if (Caller.MODE_Import)
                    FinalizeHistory(connLogs);
            }
        }
    }
}
