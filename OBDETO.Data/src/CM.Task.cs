/*
 * Represents one job handed to a communication manager for a device, identified by a fresh Guid
 * and described by task type, connection type, series and command alias. Setting State stamps the
 * start, send or end time. Derived types fill DS, DP, Param1 and Param2 through protected setters,
 * and may override GetParams and CreateUniqueKey.
 */
using System;
using System.Collections.Generic;
using CYDENOR.Common;
using TEL = CYDENOR;

namespace OBDETO.Data
{
    /// <summary>
    /// задание для CommunicationManager
    /// </summary>

    public class CMTask
    {      
        public CMTask(eCMTaskTypes taskType, string recloser_vId, eDevSeries devSeries, eCMConnectionTypes connType, string cmdAlias, eWellknownObjects? wko = null)
        {
            Id = Guid.NewGuid();
            State = eCMTaskState.Assigned;
            TaskType = taskType;
            ConnType = connType;
            Recloser_vId = recloser_vId;
            DevSeries = devSeries;
            CmdAlias = cmdAlias;
            Wko = wko;

            // CreateUniqueKey is virtual and runs from this base constructor, so an override runs
            // before the derived constructor body, and DS is still unset when the default key is
            // built.
            UniqueKey = CreateUniqueKey();
        }

        public Guid Id { get; private set; }
        public string Recloser_vId { get; private set; }
        public eCMConnectionTypes ConnType { get; private set; }
        public eWellknownObjects? Wko { get; private set; }
        public DateTime Time_Start { get; private set; }
        public DateTime Time_Sent { get; private set; }
        public DateTime Time_End { get; private set; }
        public eCMTaskTypes TaskType { get; private set; }
        public int? PercentComplete { get; set; }
        public eDevSeries DevSeries { get; private set; }
        public string UniqueKey { get; private set; }
        public string CmdAlias { get; private set; }
        //Additional string data source description
        public string DS { get; protected set; }
        //Additional string data params description
        public string DP { get; protected set; }
        // Объекты аргументы для задачи. Зависят от типа задачи
        public object Param1 { get; protected set; }
        public object Param2 { get; protected set; }

        private eCMTaskState _state;
        public eCMTaskState State
        {
            get { return _state; }
            // Only Assigned, Sent, Success and Error record a local DateTime.Now. Any other state
            // changes the value without touching the times, and setting a state again overwrites
            // the earlier stamp.
            set
            {
                _state = value;
                if (value == eCMTaskState.Assigned)
                    this.Time_Start = DateTime.Now;
                else if (value == eCMTaskState.Sent)
                    this.Time_Sent = DateTime.Now;
                else if (Helper.In(value, eCMTaskState.Success, eCMTaskState.Error))
                    this.Time_End = DateTime.Now;
            }
        }

        #region Результат

        public string ErrorInfo { get; set; }
        public string ErrorHid { get; set; }

        #endregion Результат

        /// <summary>
        /// Null parameters are left out, so the list holds zero to two entries, named "Param1" and
        /// "Param2".
        /// </summary>
        public virtual List<CMTaskParam> GetParams()
        {
            List<CMTaskParam> list = new List<CMTaskParam>();
            if (this.Param1 != null)
                list.Add(new CMTaskParam("Param1", this.Param1));
            if (this.Param2 != null)
                list.Add(new CMTaskParam("Param2", this.Param2));

            return list;
        }

        /// <summary>
        /// Id is not part of the key, so two tasks with equal fields share a key. For example, the
        /// key could read "GriF.r1.&lt;type&gt;.&lt;conn&gt;.cmd." with an empty DS.
        /// </summary>
        protected virtual string CreateUniqueKey()
        {
            return TEL.Common.Helper.Fill("{0}.{1}.{2}.{3}.{4}.{5}"
                , DevSeries, Recloser_vId, TaskType, ConnType, CmdAlias, DS);
        }
    }
}
