using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using CYDENOR.Common;

namespace OBDETO.RC5.Wcf.Common
{
    /// <summary>
    /// Data access layer of the RC5 comms server (CommSrv\telcomms.exe): opens the link to the
    /// server, sends it the commands of the service and hands back the server's answers as XML
    /// strings (Success, Error, NotifyArray, SysState, settings and logs; see
    /// RC5DALHelper.ResponseToObj).
    /// <para/>
    /// The link (kept as simple as the callers need):
    /// <list type="bullet">
    /// <item>TCP to 127.0.0.1, port <see cref="COMMSRV_PORT"/>, or the port in the environment
    /// variable TELCOMMS_PORT (both sides read it; a started server inherits it).</item>
    /// <item>One connection, opened on first use and kept; one command at a time, each answered
    /// before the next is sent. A broken connection is opened again once per command.</item>
    /// <item>Frame: Int32 length (little-endian), then that many bytes of UTF-8 text.</item>
    /// <item>Command: &lt;Cmd Name="…" DevSerialNo="…" ConnType="…" RID="…" …/&gt;, the arguments as
    /// attributes; text arguments (settings XML, legacy XML, bytes as base64) as the element's text.
    /// Names: Version, Connect, Disconnect, RequestData, RequestLog, ReadResponse, WriteSettings,
    /// OpCommand, SetPassword, UpdateFirmware, CancelFirmwareUpdate, IsConnected, Shutdown,
    /// SysStateFromBytes, LogFromLegacyXml.</item>
    /// <item>Answer: the XML answer for the caller, "" when ReadResponse has nothing queued, or plain
    /// text for Version ("2.9.0.0") and IsConnected ("1"/"0").</item>
    /// <item>Request ids (RID) of the asynchronous commands are given here and come back in the
    /// server's request notifications (paramClientReqID).</item>
    /// </list>
    /// When the server cannot be reached the answer is an Error with code CommsSrvConnFailed; when
    /// it does not answer in time, TimeoutExceeded.
    /// </summary>
    public static class RC5DAL
    {
        public const int COMMSRV_PORT = 8541;
        public const string COMMSRV_PORT_ENV = "TELCOMMS_PORT";
        private const int CONNECT_TIMEOUT_MS = 2000;
        private const int ANSWER_TIMEOUT_MS = 15000;

        private static readonly object lockLink = new object();
        private static TcpClient Client;
        private static NetworkStream Stream;
        private static int LastRID = 0;

        public static bool Initialized { get; private set; }

        public static string CommSrvDir { get; private set; }

        /// <summary>
        /// Converters of the comms server (RCObjConverters.xml); null when the file is absent.
        /// </summary>
        public static RC5ObjConvertersCfg Converters { get; private set; }

        public static int CommSrvPort
        {
            get
            {
                int p;
                string s = Environment.GetEnvironmentVariable(COMMSRV_PORT_ENV);
                return !Helper.IsEmpty(s) && int.TryParse(s, out p) ? p : COMMSRV_PORT;
            }
        }

        public static void Init(string commSrvDir, string convertersPath)
        {
            CommSrvDir = commSrvDir;
            if (!Helper.IsEmpty(convertersPath) && File.Exists(convertersPath))
            {
                Converters = RC5ObjConvertersCfg.Load(convertersPath);
            }
            Initialized = true;
        }

        public static string GetVersion()
        {
            return OBDETO.Constants2.VerString;
        }

        /// <summary>
        /// Version of the comms server, or null when it does not answer.
        /// </summary>
        public static Version GetProviderVersion()
        {
            string s = Send(Cmd("Version"));
            Version v;
            if (!Helper.IsEmpty(s) && Version.TryParse(s.Trim(), out v))
            {
                return v;
            }
            return null;
        }

        /// <summary>
        /// True while the comms server accepts the link.
        /// </summary>
        public static bool CommSrvAnswers()
        {
            return RC5DALHelper.IsPortAnswering(CommSrvPort, 500);
        }

        #region Commands

        /// <summary>
        /// Opens the connection to a unit (uint.MaxValue: search the units on the link).
        /// </summary>
        public static string Connect(uint devSerialN, eRC5LocalConnTypes connType, string pswd, int timeoutSec, int stateIntervalSec,
            bool autodetectCom, int comPort, string comSettings, string ip)
        {
            var c = Cmd("Connect", devSerialN, connType);
            c.Add(new XAttribute("Timeout", timeoutSec), new XAttribute("StateInterval", stateIntervalSec),
                new XAttribute("AutodetectCom", autodetectCom ? 1 : 0), new XAttribute("ComPort", comPort));
            if (pswd != null) { c.Add(new XAttribute("Pswd", pswd)); }
            if (comSettings != null) { c.Add(new XAttribute("ComSettings", comSettings)); }
            if (ip != null) { c.Add(new XAttribute("Ip", ip)); }
            return Send(c);
        }

        public static string Disconnect(uint devSerialN, eRC5LocalConnTypes connType)
        {
            return Send(Cmd("Disconnect", devSerialN, connType));
        }

        public static string RequestDataAsync(uint devSerialN, eRC5LocalConnTypes connType, eRC5DataTypes dataType)
        {
            var c = ReqCmd("RequestData", devSerialN, connType);
            c.Add(new XAttribute("Type", (int)dataType));
            return Send(c);
        }

        public static string RequestLogAsync(uint devSerialN, eRC5LocalConnTypes connType, eRC5LogTypes logType, int startRecNo, DateTime recMinTime)
        {
            var c = ReqCmd("RequestLog", devSerialN, connType);
            c.Add(new XAttribute("Type", (int)logType), new XAttribute("StartRecNo", startRecNo), new XAttribute("MinTime", recMinTime));
            return Send(c);
        }

        /// <summary>
        /// The next answer queued at the server, "" when there is none.
        /// </summary>
        public static string ReadResponse(string converterPath)
        {
            var c = Cmd("ReadResponse");
            if (converterPath != null) { c.Add(new XAttribute("Converter", converterPath)); }
            return Send(c);
        }

        public static string WriteSettingsAsync(uint devSerialN, eRC5LocalConnTypes connType, eRC5Settings settingsType, string xmlData, string converterDllPath)
        {
            var c = ReqCmd("WriteSettings", devSerialN, connType);
            c.Add(new XAttribute("Type", (int)settingsType));
            if (converterDllPath != null) { c.Add(new XAttribute("Converter", converterDllPath)); }
            c.Add(xmlData ?? "");
            return Send(c);
        }

        public static string OpCommandAsync(uint devSerialN, eRC5LocalConnTypes connType, int cmdType, int arg1, int arg2)
        {
            var c = ReqCmd("OpCommand", devSerialN, connType);
            c.Add(new XAttribute("Type", cmdType), new XAttribute("Arg1", arg1), new XAttribute("Arg2", arg2));
            return Send(c);
        }

        public static string SetPasswordAsync(uint devSerialN, eRC5LocalConnTypes connType, int pswdCmdType, string curPswd, string newPswd)
        {
            var c = ReqCmd("SetPassword", devSerialN, connType);
            c.Add(new XAttribute("Type", pswdCmdType), new XAttribute("Cur", curPswd ?? ""), new XAttribute("New", newPswd ?? ""));
            return Send(c);
        }

        public static string UpdateFirmwareAsync(uint devSerialN, eRC5LocalConnTypes connType, string firmwarePackPath)
        {
            var c = ReqCmd("UpdateFirmware", devSerialN, connType);
            c.Add(new XAttribute("Pack", firmwarePackPath ?? ""));
            return Send(c);
        }

        public static string CancelFirmwareUpdateAsync(uint devSerialN, eRC5LocalConnTypes connType)
        {
            return Send(ReqCmd("CancelFirmwareUpdate", devSerialN, connType));
        }

        public static bool IsConnectedToRC(uint devSerialN)
        {
            var c = Cmd("IsConnected");
            c.Add(new XAttribute("DevSerialNo", devSerialN));
            return Send(c) == "1";
        }

        /// <summary>
        /// Asks the comms server to exit and closes the link.
        /// </summary>
        public static void ShutdownCommSrv()
        {
            lock (lockLink)
            {
                if (Client == null && !RC5DALHelper.IsPortAnswering(CommSrvPort, 500))
                {
                    return;
                }
                Send(Cmd("Shutdown"));
                CloseLink();
            }
        }

        /// <summary>
        /// System state XML from the raw state bytes of a legacy export (converted by the server).
        /// </summary>
        public static string DAL_SysStateFromByteArrayToXml_MultiVer(byte[] data, uint size)
        {
            var c = Cmd("SysStateFromBytes");
            c.Add(Convert.ToBase64String(data, 0, (int)Math.Min(size, (uint)data.Length)));
            return Send(c);
        }

        /// <summary>
        /// Log XML from a legacy export log, converted by the server with the given converter.
        /// </summary>
        public static string LogFromLegacyXml(eRC5LogTypes logType, string xml, string convPath)
        {
            var c = Cmd("LogFromLegacyXml");
            c.Add(new XAttribute("Type", (int)logType));
            if (convPath != null) { c.Add(new XAttribute("Converter", convPath)); }
            c.Add(xml ?? "");
            return Send(c);
        }

        #endregion

        #region Link

        private static XElement Cmd(string name)
        {
            return new XElement("Cmd", new XAttribute("Name", name));
        }

        private static XElement Cmd(string name, uint devSerialN, eRC5LocalConnTypes connType)
        {
            var c = Cmd(name);
            c.Add(new XAttribute("DevSerialNo", devSerialN), new XAttribute("ConnType", (int)connType));
            return c;
        }

        private static XElement ReqCmd(string name, uint devSerialN, eRC5LocalConnTypes connType)
        {
            var c = Cmd(name, devSerialN, connType);
            c.Add(new XAttribute("RID", Interlocked.Increment(ref LastRID)));
            return c;
        }

        private static string Send(XElement cmd)
        {
            string text = cmd.ToString(SaveOptions.DisableFormatting);
            lock (lockLink)
            {
                for (int attempt = 0; attempt < 2; attempt++)
                {
                    if (Stream == null && !OpenLink())
                    {
                        return new RC5ErrorResult(eRC5ErrorCodes.CommsSrvConnFailed).ToXml();
                    }
                    try
                    {
                        WriteFrame(Stream, text);
                        return ReadFrame(Stream);
                    }
                    catch (IOException ex)
                    {
                        CloseLink();
                        var se = ex.InnerException as SocketException;
                        if (se != null && se.SocketErrorCode == SocketError.TimedOut)
                        {
                            return new RC5ErrorResult(eRC5ErrorCodes.TimeoutExceeded).ToXml();
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                        CloseLink();
                    }
                }
                return new RC5ErrorResult(eRC5ErrorCodes.CommsSrvConnFailed).ToXml();
            }
        }

        private static bool OpenLink()
        {
            var c = new TcpClient();
            try
            {
                var ar = c.BeginConnect(IPAddress.Loopback, CommSrvPort, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(CONNECT_TIMEOUT_MS))
                {
                    c.Close();
                    return false;
                }
                c.EndConnect(ar);
                c.NoDelay = true;
                c.ReceiveTimeout = ANSWER_TIMEOUT_MS;
                c.SendTimeout = ANSWER_TIMEOUT_MS;
                Client = c;
                Stream = c.GetStream();
                return true;
            }
            catch (Exception)
            {
                c.Close();
                return false;
            }
        }

        private static void CloseLink()
        {
            try
            {
                if (Client != null) { Client.Close(); }
            }
            catch { }
            Client = null;
            Stream = null;
        }

        internal static void WriteFrame(Stream s, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            s.Write(BitConverter.GetBytes(data.Length), 0, 4);
            s.Write(data, 0, data.Length);
            s.Flush();
        }

        internal static string ReadFrame(Stream s)
        {
            byte[] len = ReadExactly(s, 4);
            return Encoding.UTF8.GetString(ReadExactly(s, BitConverter.ToInt32(len, 0)));
        }

        private static byte[] ReadExactly(Stream s, int n)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = s.Read(buf, got, n - got);
                if (r <= 0)
                {
                    throw new IOException("The comms server closed the link");
                }
                got += r;
            }
            return buf;
        }

        #endregion
    }
}
