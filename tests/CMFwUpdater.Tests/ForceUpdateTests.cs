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
            "..", "..", "..", "..", "001_CMFwUpdater", "bin", "Debug"));

        readonly string _dir = Path.Combine(Path.GetTempPath(), "fwupd_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void AsksWhenVersionsMatchAndUpdatesOnYes()
        {
            // An installed copy of the program whose RC5 data service listens on a free port.
            var app = Path.Combine(_dir, "app");
            Copy(Bin, app);
            var cfg = Path.Combine(app, "CMFwUpdater.exe.config");
            File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("127.0.0.1:8540", "127.0.0.1:" + FreePort()));
            // the unit of the comms server stand-in has MPM 2.76.0, as a pack 2.76 without a version string gives
            var pack = Path.Combine(_dir, "RC5_2.76.bin");
            FirmwarePackFile.Write(pack, new Version(2, 76, 0), new Version(1, 5), new Version(1, 3), false);
            var logDir = Path.Combine(_dir, "logs");

            var cmd = string.Format("mono CMFwUpdater.exe /logdir={0} /series=rc5 /dbdir={1} /fw={2} /forceUpdate", logDir, Path.Combine(_dir, "db"), pack);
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
            using (var p = Process.Start(psi))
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
            Assert.Contains("Updating firmware", string.Concat(Array.ConvertAll(Directory.GetFiles(logDir, "*.log"), File.ReadAllText)));
        }

        static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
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
