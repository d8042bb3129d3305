/*
 * Declares the WCF service contract that clients use to drive the communication service and talk
 * to devices. A client can start, stop and query the communication service, and read the provider
 * and data-layer versions. Devices are connected with a full connection configuration. Later calls
 * address a device only by serial number and connection type. Requests for data, logs, settings,
 * commands, passwords and firmware return strings, and ReadResponse is a separate call that takes
 * a converter path.
 */
using System;
using System.ServiceModel;
using OBDETO.Data;

namespace OBDETO.RC5.Wcf.Common
{
    /// <summary>
    /// The Namespace value goes into the contract's XML names, so client and service must use the
    /// same value; changing it breaks calls between the two.
    /// </summary>
    [ServiceContract(Namespace = "http://OBDETO.RC5.Wcf")]
    public interface IRC5DataService
    {
        [OperationContract]
        void Init();

        [OperationContract]
        void CommSrvStart();

        [OperationContract]
        void CommSrvStop();

        [OperationContract]
        bool CommSrvExists();

        [OperationContract]
        void Stop();

        [OperationContract]
        string GetProviderVersion();

        [OperationContract]
        string GetDALVersion();

        /// <summary>
        /// Only Connect receives the full CMConnectionCfg; every other device operation passes just
        /// devSerialN plus an eCMConnectionTypes value.
        /// </summary>
        [OperationContract]
        string Connect(uint devSerialN, CMConnectionCfg connCfg);

        [OperationContract]
        string Disconnect(uint devSerialN, eCMConnectionTypes connType);

        [OperationContract]
        string RequestDataAsync(uint devSerialN, eCMConnectionTypes connType, int dataType);

        [OperationContract]
        string RequestLogAsync(uint devSerialN, eCMConnectionTypes connType, int logType, int startRecNo, DateTime recMinTime);

        [OperationContract]
        string ReadResponse(string converterPath);

        [OperationContract]
        string WriteSettingsAsync(uint devSerialN, eCMConnectionTypes connType, int settingsType, string xmlData, string converterDllPath);

        [OperationContract]
        string OpCommandAsync(uint devSerialN, eCMConnectionTypes connType, int cmdType, int arg1, int arg2);

        [OperationContract]
        string SetPasswordAsync(uint devSerialN, eCMConnectionTypes connType, int cmdType, string curPswd, string newPswd);

        [OperationContract]
        string UpdateFirmwareAsync(uint devSerialN, eCMConnectionTypes connType, string firmwarePackPath);

        [OperationContract]
        string CancelFirmwareUpdateAsync(uint devSerialN, eCMConnectionTypes connType);

        [OperationContract]
        bool IsConnectedToRC(uint devSerialN);
    }
}
