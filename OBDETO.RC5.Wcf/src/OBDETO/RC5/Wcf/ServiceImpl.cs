/*
 * Implements the WCF data-service contract as a thin layer over the RC5 data access layer. Every
 * public operation except Init and Stop first checks that the layer is initialised and throws if
 * it is not, so clients must call Init first. Connect keeps two static fields, shared by all
 * service instances, that decide when the comms server must be restarted; WriteSettingsAsync feeds
 * one of them. Most calls map the connection type, pass their arguments through and return the
 * layer's string result.
 */
using System;
using System.Threading;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.RC5.Wcf.Common;

namespace OBDETO.RC5.Wcf
{
    internal class ServiceImpl : IRC5DataService
    {
        /// <summary>
        /// Returns at once when the layer is already initialised. Otherwise CommsSrv.Init sets up
        /// the paths and the layer, and it also kills any comms server processes that are running.
        /// </summary>
        public void Init()
        {
            if (RC5DAL.Initialized)
            {
                return;
            }

            CommsSrv.Init();
        }

        private void CheckDAL()
        {
            if (!RC5DAL.Initialized)
            {
                throw new Exception("DAL is not initialized");
            }
        }
    

        public string GetDALVersion()
        {
            CheckDAL();

            return RC5DAL.GetVersion();
        }

        public void CommSrvStart()
        {
            CheckDAL();

            CommsSrv.Start();
        }

        public void CommSrvStop()
        {
            CheckDAL();

            CommsSrv.Stop(3);
        }

        public bool CommSrvExists()
        {
            CheckDAL();

            return CommsSrv.Exists();
        }

        /// <summary>
        /// Returns the provider version as text, or null when the layer reports none.
        /// </summary>
        public string GetProviderVersion()
        {
            CheckDAL();

            var v = RC5DAL.GetProviderVersion();
            if (v != null)
            {
                return v.ToString();
            }

            return null;
        }

        /// <summary>
        /// Connection type of the last Connect, shared across calls. Null means there was no
        /// earlier connection or the comms server was just stopped.
        /// </summary>
        private static eCMConnectionTypes? LastConnType;

        /// <summary>
        /// Set by WriteSettingsAsync when communication settings are written, and cleared by each
        /// Connect that reaches the connect call.
        /// </summary>
        private static bool CommSettingsWrite = false;
        
        /// <summary>
        /// Restarts the comms server when the connection type has changed since the last Connect,
        /// or when communication settings were written and the last type was not USB. For example,
        /// last Usb and new TcpIp gives a restart; last Usb with a settings write and new Usb does
        /// not. It then checks the fields needed for the type, records the type and connects.
        /// </summary>
        public string Connect(uint devSerialN, CMConnectionCfg connCfg)
        {
            CheckDAL();

            //check connection type
            if (LastConnType != null
                && (LastConnType != connCfg.ConnectionType || (CommSettingsWrite && LastConnType != eCMConnectionTypes.Usb)))
            {
                //if connection type has changed - stop commsrv if exsits
                if (CommsSrv.Exists())
                {
                    LastConnType = null;
                    CommsSrv.Stop(5);
                }
            }
            // Runs on every call, so a server that was stopped above or never started gets started
            // with a 5 s wait. StartAndWait returns after that timeout even if the server has not
            // appeared.
            if (!CommsSrv.Exists())
            {
                //start if not exists yet
                CommsSrv.StartAndWait(5);
            }

            //connection type
            eRC5LocalConnTypes lct = RC5DALHelper.ToRC5ConnType(connCfg.ConnectionType);

            //password
            string s = connCfg.UsePassword ? connCfg.Password : null;

            //connection timeout
            int cnnTimeout = 15;
            // The timeout defaults to 15 s. A configured value is used only when UseTimeout is set
            // and TimeoutSec has a value.
            if (connCfg.UseTimeout && connCfg.TimeoutSec != null)
            {
                cnnTimeout = connCfg.TimeoutSec.Value;
            }

            //state interval
            int stateIntervalSec = connCfg.StateSendIntervalSec;

            //Autodetect
            bool autodetectCom = connCfg.ConnectionType == eCMConnectionTypes.Port ? connCfg.COMPortAutodetect : false;

            //COM port
            int comPort = 0;
            // A port number is required for TcpIp, and for Port when autodetect is off. Port with
            // autodetect on leaves comPort at 0.
            if ((connCfg.ConnectionType == eCMConnectionTypes.TcpIp)
                || (connCfg.ConnectionType == eCMConnectionTypes.Port && !connCfg.COMPortAutodetect))
            {
                if (connCfg.COMPortNo == null)
                {
                    throw new Exception("COM port required");
                }
                comPort = connCfg.COMPortNo.Value;
            }

            //IP address
            string ip = null;
            // Only UsbIp takes an IP address, which is trimmed; a null or empty address throws
            // before any connect.
            if (connCfg.ConnectionType == eCMConnectionTypes.UsbIp)
            {
                if (string.IsNullOrEmpty(connCfg.IPAddress))
                {
                    throw new Exception("IP address required");
                }
                ip = connCfg.IPAddress.Trim();
            }

 
            // Recorded only after the port and address checks pass, so a call rejected there does
            // not set it.
            LastConnType = connCfg.ConnectionType;        

            //COM port settings
            string comSettStr = null;
            // COM port settings are sent only for TcpIp and only when they are not blank;
            // otherwise null is passed.
            if (connCfg.ConnectionType == eCMConnectionTypes.TcpIp
                && connCfg.COMPortSettings != null && !Helper.IsEmpty(connCfg.COMPortSettings.Trim()))
            {
                comSettStr = connCfg.COMPortSettings;
            }

            //connect
            CommSettingsWrite = false;
            // The settings-write flag was cleared just above, so a write affects only the restart
            // decision of the next Connect.
            return RC5DAL.Connect(devSerialN, lct, s, cnnTimeout, stateIntervalSec, autodetectCom, comPort, comSettStr, ip);
        }

        public string Disconnect(uint devSerialN, eCMConnectionTypes connType)
        {
            CheckDAL();

            return RC5DAL.Disconnect(devSerialN, RC5DALHelper.ToRC5ConnType(connType));
        }

        public string RequestDataAsync(uint devSerialN, eCMConnectionTypes connType, int dataType)
        {
            CheckDAL();

            return RC5DAL.RequestDataAsync(devSerialN, RC5DALHelper.ToRC5ConnType(connType), (eRC5DataTypes)dataType);
        }

        public string RequestLogAsync(uint devSerialN, eCMConnectionTypes connType, int logType, int startRecNo, DateTime recMinTime)
        {
            CheckDAL();

            return RC5DAL.RequestLogAsync(devSerialN, RC5DALHelper.ToRC5ConnType(connType), (eRC5LogTypes)logType, startRecNo, recMinTime);
        }

        public string ReadResponse(string converterPath)
        {
            CheckDAL();

            // When no comms server is running, this returns a serialised error result with code 3
            // instead of calling the layer.
            if (!CommsSrv.Exists())
            {
                RC5ErrorResult er = new RC5ErrorResult() { iCode = 3 };
                return Helper.SerializeToString<RC5ErrorResult>(er, true, false, true);
            }

            return RC5DAL.ReadResponse(converterPath);
        }

        public string WriteSettingsAsync(uint devSerialN, eCMConnectionTypes connType, int settingsType, string xmlData, string converterDllPath)
        {
            CheckDAL();

            eRC5Settings st = (eRC5Settings)settingsType;
            // The compound OR keeps the flag set across several writes until the next Connect
            // clears it.
            CommSettingsWrite |= st == eRC5Settings.CommunicationSettings;

            return RC5DAL.WriteSettingsAsync(devSerialN, RC5DALHelper.ToRC5ConnType(connType), st, xmlData, converterDllPath);
        }

        public string OpCommandAsync(uint devSerialN, eCMConnectionTypes connType, int cmdType, int arg1, int arg2)
        {
            CheckDAL();

            return RC5DAL.OpCommandAsync(devSerialN, RC5DALHelper.ToRC5ConnType(connType), cmdType, arg1, arg2);
        }

        public string SetPasswordAsync(uint devSerialN, eCMConnectionTypes connType, int pswdCmdType, string curPswd, string newPswd)
        {
            CheckDAL();

            return RC5DAL.SetPasswordAsync(devSerialN, RC5DALHelper.ToRC5ConnType(connType), pswdCmdType, curPswd, newPswd);
        }

        public string UpdateFirmwareAsync(uint devSerialN, eCMConnectionTypes connType, string firmwarePackPath)
        {
            CheckDAL();

            return RC5DAL.UpdateFirmwareAsync(devSerialN, RC5DALHelper.ToRC5ConnType(connType), firmwarePackPath);
        }

        public string CancelFirmwareUpdateAsync(uint devSerialN, eCMConnectionTypes connType)
        {
            CheckDAL();

            return RC5DAL.CancelFirmwareUpdateAsync(devSerialN, RC5DALHelper.ToRC5ConnType(connType));
        }

        public bool IsConnectedToRC(uint devSerialN)
        {
            CheckDAL();

            return RC5DAL.IsConnectedToRC(devSerialN);
        }

        /// <summary>
        /// Runs the shutdown on a new thread so this call can return to the client. That thread
        /// stops the comms server with a 1 s wait and then exits the process with code 0.
        /// </summary>
        public void Stop()
        {
            new Thread(Stop_ThreadBody).Start();
        }

        private static void Stop_ThreadBody(object data)
        {
            CommsSrv.Stop(1);
            Environment.Exit(0);
        }
    }
}
