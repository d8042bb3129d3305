using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Automation.Exceptions;
using OBDETO.CM15;
using OBDETO.CM15.Settings;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.UDDG;
using Xunit;

namespace OBDETO.Automation.Tests
{
    /// <summary>
    /// The automation API against the CM15 controller stand-in over IP: a script opens the
    /// database, starts the dispatcher, connects and works with the unit.
    /// </summary>
    [Collection("ObdetoDB")]
    public class CM15ConnectionTests : IDisposable
    {
        const string Serial = "CM15-008-01";
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));
        readonly StandIn _device;
        readonly ObdetoDB _db;
        readonly Connector _connector;

        public CM15ConnectionTests() : this("-fw=13.0.5") { }

        /// <summary>The database and the automation API against the stand-in started with the options given.</summary>
        internal CM15ConnectionTests(string options)
        {
            _device = new StandIn("CM15Controller", "-port={0} -serial=" + Serial + " -password=4321 " + options, "listening");
            // A database holding the unit, as the desktop manager leaves it.
            var dbDir = Path.Combine(_dir, "db");
            FeederDatabase.CreateEmptyAndSave(dbDir);
            var fdb = FeederDatabase.Load(dbDir);
            var feeder = fdb.NewFeeder(new FeederNode { Name = "F1" }, fdb.GetRootNode());
            fdb.Nodes.Add(feeder);
            fdb.Nodes.Add(fdb.NewRecloser(new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.RLE6) { DeviceId = Serial }, feeder));
            fdb.Save();

            var logger = new Logger(Path.Combine(_dir, "auto.log"), 3, false);
            _db = ObdetoDB.Create(dbDir, logger, metaPath: MetabaseWithAutomationRoots(_dir));
            _connector = new Connector(_db, logger);
            _connector.StartDispatcher();
        }

        public void Dispose()
        {
            _connector.StopDispatcher();
            _device.Dispose();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// The project's metabase source (which holds the two roots the automation API reads: HST, the
        /// command tree of each series, and SystemStates, the state tree).
        /// </summary>
        internal static string MetabaseWithAutomationRoots(string dir)
        {
            var src = StandIn.Find("MellaVan.Data", "Metabase", "Metabase.xml");
            var path = Path.Combine(dir, "Metabase.xml");
            Directory.CreateDirectory(dir);
            File.Copy(src, path, true);
            return path;
        }

        internal Connection Connect(string password = "4321")
        {
            return _connector.ConnectIP(eDevSeries.CM15, "127.0.0.1:" + _device.Port, Serial, password, 30);
        }

        [Fact]
        public void ConnectsOverIpReadsStateAndDisconnects()
        {
            var conn = Connect();
            Assert.True(conn.IsAlive);
            Assert.Equal((int)eCM15RecloserType.RLE6, conn.RealRCType);
            Assert.Equal(Serial, conn.Recloser.DeviceId);
            conn.WaitNextSysState(30);
            conn.Disconnect(20);
            Assert.False(conn.IsAlive);
        }

        /// <summary>A script connecting and disconnecting again and again keeps running: the ended link
        /// threads are freed (each GC here) without crashing the process.</summary>
        [Fact]
        public void ReconnectsAgainAndAgainWithoutCrashing()
        {
            for (int i = 0; i < 40; i++)
            {
                var conn = Connect();
                conn.Disconnect(20);
                Assert.False(conn.IsAlive);
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        [Fact]
        public void DownloadsSystemSettingsIntoTheDatabase()
        {
            var conn = Connect();
            conn.DownloadSettings(SettingsType.Sys, 30);
            // the settings as read from the unit are stored with the recloser in the database
            var rec = FeederDatabase.Load(Path.Combine(_dir, "db")).Nodes.OfType<RecloserNode>().Single(o => o.DeviceId == Serial);
            Assert.True(rec.SettingsExists(eCMSettingsKinds.LastRead, eWellknownObjects.SysStngs));
            conn.Disconnect(20);
        }

        /// <summary>The points of a TELI curve entered in the protection table of the settings read from
        /// the unit (as the protection editor saves them), uploaded and read back from the unit.</summary>
        [Fact]
        public void TeliCurvePointsWrittenToTheUnitReadBackEqual()
        {
            const string path = "Prot.Group1.OC1.TabulatedTELI";
            var points = OBDETO.Data.TCC.TCCLibraryTabular.PointsToString(new[] { new OBDETO.Data.TCC.TCCPoint(2, 10), new OBDETO.Data.TCC.TCCPoint(20, 0.1) });
            var conn = Connect();
            conn.DownloadSettings(SettingsType.Sys, 30);
            conn.DownloadSettings(SettingsType.Prot, 30);
            var rec = FeederDatabase.Load(Path.Combine(_dir, "db")).Nodes.OfType<RecloserNode>().Single(o => o.DeviceId == Serial);
            var cms = new System.Collections.Generic.List<OBDETO.AllDevices.Base.vCMInfo>().AddInfo(rec, RecloserHelper.LoadSettings(rec, eCMSettingsKinds.Device, null), null);
            var dt = DTFactory.Create(eDevSeries.CM15, eWellknownObjects.RM_Prot_Stngs, cms, MellaVan.Data.Metabase.LoadFromXml(Path.Combine(_dir, "Metabase.xml")), false, eBuildTypes.Release, OBDETO.AllDevices.Base.eStngsEditMode.Recloser);
            dt.Create(eLangs.EN);
            dt.SetUserVal(dt.GetCMCells(cms[0].Id).OfType<OBDETO.AllDevices.Base.vEditCell>().First(o => o.Node.FullPath.EndsWith(".Group1.OC1.TabulatedTELI")), points);
            dt.SaveChanges(dt.GetChangesTree());

            conn.UploadSettings(SettingsType.Prot, 30);
            Assert.Equal(points, conn.Recloser.GetLastReadSetting(path));
            conn.Disconnect(20);
        }

        /// <summary>OC1's curve type as read from the unit (a fresh unit's IEC NI), changed by its path to
        /// the IEC library's VI curve, side 2's EF1 (DP 129, library at 60201) to the ANSI library's EI curve and
        /// SEF's (its own codes) from EMM to CBEMM, uploaded, and types and libraries read back from the unit.</summary>
        [Fact]
        public void CurveTypeAndLibraryWrittenToTheUnitReadBackEqual()
        {
            const string type = "Prot.Group1.OC1.TCCType", library = "Prot.Group1.OC1.Library.TCCLibrary";
            const string type2 = "Prot.Group1.Side2.EF1.TCCType", library2 = "Prot.Group1.Side2.EF1.Library.TCCLibrary", sef = "Prot.Group1.SEF.TCCType";
            var conn = Connect();
            conn.DownloadSettings(SettingsType.Sys, 30);
            conn.DownloadSettings(SettingsType.Prot, 30);
            Assert.Equal("EMM", conn.Recloser.GetLastReadSetting(type));
            Assert.Equal("EMM", conn.Recloser.GetLastReadSetting(sef));
            conn.Recloser.ChangeSetting(type, "IEC");
            conn.Recloser.ChangeSetting(library, "VI");
            conn.Recloser.ChangeSetting(type2, "ANSI");
            conn.Recloser.ChangeSetting(library2, "EI");
            conn.Recloser.ChangeSetting(sef, "CBEMM");

            conn.UploadSettings(SettingsType.Prot, 30);
            conn.DownloadSettings(SettingsType.Prot, 30);
            Assert.Equal("IEC", conn.Recloser.GetLastReadSetting(type));
            Assert.Equal(OBDETO.Data.TCC.TCCLibrary.KEY_IEC_VI, conn.Recloser.GetLastReadSetting(library));
            Assert.Equal("ANSI", conn.Recloser.GetLastReadSetting(type2));
            Assert.Equal(OBDETO.Data.TCC.TCCLibrary.KEY_ANSI_EI, conn.Recloser.GetLastReadSetting(library2));
            Assert.Equal("CBEMM", conn.Recloser.GetLastReadSetting(sef));
            conn.Disconnect(20);
        }

        /// <summary>A rated voltage and a modem address changed by the paths scripts name under the settings
        /// root, uploaded to the unit and read back from it.</summary>
        [Fact]
        public void SystemValuesChangedByTheirPathsAreWrittenAndReadBack()
        {
            var conn = Connect();
            conn.DownloadSettings(SettingsType.Sys, 30);
            conn.Recloser.ChangeSetting("Sys.Feeder.RatedVoltage", 15.5);
            conn.Recloser.ChangeSetting("Sys.Modem.GprsPrimIP", "10.1.2.3");
            conn.UploadSettings(SettingsType.Sys, 30);
            Assert.Equal(15.5m, Convert.ToDecimal(conn.Recloser.GetLastReadSetting("Sys.Feeder.RatedVoltage")));
            Assert.Equal("10.1.2.3", conn.Recloser.GetLastReadSetting("Sys.Modem.GprsPrimIP"));
            conn.Disconnect(20);
        }

        /// <summary>A comms value changed by its path, uploaded to the unit and read back from it.</summary>
        [Fact]
        public void CommsValueChangedByItsPathIsWrittenAndReadBack()
        {
            var conn = Connect();
            conn.DownloadSettings(SettingsType.Sys, 30);
            conn.DownloadSettings(SettingsType.Comms, 30);
            conn.Recloser.ChangeSetting("Comms.IOI.RatedInputVoltage", 220);
            conn.UploadSettings(SettingsType.Comms, 30);
            Assert.Equal(220, Convert.ToInt32(conn.Recloser.GetLastReadSetting("Comms.IOI.RatedInputVoltage")));
            conn.Disconnect(20);
        }

        /// <summary>Two UDDG schemes, ids 0 and 1, each out = AND(incoming signals in1, in2).</summary>
        internal static UDDGData TwoSchemes(uint in1, uint in2)
        {
            var data = new UDDGData();
            foreach (byte id in new byte[] { 0, 1 })
            {
                var circuit = UDDGCircuit.Create();
                circuit.Elements.Add(new UDDGOutSignal(1, 1000, 500));
                circuit.Elements.Add(new UDDGInSignal(in1, 2, 0, 0));
                circuit.Elements.Add(new UDDGInSignal(in2, 3, 0, 100));
                var and = new UDDGLogicGate { ID = 4, Type = eUDDGGates.AND };
                and.SetInputCount(2);
                circuit.Elements.Add(and);
                circuit.Links.Add(new UDDGLink(2, 4, 0, 0));
                circuit.Links.Add(new UDDGLink(3, 4, 0, 1));
                circuit.Links.Add(new UDDGLink(4, 1, 2, 0));
                data.AddScheme(new UDDGSchema { Id = id, Name = "S" + id, Circuit = circuit });
            }
            return data;
        }

        [Fact]
        public void UploadsUddgSchemes0And1AndReadsBothBack()
        {
            var conn = Connect();
            conn.DownloadSettings(SettingsType.UDDG, 30);
            // the UDDG settings on the computer: two schemes, out = AND(Ia, Closed), ids 0 and 1
            var rec = FeederDatabase.Load(Path.Combine(_dir, "db")).Nodes.OfType<RecloserNode>().Single(o => o.DeviceId == Serial);
            var stngs = (CM15Settings)RecloserHelper.LoadSettings(rec, eCMSettingsKinds.OnComputer);
            stngs.SetUDDG(TwoSchemes(3, 4));
            stngs.Save(rec, rec.FirmwareVersion);

            conn.UploadSettings(SettingsType.UDDG, 30);
            // both schemes were written to the unit and read back from it
            var back = RecloserHelper.LoadSettings(rec, eCMSettingsKinds.LastRead).GetUDDG();
            Assert.Equal(new[] { 0, 1 }, back.Schemes.Select(o => (int)o.Id).OrderBy(o => o).ToArray());
            conn.Disconnect(20);
        }

        /// <summary>Every settings type of the series read from the unit, the energy meter's too (CM15
        /// counts as CA-supported), and the energy meter settings written back and read back.</summary>
        [Fact]
        public void DownloadsAllSettingsAndUploadsTheEnergyMeterSettings()
        {
            var conn = Connect();
            conn.DownloadAllSettings(30);
            var rec = FeederDatabase.Load(Path.Combine(_dir, "db")).Nodes.OfType<RecloserNode>().Single(o => o.DeviceId == Serial);
            var lastRead = rec.GetSettingsWKOs().Select(o => rec.GetSettingPath(o, eCMSettingsKinds.LastRead, false)).ToArray();
            var until = DateTime.Now.AddSeconds(10);
            while (!lastRead.All(File.Exists) && DateTime.Now < until)
                System.Threading.Thread.Sleep(100);
            Assert.All(lastRead, o => Assert.True(File.Exists(o), o));

            var meter = rec.GetSettingPath(eWellknownObjects.EnergyMeterStngs, eCMSettingsKinds.LastRead, false);
            var before = File.GetLastWriteTimeUtc(meter);
            conn.UploadSettings(SettingsType.EnergyMeter, 30);
            until = DateTime.Now.AddSeconds(10);
            while (File.GetLastWriteTimeUtc(meter) == before && DateTime.Now < until)
                System.Threading.Thread.Sleep(100);
            Assert.NotEqual(before, File.GetLastWriteTimeUtc(meter));
            conn.Disconnect(20);
        }

        /// <summary>All settings read from the unit, a DNP3 binary input (slot OCflagOn, DP 1) mapped by the path of its TCI
        /// slot (enabled, index 7, class 2) and IEC 104 fields set by theirs (a status point's group 5 and spontaneous, a
        /// command's select before operate, a counter's timeout 300), all uploaded and the point maps read back from the unit.</summary>
        [Fact]
        public void UploadsAllSettingsWithAPointMapAndReadsItBack()
        {
            const string point = "Comms.TCI.DNP3.Points_BinInput.OCflagOn.";
            const string iec = "Comms.TCI.IEC104.Points_";
            var conn = Connect();
            conn.DownloadAllSettings(30);
            conn.Recloser.ChangeSetting(point + "Mode", true);
            conn.Recloser.ChangeSetting(point + "Index", 7);
            conn.Recloser.ChangeSetting(point + "Class", 2);
            conn.Recloser.ChangeSetting(iec + "1BitStatus.OCflagOn.Group", 5);
            conn.Recloser.ChangeSetting(iec + "1BitStatus.OCflagOn.Spontaneous", true);
            conn.Recloser.ChangeSetting(iec + "1BitCmd.BO001.ReqSelect", true);
            conn.Recloser.ChangeSetting(iec + "IntegratedTotal.TransmittedFrames.Timeout", 300);

            conn.UploadAllSettings(30);
            Assert.Equal(new object[] { true, 7 }, new object[] { Convert.ToBoolean(conn.Recloser.GetLastReadSetting(point + "Mode")), Convert.ToInt32(conn.Recloser.GetLastReadSetting(point + "Index")) });
            Assert.Equal(new object[] { 5, true, true, 300 }, new object[] {
                Convert.ToInt32(conn.Recloser.GetLastReadSetting(iec + "1BitStatus.OCflagOn.Group")), Convert.ToBoolean(conn.Recloser.GetLastReadSetting(iec + "1BitStatus.OCflagOn.Spontaneous")),
                Convert.ToBoolean(conn.Recloser.GetLastReadSetting(iec + "1BitCmd.BO001.ReqSelect")), Convert.ToInt32(conn.Recloser.GetLastReadSetting(iec + "IntegratedTotal.TransmittedFrames.Timeout")) });
            var rec = FeederDatabase.Load(Path.Combine(_dir, "db")).Nodes.OfType<RecloserNode>().Single(o => o.DeviceId == Serial);
            var back = CMFilename.Load<CM15CommsSettings>(rec.GetSettingPath(eWellknownObjects.CommsStngs, eCMSettingsKinds.LastRead, false), eWellknownObjects.CommsStngs).SCADAPointProtocols;
            var p = back.Single(o => o.Protocol == eCM15ScadaProtocol.DNP3).PointSets.Single(o => o.Type == eCM15ScadaPointSet.BinInput).Points.Single(o => o.DP == 1);
            Assert.Equal(new object[] { "OCflagOn", true, 7, 2 }, new object[] { p.Alias, p.Enable, p.LogN, p.Class });
            conn.Disconnect(20);
        }

        [Fact]
        public void UnitThatNeverAnswersEndsInTimeoutExpired()
        {
            // a port that takes the connection and then stays silent
            var silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                var port = ((System.Net.IPEndPoint)silent.LocalEndpoint).Port;
                var e = Assert.Throws<TimeoutExpiredException>(() => _connector.ConnectIP(eDevSeries.CM15, "127.0.0.1:" + port, Serial, null, 5));
                Assert.Equal(TimeSpan.FromSeconds(5), e.Timeout);
            }
            finally
            {
                silent.Stop();
            }
        }
    }
}
