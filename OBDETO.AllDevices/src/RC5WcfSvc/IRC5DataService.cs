namespace OBDETO.AllDevices.RC5WcfSvc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://OBDETO.RC5.Wcf", ConfigurationName="RC5WcfSvc.IRC5DataService")]
    public interface IRC5DataService
    {
        // ===========================
        // Comm server Start stop
        // ===========================
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/Init", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/InitResponse")]
        void Init();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/CommSrvStart", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/CommSrvStartResponse")]
        void CommSrvStart();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/CommSrvStop", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/CommSrvStopResponse")]
        void CommSrvStop();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/CommSrvExists", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/CommSrvExistsResponse")]
        bool CommSrvExists();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/Stop", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/StopResponse")]
        void Stop();
        
        // ===========================
        // Service data
        // ===========================
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/GetProviderVersion", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/GetProviderVersionResponse")]
        string GetProviderVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/GetDALVersion", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/GetDALVersionResponse")]
        string GetDALVersion();
        
        // ===========================
        // Communications
        // ===========================
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/Connect", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/ConnectResponse")]
        string Connect(uint devSerialN, OBDETO.Data.CMConnectionCfg connCfg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/Disconnect", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/DisconnectResponse")]
        string Disconnect(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType);
        
        // ===========================
        // Data handling
        // ===========================
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/RequestDataAsync", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/RequestDataAsyncResponse")]
        string RequestDataAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, int dataType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/RequestLogAsync", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/RequestLogAsyncResponse")]
        string RequestLogAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, 
                    int logType, int startRecNo, System.DateTime recMinTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/ReadResponse", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/ReadResponseResponse")]
        string ReadResponse(string converterPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/WriteSettingsAsync", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/WriteSettingsAsyncResponse")]
        string WriteSettingsAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, 
                    int settingsType, string xmlData, string converterDllPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/OpCommandAsync", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/OpCommandAsyncResponse")]
        string OpCommandAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, 
                    int cmdType, int arg1, int arg2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/SetPasswordAsync", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/SetPasswordAsyncResponse")]
        string SetPasswordAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, 
                    int cmdType, string curPswd, string newPswd);
        
        // ==========================
        // FW update
        // ==========================
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/UpdateFirmwareAsync", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/UpdateFirmwareAsyncResponse")]
        string UpdateFirmwareAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType, string firmwarePackPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/CancelFirmwareUpdateAsync", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/CancelFirmwareUpdateAsyncResponse")]
        string CancelFirmwareUpdateAsync(uint devSerialN, OBDETO.Data.eCMConnectionTypes connType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OBDETO.RC5.Wcf/IRC5DataService/IsConnectedToRC", ReplyAction="http://OBDETO.RC5.Wcf/IRC5DataService/IsConnectedToRCResponse")]
        bool IsConnectedToRC(uint devSerialN);
    }
}
