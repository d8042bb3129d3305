using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using OBDETO.RC5.Wcf.Common;

namespace OBDETO.RC5.Wcf.Tests
{
    /// <summary>
    /// A copy of the 019 build output (OBDETO.RC5.Wcf.exe, its config, CommSrv\telcomms.exe) in a
    /// temporary folder, with two units given to the comms server stand-in, started as 007's
    /// RC5Session starts it: mono OBDETO.RC5.Wcf.exe /parent_pid=… /port=…. Ports are free ones;
    /// the comms server port goes to the service (and from it to telcomms) as TELCOMMS_PORT.
    /// </summary>
    public sealed class ServiceHostFixture : IDisposable
    {
        public const uint UNIT = 6336, UNIT_PSWD = 7001;
        public const string UNITS_XML = @"<Units Provider='2.9.0.0'>
  <Unit Serial='6336' RCType='1' MPM='2.76.0' PSM='1.5.0' DRVM='1.3.0'>
    <FwSteps>0 50 100</FwSteps>
  </Unit>
  <Unit Serial='7001' RCType='2' MPM='2.80.1' Password='1234' PswdMode='1' />
</Units>";

        public string Dir { get; private set; }
        public int Port { get; private set; }
        public int CommSrvPort { get; private set; }
        public Process Service { get; private set; }
        public ChannelFactory<IRC5DataService> Factory { get; private set; }
        public IRC5DataService Client { get; private set; }

        public ServiceHostFixture()
        {
            Dir = CopyServiceTo(Path.Combine(Path.GetTempPath(), "rc5wcf_" + Guid.NewGuid().ToString("N")));
            File.WriteAllText(Path.Combine(Dir, "CommSrv", "RC5Units.xml"), UNITS_XML);
            Port = FreePort();
            CommSrvPort = FreePort();
            Service = StartService(Dir, Port, CommSrvPort, Process.GetCurrentProcess().Id);
            if (!WaitFor(() => RC5DALHelper.IsWCFServiceExists(Port), 60))
            {
                throw new Exception("OBDETO.RC5.Wcf.exe did not start");
            }
            Factory = CreateFactory(Port);
            Client = Factory.CreateChannel();
            Client.Init();
            Client.CommSrvStart();
            if (!WaitFor(() => Client.CommSrvExists(), 20))
            {
                throw new Exception("telcomms.exe did not start");
            }
        }

        public static string BuildDir
        {
            get
            {
                // tests/OBDETO.RC5.Wcf.Tests/bin/Debug -> OBDETO.RC5.Wcf/bin/Debug
                var here = Path.GetDirectoryName(typeof(ServiceHostFixture).Assembly.Location);
                return Path.GetFullPath(Path.Combine(here, "..", "..", "..", "..", "OBDETO.RC5.Wcf", "bin", "Debug"));
            }
        }

        public static string CopyServiceTo(string dir)
        {
            foreach (var f in Directory.GetFiles(BuildDir, "*", SearchOption.AllDirectories))
            {
                var dst = Path.Combine(dir, f.Substring(BuildDir.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(dst));
                File.Copy(f, dst, true);
            }
            return dir;
        }

        /// <param name="parentPid">null: started by hand, the service waits for Enter</param>
        public static Process StartService(string dir, int port, int commSrvPort, int? parentPid)
        {
            var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" {1}/port={2}", Path.Combine(dir, "OBDETO.RC5.Wcf.exe"),
                parentPid == null ? "" : "/parent_pid=" + parentPid + " ", port))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                WorkingDirectory = dir,
            };
            psi.EnvironmentVariables[RC5DAL.COMMSRV_PORT_ENV] = commSrvPort.ToString();
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        public static ChannelFactory<IRC5DataService> CreateFactory(int port)
        {
            var b = new BasicHttpBinding
            {
                MaxReceivedMessageSize = 16777216,
                SendTimeout = TimeSpan.FromSeconds(30),
                ReceiveTimeout = TimeSpan.FromSeconds(30),
            };
            b.ReaderQuotas.MaxStringContentLength = 16777216;
            return new ChannelFactory<IRC5DataService>(b, new EndpointAddress(string.Format("http://127.0.0.1:{0}/RC5/service", port)));
        }

        // Each port once in this process: two ports asked for in a row may otherwise be the same, just released.
        static readonly System.Collections.Generic.HashSet<int> GivenPorts = new System.Collections.Generic.HashSet<int>();
        public static int FreePort()
        {
            int p;
            bool given;
            do
            {
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                p = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                lock (GivenPorts) given = !GivenPorts.Add(p);
            }
            while (given);
            return p;
        }

        public static bool WaitFor(Func<bool> cond, int seconds)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                try
                {
                    if (cond()) { return true; }
                }
                catch (CommunicationException) { }
                Thread.Sleep(200);
            }
            return false;
        }

        /// <summary>Kills every process started from dir (the service and its telcomms.exe).</summary>
        public static void KillAllFrom(string dir)
        {
            foreach (var p in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(p), out pid) || pid == Process.GetCurrentProcess().Id) { continue; }
                try
                {
                    var cmd = File.ReadAllText(Path.Combine(p, "cmdline"));
                    if (cmd.Contains(dir))
                    {
                        using (var proc = Process.GetProcessById(pid)) { proc.Kill(); }
                    }
                }
                catch (Exception) { }
            }
        }

        public void Dispose()
        {
            try { Factory.Abort(); } catch { }
            KillAllFrom(Dir);
            try { Directory.Delete(Dir, true); } catch { }
        }
    }
}
