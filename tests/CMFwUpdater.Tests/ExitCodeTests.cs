using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CMFwUpdater.Tests
{
    /// <summary>
    /// Runs CMFwUpdater.exe under Mono with a command line, as a user does, and checks the exit
    /// codes of the cases that need no device.
    /// </summary>
    public class ExitCodeTests : IDisposable
    {
        // The program as built, beside the RC5 service it starts (tests/CMFwUpdater.Tests/bin/Debug -> CMFwUpdater/bin/Debug).
        static readonly string Exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(ExitCodeTests).Assembly.CodeBase).LocalPath),
            "..", "..", "..", "..", "CMFwUpdater", "bin", "Debug", "CMFwUpdater.exe"));

        readonly string _dir = Path.Combine(Path.GetTempPath(), "fwupd_" + Guid.NewGuid().ToString("N"));
        string LogDir { get { return Path.Combine(_dir, "logs"); } }

        public ExitCodeTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        static Process Start(params string[] args)
        {
            return Start(Exe, args);
        }

        static Process Start(string exe, string[] args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // the RC5 comms server the program's service starts listens on a free port
            psi.EnvironmentVariables["TELCOMMS_PORT"] = FreePort().ToString();
            return Process.Start(psi);
        }

        static int Run(out string output, params string[] args)
        {
            return Run(Exe, out output, args);
        }

        static int Run(string exe, out string output, params string[] args)
        {
            using (var p = Start(exe, args))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(120000))
                {
                    p.Kill();
                    Assert.True(false, "CMFwUpdater did not end");
                }
                output = read.Result;
                return p.ExitCode;
            }
        }

        static int Run(params string[] args)
        {
            string output;
            return Run(out output, args);
        }

        string WriteFile(string name, string text)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void ShowsUsageAndExits3WithoutLogdirOrValidSeries()
        {
            string output;
            Assert.Equal(3, Run(out output));
            Assert.Contains("Recloser firmware updater", output);
            Assert.Contains("logdir", output);
            Assert.Equal(3, Run("/logdir=" + LogDir));
            Assert.Equal(3, Run("/logdir=" + LogDir, "/series=rc7"));
            Assert.False(Directory.Exists(LogDir));
        }

        [Fact]
        public void Exits7WhenLogFolderCannotBeMade()
        {
            var file = WriteFile("plain.txt", "x");
            Assert.Equal(7, Run("/logdir=" + Path.Combine(file, "logs"), "/series=rc5"));
        }

        [Fact]
        public void Exits8WhenLogFileCannotBeWritten()
        {
            // The log file is named after the start second; folders of those names block it.
            var now = DateTime.Now;
            for (int s = -2; s < 90; s++)
                Directory.CreateDirectory(Path.Combine(LogDir, now.AddSeconds(s).ToString("dd.MM.yyyy_HH-mm-ss") + ".log"));
            Assert.Equal(8, Run("/logdir=" + LogDir, "/series=rc5"));
        }

        [Fact]
        public void Exits4ForMissingAnd5ForUnreadableFirmwarePack()
        {
            Assert.Equal(4, Run("/logdir=" + LogDir, "/series=rc5", "/fw=" + Path.Combine(_dir, "none.bin")));
            var bad = WriteFile("bad.bin", "not a firmware pack");
            Assert.Equal(5, Run("/logdir=" + LogDir, "/series=rc5", "/fw=" + bad));
            Assert.Contains("Firmware file error", string.Concat(Array.ConvertAll(Directory.GetFiles(LogDir, "*.log"), File.ReadAllText)));
        }

        [Fact]
        public void Exits9ForUnusableSettingsFile()
        {
            var bad = WriteFile("bad.cmexp", "<CMExport><broken>");
            Assert.Equal(9, Run("/logdir=" + LogDir, "/series=rc5", "/stngs=" + bad));
        }

        [Fact]
        public void SecondCopyExits1WhileFirstRuns()
        {
            // The first copy waits reading its settings from a pipe until the test writes to it.
            var pipe = Path.Combine(_dir, "stngs.cmexp");
            using (var mk = Process.Start("mkfifo", "\"" + pipe + "\""))
                mk.WaitForExit();
            using (var first = Start("/logdir=" + LogDir, "/series=rc5", "/stngs=" + pipe))
            {
                string line;
                while ((line = first.StandardOutput.ReadLine()) != null && !line.Contains("Loading settings file"))
                {
                }
                Assert.NotNull(line);
                Assert.Equal(1, Run("/logdir=" + LogDir, "/series=rc5"));

                File.WriteAllText(pipe, "<broken>");
                first.StandardOutput.ReadToEnd();
                Assert.True(first.WaitForExit(60000));
                Assert.Equal(9, first.ExitCode);
            }
            // once the first copy has ended, another may run
            Assert.Equal(4, Run("/logdir=" + LogDir, "/series=rc5", "/fw=" + Path.Combine(_dir, "none.bin")));
        }

        [Fact]
        public void Exits2WhenNoUnitIsFoundOnUsb()
        {
            // An installed copy of the program whose RC5 comms server (the stand-in) has no unit behind it.
            var app = InstallApp("<Units Provider=\"2.9.0.0\" />");
            string output;
            Assert.Equal(2, Run(Path.Combine(app, "CMFwUpdater.exe"), out output, "/logdir=" + LogDir, "/series=rc5", "/dbdir=" + Path.Combine(_dir, "db")));
            Assert.Contains("Recloser connected via USB not detected", output);
        }

        // Runs to exit 0 once the RC5 session can save its raw responses (013 RecloserNode.GetSpecialDir
        // has no RawResponses folder) and the metabase gives RC5 the mode command PrepareForUpdate
        // reads (a Write block "RemoteOn" or "LocalMode").
        [Fact]
        public void UpdatesTheFirmwareOfTheUnit()
        {
            var app = InstallApp(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Exe), "CommSrv", "RC5Units.xml")));
            var pack = Path.Combine(_dir, "RC5_2.77.bin");
            FirmwarePackFile.Write(pack, new Version(2, 77, 0), new Version(1, 5), new Version(1, 3));
            string output;
            int rc = Run(Path.Combine(app, "CMFwUpdater.exe"), out output, "/logdir=" + LogDir, "/series=rc5", "/dbdir=" + Path.Combine(_dir, "db"), "/fw=" + pack);
            Assert.True(rc == 0, output);
            Assert.Contains("MPM  : 2.77.0", output); // the unit reports the new version on the next connect
            Assert.Contains("Updating firmware", string.Concat(Array.ConvertAll(Directory.GetFiles(LogDir, "*.log"), File.ReadAllText)));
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

        /// <summary>
        /// An installed copy of the program with the units of its RC5 comms server (the stand-in)
        /// and its RC5 data service on a free port (the client endpoint of its config).
        /// </summary>
        string InstallApp(string units)
        {
            var app = Path.Combine(_dir, "app");
            CopyDir(Path.GetDirectoryName(Exe), app);
            File.WriteAllText(Path.Combine(app, "CommSrv", "RC5Units.xml"), units);
            var cfg = Path.Combine(app, "CMFwUpdater.exe.config");
            File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("127.0.0.1:8540", "127.0.0.1:" + FreePort()));
            return app;
        }

        static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var f in Directory.GetFiles(from))
                File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (var d in Directory.GetDirectories(from))
                CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
        }
    }
}
