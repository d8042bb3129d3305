/*
 * Defines two RC5 tasks that use the WCF client. The read-settings task sends the same data
 * request as a data read, differing only in its task type. The disconnect task has no object and
 * asks the service to drop the device's connection.
 */
using System.ComponentModel;
using OBDETO.Data;
using OBDETO.AllDevices.RC5WcfSvc;
using OBDETO.AllDevices.Properties;
using CYDENOR.Common;

namespace OBDETO.AllDevices.RC5.Task
{
    public sealed class RC5ReadSettingsTask : RC5Task
    {
        public RC5ReadSettingsTask(string recloser_vId, uint deviceId, eCMConnectionTypes connType, eWellknownObjects wko, string cmdAlias, string ds)
			: base(eCMTaskTypes.ReadSettings, recloser_vId, deviceId, connType, cmdAlias, wko)
        {
            this.DS = ds;
        }

        public override string Send(BackgroundWorker worker, RC5DataServiceClient wcfClient)
        {
            // DS must hold an integer string, or int.Parse throws FormatException before the
            // request is made.
            return wcfClient.RequestDataAsync(DeviceId, ConnType, int.Parse(DS));
        }
    }

    public sealed class RC5DisconnectTask : RC5Task
    {
        public RC5DisconnectTask(string recloser_vId, uint deviceId, eCMConnectionTypes connType)
			: base(eCMTaskTypes.Disconnect, recloser_vId, deviceId, connType, "Disconnect", null)
        {
        }

        public override string Send(BackgroundWorker worker, RC5DataServiceClient wcfClient)
        {
            // The returned string comes straight from the service call.
            return wcfClient.Disconnect(DeviceId, ConnType);
        }
    }
}
