using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYDENOR.Common;
using Xunit;

// The run tests switch this process's configuration and PathService, which the screens use too.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Psi.Tests
{
    /// <summary>
    /// The Tools of Psi's main window (Logs, Options, About) under Xvfb, in the installed copy's
    /// folder (explorer.exe beside Psi.exe); Options lists the production operations of the
    /// AISUiK stand-in.
    /// </summary>
    [Collection("Psi station")]
    public class PsiScreenTests : IClassFixture<AisuikStandIn>
    {
        public PsiScreenTests()
        {
            Environment.CurrentDirectory = Rc5Station.InstalledDir;
        }

        static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        [Fact]
        public void ToolsLogs_OpensTheLogFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "psi-logs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string old = Properties.Settings.Default.LogDir;
            Properties.Settings.Default.LogDir = dir;
            try
            {
                // The handler reads only the LogDir setting (the window's constructor needs Psi.exe as
                // the entry assembly for its version header, which a test runner is not).
                var f = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmMain));
                Call(f, "bbiLogs_ItemClick", null, null);
                // The explorer stand-in beside Psi.exe shows the folder; found by its command line.
                Process shown = null;
                var end = DateTime.Now.AddSeconds(20);
                while (shown == null && DateTime.Now < end)
                {
                    foreach (var p in Directory.GetDirectories("/proc"))
                    {
                        int pid;
                        if (!int.TryParse(Path.GetFileName(p), out pid)) continue;
                        try
                        {
                            var cmd = File.ReadAllText(Path.Combine(p, "cmdline"));
                            if (cmd.Contains("explorer.exe") && cmd.Contains(dir)) shown = Process.GetProcessById(pid);
                        }
                        catch (Exception) { }
                    }
                    System.Threading.Thread.Sleep(200);
                }
                Assert.NotNull(shown);
                shown.Kill();
            }
            finally
            {
                Properties.Settings.Default.LogDir = old;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ToolsOptions_SavesWorkplaceLanguageAndLogFolder()
        {
            var s = Properties.Settings.Default;
            int wp = s.Workplace; string lang = s.Language; string logDir = s.LogDir;
            try
            {
                var ops = AisuikDb.GetProductionOperations();
                using (var f = new frmOptions(ops, eLangs.EN))
                {
                    f.Show();
                    var cbWorkplace = Get<ComboBox>(f, "cbWorkplace");
                    Assert.Equal("3 - PSI WP3", cbWorkplace.Items[2].ToString());
                    cbWorkplace.SelectedIndex = 2;
                    Get<ComboBox>(f, "cbLanguage").SelectedItem = eLangs.EN;
                    Get<TextBox>(f, "teLogDir").Text = "/tmp/psi-logs";
                    Get<Button>(f, "bOK").PerformClick();
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                }
                Assert.Equal(3, s.Workplace);
                Assert.Equal("EN", s.Language);
                Assert.Equal("/tmp/psi-logs", s.LogDir);
            }
            finally
            {
                s.Workplace = wp; s.Language = lang; s.LogDir = logDir;
                s.Save();
            }
        }

        [Fact]
        public void HelpAbout_TwoHeaderClicksRevealDeveloperMode()
        {
            using (var f = new frmAbout(null, eLangs.EN, false))
            {
                f.Show();
                var cb = Get<CheckBox>(f, "cbDevMode");
                Assert.False(cb.Visible);
                Call(f, "llHeader_Click", null, EventArgs.Empty);
                Assert.False(cb.Visible);
                Call(f, "llHeader_Click", null, EventArgs.Empty);
                Assert.True(cb.Visible);
                cb.Checked = true;
                Assert.True(f.DevMode);
            }
        }
    }
}
