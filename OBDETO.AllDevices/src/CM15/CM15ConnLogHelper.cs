/*
 * Turns CM15 connection-log records into localized text for display, by overriding the hooks of
 * ConnLogHelperBase. GetErrorMessage decodes an error code of the form "state" or "state.status"
 * into a message, and sets a reason category for a few states. GetMessageDetails adds text for
 * error records on the system state object, GetMessage_DataDownloaded names downloaded CM15 info
 * types, and Param1ToString shows the start group of settings writes. Extra details arrive as
 * serialized strings and are deserialized into one type per error kind. In GetErrorMessage a
 * failed deserialization is swallowed, so placeholders show "?" or the message goes out without
 * its suffix.
 */
using System;
using System.Linq;
using CYDENOR.Common;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.CM15.Adapter.Protocol;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Localization;
using MellaVan.Data.DAL;
using MellaVan.Data;

namespace OBDETO.AllDevices.CM15
{
    class CM15ConnLogHelper : ConnLogHelperBase
    {
        /// <summary>
        /// Passed to the metabase enum lookups below, so status and RC type names are read from the
        /// CM15 tables.
        /// </summary>
        protected override eDevSeries Series
        {
            get { return eDevSeries.CM15; }
        }

        /// <summary>
        /// Maps an info type to a localized label; any value without a case, including an integer
        /// with no enum member, falls back to its enum ToString text.
        /// </summary>
        private static string GetName(eCM15InfoType value, eLangs lang)
        {
            switch (value)
            {
                case eCM15InfoType.FunctionalityRights:
                    return T.Subfunctionality.Get(lang);
                    
                case eCM15InfoType.RcSectionDescrs:
                    return T.SectionStructure.Get(lang);

                case eCM15InfoType.RcSuboxes:
                    return T.ObjectVersions.Get(lang);

                case eCM15InfoType.USpyPwd:
                    return T.EnergyMeterPassword.Get(lang);

                case eCM15InfoType.RcInfo:
                    return T.HwVerInfos.Get(lang);
            }
            return value.ToString();
        }

        protected override string GetMessageDetails(ConnLogRec rec, Metabase meta, eLangs lang)
        {
            // Records with no serialized details produce no detail text at all.
            if (Helper.IsEmpty(rec.SerializedDetails))
                return null;

            if (rec.IsError)
            {
                // Only error records on the SystemState object get details; every other record
                // returns null.
                if (rec.Wko == eWellknownObjects.SystemState)
                {
                    string s = T.UnsupportedSysStateObjVer.Get(lang);
                    ConnErrUnsupportedSysState usse = Helper.DeserializeFromString<ConnErrUnsupportedSysState>(rec.SerializedDetails);
                    // A negative version or size means unknown and is left out, e.g. ObjVer 3 and
                    // Size -1 give the message plus " (v3)" only.
                    if (usse.ObjVer >= 0)
                        s += Helper.Fill(" (v{0})", usse.ObjVer);
                    if (usse.Size >= 0)
                        s += Helper.Fill(" ({0} bytes)", usse.Size);
                    return s;
                }
            }
            
            return null;
        }

        public override string GetErrorMessage(string errorHid, eCMConnectionTypes connType, out eConnErrReason errReason, 
            Metabase meta, eLangs lang, string serDetails = null)
        {
            // The reason stays Unknown except for the RC type mismatch, incorrect PCI password and
            // device ID mismatch branches.
            errReason = eConnErrReason.Unknown;
            if (Helper.IsEmpty(errorHid))
                return "";

            var words = errorHid.Split('.'); // error core and status, eg: '7.1' or '6'
            int i = 0;

            // If the first segment is not an integer, no branch runs and the method returns an
            // empty string.
            if (words.Length > 0 && int.TryParse(words[0], out i))
            {
                // The cast accepts any integer, so a state with no branch below reaches the final
                // else and is shown by its enum name or bare number.
                eCM15ConnectionState cs = (eCM15ConnectionState)i;
                if (cs == eCM15ConnectionState.ProtocolError)
                {
                    int j = 0;
                    // A protocol error with no parseable status segment drops out of the chain to
                    // the final empty-string return; otherwise the status is looked up in the
                    // protocol_status table.
                    if (words.Length > 1 && int.TryParse(words[1], out j))
                    {
                        return meta.GetSysEnumName<eCM15status>(Series, eSysEnums.protocol_status, j, lang);
                    }
                }
                else if (cs == eCM15ConnectionState.ReceiveTimedOut)
                {
                    return T.SysStateReceiveTimeout.Get(lang);
                }
                else if (cs == eCM15ConnectionState.RCTypeMismatch)
                {
                    errReason = eConnErrReason.RCTypeMismatch;
                    string dbRCType = null;
                    string realRCType = null;

                    // Details are optional; if they are absent or cannot be deserialized, both
                    // type names stay null and print as "?".
                    if (Helper.IsNotEmpty(serDetails))
                    {
                        try
                        {
                            ConnErrRCTypeMismatch e = Helper.DeserializeFromString<ConnErrRCTypeMismatch>(serDetails);
                            dbRCType = meta.GetSysEnumValName(Series, eSysEnums.rc_types, e.DbRCType, lang, false);
                            realRCType = meta.GetSysEnumValName(Series, eSysEnums.rc_types, e.RealRCType, lang, false);
                        }
                        catch (Exception) { }
                    }

                    // The stored RC type fills the first placeholder and the actual one the
                    // second.
                    return Helper.Fill(T.RCTypeMissmatch.Get(lang), dbRCType ?? "?", realRCType ?? "?");
                }
                else if (cs == eCM15ConnectionState.NonUniqueDeviceId)
                {
                    string deviceId = null;
                    string path = null;

                    if (Helper.IsNotEmpty(serDetails))
                    {
                        try
                        {
                            ConnErrNonUniqueDeviceId e = Helper.DeserializeFromString<ConnErrNonUniqueDeviceId>(serDetails);
                            deviceId = e.DeviceId;
                            path = e.RecloserPath;
                        }
                        catch (Exception) { }
                    }
                    // Same fallback as the RC type branch: a missing device id or recloser path
                    // prints as "?".
                    return Helper.Fill(T.S25.Get(lang), deviceId ?? "?", path ?? "?");
                }
                else if (cs == eCM15ConnectionState.DisconnectOccured)
                {
                    return T.DisconnectedDueSettingsUpload.Get(lang);
                }
                else if (cs == eCM15ConnectionState.PciIncorrectPassword)
                {
                    errReason = eConnErrReason.IncorrectPciPassword;
                    return T.IncorrectPCIPassword.Get(lang);
                }
                else if (cs == eCM15ConnectionState.RcNotRespond)
                {
                    return T.RCDoesNotRespond.Get(lang);
                }
                else if (cs == eCM15ConnectionState.SSLSocketCreateFailed)
                {
                    return T.CreateSslSocketFailed.Get(lang);
                }
                else if (cs == eCM15ConnectionState.SocketError)
                {
                    string s = T.SocketError.Get(lang);

                    if (Helper.IsNotEmpty(serDetails))
                    {
                        try
                        {
                            ConnErrSocketError sse = Helper.DeserializeFromString<ConnErrSocketError>(serDetails);
                            // The socket message is appended after ". ", e.g. "<socket error
                            // text>. <message>".
                            s += "." + " " + sse.Message;
                        }
                        catch (Exception) { }
                    }

                    return s;
                }
                else if (cs == eCM15ConnectionState.UnsupportedSysStateVersion)
                {
                    string s = T.UnsupportedSysStateObjVer.Get(lang);

                    if (Helper.IsNotEmpty(serDetails))
                    {
                        try
                        {
                            ConnErrUnsupportedSysState usse = Helper.DeserializeFromString<ConnErrUnsupportedSysState>(serDetails);
                            // Same rule as in GetMessageDetails: only non-negative version and
                            // size values are appended.
                            if (usse.ObjVer >= 0)
                                s += Helper.Fill(" (v{0})", usse.ObjVer);
                            if (usse.Size >= 0)
                                s += Helper.Fill(" ({0} bytes)", usse.Size);
                        }
                        catch (Exception) { }
                    }

                    return s;
                }
                else if (cs == eCM15ConnectionState.UnsupportedIdentVersion)
                {
                    string s = T.UnsupportedIdentObjVer.Get(lang);

                    if (Helper.IsNotEmpty(serDetails))
                    {
                        try
                        {
                            ConnErrUnsupportedIdent idenv = Helper.DeserializeFromString<ConnErrUnsupportedIdent>(serDetails);
                            // Only the size is appended for the ident object; negative sizes are
                            // omitted.
                            if (idenv.Size >= 0)
                                s += Helper.Fill(" ({0} bytes)", idenv.Size);
                        }
                        catch (Exception) { }
                    }

                    return s;
                }
                else if (cs == eCM15ConnectionState.SessionError)
                {
                    return T.UnexpectedSessionError.Get(lang);
                }
                else if (cs == eCM15ConnectionState.SocketConnectTimeout)
                {
                    return T.S176.Get(lang);
                }
                else if (cs == eCM15ConnectionState.DeviceIdMismatch)
                {
                    errReason = eConnErrReason.DeviceIDMismatch;
                    return T.DeviceIDMismatch.Get(lang);
                }
                else
                {
                    return cs.ToString();
                }
            }
            return "";
        }

        protected override string GetMessage_DataDownloaded(ConnLogRec rec, Metabase meta, eLangs lang)
        {
            // A record with no well-known object but a numeric ErrorHid is read as a CM15 info
            // download, and ErrorHid holds the info type number; anything else goes to the base
            // class.
            if (rec.Wko == null && Helper.IsNotEmpty(rec.ErrorHid))
            {
                int i = 0;
                if (int.TryParse(rec.ErrorHid, out i))
                {
                    var name = GetName((eCM15InfoType)i, lang);
                    return Helper.Fill(T._0_downloaded.Get(lang), name);
                }
            }
            return base.GetMessage_DataDownloaded(rec, meta, lang);
        }

        protected override string Param1ToString(CMTaskParam p1, ConnLogCMTaskRec rec, CmdDescr cmdDescr, Metabase meta, eLangs lang)
        {
            // CM15 only
            if (rec.TaskType == eCMTaskTypes.SettingsWrite)
            {
                // Only settings writes in the Sent, SentTO or Completed state show the first
                // "Start.Gn" parameter, e.g. value 3 gives "Gn>3"; without one the base text is
                // used.
                if (rec.TaskState.In(eCMTaskState.Sent, eCMTaskState.SentTO, eCMTaskState.Completed))
                {
                    var gnParam = rec.Params.FirstOrDefault(o => o.Name == "Start.Gn");
                    if (gnParam != null)
                        return Helper.Fill("Gn>{0}", gnParam.Value);
                }
            }

            return base.Param1ToString(p1, rec, cmdDescr, meta, lang);
        }
    }
}
