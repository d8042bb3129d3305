using System;
using System.IO;
using System.Text;

namespace App.Logging
{
  /// <summary>
  /// Application log: one text file in the application's data folder, one timestamped line per
  /// Write. Before Init, or when Init was given a_bEnabled = false, Write does nothing.
  /// </summary>
  public static class AppLog
  {
    public const string LogFileName = "VALVIZO.log";
    /// <summary>A log grown past this size is moved to VALVIZO.log.old at Init.</summary>
    const long MaxLogSize = 1024 * 1024;

    static readonly object _lock = new object();
    static string _sLogPath;

    public static void Init(string a_sDir, bool a_bEnabled)
    {
      lock (_lock)
      {
        _sLogPath = null;
        if (!a_bEnabled || string.IsNullOrEmpty(a_sDir))
          return;
        try
        {
          Directory.CreateDirectory(a_sDir);
          string path = Path.Combine(a_sDir, LogFileName);
          FileInfo fi = new FileInfo(path);
          if (fi.Exists && fi.Length > MaxLogSize)
          {
            string old = path + ".old";
            if (File.Exists(old))
              File.Delete(old);
            File.Move(path, old);
          }
          _sLogPath = path;
        }
        catch (Exception)
        {
          // A log that cannot be opened leaves the program running without one.
          _sLogPath = null;
        }
      }
    }

    /// <summary>
    /// a_sMsg with {0}-style placeholders is formatted with a_Args; otherwise the arguments are
    /// appended to it, as in Write("Step(). ", ex.Message).
    /// </summary>
    public static void Write(string a_sMsg, params object[] a_Args)
    {
      string text = a_sMsg ?? string.Empty;
      if (a_Args != null && a_Args.Length > 0)
      {
        if (text.Contains("{0"))
        {
          try { text = string.Format(text, a_Args); }
          catch (FormatException) { text = text + string.Join(" ", a_Args); }
        }
        else
          text = text + string.Join(" ", a_Args);
      }
      lock (_lock)
      {
        if (_sLogPath == null)
          return;
        try
        {
          File.AppendAllText(_sLogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + text + Environment.NewLine,
            Encoding.UTF8);
        }
        catch (Exception)
        {
        }
      }
    }
  }
}
