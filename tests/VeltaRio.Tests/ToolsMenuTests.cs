using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBDETO.UI.SysState;
using OBDETO.UI.TCC;
using OBDETO.UI.UDDG;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>The Tools menu of frmMain: library editors, the RC5 Linux updater and the VALVIZO generator.</summary>
    [Collection("ui")]
    public class ToolsMenuTests
    {
        [Fact] public void LibraryEditorsAndRC5LinuxUpdaterOpenOnceEach() { Ui.RunInOwnDomain(typeof(ToolsMenuTests), nameof(Editors)); }
        [Fact]
        public void SystemStatePresetsOpenOnce() { Ui.RunInOwnDomain(typeof(ToolsMenuTests), nameof(SysStatePresets)); }
        [Fact] public void TestSequenceGeneratorIsStartedWithTheLanguage() { Ui.RunInOwnDomain(typeof(ToolsMenuTests), nameof(Valvizo)); }

        static System.Collections.Generic.List<string> errors;

        static T[] Open<T>() where T : Form { return Application.OpenForms.OfType<T>().ToArray(); }

        /// <summary>Clicks the item twice: the first click opens one window, the second brings it to front.</summary>
        static T OpensOnce<T>(frmMain f, string handler) where T : Form
        {
            Ui.Invoke(f, handler);
            Ui.Pump(500);
            Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            var w = Assert.Single(Open<T>());
            Assert.True(w.Visible);
            Ui.Invoke(f, handler);
            Ui.Pump(200);
            Assert.Same(w, Assert.Single(Open<T>()));
            return w;
        }

        static void Editors()
        {
            var f = Ui.StartMain();
            errors = UiDialogs.CatchErrors();
            try
            {
                var tcc = OpensOnce<frmTCCLibrary>(f, "bbiTCCLibraryEditor_ItemClick");
                UiDialogs.Shot("tcc-library");
                tcc.Close();
                var uddg = OpensOnce<frmUDDGSamplesLibrary>(f, "bbiUDDGLibraryEditor_ItemClick");
                UiDialogs.Shot("uddg-library");
                uddg.Close();
                var rc5 = OpensOnce<frmRC5LinuxUpdate>(f, "bbiRC5LinuxUpdater_ItemClick");
                UiDialogs.Shot("rc5-linux-updater");
                rc5.Close();
            }
            finally { Ui.Close(f); }
        }

        static void SysStatePresets()
        {
            var f = Ui.StartMain();
            errors = UiDialogs.CatchErrors();
            try
            {
                OpensOnce<frmSysStatePresetLibrary>(f, "bbiSysStatePresetLibrary_ItemClick").Close();
            }
            finally { Ui.Close(f); }
        }

        /// <summary>The process ids of this process's children.</summary>
        static string[] Children()
        {
            return Directory.GetDirectories("/proc/self/task")
                .SelectMany(o => File.ReadAllText(Path.Combine(o, "children")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
        }

        static void Valvizo()
        {
            // The program's own output folder, where the build puts VALVIZO\VALVIZO.exe beside VeltaRio.exe.
            var exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "..", "..", "..", "..", "VeltaRio", "bin", "Debug", "VeltaRio.exe"));
            OBDETO.Data.PathService.Init(exe);
            var f = Ui.StartMain();
            try
            {
                // The generator is a WPF program, which Mono cannot run (it exits at once), so the
                // new child process is caught as soon as it is there.
                var before = Children();
                Ui.Invoke(f, "bbiTestSequenceGenerator_ItemClick");
                string pid = null, cmd = null;
                var sw = Stopwatch.StartNew();
                while (cmd == null && sw.Elapsed.TotalSeconds < 10)
                    foreach (var p in Children().Except(before))
                    {
                        // A child between fork and exec shows no command line yet.
                        try { var c = File.ReadAllText("/proc/" + p + "/cmdline").Replace('\0', ' '); if (c.Contains("VALVIZO")) { cmd = c; pid = p; } }
                        catch (IOException) { }
                    }
                Assert.Contains(Path.Combine(OBDETO.Data.PathService.VALVIZODir, "VALVIZO.exe") + " lang:en", cmd);
                try { Process.GetProcessById(int.Parse(pid)).Kill(); } catch (Exception) { }
            }
            finally { Ui.Close(f); }
        }
    }
}
