/*
 * Keeps the list of device sessions and runs one polling pass over them for two device series, RC5
 * and CM15, counting the connection-log entries each pass adds. Dispatch is the entry point: it
 * drops sessions that are no longer alive, then runs the RC5 pass and the CM15 pass, each in its
 * own catch, so an exception in one still lets the other run and is logged to that series'
 * sessions. The RC5 pass talks to a separate comms service through a WCF client, reads one
 * response, deserializes it and routes notifications, error results or device responses to the
 * matching sessions. Every access to the session list takes one lock, and readers get a snapshot
 * array they can walk without holding it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using CYDENOR.Common;
using OBDETO.AllDevices.CM15;
using OBDETO.AllDevices.RC5;
using OBDETO.AllDevices.RC5WcfSvc;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using CNotifySrv = OBDETO.RC5.Enums.CNotifySrv;
using OBDETO.RC5.Wcf.Common;
using MellaVan.Data;

namespace OBDETO.AllDevices
{
    public sealed class CMSessionManager
    {
        private readonly object _lockSess;
        /// <summary>
        /// After any connect request there is at most one session per Recloser_vId, because
        /// EnqueueConnectTask removes every session with that id before adding a new one.
        /// </summary>
        private readonly List<global::OBDETO.Data.CMSession> _sessions;

        public CMSessionManager()
        {
            _sessions = new List<global::OBDETO.Data.CMSession>();
            _lockSess = new object();
        }

        /// <summary>
        /// Counts log entries actually added (AddLog or AddConnectionFailed returned true, or a
        /// count returned by a session) since the last Dispatch reset it to zero.
        /// </summary>
        public int NewEventCnt
        {
            get;
			private set;
        }

        /// <summary>
        /// The predicate runs under the lock and the matches are copied to a new array, so callers
        /// iterate a snapshot: sessions added or removed afterwards are not seen by that loop.
        /// </summary>
        private global::OBDETO.Data.CMSession[] GetSessions(Func<global::OBDETO.Data.CMSession, bool> predicate)
        {
            global::OBDETO.Data.CMSession[] r;

            lock (_lockSess)
            {
                r = _sessions.Where(predicate).ToArray();
            }

            return r;
        }

        private RC5Session GetRC5Session(uint deviceId)
        {
            // The DevSeries test comes first, so the as-cast only runs on RC5 sessions; the result
            // is null when no RC5 session has this DeviceId.
            return GetSessions(o => o.DevSeries == eDevSeries.RC5 && (o as RC5Session).DeviceId == deviceId).FirstOrDefault() as RC5Session;
        }

        public global::OBDETO.Data.CMSession GetSession(string recloser_vId, bool threadSafe = true)
        {
            // Returns the first session whose Recloser_vId matches, or null; the lookup goes
            // through the locked snapshot.
            return GetSessions(o => o.Recloser_vId == recloser_vId).FirstOrDefault();
        }

        private void AppendConnLogRC5(RecloserNode[] reclosers, uint? deviceId, object details, bool isError)
        {
			// With a device id, only that RC5 session is logged to, and nothing happens if none
			// matches; with null, the record goes to every RC5 session in the list, alive or not.
			if (deviceId != null)
            {
                var session = GetRC5Session(deviceId.Value);

				if (session != null)
				{
					NewEventCnt += session.AddLog(reclosers, eConnLogRecTypes.Ordinary, isError, details) ? 1 : 0;
				}
            }
			else
			{
                foreach (var session in GetSessions(o => o.DevSeries == eDevSeries.RC5))
                {
                    NewEventCnt += session.AddLog(reclosers, eConnLogRecTypes.Ordinary, isError, details) ? 1 : 0;
                }
			}
        }

        private void AppendConnLogExceptionRC5(RecloserNode[] reclosers, Exception ex)
        {
            // An exception from the RC5 pass is not tied to one device, so it becomes an error
            // entry on every RC5 session.
            AppendConnLogRC5(reclosers, null, ex, true);
        }

        private void AppendConnLogExceptionCM15(RecloserNode[] reclosers, Exception ex)
        {
            // CM15 counterpart: the exception is written as an error entry to every CM15 session.
            foreach (var session in GetSessions(o => o.DevSeries == eDevSeries.CM15))
            {
                NewEventCnt += session.AddLog(reclosers, eConnLogRecTypes.Ordinary, true, ex) ? 1 : 0;
            }
        }

        /// <param name="needStopWCF">Возвращается признак того, что как минимум у одного объекта поменялось состояние на Disconnect, а Connect - ни у одного</param>
        private void DispatchRC5SrvNotify(RC5SrvNotifyArray narr, out bool needStopWCF, RecloserNode[] reclosers, Metabase meta, eLangs lang, bool devMode)
        {
            // Only the cmdExit branch below ever sets this flag.
            needStopWCF = false;

            // Notifications are handled in Time order, so that connect, disconnect and exit events
            // change session states in the order they happened.
            foreach (var notify in narr.Items.OrderBy(o => o.Time))
            {
                var deviceIdVal = notify.GetParam(CNotifySrv.paramTypes.DeviceIndex);
                // DeviceIndex is optional; a null id later makes the fallback log go to all RC5
                // sessions.
                uint? deviceId = deviceIdVal != null ? deviceIdVal.AsDword : (uint?)null;

                var isError = false;
                // Counts the entries this notification produced; if it stays zero, the
                // notification itself is logged as an ordinary record at the end of the loop.
                var newEventCnt = 0;

                if (notify.Type == CNotifySrv.notifyStateChangeTypes.DeviceConnectDiscover)
                {
                    // A notification without DeviceIndex is looked up as device 0.
                    var session = GetRC5Session(deviceId ?? 0);

                    if (session != null)
                    {
                        session.ProviderVer = narr.GetProviderVerStr();

                        // Only sessions in Ordinary or ErrorReading state are marked connected;
                        // sessions in any other state only get the provider version.
                        if (session.State.In(eSessionState.Ordinary, eSessionState.ErrorReading))
                        {
                            session.SetConnected(session.FindRecloser(reclosers));

                            if (session.AddLog(reclosers, eConnLogRecTypes.ConnectionOk, false, notify))
                            {
                                newEventCnt++;
                            }

                            var needDisconnect = false;

                            // DeviceType is optional; when present, the reported type is compared
                            // with the type stored on the recloser node.
                            var paramRCType = notify.GetParam(CNotifySrv.paramTypes.DeviceType);

                            if (paramRCType != null)
                            {
                                var recloser = session.FindRecloser(reclosers);

                                if (recloser != null)
                                {
                                    var rcType = (int) paramRCType.AsDword;

                                    session.RealRCType = rcType;

                                    if (recloser.RCType != rcType)
                                    {
                                        // A stored type of -1 is replaced by the reported type and
                                        // saved, so the connection proceeds with no mismatch
                                        // entry.
                                        if (recloser.RCType == -1)
                                        {
                                            recloser.RCType = rcType;
                                            recloser.FDb.Save();
                                        }
                                        else
                                        {
                                            // With IgnoreRecloserTypeMismatch the mismatch is only
                                            // logged as an error and the connection stays;
                                            // otherwise a disconnect is queued and a
                                            // connection-failed entry is written.
                                            if (session.IgnoreRecloserTypeMismatch)
                                            {
                                                if (session.AddLog(recloser, eConnLogRecTypes.Ordinary, true, new ConnErrRCTypeMismatch(recloser.RCType, rcType), null, eRC5ErrorCodes.RCTypeMismatch))
                                                {
                                                    newEventCnt++;
                                                }
                                            }
                                            else
                                            {
                                                // Set so the log-reading step below is not queued
                                                // behind the disconnect.
                                                needDisconnect = true;

                                                session.EnqueueTask_Disconnect();

                                                if (session.AddConnectionFailed(recloser, new ConnErrRCTypeMismatch(recloser.RCType, rcType), eRC5ErrorCodes.RCTypeMismatch))
                                                {
                                                    newEventCnt++;
                                                }
                                            }
                                        }
                                    }
                                }

                            }

                            // The flag is cleared before queuing, so the full log read is queued
                            // once per flag setting, not on every later connect notification.
                            if (!needDisconnect && session.LoadLogsOnConnect)
                            {
                                var recloser = session.FindRecloser(reclosers);

                                if (recloser != null)
                                {
                                    session.LoadLogsOnConnect = false;

                                    session.EnqueueTask_ReadAllLogs(recloser, lang, devMode);
                                }
                            }

                        }
                    }
                }
                else if (notify.Type == CNotifySrv.notifyStateChangeTypes.DeviceDisconnectNotify)
                {
                    CNotifySrv.failedReasonTypes? failedReason = null;

                    // FailedReason is optional; null means the device gave no reason.
                    var paramFailedReason = notify.GetParam(CNotifySrv.paramTypes.FailedReason);
                    if (paramFailedReason != null)
                    {
                        failedReason = (CNotifySrv.failedReasonTypes) paramFailedReason.AsDword;
                    }

                    // A disconnect notification is applied to every alive RC5 session, whatever
                    // DeviceIndex it carries.
                    foreach (var session in GetSessions(o => o.DevSeries == eDevSeries.RC5 && o.IsAlive))
                    {
                        var rc5Session = (RC5Session) session;

                        rc5Session.ProviderVer = narr.GetProviderVerStr();

                        rc5Session.SetDisconnected(reclosers);

                        if (rc5Session.ConnectionType != eCMConnectionTypes.NotDefined)
                        {
                            // With a defined connection type, uploaded comms settings and no
                            // reason given, the drop is recorded as a ConnectionRequest failure;
                            // both paths continue, so the generic DeviceDisconnected record below
                            // is skipped.
                            if (rc5Session.CommsStngsUploadTime != null && failedReason == null)
                            {
                                if (!rc5Session.AddConnectionFailed(reclosers, notify, eRC5ErrorCodes.ConnectionRequest))
                                {
                                    continue;
                                }   
                                newEventCnt++;
                                continue;
                            }
                        }

                        if (rc5Session.AddConnectionFailed(reclosers, notify, eRC5ErrorCodes.DeviceDisconnected, failedReason))
                        {
                            newEventCnt++;
                        }
                    }
                }
                else if (notify.Type == CNotifySrv.notifyStateChangeTypes.cmdExit && notify.GetParam(CNotifySrv.paramTypes.SocketErrorCode).AsDword == 0)
                {
                    // Only sessions in WorkAttempt state are closed here and get an Exit entry.
                    var sessions = GetSessions(o => o.DevSeries == eDevSeries.RC5 && o.State == eSessionState.WorkAttempt);

                    foreach (var session in sessions)
                    {
                        session.SetDisconnected(reclosers);

                        if (session.AddLog(reclosers, eConnLogRecTypes.Exit, false, notify))
                        {
                            newEventCnt++;
                        }
                    }

                    // True when no alive RC5 session remains; as each cmdExit overwrites it, the
                    // caller sees the value from the last cmdExit in the array.
                    needStopWCF = GetSessions(o => o.DevSeries == eDevSeries.RC5 && o.IsAlive).Count() == 0;
                }
                else if (notify.Type == CNotifySrv.notifyStateChangeTypes.ConnectionProgress && notify.GetParam(CNotifySrv.paramTypes.ConnProgress).AsDword.In(
                            (uint)CNotifySrv.eventsSockClient.SocketReadingError,
                            (uint)CNotifySrv.eventsSockClient.SocketWritingError,
                            (uint)CNotifySrv.eventsSockClient.PasswordSendingFailed,
                            (uint)CNotifySrv.eventsSockClient.PasswordFailed))
                {
                    var errEvent = (CNotifySrv.eventsSockClient)notify.GetParam(CNotifySrv.paramTypes.ConnProgress).AsDword;

                    foreach (var session in GetSessions(o => o.DevSeries == eDevSeries.RC5 && o.IsAlive))
                    {
                        // The state is read before SetDisconnected, so the choice below depends on
                        // the state the session had when the socket or password error arrived.
                        var sessState = session.State;

                        session.SetDisconnected(reclosers);

                        if (sessState == eSessionState.WorkAttempt)
                        {
                            // A session in WorkAttempt gets a normal Exit entry; any other alive
                            // session gets a Socket connection failure carrying the specific
                            // event.
                            if (session.AddLog(reclosers, eConnLogRecTypes.Exit, false, notify))
                            {
                                newEventCnt++;
                            }
                        }
                        else
                        {
                            if (session.AddConnectionFailed(reclosers, notify, eRC5ErrorCodes.Socket, errEvent))
                            {
                                newEventCnt++;
                            }
                        }
                    }
                }
                else if (notify.Type == CNotifySrv.notifyStateChangeTypes.DeviceCommRequestStateChanged)
                {
                    var st = (CNotifySrv.requestStateTypes)notify.GetParam(CNotifySrv.paramTypes.RequestState).AsDword;
                    // isError is only used by the fallback log at the end of the loop, when the
                    // session itself added no entry.
                    isError = st.In(CNotifySrv.requestStateTypes.NotConnected,
                                    CNotifySrv.requestStateTypes.Error,
                                    CNotifySrv.requestStateTypes.ResponseTimeout,
                                    CNotifySrv.requestStateTypes.NotLogged);

                    if (deviceId != null)
                    {
                        var session = GetRC5Session(deviceId.Value);

                        if (session != null)
                        {
                            // The session handles the request state itself and returns how many
                            // entries it added.
                            newEventCnt += session.ProcessReqStateChangeNotify(notify, reclosers, meta, lang);
                        }
                    }
                }
                else if (notify.Type == CNotifySrv.notifyStateChangeTypes.ProgrammerStateChanged)
                {
                    // Programmer notifications go only to alive RC5 sessions with a firmware
                    // update in progress.
                    var sessions = GetSessions(o => o.DevSeries == eDevSeries.RC5 && o.IsAlive && o.FirmwareUpdateInprogress);

                    foreach (var session in sessions)
                    {
                        var rc5Session = (RC5Session)session;

                        newEventCnt += rc5Session.ProcessProgrammerStateChangedNotify(notify, reclosers, meta, lang);
                    }
                }

                // Example: a DeviceConnectDiscover for a session in neither Ordinary nor
                // ErrorReading adds nothing, so the notification is logged as an ordinary record
                // to that device's session.
                if (newEventCnt == 0)
                {
                    AppendConnLogRC5(reclosers, deviceId, notify, isError);
                }
                else
                {
                    NewEventCnt += newEventCnt;
                }
            }
        }

        /// <summary>
        /// Order of one RC5 pass: timeout checks, start the data adapter, open the WCF client and
        /// make sure the comms service runs, read and deserialize one response, route
        /// notifications, run each session's tasks, then handle an error result or a device
        /// response.
        /// </summary>
        private void DispatchRC5(RecloserNode[] reclosers, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            // Set on a response timeout; it makes this pass stop an already running comms service.
            bool wasCommLost = false;

            // With no alive RC5 session the pass does nothing, not even timeout checks.
            if (!GetSessions(o => o.IsAlive && o.DevSeries == eDevSeries.RC5).Any()) return;

            #region sess.IsConnectionTimeout || sess.IsResponceReceiveTimeout
            // Timeouts are checked on all RC5 sessions, and a connection timeout is handled in
            // preference to a response timeout.
            foreach (var session in GetSessions(o => o.DevSeries == eDevSeries.RC5))
            {
                var sess = (RC5Session)session;

                if (sess.IsConnectionTimeout)
                {
                    sess.SetDisconnected(reclosers);
                    NewEventCnt += sess.AddConnectionFailed(reclosers, null, eRC5ErrorCodes.ConnectionAttemptTimeout) ? 1 : 0;
                }
                else
                    if (sess.IsResponceReceiveTimeout)
                    {
                        sess.SetDisconnected(reclosers);
                        NewEventCnt += sess.AddConnectionFailed(reclosers, null, eRC5ErrorCodes.ResponseReceiveTimeout) ? 1 : 0;
                        wasCommLost = true;
                    }
            }
            #endregion

            RC5Session.StartDataAdapterIfNeeded(worker, lang);

            object obj = null;
            var xml = "";

            // The using block disposes the client on every exit from it, including the early
            // returns.
            using (var client = RC5Session.CreateWcfClient())
            {
                try
                {
                    client.Open();

                    #region Запуск RC50DAL, если еще не запущен
                    // A missing comms service is started; a running one is stopped after a
                    // response timeout, so a later pass that finds it absent takes the start
                    // branch.
                    if (!client.CommSrvExists())
                    {
                        RC5Session.StartCommsSrv(client, "", worker, lang);
                    }
                    else if (wasCommLost)
                    {
                        client.CommSrvStop();
                    }
                    #endregion
                }
                catch (Exception e)
                {
                    // When opening or starting fails, the error is logged to all RC5 sessions, the
                    // client is aborted with its own errors swallowed, and the pass ends without
                    // reading.
                    AppendConnLogExceptionRC5(reclosers, e);

                    try
                    {
                        client.Abort();
                    }
                    catch
                    {
                    }

                    return;
                }

                #region Обработка ответа
                // One response is read per pass, using the converter path of the first alive RC5
                // session that has a recloser node; if none has one, xml stays an empty string.
                foreach (var session in GetSessions(o => o.DevSeries == eDevSeries.RC5 && o.IsAlive))
                {
                    var rec = session.FindRecloser(reclosers);

                    if (rec != null)
                    {
                        xml = client.ReadResponse(rec.Converter == null ? null : rec.Converter.Path);

                        break;
                    }
                    
                }
                
                #region Десериализация
                // On a deserialization failure the raw text is saved on every alive RC5 session,
                // then the exception is rethrown and Dispatch logs it to all RC5 sessions.
                try
                {
                    obj = RC5DALHelper.ResponseToObj(xml);
                }
                catch (Exception)
                {
                    foreach (var session in GetSessions(o => o.DevSeries == eDevSeries.RC5 && o.IsAlive))
                    {
                        try
                        {
                            session.SaveWrongXml(reclosers, xml);
                        }
                        catch
                        {
                            //  Чтобы не было wel logs    
                        }
                    }
                    throw;
                }
                #endregion

                // Notifications are handled before task dispatch, so the tasks see the states the
                // notifications set.
                if (obj is RC5SrvNotifyArray)
                {
                    var needStopWCF = false;
                    var narr = (RC5SrvNotifyArray)obj;
                    DispatchRC5SrvNotify(narr, out needStopWCF, reclosers, meta, lang, devMode);
                    // Stopping ends the pass: no session tasks run and no error or response
                    // handling follows.
                    if (needStopWCF)
                    {
                        worker.ReportProgress(1, T.S21.Get(lang, false));

                        // Процесс RC5DAL завершится после выполнения метода Stop
                        client.Stop();
                        return;
                    }
                }

                foreach (var session in GetSessions(o => o.DevSeries == eDevSeries.RC5))
                {
                    var rc5Session = (RC5Session)session;

                    // No response object, a session still OrdinaryConnecting and the client
                    // reporting no connection to its device mean the connection attempt failed;
                    // otherwise the session runs its queued tasks.
                    if (obj == null && rc5Session.State == eSessionState.OrdinaryConnecting && !client.IsConnectedToRC(rc5Session.DeviceId))
                    {
                        rc5Session.SetDisconnected(reclosers);

                        // During a firmware update the drop is logged as an Exit, not as a
                        // connection failure.
                        if (rc5Session.FirmwareUpdateInprogress)
                        {
                            if (rc5Session.AddLog(reclosers, eConnLogRecTypes.Exit, false))
                                NewEventCnt++;
                        }
                        else
                        {
                            var reason = new RC5ErrorResult(CNotifySrv.failedReasonTypes.NonTimeout);

                            if (rc5Session.AddConnectionFailed(reclosers, reason, reason.Code, reason.Reason))
                            {
                                NewEventCnt++;
                            }
                        }
                    }
                    else
                    {
                        NewEventCnt += rc5Session.DispatchTasks(reclosers, worker, client, meta, lang);
                    }
                }
                #endregion
            }

            // Everything below needs a deserialized response.
            if (obj == null)
                return;

            #region Ошибка обработчика
            if (obj is RC5ErrorResult)
            {
                var err = (RC5ErrorResult)obj;
                // A CommSrvNA error is dropped without any log entry.
                if (err.Code == eRC5ErrorCodes.CommSrvNA)
                    return;

                foreach (var session in GetSessions(o => o.DevSeries == eDevSeries.RC5 && o.IsAlive))
                {
                    // Socket and DeviceDisconnected errors close every alive RC5 session; any
                    // other code is only logged as an error and the sessions stay open.
                    if (err.Code.In(eRC5ErrorCodes.Socket, eRC5ErrorCodes.DeviceDisconnected))
                    {
                        session.SetDisconnected(reclosers);
                        if (session.AddConnectionFailed(reclosers, err, err.Code, err.Reason))
                        {
                            NewEventCnt++;
                        }
                    }
                    else
                    {
                        if (session.AddLog(reclosers, eConnLogRecTypes.Ordinary, true, err, null, err.Code, err.Reason))
                        {
                            NewEventCnt++;
                        }
                    }
                }
                return;
            }

            #endregion

            #region RC5 ответ

            if (obj is RC5ResponseBase)
            {
                var resp = (RC5ResponseBase)obj;

                // A device response is routed by its DeviceId to the matching RC5 session.
                RC5Session sess = GetRC5Session((uint)resp.DeviceId);

                if (sess != null && reclosers != null)
                {
                    // rec is null when no node has the session's Recloser_vId; ProcessResponce
                    // receives it as is.
                    var rec = reclosers.FirstOrDefault(o => o.vId == sess.Recloser_vId);

                    NewEventCnt += sess.ProcessResponce(resp, rec, ref xml, worker, meta, lang, devMode, buildType);
                }
                else
                {
                    if (!(obj is RC5SrvNotifyArray))
                    {
                        // A DeviceId of 0 or below becomes null, so such a response is logged to
                        // every RC5 session.
                        AppendConnLogRC5(reclosers, (resp.DeviceId > 0)?(uint)resp.DeviceId:((uint?)null), resp, false);
                    }
                }
            }

            #endregion
        }

        private void DispatchCM15(RecloserNode[] reclosers, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            // Each alive CM15 session with a matching recloser node is dispatched on its own; an
            // exception is logged only to that session, and the loop goes on with the rest.
            foreach (var session in GetSessions(o => o.DevSeries == eDevSeries.CM15))
            {
                var sess = (CM15Session)session;
                if (sess.IsAlive)
                {
                    var recloser = sess.FindRecloser(reclosers);

                    if (recloser != null)
                    {
                        try
                        {
                            NewEventCnt += sess.Dispatch(recloser, worker, meta, lang, devMode, buildType);
                        }
                        catch (Exception e)
                        {
                            NewEventCnt += sess.AddLog(recloser, eConnLogRecTypes.Ordinary, true, e) ? 1 : 0;
                        }
                    }
                }
            }
        }

        public void Dispatch(RecloserNode[] reclosers, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            // The counter covers only this pass.
            NewEventCnt = 0;
            lock (_lockSess)
            {
                // Sessions that ended in an earlier pass are dropped here, so a session that dies
                // during a pass stays in the list, and can get log entries, until the next call.
                _sessions.RemoveAll(o => !o.IsAlive);
            }

            #region RC5
            try
            {
                // This catch also receives the deserialization exception rethrown inside the RC5
                // pass.
                DispatchRC5(reclosers, worker, meta, lang, devMode, buildType);
            }
            catch (Exception e)
            {
                AppendConnLogExceptionRC5(reclosers, e);
            }
            #endregion

            #region CM15/16
            try
            {
                DispatchCM15(reclosers, worker, meta, lang, devMode, buildType);
            }
            catch (Exception e)
            {
                AppendConnLogExceptionCM15(reclosers, e);
            }
            #endregion
        }

        /// <summary>
        /// A Connect task creates a fresh session and returns false if an alive one already exists
        /// for the recloser; any other task type is queued on the existing session, or refused with
        /// false if there is none.
        /// </summary>
        public bool EnqueueConnectTask(IConnectTask connTask)
        {
            if (connTask == null)
            {
                throw new ArgumentNullException("connTask");
            }

            var task = connTask as CMTask;

            if (task.TaskType == eCMTaskTypes.Connect)
            {
				lock (_lockSess)
				{
					if (_sessions.Exists(o => o.Recloser_vId == task.Recloser_vId && o.IsAlive))
					{
						return false;
					}
					// An ended session of this recloser (a refused login) gives way to the new one,
					// so the connect task below goes to the new session, not to the dead one.
					_sessions.RemoveAll(o => o.Recloser_vId == task.Recloser_vId);

					// The session is created and added inside the lock, so the check and the add
					// cannot interleave with another caller.
					var newSession = connTask.CreateSession();

					_sessions.Add(newSession);
				}
            }

            // The lookup runs after the lock is released, so it returns whatever session is in the
            // list at that moment.
            var session = GetSession(task.Recloser_vId);

            if (session == null)
            {
                return false;
            }

            // The result is whatever the session returns when it accepts or refuses the task.
            return session.EnqueueTask(task);
        }

        public int GetActiveCount()
        {
            // Counts alive sessions of both series in the current snapshot.
            return GetSessions(o => o.IsAlive).Count();
        }

        public void EnqueueDisconnectAll()
        {
			// Only queues disconnect tasks; the sessions leave the list in a later Dispatch, once
			// they are no longer alive.
			foreach (var session in GetSessions(o => o.IsAlive))
            {
				session.EnqueueTask_Disconnect();
            }
        }
    }
}
