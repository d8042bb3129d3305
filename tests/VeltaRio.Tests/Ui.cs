using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;

namespace VeltaRio.Tests
{
    /// <summary>
    /// Drives VeltaRio's own forms as a user does: frmMain made and shown as Program.Main makes it, its
    /// menu handlers called as the menu calls them, and its modal dialogs answered while they are open.
    /// </summary>
    static class Ui
    {
        static readonly Assembly App = typeof(frmMain).Assembly;

        public static void Init()
        {
            if (!PathService.IsInitialized)
                PathService.Init(Path.Combine(Path.GetDirectoryName(App.Location), "VeltaRio.exe"));
            Thread.CurrentThread.CurrentUICulture = eLangs.EN.ToCulture();
        }

        /// <summary>The program's user settings (VeltaRio.Properties.Settings.Default).</summary>
        public static object Settings
        {
            get { return App.GetType("VeltaRio.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>
        /// The records the recloser's sessions have written to their log files (each record is written
        /// there before the dispatcher thread adds it to r.ConnLog, unlocked), read without keeping a
        /// session from appending; a record not yet written to its end is left out.
        /// </summary>
        public static ConnLogRec[] SessionLog(RecloserNode r)
        {
            return Directory.GetFiles(r.GetSpecialDir(eWellknownObjects.ConnLog), "*." + RecloserNode.CONNLOG_EXT).SelectMany(path =>
            {
                using (var s = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                {
                    var recs = s.ReadToEnd().Split(new[] { "</ConnLogRec>" }, StringSplitOptions.None);
                    return recs.Take(recs.Length - 1).Select(o => Helper.DeserializeFromString<ConnLogRec>(o.Trim() + "</ConnLogRec>"));
                }
            }).ToArray();
        }

        public static void SetSetting(string name, object value)
        {
            Settings.GetType().GetProperty(name).SetValue(Settings, value);
        }

        public static T GetSetting<T>(string name)
        {
            return (T)Settings.GetType().GetProperty(name).GetValue(Settings);
        }

        public static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "veltario-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>frmMain with the given databases in the settings, shown and loaded (Metabase and tree).</summary>
        public static frmMain StartMain(params string[] dbDirs)
        {
            Init();
            var dirs = new StringCollection();
            dirs.AddRange(dbDirs);
            SetSetting("DbDirs", dirs);
            var f = new frmMain();
            f.Show();
            WaitFor(() => Get(f, "Meta") != null && !((System.ComponentModel.BackgroundWorker)Get(f, "worker")).IsBusy, 60);
            Pump(300);
            return f;
        }

        class Runner : MarshalByRefObject
        {
            public string Run(string type, string method)
            {
                try
                {
                    typeof(Runner).Assembly.GetType(type).GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, null);
                    return null;
                }
                catch (TargetInvocationException e) { return e.InnerException.ToString(); }
            }
        }

        static object yaml;

        /// <summary>Runs a static test body in a new AppDomain (no entry assembly there); rethrows its failure.</summary>
        public static void RunInOwnDomain(Type type, string method)
        {
            // Mono crashes (SIGSEGV) when a second domain builds a YamlDotNet deserializer once the first one to do so is
            // unloaded; one built here first keeps its shared code alive
            if (yaml == null)
                yaml = new YamlDotNet.Serialization.DeserializerBuilder().Build();
            var domain = AppDomain.CreateDomain(method, null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var r = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
                var error = r.Run(type.FullName, method);
                if (error != null)
                    throw new Exception(error);
            }
            finally { AppDomain.Unload(domain); }
        }

        public static void Close(Form f)
        {
            // frmMain asks nothing on close when no device is connected.
            f.Close();
            f.Dispose();
        }

        public static object Get(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (p != null) return p.GetValue(o);
                var fi = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        /// <summary>Calls a handler the way its menu item or control does.</summary>
        public static void Invoke(object o, string handler, params object[] args)
        {
            MethodInfo m = null;
            for (var t = o.GetType(); m == null && t != null; t = t.BaseType)
                m = t.GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (args.Length == 0) args = new object[m.GetParameters().Length];
            try { m.Invoke(o, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        /// <summary>Answers the next dialog of type T once it is open (runs inside its modal loop).</summary>
        public static void WhenOpen<T>(Action<T> answer) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.OfType<T>().FirstOrDefault(o => o.Visible);
                if (dlg == null) return;
                timer.Stop();
                timer.Dispose();
                answer(dlg);
            };
            timer.Start();
        }

        public static void Pump(int ms)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void WaitFor(Func<bool> done, int seconds)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.Elapsed.TotalSeconds > seconds)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
