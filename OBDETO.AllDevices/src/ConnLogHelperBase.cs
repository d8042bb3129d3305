using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Localization;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices
{
    /// <summary>
    /// Общая часть построения текста записей журнала подключений. A series helper gives the error
    /// texts and the details; the base composes the message per record type.
    /// </summary>
    internal abstract class ConnLogHelperBase
    {
        protected abstract eDevSeries Series { get; }

        /// <summary>
        /// Text for an error code of the series' connection layer (ErrorHid).
        /// </summary>
        public abstract string GetErrorMessage(string errorHid, eCMConnectionTypes connType, out eConnErrReason errReason,
            Metabase meta, eLangs lang, string serDetails = null);

        /// <summary>
        /// Extra text from the record's serialized details; null when there is none.
        /// </summary>
        protected virtual string GetMessageDetails(ConnLogRec rec, Metabase meta, eLangs lang)
        {
            return null;
        }

        protected virtual string GetMessage_DataDownloaded(ConnLogRec rec, Metabase meta, eLangs lang)
        {
            string name = rec.Wko == null ? "" : T.GetWkoName(rec.Wko.Value, lang);
            return Helper.Fill(T._0_downloaded.Get(lang), name);
        }

        /// <summary>
        /// Shows the first task parameter; the series helper overrides it for its own commands.
        /// </summary>
        protected virtual string Param1ToString(CMTaskParam p1, ConnLogCMTaskRec rec, CmdDescr cmdDescr, Metabase meta, eLangs lang)
        {
            return p1 == null ? null : p1.Value;
        }

        protected virtual string GetMessage_CMTask(ConnLogCMTaskRec rec, Metabase meta, eLangs lang)
        {
            string s = rec.TaskType.ToString();
            if (Helper.IsNotEmpty(rec.CmdAlias))
                s += " " + rec.CmdAlias;
            var p1 = rec.Params == null ? null : rec.Params.FirstOrDefault();
            if (p1 != null)
            {
                var cmdDescr = FindCmdDescr(rec, meta);
                var p1Str = cmdDescr == null ? p1.Value : Param1ToString(p1, rec, cmdDescr, meta, lang);
                if (Helper.IsNotEmpty(p1Str))
                    s += Helper.Fill(" ({0})", p1Str);
            }
            s += ": " + rec.TaskState.ToString();
            if (rec.PercentComplete != null)
                s += Helper.Fill(" {0}%", rec.PercentComplete);
            return s;
        }

        /// <summary>
        /// The command descriptor of a task record: the main command of the series' command block
        /// whose member alias is the record's CmdAlias.
        /// </summary>
        private CmdDescr FindCmdDescr(ConnLogCMTaskRec rec, Metabase meta)
        {
            if (meta == null || Helper.IsEmpty(rec.CmdAlias))
                return null;
            var blocks = meta.GetBlocks(Series);
            if (blocks == null)
                return null;
            return blocks.Select(o => o.MainCmd)
                .FirstOrDefault(o => o != null && o.CmdMember != null && o.CmdMember.Alias == rec.CmdAlias);
        }

        public string GetMessage(ConnLogRec rec, out eConnErrReason errReason, Metabase meta, eLangs lang, bool withDetails)
        {
            errReason = eConnErrReason.Unknown;
            string msg;
            switch (rec.RecType)
            {
                case eConnLogRecTypes.Connected:
                    msg = T.S194.Get(lang);
                    break;
                case eConnLogRecTypes.Disconnected:
                    msg = Helper.IsNotEmpty(rec.ErrorHid)
                        ? GetErrorMessage(rec.ErrorHid, rec.ConnType, out errReason, meta, lang, rec.SerializedDetails)
                        : T.disconnected.Get(lang);
                    break;
                case eConnLogRecTypes.ConnectionFailed:
                    msg = GetErrorMessage(rec.ErrorHid, rec.ConnType, out errReason, meta, lang, rec.SerializedDetails);
                    if (Helper.IsEmpty(msg))
                        msg = T.ConnErrorCaption.Get(lang);
                    break;
                case eConnLogRecTypes.DataDownloaded:
                    msg = GetMessage_DataDownloaded(rec, meta, lang);
                    break;
                case eConnLogRecTypes.CMTask:
                    msg = rec is ConnLogCMTaskRec ? GetMessage_CMTask((ConnLogCMTaskRec)rec, meta, lang) : rec.Status;
                    break;
                default:
                    msg = rec.Status;
                    break;
            }

            if (withDetails)
            {
                var details = GetMessageDetails(rec, meta, lang);
                if (Helper.IsNotEmpty(details))
                    msg = Helper.IsEmpty(msg) ? details : msg + ". " + details;
                if (Helper.IsNotEmpty(rec.ExceptionMessage))
                    msg = Helper.IsEmpty(msg) ? rec.ExceptionMessage : msg + ". " + rec.ExceptionMessage;
            }
            return msg;
        }

        /// <summary>
        /// Writes the message text into each record that has none yet or is marked for recalculation.
        /// </summary>
        public void SetConnLogMessage(IEnumerable<ConnLogRec> records, Metabase meta, eLangs lang, bool withDetails)
        {
            foreach (var rec in records)
            {
                if (rec.Message == null || rec.NeedRecalcMesageText)
                {
                    eConnErrReason reason;
                    rec.Message = GetMessage(rec, out reason, meta, lang, withDetails);
                    rec.NeedRecalcMesageText = false;
                }
            }
        }
    }
}
