/*
 * Connection log records that are built from a record type, an error flag and a free-form details
 * object, then written to XML and read back from a log file. ConnLogRec holds the fields common to
 * all records. ConnLogCMTaskRec adds the state of one task and widens which base fields are
 * written. The ShouldSerializeX methods are the XmlSerializer convention that decides, per record,
 * whether each property is emitted, so the same class yields sparse XML depending on record type
 * and task state. UniqueKey and Update let a caller recognise a repeat of a record and refresh it
 * in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;
using MellaVan.Data.DAL;


namespace OBDETO.Data.ConnectionLog {
    [Serializable]
    [XmlInclude(typeof(ConnLogCMTaskRec))]
    public class ConnLogRec {
        public ConnLogRec() {

        }
        /// <summary>
        /// Details is kept twice: as text for XML and as the live object in DetailsObj, which is
        /// XmlIgnore and so is gone after a reload.
        /// </summary>
        public ConnLogRec(
                eConnLogRecTypes recType,
                bool isError = false,
                object details = null,
                eWellknownObjects? wko = null,
                string errHid = null) {
            Time = DateTime.Now;
            RecType = recType;
            IsError = isError;
            Details = details == null ? null : details.ToString();
            DetailsObj = details;
            if(details is Exception) {
                ExceptionMessage = ((Exception)details).Message;
            }
            // Self-serializing details are stored as XML. If ToXml throws, the exception text is
            // stored instead, so building a log record never fails on it.
            var sdet = details as ISelfSerializable;
            if(sdet != null) {
                try {
                    SerializedDetails = sdet.ToXml();
                }
                catch(Exception e) {
                    SerializedDetails = e.ToString();
                }
            }
            Wko = wko;
            ErrorHid = errHid;
        }

        public int SessionId { get; set; }
        /// <summary>
        /// The base record never writes SessionId, DeviceId or FirmwareVer. ConnLogCMTaskRec
        /// overrides these checks to write them for connect and disconnect tasks.
        /// </summary>
        public virtual bool ShouldSerializeSessionId() { return false; }

        public eCMConnectionTypes ConnType { get; set; }

        public string ProviderVer { get; set; }

        public string ConverterVer { get; set; }
        public bool ShouldSerializeConverterVer() {
            // The converter version is written only for CMTask records that have a well-known
            // object and a non-empty version.
            return !ConverterVer.IsEmpty() && Wko.HasValue && RecType == eConnLogRecTypes.CMTask;
        }

        public string FirmwareVer { get; set; }
        public virtual bool ShouldSerializeFirmwareVer() { return false; }

        public string DeviceId { get; set; }
        public virtual bool ShouldSerializeDeviceId() { return false; }
        
        public DateTime Time { get; set; }
        public eConnLogRecTypes RecType { get; set; }
        public eWellknownObjects? Wko { get; set; }
        public bool ShouldSerializeWko() { return Wko != null; }

        public string ErrorHid { get; set; }

        public string Details { get; set; }
        public bool ShouldSerializeDetails() { return !Details.IsEmpty(); }

        [XmlIgnore]
        internal object DetailsObj { get; set; }

        public string ExceptionMessage { get; set; }
        public bool ShouldSerializeExceptionMessage() { return !ExceptionMessage.IsEmpty(); }
        public bool IsError { get; set; }
        public bool ShouldSerializeIsError() { return IsError; }
        
        public bool IsUpdated { get; set; }
        public bool ShouldSerializeIsUpdated() { return IsUpdated; }

        [XmlIgnore]
        public bool NeedRecalcMesageText { get; set; }

        public string SerializedDetails { get; set; }


        // Данные которых нет в циклограмме, но в клиентских сообщениях есть
        [XmlIgnore]
        public string Recloser_vId { get; set; }
        [XmlIgnore]
        public int RecloserId { get; set; }
        [XmlIgnore]
        public string Message { get; set; }
        [XmlIgnore]
        public string Status { get; set; }


        /// <summary>
        /// Records with equal keys share session, record type, object, error flag and error hid.
        /// Time and details are not part of the key.
        /// </summary>
        public virtual string UniqueKey() {
            var ret = Helper.Fill("{0}.{1}.{2}.{3}.{4}", SessionId, RecType, Wko, IsError, ErrorHid);
            return ret;
        }

        /// <summary>
        /// Keeps this record and only takes the newer Time. It sets IsUpdated, which is written to
        /// XML only when true. A null argument changes nothing.
        /// </summary>
        public virtual void Update(ConnLogRec newVal) {
            if(newVal != null) {
                this.Time = newVal.Time;
                this.IsUpdated = true;
            }
        }

        /// <summary>
        /// Builds "code.reason" from the integer values given by ToInt; for example code 3 with
        /// reason 7 gives "3.7". A reason alone gives ".7", because appending to a null string
        /// treats it as empty. With neither value the result is null.
        /// </summary>
        public static string GetErrorHid(Enum errCode = null, Enum errReason = null) {
            string ret = null;
            if(errCode != null) {
                ret = Helper.Fill("{0}", errCode.ToInt());
            }
            if(errReason != null) {
                ret += Helper.Fill(".{0}", errReason.ToInt());
            }
            return ret;
        }

        /// <summary>
        /// The log file is a run of ConnLogRec elements with no root element. It is split on each
        /// closing tag, and the tag is re-appended before each piece is deserialized on its own.
        /// Pieces that are blank after trimming, such as a trailing newline, are skipped.
        /// </summary>
        public static List<ConnLogRec> LoadLog(string path) {
            string xml = File.ReadAllText(path, Encoding.UTF8);
            var ret = new List<ConnLogRec>();
            var parts = xml.Split(new string[] { "</ConnLogRec>" }, StringSplitOptions.RemoveEmptyEntries);
            foreach(var part in parts) {
                var xmlPart = part.Trim();
                if(!xmlPart.IsEmpty()) {
                    xmlPart += "</ConnLogRec>";
                    // XmlInclude on ConnLogRec lets this base-type deserialization also produce
                    // ConnLogCMTaskRec records.
                    var rec = Helper.DeserializeFromString<ConnLogRec>(xmlPart);
                    ret.Add(rec);
                }
            }
            return ret;
        }
    }

    [Serializable]
    public class ConnLogCMTaskRec : ConnLogRec {
        public ConnLogCMTaskRec() {

        }
        public ConnLogCMTaskRec(CMTask task, object details) :
                   base(eConnLogRecTypes.CMTask, task.State == eCMTaskState.Error, details, task.Wko, task.ErrorHid) {
            TaskType = task.TaskType;
            TaskState = task.State;
            PercentComplete = task.PercentComplete;
            CmdAlias = task.CmdAlias;
            DS = task.DS;
            DP = task.DP;
            // TaskState must already be assigned here, because ShouldSerializeParams reads it.
            // Params are captured only once the task is no longer InProgress, which is the same
            // rule that decides whether they are written.
            if(this.ShouldSerializeParams()) {
                Params = task.GetParams().ToArray();
            }
        }

        public eCMTaskTypes TaskType { get; set; }
        public override bool ShouldSerializeSessionId() { return TaskType.In(eCMTaskTypes.Connect, eCMTaskTypes.Disconnect); }
        public override bool ShouldSerializeDeviceId() { return TaskType.In(eCMTaskTypes.Connect, eCMTaskTypes.Disconnect); }
        public override bool ShouldSerializeFirmwareVer() { return TaskType == eCMTaskTypes.Connect; }

        public eCMTaskState TaskState { get; set; }
        public int? PercentComplete { get; set; }
        public bool ShouldSerializePercentComplete() { return PercentComplete != null; }
        public string CmdAlias { get; set; }
        public bool ShouldSerializeCmdAlias() { return CmdAlias != null; }

        public string DS { get; set; }
        public bool ShouldSerializeDS() { return DS != null; }
        public string DP { get; set; }
        public bool ShouldSerializeDP() { return DP != null; }

        [XmlArray("Params"), XmlArrayItem("i")]
        public CMTaskParam[] Params { get; set; }
        public bool ShouldSerializeParams() { return TaskState != eCMTaskState.InProgress; }

        /// <summary>
        /// For a task record, a change in PercentComplete is copied and flags the message text for
        /// recalculation. The base call then takes the new Time and marks the record updated.
        /// </summary>
        public override void Update(ConnLogRec newVal) {
            if(newVal is ConnLogCMTaskRec) {
                var ntask = newVal as ConnLogCMTaskRec;
                if(this.PercentComplete != ntask.PercentComplete) {
                    this.PercentComplete = ntask.PercentComplete;
                    NeedRecalcMesageText = true;
                }
            }
            base.Update(newVal);
        }

        /// <summary>
        /// Extends the base key with alias, state and task type. PercentComplete is left out, so
        /// progress reports for one task in one state share a key.
        /// </summary>
        public override string UniqueKey() {
            var ret = Helper.Fill("{0}.{1}.{2}.{3}", base.UniqueKey(), this.CmdAlias, this.TaskState, this.TaskType);
            return ret;
        }
    }
}
