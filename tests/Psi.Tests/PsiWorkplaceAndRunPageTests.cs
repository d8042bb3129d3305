using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using Xunit;

namespace Psi.Tests
{
    /// <summary>
    /// Workplace 2's sensor coefficients, the options kept over a restart, and the run page (its
    /// buttons at the window's size, the state icons, the message box buttons).
    /// </summary>
    [Collection("Psi station")]
    public class PsiWorkplaceAndRunPageTests : IClassFixture<PsiWorkplaceAndRunPageTests.Station>, IClassFixture<AisuikStandIn>
    {
        /// <summary>
        /// The Psi station of these tests; the structure cache that its metabase load fills is
        /// cleared before and after, as the station of another class loads it again in this process.
        /// </summary>
        public sealed class Station : IDisposable
        {
            public readonly Rc5Station St;
            public Station() { StructTreeCache.Clear(); St = new Rc5Station(); }
            public void Dispose() { St.Dispose(); StructTreeCache.Clear(); }
        }

        readonly Rc5Station _st;

        public PsiWorkplaceAndRunPageTests(Station st, AisuikStandIn db)
        {
            _st = st.St;
        }

        PsiStartArgs Args(int workplace, string fwVer, string fwDir)
        {
            var product = new CswProductInfo
            {
                SerialNum = "RC5-0001", FwVer = fwVer, FwDir = fwDir, VPart = 10, UmbL = 7,
                IX1 = 2.5, IX2 = 2.5, IX3 = 2.5, IXn = 1.5, UX1 = 0.25, UX2 = 0.25, UX3 = 0.25, UX4 = 0.25, UX5 = 0.25, UX6 = 0.25,
            };
            return new PsiStartArgs(eDevSeries.RC5, workplace, product, new CswUser { ShortName = "Ivanov" }, null);
        }

        static string Trace(StepProgress[] log)
        {
            return string.Join("\n", log.Select(o => o.StepType + " " + o.State + " " + o.Message + " " + o.Error));
        }

        // Workplace 2 writes the product's sensor coefficients into the unit: the system settings
        // read back after the step's upload hold Ia 2.5.
        [Fact]
        public void Workplace2_CoefficientsReadBackFromTheUnit()
        {
            var log = _st.Run(Args(2, "2.76", _st.FwDir), (m, b) => DialogResult.OK, new System.Collections.Generic.List<string>());
            Assert.True(log.Last().Final && log.Last().State == eCMTaskState.Success, Trace(log));
            var rec = OBDETO.Automation.ObdetoDB.Create(Path.Combine(_st.Dir, "psi_db"), null, eLangs.EN).GetAllReclosers().Single();
            Assert.Equal(2.5, Convert.ToDouble(rec.GetLastReadSetting("Sys.System.ME.IaCoefficient")));
        }

        // Workplace 1 with a pack that carries its version string (2.77.1.0): flashed once, and the
        // unit that comes back reports that version, so the step confirms on its second attempt.
        [Fact]
        public void Workplace1_PackWithVersionStringConfirmedAfterOneFlash()
        {
            var dir = Path.Combine(_st.Dir, "FwWithString");
            Directory.CreateDirectory(dir);
            CMFwUpdater.Tests.FirmwarePackFile.Write(Path.Combine(dir, "RC5_2.77.1.bin"), new Version(2, 77, 1), new Version(1, 5), new Version(1, 3));
            var log = _st.Run(Args(1, "2.77", dir), (m, b) => DialogResult.OK, new System.Collections.Generic.List<string>());
            Assert.True(log.Last().Final && log.Last().State == eCMTaskState.Success, Trace(log));
            Assert.Contains(log, o => o.StepType == eStepType.UploadFirmware && o.State == eCMTaskState.Success && o.Attempt == 2);
        }

        // Tools > Options, OK: the workplace, language and log folder are read back from the user's
        // settings file, as the next start reads them.
        [Fact]
        public void ToolsOptions_KeptOverARestart()
        {
            var s = Properties.Settings.Default;
            int wp = s.Workplace; string lang = s.Language; string logDir = s.LogDir; object db = s["ConnectionStringAISUiK"];
            var ops = AisuikDb.GetProductionOperations();
            // Psi's settings are read and written with Psi.exe.config as the program's own
            // configuration (the file provider takes the entry assembly's, here the runner's).
            var impl = typeof(LocalFileSettingsProvider).GetField("impl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(s.Providers.Cast<SettingsProvider>().Single());
            s.Reload();
            var map = (ExeConfigurationFileMap)impl.GetType().GetField("exeMapCurrent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(impl);
            string exeConfig = map.ExeConfigFilename;
            map.ExeConfigFilename = Path.Combine(Rc5Station.InstalledDir, "Psi.exe.config");
            try
            {
                using (var f = new frmOptions(ops, eLangs.EN))
                {
                    f.Show();
                    Get<ComboBox>(f, "cbWorkplace").SelectedIndex = 2;
                    Get<ComboBox>(f, "cbLanguage").SelectedItem = eLangs.EN;
                    Get<TextBox>(f, "teLogDir").Text = "/tmp/psi-logs-kept";
                    Get<Button>(f, "bOK").PerformClick();
                }
                s.Reload();
                Assert.Equal(3, s.Workplace);
                Assert.Equal("EN", s.Language);
                Assert.Equal("/tmp/psi-logs-kept", s.LogDir);
            }
            finally
            {
                s.Workplace = wp; s.Language = lang; s.LogDir = logDir;
                s.Save();
                map.ExeConfigFilename = exeConfig;
                s["ConnectionStringAISUiK"] = db;
            }
        }

        /// <summary>
        /// ctrlPsi on the run tab of a main window of its designed size, after the run's last record
        /// (a success): Finish is shown.
        /// </summary>
        void WithFinishedRun(Action<ctrlPsi> check)
        {
            using (var form = new Form { ClientSize = new Size(784, 660) })
            {
                var ctrl = new ctrlPsi { Dock = DockStyle.Fill };
                form.Controls.Add(ctrl);
                form.Show();
                ctrl.Init(Args(1, "2.76", _st.FwDir), Path.Combine(_st.Dir, "Logs"), Path.Combine(_st.Dir, "psi_db"), _st.Meta, eLangs.EN, false);
                var step = new Step(eStepType.UploadAllSettings, 1);
                step.SetInProgress(); step.SetSuccess();
                var handler = typeof(ctrlPsi).GetMethod("worker_ProgressChanged", BindingFlags.Instance | BindingFlags.NonPublic);
                handler.Invoke(ctrl, new object[] { null, new ProgressChangedEventArgs(100, new StepProgress(step, null, null, true)) });
                Application.DoEvents();
                check(ctrl);
            }
        }

        [Fact]
        public void RunPage_FinishInsideTheWindow()
        {
            WithFinishedRun(ctrl =>
            {
                var bFinish = Get<Control>(ctrl, "bFinish");
                Assert.True(bFinish.Visible);
                Assert.True(ctrl.ClientRectangle.Contains(ctrl.RectangleToClient(bFinish.RectangleToScreen(bFinish.ClientRectangle))));
            });
        }

        [Fact]
        public void RunPage_StepStateShownAsItsIcon()
        {
            WithFinishedRun(ctrl =>
            {
                var grid = Get<Control>(ctrl, "gcStep").Controls.OfType<DataGridView>().Single();
                var cell = grid.Rows[0].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == "StateImg");
                var icon = Assert.IsAssignableFrom<Bitmap>(cell.FormattedValue);
                Assert.Contains(Enumerable.Range(0, 16 * 16), i => icon.GetPixel(i % 16, i / 16).A > 0); // drawn, not blank
            });
        }

        // Psi in Russian: the message box buttons read the texts of the editors' localizer that Psi activates.
        [Fact]
        public void MessageBox_ButtonsReadTheLocalizersTexts()
        {
            DevExpress.XtraEditors.Controls.Localizer.Active = new OBDETO.UI.DevExLocalizers.MyEditorsLocalizer(eLangs.RU);
            try
            {
                using (var f = new MyMessageBoxForm())
                {
                    var text = typeof(MyMessageBoxForm).GetMethod("GetButtonText", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.Equal(new[] { "&\u041e\u041a", "\u041e\u0442\u043c\u0435\u043d\u0430", "&\u0414\u0430", "&\u041d\u0435\u0442" },
                        new[] { DialogResult.OK, DialogResult.Cancel, DialogResult.Yes, DialogResult.No }.Select(o => (string)text.Invoke(f, new object[] { o })));
                }
            }
            finally { DevExpress.XtraEditors.Controls.Localizer.Active = new OBDETO.UI.DevExLocalizers.MyEditorsLocalizer(eLangs.EN); }
        }

        static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }
    }
}
