/*
 * Turns RC5 connection-log data into localized, readable text by specializing ConnLogHelperBase
 * for the RC5 series. GetErrorMessage decodes a dot-separated error string: the first part picks
 * an RC5 error code and later parts give sub-reasons, whose names come from the Metabase; it also
 * reports a reason category through an out parameter. GetMessageDetails deserializes a stored
 * server notification and describes either a request-state change for a file type or a channel,
 * session or network-channel state change. Param1ToString changes how the first task parameter is
 * shown for two cases. The class keeps no fields, so each result depends only on the call's
 * arguments.
 */
using System;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Localization;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using CNotifySrv = OBDETO.RC5.Enums.CNotifySrv;
using OBDETO.RC5.Wcf.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices.RC5
{
    class RC5ConnLogHelper : ConnLogHelperBase
    {
        /// <summary>
        /// The base class uses this series when it looks up RC5-specific system enums and structs,
        /// as GetErrorMessage and GetMessageDetails do through Series.
        /// </summary>
        protected override eDevSeries Series
        {
            get
            {
                return eDevSeries.RC5;
            }
        }

        /// <summary>
        /// Maps a notified file type to the well-known object used as a member alias in the
        /// complexTasks system struct. Both SOUNDS and VOICE map to Sounds, and any unlisted file
        /// type maps to Undefined.
        /// </summary>
        private static eWellknownObjects ToWko(fileTypes_LastVer fileType)
        {
            switch (fileType)
            {
                case fileTypes_LastVer.DEVICE_INFO:
                    return eWellknownObjects.DeviceInfo;
                case fileTypes_LastVer.SETTINGS:
                    return eWellknownObjects.Settings;
                case fileTypes_LastVer.EVENTLOG:
                    return eWellknownObjects.EventLog;
                case fileTypes_LastVer.FIRMWARE:
                    return eWellknownObjects.Firmware;
                case fileTypes_LastVer.KEYS:
                    return eWellknownObjects.Keys;
                case fileTypes_LastVer.USERS:
                    return eWellknownObjects.Users;
                case fileTypes_LastVer.SCHEDULE:
                    return eWellknownObjects.Schedule;
                case fileTypes_LastVer.ZONES:
                    return eWellknownObjects.Zones;
                case fileTypes_LastVer.PHONES:
                    return eWellknownObjects.Phones;
                case fileTypes_LastVer.MESSAGES:
                    return eWellknownObjects.Messages;
                case fileTypes_LastVer.SOUNDS:
                    return eWellknownObjects.Sounds;
                case fileTypes_LastVer.RADIO_DEVICES:
                    return eWellknownObjects.RadioDevices;
                case fileTypes_LastVer.VOICE:
                    return eWellknownObjects.Sounds;
                case fileTypes_LastVer.SCRIPTS:
                    return eWellknownObjects.Scripts;
                case fileTypes_LastVer.CERTIFICATES:
                    return eWellknownObjects.Certificates;
                default:
                    return eWellknownObjects.Undefined;
            }
        }

        /// <summary>
        /// Gives the localized caption for a notification type, used as the prefix of channel and
        /// network-channel messages. Unlisted types fall back to the enum member name.
        /// </summary>
        private static string GetName(CNotifySrv.notifyStateChangeTypes type, eLangs lang)
        {
            switch (type)
            {
                case CNotifySrv.notifyStateChangeTypes.CHANNEL_STATE_CHANGED:
                    return T.Comm_channel.Get(lang);
                case CNotifySrv.notifyStateChangeTypes.SESSION_STATE_CHANGED:
                    return T.Comm_session.Get(lang);
                case CNotifySrv.notifyStateChangeTypes.PORT_STATE_CHANGED:
                    return T.Comm_port.Get(lang);
                case CNotifySrv.notifyStateChangeTypes.TRMNL_MODE_CHANGED:
                    return T.CommTrmnlMode.Get(lang);
                case CNotifySrv.notifyStateChangeTypes.RADIO_TEST_STATE_CHANGED:
                    return T.CommRadioTestMode.Get(lang);
                case CNotifySrv.notifyStateChangeTypes.NET_CHANNEL_STATE_CHANGED:
                    return T.NetChannel.Get(lang);
                case CNotifySrv.notifyStateChangeTypes.SOCK_CLIENT_STATE_CHANGED:
                    return T.SockClient.Get(lang);
                default:
                    return type.ToString();
            }
        }

        /// <summary>
        /// Collapses request states into fewer captions: failed and timed-out share the error
        /// caption, and interrupted and cancelled share one caption. Unlisted states fall back to
        /// the enum member name.
        /// </summary>
        private static string GetName(CNotifySrv.requestStateTypes state, eLangs lang)
        {
            switch (state)
            {
                case CNotifySrv.requestStateTypes.REQ_FAILED:
                case CNotifySrv.requestStateTypes.REQ_TIMEOUT:
                    return T.TaskState_Error.Get(lang);
                case CNotifySrv.requestStateTypes.REQ_INTERRUPTED:
                case CNotifySrv.requestStateTypes.REQ_CANCELLED:
                    return T.interrupted.Get(lang);
                case CNotifySrv.requestStateTypes.REQ_INITIATED:
                    return T.initiated.Get(lang);
                case CNotifySrv.requestStateTypes.REQ_IN_PROGRESS:
                    return T.TaskState_InProgress.Get(lang);
                case CNotifySrv.requestStateTypes.REQ_COMPLETED:
                    return T.TaskState_Success.Get(lang);
                default:
                    return state.ToString();
            }
        }

        #region GetErrorMessage
        /// <summary>
        /// Decodes errorHid as "code[.sub[.sub2]]" and returns a localized message. If errorHid is
        /// empty, or its first part is not an integer, the result is "" and errReason stays NORMAL.
        /// </summary>
        public override string GetErrorMessage(string errorHid, eCMConnectionTypes connType, out eConnErrReason errReason, Metabase meta, eLangs lang, string serDetails = null)
        {
            // errReason is set first so that every return path leaves it assigned; only a few
            // sub-reasons change it afterwards.
            errReason = eConnErrReason.NORMAL;
            if (!Helper.IsEmpty(errorHid))
            {
                var p = errorHid.Split(new char[] { '.' });
                int codeI = 0, stI = 0;
                // A non-numeric first part, such as "abc", skips every branch and the method
                // returns "".
                if ((p.Length > 0) && (int.TryParse(p[0], out codeI)))
                {
                    var code = (eRC5ErrorCodes)codeI;
                    if (code == eRC5ErrorCodes.RC_CHECK_RESP_FAILED)
                    {
                        //e.g. '5.20'
                        string res = T.S175.Get(lang);
                        // If the second part is missing or not numeric, only the generic caption
                        // is returned, with no reason name appended.
                        if (p.Length > 1 && int.TryParse(p[1], out stI))
                        {
                            string failedReasonName = meta.GetSysEnumName<CNotifySrv.failedReasonTypes>(eDevSeries.RC5, eSysEnums.failedReasonTypes, stI, lang);
                            // Only the device-id and no-disconnect failure reasons change
                            // errReason; other failure reasons keep NORMAL while their names are
                            // still appended.
                            if (stI == (int)CNotifySrv.failedReasonTypes.FRT_DEVICE_ID)
                                errReason = eConnErrReason.DEVICE_ID_MISMATCH;
                            else if (stI == (int)CNotifySrv.failedReasonTypes.FRT_NODISCONNECT)
                                errReason = eConnErrReason.NO_DISCONNECT;
                            res += ": " + failedReasonName;
                        }
                        //[31 oct 2013 / 3.4.0.0], если причина - несоответствие ид. устройства - попробуем из доп. параметров обратного вызова получить актуальный Ид, что было на самом деле на устройстве
                        if (stI == (int)CNotifySrv.failedReasonTypes.FRT_DEVICE_ID && !Helper.IsEmpty(serDetails))
                        {
                            try
                            {
                                // Exceptions in this block are swallowed, so bad details drop only
                                // the device-id sentence and the caption built so far is still
                                // returned.
                                var notification = Helper.DeserializeFromString<RC5SrvNotify>(serDetails);
                                var devIdParam = notification.GetParam(CNotifySrv.paramTypes.DEVICE_ID_FACT);
                                // The actual device id is preferred, and the plain DEVICE_ID
                                // parameter is used only when it is absent.
                                if (devIdParam == null)
                                    devIdParam = notification.GetParam(CNotifySrv.paramTypes.DEVICE_ID);
                                if (devIdParam != null)
                                    res += ". " + Helper.Fill(T.DeviceIDMismatch.Get(lang), devIdParam.AsDword);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        return res;
                    }
                    else if (code == eRC5ErrorCodes.RC_PARSE_CRCERR)
                    {
                        //e.g. '3.46'
                        string res = T.S176.Get(lang);
                        if (p.Length > 1 && int.TryParse(p[1], out stI))
                        {
                            string eventName = meta.GetSysEnumName<CNotifySrv.eventsSockClient>(eDevSeries.RC5, eSysEnums.eventsSockClient, stI, lang);
                            res += ": " + eventName;
                        }
                        return res;
                    }
                    else if (code == eRC5ErrorCodes.RC_CMD_CODE_FAILED)
                    {
                        // This code needs a numeric second part. Without one the message is just
                        // "?".
                        if (p.Length > 1 && int.TryParse(p[1], out stI))
                        {
                            if (stI == (int)sockCmdRsltTypes.SCRT_NODISCONNECT)
                                errReason = eConnErrReason.NO_DISCONNECT;
                            return meta.GetSysEnumName<sockCmdRsltTypes>(eDevSeries.RC5, eSysEnums.sockCmdRsltTypes, stI, lang);
                        }
                        return "?";
                    }
                    else if (code == eRC5ErrorCodes.RC_COMPLEX_TASK_FAILED)
                    {
                        // Here the reason is read from the third part, so "code.x.reason" is
                        // needed. With fewer parts, or a non-numeric third part, control falls out
                        // of the chain to the final return "".
                        if (p.Length > 2 && int.TryParse(p[2], out stI))
                        {
                            return meta.GetSysEnumName<CNotifySrv.rcPrgTaskFailedReasons>(eDevSeries.RC5, eSysEnums.rcPrgTaskFailedReasons, stI, lang);
                        }
                    }
                    else if (code == eRC5ErrorCodes.RC_SIMPLE_TASK_FAILED)
                    {
                        int reqState = 0;
                        // A missing or non-numeric second part also ends at the final "". With a
                        // request state but no valid third part, only the state name is returned.
                        if (p.Length > 1 && int.TryParse(p[1], out reqState))
                        {
                            string reqStateName = meta.GetSysEnumName<CNotifySrv.requestStateTypes>(eDevSeries.RC5, eSysEnums.requestStateTypes, reqState, lang);
                            if (p.Length > 2 && int.TryParse(p[2], out stI))
                            {
                                // A failed request reason is reported as NO_DISCONNECT, the same
                                // category as the other no-disconnect paths.
                                if (stI == (int)CNotifySrv.reqErrReasons.REASON_FAILED)
                                    errReason = eConnErrReason.NO_DISCONNECT;
                                string reasonName = meta.GetSysEnumName<CNotifySrv.reqErrReasons>(eDevSeries.RC5, eSysEnums.reqErrReasons, stI, lang);
                                // The result joins the two names with a dot, giving the
                                // request-state name, a dot, then the reason name.
                                return Helper.Fill("{0}.{1}", reqStateName, reasonName);
                            }
                            else
                                return reqStateName;
                        }
                    }
                    else if (code == eRC5ErrorCodes.RC_WCF_OPERATION_TIMEOUT)
                    {
                        // connType is inserted into the localized timeout text through its default
                        // string form.
                        return Helper.Fill(T.Connection_timeout_via_0_.Get(lang), connType);
                    }
                    else if (code == eRC5ErrorCodes.RC_SOCKETSTATE_ERR)
                    {
                        return T.SysStateReceiveTimeout.Get(lang);
                    }
                    else if (code == eRC5ErrorCodes.RC_TYPE_NOT_MATCHED && !Helper.IsEmpty(serDetails))
                    {
                        // This branch runs only when serDetails is present. An empty serDetails
                        // makes the condition false, so the code falls to the final else and
                        // returns the error code's enum name. The deserialization below has no
                        // try/catch, so its exceptions reach the caller.
                        errReason = eConnErrReason.RC_TYPE_MISMATCH;
                        //3.4.0.0, для ошибки ConnErrTypeMissmatch (ConnectErr_RCTypeMismatch) мы дополнительно получаем десериализованные данные
                        var det = Helper.DeserializeFromString<ConnErrRCTypeMismatch>(serDetails);
                        // Either type name becomes "?" when the Metabase has no name for the
                        // value.
                        string dbRCTypeName = meta.GetSysEnumValName(Series, eSysEnums.rcTypes, det.DbRCType, lang) ?? "?";
                        string realRCTypeName = meta.GetSysEnumValName(Series, eSysEnums.rcTypes, det.RealRCType, lang) ?? "?";
                        return Helper.Fill(T.RCTypeMissmatch.Get(lang), dbRCTypeName, realRCTypeName);
                    }
                    else if (code == eRC5ErrorCodes.RC_SETTINGS_UPLOAD)
                    {
                        return T.DisconnectedDueSettingsUpload.Get(lang);
                    }
                    else
                        return code.ToString();
                }
            }
            return "";
        }
        #endregion

        /// <summary>
        /// Builds a one-line description of a logged RC5 notification. It returns null when there
        /// are no details, when deserialization or any later step throws, or when the notification
        /// type and values match none of the handled shapes.
        /// </summary>
        protected override string GetMessageDetails(ConnLogRec rec, Metabase meta, eLangs lang)
        {
            if (Helper.IsEmpty(rec.SerializedDetails))
                return null;
            try
            {
                var det = Helper.DeserializeFromString<RC5SrvNotify>(rec.SerializedDetails);
                if (det.Type == CNotifySrv.notifyStateChangeTypes.PENDING_REQUEST_STATE_CHANGED) //запрос изменил состояние
                {
                    var reqStateVal = det.GetParam(CNotifySrv.paramTypes.PENDING_REQ_STATE);
                    // Missing parameters count as 0 through the AsDword fallback. For the file
                    // type this means UNDEFINED, so the request message is skipped.
                    var reqState = (CNotifySrv.requestStateTypes)(reqStateVal != null ? reqStateVal.AsDword : 0);
                    var nfDwVal = det.GetParam(CNotifySrv.paramTypes.FILE_TYPE_NUMBER);
                    var nfDw = (fileTypes_LastVer)(nfDwVal != null ? nfDwVal.AsDword : 0);
                    if (nfDw != fileTypes_LastVer.UNDEFINED)
                    {
                        var wko = ToWko(nfDw);
                        // The object's display name comes from the complexTasks struct member
                        // whose alias equals the mapped well-known object name. If no member
                        // matches, the raw file-type enum name is used instead.
                        var str = meta.GetSysStruct(eSysStructs.complexTasks, Series, true);
                        var objDescr = str.Members.FirstOrDefault(o => o.Alias == wko.ToString());
                        var reqName = GetName(reqState, lang);
                        // The result has the form: request caption, the object name in guillemets,
                        // then the lower-cased request-state caption.
                        return Helper.Fill("{0} «{1}» {2}", T.request.Get(lang), objDescr != null ? objDescr.Name.GetByLang(lang) : nfDw.ToString(), reqName.ToLower());
                    }
                }
                else if (Helper.In<CNotifySrv.notifyStateChangeTypes>(det.Type, CNotifySrv.notifyStateChangeTypes.CHANNEL_STATE_CHANGED, CNotifySrv.notifyStateChangeTypes.SESSION_STATE_CHANGED,
                    CNotifySrv.notifyStateChangeTypes.NET_CHANNEL_STATE_CHANGED, CNotifySrv.notifyStateChangeTypes.PORT_STATE_CHANGED,
                    CNotifySrv.notifyStateChangeTypes.TRMNL_MODE_CHANGED, CNotifySrv.notifyStateChangeTypes.RADIO_TEST_STATE_CHANGED,
                    CNotifySrv.notifyStateChangeTypes.SOCK_CLIENT_STATE_CHANGED) && det.Values != null && det.Values.Length > 0)
                {
                    string res = null;
                    //первое значение всегда узнается по первому пар-ву.
                    var val = det.Values[0];
                    if (val.DP == (int)CNotifySrv.paramTypes.CHANNEL_STATE)
                    {
                        string st = "?";
                        // The channel state is compared as a uint. Any unlisted state shows as "?"
                        // after the type caption.
                        if (val.AsDword == (uint)CNotifySrv.channelStates.CHANNEL_FREE)
                            st = T.closed.Get(lang);
                        else if (val.AsDword == (uint)CNotifySrv.channelStates.CHANNEL_BUSY)
                            st = T.open.Get(lang);
                        else if (val.AsDword == (uint)CNotifySrv.channelStates.CHANNEL_EXPIRE)
                            st = T.too_many.Get(lang);
                        else if (val.AsDword == (uint)CNotifySrv.channelStates.CHANNEL_ABORTED)
                            st = T.aborted.Get(lang);
                        res = GetName(det.Type, lang) + " - " + st;
                    }
                    else if (val.DP == (int)CNotifySrv.paramTypes.SESSION_STATE)
                    {
                        string st = "?";
                        // Session states are prefixed with the fixed text "TCP" rather than a
                        // caption. The failed state uses the literal "Failed", which is not
                        // localized.
                        if (val.AsDword == (uint)CNotifySrv.sessionStates.SESSION_DISCONNECTED)
                            st = T.disconnected.Get(lang);
                        else if (val.AsDword == (uint)CNotifySrv.sessionStates.SESSION_CONNECTED)
                            st = T.connected.Get(lang);
                        else if (val.AsDword == (uint)CNotifySrv.sessionStates.SESSION_FAILED)
                            st = "Failed";
                        else if (val.AsDword == (uint)CNotifySrv.sessionStates.SESSION_EXPIRE)
                            st = T.too_many.Get(lang);
                        else if (val.AsDword == (uint)CNotifySrv.sessionStates.SESSION_ABORTED)
                            st = T.aborted.Get(lang);
                        else if (val.AsDword == (uint)CNotifySrv.sessionStates.SESSION_CLOSED)
                            st = T.closed.Get(lang);
                        res = "TCP - " + st;
                    }
                    else if (val.DP == (int)CNotifySrv.paramTypes.NETCHANNEL_STATE)
                    {
                        //[12 feb 14]
                        string st = "?";
                        // Only three network-channel states have captions; any other value shows
                        // as "?".
                        if (val.AsDword == (uint)CNotifySrv.netChannelStates.NETCHANNEL_DISCONNECTED)
                            st = T.disconnected.Get(lang);
                        else if (val.AsDword == (uint)CNotifySrv.netChannelStates.NETCHANNEL_CONNECTED)
                            st = T.connected.Get(lang);
                        else if (val.AsDword == (uint)CNotifySrv.netChannelStates.NETCHANNEL_CLOSED)
                            st = T.closed.Get(lang);
                        res = GetName(det.Type, lang) + " - " + st;
                    }
                    if (res != null)
                    {
                        return res;
                    }
                }
            }
            catch (Exception)
            {
                //пример: если пытаемся получить каст несериализованной строке
            }
            // Reached after a caught exception or when no case above produced text.
            return null;
        }

        /// <summary>
        /// Adjusts the first task parameter's text for two cases and otherwise defers to the base
        /// implementation.
        /// </summary>
        protected override string Param1ToString(CMTaskParam p1, ConnLogCMTaskRec rec, CmdDescr cmdDescr, Metabase meta, eLangs lang)
        {
            // For a command member whose iDS is 23, the parameter is parsed as an integer and
            // shown plus one, so "35" becomes "36". A non-numeric value makes int.Parse throw.
            if ((cmdDescr.CmdMember.iDS == 23) && ((int?)cmdDescr.CmdMember.iDS != null))
            {
                //[08 jul 13 / 2.12] в версии 2.6.0.0 мы выводили значение идентификатора события так как оно передается в задании (например, 35, а начиная с RC5 2.12.0.0 ключ RD13, 
                //вычитающий 1 из идента события, не существует). С версии 2.12.0.0 вместо него будем выводить ид + 1 (соответствует пункту меню RС)
                return (int.Parse(p1.Value) + 1).ToString();
            }
            // For a read task that has finished, whether OK, with an error or interrupted, the
            // StartRecNo task parameter is shown as a lower bound; a value of 100 gives "id>100".
            // If that parameter is absent, the base formatting is used.
            if (rec.TaskType == eCMTaskTypes.CMASTER_READ && Helper.In(rec.TaskState, eCMTaskState.FIN_OK, eCMTaskState.FIN_ERROR, eCMTaskState.FIN_INTERRUPTED))
            {
                var fromOldestRec = rec.Params.FirstOrDefault(o => o.Name == "StartRecNo");
                if (fromOldestRec != null)
                    return Helper.Fill("id>{0}", fromOldestRec.Value);
            }
            return base.Param1ToString(p1, rec, cmdDescr, meta, lang);
        }
    }
}
