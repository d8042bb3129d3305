/*
 * Writes messages to the console and to one log file per run. Init must run first: it sets LogPath
 * from the given directory, or from the executable's folder when that is empty. Until Init runs,
 * the file write fails and is silently dropped. The optional timestamp prefix is the long time
 * string followed by two spaces.
 */
using System;
using System.IO;
using System.Reflection;
using CYDENOR.Common;
using OBDETO.Localization;

namespace CMFwUpdater
{
    class Logger
    {
        private static string logPath;

        public static string LogPath
        {
            get { return Logger.logPath; }
            private set { Logger.logPath = value; }
        }

        public static void Init(string logDir)
        {
            // CodeBase is a file URI, and LocalPath turns it into an ordinary path to the running
            // executable.
            var file = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath;
            LogPath = GetLogPath(logDir, file);
        }

        private static string GetLogPath(string logDir, string exePath)
        {
            if (Helper.IsEmpty(logDir))
            {
                logDir = Path.GetDirectoryName(exePath);
            }
            if (!Directory.Exists(logDir))
            {
                Directory.CreateDirectory(logDir);
            }
            // The file name is taken from the moment of Init as
            // day.month.year_hour-minute-second.log, so two runs started in the same second share
            // one file.
            var path = Path.Combine(logDir, Helper.Fill("{0}.log", DateTime.Now.ToString("dd.MM.yyyy_HH-mm-ss")));
            return path;
        }

        public static void Log(string msg,bool time=true)
        {
            if (time)
            {
                msg = Helper.Fill("{0}  {1}", DateTime.Now.ToLongTimeString(), msg);
            }

            Console.WriteLine(msg);
            try
            {
                // A failed append is swallowed, including one with a null LogPath. The console
                // copy has already been printed.
                File.AppendAllText(LogPath, msg + Environment.NewLine);
            }catch(Exception)
            {
            }
        }


        /// <summary>
        /// A call with a single string argument after the format resolves here rather than to the
        /// bool overload, so it is always timestamped.
        /// </summary>
        public static void Log(string format,params object[] arg)
        {
            Log(Helper.Fill( format, arg) ,true );
        }

        public static void Log(bool error,eLangs lang,string format,params object[] arg)
        {
            var msg = "";
            if (error)
            {
                msg += Helper.Fill( "{0}  :", T.ErrWndText.Get(lang).ToUpper() );
            }
            msg += Helper.Fill(format, arg);
            Logger.Log(msg, true);
        }
    }
}
