/*
 * Two RC5 tasks: one starts a firmware update from a package file, and the other cancels it. Each
 * Send makes one call on the RC5 WCF client and returns that call's string result.
 */
namespace OBDETO.AllDevices.RC5.Task
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using CYDENOR.Common;
    using OBDETO.Data;

    public sealed class RC5UpdateFirmwareTask : RC5Task
    {
        public RC5UpdateFirmwareTask(string recloser_vId, uint deviceId, eCMConnectionTypes connType, string firmwarePackPath) :
            base(eCMTaskTypes.UpdateFirmware, recloser_vId, deviceId, connType, "UpgradeFirmware")
        {
            this.FirmwarePackPath = firmwarePackPath;
            // The package path is kept both as FirmwarePackPath and in Param1.
            this.Param1 = firmwarePackPath;
        }

        public string FirmwarePackPath { get; private set; }

        public override System.Collections.Generic.List<CMTaskParam> GetParams()
        {
            var par = base.GetParams();
            // The path is appended after the base parameters under the name FirmwarePackPath.
            par.Add(new CMTaskParam("FirmwarePackPath", this.FirmwarePackPath));
            return par;
        }

        public override string Send(System.ComponentModel.BackgroundWorker worker, OBDETO.AllDevices.RC5WcfSvc.RC5DataServiceClient wcfClient)
        {
            return wcfClient.UpdateFirmwareAsync(this.DeviceId, this.ConnType, this.FirmwarePackPath);
        }
    }

    public sealed class RC5CancelUpdateFirmwareTask : RC5Task
    {
        /// <summary>
        /// The command alias is the name of eCMTaskTypes.CancelUpdateFirmware, while the update
        /// task uses the literal UpgradeFirmware.
        /// </summary>
        public RC5CancelUpdateFirmwareTask(string recloser_vId, uint deviceId, eCMConnectionTypes connType) :
            base(eCMTaskTypes.CancelUpdateFirmware, recloser_vId, deviceId, connType, ((eCMTaskTypes)eCMTaskTypes.CancelUpdateFirmware).ToString())
        {
        }

        public override string Send(System.ComponentModel.BackgroundWorker worker, OBDETO.AllDevices.RC5WcfSvc.RC5DataServiceClient wcfClient)
        {
            return wcfClient.CancelFirmwareUpdateAsync(this.DeviceId, this.ConnType);
        }
    }
}
