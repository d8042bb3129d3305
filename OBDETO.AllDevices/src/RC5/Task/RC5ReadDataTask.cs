/*
 * Reads one data set from an RC5 device through the WCF client. The set id is kept as a string and
 * parsed when the request is sent, so "12" requests set 12. A non-numeric id makes Send throw
 * FormatException.
 */
using System.ComponentModel;
using OBDETO.Data;
using OBDETO.AllDevices.RC5WcfSvc;
using OBDETO.AllDevices.Properties;
using CYDENOR.Common;

namespace OBDETO.AllDevices.RC5.Task
{
    public sealed class RC5ReadDataTask : RC5Task
    {
        public RC5ReadDataTask(string recloser_vId, uint deviceId, eCMConnectionTypes connType, eWellknownObjects wko, string cmdAlias, string ds)
			: base(eCMTaskTypes.ReadData, recloser_vId, deviceId, connType, cmdAlias, wko)
        {
            this.DS = ds;
        }

        public override string Send(BackgroundWorker worker, RC5DataServiceClient wcfClient)
        {
            return wcfClient.RequestDataAsync(DeviceId, ConnType, int.Parse(DS));
        }
    }
}
