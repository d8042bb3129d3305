/*
 * Writes a prepared settings file for one settings type to an RC5 device through the WCF client,
 * then moves the file from the prepared path to the uploaded path.
 */
namespace OBDETO.AllDevices.RC5.Task
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using CYDENOR.Common;
    using OBDETO.Data;

    public sealed class RC5WriteSettingsTask : RC5Task
    {
        public RC5WriteSettingsTask(string recloser_vId, uint deviceId, eCMConnectionTypes connType, eWellknownObjects wko, string cmdAlias, string ds, string preparedXmlPath, string uploadedXmlPath, string? converterDllPath)
            : base(eCMTaskTypes.WriteSettings, recloser_vId, deviceId, connType, cmdAlias, wko)
        {
            this.DS = ds;
            this.PreparedXmlPath = preparedXmlPath;
            this.UploadedXmlPath = uploadedXmlPath;
            this.ConverterDllPath = converterDllPath;
        }

        private string PreparedXmlPath { get; set; }

        private string UploadedXmlPath { get; set; }

        private string? ConverterDllPath { get; set; }

        public override System.Collections.Generic.List<CMTaskParam> GetParams()
        {
            var par = base.GetParams();
            // The converter path is listed as a parameter only when one was given.
            if (this.ConverterDllPath != null)
            {
                par.Add(new CMTaskParam("ConverterDllPath", this.ConverterDllPath));
            }
            return par;
        }

        public override string Send(System.ComponentModel.BackgroundWorker worker, OBDETO.AllDevices.RC5WcfSvc.RC5DataServiceClient wcfClient)
        {
            // The whole file is read as text. DS goes through int.Parse, so a non-numeric value
            // throws FormatException before anything is sent.
            var presetCMBin = File.ReadAllText(this.PreparedXmlPath);
            string errMsg;
            if (this.ConverterDllPath == null)
            {
                errMsg = wcfClient.WriteSettingsAsync(this.DeviceId, this.ConnType, int.Parse(this.DS), presetCMBin, null);
            }
            else
            {
                errMsg = wcfClient.WriteSettingsAsync(this.DeviceId, this.ConnType, int.Parse(this.DS), presetCMBin, this.ConverterDllPath);
            }
            // The move follows any call that returns, whatever errMsg holds; File.Move throws if
            // UploadedXmlPath already exists.
            File.Move(this.PreparedXmlPath, this.UploadedXmlPath);
            return errMsg;
        }
    }
}
