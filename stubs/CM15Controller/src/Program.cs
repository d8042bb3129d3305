// Stand-in for a CM15 recloser controller on the network: listens on 127.0.0.1 only, at the port
// given, and serves one live-link session at a time.
//   mono CM15Controller.exe -port=N [-serial=S] [-password=P] [-type=RLE6] [-protocol=2]
//        [-fw=13.0.5] [-subfunc=1] [-clock=MINUTES]  (the unit's clock that many minutes off this machine's)
// Prints "listening on 127.0.0.1:N" once ready; runs until killed.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using OBDETO.CM15.Structs;

namespace CM15Controller
{
    internal static class Program
    {
        static int Main(string[] args)
        {
            var opts = args.Select(a => a.TrimStart('-', '/').Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0].ToLowerInvariant(), p => p.Length > 1 ? p[1] : "");
            Func<string, string, string> opt = (name, def) => opts.ContainsKey(name) ? opts[name] : def;

            int port;
            if (!int.TryParse(opt("port", ""), out port))
            {
                Console.Error.WriteLine("usage: CM15Controller.exe -port=N [-serial=S] [-password=P] [-type=RLE6] [-protocol=2] [-fw=13.0.5] [-subfunc=1]");
                return 2;
            }
            var ctrl = new Controller(opt("serial", "CM15-0001"),
                (eCM15RecloserType)Enum.Parse(typeof(eCM15RecloserType), opt("type", "RLE6"), true),
                opt("password", ""), opt("fw", "13.0.5"), byte.Parse(opt("subfunc", "1")));
            ctrl.ClockOffset = TimeSpan.FromMinutes(double.Parse(opt("clock", "0")));
            // -tariffs=FILE: the unit's tariff schedule at start, a YAML file as 009 CM15CATariffSchedule reads it
            if (opt("tariffs", "") != "")
                ctrl.SetTariffSchedule(File.ReadAllBytes(opt("tariffs", "")));
            int protocol = int.Parse(opt("protocol", "2"));

            var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Certificates");
            using (var tls = new TlsServer(Path.Combine(dir, "server.pem"), Path.Combine(dir, "org.crt")))
            {
                var listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                Console.WriteLine("listening on 127.0.0.1:{0}", port);
                while (true)
                {
                    var socket = listener.AcceptSocket();
                    try
                    {
                        using (var conn = tls.Accept(socket))
                        {
                            if (conn == null)
                            {
                                Console.WriteLine("TLS handshake failed");
                                socket.Close();
                                continue;
                            }
                            new Session(conn, ctrl, protocol).Run();
                        }
                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine("session error: " + exc);
                    }
                }
            }
        }
    }
}
