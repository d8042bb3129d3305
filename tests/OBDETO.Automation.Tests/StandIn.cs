using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace OBDETO.Automation.Tests
{
    /// <summary>A stand-in program of stubs/ under mono on a free port, killed at the end.</summary>
    public sealed class StandIn : IDisposable
    {
        readonly Process _process;
        public readonly int Port;

        // Each port once in this process: two ports asked for in a row may otherwise be the same, just released.
        static readonly System.Collections.Generic.HashSet<int> GivenPorts = new System.Collections.Generic.HashSet<int>();
        public static int FreePort()
        {
            int port;
            bool given;
            do
            {
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                lock (GivenPorts) given = !GivenPorts.Add(port);
            }
            while (given);
            return port;
        }

        /// <summary>A file found by walking up from the test assembly (the repository root holds stubs/).</summary>
        public static string Find(params string[] rel)
        {
            for (var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(StandIn).Assembly.Location)); dir != null; dir = dir.Parent)
            {
                var path = Path.Combine(new[] { dir.FullName }.Concat(rel).ToArray());
                if (File.Exists(path)) return path;
            }
            throw new FileNotFoundException(Path.Combine(rel));
        }

        public StandIn(string name, string args, string expect)
        {
            var exe = Find("stubs", name, "bin", "Debug", name + ".exe");
            Port = FreePort();
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Format(args, Port))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            });
            var first = _process.StandardOutput.ReadLineAsync();
            if (!first.Wait(TimeSpan.FromSeconds(20))) _process.Kill();
            Assert.Contains(expect, first.Result ?? "");
            _process.StandardOutput.ReadToEndAsync();
        }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit(5000);
            _process.Dispose();
        }
    }
}
