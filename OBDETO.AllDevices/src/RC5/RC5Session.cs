/*
 * Drives one R-C5 recloser session through a local WCF data service, which this code starts as a
 * child process and reaches through a client proxy. Static helpers launch or stop that service and
 * run the connection wizard. The wizard first broadcasts a search to collect device serial
 * numbers, then opens each device in turn to read its type and firmware. At run time DispatchTasks
 * sends queued tasks and stores the request IDs the service returns. The Process* methods later
 * match notifications and responses back to those sent tasks under lockTasks, save received files
 * to disk and refresh the recloser model, and their timestamps drive the timeout properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.RC5.Task;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using OBDETO.RC5.Logs;
using OBDETO.RC5.Settings;
using OBDETO.RC5.UDDG;
using OBDETO.RC5.Wcf.Common;
using MellaVan.Data;
using Diag = System.Diagnostics;
using Svc = System.ServiceModel;
using SvcConfig = System.ServiceModel.Configuration;
using WCF = OBDETO.AllDevices.RC5WcfSvc; // Т.к. имя неймспейса совпадает с именем класса, будем сокращать на WCF
using WorkerType = System.ComponentModel.BackgroundWorker;
using eventsSockClient = OBDETO.RC5.Enums.CNotifySrv.eventsSockClient;
using failedReasonTypes = OBDETO.RC5.Enums.CNotifySrv.failedReasonTypes;
using notifyStateChangeTypes = OBDETO.RC5.Enums.CNotifySrv.notifyStateChangeTypes;
using paramTypes = OBDETO.RC5.Enums.CNotifySrv.paramTypes;
using rcPrgTaskFailedReasons = OBDETO.RC5.Enums.CNotifySrv.rcPrgTaskFailedReasons;
using rcprgTaskStates = OBDETO.RC5.Enums.CNotifySrv.rcprgTaskStates;
using reqErrReasons = OBDETO.RC5.Enums.CNotifySrv.reqErrReasons;
using requestStateTypes = OBDETO.RC5.Enums.CNotifySrv.requestStateTypes;

namespace OBDETO.AllDevices.RC5
{
    public sealed class RC5Session : CMSession
    {
        /// <summary>
        /// Passes the RC5 series to the base session and keeps the device serial number that every
        /// task built by CreateTask addresses, together with the flag for ignoring a recloser type
        /// mismatch.
        /// </summary>
        public RC5Session(int id, string recloser_vId, string logPath, uint deviceId, eCMConnectionTypes connType, CMConnectionCfg cfg, bool saveRawResponse, bool autoReadSettingsAfterWrite, bool ignoreRecloserTypeMismatch)
            : base(id, recloser_vId, logPath, eDevSeries.RC5Series, connType, cfg, saveRawResponse, autoReadSettingsAfterWrite)
        {
            DeviceId = deviceId;
            IgnoreRecloserTypeMismatch = ignoreRecloserTypeMismatch;
        }

        #region wcf

        /// <summary>
        /// Name of the client endpoint looked up in the application configuration. When that
        /// endpoint exists it supplies both the port and the whole client setup; otherwise a
        /// net.tcp client on DEFAULT_WCF_CLIENT_PORT is built in code.
        /// </summary>
        private const string RC5_WCF_SERVICE_ENDPOINT_NAME = "WSHttpBinding_IRC5DataService";
        private const int DEFAULT_WCF_CLIENT_PORT = 8540;
        /// <summary>
        /// Shared by every session in the process, with -1 meaning not yet resolved.
        /// StartDataAdapterIfNeeded fills it once from the configuration or the default constant,
        /// and StopWCFService does nothing while it is still -1.
        /// </summary>
        static int WcfClientPort = -1;
        
        /// <summary>Получить конфигурацию WCF для указанного endpoint'а из конфигурации App.config.
        /// <para/>Если указанный endpoint не найден - вернется null.</summary>
        static SvcConfig.ChannelEndpointElement GetClientEndpointConfig(string name)
        {
            // Opens the running executable's configuration on every call and scans the client
            // endpoints in order. It returns the first one whose name is exactly equal to the
            // given name, or null when none matches.
            var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(
                System.Configuration.ConfigurationUserLevel.None);
            //
            var section = SvcConfig.ServiceModelSectionGroup.GetSectionGroup(config);
            var endpoints = section.Client.Endpoints;
            foreach (SvcConfig.ChannelEndpointElement end in endpoints)
            {
                if (end.Name == name)
                {
                    return end;
                }
            }
            return null;
        }

        #endregion wcf

        /// <summary>
        /// Set only when a SysState response passes validation in ProcessResponce. After a
        /// communication settings upload on a non-TCP link, IsResponceReceiveTimeout measures
        /// silence from this moment.
        /// </summary>
        private DateTime? SysStateTime;
        /// <summary>
        /// Refreshed by ProcessResponce, by ProcessReqStateChangeNotify and by
        /// ProcessProgrammerStateChangedNotify for background-task notifications. It is the
        /// reference point for the general response timeout in IsResponceReceiveTimeout.
        /// </summary>
        private DateTime? LastResponceTime;

        public uint DeviceId { get; private set; }
        public bool IgnoreRecloserTypeMismatch { get; private set; }
        /// <summary>
        /// Set when the service accepts a write of PCI communication settings. Once it is set,
        /// IsResponceReceiveTimeout on non-TCP links waits for the next SysState instead of using
        /// LastResponceTime.
        /// </summary>
        public DateTime? CommsStngsUploadTime { get; private set; }

        #region ConnectSettings

        /// <summary>
        /// Connects with uint.MaxValue in place of a serial number, then polls the service until a
        /// connection-failed notification with reason rcprgComplete arrives, because that
        /// notification carries the serial numbers of the devices found. The method returns the IDs
        /// collected, and the list stays empty when the user cancels. The finally block disconnects
        /// the same uint.MaxValue target even when an exception is thrown, so a failed search
        /// leaves no open link behind.
        /// </summary>
        static uint[] SearchDeviceIDs(WCF.RC5DataServiceClient client, WorkerType worker, CMConnectionCfg connCfg, 
            int responseTimeoutSec, eLangs lang)
        {
            string operation = T.S592.Get(lang).Fill(connCfg.ConnectionType);

            // Progress is reported as pairs of operation text and status text, so every step below
            // shows up under the same operation line for the connection type.
            ReportProgress(worker, operation, T.Connecting.Get(lang));
            string wcfResponse = client.Connect(uint.MaxValue, connCfg);
            if (RC5DALHelper.IsErrorResult(wcfResponse))
            {
                throw new RC5ErrorResultException(wcfResponse);
            }
            ReportProgress(worker, operation, T.S194.Get(lang));
            Thread.Sleep(3000); // Подождем чтобы устройство успело переподключиться

            // В рамках одного подключения можем получить информацию от нескольких ПП (если выполняется последовательное соединение)
            List<uint> ids = new List<uint>();
            try
            {
                // Example: a responseTimeoutSec of 10 with a configured connection timeout of 30
                // seconds gives 30, while a configured 5 keeps 10. The configured value is used
                // only when UseTimeout is set and TimeoutSec has a value.
                if(connCfg.UseTimeout && connCfg.TimeoutSec != null)
                {
                    // Ожидание ответа не менее указанного таймаута подключения
                    responseTimeoutSec = Math.Max(responseTimeoutSec, connCfg.TimeoutSec.Value);
                }

                // startTime is reset whenever a notification array arrives further down. The
                // timeout therefore counts seconds of silence from the service, not total time
                // spent searching.
                var startTime = DateTime.Now;
                bool timeout = false;
                while (true)
                {
                    // On cancellation the loop exits without throwing and returns whatever IDs
                    // were gathered, which is normally none because IDs are added only just before
                    // the successful exit.
                    if (worker != null && worker.CancellationPending)
                    {
                        break; // Операция прервана пользователем
                    }

                    // ReadResponse(null) polls the service for pending output. An error result
                    // becomes an exception, and the caller receives it only after the finally
                    // block has disconnected.
                    string respStr = client.ReadResponse(null);
                    object resp = RC5DALHelper.ResponseToObj(respStr);
                    if (resp is RC5ErrorResult)
                    {
                        // Получили ошибку
                        throw new RC5ErrorResultException((RC5ErrorResult)resp);
                    }
                    //
                    if (resp is RC5SrvNotifyArray)
                    {
                        startTime = DateTime.Now;

                        // NotifyArray
                        var array = (RC5SrvNotifyArray)resp;
                        // An array without items goes straight to the next read. This skips both
                        // the 100 ms pause and the timeout check below, but startTime has already
                        // been reset for it.
                        if (array.Items == null)
                        {
                            continue;
                        }

                        foreach (var ntfy in array.Items)
                        {
                            // Отрпавка уведомления для пользователя
                            ReportProgress(worker, operation, T.S190.Get(lang).Fill(ntfy.Type));
                        }

                        // Проверка, не отвалились ли мы от программатора
                        var fail = array.GetConnectionFailed();
                        // Any connection failure ends the search. Reason rcprgComplete is the
                        // expected ending and yields the IDs; any other reason is raised as an
                        // error result built from that reason.
                        if (fail != null)
                        {
                            // Мы отвалились от программатора, причину смотрим
                            var reason = (failedReasonTypes)fail.GetParam(paramTypes.prmReason).AsDword;
                            if (reason == failedReasonTypes.rcprgComplete)
                            {
                                // Все хорошо, так и должно быть (обрыв соединения после поиска ПП) - забираем ID
                                // ID из первого устройства
                                var par = fail.GetParam(paramTypes.prmDevSerialNo);
                                // A zero serial is treated as absent and is not added. The first
                                // slot needs no duplicate check because the list is still empty at
                                // this point.
                                if (par != null && par.AsDword != 0)
                                {
                                    ids.Add(par.AsDword);
                                }

                                // ID из остальных устройств
                                for(paramTypes rp = paramTypes.prmDevSerialNo2; rp <= paramTypes.prmDevSerialNo17; rp++)
                                {
                                    var par2 = fail.GetParam(rp);
                                    if (par2 != null && par2.AsDword != 0 && !ids.Contains(par2.AsDword))
                                    {
                                        ids.Add(par2.AsDword);
                                    }
                                }

                                // Все, получили ошибку соединения со всех устройств - выходим
                                break;
                            }
                            else
                            {
                                // Что-то пошло не так
                                throw new RC5ErrorResultException(new RC5ErrorResult(reason));
                            }
                        }
                        //
                        // Проверяем что мы подключилсь к R-C5
                        // StateChange=SockStateChange
                        // EventDetail=ConnectToDevice
                        var stateChange = array.Items.Where(o => 
                            o.Type == notifyStateChangeTypes.SockStateChange
                            ).FirstOrDefault();
                        // A socket state change to ConnectToDevice or ErrorRecycle means the link
                        // reached a device instead of ending the search. It is reported as
                        // CouldNotOpenTheSock, and the finally block still disconnects.
                        if (stateChange != null)
                        {
                            var ev = (eventsSockClient)stateChange.GetParam(paramTypes.prmEvent).AsDword;
                            if (ev == eventsSockClient.ConnectToDevice
                                || ev == eventsSockClient.ErrorRecycle)
                            {
                                // Видимо мы подключились к R-C5, но не увидали в пакете обрыва соединения
                                throw new RC5ErrorResultException(new RC5ErrorResult(eRC5ErrorCodes.CouldNotOpenTheSock));
                            }
                        }
                    }

                    Thread.Sleep(100);

                    // This check runs after the 100 ms pause. Example: with 10 seconds and no
                    // array for 10 seconds, timeout is set, the loop exits and a ResponseTimeout
                    // error is thrown after the disconnect.
                    if ((DateTime.Now - startTime) >= TimeSpan.FromSeconds(responseTimeoutSec))
                    {
                        timeout = true;
                        break;
                    }
                }
                if (timeout)
                {
                    throw new RC5ErrorResultException(new RC5ErrorResult(eRC5ErrorCodes.ResponseTimeout));
                }
            }
            finally
            {
                client.Disconnect(uint.MaxValue, connCfg.ConnectionType);
            }
            return ids.ToArray();
        }

        /// <summary>
        /// Connects to one serial number and waits for a HWIDsDown notification whose event is
        /// ConnectToDevice, then returns the serial, recloser type, firmware version string and
        /// password mode it carries. Unlike the search, startTime is never reset, so
        /// responseTimeout is a total budget. The method returns null on timeout or cancellation
        /// and throws on connection failures and socket errors. The disconnect in finally swallows
        /// its own exceptions so they cannot replace the result or the original error.
        /// </summary>
        static RC5BaseInfo GetBaseInfo(WCF.RC5DataServiceClient client, WorkerType worker, 
            uint devSerialNo, CMConnectionCfg connCfg, TimeSpan responseTimeout, eLangs lang)
        {
            string operation = T.S591.Get(lang).Fill(devSerialNo);

            ReportProgress(worker, operation, T.Connecting.Get(lang));
            var wcfResponse = client.Connect(devSerialNo, connCfg);
            if (RC5DALHelper.IsErrorResult(wcfResponse))
            {
                throw new RC5ErrorResultException(wcfResponse);
            }
            //
            try
            {
                var startTime = DateTime.Now;
                while (true)
                {
                    if (worker != null && worker.CancellationPending)
                    {
                        break; // Операция прервана пользователем
                    }

                    string respStr = client.ReadResponse(null);
                    object resp = RC5DALHelper.ResponseToObj(respStr);
                    if (resp is RC5ErrorResult)
                    {
                        // Получили ошибку
                        throw new RC5ErrorResultException((RC5ErrorResult)resp);
                    }
                    //
                    if (resp is RC5SrvNotifyArray)
                    {
                        var array = (RC5SrvNotifyArray)resp;
                        if (array.Items != null)
                        {
                            foreach (var ntfy in array.Items)
                            {
                                // Отрпавка уведомления для пользователя
                                ReportProgress(worker, operation, T.S190.Get(lang).Fill(ntfy.Type));
                            }

                            // Проверяем что мы подключилсь к R-C5
                            // StateChange=HWIDsDown
                            // EventDetail=ConnectToDevice
                            var stateChange = array.Items.Where( o =>
                                o.Type == notifyStateChangeTypes.HWIDsDown
                                ).FirstOrDefault();
                            if (stateChange != null)
                            {
                                var info = new RC5BaseInfo();
                                // Only these four parameters are read. Any other value is ignored,
                                // and a field whose parameter is missing keeps its default in the
                                // returned info.
                                foreach (var val in stateChange.Values)
                                {
                                    var prm = (paramTypes)val.DP;
                                    switch (prm)
                                    {
                                        case paramTypes.prmDevSerialNo:
                                            info.DevSerialNo = val.AsDword;
                                            break;
                                        case paramTypes.HWRecClosersType:
                                            info.RCType = (eRC5RecloserType)val.AsDword;
                                            break;
                                        case paramTypes.FMVersion_Str:
                                            info.MPMVersionString = val.AsString;
                                            break;
                                        case paramTypes.localProgMode:
                                            info.PasswordMode = val.AsDword;
                                            break;
                                    }
                                }
                                // A HWIDsDown carrying any event other than ConnectToDevice does
                                // not return. The info just built is discarded and polling
                                // continues.
                                var ev = (eventsSockClient)stateChange.GetParam(paramTypes.prmEvent).AsDword;
                                if (ev == eventsSockClient.ConnectToDevice)
                                {
                                    // Все хорошо, подключились, можно разрывать соединение
                                    var dummyCmd = ""; // здесь не нужно ничего отправлять
                                    object dummyResp = RC5DALHelper.ResponseToObj(dummyCmd);
                                    if (dummyResp is RC5SuccessResult)
                                    {
                                        // The short pause happens only when parsing the empty
                                        // string produces a success result. In both cases the
                                        // collected info is returned right after.
                                        Thread.Sleep(300);
                                    }

                                    // Закончили работу
                                    return info;
                                }
                            }
                            // Проверяем, не оборвалось ли соединение
                            var fail = array.GetConnectionFailed();
                            // This check comes after the HWIDsDown handling, so an array that
                            // carries both a finished HWIDsDown and a connection failure still
                            // returns the info. A failure on its own throws with its reason.
                            if (fail != null)
                            {
                                var reason = (failedReasonTypes)fail.GetParam(paramTypes.prmReason).AsDword;
                                throw new RC5ErrorResultException(new RC5ErrorResult(reason));
                            }
                            //
                            // StateChange=SockStateChange
                            // EventDetail=ConnectToDevice
                            var stateChange2 = array.Items.Where(o =>
                                o.Type == notifyStateChangeTypes.SockStateChange
                                ).FirstOrDefault();
                            // Same socket check as in SearchDeviceIDs: reaching ConnectToDevice or
                            // ErrorRecycle as a plain socket event, without HWIDsDown, ends the
                            // read with CouldNotOpenTheSock.
                            if (stateChange2 != null)
                            {
                                var ev = (eventsSockClient)stateChange2.GetParam(paramTypes.prmEvent).AsDword;
                                if (ev == eventsSockClient.ConnectToDevice
                                    || ev == eventsSockClient.ErrorRecycle)
                                {
                                    throw new RC5ErrorResultException(new RC5ErrorResult(eRC5ErrorCodes.CouldNotOpenTheSock));
                                }
                            }
                        }
                    }

                    Thread.Sleep(100);

                    // When the total budget runs out the loop exits and null is returned. The
                    // wizard then stores null as that device's info.
                    if ((DateTime.Now - startTime) >= responseTimeout)
                    {
                        break;
                    }
                }
                //
                // Время ожидания отклика истекло
                return null;
            }
            finally
            {
                // Отключаемся
                try
                {
                    client.Disconnect(devSerialNo, connCfg.ConnectionType);
                }
                catch (Exception) { }
            }
        }
        #endregion ConnectSettings


        #region StartStop

        /// <summary>Остановка WCF сервиса R-C5.</summary>
        public static void StopWCFService(WorkerType worker, eLangs lang)
        {
            // A port of zero or less means this process never resolved the service port, so there
            // is nothing to stop.
            if (WcfClientPort > 0)
            {
                if (!RC5DALHelper.IsWCFServiceExists(WcfClientPort))
                {
                    // Службы нет - выходим
                    return;
                }
                using (var client = CreateWcfClient())
                {
                    try
                    {
                        ReportProgress(worker, "", T.S191.Get(lang));
                        // After Stop, the service's presence at the port is polled every 100 ms
                        // until it is gone or the user cancels. Any exception from Stop or from
                        // polling is swallowed, and the client is always aborted rather than
                        // closed.
                        client.Stop();
                        // Ждем пока завершится процесс службы
                        do
                        {
                            if (worker != null && worker.CancellationPending)
                            {
                                // Операция прервана пользователем
                                break;
                            }
                            Thread.Sleep(100);
                        }
                        while (RC5DALHelper.IsWCFServiceExists(WcfClientPort));
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Отключаемся
                        try { client.Abort(); }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the service to start its communication server, then checks CommSrvExists every 300
        /// ms, with the first check only after one pause. If more than waitSec seconds pass (10 by
        /// default), an exception with a localized message is thrown. On success, progress
        /// percentage 1 with empty text is reported to the worker.
        /// </summary>
        internal static void StartCommsSrv(WCF.RC5DataServiceClient client, string operation, WorkerType worker, eLangs lang, int waitSec = 10)
        {
            ReportProgress(worker, operation, T.S198.Get(lang));
            client.CommSrvStart();
            DateTime startTime = DateTime.Now;
            TimeSpan waitTimeout = TimeSpan.FromSeconds(waitSec);
            do
            {
                Thread.Sleep(300);
                if(DateTime.Now.Subtract(startTime) > waitTimeout)
                {
                    throw new Exception(T.S199.Get(lang));
                }
            }
            while (!client.CommSrvExists());
            if (worker != null)
            {
                worker.ReportProgress(1, "");
            }
        }

        /// <summary>
        /// Returns the port of the configured endpoint's address when the endpoint exists,
        /// otherwise 8540.
        /// </summary>
        private static int GetDefaultWcfClientPort() 
        {
            var cfg = GetClientEndpointConfig(RC5_WCF_SERVICE_ENDPOINT_NAME);
            if (cfg != null) 
            {
                return cfg.Address.Port;
            }
            return DEFAULT_WCF_CLIENT_PORT;
        }

        /// <summary>
        /// When the named endpoint is in the configuration, the parameterless proxy constructor
        /// builds the client from that configuration.
        /// </summary>
        internal static WCF.RC5DataServiceClient CreateWcfClient()
        {
            var cfg = GetClientEndpointConfig(RC5_WCF_SERVICE_ENDPOINT_NAME);
            if (cfg != null)
            {
                // Клиент загружает свои настройки
                return new WCF.RC5DataServiceClient();
            }

            // The fallback client connects to localhost on DEFAULT_WCF_CLIENT_PORT, the same port
            // GetDefaultWcfClientPort yields when the endpoint is absent. Buffer pool, message
            // size and string content are each capped at 16777216 bytes (16 MiB), and XML depth at
            // 10.
            const string WcfSrvUrl = "net.tcp://localhost:{0}/RC5/service";
            var binding = new Svc.NetTcpBinding
            {
                MaxBufferPoolSize = 16777216,
                MaxReceivedMessageSize = 16777216,
                ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas
                {
                    MaxDepth = 10,
                    MaxStringContentLength = 16777216
                }
            };
            var address = new Svc.EndpointAddress(WcfSrvUrl.Fill(DEFAULT_WCF_CLIENT_PORT));
            //
            var client = new WCF.RC5DataServiceClient(binding, address);
            // 
            return client;
        }

        /// <summary>Запуск WCF сервиса R-C5.</summary>
        internal static void StartDataAdapterIfNeeded(WorkerType worker, eLangs lang)
        {
            // Определение порта службы в зависисмости от конфигурации

            if (WcfClientPort < 0)
            {
                // Resolved only on the first call in the process. Later calls and other sessions
                // reuse the stored port.
                WcfClientPort = GetDefaultWcfClientPort();
            }
            //
            if (RC5DALHelper.IsWCFServiceExists(WcfClientPort))
            {
                // Служба уже запущена
                return;
            }

            var operation = T.S192.Get(lang);

            ReportProgress(worker, operation, T.S193.Get(lang));
            // Starts the service executable without a window. It passes this process's id and the
            // port as /parent_pid and /port arguments, so the service listens where the polling
            // below looks for it.
            var si = new Diag.ProcessStartInfo
            {
                FileName = PathService.RC5WcfServiceExePath,
                CreateNoWindow = true,
                UseShellExecute = false,
                WindowStyle = Diag.ProcessWindowStyle.Hidden
            };
            // The Process object returned by GetCurrentProcess is disposed as soon as its Id has
            // been read.
            using (var self = Diag.Process.GetCurrentProcess())
            {
                si.Arguments = "/parent_pid={0} /port={1}".Fill(self.Id, WcfClientPort);
            }
            Diag.Process.Start(si);
            //
            ReportProgress(worker, operation, T.S194.Get(lang));
            // Polls every 100 ms with no time limit. The loop ends only when the service is found
            // at the port or the user cancels, and after a cancellation the method still goes on
            // to open a client.
            do
            {
                if (worker != null && worker.CancellationPending)
                {
                    // Операция прервана пользователем
                    break;
                }
                Thread.Sleep(100);
            }
            while (!RC5DALHelper.IsWCFServiceExists(WcfClientPort));
            //
            ReportProgress(worker, operation, T.S195.Get(lang));

            // Open, Init, GetProviderVersion and StartCommsSrv run in this order on a short-lived
            // client. Any failure is rethrown unchanged, and the client is aborted in every case.
            using (var client = CreateWcfClient())
            {
                ReportProgress(worker, operation, T.S196.Get(lang));
                try
                {
                    try
                    {
                        client.Open();
                        ReportProgress(worker, operation, T.S197.Get(lang));

                        client.Init();
                        client.GetProviderVersion();

                        StartCommsSrv(client, operation, worker, lang);
                    }
                    catch (Svc.FaultException)
                    {
                        // Операция не может быть выполнена
                        throw;
                    }
                    catch (Exception)
                    {
                        // Непредвиденная ошибка
                        throw;
                    }
                }
                finally
                {
                    try { client.Abort(); }
                    catch { }
                }
            }
        }

        #endregion StartStop

        /// <summary>
        /// Maps a UI command to an RC5 task bound to this session's serial number and connection
        /// type. It returns null for task types not listed here. For settings writes it also
        /// returns null when there is no prepared file on disk or no hardware info.
        /// </summary>
        public override CMTask CreateTask(OnCommandEventArgs e, RecloserNode recloser, eLangs lang)
        {
            switch (e.TaskType)
            {
                // a log is erased by its reset command (the block's CmdErase) like any op command
                case eCMTaskTypes.EraseLog:
                case eCMTaskTypes.ProtectionControl:
                    return new Task.RC5OpCtrlCmdTask(this.Recloser_vId, DeviceId, ConnectionType, e.CmdAlias, e.DS, e.DP, e.Param1, e.Param2);
                case eCMTaskTypes.ReadData:
                    return new Task.RC5ReadDataTask(this.Recloser_vId, DeviceId, ConnectionType, e.Wko, e.CmdAlias, e.DS);
                case eCMTaskTypes.ReadLog:
                    // System state is read as data, so the ReadLog path for CurrentSysParameters
                    // never consults journal read info.
                    if (e.Wko == eWellknownObjects.CurrentSysParameters)
                    {
                        // Состояние системы читается как данные
                        return new Task.RC5ReadDataTask(this.Recloser_vId, DeviceId, ConnectionType, e.Wko, e.CmdAlias, e.DS);
                    }
                    var readInfo = recloser.GetJournalReadInfo(e.Wko);
                    // Because || binds more loosely than &&, a full read happens when there is no
                    // read info or when Param1 is the boolean true. Otherwise the read resumes
                    // from the last known record id and time.
                    if (readInfo == null || e.Param1 is bool && (bool)e.Param1)
                    {
                        // Чтение всего журнала
                        return new Task.RC5ReadLogTask(this.Recloser_vId, DeviceId, ConnectionType, e.Wko, e.CmdAlias, e.DS, null, null);
                    }
                    // The last record id is narrowed to int for the task; the last record time is
                    // passed through unchanged.
                    return new Task.RC5ReadLogTask(Recloser_vId, DeviceId, ConnectionType, e.Wko, e.CmdAlias, e.DS, (int)readInfo.LastRecId, readInfo.LastRecTime);
                case eCMTaskTypes.ReadSettings:
                    return new Task.RC5ReadSettingsTask(this.Recloser_vId, DeviceId, ConnectionType, e.Wko, e.CmdAlias, e.DS);
                case eCMTaskTypes.WriteSettings:
                    // Only a Prepared settings file that exists on disk can be written. Without it
                    // the case breaks out and the method returns null.
                    string path = recloser.GetSettingPath(e.Wko, eCMSettingsKinds.Prepared, false); 
                    if (File.Exists(path))
                    {
                        // Настройки с диска
                        int uploadId = GetUploadId(e.Wko, true);
                        // The upload path is built from this session's id and an upload id for the
                        // object, and is handed to the task together with the prepared file's
                        // path.
                        string uploadPth = recloser.GetUploadPath(Id, uploadId, e.Wko, true);

                        // A write needs hardware info with an MPM version, which comes from a
                        // received SysState. If hardware info exists without that version, an
                        // error naming the recloser is thrown; if there is no hardware info at
                        // all, nothing is created.
                        if (recloser.HwInfos != null)
                        {
                            var hwi = (RC5HwInfos)recloser.HwInfos;
                            if (hwi != null && hwi.MPM != null && hwi.MPM.Ver != null)
                            {
                                return new Task.RC5WriteSettingsTask(this.Recloser_vId, DeviceId, ConnectionType, e.Wko, 
                                    e.CmdAlias, e.DS, path, uploadPth, recloser.Converter == null ? null : recloser.Converter.Path);
                            }

                            throw new Exception(T.S200.Get(lang).Fill(recloser.Name));
                        }
                    }
                    break;
                case eCMTaskTypes.UpdateFirmware:
                    // Param1 is cast to string, so a command carrying any other non-null type
                    // throws here.
                    return new Task.RC5UpdateFirmwareTask(Recloser_vId, DeviceId, this.ConnectionType, (string)e.Param1);
                case eCMTaskTypes.CancelUpdateFirmware:
                    return new Task.RC5CancelUpdateFirmwareTask(Recloser_vId, DeviceId, ConnectionType);
                case eCMTaskTypes.Disconnect:
                    return new Task.RC5DisconnectTask(Recloser_vId, DeviceId, ConnectionType);
            }
            return null;
        }

        /// <summary>
        /// Queues a read for every journal that has a log command block. SysJournalCounters and
        /// SysJournalSysLog are read only in developer mode, and a null recloser does nothing.
        /// </summary>
        public override void EnqueueTask_ReadAllLogs(RecloserNode recloser, eLangs lang, bool devMode)
        {
            if (recloser == null)
            {
                return;
            }
            var journalWKOList = recloser.GetJournalWKOs();
            foreach (var wko in journalWKOList)
            {
                if (!devMode)
                {
                    if (wko.In(eWellknownObjects.SysJournalCounters, eWellknownObjects.SysJournalSysLog))
                    {
                        continue;
                    }
                }
                var block = recloser.GetLogCmdBlock(wko);
                if (block != null)
                {
                    // Добавление задания на чтения журнала
                    EnqueueTaskOnCommand(block.CreateReadArgs(false), recloser, lang, false);
                }
            }
        }

        /// <summary>
        /// Queues one read of the oscillogram log. SaveJournal calls this when not all oscillograms
        /// were read in the previous pass.
        /// </summary>
        void EnqueueTask_ReadOscLog(RecloserNode recloser, eLangs lang)
        {
            if (recloser == null)
            {
                return;
            }

            // Чтение осциллограмм
            var block = recloser.GetLogCmdBlock(eWellknownObjects.OscLog);
            if (block != null)
            {
                EnqueueTaskOnCommand(block.CreateReadArgs(false), recloser, lang, false);
            }
        }

        /// <summary>
        /// Finds this session's recloser and queues its ProtectionControl block with DS "88" as a
        /// command with both parameters set to 1. Nothing is queued if either the recloser or the
        /// block is missing.
        /// </summary>
        void EnqueueTask_PingPCI(RecloserNode[] reclosers, eLangs lang)
        {
            var recloser = this.FindRecloser(reclosers);
            if (recloser == null)
            {
                return;
            }
            // Ищем команду в CmdBlocks по коду
            var cmd = recloser.CmdBlocks.FirstOrDefault(o => 
                o.TaskType == eCMTaskTypes.ProtectionControl
                && o.DS == 88.ToString()
                );
            if (cmd != null)
            {
                var arg = new OnCommandEventArgs(cmd, default(eWellknownObjects), cmd, 1, 1);
                EnqueueTaskOnCommand(arg, recloser, lang, false);
            }
        }


        /// <summary>
        /// Erase-all command: an operational control task with alias EraseAllLogs and DS "39", with
        /// no DP and no parameters.
        /// </summary>
        protected override CMTask CreateTask_EraseAllLogs()
        {
            return new Task.RC5OpCtrlCmdTask(this.Recloser_vId, DeviceId, ConnectionType, "EraseAllLogs",
                39.ToString(), null, null, null);
        }

        /// <summary>Выполняет запись старта выполнения комманды "ProtectionOpCtrlCmd" = "EraseAllLogs".
        /// <para/>Используется для блокировки элементов очистки в UI (Диаграмме и дереве).</summary>
        /// <param name="recloser">Рекловер, для которого выполняется запись.</param>
        /// <param name="logBlocks"> Блоки команд чтения журнала, требующие установки состояния Loading.
        /// <para/> Принимает только логи (CmdErase не может быть null, WKO != CurrentSysParameters).</param>
        /// <returns>Гуид задания или Guid.Empty, если задание не было запущено.</returns>
        public override Guid EnqueueTask_EraseAllLogs(RecloserNode recloser, IEnumerable<ILogCmdBlock> logBlocks)
        {
            // Loading marks are set only after the task has been accepted into the queue. Both the
            // given log block and the recloser's own block with the same Id are marked, so views
            // bound to either object see the pending erase.
            var task = CreateTask_EraseAllLogs();
            if (EnqueueTask(task, false))
            {
                foreach (var logBlock in logBlocks)
                {
                    if (logBlock.Wko != eWellknownObjects.CurrentSysParameters)
                    {
                        logBlock.SetLoading(task.Id, task.TaskType);
                        recloser.GetCmdBlock(logBlock.Id).SetLoading(task.Id, task.TaskType);
                    }
                }
                return task.Id;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Queues a write for every settings block of the recloser, using each block's write
        /// arguments. Nothing is queued while the recloser is offline.
        /// </summary>
        public override void UploadPreparedSettings(RecloserNode recloser, eLangs lang)
        {
            if (!recloser.Online)
            {
                return; // Рекловер должен стать online
            }

            // Порядок загрузки настроек
            var order = recloser.GetSettingsWKOs();

            // На случай локальной работы - коммуникации грузим последними
            if (ConnectionType != eCMConnectionTypes.Tcp)
            {
                // Off TCP, this fixed order places communication objects at the end, with PCI
                // communication settings last.
                order = new[] {
                    eWellknownObjects.SysStngs,
                    eWellknownObjects.TCICommunicationSetting,
                    eWellknownObjects.UDDGSetting,
                    eWellknownObjects.PCICommunicationSetting
                };
            }

            // Перегружаем выбранные настройки
            var settingsBlocks = recloser.SettingsCmdBlocks.OrderBy(o => Array.IndexOf(order, o.Wko)).ToArray();
            // Sorting uses each object's position in the order list. An object not in the list
            // gets IndexOf -1 and therefore goes before the listed ones; for example, protection
            // settings are written first on a non-TCP link. OrderBy is stable, so objects with
            // equal positions keep their original order.
            foreach (var block in settingsBlocks)
            {
                EnqueueTaskOnCommand(block.CreateWriteArgs(), recloser, lang, false);
            }
        }

        #region Dispatch Tasks

        /// <summary>Вызывается периодически, выполняет отсылку команд контроллеру.</summary>
        /// <param name="worker">Воркер, обслуживающий диспетчеризацию.</param>
        /// <param name="wcfClient">Клиент доступа к WCF сервису.</param>
        /// <returns> Количество записей, добавленных в лог.</returns>
        public int DispatchTasks(RecloserNode[] reclosers, WorkerType worker, WCF.RC5DataServiceClient wcfClient, Metabase meta, eLangs lang)
        {
            // Sends at most MaxSendCount (10) queued tasks per call and returns how many log
            // records were added. Settings reads and writes are serialized: while one is Sending,
            // Sent or PartialReceived, the loop stops and leaves the next settings task at the
            // head of the queue. Tasks queued behind it also wait until a later call.
            int res = 0;
            const int MaxSendCount = 10;
            for (int j = 0; j < MaxSendCount/* Делаем так, чтобы в один цикл можно было отправить более одной команды */; j++)
            {
                RC5Task task = null;
                //
                lock (lockTasks)
                {
                    if (HasAssignedTasks)
                    {
                        // Peeking leaves the task queued, so a settings task that has to wait
                        // stays at the head of the queue instead of being lost.
                        task = (RC5Task)PeekAssignedTask();
                        if (task.TaskType == eCMTaskTypes.WriteSettings || task.TaskType == eCMTaskTypes.ReadSettings)
                        {
                            // Пока выполняется чтение/запись настроек, следующее задание с настройками не отправляем
                            if (SentTasks.Any(o => o.TaskType.In(eCMTaskTypes.WriteSettings, eCMTaskTypes.ReadSettings)
                                        && o.State.In(eCMTaskState.Sending, eCMTaskState.Sent, eCMTaskState.PartialReceived)
                                    ))
                            {
                                task = null;
                                break;
                            }
                            task = (RC5Task)DequeueAssignedTask();
                        }
                        else
                        {
                            task = (RC5Task)DequeueAssignedTask();
                        }
                    }
                    else
                    {
                        break; // выходим из цикла очереди сообщений j
                    }
                }

                if (task != null)
                {
                    // Connect is dispatched only from the Free state and Disconnect only from
                    // Disconnecting (queueing it makes the session DisconnectPending); the dequeued
                    // task is dropped in those cases.
                    if (task.TaskType == eCMTaskTypes.Connect && State != eSessionState.Free)
                    {
                        return res;
                    }
                    if (task.TaskType == eCMTaskTypes.Disconnect && !State.In(eSessionState.Disconnecting, eSessionState.DisconnectPending))
                    {
                        return res;
                    }
                    // A session in WaitReconnect also drops the task just dequeued and stops
                    // dispatching for this call.
                    if (State == eSessionState.WaitReconnect)
                    {
                        return res;
                    }

                    string respStr;

                    respStr = null;
                    // A Connect is sent up to three times, and it is repeated only while the
                    // service answers CouldNotOpenTheSock. A success or any other error ends the
                    // loop, and the last response is handled below. An exception from Send aborts
                    // the client and is rethrown.
                    if (task.TaskType == eCMTaskTypes.Connect)
                    {
                        // Подключение, при ошибке открытия сокета повторяем попытку
                        for (int i = 0; i < 3; i++)
                        {
                            try
                            {
                                respStr = task.Send(worker, wcfClient);
                            }
                            catch (Exception ex2)
                            {
                                try
                                {
                                    wcfClient.Abort();
                                }
                                catch { }
                                throw ex2;
                            }
                            var resp = RC5DALHelper.ResponseToObj(respStr);
                            if (!(resp is RC5ErrorResult))
                            {
                                break;
                            }
                            var er = (resp as RC5ErrorResult).Code;
                            if (er != eRC5ErrorCodes.CouldNotOpenTheSock)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            respStr = task.Send(worker, wcfClient);
                        }
                        catch (Svc.FaultException fex)
                        {
                            try
                            {
                                wcfClient.Abort();
                            }
                            catch { }
                            // Операция не может быть выполнена
                            if (!task.TaskType.In(eCMTaskTypes.Connect, eCMTaskTypes.Disconnect))
                            {
                                // On a service fault, a task other than Connect or Disconnect is
                                // failed immediately. Its state moves to Sent and then to Error,
                                // it joins SentTasks, its command block is finished and the fault
                                // message is logged. The response string stays null afterwards.
                                task.State = eCMTaskState.Sent;
                                task.State = eCMTaskState.Error;
                                task.ErrorInfo = fex.Message;
                                AddTaskToSent(task);
                                FinishCmdBlockTask(task, reclosers, lang);
                                if (AddLog(reclosers, task, fex))
                                {
                                    res++;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                // Any other exception aborts the client and propagates to the
                                // caller, ending this dispatch pass.
                                wcfClient.Abort();
                            }
                            catch { }
                            // Непредвиденная ошибка
                            throw ex;
                        }
                    }
                    //
                    var respObj = RC5DALHelper.ResponseToObj(respStr);
                    if (respObj is RC5ErrorResult)
                    {
                        // Задание не выполнено
                        var er = (RC5ErrorResult)respObj;
                        // Connect and Disconnect tasks never enter SentTasks here. ErrorHid joins
                        // the integer error code with the integer reason; for example, code 7 with
                        // reason 3 gives "7.3". That code is then resolved to a localized message.
                        if (!task.TaskType.In(eCMTaskTypes.Connect, eCMTaskTypes.Disconnect))
                        {
                            task.State = eCMTaskState.Sent;
                            task.State = eCMTaskState.Error;
                            task.ErrorHid = "{0}.{1}".Fill(er.iCode, er.Reason == null ? (int?)null : er.Reason.ToInt());
                            task.ErrorInfo = ConnLogHelper.GetErrorMessage(
                                this.DevSeries, task.ErrorHid, task.ConnType, meta, lang);

                            AddTaskToSent(task);
                            FinishCmdBlockTask(task, reclosers, lang);
                        }
                        // These codes are treated as a lost link. The session's reclosers are
                        // marked disconnected and a connection-failed record is logged instead of
                        // a task record.
                        if (er.Code == eRC5ErrorCodes.RC5ConnectionClosed
                        || (er.Code == eRC5ErrorCodes.PortNotOpen
                        && er.SockCmdRes.In(sockCmdRsltTypes.ConnectRet, sockCmdRsltTypes.RC5ConnectionClosed))) // Обрыв соединения
                        {
                            SetDisconnected(reclosers);
                            if (AddConnectionFailed(reclosers, er, er.Code, er.Reason))
                            {
                                res++;
                            }
                        }
                        else
                        {
                            if (AddLog(reclosers, task, null))
                            {
                                res++;
                            }
                        }
                        // After an error the loop moves on to the next queued task in the same
                        // pass.
                        continue;
                    }
                    else if (respObj is RC5SuccessResult)
                    {
                        var success = (RC5SuccessResult)respObj;
                        // A successful Connect only moves the session to Connecting, and a
                        // successful Disconnect marks the reclosers disconnected. Other tasks wait
                        // in SentTasks for notifications and responses.
                        if (task.TaskType == eCMTaskTypes.Connect)
                        {
                            // Подключились нормально
                            State = eSessionState.Connecting;
                        }
                        else if (task.TaskType == eCMTaskTypes.Disconnect)
                        {
                            // Отсоединились нормально
                            SetDisconnected(reclosers);
                        }
                        else
                        {
                            task.State = eCMTaskState.Sent;
                            // The request ID returned by the service is stored so that
                            // ProcessReqStateChangeNotify can match later notifications to this
                            // task.
                            task.To<RC5Task>().ClientReqID = success.RID;
                            AddTaskToSent(task);
                            if (task.TaskType == eCMTaskTypes.WriteSettings)
                            {
                                if (task.Wko == eWellknownObjects.PCICommunicationSetting)
                                {
                                    // This time switches IsResponceReceiveTimeout on non-TCP links
                                    // to waiting for SysState.
                                    CommsStngsUploadTime = DateTime.Now;
                                }
                            }
                        }
                        //
                        // Добавляем в лог переданное задание
                        res += AddLog(reclosers, task, null) ? 1 : 0;
                        continue; // Можно обработать следующий пакет
                    }
                    else if (respObj == null)
                    {
                        // Задание сформировано, но не обработано
                        res += AddLog(reclosers, task, null) ? 1 : 0;
                    }
                }
            }
            //
            return res;
        }

        /// <summary>Обрабатывает уведомления об изменении состояния запросов.</summary>
        /// <returns> Количество записей, добавленных в лог.</returns>
        public int ProcessReqStateChangeNotify(RC5SrvNotify ntfy, RecloserNode[] reclosers, Metabase meta, eLangs lang)
        {
            int res = 0;
            LastResponceTime = DateTime.Now;

            var state = (requestStateTypes)ntfy.GetParam(paramTypes.prmReqState).AsDword;
            var iReqIDPar = ntfy.GetParam(paramTypes.iReqID);
            // Without an iReqID the notification only refreshes LastResponceTime. With one, the
            // task is found first by ClientReqID. For file transfers, a Sent or PartialReceived
            // read task is found next whose DS equals the FWmFileType value as text. A firmware
            // file with no matching task sets FirmwareUpdateInprogress, which suspends the general
            // response timeout.
            if (iReqIDPar != null)
            {
                // Если в уведомлении присутствует iReqID, и его значение совпадает со значением отправленной команды клиента, 
                // то это значит, что это уведомление касается конкретной команды клиента, 

                int rid = (int)iReqIDPar.AsDword;
                //
                RC5Task task = null;
                //
                lock (lockTasks)
                {
                    task = SentTasks.FirstOrDefault(o => ((RC5Task)o).ClientReqID.HasValue && ((RC5Task)o).ClientReqID.Value == rid) as RC5Task;
                    if (task == null && ntfy.GetParam(paramTypes.FWmFileType) != null)
                    {
                        // Уведомление о передаче файла
                        var fileTypeFl = ntfy.GetParam(paramTypes.FWmFileType).AsDword;
                        task = SentTasks.Where(o => o.State.In(eCMTaskState.Sent, eCMTaskState.PartialReceived)
                            && o.DS == fileTypeFl.ToString()
                            && o.TaskType.In(eCMTaskTypes.ReadLog, eCMTaskTypes.ReadSettings, eCMTaskTypes.ReadData)
                            ).FirstOrDefault() as RC5Task;
                        if (task == null && fileTypeFl == 22) // Код файла прошивки
                        {
                            FirmwareUpdateInprogress = true;
                            res++;
                        }
                    }
                }
                //
                if (task != null)
                {
                    // InTransfer marks the task as partially received; states not handled by any
                    // branch leave the task as it is.
                    if (state == requestStateTypes.InTransfer)
                    {
                        // Начало передачи файла
                        task.State = eCMTaskState.PartialReceived;
                        res++;
                    }
                    else if (state == requestStateTypes.Completed)
                    {
                        // Завершение передачи файла
                        task.State = eCMTaskState.ReceivedCompleted;
                        // Completion finishes the command block before logging, and the log entry
                        // carries the notification.
                        FinishCmdBlockTask(task, reclosers, lang);
                        if (AddLog(reclosers, task, ntfy))
                        {
                            res++;
                        }
                        //
                    }
                    else if (state.In(requestStateTypes.aborted, requestStateTypes.RequestErr, requestStateTypes.abortedPreve, requestStateTypes.FailDataError))
                    {
                        // Завершение получения файла с ошибкой
                        if (state == requestStateTypes.RequestErr && task.TaskType == eCMTaskTypes.WriteSettings && task.State != eCMTaskState.Error && AutoReadSettingsAfterWrite)
                        {
                            // Несмотря на ошибку - перечитаем настройки после записи настроек
                            var recloser = this.FindRecloser(reclosers);
                            if (recloser != null)
                            {
                                var cmdBlocks = recloser.CmdBlocks;
                                var cmd = cmdBlocks.FirstOrDefault(o => o.TaskId == task.Id && o.Loading) as ISettingsCmdBlock;
                                if (cmd != null)
                                {
                                    EnqueueTaskOnCommand(cmd.CreateReadArgs(), recloser, lang, true);
                                }
                            }
                        }
                        task.State = eCMTaskState.Error;
                        //
                        task.ErrorHid = "{0}.{1}".Fill(12, (int)state);
                        var par = ntfy.GetParam(paramTypes.prmBlockFailedReason);
                        if (par != null)
                        {
                            var par2 = (reqErrReasons)par.AsDword;
                            task.ErrorHid += ".{0}".Fill((int)par2);
                        }
                        task.ErrorInfo = ConnLogHelper.GetErrorMessage(
                            this.DevSeries, task.ErrorHid, task.ConnType, meta, lang);
                        //
                        FinishCmdBlockTask(task, reclosers, lang);
                        if (AddLog(reclosers, task, ntfy))
                        {
                            res++;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>Обработка состояний фоновой задачи программатора (обновление прошивки).</summary>
        public int ProcessProgrammerStateChangedNotify(RC5SrvNotify notify, RecloserNode[] reclosers, Metabase meta, eLangs lang)
        {
            // Handles background-task notifications only, applying them to the most recently sent
            // UpdateFirmware task. Null or other notification types return 0 without touching
            // LastResponceTime.
            int res = 0;
            if (notify == null || notify.Type != notifyStateChangeTypes.BackGruondTask)
            {
                return res;
            }
            LastResponceTime = DateTime.Now;

            rcprgTaskStates backGroundTaskState = 0;
            var backGroundTaskStatePar = notify.GetParam(paramTypes.prmTaskSatet);
            if (backGroundTaskStatePar != null)
            {
                backGroundTaskState = (rcprgTaskStates)backGroundTaskStatePar.AsDword;
            }

            rcPrgTaskFailedReasons? failReason = null;
            var failReasonPara = notify.GetParam(paramTypes.prmTaskFailReas);
            if (failReasonPara != null)
            {
                failReason = (rcPrgTaskFailedReasons)failReasonPara.AsDword;
                // A fail reason forces a failure state: any state other than the two init failures
                // becomes RcprgInitPrgFail, so a notification carrying a reason always takes the
                // error branch.
                if (!backGroundTaskState.In(rcprgTaskStates.RcprgInitFilebufFail, rcprgTaskStates.RcprgInitPrgFail))
                {
                    backGroundTaskState = rcprgTaskStates.RcprgInitPrgFail;
                }
            }

            // Ищем последнюю задачу обновления прошивки
            RC5Task task = null;
            lock (lockTasks)
            {
                // LastOrDefault takes the newest UpdateFirmware task in SentTasks order. If there
                // is none, the notification only refreshes LastResponceTime.
                task = SentTasks.Where(o => o.TaskType == eCMTaskTypes.UpdateFirmware).LastOrDefault() as RC5Task;
            }
            if (task != null)
            {
                // Busy states keep the task in Sending and copy the 0 to 100 progress value. Each
                // progress report adds a log record.
                if (backGroundTaskState.In(rcprgTaskStates.RcprgBusy, rcprgTaskStates.RcprgBusyExtRequest))
                {
                    // Задача выполняется, прогресс выполнения задачи от 0 до 100
                    task.State = eCMTaskState.Sending;
                    var par2 = notify.GetParam(paramTypes.prmTaskProgress);
                    if (par2 != null)
                    {
                        task.PercentComplete = par2.AsInt;
                    }
                    if (AddLog(reclosers, task, notify))
                    {
                        res++;
                    }
                }
                else if (backGroundTaskState == rcprgTaskStates.RcprgComplete)
                {
                    task.State = eCMTaskState.ReceivedCompleted;
                    task.PercentComplete = 100;
                    FinishCmdBlockTask(task, reclosers, lang);
                    if (AddLog(reclosers, task, notify))
                    {
                        res++;
                    }
                    // Both completion and failure clear FirmwareUpdateInprogress, which turns the
                    // general response timeout back on.
                    FirmwareUpdateInprogress = false;
                }
                else if (backGroundTaskState.In(rcprgTaskStates.RcprgInitFilebufFail, rcprgTaskStates.RcprgInitPrgFail))
                {
                    // Ошибка выполнения задачи
                    task.State = eCMTaskState.Error;
                    // ErrorHid is 13, then the task state's integer, then the fail reason when
                    // present. For example, state 2 with reason 5 gives "13.2.5".
                    task.ErrorHid = "{0}.{1}".Fill(13, (int)backGroundTaskState);
                    if (failReason != null)
                    {
                        task.ErrorHid += ".{0}".Fill((int)failReason.Value);
                    }
                    task.ErrorInfo = ConnLogHelper.GetErrorMessage(this.DevSeries, task.ErrorHid, task.ConnType, meta, lang);
                    FinishCmdBlockTask(task, reclosers, lang);
                    if (AddLog(reclosers, task, notify))
                    {
                        res++;
                    }
                    FirmwareUpdateInprogress = false;
                }
            }
            return res;
        }
        
        /// <summary>
        /// Appends the journal's records to the object's last-read file, creating its folder if
        /// needed, and returns how many records were added. The last record id and time are
        /// captured before splitting and saving and passed to AddJournalReadInfo, so the read info
        /// records where this read started.
        /// </summary>
        private int SaveJournal(OBDETO.Data.IJournal journal, RecloserNode recloser, eWellknownObjects wko, eLangs lang)
        {
            // Сохраняем данные журнала
            var lastPth = recloser.GetLastJournalPath(wko); 
            var dir = Path.GetDirectoryName(lastPth);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            uint beforeReadLastRecId = journal.LastRecordId;
            DateTime? beforeReadLastRecTime = journal.LastRecordTime;

            journal.SplitLastJournalIfNeeded(recloser);
            int addedCount = journal.SaveRecordsToStorage(lastPth, true);

            // Добавляем информацию об отсчетах
            var logBlock = recloser.GetLogCmdBlock(wko);
            // SysJournalCounters is only saved: it gets no read info, no unread flags and no
            // follow-up reads.
            if (wko != eWellknownObjects.SysJournalCounters)
            {
                if (journal.RecordCount > 0)
                {
                    bool cntUpdate = true;
                    recloser.AddJournalReadInfo(wko, beforeReadLastRecId, beforeReadLastRecTime, addedCount, 0, cntUpdate);
                    if (logBlock != null)
                    {
                        logBlock.NewRecordsCount = recloser.GetJournalNewRecCnt(wko);
                    }
                }

                if (logBlock != null)
                {
                    // Уведомить диаграмму о добавлении новых данных
                    logBlock.HasUnreadRecs = journal.HasUnreadRecs;
                    recloser.RaiseDataReceive(wko, eCMSettingsKinds.LastRead);
                    // While the device reports unread records, another read is queued, so a
                    // journal is fetched in successive chunks.
                    if (logBlock.HasUnreadRecs.GetValueOrDefault())
                    {
                        // Добавить задачу на чтение оставшихся записей журнала
                        if (wko == eWellknownObjects.OscLog)
                        {
                            // Если вычитаны не все осциллограммы - вызвать новый запрос
                            Task.RC5ReadLogTask osLastReadOSTask = null;
                            lock (lockTasks)
                            {

                                osLastReadOSTask = this.SentTasks.Where(o 
                                    => o.State == eCMTaskState.ReceivedCompleted
                                    && o is Task.RC5ReadLogTask
                                    && (o as Task.RC5ReadLogTask).Wko == eWellknownObjects.OscLog
                                    ).OrderBy(o => o.Time_End).LastOrDefault() as Task.RC5ReadLogTask;
                            }
                            // Oscillograms get a follow-up read only when the newest completed
                            // oscillogram read started at a record other than the pre-read last
                            // id. When the two are equal, no further read is queued and the chain
                            // stops.
                            if (osLastReadOSTask != null && osLastReadOSTask.StartRecNo != beforeReadLastRecId)
                            {
                                EnqueueTask_ReadOscLog(recloser, lang);
                            }
                        }
                        else
                        {
                            var beforeReadInfo = recloser.GetJournalReadInfo(wko);
                            // Other journals get a follow-up read when there is no read info or
                            // the last id moved. For example, PrevLastRecId 100 and LastRecId 150
                            // queue another read, while 150 and 150 stop.
                            if (beforeReadInfo == null || beforeReadInfo.PrevLastRecId != beforeReadInfo.LastRecId)
                            {
                                EnqueueTaskOnCommand(logBlock.CreateReadArgs(false), recloser, lang, false);
                            }
                        }
                    }
                }
            }
            return addedCount;
        }

        /// <summary>
        /// Serializes a response to a download file, then copies it into the recloser's settings,
        /// SysState or sensor-simulator files. It returns false only when a SysState fails
        /// validation, and in that case nothing is written. T is the serialization type for every
        /// object except UDDG settings, which are saved through a wrapper.
        /// </summary>
        private bool SaveResponse<T>(RC5ResponseBase response, RecloserNode recloser, eWellknownObjects wko, WorkerType worker, 
            Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            // Проверка состояния в ответе
            if (wko == eWellknownObjects.CurrentSysParameters)
            {
                var sysState = response as ICMSysState;
                var hwInfos = RC5HwInfos.Create(sysState, buildType);
                // A SysState is rejected when hardware info cannot be built from it, has no MPM
                // part, or reports MPM version 0.0.0.
                if (hwInfos == null || hwInfos.MPM == null || hwInfos.MPM.Ver == new Version(0, 0, 0))
                {
                    return false;
                }
            }

            // Исходный файл
            var uploadId = GetDownloadId(wko, true);
            var pth = recloser.GetDownloadPath(Id, uploadId, wko, false);
            var dir = Path.GetDirectoryName(pth);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // The firmware version and receive time are stamped into the response before
            // serialization, so the saved file carries them.
            if (response != null)
            {
                // Сохраняем некоторые части ответа для дальнейшего использования
                response.SetFwVerMPM(recloser.FirmwareVersion);
                response.SetTime(DateTime.Now);
            }

            // Настройки коммуникаций
            if (wko == eWellknownObjects.PCICommunicationSetting)
            {
                // Each communication settings object gets its protocol set before the combined
                // settings are serialized.
                var st = response.To<RC5CombinedSettings>();
                if (st.Objects != null)
                {
                    st.Objects.ForEach(o => ((RC5CommsSettings)o).SetProtocol());
                }
            }

            if (wko == eWellknownObjects.UDDGSetting)
            {
                var respWrapper = RC5UddgDataWrapper.Create(response.To<RC5UddgSettings>());
                Helper.Serialize(respWrapper, pth);
            }
            else
            {
                Helper.Serialize(response.To<T>(), pth);
            }

            // Загрузка настроек в рекловер
            var settingBlocks = recloser.GetSettingsWKOs();
            // For settings objects, the LastRead file is always overwritten by the new download.
            // On the first read the Modified file is created as a copy of it; on later reads the
            // existing Modified settings are merged with the fresh last-read settings.
            if (settingBlocks.Contains(wko))
            {
                // Замещаем новыми настройками старые
                var lastRead = recloser.GetSettingPath(wko, eCMSettingsKinds.LastRead, true);
                File.Copy(pth, lastRead, true);

                // Читаем last read & modified
                ICMSettings bckpFile = null;
                ICMSettings modFile = null;
                var modPth = recloser.GetSettingPath(wko, eCMSettingsKinds.Modified, true);
                if (!File.Exists(modPth))
                {
                    // Прочитали первый раз
                    File.Copy(pth, modPth);
                    modFile = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.Modified);
                }
                else
                {
                    modFile = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.Modified);
                    bckpFile = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.LastRead);
                    // For UDDG settings, signals are taken over from the modified file into the
                    // last-read file. When that reports a change, the last-read file is reloaded
                    // so the merge uses the updated copy.
                    if (wko == eWellknownObjects.UDDGSetting && (bckpFile as RC5Settings).ReplaceUDDGSignalsFrom(modFile as RC5Settings, lastRead))
                    {
                        bckpFile = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.LastRead);
                    }
                    // Объединение измененных настроек с прочитанными
                    var strcTree = OBDETO.Data.StructTreeCache.GetPreloadedStngsTree(recloser.RCType, recloser.Series);
                    modFile.MergeWithLastRead(recloser, wko, bckpFile, strcTree, recloser.RCType);
                }

                // Counts are recalculated from the modified settings. RealRCType is updated only
                // on later reads, because bckpFile stays null on the first read.
                RecalcCMCounts(recloser, wko, modFile, worker, meta, lang, devMode, buildType);
                if (bckpFile != null)
                {
                    // The recloser type is taken from the system settings when they are part of the
                    // last-read file.
                    if (bckpFile.Exists(eWellknownObjects.SysStngs))
                    {
                        // Тип его определяем в результате чтения настроек
                        RealRCType = bckpFile.GetRCType();
                    }
                    recloser.RaiseDataReceive(wko, eCMSettingsKinds.LastRead);
                }
                if (modFile != null)
                {
                    recloser.RaiseDataReceive(wko, eCMSettingsKinds.Modified);
                }
            }
            else if (wko == eWellknownObjects.CurrentSysParameters)
            {
                // Объект SysState
                var lastspath = recloser.GetLastSysStatePath();
                // The previous last SysState file is overwritten, then reloaded into the recloser
                // model before listeners are notified.
                File.Copy(pth, lastspath, true);

                recloser.LastSysState = RecloserHelper.LoadLastSysState(recloser);
                recloser.RaiseDataReceive(eWellknownObjects.CurrentSysParameters, eCMSettingsKinds.LastRead);
            }
            else if (wko == eWellknownObjects.SensorSimSetting)
            {
                // Настройки симулятора датчиков
                var cfgSdownPth = recloser.GetSettingPath(wko, eCMSettingsKinds.LastRead, true);
                File.Copy(pth, cfgSdownPth, true);

                var moddownPth = recloser.GetSettingPath(wko, eCMSettingsKinds.Modified, true);
                // Sensor simulator settings get a Modified copy only once and are never merged
                // with later reads.
                if (!File.Exists(moddownPth))
                {
                    File.Copy(pth, moddownPth);
                }

                recloser.RaiseDataReceive(wko, eCMSettingsKinds.LastRead);
            }
            return true;
        }

        /// <summary>
        /// Rebuilds hardware info from the SysState and copies SysState values into command blocks.
        /// Null arguments are ignored. The stored hardware info can itself be null when it cannot
        /// be built.
        /// </summary>
        private void OnSysStateChanged(RecloserNode recloser, ICMSysState sysState, eLangs lang, eBuildTypes buildType)
        {
            if (recloser == null || sysState == null)
            {
                return;
            }

            var info = RC5HwInfos.Create(sysState, buildType);
            recloser.HwInfos = info;

            // Версия прошивки
            string verFW = info != null && info.MPM != null && !Helper.IsEmpty(info.MPM.VerStr) ? info.MPM.VerStr : null;
            bool changed = false;
            // A changed firmware version is saved through FDb and forces a new converter lookup. A
            // lookup also happens whenever no converter is set yet.
            if (!Helper.IsEmpty(verFW) && recloser.FirmwareVersion != verFW)
            {
                changed = true;
                recloser.FirmwareVersion = verFW;
                recloser.FDb.Save();
            }

            if (info != null)
            {
                if (recloser.Converter == null || changed)
                {
                    // Определяем конвертер заново
                    var ci = RC5DALHelper.FindConverter(info.MPM.Ver, PathService.TELCOMMSDir);
                    recloser.SetConverter(ci);
                }
            }

            // Обновление значений команд из состояния системы
            var now = DateTime.Now;
            foreach (var block in recloser.CmdBlocks)
            {
                // Поиск команд для анализа данных состояния SysState
                var dsdp = block.SysStateDSDP;
                if (dsdp != null)
                {
                    var val = sysState.GetVal(dsdp.DS, dsdp.DP, buildType);
                    // Values are copied only into blocks that are not Loading and whose last task
                    // ended before now. A block updated by its own task at or after this moment
                    // keeps that value.
                    if(!block.Loading)
                    {
                        if (block.LastTaskEndTime != null && now <= block.LastTaskEndTime.Value)
                        {
                            // Чтение значения в данный момент (или только что)
                            continue;
                        }

                        if (block.TaskType == eCMTaskTypes.ProtectionControl && block.DS == ((int)23).ToString())
                        {
                            // This ProtectionControl block (DS "23") stores the raw value minus
                            // one; for example, raw 3 becomes 2, and a missing value becomes null.
                            block.Value = val != null ? (int?)((int)val.AsDword - 1) : null;
                        }
                        else if (dsdp.DataType == typeof(int) || dsdp.DataType == typeof(decimal))
                        {
                            // Int and decimal blocks both receive the dword as int, bool blocks
                            // receive true for any non-zero dword, and a missing value gives null.
                            block.Value = val != null ? (int?)(int)val.AsDword : null;
                        }
                        else if (dsdp.DataType == typeof(bool))
                        {
                            block.Value = val != null ? (bool?)(val.AsDword != 0) : null;
                        }
                        else if (dsdp.DataType == typeof(DateTime))
                        {
                            block.Value = val != null ? val.AsDateTime : (DateTime?)null;
                        }
                        else if (dsdp.DataType == typeof(string))
                        {
                            block.Value = val != null ? val.AsString : null;
                        }
                        if (block is ILogCmdBlock)
                        {
                            // Поддержание актуального состояния в командах журналов
                            var logBlock = block as ILogCmdBlock;
                            // A log's filling percent comes from its erase command's SysState
                            // parameter and is left unchanged when that parameter is missing.
                            if (logBlock.CmdErase != null && logBlock.CmdErase.SysStateDSDP != null)
                            {
                                var prpVal = sysState.GetVal(logBlock.CmdErase.SysStateDSDP.DS, logBlock.CmdErase.SysStateDSDP.DP, buildType);
                                if (prpVal != null)
                                {
                                    logBlock.FillingPercent = prpVal.AsDword;
                                }
                            }
                            //
                            if (logBlock.HasUnreadRecs.GetValueOrDefault())
                            {
                                lock (lockTasks)
                                {
                                    // Unread records trigger a new read only while a read task for
                                    // the same log is already in SentTasks.
                                    if (SentTasks.Where(o => o is Task.RC5ReadLogTask && (o as Task.RC5ReadLogTask).Wko == logBlock.Wko).Any())
                                    {
                                        EnqueueTaskOnCommand(logBlock.CreateReadArgs(false), recloser, lang, false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>Установка строки версий объектов.</summary>
        private static void SetObjVersions(RecloserNode recloser, RC5CombinedSettings cmb)
        {
            // Merges the response's object versions into the recloser's dictionary, replacing
            // entries by file type, so types absent from this response keep their earlier entries.
            // ObjVersionsStr is then rebuilt from "head=MPM; " pairs in enum order, followed by
            // optional hardware and converter parts. For example, a single protection entry with
            // MPM 3 gives "Prot=3; " before those parts.
            if (recloser.ObjVersions == null)
            {
                recloser.ObjVersions = new Dictionary<fileTypes_LastVer, RC5ObjVerInfo>();
            }

            var dic = (Dictionary<fileTypes_LastVer, RC5ObjVerInfo>)recloser.ObjVersions;
            if (cmb.ObjVersions != null)
            {
                foreach(var objVerInfo in cmb.ObjVersions)
                {
                    // Замена информации
                    if (dic.ContainsKey(objVerInfo.DataType))
                    {
                        dic[objVerInfo.DataType] = objVerInfo;
                    }
                    else
                    {
                        dic.Add(objVerInfo.DataType, objVerInfo);
                    }
                }
            }

            var sb = new System.Text.StringBuilder();
            foreach (var k in dic.Keys.OrderBy(o => (int)o))
            {
                string head;
                switch (k)
                {
                    case fileTypes_LastVer.fileProtSetting: head = "Prot"; break;
                    case fileTypes_LastVer.fileSystemSetting: head = "Sys"; break;
                    case fileTypes_LastVer.filePCISetting: head = "PCI"; break;
                    case fileTypes_LastVer.fileTCISetting: head = "TCI"; break;
                    case fileTypes_LastVer.fileTDISettings: head = "TDI"; break;
                    case fileTypes_LastVer.fileUDDGSetting: head = "UDDG"; break;
                    case fileTypes_LastVer.fileSimulatSetting: head = "Sim"; break;
                    case fileTypes_LastVer.fileOscSettings: head = "Osc"; break;
                    case fileTypes_LastVer.fileTCCSetting: head = "TCC"; break;
                    // The default case strips the "file" prefix; for example, fileDeviceSetting
                    // becomes "DeviceSetting". The editor and project types continue the foreach
                    // and are left out of the string.
                    default: head = Helper.RemovePrefix(k.ToString(), "file");
                        break;
                    case fileTypes_LastVer.fileUDDGEditorSetting:
                    case fileTypes_LastVer.fileUDDGProjectSetting:
                    case fileTypes_LastVer.fileSimulatSettingEditor:
                        continue;
                }

                sb.AppendFormat("{0}={1}; ", head, dic[k].MPM);
            }
            //
            string verStr = sb.ToString();
            {
                if (recloser.HwInfos != null)
                {
                    var info = (RC5HwInfos)recloser.HwInfos;
                    // Build above 0 prints three version fields, otherwise two; for example, PSM
                    // 2.1.0 prints "2.1" and 2.1.4 prints "2.1.4". The MPM version uses default
                    // Version formatting.
                    verStr += "|MPM v{0}, PSM v{1}, DRVM v{2}".Fill(
                                info.MPM.Ver, info.PSM.Ver.ToString(info.PSM.Ver.Build > 0 ? 3 : 2), info.DRVM.Ver.ToString(info.DRVM.Ver.Build > 0 ? 3 : 2)
                               );
                }
                if (recloser.Converter != null)
                {
                    verStr += "|Conv={0}".Fill(recloser.Converter);
                }

                recloser.ObjVersionsStr = verStr;
            }
        }

        /// <summary>Вызывается периодически, обрабатывает ответы на запросы отправленные контроллеру. </summary>
        /// <returns> Количество записей, добавленных в лог.</returns>
        public int ProcessResponce(RC5ResponseBase response, RecloserNode recloser, ref string responseXml, 
                                    WorkerType worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            int res = 0;
            bool taskAdd = true;
            LastResponceTime = DateTime.Now;

            // Устанавливает состояние выполнения задачи
            lock (lockTasks)
            {
                // Every Sent or PartialReceived read task whose DS equals the response's iDataType
                // as text is completed, and more than one task can match. Non-log tasks are logged
                // here and suppress the generic log below; log reads are logged later with their
                // record counts.
                foreach (var task in SentTasks)
                {
                    if (task.State.In(eCMTaskState.Sent, eCMTaskState.PartialReceived))
                    {
                        var available = false;
                        if (task is Task.RC5ReadDataTask)
                        {
                            if ((task as Task.RC5ReadDataTask).DS == response.iDataType.ToString())
                            {
                                available = true;
                            }
                        }
                        if (task is Task.RC5ReadLogTask)
                        {
                            if ((task as Task.RC5ReadLogTask).DS == response.iDataType.ToString())
                            {
                                available = true;
                            }
                        }
                        if (task is Task.RC5ReadSettingsTask)
                        {
                            if ((task as Task.RC5ReadSettingsTask).DS == response.iDataType.ToString())
                            {
                                available = true;
                            }
                        }
                        //
                        if (available)
                        {
                            task.State = eCMTaskState.ReceivedCompleted;
                            FinishCmdBlockTask(task, recloser, lang);
                            if (recloser != null && !(task is Task.RC5ReadLogTask))
                            {
                                taskAdd = false; // В случае ReadLog добавление в лог будет в месте добавления файлов журнала
                                if (AddLog(recloser, task, null, response.GetProviderVerStr()))
                                {
                                    res++;
                                }
                            }
                        }
                    }
                }
            }
            // Without a recloser, only task states are updated and nothing is saved.
            if (recloser == null)
            {
                return res;
            }
            // Сохраняем ответ, если включен режим отладки
            if (SaveRawResponse)
            {
                var rawPth = recloser.GetSpecialDir(eWellknownObjects.RawResponses, true);
                CleanRawResponsesIfNeeded(rawPth);
                //
                string filePath = "";
                // A raw SysState always overwrites one file per session. Other raw responses get a
                // name with the date, time and hundredths of a second, so each is kept.
                if (response.DataType == fileTypes_LastVer.fileSysState)
                {
                    // Состояние системы пишем в один файл
                    filePath = Path.Combine(rawPth, "{0}.{1}.xml".Fill(this.Id, response.DataType));
                }
                else
                {
                    // Добавить дату
                    filePath = Path.Combine(rawPth, "{0}.{1}.{2}.xml".Fill(this.Id, 
                        DateTime.Now.ToString("dd.MM.yyyy_HH.mm.ss.ff"), response.DataType));
                }
                File.WriteAllText(filePath, responseXml, System.Text.Encoding.UTF8);
            }

            // Combined settings update the version string before saving, whatever their data type.
            if (response is RC5CombinedSettings)
            {
                // Запоминаем информацию о внутренних файлах настроек
                var cmb = (RC5CombinedSettings)response;
                SetObjVersions(recloser, cmb);
            }

            // Определяем куда будем сохранять
            eWellknownObjects wko = 0;
            int jnlRecs = 0; // Применение в случае чтения логов (включая осциллогграммы)

            // Сохраняем ответ
            if (response is RC5SysState)
            {
                wko = eWellknownObjects.CurrentSysParameters;
                // A valid SysState refreshes SysStateTime and the recloser model. An invalid one
                // adds a ConnectionSuccessful record with the flag true and returns early,
                // skipping the generic log.
                if (this.SaveResponse<RC5SysState>(response, recloser, wko, worker, meta, lang, devMode, buildType))
                {
                    SysStateTime = DateTime.Now;
                    var sysState = (ICMSysState)response;
                    OnSysStateChanged(recloser, sysState, lang, buildType);
                }
                else
                {
                    // Ошибка чтения SysState (невалидная версия прошивки)
                    if (AddLog(recloser, eConnLogRecTypes.ConnectionSuccessful,
                        true, response, wko, null, null, response.GetProviderVerStr()))
                    {
                        res++;
                    }
                    return res;
                }
            }
            else if (response is RC5ChangeLog)
            {
                wko = eWellknownObjects.ChangeLog;
                // Every journal type goes through SaveJournal, and jnlRecs keeps the number of
                // records added for the journal log entry below.
                jnlRecs = SaveJournal(response as IJournal, recloser, wko, lang);
            }
            else if (response is RC5CommsLog)
            {
                wko = eWellknownObjects.comlog;
                jnlRecs = SaveJournal(response as IJournal, recloser, wko, lang);
            }
            else if (response is RC5MalfunctionLog)
            {
                wko = eWellknownObjects.DiagnosticLog;
                jnlRecs = SaveJournal(response as IJournal, recloser, wko, lang);
            }
            else if (response is RC5LoadProfile)
            {
                wko = eWellknownObjects.LoadProfileLog;
                jnlRecs = SaveJournal(response as IJournal, recloser, wko, lang);
            }
            else if (response is RC5FaultProfile)
            {
                wko = eWellknownObjects.FaultProfile;
                jnlRecs = SaveJournal(response as IJournal, recloser, wko, lang);
            }
            else if (response is RC5EventLog)
            {
                wko = eWellknownObjects.EventLog;
                jnlRecs = SaveJournal(response as IJournal, recloser, wko, lang);
            }
            // Осциллограммы
            else if (response is RC5OscLog)
            {
                wko = eWellknownObjects.OscLog;
                jnlRecs = SaveJournal(response as IJournal, recloser, wko, lang);
            }
            else if (response is RC5SysLog)
            {
                wko = eWellknownObjects.SysJournalSysLog;
                jnlRecs = SaveJournal(response as IJournal, recloser, wko, lang);
            }
            else if (response is RC5SysCounters)
            {
                wko = eWellknownObjects.SysJournalCounters;
                jnlRecs = SaveJournal(response as IJournal, recloser, wko, lang);
            }
            // Остальные
            else if (response is RC5CombinedSettings && response.DataType == fileTypes_LastVer.fileDeviceSetting)
            {
                wko = eWellknownObjects.SysStngs;
                // Settings are matched by both runtime type and DataType. The result of
                // SaveResponse is not checked for settings, and any unmatched response throws a
                // localized error.
                this.SaveResponse<RC5CombinedSettings>(response, recloser, wko, worker, meta, lang, devMode, buildType);
            }
            else if (response is RC5CombinedSettings && response.DataType == fileTypes_LastVer.ProtSettings_V)
            {
                wko = eWellknownObjects.ProtStngs;
                this.SaveResponse<RC5CombinedSettings>(response, recloser, wko, worker, meta, lang, devMode, buildType);
            }
            else if (response is RC5CombinedSettings && response.DataType == fileTypes_LastVer.CommsSettings_V)
            {
                wko = eWellknownObjects.CommsStngs;
                this.SaveResponse<RC5CombinedSettings>(response, recloser, wko, worker, meta, lang, devMode, buildType);
            }
            else if (response is RC5CombinedSettings && response.DataType == fileTypes_LastVer.fileUDTCISetting)
            {
                wko = eWellknownObjects.TCICommunicationSetting;
                this.SaveResponse<RC5CombinedSettings>(response, recloser, wko, worker, meta, lang, devMode, buildType);
            }
            else if (response is RC5CombinedSettings && response.DataType == fileTypes_LastVer.fileUDPCISetting)
            {
                wko = eWellknownObjects.PCICommunicationSetting;
                this.SaveResponse<RC5CombinedSettings>(response, recloser, wko, worker, meta, lang, devMode, buildType);
            }
            else if (response is RC5UddgSettings && response.DataType == fileTypes_LastVer.fileUDDGSetting)
            {
                wko = eWellknownObjects.UDDGSetting;
                this.SaveResponse<RC5UddgSettings>(response, recloser, wko, worker, meta, lang, devMode, buildType);
            }
            else if (response is RC5SensorSimSettings)
            {
                wko = eWellknownObjects.SensorSimSetting;
                this.SaveResponse<RC5SensorSimSettings>(response, recloser, wko, worker, meta, lang, devMode, buildType);
            }
            else
            {
                throw new Exception(T.S201.Get(lang).Fill(response));
            }

            // Добавляем в лог полученный объект
            if (taskAdd)
            {
                // Journal objects are logged with the count of records added; other objects get a
                // ConnectionSuccessful record with the flag false.
                if (recloser.GetJournalWKOs().Contains(wko))
                {
                    if (AddLogJournalDownloaded(recloser, response, wko, jnlRecs, response.GetProviderVerStr()))
                    {
                        res++;
                    }
                }
                else
                {
                    if (AddLog(recloser, eConnLogRecTypes.ConnectionSuccessful,
                        false, response, wko, null, null, response.GetProviderVerStr()))
                    {
                        res++;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Can be true only while Connected. On non-TCP links after a communication settings
        /// upload, it turns true once SysState has been silent for three send intervals; with a
        /// 20-second interval that is 60 seconds.
        /// </summary>
        public bool IsResponceReceiveTimeout
        {
            get
            {
                if (this.State == eSessionState.Connected)
                {
                    if (this.ConnectionType != eCMConnectionTypes.Tcp)
                    {
                        if (CommsStngsUploadTime != null)
                        {// Если загружались настройки - дождаться первого sysState
                            var reconnectDelta = TimeSpan.FromSeconds(SysStateSendIntervalSec * 3);
                            // With no SysState received yet, this stays false, so the session
                            // keeps waiting for the first one.
                            if (SysStateTime != null && DateTime.Now.Subtract(SysStateTime.Value) > reconnectDelta)
                            {
                                return true;
                            }
                            else
                            {
                                // Ждем получения первого sysState
                                return false;
                            }
                        }
                    }

                    // Otherwise, unless a firmware update is running, the limit is the larger of
                    // three SysState intervals and 120 seconds: an interval of 20 gives 120
                    // seconds and 60 gives 180. It stays false until any response has been
                    // processed.
                    if(!FirmwareUpdateInprogress)
                    {
                        // Таймаут ожидания ответа: не менее трех интервалов отправки SysState и не менее 120 сек
                        var t = TimeSpan.FromSeconds(Math.Max(SysStateSendIntervalSec * 3, 120));
                        if (LastResponceTime != null)
                        {
                            if (DateTime.Now.Subtract(LastResponceTime.Value) > t)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        public override bool IsConnectionTimeout
        {
            get
            {
                // On COM links with a connection timeout set, the result is true only in
                // Connecting when the time since Time_Connecting exceeds that timeout; for
                // example, 31 seconds against 30 gives true. In other states it is false and the
                // base rule is skipped. Other cases use the base rule.
                if (this.ConnectionType == eCMConnectionTypes.COM)
                {
                    if (this.ConnectionTimeoutSec != null) 
                    {
                        if (this.State == eSessionState.Connecting)
                        {
                            // Долгое изменение состояния соединения
                            var tmt = DateTime.Now;
                            return tmt.Subtract(this.Time_Connecting.Value) > TimeSpan.FromSeconds(this.ConnectionTimeoutSec.Value);
                        }
                        return false;
                    }
                }
                return base.IsConnectionTimeout;
            }
        }

        /// <summary>
        /// Builds a settings table for the object from the current settings, only to refresh the
        /// counts of configured settings. If no table applies, the method returns. Any exception is
        /// swallowed and reported only as progress text.
        /// </summary>
        private static void RecalcCMCounts(RecloserNode recloser, eWellknownObjects wko, ICMSettings current, WorkerType worker, 
            Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            try
            {
                // Формируем список доступных настроек
                var dataInfos = new List<vCMInfo>();
                RecloserHelper.AddInfo(dataInfos, recloser, current);

                // Псевдо-таблица настроек для вычисления количеств загруженных настроек
                var dt = DTFactory.Create(recloser.Series, wko, dataInfos, meta, devMode, buildType, eStngsEditMode.Recloser, null);
                if (dt == null)
                {
                    // Нет вычисляемых значений настроек
                    return;
                }

                ReportProgress(worker, T.ActualizeCounts.Get(lang), "#1");
                dt.Create(lang);
                dt.ActualizeCMSettingCounts();
                ReportProgress(worker, T.ActualizeCounts.Get(lang), T.S35.Get(lang));
            }
            catch (Exception)
            {
                ReportProgress(worker, T.ActualizeCounts.Get(lang), T.S34.Get(lang));
            }
        }
        #endregion


        #region Create ConnectionWizard

        /// <summary>
        /// Restarts the service, opens a client, waits 3 seconds and searches for devices for at
        /// least 10 seconds. It then reads base info from each found device in turn. The client is
        /// aborted at the end in every case.
        /// </summary>
        public static void ConnectionWizard_DoWork(CMConnectionCfg connCfg, eLangs lang, WorkerType worker, System.ComponentModel.DoWorkEventArgs e, bool detectDeviceIdOnly = false)
        {
            // Остановка существующих экземпляров уже запущенного сервиса (чтобы не перехватить сообщения от сторонних устройств)
            StopWCFService(worker, lang);

            // Запуск сервиса
            StartDataAdapterIfNeeded(worker, lang);

            using (var client = CreateWcfClient())
            {
                try
                {
                    try
                    {
                        client.Open();

                        ReportProgress(worker, T.Connecting.Get(lang), T.S194.Get(lang));
                        Thread.Sleep(3000); // Подождем чтобы устройство успело переподключиться

                        // Ищем устройство
                        uint[] ids = SearchDeviceIDs(client, worker, connCfg, 10, lang);

                        if (worker != null && worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return; // Операция прервана пользователем
                        }

                        if (ids != null && ids.Length > 0)
                        {
                            // Из-за высокой скорости соединения мы можем не успеть увидеть уведомление об обрыве соединения от 
                            // первого устройства и подключиться ко второму. Поэтому даем доп. время программатору
                            // увидеть что произошел обрыв соединения
                            int delay = connCfg.ConnectionType.In(eCMConnectionTypes.COM, eCMConnectionTypes.LocalTcp, eCMConnectionTypes.DirectTcp) ? 5000 : 2500;

                            // Найдено хотя бы одно устройство
                            ReportProgress(worker, T.S591.Get(lang).Fill(ids.First()), T.S40.Get(lang));
                            Thread.Sleep(delay);

                            // Получаем информацию по найденному устройству
                            var infos = new Dictionary<uint, RC5BaseInfo>();
                            // In ID-only mode, every found serial maps to null and no device is
                            // opened.
                            if (detectDeviceIdOnly)
                            {
                                foreach (var id in ids)
                                {
                                    // Получаем информацию только о ID устройств
                                    infos.Add(id, null);
                                }
                            }
                            else
                            {
                                foreach (var id in ids)
                                {
                                    try
                                    {
                                        var info = GetBaseInfo(client, worker, id, connCfg, TimeSpan.FromSeconds(10), lang);
                                        if (worker != null && worker.CancellationPending)
                                        {
                                            e.Cancel = true;
                                            return; // Операция прервана пользователем
                                        }
                                        infos.Add(id, info);
                                        //
                                        ReportProgress(worker, T.S591.Get(lang).Fill(ids.First()), T.S40.Get(lang));
                                        Thread.Sleep(delay);
                                    }
                                    catch (RC5ErrorResultException)
                                    {
                                        // Если это ошибка обрыва соединения - выходим, не получится уже собрать всю инфу
                                        throw;
                                    }
                                    catch (Exception ex)
                                    {
                                        // Не будем прерывать работу (продолжим получать информацию с других устройств), но сообщим об ошибке
                                        infos.Add(id, new RC5BaseInfo() { DevSerialNo = id, Error = ex });
                                    }
                                }
                            }
                            // When no device is found, e.Result is left unset, so the caller
                            // receives null.
                            e.Result = infos;
                        }
                        return;
                    }
                    catch (Svc.FaultException)
                    {
                        // Операция не может быть выполнена
                        throw;
                    }
                    catch (Exception)
                    {
                        // Непредвиденная ошибка
                        throw;
                    }
                }
                finally
                {
                    try
                    {
                        client.Abort();
                    }
                    catch { }
                }
            }
        }
        #endregion



        /// <summary>
        /// Returns true only when the SysState send interval is positive and a ReadLog task for
        /// this type is present in SentTasks.
        /// </summary>
        public override bool IsLogAutoRead(eWellknownObjects type)
        {
            if (SysStateSendIntervalSec > 0)
            {
                var inTasks = SentTasks.Any(o => o.TaskType == eCMTaskTypes.ReadLog && o.Wko == type);
                if (inTasks)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
