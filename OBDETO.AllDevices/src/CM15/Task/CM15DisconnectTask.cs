/*
 * Disconnect task for a CM15 device: it registers as a TcpDisconnect task named "Disconnect" and,
 * when sent, hands its DeviceId to the connector and returns the connector's request.
 */
using System.ComponentModel;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.Data;
using CYDENOR.Common;

namespace OBDETO.AllDevices.CM15.Task
{
    public sealed class CM15DisconnectTask : CM15Task
    {
        public CM15DisconnectTask(string recloser_vId, string deviceId, eCMConnectionTypes connType)
            : base(eCMTaskTypes.TcpDisconnect, recloser_vId, deviceId, connType, "Disconnect") { }

        public override CM15Request Send(BackgroundWorker worker, CM15Connector connector)
        {
            return connector.SendDisconnectTask(DeviceId);
        }
    }
}
