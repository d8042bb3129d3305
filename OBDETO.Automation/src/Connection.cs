using System;
using System.Collections.Generic;
using System.Linq;
using OBDETO.AllDevices;
using OBDETO.Automation.DB;
using OBDETO.Automation.Exceptions;
using OBDETO.Automation.Testing;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using CYDENOR.Common;
using OBDETO.RC5.VALVIZO;
using MellaVan.Data;
using DB = OBDETO.Automation.DB;

namespace OBDETO.Automation
{
    /// <summary>
    /// A handle to one session with one recloser. The session and connector are held through weak
    /// references, so this object does not keep them alive. Members that use them throw
    /// WeakRefTargetException after they are collected.
    /// </summary>
    public class Connection
    {
        #region Поля

        private readonly int _id;
        private readonly int _recloserId;
        private readonly int _sessionId;
        private readonly WeakReference _session;
        private readonly RecloserNode _recloser;
        private readonly Recloser _wrappedRecloser;
        private readonly WeakReference _connector;
        private ValvizoTestSeqNode _currentTestSequence;

        #endregion //Поля

        /// <summary>
        /// The ids are copied here so Equals still works after the session has been collected.
        /// </summary>
        internal Connection(int id, CMSession session, RecloserNode recloser, Recloser wrappedRecloser,
            Connector connector)
        {
            _id = id;
            _recloserId = recloser.Id;
            _sessionId = session.Id;
            _session = new WeakReference(session);
            _recloser = recloser;
            _wrappedRecloser = wrappedRecloser;
            _connector = new WeakReference(connector);
        }

        /// <summary>
        /// Id соединения.
        /// </summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Рекло, к которому установлено соединение.
        /// </summary>
        public Recloser Recloser
        {
            get { return _wrappedRecloser; }
        }

        /// <summary>
        /// Жива ли сессия
        /// </summary>
        public bool IsAlive
        {
            get { return Session != null && Session.IsAlive; }
        }
        
        private CMSession Session
        {
            // Returns null when the session has been collected. It does not check whether the
            // session is still open.
            get { return _session.IsAlive ? _session.Target as CMSession : null; }
        }

        /// <summary>
        /// Used by every command that needs an open session. It throws ConnectionClosedException
        /// when the session is closed and WeakRefTargetException when it has been collected.
        /// </summary>
        private CMSession AliveSession
        {
            get
            {
                if(_session.IsAlive)
                {
                    var session = _session.Target as CMSession;
                    if(!session.IsAlive) throw new ConnectionClosedException(Helper.Fill("Connection '{0}' closed", _id));
                    return session;
                } 
                else throw new WeakRefTargetException("Session");
            }
        }

        /// <summary>
        /// Nearly every member goes through this property, so all of them throw once the connector
        /// has been collected.
        /// </summary>
        private Connector Connector
        {
            get
            {
                if (_connector.IsAlive)
                    return _connector.Target as Connector;
                else throw new WeakRefTargetException("Connector");
            }
        }

        public Logger Logger
        {
            get
            {
                return Connector.Logger;
            }
        }
        
        /// <summary>
        /// Интервал периодической отсылки состояний, секунд.
        /// -1 если ни одно из соединений еще не устанавливалось и интервал не известен.
        /// </summary>
        public int StateReadIntervalSec
        {
            // -1 means no connection config has been recorded for this recloser yet.
            get{ return _recloser.LastConnectionCfg == null ? -1 : _recloser.LastConnectionCfg.StateSendIntervalSec; }
        }
        
        public int? RealRCType
        {
            get{ return _session.IsAlive ? Session.RealRCType : null; }
        }

        public eCMFunctionality RealFunctionality
        {
            get
            {
                // Undefined when the session has been collected or its RCType is not yet known.
                if (_session.IsAlive && RealRCType.HasValue)
                {
                    return RecloserHelper.GetFunctionality(_recloser.Series, RealRCType.Value);
                }
                return eCMFunctionality.Undefined;
            }
        }

        public string RealModel
        {
            get
            {
                // null in the same cases as RealFunctionality.
                if (_session.IsAlive && RealRCType.HasValue)
                {
                    return Recloser.GetModelToString(_recloser.Series, RealRCType.Value);
                }
                return null;
            }
        }
        
        /// <summary>
        /// Compares only the ids captured at construction. This is an overload, not an override of
        /// object.Equals.
        /// </summary>
        internal bool Equals(int recloserId, int sessId)
        {
            return _recloserId == recloserId && _sessionId == sessId;
        }

        /// <summary>
        /// Отсоединение связи с прибором.
        /// </summary>
        /// <param name="timeoutSec">Таймаут в секундах.</param>
        public void Disconnect(int timeoutSec = 20)
        {
            // Does nothing when the session has been collected. A session that is already closed
            // is still passed to the connector.
            if (_session.IsAlive)
            {
                Connector.Disconnect(Session, timeoutSec);
            }
        }

        /// <summary>
        /// Ожидание загрузки параметров класса infHW.
        /// Необходимо лишь для RC5.
        /// </summary>
        /// <param name="timeoutSec">Таймаут в секундах.</param>
        public void WaitHardwareInfo(int timeoutSec = 60)
        {
            Connector.WaitHardwareInfo(Session, _recloser, timeoutSec);
        }

        /// <summary>
        /// Ожидание загрузки очередной порции состояний по каналам связи к реклоузеру типа Recloser или к рейкам интерфейсных модулей.
        /// </summary>
        /// <param name="timeoutSec">Таймаут в секундах.</param>
        public void WaitNextSysState(int timeoutSec = 20)
        {
            Connector.WaitNextSysState(_recloser, timeoutSec);
        }
        
        /// <summary>
        /// Получение текущего значения параметра класса Recloser с заданным путем path.
        /// Обращается к полученным состояниям. Типы возвращаемых значений - dotNet-соответсвующие (без enum-классов).
        /// </summary>
        /// <param name="path">Путь параметра.</param>
        /// <returns>Копия текущего значения параметра.</returns>
        public object GetStateVal(string path)
        {
            return Connector.GetStateVal(_recloser, path);
        }
        
        /// <summary>
        /// Проверка равенства значения состояния по заданному пути устройства.
        /// </summary>
        /// <param name="path">Путь от корня дерева параметров устройтва.</param>
        /// <param name="value">Проверяемое состояние в dotnet-примитивах (без enum-классов).</param>
        /// <returns>True, если параметр существует и он не равен null и равен value по методу Value.Equals</returns>
        public bool StateValEquals(string path, object value)
        {
            return Recloser.CMValueEquals(Connector.GetStateVal(_recloser, path), value);
        }

        /// <summary>
        /// Запрос версий прошивки.
        /// </summary>
        /// <returns>Словарь "тип прошивки - версия"</returns>
        public Dictionary<FirmwareType, string> GetSubFirmwares()
        {   
            // null means hardware info has not been loaded yet, which is different from an empty
            // dictionary.
            if (_recloser.HwInfos != null)
            {
                Dictionary<FirmwareType, string> result = new Dictionary<FirmwareType, string>();
                foreach (var swInfo in _recloser.HwInfos.GetVersions())
                {
                    // Add throws if two version keys map to the same FirmwareType.
                    result.Add(ObdetoDB.ToFirmwareType(swInfo.Key), swInfo.Value);
                }
                return result;
            }
            return null;
        }

        /// <summary>
        ///     Заливка прошивок
        /// </summary>
        /// <param name="path"></param>
        /// <param name="force"></param>
        /// <param name="toUpload"></param>
        /// <param name="timeoutMinutes"></param>
        /// <param name="reportProgress"></param>
        public void UpdateFirmware(string path, bool force = false, FirmwareType[] toUpload = null, int timeoutMinutes = 0, ReportFirmwareUpdateProgressDelegate reportProgress = null)
        {
            Connector.UpdateFirmware(AliveSession, _recloser, path, force, toUpload, timeoutMinutes, reportProgress);
        }
        
        /// <summary>
        /// Проверяет, совместим ли fw с устройством. 
        /// </summary>
        /// <param name="fwAssembly">Сборка прошивки.</param>
        public bool IsFwAssemblyCompatible(FwAssembly fwAssembly)
        {
            // Builds a firmware pack on every call. Non-critical compatibility errors still count
            // as compatible.
            var pack = Connector.CreateFirmwarePack(_recloser, fwAssembly.Path);
            return !pack.HasCriticalCompatibilityErrors;
        }
        
        /// <summary>
        /// Ищет в заданной папке сборки fw для RC5, возвращает список только тех из них, с которыми совместимо это соединение.
        /// </summary>
        /// <param name="verFilter">Фильтр-маска по имени версии, если не null.</param>
        /// <param name="dir">Каталог, в котором искать.</param>
        /// <param name="withSubDirs">true, чтобы искать также во вложенных каталогах.</param>
        /// <remarks>Работает только с RC5, так как для него одного в БД хранятся сборки.</remarks>
        public IEnumerable<FwAssembly> FindCompatibleRC5FwAssemblies(string verFilter, string dir, bool withSubDirs = false)
        {
            // Because this is an iterator, the RC5 check runs on first enumeration, not when the
            // method is called.
            if (_recloser.Series != eDevSeries.RC5)
                throw new Exception("Current connected recloser is not RC5");
            foreach (var fwAssembly in ObdetoDB.FindRC5FwAssemblies(verFilter, dir, withSubDirs))
            {
                if (IsFwAssemblyCompatible(fwAssembly))
                    yield return fwAssembly;
            }
        }
        
        /// <summary>
        /// Возвращает самую старшую совместимую сборку прошивки RC5 из найденных в заданной папке.
        /// </summary>
        /// <returns>FwAssembly или null, если в папке и во вложенных папках ничего не найдено.</returns>
        /// <remarks>Работает только с RC5, так как для него одного в БД хранятся сборки.</remarks>
        public FwAssembly FindMaxCompatibleRC5FwAssembly(string verFilter, string dir, bool withSubDirs = false)
        {
            // The order is ascending, so the last element is the highest version. Each assembly
            // found is checked for compatibility first.
            return FwAssembly.OrderRC5Asc(FindCompatibleRC5FwAssemblies(verFilter, dir, withSubDirs)).LastOrDefault();
        }
        
        /// <summary>
        /// Пакетная выгрузка во внутреннюю БД заданного журнала.
        /// Перед выгрузкой можно стирать параметр notification или загружать все.
        /// </summary>
        /// <param name="type">Тип журнала.</param>
        /// <param name="full">True, чтобы загружать все данные.</param>
        /// <param name="timeoutSec">Таймаут загрузки в секундах.</param>
        /// <returns>Количество записей в журнале.</returns>
        public int DownloadLog(LogType type, bool full = false, int timeoutSec = 60)
        {
            // The cast needs LogType values to equal the matching eWellknownObjects values.
            return Connector.DownloadLog(AliveSession, _recloser, (eWellknownObjects)type, full, timeoutSec);
        }

        /// <summary>
        /// Пакетная выгрузка всех журналов во внутреннюю БД (LogType.Data, LogType.Event, LogType.System) последовательно.
        /// Перед выгрузкой можно стирать параметр notification или загружать все.
        /// </summary>
        /// <param name="full">True, чтобы загружать все данные.</param>
        /// <param name="perLogTimeoutSec">Таймаут загрузки в секундах на каждый журнал.</param>
        public void DownloadAllLogs(bool full = false, int perLogTimeoutSec = 100)
        {
            Connector.DownloadAllLogs(AliveSession, _recloser, full, perLogTimeoutSec);
        }

        /// <summary>
        /// Очистка заданного журнала: в контроллере и опционально в БД.
        /// </summary>
        /// <param name="type">Тип журнала.</param>
        /// <param name="timeoutSec">Таймаут ожидания удаления в контроллере в секундах.</param>
        /// <param name="deleteDB">True, чтобы удалить данные еще и из внутренней БД.</param>
        public void EraseLog(LogType type, int timeoutSec = 40, bool deleteDB = false)
        {
            Connector.EraseLog(AliveSession, _recloser, (eWellknownObjects)type, timeoutSec, deleteDB);
        }

        /// <summary>
        /// Очистка всех журналов в контроллере (LogType.Data, LogType.Event, LogType.System) и при необходимости во внутренней БД.
        /// </summary>
        /// <param name="timeoutSec">Таймаут ожидания удаления в контроллере в секундах.</param>
        /// <param name="deleteDB">True, чтобы удалить данные еще и из внутренней БД.</param>
        public void EraseAllLogs(int timeoutSec = 40, bool deleteDB = false)
        {
            Connector.EraseAllLogs(AliveSession, _recloser, timeoutSec, deleteDB);
        }

        /// <summary>
        /// Ожидание записи в ChangeLog (Журнал действий) с заданным текстом в поле Message.
        /// </summary>
        /// <param name="message">Сообщение</param>
        /// <param name="timeoutSec">Таймаут ожидания в секундах.</param>
        /// <param name="startForm">Начиная с какого времени искать записи в журнале. Если null, то вызова.</param>
        public ChangeLogRec WaitChangeLogRec(string message, int timeoutSec, DateTime? startForm = null)
        {
            return Connector.WaitChangeLog(AliveSession, _recloser, message, timeoutSec, startForm);
        }
        
        /// <summary>
        /// Ожидание записи в EventLog (Журнал событий) с заданным текстом в поле Event.
        /// </summary>
        /// <param name="eventName">Событие.</param>
        /// <param name="timeoutSec">Таймаут ожидания в секундах.</param>
        /// <param name="startForm">Начиная с какого времени искать записи в журнале. Если null, то вызова.</param>
        public EventLogRec WaitEventLogRec(string eventName, int timeoutSec, DateTime? startForm = null)
        {
            return Connector.WaitEventLog(AliveSession, _recloser, eventName, timeoutSec, startForm);
        }
        
        /// <summary>
        /// С помощью ожидания записи в EventLog проверяет какие события в нем происходили относительно срабатываний.
        /// </summary>
        /// <param name="checks">Список проверок.</param>
        /// <param name="recMinTimeoutSec">Минимальный таймаут ожидания записи. В секундах.</param>
        /// <returns>Id проверки - полученная запись.</returns>
        /// <see cref="WaitEventLogRec(string, int, DateTime?)"/>
        public Dictionary<int, EventLogRec> WaitAndCheckEventLog(LogChecks checks, int recMinTimeoutSec = 5)
        {
            // Messages are awaited one by one in the order checks.Messages gives them.
            Dictionary<int, EventLogRec> result = new Dictionary<int, EventLogRec>();
            EventLogRec prev = null;
            foreach (var check in checks.Messages)
            {
                int id = check.Key;
                string msg = check.Value;
                var delta = checks.Deltas.FirstOrDefault(o => o.Id == id);
                // The timeout depends on the delta. Without a delta, the minimum is used. If the
                // delta is more than 3 times the minimum, the timeout is delta plus minimum;
                // otherwise it is the larger of the two. With a minimum of 5: delta 20 gives 25,
                // delta 12 gives 12, delta 3 gives 5.
                int timeout = recMinTimeoutSec;
                if (delta != null)
                {
                    if (delta.Seconds > recMinTimeoutSec * 3)
                    {
                        //Если таймер настроен намного больше минимального.
                        timeout = Convert.ToInt32(Math.Round(delta.Seconds + recMinTimeoutSec));
                    }
                    else
                    {
                        timeout = Convert.ToInt32(Math.Round(Math.Max(recMinTimeoutSec, delta.Seconds)));
                    }
                }
                // Each wait starts from the time of the previous record, so the records must
                // appear in the log in check order. The first wait, or a wait after a null record,
                // has no start time.
                var startFrom = prev != null ? (DateTime?) prev.Time : null;
                var rec = WaitEventLogRec(msg, timeout, startFrom);
                result.Add(id, rec);
                prev = rec;
            }
            return result;
        }

        /// <summary>
        /// Управляющее воздействие на выключатель.
        /// </summary>
        /// <param name="alias">Заданный алиас.</param>
        /// <param name="timeoutSec">Таймаут.</param>
        public void OpCtrl(string alias, int timeoutSec = 20)
        {
            Connector.OpCtrl(AliveSession, _recloser, alias, timeoutSec);
        }

        /// <summary>
        /// Проверяет можно ли делать управляющее воздействие на выключатель с заданным алиасом.
        /// </summary>
        /// <param name="alias">Заданный алиас.</param>
        public bool IsOpCtrlSupported(string alias)
        {
            return Connector.IsOpCtrlSupported(AliveSession, _recloser, alias);
        }
        
        /// <summary>
        /// Включение или отключение выключателя с заданным алиасом. 
        /// </summary>
        /// <param name="alias">Заданный алиас.</param>
        /// <param name="on">Включилось или отключить.</param>
        /// <param name="timeoutSec">Таймаут.</param>
        public void Toggle(string alias, bool on, int timeoutSec = 20)
        {
            Connector.SetOnOff(AliveSession, _recloser, alias, on, timeoutSec);
        }
        
        /// <summary>
        /// Включение выключателя с заданным алиасом.
        /// </summary>
        /// <param name="alias">Заданный алиас.</param>
        /// <param name="timeoutSec">Таймаут.</param>
        public void SetOn(string alias, int timeoutSec = 20)
        {
            Connector.SetOnOff(AliveSession, _recloser, alias, true, timeoutSec);
        }
        
        /// <summary>
        /// Отключение выключателя с заданным алиасом.
        /// </summary>
        /// <param name="alias">Заданный алиас.</param>
        /// <param name="timeoutSec">Таймаут.</param>
        public void SetOff(string alias, int timeoutSec = 20)
        {
            Connector.SetOnOff(AliveSession, _recloser, alias, false, timeoutSec);
        }
        
        /// <summary>
        /// Отключение всех защит.
        /// </summary>
        /// <param name="stepTimeoutSec">Таймаут на отключение каждой защиты.</param>
        public void SetAllProtsOff(int stepTimeoutSec = 20)
        {
            Connector.SetAllProtsOnOff(AliveSession, _recloser, false, stepTimeoutSec);
        }
        
        /// <summary>
        /// Включение всех защит.
        /// </summary>
        /// <param name="stepTimeoutSec">Таймаут на включение каждой защиты.</param>
        public void SetAllProtsOn(int stepTimeoutSec = 20)
        {
            Connector.SetAllProtsOnOff(AliveSession, _recloser, true, stepTimeoutSec);
        }
        
        /// <summary>
        /// Устанавливает значение счетчика жизненного цикла.
        /// </summary>
        /// <param name="alias">Заданный алиас счечика.</param>
        /// <param name="value">Целочисленное значение счетчика.</param>
        /// <param name="timeoutSec">Таймаут.</param>
        public void SetLifetimeCnt(string alias, int value, int timeoutSec = 20)
        {
            Connector.SetLifetime(AliveSession, _recloser, alias, value, timeoutSec);
        }
        
        /// <summary>
        /// Устанавливает действующую группу защит.
        /// </summary>
        /// <param name="group">Заданная группа.</param>
        /// <param name="timeoutSec">Таймаут.</param>
        public void SetProtGroup(int group, int timeoutSec = 20)
        {
            Connector.SetProtGroup(AliveSession, _recloser, group, timeoutSec);
        }
        
        /// <summary>
        /// Синхронизация времени между БД и контроллером.
        /// </summary>
        /// <param name="timeoutSec">Таймаут.</param>
        public void SyncTime(int timeoutSec = 20)
        {
            Connector.SyncTime(AliveSession, _recloser, timeoutSec);
        }
        
        /// <summary>
        /// Включить локальное управление настройками реклоузера.
        /// </summary>
        /// <param name="timeoutSec">Таймаут.</param>
        public void SetLocalOn(int timeoutSec = 20)
        {
            Connector.SetLocalOnOff(AliveSession, _recloser, true, timeoutSec);
        }
        
        /// <summary>
        /// Выключить локальное управление настройками реклоузера (установить дистанционное управление настройками).
        /// </summary>
        /// <param name="timeoutSec">Таймаут.</param>
        public void SetRemoteOn(int timeoutSec = 20)
        {
            Connector.SetLocalOnOff(AliveSession, _recloser, false, timeoutSec);
        }

        /// <summary>
        /// Устанавливает пароль к контроллеру для нового соединения с ПК.
        /// </summary>
        /// <param name="newPassword">Новый пароль.</param>
        /// <param name="timeoutSec">Таймаут.</param>
        public void SetPCIpswd(string newPassword, int timeoutSec = 20)
        {
            Connector.SetPCIpswd(AliveSession, _recloser, newPassword, timeoutSec);
        }
    
        /// <summary>
        /// Запущен ли в данный момент тест на сенсорном симуляторе в контроллере.
        /// Необходимо для RC5 к интерфейсным модулям.
        /// </summary>
        public bool IsSimulationActive()
        {
            return Connector.IsSimulationActive(_recloser);
        }

        /// <summary>
        /// В тесте из последовательности тестов - текущий номер.
        /// </summary>
        public int GetSimulationCurTestN()
        {
            return Connector.SimulationTestN(_recloser);
        }

        /// <summary>
        /// Запускает тест с сенсорного симулятора из файла *.valvizo.
        /// Необходимо для RC5 к интерфейсным модулям.
        /// </summary>
        /// <param name="path">Путь к файлу *.valvizo.</param>
        /// <param name="name">Имя для сохранения в узле. По умолчанию, имя рекло.</param>
        /// <param name="timeoutSec">Таймаут.</param>
        public void StartSensorSimulatorFromValvizoFile(string path, string name = null, int timeoutSec = 40)
        {
            // Stored before the start call, so the field holds the new sequence even if starting
            // fails. WaitSimulation reads it.
            _currentTestSequence = Connector.GetSequenceFromValvizoFile(path, name);
            Connector.StartSensorSimulatorFromValvizoFile(AliveSession, _recloser, _currentTestSequence, timeoutSec);
        }

        /// <summary>
        /// Ожидание завершения (выполнения) всех тестов из последовательности теста с сенсорного симулятора.
        /// Необходимо для RC5 к интерфейсным модулям.
        /// </summary>
        /// <param name="timeoutOfInfiniteStep">Таймаут ожидания теста в секундах.</param>
        /// <param name="stateChecks">Желаемые состояния реклоузера во время и/или после тестов.</param>
        public void WaitSimulation(int timeoutOfInfiniteStep, IEnumerable<StateCheck> stateChecks = null)
        {
            // _currentTestSequence is null if no simulation was started here, or after
            // StopSensorSimulator.
            Connector.WaitSimulation(_recloser, _currentTestSequence, timeoutOfInfiniteStep, 
                stateChecks != null ? stateChecks.ToArray() : null);
        }

        /// <summary>
        /// Остановка теста с сенсорного симулятора, если он был запущен.
        /// Необходимо для RC5 к интерфейсным модулям.
        /// </summary>
        ///<param name="timeoutSec">Таймаут.</param>
        public void StopSensorSimulator(int timeoutSec)
        {
            // Cleared before the stop call, so the sequence is dropped even if stopping throws.
            _currentTestSequence = null;
            Connector.StopSensorSimulator(AliveSession, _recloser, timeoutSec);
        }

        /// <summary>
        /// Пакетно выгрузка настроек из БД контроллера во внутреннюю БД.        
        /// </summary>
        /// <param name="type">Тип настроек.</param>
        /// <param name="timeoutSec"></param>
        public void DownloadSettings(SettingsType type, int timeoutSec)
        {
            // The cast needs SettingsType values to equal the matching eWellknownObjects values.
            Connector.DownloadSettings(AliveSession, _recloser, (eWellknownObjects)type, timeoutSec);
        }
        
        /// <summary>
        /// Пакетно выгрузка всех настроек из БД контроллера во внутреннюю БД.        
        /// </summary>
        /// <param name="perTypeTimeoutSec">Таймаут загрузки в секундах на каждый тип настроек.</param>
        public void DownloadAllSettings(int perTypeTimeoutSec)
        {
            Connector.DownloadAllSettings(AliveSession, _recloser, perTypeTimeoutSec);
        }

        /// <summary>
        /// Выгружает указанные настройки из внутренней БД в БД контроллера.
        /// </summary>
        /// <param name="type">Тип настроек.</param>
        /// <param name="timeoutSec">Таймаут в секундах.</param>
        public void UploadSettings(SettingsType type, int timeoutSec)
        {
            Connector.UploadSettings(AliveSession, _recloser, (eWellknownObjects)type, timeoutSec);
        }
        
        /// <summary>
        /// Выгружает все настройки из внутренней БД в БД контроллера.
        /// </summary>
        /// <param name="perTypeTimeoutSec">Таймаут в секундах на каждый тип настроек.</param>
        public void UploadAllSettings(int perTypeTimeoutSec)
        {
            Connector.UploadAllSettings(AliveSession, _recloser, perTypeTimeoutSec);
        }
    }
}
