using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VeltaRio.Tests
{
    /// <summary>
    /// Answers the standard dialogs frmMain opens (message boxes, file dialogs) while they are open,
    /// and takes a screenshot of the Xvfb screen when VELTARIO_SHOTS names a folder.
    /// </summary>
    static class UiDialogs
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static void WhenOpen(Func<Form, bool> match, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && match(o));
                if (dlg == null) return;
                timer.Stop();
                timer.Dispose();
                answer(dlg);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with the given button; hands its text to seen.</summary>
        public static void WhenMessageBox(DialogResult answer, Action<string> seen = null)
        {
            WhenOpen(o => o.GetType().Name == "MessageBoxForm", f =>
            {
                if (seen != null)
                    seen((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                f.DialogResult = answer;
            });
        }

        /// <summary>Types the path into the file dialog once it is open and presses its Open/Save button.</summary>
        public static void WhenFileDialog(FileDialog fd, string path)
        {
            var form = typeof(FileDialog).GetField("form", Any);
            WhenOpen(o => o == form.GetValue(fd), f =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(fd)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(fd)).PerformClick();
            });
        }

        /// <summary>
        /// Closes every error window (frmError) the program shows from now on and returns the
        /// list its messages and details land in, so a test can assert that none was shown.
        /// </summary>
        public static System.Collections.Generic.List<string> CatchErrors()
        {
            var seen = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.OfType<OBDETO.UI.frmError>().Where(o => o.Visible).ToArray())
                {
                    seen.Add(string.Join(Environment.NewLine, new[] { "lblMessage", "meDetails" }.Select(n => ((Control)typeof(OBDETO.UI.frmError).GetField(n, Any).GetValue(f)).Text)));
                    f.Close();
                }
            };
            timer.Start();
            return seen;
        }

        public static void Shot(string name)
        {
            var dir = Environment.GetEnvironmentVariable("VELTARIO_SHOTS");
            if (string.IsNullOrEmpty(dir)) return;
            Ui.Pump(500);
            using (var p = Process.Start("import", "-window root \"" + Path.Combine(dir, name + ".png") + "\""))
                p.WaitForExit();
        }
    }
}
