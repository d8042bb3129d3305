using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data;
using Xunit;

namespace Psi.Tests
{
    /// <summary>
    /// An installed copy of Psi (Psi/bin/Debug: Psi.exe with its config, Metabase.zip, the RC5
    /// data service OBDETO.RC5.Wcf.exe and CommSrv\ with the comms server stand-in), whose units
    /// the test gives; the service on a free port (the client endpoint of Psi.exe.config, which
    /// this process takes as its config), the comms server on another (TELCOMMS_PORT).
    /// A firmware pack 2.76 (newer than the unit's 2.75) lies in Firmwares\ (the product's FwDir from AISUiK).
    /// </summary>
    public sealed class Rc5Station : IDisposable
    {
        public const string Units = @"<Units Provider='2.9.0.0'>
  <Unit Serial='6336' RCType='1' MPM='2.75.0' PSM='1.5.0' DRVM='1.3.0'>
    <Data Type='9'><SysState><Values>
      <i Ds='14' Dp='1' VT='3' Val='0' />
      <i Ds='15' Dp='1' VT='5' Val='100' /><i Ds='15' Dp='2' VT='5' Val='100' /><i Ds='15' Dp='3' VT='5' Val='100' />
      <i Ds='15' Dp='4' VT='5' Val='3' /><i Ds='15' Dp='5' VT='5' Val='3' /><i Ds='15' Dp='6' VT='5' Val='3' />
      <i Ds='15' Dp='7' VT='5' Val='3' /><i Ds='15' Dp='8' VT='5' Val='3' /><i Ds='15' Dp='9' VT='5' Val='3' />
    </Values></SysState></Data>
    <FwSteps>0 50 100</FwSteps>
  </Unit>
</Units>";

        public readonly string Dir;
        public readonly Metabase Meta;

        public string FwDir { get { return Path.Combine(Dir, "Firmwares"); } }

        /// <summary>
        /// The installed copy, made once per process: PathService (which finds Metabase.zip and
        /// the RC5 service next to the program) can be pointed at one program folder only.
        /// </summary>
        public static string InstalledDir { get { return Installed.Value; } }

        static readonly Lazy<string> Installed = new Lazy<string>(() =>
        {
            string bin = null;
            for (var d = new DirectoryInfo(Path.GetDirectoryName(typeof(Rc5Station).Assembly.Location)); d != null && bin == null; d = d.Parent)
            {
                var p = Path.Combine(d.FullName, "Psi", "bin", "Debug");
                if (File.Exists(Path.Combine(p, "Psi.exe"))) bin = p;
            }
            Assert.NotNull(bin);
            var dir = Path.Combine(Path.GetTempPath(), "psi-station-" + Guid.NewGuid().ToString("N"));
            CopyDir(bin, dir);
            File.WriteAllText(Path.Combine(dir, "CommSrv", "RC5Units.xml"), Units);
            PathService.Init(Path.Combine(dir, "Psi.exe"));
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { Directory.Delete(dir, true); } catch (Exception) { } };
            return dir;
        });

        public Rc5Station()
        {
            Dir = InstalledDir;
            var cfg = Path.Combine(Dir, "Psi.exe.config");
            File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("127.0.0.1:8540", "127.0.0.1:" + FreePort()));
            UseConfig(cfg);
            Environment.SetEnvironmentVariable("TELCOMMS_PORT", FreePort().ToString());

            Directory.CreateDirectory(FwDir);
            WritePackWithoutVersionString(Path.Combine(FwDir, "RC5_2.76.bin"), new Version(2, 76, 0));

            Meta = PathService.LoadMetabase(null, eLangs.EN, true, null, null, null);
        }

        /// <summary>Makes the given file this process's configuration (the runner runs without app domains).</summary>
        static void UseConfig(string config)
        {
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            setup.ConfigurationFile = config;
            var cm = typeof(System.Configuration.ConfigurationManager);
            var sysField = cm.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).First(o => o.FieldType.Name == "IInternalConfigSystem");
            sysField.SetValue(null, Activator.CreateInstance(cm.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
        }

        /// <summary>
        /// A pack whose header carries the MPM version as major.minor only (no version string), as
        /// older packs do: RC5FirmwarePack reads it as a three-part version, which Psi compares
        /// with the unit's firmware on three parts.
        /// </summary>
        static void WritePackWithoutVersionString(string path, Version mpm)
        {
            CMFwUpdater.Tests.FirmwarePackFile.Write(path, mpm, new Version(1, 5), new Version(1, 3), false);
        }

        // Each port once in this process: two ports asked for in a row may otherwise be the same, just released.
        static readonly System.Collections.Generic.HashSet<int> GivenPorts = new System.Collections.Generic.HashSet<int>();
        static int FreePort()
        {
            int p;
            bool given;
            do
            {
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                p = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                lock (GivenPorts) given = !GivenPorts.Add(p);
            }
            while (given);
            return p;
        }

        static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (var d in Directory.GetDirectories(from)) CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
        }

        /// <summary>
        /// Runs the steps of the product's workplace through ProcessorRC5 on a BackgroundWorker as
        /// ctrlPsi does; the operator's answers come from answer. Returns the run's XML step log.
        /// </summary>
        public StepProgress[] Run(PsiStartArgs args, Func<string, MessageBoxButtons, DialogResult> answer, List<string> dialogs)
        {
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var p = new ProcessorRC5(Path.Combine(Dir, "Logs"), Path.Combine(Dir, "psi_db"), worker, Meta, eLangs.EN);
            var done = new ManualResetEvent(false);
            Exception error = null;
            worker.DoWork += (s, e) => p.Start(args);
            worker.ProgressChanged += (s, e) =>
            {
                var rq = e.UserState as DialogRequest;
                if (rq == null) return;
                lock (dialogs) dialogs.Add(rq.Message);
                p.SetDialogResult(answer(rq.Message, rq.Buttons));
            };
            worker.RunWorkerCompleted += (s, e) => { error = e.Error; done.Set(); };
            var ctx = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try { worker.RunWorkerAsync(); }
            finally { SynchronizationContext.SetSynchronizationContext(ctx); }
            Assert.True(done.WaitOne(TimeSpan.FromMinutes(3)), "the run did not end");
            Assert.Null(error);
            try { return StepProgress.LoadLog(p.XmlLogPath); }
            catch (InvalidOperationException e) { throw new Exception(File.ReadAllText(p.XmlLogPath), e); }
        }

        public void Dispose()
        {
            OBDETO.AllDevices.RC5.RC5Session.StopWCFService(null, eLangs.EN);
        }
    }

    /// <summary>
    /// Test runs through Psi's own processor (and ctrlPsi for Finish) against the RC5 comms stand-in;
    /// the unit's state (Units) also carries the currents and voltages workplace 3 reads.
    /// </summary>
    [Collection("Psi station")]
    public class PsiRunTests : IClassFixture<Rc5Station>, IClassFixture<AisuikStandIn>
    {
        readonly Rc5Station _st;
        readonly AisuikStandIn _db;

        public PsiRunTests(Rc5Station st, AisuikStandIn db)
        {
            _st = st;
            _db = db;
        }

        PsiStartArgs Args(int workplace, string fwVer)
        {
            var product = new CswProductInfo
            {
                SerialNum = "RC5-0001", FwVer = fwVer, FwDir = _st.FwDir, VPart = 10, UmbL = 7,
                IX1 = 2.5, IX2 = 2.5, IX3 = 2.5, IXn = 1.5, UX1 = 0.25, UX2 = 0.25, UX3 = 0.25, UX4 = 0.25, UX5 = 0.25, UX6 = 0.25,
            };
            return new PsiStartArgs(eDevSeries.RC5, workplace, product, new CswUser { ShortName = "Ivanov" }, null);
        }

        static string Trace(StepProgress[] log)
        {
            return string.Join("\n", log.Select(o => o.StepType + " " + o.State + " " + o.Message + " " + o.Error));
        }

        // Workplace 2: the unit runs 2.75, so the product's pack 2.76 is flashed (the step waits for
        // the programmer's notices, reconnects and finds 2.76), then default settings are made and
        // written, the sensor coefficients of the product are written, and the unit is cleaned up.
        [Fact]
        public void Workplace2_FirmwareSettingsCoeffsCleanup_Succeed()
        {
            var dialogs = new List<string>();
            var log = _st.Run(Args(2, "2.76"), (m, b) => DialogResult.OK, dialogs);
            var last = log.Last();
            Assert.True(last.Final && last.State == eCMTaskState.Success, Trace(log));
            // flashed on the first attempt, confirmed on the second
            Assert.Contains(log, o => o.StepType == eStepType.UploadFirmware && o.State == eCMTaskState.Success && o.Attempt == 2);
            Assert.Contains(log, o => o.StepType == eStepType.UploadOSMCoeffs && o.State == eCMTaskState.Success);
            Assert.Empty(dialogs);
        }

        // Workplace 3: the operator confirms each RETOM prompt (a measurement that never came would
        // ask Retry/Cancel: cancelled), the unit reports 100 A and 3 kV, the protection test reads the
        // unit's settings, changes group 1 and writes it back, then switches the protection.
        [Fact]
        public void Workplace3_CurrentsProtectionVoltages_Succeed()
        {
            var dialogs = new List<string>();
            var log = _st.Run(Args(3, "2.76"), (m, b) => b == MessageBoxButtons.RetryCancel ? DialogResult.Cancel : DialogResult.OK, dialogs);
            var last = log.Last();
            Assert.True(last.Final && last.State == eCMTaskState.Success, Trace(log));
            // start, connect and done prompts: RETOM-21 1 + 3 + 2, protection 3, RETOM-6000 1 + 6 + 6
            Assert.Equal(22, dialogs.Count);
        }

        // A workplace 1 run through ctrlPsi on the window's thread, as the program runs it: the
        // control takes every record (its step grid grows with each step) up to the final one, and
        // Finish writes the result to AISUiK and copies both logs to the product's LogsDir.
        [Fact]
        public void Finish_WritesTheResultAndCopiesTheLogs()
        {
            var args = Args(1, "2.76");
            args.Product.LogsDir = Path.Combine(_db.Dir, "AisuikLogs");
            // ctrlPsi's worker reports to the window's thread, as in the program (the runner's own
            // context would run its handlers on other threads).
            var ctx = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var form = new Form();
            bool passed = false;
            try
            {
                var ctrl = new ctrlPsi { Dock = DockStyle.Fill };
                form.Controls.Add(ctrl);
                form.Show();
                ctrl.Init(args, Path.Combine(_st.Dir, "Logs"), Path.Combine(_st.Dir, "psi_db"), _st.Meta, eLangs.EN, false);
                ctrl.Start();
                var end = DateTime.Now.AddMinutes(3);
                while (!ctrl.IsMainStateFinal)
                {
                    if (DateTime.Now >= end)
                    {
                        var memo = (DevExpress.XtraEditors.MemoEdit)typeof(ctrlPsi).GetField("memoLog", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ctrl);
                        var proc = (ProcessorBase)typeof(ctrlPsi).GetField("Processor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ctrl);
                        Assert.True(false, "the run did not end: " + memo.Text + "\n" + File.ReadAllText(proc.TextLogPath));
                    }
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                var processor = (ProcessorBase)typeof(ctrlPsi).GetField("Processor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ctrl);
                passed = StepProgress.LoadLog(processor.XmlLogPath).Last().State == eCMTaskState.Success;
                var bFinish = (DevExpress.XtraEditors.SimpleButton)typeof(ctrlPsi).GetField("bFinish", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ctrl);
                bFinish.PerformClick();
            }
            finally
            {
                form.Dispose();
                SynchronizationContext.SetSynchronizationContext(ctx);
            }
            var results = System.Xml.Linq.XDocument.Load(_db.ResultsPath).Root.Elements("Result");
            // The outcome of the run (pass, or the step that failed) is written either way.
            Assert.Contains(results, r => (string)r.Attribute("Workplace") == "1" && (string)r.Attribute("IDErr") == (passed ? "0" : "1") && (string)r.Attribute("IntMan") == "Ivanov");
            string name = passed ? "RC5-0001_WP1_OK" : "RC5-0001_WP1_FAIL";
            Assert.True(File.Exists(Path.Combine(args.Product.LogsDir, name + ".xml")));
            Assert.True(File.Exists(Path.Combine(args.Product.LogsDir, name + ".log")));
        }
    }
}
