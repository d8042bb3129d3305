/*
 * Data types for commands sent to a device. A daily schedule entry stores a start time and tariff
 * as XML attributes. Event arguments describe a command about to run, and a before-command variant
 * lets handlers cancel it. LogRecCache holds the settings a log-record layout depends on, plus its
 * column members indexed by field name, so a caller can check with IsSame whether the cached
 * layout still fits.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using System.Collections.Generic;

namespace OBDETO.Data {
    #region CommandAppoint stuffs

    #region CADailyShedule
    [Serializable]
    public class CADailyScheduleRec {
        public CADailyScheduleRec() {

        }
        public CADailyScheduleRec(DateTime startTime, int tariff, DateTime? endTime = null) {
            Start = startTime;
            Tariff = tariff;
            End = endTime;
        }

        /// <summary>
        /// Only the time of day is written, so the date part of Start is lost in XML.
        /// </summary>
        private const string XmlTimeFormat = "HH:mm";
        [XmlIgnore]
        public DateTime Start { get; set; }
        [XmlAttribute("Start")]
        public string strStart {
            get { return Start.ToString(XmlTimeFormat); }
            set { Start = string.IsNullOrEmpty(value) ? DateTime.MinValue : DateTime.ParseExact(value, XmlTimeFormat, System.Globalization.CultureInfo.InvariantCulture); }
        }
        [XmlAttribute("Tariff")]
        public int Tariff { get; set; }

        // гетдоп поля
        [XmlIgnore]
        public DateTime? End { get; set; }
        [XmlIgnore]
        public bool HasError { get; set; }

        /// <summary>
        /// MemberwiseClone is a shallow copy. Every field here is a value type or a string, so the
        /// clone can be edited without touching the source.
        /// </summary>
        public CADailyScheduleRec Clone() {
            var ret = (CADailyScheduleRec)base.MemberwiseClone();
            return ret;
        }
    }
    #endregion
    #endregion

    #region Events args
    public class OnCommandEventArgs : EventArgs {
        protected OnCommandEventArgs() {

        }
        public OnCommandEventArgs(eCMTaskTypes taskType, object param1, object param2) {
            this.TaskType = taskType;
            this.Param1 = param1;
            this.Param2 = param2;
        }
        public OnCommandEventArgs(eCMTaskTypes taskType, object param1, object param2, object param3) : this(taskType, param1, param2) {
            this.Param3 = param3;
        }

        /// <summary>
        /// TaskType, CmdAlias, DS and DP all come from the command description; Param3 stays null.
        /// </summary>
        public OnCommandEventArgs(CmdBlockDto block, eWellknownObjects wko, CmdDescrDto cmdDescr, object param1, object param2) {
            this.Block = block;
            this.Wko = wko;
            this.TaskType = cmdDescr.TaskType;
            this.CmdAlias = cmdDescr.CmdAlias;
            this.DS = cmdDescr.DS;
            this.DP = cmdDescr.DP;
            this.Param1 = param1;
            this.Param2 = param2;
        }


        /// <summary>
        /// Chains to the description-based constructor and then replaces the task type taken from
        /// the description with taskType.
        /// </summary>
        public OnCommandEventArgs(CmdBlockDto block, eWellknownObjects wko, CmdDescrDto cmdDescr, eCMTaskTypes taskType)
                          : this(block, wko, cmdDescr, null, null) {
            this.TaskType = taskType;
        }


        public string CmdAlias { get; protected set; }
        public string DS { get; protected set; }
        public string DP { get; protected set; }

        public object Param1 { get; protected set; }
        public object Param2 { get; protected set; }
        public object Param3 { get; protected set; }
        public eWellknownObjects Wko { get; protected set; }
        public CmdBlockDto Block { get; protected set; }
        public eCMTaskTypes TaskType { get; protected set; }
    }

    public class OnBeforeCommandEventArgs : OnCommandEventArgs {
        /// <summary>
        /// Copies the fields of an existing argument set into a new object that also has a settable
        /// Cancel flag.
        /// </summary>
        public OnBeforeCommandEventArgs(OnCommandEventArgs src) {
            this.Block = src.Block;
            this.Wko = src.Wko;
            this.TaskType = src.TaskType;
            this.CmdAlias = src.CmdAlias;
            this.DS = src.DS;
            this.DP = src.DP;
            this.Param1 = src.Param1;
            this.Param2 = src.Param2;
        }
        /// <summary>
        /// Cancel starts as false; an event handler may set it.
        /// </summary>
        public bool Cancel { get; set; }
    }
    #endregion

    public class LogRecCache {
        /// <summary>
        /// Each column member is indexed by the field name from BaseLogRec.GetColumnFieldname. Two
        /// members with the same name make Dictionary.Add throw. A null sequence leaves
        /// ColumnMembers null.
        /// </summary>
        public LogRecCache(
                        IEnumerable<StructMember> colMembers,
                        int rcType,
                        Version fwVer,
                        eLangs lang,
                        bool devMode,
                        eBuildTypes buildType,
                        TimeSpan? baseUtcOffset) {

            if(colMembers != null) {
                ColumnMembers = new Dictionary<string, StructMember>();
                foreach(var col in colMembers) {
                    var flname = BaseLogRec.GetColumnFieldname(col);
                    ColumnMembers.Add(flname, col);
                }
            }

            RCType = rcType;
            FwVer = fwVer;
            Lang = lang;
            DevMode = devMode;
            BuildType = buildType;
            BaseUtcOffset = baseUtcOffset;
        }

        public int RCType { get; private set; }
        public Version FwVer { get; private set; }
        public eLangs Lang { get; private set; }
        public bool DevMode { get; private set; }
        public eBuildTypes BuildType { get; private set; }
        public TimeSpan? BaseUtcOffset { get; private set; }
        public Dictionary<string, StructMember> ColumnMembers { get; private set; }

        /// <summary>
        /// Compares the five layout settings only; BaseUtcOffset and the column members play no
        /// part. Version equality compares version numbers, not references.
        /// </summary>
        public virtual bool IsSame(int rcType, Version fwVer, eLangs lang, bool devMode, eBuildTypes buildType) {
            return this.RCType == rcType && this.FwVer == fwVer && this.Lang == lang && this.DevMode == devMode && this.BuildType == buildType;
        }
        /// <summary>
        /// Takes the UTC offset of the first recloser alone. When the array is empty, as IsEmpty
        /// reports it, the result is null.
        /// </summary>
        public static TimeSpan? GetTimeZoneOffset(IWellknownObjectStorage[] reclosers) {
            var rec = reclosers.IsEmpty() ? null : reclosers[0];
            return rec == null ? default(TimeSpan?) : rec.GetTimeZoneUtcOffset();
        }
    }
}
