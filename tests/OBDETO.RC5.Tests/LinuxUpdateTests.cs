using System;
using System.IO;
using System.Linq;
using Ionic.Zip;
using Xunit;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data;
using OBDETO.RC5;
using OBDETO.RC5.Linux;

namespace OBDETO.RC5.Tests
{
    public class LinuxUpdateTests
    {
        static readonly string BinDir = Path.GetDirectoryName(typeof(LinuxUpdateTests).Assembly.Location);

        static string NewDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "rc5tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string MakePack(string dir, string versionLine, bool withRootfs = true)
        {
            var path = Path.Combine(dir, "linux.zip");
            using (var zip = new ZipFile())
            {
                zip.AddEntry("pack/version.txt", versionLine + "\n");
                zip.AddEntry("pack/uImage_kernel.bin", new byte[] { 1, 2, 3 });
                if (withRootfs)
                    zip.AddEntry("pack/rootfs.img", new byte[] { 4, 5 });
                zip.Save(path);
            }
            return path;
        }

        [Fact]
        public void RootPasswordIsDerivedFromTheDeviceId()
        {
            Assert.Equal("515e14894d14", PswdGen.Generate(123456));
            Assert.NotEqual(PswdGen.Generate(123456), PswdGen.Generate(123457));
        }

        [Fact]
        public void PackGivesVersionKernelAndRootfs()
        {
            var pack = RC5LinuxPack.Create(MakePack(NewDir(), "rc02-linux_11_07_02_-ota_update"));
            Assert.Equal(new Version(11, 7, 2), pack.Version);
            Assert.Equal("pack/uImage_kernel.bin", pack.KernelEntryName);
            Assert.Equal("pack/rootfs.img", pack.RootFsEntryName);

            Assert.Throws<IncorrectRC5LinuxPack>(() => RC5LinuxPack.Create(MakePack(NewDir(), "linux 3.11.1 31.08.2017", false)));
        }

        [Fact]
        public void NewHardwareRefusesLinuxBelow3_11_1()
        {
            Assert.False(RC5LinuxUpdater.CheckLinuxSupported(100001, new Version(3, 10, 5)));
            Assert.True(RC5LinuxUpdater.CheckLinuxSupported(100001, new Version(3, 11, 1)));
            Assert.True(RC5LinuxUpdater.CheckLinuxSupported(100000, new Version(1, 0, 0)));
            Assert.ThrowsAny<Exception>(() => RC5LinuxUpdater.CheckLinuxSupported(100001, new Version(3, 10, 5), true));
        }

        /// <summary>
        /// Against the RC5 stand-in (stubs/RC5LinuxSsh) on 127.0.0.1:22 every step from the pack
        /// check to the check after the reboot succeeds, and the log reads back whole (commands
        /// without output included).
        /// </summary>
        [Fact]
        public void UpdateRunsEveryStepAgainstTheStandIn()
        {
            var dir = NewDir();
            var pack = RC5LinuxPack.Create(MakePack(dir, "linux 3.11.1 31.08.2017"));
            var meta = Metabase.LoadFromXml(Path.Combine(BinDir, "TestMetabase.xml"));
            var logPath = Path.Combine(dir, "update.xml");

            using (StartStandIn(1234))
            {
                Assert.True(new RC5LinuxUpdater(meta, eLangs.EN).Process(1234, "127.0.0.1", pack, logPath));
            }

            var lines = RC5LinuxUpdateStepProgress.LoadLog(logPath);
            var done = lines.Where(o => o.State == eCMTaskState.Success).Select(o => o.Step).Distinct().ToArray();
            Assert.Equal(Enum.GetValues(typeof(eRC5LinuxUpdateStep)).Cast<eRC5LinuxUpdateStep>().ToArray(), done);
            Assert.Contains(lines, o => o.Step == eRC5LinuxUpdateStep.CheckConnection && o.Message == "COMMS v3.10.1");
            Assert.True(lines.Last().Final);
        }

        sealed class StandIn : IDisposable
        {
            public System.Diagnostics.Process Proc;
            public void Dispose() { if (!Proc.HasExited) Proc.Kill(); Proc.Dispose(); }
        }

        static IDisposable StartStandIn(uint deviceId)
        {
            var dir = new DirectoryInfo(BinDir);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "stubs", "RC5LinuxSsh")))
                dir = dir.Parent;
            var script = Path.Combine(dir.FullName, "stubs", "RC5LinuxSsh", "rc5_linux_ssh.py");
            var psi = new System.Diagnostics.ProcessStartInfo("/usr/bin/python3", "\"" + script + "\" --device-id " + deviceId)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            var standIn = new StandIn { Proc = System.Diagnostics.Process.Start(psi) };
            // It prints one line once it listens.
            if (standIn.Proc.StandardOutput.ReadLine() == null)
                throw new Exception("The RC5 stand-in did not start (it needs Debian's python3-paramiko)");
            return standIn;
        }

        /// <summary>
        /// No SSH server on 127.0.0.1: the files are extracted, the connection check fails on both
        /// of its tries and the update stops there, with every step in the log.
        /// </summary>
        [Fact]
        public void UpdateStopsAfterTheConnectionCheckFailsTwice()
        {
            var dir = NewDir();
            var pack = RC5LinuxPack.Create(MakePack(dir, "linux 3.11.1 31.08.2017"));
            var meta = Metabase.LoadFromXml(Path.Combine(BinDir, "TestMetabase.xml"));
            var logPath = Path.Combine(dir, "log", "update.xml");

            var ok = new RC5LinuxUpdater(meta, eLangs.EN).Process(1234, "127.0.0.1", pack, logPath);

            Assert.False(ok);
            var lines = RC5LinuxUpdateStepProgress.LoadLog(logPath);
            Assert.Equal(1234u, lines[0].InitialParams.DeviceId);
            Assert.Contains(lines, o => o.Step == eRC5LinuxUpdateStep.ExtractFiles && o.State == eCMTaskState.Success);
            var failed = lines.Where(o => o.Step == eRC5LinuxUpdateStep.CheckConnection && o.State == eCMTaskState.Failed).ToArray();
            Assert.Equal(new[] { 1, 2 }, failed.Select(o => o.Attempt).Distinct().ToArray());
            Assert.DoesNotContain(lines, o => o.Step > eRC5LinuxUpdateStep.CheckConnection);
            Assert.True(lines.Last().Final);
        }
    }
}
