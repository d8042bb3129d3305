/*
 * Base for RC5 recloser tasks. It fixes the device series to RecloserRC5, keeps a numeric device
 * id and an optional client request id, and leaves Send to subclasses that call the RC5 data
 * service client and return its string reply.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYDENOR.Common;
using OBDETO.AllDevices.RC5WcfSvc;
using OBDETO.Data;

namespace OBDETO.AllDevices.RC5.Task
{
    public abstract class RC5Task : CMTask
    {
        public RC5Task(eCMTaskTypes taskType, string recloser_vId, uint deviceId, eCMConnectionTypes connType, string cmdAlias, eWellknownObjects? wko = null)
                    : base(taskType, recloser_vId, eDevSeries.RecloserRC5, connType, cmdAlias, wko)
        {
            DeviceId = deviceId;
            // The client request id stays null until assigned.
            this.ClientReqID = null;
        }

        public uint DeviceId { get; private set; }
        public int? ClientReqID { get; set; }

        public override List<CMTaskParam> GetParams()
        {
            var lst = base.GetParams();
            // DeviceId is a non-nullable uint, so it is always listed. ClientReqID is listed only
            // when set.
            lst.Add(new CMTaskParam($"{nameof(DeviceId)}", DeviceId));
            if (ClientReqID.HasValue)
                lst.Add(new CMTaskParam(nameof(ClientReqID), ClientReqID));
            return lst;
        }

        public abstract string Send(BackgroundWorker worker, RC5DataServiceClient wcfClient);

        public override string ToString()
        {
            // The summary names series, device id, task type and connection type, but not command
            // alias or parameters.
            var sStr = $"{DevSeries}: DevId={DeviceId}, {TaskType} via {ConnType}";
            return sStr;
        }
    }
}
