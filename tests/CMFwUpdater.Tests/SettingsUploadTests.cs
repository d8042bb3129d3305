using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.UDDG;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using Xunit;

namespace CMFwUpdater.Tests
{
    /// <summary>
    /// /stngs with a settings export of a radial RC5 recloser, made as the desktop manager exports
    /// one: the program imports it into the found unit's recloser, takes both rated values from the
    /// file and writes them to the unit as given, with its UDDG schemes.
    /// </summary>
    public class SettingsUploadTests : IDisposable
    {
        static readonly string Bin = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(SettingsUploadTests).Assembly.CodeBase).LocalPath),
            "..", "..", "..", "..", "CMFwUpdater", "bin", "Debug"));

        readonly string _dir = Path.Combine(Path.GetTempPath(), "fwupd_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>The settings of a radial recloser (rated 50 Hz, 6.6 kV, UDDG schemes 0 and 1) exported to a file.</summary>
        string WriteExport()
        {
            if (!PathService.IsInitialized)
                PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(SettingsUploadTests).Assembly.Location), "CMFwUpdater.Tests.exe"));
            var meta = PathService.LoadMetabase(null, eLangs.EN, true, null, null);
            var dbDir = Path.Combine(_dir, "src");
            FeederDatabase.CreateEmptyAndSave(dbDir);
            var db = FeederDatabase.Load(dbDir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            var rec = db.NewRecloser(new RecloserNode("R1", eDevSeries.RC5, (int)eRC5RecloserType.Radial) { DeviceId = "11", FirmwareVersion = "2.76.0" }, feeder);
            db.Nodes.Add(rec);
            db.Save();
            var stngs = new RC5Settings(50, 6.6, eRC5RecloserType.Radial, meta, eCMSettingsKinds.Current);
            stngs.MergeChanges((int)eRC5RecloserType.Radial, rec.FirmwareVersion);
            var uddg = new UDDGData();
            uddg.AddScheme(new UDDGSchema { Id = 0, Name = "Feeder logic", Circuit = UDDGCircuit.Create() });
            uddg.AddScheme(new UDDGSchema { Id = 1, Name = "Tie logic", Circuit = UDDGCircuit.Create() });
            stngs.SetUDDG(uddg);
            stngs.Save(rec, rec.FirmwareVersion);
            var path = Path.Combine(_dir, "R1.cmexp");
            Helper.Serialize(DTFactory.ExportSettings(rec, meta, eLangs.EN, false, eBuildTypes.Release), path);
            return path;
        }

        [Fact]
        public void ImportsTheExportIntoTheFoundUnitAndEndsWith0()
        {
            var export = WriteExport();
            // An installed copy of the program whose RC5 data service listens on a free port.
            var app = Path.Combine(_dir, "app");
            Copy(Bin, app);
            var cfg = Path.Combine(app, "CMFwUpdater.exe.config");
            File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("127.0.0.1:8540", "127.0.0.1:" + FreePort()));
            var logDir = Path.Combine(_dir, "logs");
            var dbDir = Path.Combine(_dir, "db");

            var psi = new ProcessStartInfo("mono", string.Format("CMFwUpdater.exe \"/logdir={0}\" /series=rc5 \"/dbdir={1}\" \"/stngs={2}\"", logDir, dbDir, export))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
                WorkingDirectory = app,
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["TELCOMMS_PORT"] = FreePort().ToString();
            using (var p = Process.Start(psi))
            {
                var output = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(240000))
                    p.Kill();
                Assert.True(p.ExitCode == 0, output.Result);
            }
            var log = string.Concat(Array.ConvertAll(Directory.GetFiles(logDir, "*.log"), File.ReadAllText));
            Assert.Contains("Uploading settings", log);
            Assert.Contains("-->RatedFrequency : 50", log);
            Assert.Contains("-->RatedVoltage   : 6.6", log);
            // the unit's recloser takes the exported type and its settings
            var unit = FeederDatabase.Load(dbDir).Nodes.OfType<RecloserNode>().Single(o => o.DeviceId == "6336");
            Assert.Equal((int)eRC5RecloserType.Radial, unit.RCType);
            // the system settings were written to the unit: reading them back gives the exported
            // rated voltage, as given
            var sys = (RC5Settings)RecloserHelper.LoadSettings(unit, eCMSettingsKinds.LastRead);
            var voltage = StructTreeCache.GetPreloadedStngsTree(unit.RCType, eDevSeries.RC5).Nodes.Find(o => o.Alias == "RatedVoltage");
            Assert.Equal(6.6, ((ICMSettings)sys).GetVal(voltage, null).AsDouble);
            // and so were the UDDG schemes: the unit gives both back
            Assert.Equal(new[] { 0, 1 }, ((ICMSettings)sys).GetUDDG().Schemes.Select(o => (int)o.Id));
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
