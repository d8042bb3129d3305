// Stand-in for the RC5 comms server CommSrv\telcomms.exe (outside Windows program): the process
// that RC5DAL talks to. Listens on 127.0.0.1 only; one command frame in, one answer frame out
// (Int32 little-endian length + UTF-8 text), as RC5DAL's link describes. Ends on the Shutdown
// command or when killed.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace RC5CommsServer
{
    static class Program
    {
        public const int DEFAULT_PORT = 8541;

        static int Main(string[] args)
        {
            string unitsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RC5Units.xml");
            int port = DEFAULT_PORT;
            int p;
            string env = Environment.GetEnvironmentVariable("TELCOMMS_PORT");
            if (!string.IsNullOrEmpty(env) && int.TryParse(env, out p)) { port = p; }
            foreach (var a in args)
            {
                if (a.StartsWith("/units=", StringComparison.OrdinalIgnoreCase)) { unitsPath = a.Substring(7); }
                else if (a.StartsWith("/port=", StringComparison.OrdinalIgnoreCase)) { port = int.Parse(a.Substring(6)); }
            }

            var server = new CommServer(Units.Load(unitsPath));
            var listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("telcomms stand-in: port {0}: {1}", port, ex.Message);
                return 1;
            }
            Console.WriteLine("telcomms stand-in listening on 127.0.0.1:{0}", port);

            while (!server.ShutdownRequested)
            {
                TcpClient c;
                try { c = listener.AcceptTcpClient(); }
                catch (SocketException) { break; }
                var t = new Thread(() => Serve(server, c, listener)) { IsBackground = true };
                t.Start();
            }
            return 0;
        }

        static void Serve(CommServer server, TcpClient c, TcpListener listener)
        {
            using (c)
            {
                try
                {
                    var s = c.GetStream();
                    while (true)
                    {
                        string req = ReadFrame(s);
                        if (req == null) { return; }
                        string ans = server.Handle(XElement.Parse(req));
                        WriteFrame(s, ans ?? "");
                        if (server.ShutdownRequested)
                        {
                            Thread.Sleep(100);
                            listener.Stop();
                            Environment.Exit(0);
                        }
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        static void WriteFrame(Stream s, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            s.Write(BitConverter.GetBytes(data.Length), 0, 4);
            s.Write(data, 0, data.Length);
            s.Flush();
        }

        static string ReadFrame(Stream s)
        {
            byte[] len = ReadExactly(s, 4);
            if (len == null) { return null; }
            byte[] data = ReadExactly(s, BitConverter.ToInt32(len, 0));
            return data == null ? null : Encoding.UTF8.GetString(data);
        }

        static byte[] ReadExactly(Stream s, int n)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = s.Read(buf, got, n - got);
                if (r <= 0) { return null; }
                got += r;
            }
            return buf;
        }
    }
}
