/*
 * Base for CM15 recloser tasks. It fixes the device series to RecloserCM15 and adds a string
 * device id and an optional request id on top of CMTask. Subclasses build on CreateUniqueKey and
 * implement Send against a CM15Connector.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYDENOR.Common;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.Data;

namespace OBDETO.AllDevices.CM15.Task
{
    public abstract class CM15Task : CMTask
    {
        public CM15Task(eCMTaskTypes taskType, string recloser_vId, string deviceId, eCMConnectionTypes connType, string cmdAlias, eWellknownObjects? wko = null)
                    : base(taskType, recloser_vId, eDevSeries.RecloserCM15, connType, cmdAlias, wko)
        {
            // A new task has no request id until one is assigned through the public setter.
            RequestId = null;
            DeviceId = deviceId;
        }
        public int? RequestId { get; set; }
        public string DeviceId { get; private set; }

        protected override string CreateUniqueKey()
        {
            // The key uses series, recloser id, task type, connection type and alias only. Two
            // tasks that differ just in DeviceId therefore get the same key unless a subclass adds
            // more.
            return Helper.Fill("{0}.{1}.{2}.{3}.{4}",
                                base.DevSeries, base.Recloser_vId, base.TaskType, base.ConnType, base.CmdAlias);
        }

        public override List<CMTaskParam> GetParams()
        {
            // Extends the base list. DeviceId is added only when not null and RequestId only when
            // it has a value, so absent values produce no entry.
            var lst = base.GetParams();
            if (DeviceId!=null)
                lst.Add(new CMTaskParam(nameof(DeviceId), DeviceId));
            if (RequestId.HasValue)
                lst.Add(new CMTaskParam(nameof(RequestId), RequestId));
            return lst;
        }

        public abstract CM15Request Send(BackgroundWorker worker, CM15Connector connector);

        public override string ToString()
        {
            var sStr = $"{DevSeries}: DevId={DeviceId}, {TaskType} via {ConnType}";
            return sStr;
        }
    }
}
