using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.RC5.Wcf.Common
{
    /// <summary>
    /// Helpers around the DAL and the RC5 WCF service: connection type mapping, turning the XML
    /// answers of the DAL into response objects, finding converters and the service presence test.
    /// </summary>
    public static class RC5DALHelper
    {
        #region Connection types

        /// <summary>
        /// USB, Bluetooth and the network links (Ethernet, WiFi, Internet server, and RS232, over
        /// which the comms server runs TCP/IP on the given COM port) map onto the DAL's local
        /// connection types.
        /// </summary>
        public static eRC5LocalConnTypes ToRC5ConnType(eCMConnectionTypes connType)
        {
            switch (connType)
            {
                case eCMConnectionTypes.USB:
                    return eRC5LocalConnTypes.USB;
                case eCMConnectionTypes.Bluetooth:
                    return eRC5LocalConnTypes.Bluetooth;
                case eCMConnectionTypes.RS232:
                case eCMConnectionTypes.Ethernet:
                case eCMConnectionTypes.WiFi:
                case eCMConnectionTypes.InternetServer:
                    return eRC5LocalConnTypes.Ethernet;
                default:
                    return eRC5LocalConnTypes.None;
            }
        }

        #endregion

        #region Responses

        private static Dictionary<string, Type> _ResponseTypes;
        private static readonly Dictionary<Type, XmlSerializer> _Serializers = new Dictionary<Type, XmlSerializer>();

        /// <summary>
        /// Root tag to type of every response class (RC5ResponceHeader and its subclasses with an
        /// XmlRoot) of OBDETO.RC5 and of this assembly.
        /// </summary>
        private static Dictionary<string, Type> ResponseTypes
        {
            get
            {
                if (_ResponseTypes == null)
                {
                    var dic = new Dictionary<string, Type>();
                    var asms = new[] { typeof(RC5ResponceHeader).Assembly, typeof(RC5DALHelper).Assembly };
                    foreach (var t in asms.SelectMany(GetTypes))
                    {
                        if (!t.IsClass || t.IsAbstract || t.ContainsGenericParameters || !typeof(RC5ResponceHeader).IsAssignableFrom(t))
                        {
                            continue;
                        }
                        var root = (XmlRootAttribute)Attribute.GetCustomAttribute(t, typeof(XmlRootAttribute), false);
                        if (root != null && !Helper.IsEmpty(root.ElementName) && !dic.ContainsKey(root.ElementName))
                        {
                            dic.Add(root.ElementName, t);
                        }
                    }
                    _ResponseTypes = dic;
                }
                return _ResponseTypes;
            }
        }

        private static IEnumerable<Type> GetTypes(System.Reflection.Assembly asm)
        {
            try
            {
                return asm.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                // types resting on an assembly that is not deployed cannot be responses anyway
                return ex.Types.Where(o => o != null);
            }
        }

        private static string GetRootTag(string xml)
        {
            using (var sr = new StringReader(xml))
            using (var xr = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
            {
                xr.MoveToContent();
                return xr.LocalName;
            }
        }

        /// <summary>
        /// True when the answer is an Error result (root "Error"). An empty answer is no error.
        /// </summary>
        public static bool IsErrorResult(string xml)
        {
            if (Helper.IsEmpty(xml))
            {
                return false;
            }
            return GetRootTag(xml) == RC5ErrorResult.ROOT_TAG;
        }

        /// <summary>
        /// The response object for an answer of the DAL, chosen by its root tag: RC5ErrorResult,
        /// RC5SuccessResult, RC5SrvNotifyArray, RC5SysState, the logs and settings of OBDETO.RC5.
        /// An empty answer (nothing received yet) gives null; an unknown root throws.
        /// </summary>
        public static object ResponseToObj(string xml)
        {
            if (Helper.IsEmpty(xml))
            {
                return null;
            }

            string root = GetRootTag(xml);
            Type t;
            if (!ResponseTypes.TryGetValue(root, out t))
            {
                throw new Exception(Helper.Fill("Unsupported response: {0}", root));
            }

            XmlSerializer ser;
            lock (_Serializers)
            {
                if (!_Serializers.TryGetValue(t, out ser))
                {
                    ser = new XmlSerializer(t);
                    _Serializers.Add(t, ser);
                }
            }
            using (var sr = new StringReader(xml))
            {
                return ser.Deserialize(sr);
            }
        }

        #endregion

        #region Converters

        /// <summary>
        /// The converter library (*.dll in dir) for the given firmware version: the one with the
        /// same major.minor.build, else the newest one not newer than the firmware; null when the
        /// folder holds none that fits.
        /// </summary>
        public static rccommsInfo FindConverter(Version fwVer, string dir)
        {
            if (fwVer == null || Helper.IsEmpty(dir) || !Directory.Exists(dir))
            {
                return null;
            }

            var infos = new List<rccommsInfo>();
            foreach (var file in Directory.GetFiles(dir, "*.dll"))
            {
                try
                {
                    var ci = new rccommsInfo(file);
                    if (ci.Ver != null)
                    {
                        infos.Add(ci);
                    }
                }
                catch { }
            }

            var fw3 = new Version(fwVer.Major, fwVer.Minor, Math.Max(fwVer.Build, 0));
            var same = infos.FirstOrDefault(o => new Version(o.Ver.Major, o.Ver.Minor, Math.Max(o.Ver.Build, 0)) == fw3);
            if (same != null)
            {
                return same;
            }
            return infos.Where(o => o.Ver <= fwVer).OrderBy(o => o.Ver).LastOrDefault();
        }

        /// <summary>
        /// The DAL log type of a log object; the RC5 legacy names (Rc5Chlog…) are aliases of the
        /// same objects.
        /// </summary>
        public static eRC5LogTypes ConvertToLogType(eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.ChangeLog: return eRC5LogTypes.ChangeLog;
                case eWellknownObjects.CommsLog: return eRC5LogTypes.CommsLog;
                case eWellknownObjects.EventLog: return eRC5LogTypes.EventLog;
                case eWellknownObjects.LoadProfile: return eRC5LogTypes.LoadProfile;
                case eWellknownObjects.FaultProfile: return eRC5LogTypes.FaultProfile;
                case eWellknownObjects.MalfunctionLog: return eRC5LogTypes.MalfunctionLog;
                case eWellknownObjects.SysLog: return eRC5LogTypes.System;
                case eWellknownObjects.SysCounterLog: return eRC5LogTypes.SystemCounters;
                default:
                    throw new ArgumentException(Helper.Fill("No RC5 log type for {0}", wko));
            }
        }

        #endregion

        #region WCF service presence

        /// <summary>
        /// Name of the mutex that a running service holds for its port.
        /// </summary>
        public static string GetMutexName(int port)
        {
            return Helper.Fill("OBDETO.RC5.Wcf_{0}", port);
        }

        /// <summary>
        /// True when a service for the port holds its mutex, or, where named mutexes do not reach
        /// other processes (Mono), when something answers on 127.0.0.1 at that port.
        /// </summary>
        public static bool IsWCFServiceExists(int port)
        {
            try
            {
                using (var m = Mutex.OpenExisting(GetMutexName(port)))
                {
                    return true;
                }
            }
            catch (Exception) { }

            return IsPortAnswering(port, 500);
        }

        internal static bool IsPortAnswering(int port, int timeoutMs)
        {
            try
            {
                using (var c = new TcpClient())
                {
                    var ar = c.BeginConnect(System.Net.IPAddress.Loopback, port, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(timeoutMs))
                    {
                        return false;
                    }
                    c.EndConnect(ar);
                    return c.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
