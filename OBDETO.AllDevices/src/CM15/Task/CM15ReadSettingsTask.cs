/*
 * Read-settings task for a CM15 device: it keys itself by settings type and sends the read through
 * a CM15Connector.
 */
namespace OBDETO.AllDevices.CM15.Task
{
    using System.ComponentModel;
    using CYDENOR.Common;
    using OBDETO.CM15.Adapter.Conn;
    using OBDETO.Data;

    public sealed class CM15ReadSettingsTask : CM15Task
    {
        public CM15ReadSettingsTask(string recloser_vId, string deviceId, eCMConnectionTypes connType, eWellknownObjects wko, string cmdAlias)
            : base(eCMTaskTypes.ReadSettings, recloser_vId, deviceId, connType, cmdAlias, wko)
        {
        }

        protected override string CreateUniqueKey()
        {
            // Appending Wko keeps reads of different settings types for the same device apart
            // under separate keys.
            return CYDENOR.Common.Helper.Fill("{0}.{1}", base.CreateUniqueKey(), this.Wko);
        }

        public override OBDETO.CM15.Adapter.Conn.CM15Request Send(System.ComponentModel.BackgroundWorker worker, OBDETO.CM15.Adapter.Conn.CM15Connector connector)
        {
            // Wko.Value requires Wko to be set; the constructor always passes a wko to the base.
            return connector.SendReadStngsTask(this.DeviceId, this.Wko!.Value);
        }
    }
}
