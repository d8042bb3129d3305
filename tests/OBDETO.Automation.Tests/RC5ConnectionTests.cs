using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Automation.Exceptions;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.RC5.Enums;
using Xunit;

namespace OBDETO.Automation.Tests
{
    /// <summary>
    /// A script over the RC5 comms stand-in through the RC5 data service, as a script program runs
    /// it: its own application domain whose configuration holds the client endpoint of the service
    /// (as a script's App.config does), with the service and CommSrv beside it.
    /// </summary>
    public sealed partial class RC5Script : MarshalByRefObject
    {
        ObdetoDB _db;
        Connector _connector;
        Connection _conn;
        string _dbDir;

        public void Open(string dir, bool knownUnit)
        {
            _dbDir = Path.Combine(dir, "db");
            if (knownUnit)
            {
                // a database holding the unit, as the desktop manager leaves it
                var dbDir = Path.Combine(dir, "db");
                FeederDatabase.CreateEmptyAndSave(dbDir);
                var fdb = FeederDatabase.Load(dbDir);
                var feeder = fdb.NewFeeder(new FeederNode { Name = "F1" }, fdb.GetRootNode());
                fdb.Nodes.Add(feeder);
                fdb.Nodes.Add(fdb.NewRecloser(new RecloserNode("R1", eDevSeries.RC5, (int)eRC5RecloserType.Ring) { DeviceId = "6336" }, feeder));
                fdb.Save();
            }
            var logger = new Logger(Path.Combine(dir, "auto.log"), 3, false);
            _db = ObdetoDB.Create(Path.Combine(dir, "db"), logger, metaPath: CM15ConnectionTests.MetabaseWithAutomationRoots(dir));
            _connector = new Connector(_db, logger);
            _connector.StartDispatcher();
        }

        public void Close()
        {
            if (_conn != null && _conn.IsAlive) _conn.Disconnect(20);
            _connector.StopDispatcher();
        }

        public string SearchUsb() { return _connector.SearchRC5DeviceIdConnectedViaUSB(); }

        public void ConnectUsb() { _conn = _connector.ConnectUSB(eDevSeries.RC5); }

        /// <summary>Over USB to the unit of the given id (no search, which restarts the comms server).</summary>
        public void ConnectUsb(string deviceId)
        {
            _connector.Wait(10); // as a script gives a restarting unit time
            _conn = _connector.ConnectUSB(eDevSeries.RC5, deviceId, null, 60);
        }

        public void ConnectIp(string ipPort) { _conn = _connector.ConnectIP(eDevSeries.RC5, ipPort, "6336"); }

        public string DeviceId { get { return _conn.Recloser.DeviceId; } }

        public bool IsAlive { get { return _conn.IsAlive; } }

        public string[] HardwareInfo()
        {
            _conn.WaitHardwareInfo(30);
            _conn.WaitNextSysState(30);
            return _conn.GetSubFirmwares().Values.ToArray();
        }

        public void Disconnect() { _conn.Disconnect(20); }

        /// <summary>A call that the unit cannot finish in time; the exception type and timeout.</summary>
        public string TimeoutOf(int seconds)
        {
            try
            {
                _conn.WaitNextSysState(seconds);
                _conn.WaitNextSysState(0);
                return null;
            }
            catch (TimeoutExpiredException e)
            {
                return e.GetType().Name + " " + e.Timeout;
            }
        }

        /// <summary>The system settings as read from the unit are stored with the recloser (last read).</summary>
        public bool DownloadSysSettings()
        {
            _conn.DownloadSettings(SettingsType.Sys, 30);
            var rec = FeederDatabase.Load(_dbDir).Nodes.OfType<RecloserNode>().Single(o => o.DeviceId == "6336");
            return rec.SettingsExists(eCMSettingsKinds.LastRead, eWellknownObjects.SysStngs);
        }

        public int DownloadAndEraseLogs()
        {
            int n = _conn.DownloadLog(LogType.FaultProfile, true, 30);
            _conn.DownloadAllLogs(true, 30);
            _conn.EraseAllLogs(30);
            return n;
        }

        /// <summary>Downloads the event log and erases it on the unit alone; the records downloaded.</summary>
        public int DownloadAndEraseEventLog()
        {
            int n = _conn.DownloadLog(LogType.EventLog, true, 30);
            _conn.EraseLog(LogType.EventLog, 30);
            return n;
        }

        /// <summary>Downloads the load profile: the records downloaded, then Ia, Ic (A) and Uab (kV) of the first as its table shows them.</summary>
        public decimal[] DownloadLoadProfile()
        {
            int n = _conn.DownloadLog(LogType.LoadProfile, true, 30);
            var row = _conn.Recloser.GetLog(LogType.LoadProfile).Rows[0];
            return new[] { n, Convert.ToDecimal(row["Ia"]), Convert.ToDecimal(row["Ic"]), Convert.ToDecimal(row["Uab"]) };
        }

        /// <summary>Log checks on the downloaded event log, as a test script runs them: the ids found.</summary>
        public int[] CheckEventLog(string first, string second, double seconds, double deviation)
        {
            _conn.DownloadLog(LogType.EventLog, true, 30);
            var checks = new Testing.LogChecks();
            checks.Add(1, first);
            checks.Add(2, second, seconds, deviation);
            var recs = _conn.WaitAndCheckEventLog(checks, 3);
            var delta = checks.Deltas.Single();
            return delta.Check(recs[2].Time, recs[1].Time) ? recs.Keys.ToArray() : new int[0];
        }

        public void Controls()
        {
            _conn.Toggle("Prot", false);
            _conn.OpCtrl("RemoteOn");
            _conn.SetRemoteOn();
            _conn.SyncTime();
        }

        public void UpdateFirmware(string pack)
        {
            CMFwUpdater.Tests.FirmwarePackFile.Write(pack, new Version(2, 77, 0), new Version(1, 5), new Version(1, 3));
            _conn.UpdateFirmware(pack, true);
            // the unit restarts with the new firmware and drops the link
            var until = DateTime.Now.AddSeconds(60);
            while (_conn.IsAlive && DateTime.Now < until)
                System.Threading.Thread.Sleep(200);
        }
    }

    public sealed class RC5ScriptHost : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));
        readonly AppDomain _domain;
        public readonly RC5Script Script;

        public RC5ScriptHost(bool knownUnit = false)
        {
            Directory.CreateDirectory(Dir);
            var bin = Path.GetDirectoryName(typeof(RC5ScriptHost).Assembly.Location);
            var config = Path.Combine(Dir, "script.config");
            File.WriteAllText(config, Config.Replace("PORT", StandIn.FreePort().ToString()));
            // the comms server stand-in the service starts listens on a free port too
            Environment.SetEnvironmentVariable("TELCOMMS_PORT", StandIn.FreePort().ToString());
            _domain = AppDomain.CreateDomain("script", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = config });
            Script = (RC5Script)_domain.CreateInstanceAndUnwrap(typeof(RC5Script).Assembly.FullName, typeof(RC5Script).FullName);
            Script.Open(Dir, knownUnit);
        }

        public void Dispose()
        {
            try { Script.Close(); }
            finally
            {
                AppDomain.Unload(_domain);
                try { Directory.Delete(Dir, true); } catch (IOException) { }
            }
        }

        const string Config = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <system.serviceModel>
    <bindings>
      <basicHttpBinding>
        <binding name=""RC5"" maxBufferPoolSize=""16777216"" maxBufferSize=""16777216"" maxReceivedMessageSize=""16777216"">
          <readerQuotas maxDepth=""32"" maxStringContentLength=""16777216"" maxArrayLength=""16777216"" />
          <security mode=""None"" />
        </binding>
      </basicHttpBinding>
    </bindings>
    <client>
      <endpoint name=""WSHttpBinding_IRC5DataService"" address=""http://127.0.0.1:PORT/RC5/service"" binding=""basicHttpBinding"" bindingConfiguration=""RC5"" contract=""RC5WcfSvc.IRC5DataService"" />
    </client>
  </system.serviceModel>
</configuration>";
    }

    [Collection("ObdetoDB")]
    public class RC5ConnectionTests
    {
        [Fact]
        public void FindsTheUnitOnUsbConnectsReadsHardwareInfoAndDisconnects()
        {
            using (var host = new RC5ScriptHost())
            {
                var s = host.Script;
                Assert.Equal("6336", s.SearchUsb());
                s.ConnectUsb();
                Assert.Equal("6336", s.DeviceId);
                Assert.Contains("2.76.0", s.HardwareInfo());
                Assert.StartsWith("TimeoutExpiredException", s.TimeoutOf(30));
                s.Disconnect();
                Assert.False(s.IsAlive);
            }
        }

        [Fact]
        public void KnownUnitGivesItsSettingsAndLogsAndTakesControls()
        {
            using (var host = new RC5ScriptHost(true))
            {
                var s = host.Script;
                s.ConnectUsb();
                Assert.True(s.DownloadSysSettings());
                Assert.Equal(1, s.DownloadAndEraseLogs()); // the one fault profile record of the unit
                s.Controls();
                s.Disconnect();
            }
        }

        [Fact]
        public void ErasesOneLogOfTheUnit()
        {
            using (var host = new RC5ScriptHost(true))
            {
                var s = host.Script;
                s.ConnectUsb();
                Assert.Equal(2, s.DownloadAndEraseEventLog()); // the unit's two event log records
                s.Disconnect();
            }
        }

        [Fact]
        public void ReadsTheLoadProfileWithItsCurrentsAndVoltages()
        {
            using (var host = new RC5ScriptHost(true))
            {
                var s = host.Script;
                s.ConnectUsb();
                // the unit's two load profile records; the first: Ia 120 A, Ic 121 A, Uab 10 kV
                Assert.Equal(new[] { 2m, 120m, 121m, 10m }, s.DownloadLoadProfile());
                s.Disconnect();
            }
        }

        [Fact]
        public void ChecksTheDownloadedEventLog()
        {
            using (var host = new RC5ScriptHost(true))
            {
                var s = host.Script;
                s.ConnectUsb();
                // the unit's records: event 0, then event 1 2 s later
                Assert.Equal(new[] { 1, 2 }, s.CheckEventLog("Rsys Sgr Event Log 0", "Rsys Sgr Event Log 1", 2, 0.5));
                s.Disconnect();
            }
        }

        [Fact]
        public void UpdatesTheFirmwareAndTheUnitComesBackWithIt()
        {
            using (var host = new RC5ScriptHost(true))
            {
                var s = host.Script;
                s.ConnectUsb();
                s.UpdateFirmware(Path.Combine(host.Dir, "RC5_2.77.bin"));
                Assert.False(s.IsAlive); // the unit restarts with the new firmware
                s.ConnectUsb("6336");
                Assert.Contains("2.77.0.0", s.HardwareInfo());
            }
        }

        [Fact]
        public void ConnectsOverIp()
        {
            using (var host = new RC5ScriptHost(true))
            {
                var s = host.Script;
                s.ConnectIp("127.0.0.1:4000");
                Assert.Contains("2.76.0", s.HardwareInfo());
                s.Disconnect();
            }
        }
    }
}
