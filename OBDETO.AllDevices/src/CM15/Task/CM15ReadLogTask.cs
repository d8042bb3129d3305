/*
 * Describes a request to read a device log over a CM15 connection, with an optional starting point
 * made of two counters and a time, and passes it to the connector when sent. The start values are
 * part of the task's unique key and its parameter list, and Send sets the kind of the time before
 * the call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using CYDENOR.Common;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.Data;

namespace OBDETO.AllDevices.CM15.Task
{
    public sealed class CM15ReadLogTask : CM15Task
    {
        public uint StartGn { get; private set; }
        public uint StartNi { get; private set; }
        public DateTime? StartTime { get; private set; }

        #region Constructor/Destructor

        public const string PARAM_Start_Gn = "Start.Gn";
        public const string PARAM_Start_Ni = "Start.Ni";
        public const string PARAM_Start_Time = "Start.Time";

        public CM15ReadLogTask(
            string recloser_vId, string deviceId, eCMConnectionTypes connType, eWellknownObjects wko,
            string cmdAlias, uint startGn = 0, uint startNi = 0, DateTime? startTime = null)
            : base(eCMTaskTypes.ReadLog, recloser_vId, deviceId, connType, cmdAlias, wko)
        {
            StartGn = startGn;
            StartNi = startNi;
            StartTime = startTime;
        }
        #endregion

        #region Public overrides
        /// <summary>
        /// Appends the well-known object and all three start values to the base key, so two
        /// read-log tasks that differ only in their starting point get different keys.
        /// </summary>
        protected override string CreateUniqueKey()
        {
            return Helper.Fill("{0}.{1}('{2}','{3}','{4}')",
                base.CreateUniqueKey(), Wko, StartGn, StartNi, StartTime);
        }

        public override List<CMTaskParam> GetParams()
        {
            List<CMTaskParam> prms = base.GetParams();
            // The three start parameters are added together and only when StartGn is nonzero; with
            // StartGn 0 none are listed, even if StartNi or StartTime are set.
            if (StartGn > 0)
            {
                prms.Add(new CMTaskParam(PARAM_Start_Gn, StartGn));
                prms.Add(new CMTaskParam(PARAM_Start_Ni, StartNi));
                prms.Add(new CMTaskParam(PARAM_Start_Time, StartTime));
            }
            return prms;
        }

        public override CM15Request Send(BackgroundWorker worker, CM15Connector connector)
        {
            DateTime? time = default(DateTime?);
            // The GMRS protection event log container gets the stored time unchanged; any other
            // object gets it through ToLocalTime, which treats an Unspecified kind as UTC. A null
            // StartTime is passed on as null.
            if (StartTime != null)
            {
                if (Wko != null && Wko.Value == eWellknownObjects.ProtEvtLogContainerGMRS && Wko.HasValue)
                    time = StartTime.Value;
                else
                    time = StartTime.Value.ToLocalTime();
            }
            return connector.SendReadLogTask(DeviceId, Wko.Value, StartGn, StartNi, time);
        }
        #endregion
    }
}
