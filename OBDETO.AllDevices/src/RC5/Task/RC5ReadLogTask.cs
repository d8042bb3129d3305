/*
 * A log-read task for an RC5 recloser. Its optional start record number and minimum record time
 * are also mirrored into Param1 and Param2. The unique key and parameter list include them only as
 * given. Send picks a log request or a plain data request depending on whether both are present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYDENOR.Common;
using OBDETO.AllDevices.RC5WcfSvc;
using OBDETO.Data;

namespace OBDETO.AllDevices.RC5.Task
{
    public sealed class RC5ReadLogTask : RC5Task
    {
        /// <summary>
        /// These names label the optional values in the list returned by GetParams.
        /// </summary>
        public const string PARAM_StartRecNo = "StartRecNo";
        public const string PARAM_RecMinTime = "RecMinTime";

        public RC5ReadLogTask(string recloser_vId, uint deviceId, eCMConnectionTypes connType, eWellknownObjects wko, string cmdAlias, string ds
                                    , int? startRecNo = null, DateTime? recMinTime = null)
                    : base(eCMTaskTypes.ReadLog, recloser_vId, deviceId, connType, cmdAlias, wko)
        {
            this.DS = ds; //сразу же присвоим значение соотв поля таска, чтобы в CreateUniqueKey его можно было уже использовать
            StartRecNo = startRecNo;
            RecMinTime = recMinTime;
            // Mirroring into the base parameters lets generic task code see the same values as the
            // typed properties.
            base.Param1 = startRecNo;
            base.Param2 = recMinTime;
        }

        public int? StartRecNo { get; private set; }
        public DateTime? RecMinTime { get; private set; }

        protected override string CreateUniqueKey()
        {
            // Extends the base key with DP and both optional values, so reads from different start
            // points or times get distinct keys.
            return Helper.Fill("{0}.{1}('{2}','{3}')", base.CreateUniqueKey(), DP, this.StartRecNo, this.RecMinTime);
        }

        public override List<CMTaskParam> GetParams()
        {
            var lst = base.GetParams();
            // Each optional value is listed only when it has a value.
            if (StartRecNo.HasValue)
                lst.Add(new CMTaskParam(PARAM_StartRecNo, StartRecNo));
            if (RecMinTime.HasValue)
                lst.Add(new CMTaskParam(PARAM_RecMinTime, RecMinTime));
            return lst;
        }

        public override string Send(BackgroundWorker worker, RC5DataServiceClient wcfClient)
        {
            // A log request needs both values, with DS parsed as the log type. If either value is
            // missing, a data request is made with DS as the data type, so giving only one of them
            // falls back to a data read.
            if (StartRecNo.HasValue && RecMinTime.HasValue)
                return wcfClient.RequestLogAsync(this.DeviceId, this.ConnType, int.Parse(this.DS), StartRecNo.Value, RecMinTime.Value);
            else
                return wcfClient.RequestDataAsync(this.DeviceId, this.ConnType, int.Parse(this.DS));
        }
    }
}
