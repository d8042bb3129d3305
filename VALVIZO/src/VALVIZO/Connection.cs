using System;
using System.Threading;
using NetConn;

namespace VALVIZO.BL
{
  /// <summary>
  /// The link to the host over the named pipe. Connect opens the pipe; when the pipe reports
  /// Connected (SetState(true)) the connection settings go to the host in a ConnectReq, and the
  /// host's Ping MPMConnAccept (SetState(true) again) ends the attempt. Messages are framed with
  /// MsgData; the pipe's events go to the callback given to the constructor.
  /// </summary>
  public class Connection : IConnection
  {
    public const string PipeName = "VALVIZO";
    public const int ConnTimeoutMs = 5000;

    AppStngs.ConnectionStngs _Stngs;
    readonly SendOrPostCallback _Cbk;
    INetConnClient _Client;
    readonly object _lock = new object();
    bool _bConnIsInProcess;
    bool _bConnReqSent;
    string _sPipeName = PipeName;

    /// <summary>True while a connection message box is on screen, so no second one is shown.</summary>
    public bool _bConnMessageIsShowing;

    public Connection(AppStngs.ConnectionStngs a_Stngs, SendOrPostCallback a_Cbk)
    {
      _Stngs = a_Stngs.Clone();
      _Cbk = a_Cbk;
    }

    /// <summary>The pipe's name; a test host may use its own.</summary>
    public string PipeNameInUse { get { return _sPipeName; } set { _sPipeName = value; } }

    public bool NetConnected { get; set; }
    public bool RCConnected { get; set; }
    public bool ConnIsInProcess { get { return _bConnIsInProcess; } }
    public bool RCSimActive { get; set; }

    public void Connect()
    {
      lock (_lock)
      {
        if (_Client != null)
          return;
        _bConnIsInProcess = true;
        _bConnReqSent = false;
        // Pipe events come back on the caller's context (the UI thread), or on a pool thread
        // when it has none.
        SynchronizationContext ctx = SynchronizationContext.Current ?? new SynchronizationContext();
        _Client = new NamedPipeConnClient(_sPipeName, ConnTimeoutMs, ctx, _Cbk);
      }
      _Client.Connect();
    }

    /// <summary>
    /// True: the pipe is up; the first call of an attempt sends the ConnectReq, a later one (the
    /// host's acceptance) ends the attempt. False: the link is down; the pipe is closed and every
    /// flag cleared.
    /// </summary>
    public void SetState(bool a_bConnected)
    {
      if (a_bConnected)
      {
        NetConnected = true;
        if (_bConnIsInProcess && !_bConnReqSent)
        {
          _bConnReqSent = true;
          SendFrame(MsgData.ConnectReq(_Stngs));
        }
        else
          _bConnIsInProcess = false;
        return;
      }
      bool bAttemptFailed = _bConnIsInProcess;
      NetConnected = false;
      RCConnected = false;
      RCSimActive = false;
      _bConnIsInProcess = false;
      _bConnReqSent = false;
      CloseClient(false);
      if (bAttemptFailed && !_bConnMessageIsShowing)
        ShowConnFailedMsg();
    }

    /// <summary>A connection attempt that ended without the host's acceptance is reported once.</summary>
    void ShowConnFailedMsg()
    {
      _bConnMessageIsShowing = true;
      Messages.ShowNotSetConnectionMsg(_Stngs.RCSerNum.ToString(), r => { _bConnMessageIsShowing = false; });
    }

    /// <summary>
    /// Tells the host the link ends (unless forced or never up) and closes the pipe; the flags are
    /// cleared as for SetState(false).
    /// </summary>
    public void Disconnect(bool a_bForce = false)
    {
      CloseClient(!a_bForce && NetConnected);
      NetConnected = false;
      RCConnected = false;
      RCSimActive = false;
      _bConnIsInProcess = false;
      _bConnReqSent = false;
    }

    /// <summary>New settings apply to the next connection; an open link is closed if they differ.</summary>
    public void ChangeSettings(AppStngs.ConnectionStngs a_constngs)
    {
      if (_Stngs.Equals(a_constngs))
        return;
      _Stngs = a_constngs.Clone();
      if (_Client != null)
        Disconnect(false);
    }

    /// <summary>Sends a sensor-simulator block (SensorSimStngs.Serialize) framed as SensorSimStngs.</summary>
    public void SendMsg(byte[] a_Data)
    {
      SendFrame(MsgData.Pack(MsgData.Type.SensorSimStngs, a_Data));
    }

    void SendFrame(byte[] a_Frame)
    {
      INetConnClient c = _Client;
      if (c != null)
        c.SendMsg(a_Frame);
    }

    void CloseClient(bool a_bSayBye)
    {
      INetConnClient c;
      lock (_lock)
      {
        c = _Client;
        _Client = null;
      }
      if (c == null)
        return;
      if (a_bSayBye)
      {
        c.SendMsg(MsgData.Pack(MsgData.Type.DisconnectReq, null));
        // Gives the worker one pass to write the goodbye before it stops.
        Thread.Sleep(100);
      }
      // Disconnect waits for the worker, which reports to the callback through Send; called from
      // within that callback it would wait on itself, so it then runs on a pool thread.
      ThreadPool.QueueUserWorkItem(_ => c.Disconnect());
    }
  }
}
