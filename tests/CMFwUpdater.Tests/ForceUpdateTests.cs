using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Each test runs the program, which allows one copy at a time (exit 1 for a second one).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CMFwUpdater.Tests
{
    /// <summary>
    /// /forceUpdate with a firmware pack of the version the unit already has: the program asks on
    /// the console whether to update anyway and reads the answer as one key press, so it runs here
    /// on a terminal (util-linux script gives it one) where the test types the answer.
    /// </summary>
    public class ForceUpdateTests : IDisposable
    {
        static readonly string Bin = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(ForceUpdateTests).Assembly.CodeBase).LocalPath),
            "..", "..", "..", "..", "CMFwUpdater", "bin", "Debug"));

        readonly string _dir = Path.Combine(Path.GetTempPath(), "fwupd_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void AsksWhenVersionsMatchAndUpdatesOnYes()
        {
            // the unit of the comms server stand-in has MPM 2.76.0, as does this pack, which carries its version string (0.2.4c.0.0)
            using (var p = Start(true, true))
            {
                string line;
                while ((line = p.StandardOutput.ReadLine()) != null && !line.Contains("Update anyway? (y/n)"))
                {
                }
                Assert.NotNull(line);
                Assert.Contains("Firmware v2.76.0 already installed", line);
                p.StandardInput.Write("y");
                p.StandardInput.Flush();
                var rest = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(240000))
                    p.Kill();
                Assert.True(p.ExitCode == 0, rest.Result);
            }
            Assert.Contains("Updating firmware", Logs());
        }

        // Without /forceUpdate the pack of the unit's version (here one without its version string) is not written.
        [Fact]
        public void LeavesTheSameVersionWithoutForceUpdate()
        {
            using (var p = Start(false, false))
            {
                var output = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(240000))
                    p.Kill();
                Assert.True(p.ExitCode == 0, output.Result);
                Assert.DoesNotContain("Update anyway?", output.Result);
            }
            Assert.DoesNotContain("Updating firmware", Logs());
        }

        /// <summary>
        /// An installed copy of the program whose RC5 data service listens on a free port, run on a
        /// terminal with a pack of MPM 2.76 (the RC5 series, the given log and database folders).
        /// </summary>
        Process Start(bool withVersionString, bool force)
        {
            var app = Path.Combine(_dir, "app");
            Copy(Bin, app);
            var cfg = Path.Combine(app, "CMFwUpdater.exe.config");
            File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("127.0.0.1:8540", "127.0.0.1:" + FreePort()));
            var pack = Path.Combine(_dir, "RC5_2.76.bin");
            FirmwarePackFile.Write(pack, new Version(2, 76, 0), new Version(1, 5), new Version(1, 3), withVersionString);

            var cmd = string.Format("mono CMFwUpdater.exe /logdir={0} /series=rc5 /dbdir={1} /fw={2}{3}", LogDir, Path.Combine(_dir, "db"), pack, force ? " /forceUpdate" : "");
            var psi = new ProcessStartInfo("script", "-qec \"" + cmd + "\" /dev/null")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = app,
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["TERM"] = "xterm";
            psi.EnvironmentVariables["TELCOMMS_PORT"] = FreePort().ToString();
            return Process.Start(psi);
        }

        string LogDir { get { return Path.Combine(_dir, "logs"); } }

        string Logs()
        {
            return string.Concat(Array.ConvertAll(Directory.GetFiles(LogDir, "*.log"), File.ReadAllText));
        }

        // Each port once in this process: two ports asked for in a row may otherwise be the same, just released.
        static readonly System.Collections.Generic.HashSet<int> GivenPorts = new System.Collections.Generic.HashSet<int>();
        static int FreePort()
        {
            int port;
            bool given;
            do
            {
                var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                l.Start();
                port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                lock (GivenPorts) given = !GivenPorts.Add(port);
            }
            while (given);
            return port;
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var f in Directory.GetFiles(from))
                File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (var d in Directory.GetDirectories(from))
                Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }
    }
}
