using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using OBDETO.Data;

namespace OBDETO.AllDevices.RC5WcfSvc
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RC5DataServiceClient : System.ServiceModel.ClientBase<OBDETO.AllDevices.RC5WcfSvc.IRC5DataService>, OBDETO.AllDevices.RC5WcfSvc.IRC5DataService
    {

        public RC5DataServiceClient()
        {
        }

        public RC5DataServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public RC5DataServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public RC5DataServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public RC5DataServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public void Init()
        {
            base.Channel.Init();
        }

        public void CommSrvStart()
        {
            base.Channel.CommSrvStart();
        }

        public void CommSrvStop()
        {
            base.Channel.CommSrvStop();
        }

        public bool CommSrvExists()
        {
            return base.Channel.CommSrvExists();
        }

        public void Stop()
        {
            base.Channel.Stop();
        }

        public string GetProviderVersion()
        {
            return base.Channel.GetProviderVersion();
        }

        public string GetDALVersion()
        {
            return base.Channel.GetDALVersion();
        }

        public string Connect(uint devSerialN, OBDETO.Data.CMConnectionCfg connCfg)
        {
            return base.Channel.Connect(devSerialN, connCfg);
        }

        public string Disconnect(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType)
        {
            return base.Channel.Disconnect(devSerialN, connType);
        }

        public string RequestDataAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, int dataType)
        {
            return base.Channel.RequestDataAsync(devSerialN, connType, dataType);
        }

        public string RequestLogAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, int logType, int startRecNo, System.DateTime recMinTime)
        {
            return base.Channel.RequestLogAsync(devSerialN, connType, logType, startRecNo, recMinTime);
        }

        public string ReadResponse(string converterPath)
        {
            return base.Channel.ReadResponse(converterPath);
        }

        public string WriteSettingsAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, int settingsType, string xmlData, string converterDllPath)
        {
            return base.Channel.WriteSettingsAsync(devSerialN, connType, settingsType, xmlData, converterDllPath);
        }

        public string OpCommandAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, int cmdType, int arg1, int arg2)
        {
            return base.Channel.OpCommandAsync(devSerialN, connType, cmdType, arg1, arg2);
        }

        public string SetPasswordAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, int cmdType, string curPswd, string newPswd)
        {
            return base.Channel.SetPasswordAsync(devSerialN, connType, cmdType, curPswd, newPswd);
        }

        public string UpdateFirmwareAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, string firmwarePackPath)
        {
            return base.Channel.UpdateFirmwareAsync(devSerialN, connType, firmwarePackPath);
        }

        public string CancelFirmwareUpdateAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType)
        {
            return base.Channel.CancelFirmwareUpdateAsync(devSerialN, connType);
        }

        public bool IsConnectedToRC(uint devSerialN)
        {
            return base.Channel.IsConnectedToRC(devSerialN);
        }
    }
}
