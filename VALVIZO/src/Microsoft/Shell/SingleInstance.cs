// Stand-in for Microsoft.Shell.SingleInstance<TApplication> (the public WPF single-instance sample). It
// lives in this part, beside the ISingleInstanceApp interface the part holds. Instead of the sample's
// remoting channel it uses a named mutex and a named event: a second instance signals the first one,
// which brings its window forward through SignalExternalCommandLineArgs.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;

namespace Microsoft.Shell
{
  public static class SingleInstance<TApplication> where TApplication : Application, ISingleInstanceApp
  {
    static Mutex _Mutex;
    static EventWaitHandle _Signal;
    static RegisteredWaitHandle _Wait;

    /// <summary>
    /// True for the first instance. A later one signals the first with its arguments unused and
    /// gets false.
    /// </summary>
    public static bool InitializeAsFirstInstance(string uniqueName)
    {
      string user = Environment.UserName;
      bool bFirst;
      _Mutex = new Mutex(true, uniqueName + user, out bFirst);
      string evName = uniqueName + user + "_Signal";
      if (bFirst)
      {
        _Signal = new EventWaitHandle(false, EventResetMode.AutoReset, evName);
        _Wait = ThreadPool.RegisterWaitForSingleObject(_Signal, (s, t) => ActivateFirstInstance(), null, -1, false);
      }
      else
      {
        try
        {
          using (EventWaitHandle ev = EventWaitHandle.OpenExisting(evName))
            ev.Set();
        }
        catch (WaitHandleCannotBeOpenedException)
        {
        }
        _Mutex.Dispose();
        _Mutex = null;
      }
      return bFirst;
    }

    public static void Cleanup()
    {
      if (_Wait != null)
      {
        _Wait.Unregister(null);
        _Wait = null;
      }
      if (_Signal != null)
      {
        _Signal.Dispose();
        _Signal = null;
      }
      if (_Mutex != null)
      {
        _Mutex.ReleaseMutex();
        _Mutex.Dispose();
        _Mutex = null;
      }
    }

    static void ActivateFirstInstance()
    {
      Application app = Application.Current;
      if (app == null)
        return;
      app.Dispatcher.BeginInvoke((Action)(() =>
      {
        ISingleInstanceApp sia = app as ISingleInstanceApp;
        if (sia != null)
          sia.SignalExternalCommandLineArgs(new List<string>(Environment.GetCommandLineArgs()));
      }));
    }
  }
}
