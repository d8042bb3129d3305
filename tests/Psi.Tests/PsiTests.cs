using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using CYDENOR.Common;
using Xunit;

namespace Psi.Tests
{
    /// <summary>
    /// The AISUiK stand-in (stubs/AisuikServer) run under mono on a free port with a small data file;
    /// Psi's connection string setting is pointed at it. Killed when the tests are done.
    /// </summary>
    public sealed class AisuikStandIn : IDisposable
    {
        private readonly Process _process;
        public readonly string Dir;
        public string ResultsPath { get { return Path.Combine(Dir, "aisuik.results.xml"); } }

        const string Data = @"<Aisuik>
  <Users><User Code_RFID='0001234567' ShortName='Ivanov I.I.' PermitAss='1' PermitInt='1' PermitPack='0' /></Users>
  <ProdOpers><ProdOper Id='1' Workplace='1' Name='PSI WP1' Notes='Firmware and settings' /><ProdOper Id='3' Workplace='3' Name='PSI WP3' /></ProdOpers>
  <Products>
    <Product SerialNum='RC5-0001' OrdNum='ORD-1' Part='12' NPart='630' VPart='10' SerialNumSM='OSM-1' SerialNumRC='6336'
      ID_Code='A510PA' ID_Descr='RC5' OSM_ID='O' OSM_Designcode='OD' RC_ID='R' RC_Designcode='RD' FwVer='2.76'
      FwDir='/tmp/fw' LogsDir='/tmp/logs' UmbL='7' SensorCR_IA='2.5' SensorCR_IB='2.5' SensorCR_IC='2.5' SensorTR_VA='0.25'
      SensorTR_VB='0.25' SensorTR_VC='0.25' SensorTR_VR='0.25' SensorTR_VS='0.25' SensorTR_VT='0.25' SensorCR_RC='1.5' />
    <Product SerialNum='RC5-0002' Workplaces='3' OrdNum='ORD-2' />
  </Products>
</Aisuik>";

        public AisuikStandIn()
        {
            Dir = Path.Combine(Path.GetTempPath(), "psi-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            string dataPath = Path.Combine(Dir, "aisuik.xml");
            File.WriteAllText(dataPath, Data);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string exe = null;
            for (var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(AisuikStandIn).Assembly.Location)); dir != null && exe == null; dir = dir.Parent)
            {
                var path = Path.Combine(dir.FullName, "stubs", "AisuikServer", "bin", "Debug", "AisuikServer.exe");
                if (File.Exists(path)) exe = path;
            }
            Assert.NotNull(exe);

            _process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", exe, port, dataPath))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            var firstLine = _process.StandardOutput.ReadLineAsync();
            if (!firstLine.Wait(TimeSpan.FromSeconds(20))) _process.Kill();
            Assert.Contains("AISUiK stand-in on", firstLine.Result ?? "");
            _process.StandardOutput.ReadToEndAsync(); // keep the pipe drained

            Properties.Settings.Default["ConnectionStringAISUiK"] = string.Format(
                "Data Source=127.0.0.1,{0};Initial Catalog=AISUiK;User ID=psi;Password=psi;", port);
        }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit(5000);
            _process.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Psi's database jobs through AisuikDb, as frmMain's loaders and ctrlPsi's Finish call it.
    /// </summary>
    public class AisuikDbTests : IClassFixture<AisuikStandIn>
    {
        private readonly AisuikStandIn _db;

        public AisuikDbTests(AisuikStandIn db)
        {
            _db = db;
        }

        [Fact]
        public void Login_KnownBadgeGivesUser_UnknownBadgeGivesNull()
        {
            CswUser user = AisuikDb.GetUserByRFIDCode("0001234567");
            Assert.Equal("Ivanov I.I.", user.ShortName);
            Assert.True(user.PermitInt);
            Assert.Null(AisuikDb.GetUserByRFIDCode("42"));
        }

        [Fact]
        public void StartUp_ProductionOperationsWithCompositeNames()
        {
            var ops = AisuikDb.GetProductionOperations();
            Assert.Equal(new[] { "PSI WP1 (Firmware and settings)", "PSI WP3" }, ops.Select(o => o.CompositeName));
            Assert.Equal(3, ops[1].Workplace);
        }

        [Fact]
        public void Scan_KnownSerialReadsProduct()
        {
            CswProductInfo p = AisuikDb.GetProductInfo("RC5-0001", 2);
            Assert.Equal("ORD-1", p.OrdNum);
            Assert.Equal(10, p.VPart);
            Assert.Equal(7, p.UmbL);
            Assert.Equal(1.5, p.IXn);
            Assert.Equal("/tmp/logs", p.LogsDir);
        }

        [Fact]
        public void Scan_UnknownSerialOrOtherWorkplaceOrBadWorkplaceNo_Refused()
        {
            Assert.Throws<SqlException>(() => AisuikDb.GetProductInfo("NOPE", 1));
            Assert.Throws<SqlException>(() => AisuikDb.GetProductInfo("RC5-0002", 1));
            Assert.Throws<ArgumentException>(() => AisuikDb.GetProductInfo("RC5-0001", 4));
        }

        [Fact]
        public void Scan_NullNumericOutputsReadAsZero()
        {
            // RC5-0002 leaves every numeric output NULL (DBNull), which Convert.ToInt32 would throw on.
            CswProductInfo p = AisuikDb.GetProductInfo("RC5-0002", 3);
            Assert.Equal(0, p.Part);
            Assert.Equal(0, p.UmbL);
            Assert.Equal(0.0, p.IX1);
            Assert.Null(p.FwVer);
        }

        [Fact]
        public void Finish_WritesPassAndFailWithOperator()
        {
            AisuikDb.SetPsiResult("RC5-0001", 1, true, "Ivanov I.I.");
            AisuikDb.SetPsiResult("RC5-0001", 3, false, "Ivanov I.I.");
            var results = XDocument.Load(_db.ResultsPath).Root.Elements("Result").ToArray();
            Assert.Contains(results, r => (string)r.Attribute("Workplace") == "1" && (string)r.Attribute("IDErr") == "0" && (string)r.Attribute("IntMan") == "Ivanov I.I.");
            Assert.Contains(results, r => (string)r.Attribute("Workplace") == "3" && (string)r.Attribute("IDErr") == "1");
            Assert.Throws<ArgumentNullException>(() => AisuikDb.SetPsiResult("RC5-0001", 1, true, null));
        }
    }

    /// <summary>
    /// The test run's rules: the steps of each workplace, step retries, the default firmware
    /// versions and the XML step log the emulator replays.
    /// </summary>
    public class ProcessorTests
    {
        static eStepType[] StepsOf(int workplace)
        {
            var p = new ProcessorRC5(".", ".", new System.ComponentModel.BackgroundWorker(), null, eLangs.EN);
            var m = typeof(ProcessorRC5).GetMethod("CreateSteps", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            try { return ((Step[])m.Invoke(p, new object[] { workplace })).Select(s => s.Type).ToArray(); }
            catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
        }

        [Fact]
        public void Steps_PerWorkplace()
        {
            Assert.Equal(new[] { eStepType.UploadFirmware, eStepType.CreateDefaultSettings, eStepType.UploadAllSettings, eStepType.Cleanup }, StepsOf(1));
            Assert.Contains(eStepType.UploadOSMCoeffs, StepsOf(2));
            var wp3 = StepsOf(3);
            Assert.Equal(11, wp3.Length);
            Assert.Equal(eStepType.ProtTest, wp3[3]);
            Assert.Throws<Exception>(() => StepsOf(4));
        }

        [Fact]
        public void Step_FinishedAfterLastTryOrTryNoMore()
        {
            var step = new Step(eStepType.UploadAllSettings, 2);
            step.SetInProgress(); step.SetFailed();
            Assert.False(step.Finished);
            step.SetInProgress(); step.SetFailed();
            Assert.True(step.Finished);
            Assert.Equal(2, step.Attempt);

            var once = new Step(eStepType.Retom21_Ia, 3);
            once.TryNoMore(); once.SetFailed();
            Assert.True(once.Finished);
        }

        [Fact]
        public void DefaultAssemblyVersions()
        {
            Assert.True(ProcessorRC5.IsDefaultAssemblyVer(null));
            Assert.True(ProcessorRC5.IsDefaultAssemblyVer("fv.d"));
            Assert.True(ProcessorRC5.IsDefaultAssemblyVer("Default-2"));
            Assert.True(ProcessorRC5.IsDefaultAssemblyVer("S01.01"));
            Assert.False(ProcessorRC5.IsDefaultAssemblyVer("2.76"));
        }

        [Fact]
        public void StepLog_RecordsReloadWithStartArgs()
        {
            string path = Path.GetTempFileName();
            try
            {
                var args = new PsiStartArgs(eDevSeries.RC5, 2, new CswProductInfo { SerialNum = "RC5-0001", IX1 = 2.5 }, new CswUser { ShortName = "Ivanov" }, null);
                var step = new Step(eStepType.UploadFirmware, 3);
                File.AppendAllText(path, new StepProgress(step, null, null, false) { StartArgs = args }.SerializeToString(false, false, true) + Environment.NewLine);
                step.SetInProgress(); step.SetFailed();
                File.AppendAllText(path, new StepProgress(step, "no link", new Exception("boom"), true).SerializeToString(false, false, true) + Environment.NewLine);

                StepProgress[] recs = StepProgress.LoadLog(path);
                Assert.Equal(2, recs.Length);
                Assert.Equal("RC5-0001", recs[0].StartArgs.Product.SerialNum);
                Assert.Equal("Ivanov", recs[0].StartArgs.Username);
                Assert.Equal(2.5, recs[0].StartArgs.Product.IX1);
                Assert.True(recs[1].Final);
                Assert.Equal(OBDETO.Data.eCMTaskState.Failed, recs[1].State);
                Assert.Contains("boom", recs[1].Error);
            }
            finally { File.Delete(path); }
        }
    }
}
