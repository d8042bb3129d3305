// Stand-in for the SQL Server that holds the AISUiK production database of 004 Psi. Listens on
// 127.0.0.1 only: AisuikServer.exe PORT [DATAFILE] (default port 14330, data file aisuik.xml next
// to the exe). Psi's connection string then reads
// "Data Source=127.0.0.1,14330;Initial Catalog=AISUiK;User ID=psi;Password=psi;".
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace AisuikServer
{
    static class Program
    {
        public const string DatabaseName = "AISUiK";
        public const string ServerName = "AISUIK-STANDIN";
        static readonly object logSync = new object();

        public static void Log(string message)
        {
            lock (logSync) Console.WriteLine("{0:HH:mm:ss} {1}", DateTime.Now, message);
        }

        static int Main(string[] args)
        {
            int port = 14330;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: AisuikServer.exe PORT [DATAFILE]");
                return 2;
            }
            string data = args.Length > 1 ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aisuik.xml");
            data = Path.GetFullPath(data);
            if (!File.Exists(data))
            {
                Console.Error.WriteLine("data file not found: " + data);
                return 2;
            }
            var db = new Database(data).Init();
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log(string.Format("AISUiK stand-in on 127.0.0.1:{0}, data {1}", port, data));
            int n = 0;
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var s = new Session(client, db, ++n);
                new Thread(s.Run) { IsBackground = true }.Start();
            }
        }
    }
}
