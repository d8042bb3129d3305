/*
 * Wires up the application at startup and then handles network traffic. Init opens the SQLite
 * settings database, loads the stored settings and applies them, creates the Connection, and
 * builds the main and chart view models. The Connection posts what it receives back to
 * NetConnDataRcvdCbk. Init must succeed before SetDataContextChartUC or SaveAppStngs are called,
 * because both use _IRCTSGVM and _AppStngs, which Init sets. Incoming packets need a two-byte 0xFF
 * prefix and are then dispatched on the type byte at index 2. They update the connection state and
 * pass the simulation mode and gas values to the view model.
 */
using App;
using App.Logging;
using C1.WPF;
using System;
using System.Threading;
using System.Windows;
using System.IO;
using System.Xml.Linq;

using VALVIZO.BL;

namespace VALVIZO
{
  public class VALVIZOMngr
  {
    //===========================================================
    #region Major operation modules
    //-----------------------------------------------------------
    private static VALVIZODb    _VALVIZODb;
    /// <summary>
    /// Stays null until a VALVIZOSignal packet of exactly 17 bytes is received.
    /// </summary>
    public   static Version   MPMVersion;

    private string            _sAppUserDataDir;
    private string            _sLangInfoPath;
    private IRCTSGVM          _IRCTSGVM;

    public AppStngs           _AppStngs;
    private IApp              _IApp;
    private Connection        _Connection;
    public Connection         Connection { get { return _Connection; } }

    //-----------------------------------------------------------
    public VALVIZOMngr(string a_sAppUserDataDir, string a_sLangInfoPath, IApp a_IApp)
    {
      _IApp = a_IApp;
      _sAppUserDataDir = a_sAppUserDataDir;
      _sLangInfoPath = a_sLangInfoPath;
    }//VALVIZOMngr

    //-----------------------------------------------------------
    /// <summary>
    /// App initialization, Main Window activation
    /// </summary>
    public bool Init(MainWnd a_MainWnd)
    {
      // On failure the application shuts down from the error box callback, and Init returns before
      // any connection or view model exists.
      if (!CreateVALVIZODb())
      {
        Messages.ShowErrorMsg("Msg_DbInitErr", (m) => { App.Current.Shutdown(); });
        return false;
      }

      //Load App Stngs from DB, apply Stngs to IApp
      if (LoadAppStngs())
        _IApp.ApplyAppStngs(_AppStngs);

      // _AppStngs is never null here, because LoadAppStngs creates it on both of its paths.
      _Connection = new Connection(_AppStngs.Connection, new SendOrPostCallback(NetConnDataRcvdCbk));

      AppInterfaces ifs = new AppInterfaces()
      {
        _ITSDb = _VALVIZODb,
        _ICon = _Connection,
        _IMainWnd = a_MainWnd,
        _ITestSeq = a_MainWnd._TestSeqUC
      };

      //VALVIZO VM
      _IRCTSGVM = new RCTSGVM(_AppStngs, ifs);
      a_MainWnd.DataContext = _IRCTSGVM;

      // Must follow the creation of _IRCTSGVM, which this call relies on.
      SetDataContextChartUC(a_MainWnd._TSChartUC);

      AppLog.Write("Application initialization. Ok");

      return true;

    }//AppInit

    public void SetDataContextChartUC(TSChartUC a_UC)
    {
      // The main view model returns the chart view model bound to this control, and it becomes the
      // control's DataContext.
      TSChartVM chVM = _IRCTSGVM.SetITSChartUC(a_UC);
      a_UC.DataContext = chVM;
    }
    
    private bool CreateVALVIZODb()
    {
      //Create TestsDb
      _VALVIZODb = new VALVIZODb();
      bool bRet = false;
      try
      {
        // The directory is concatenated without a separator, so _sAppUserDataDir must already end
        // with one. An exception is logged and leaves bRet false.
        bRet = _VALVIZODb.Init( _sAppUserDataDir + "valvizo.sqlite3" );
      }
      catch ( Exception ex )
      { 
        AppLog.Write( "CreateVALVIZODb(). ", ex.Message );
      }

      return bRet;
    
    }//CreateTestsDb

    /// <summary>
    /// Loads Sertice and Report user stngs from the DB to 
    /// internal structures ,_AppStngs
    /// </summary>
    private bool LoadAppStngs()
    {
      _AppStngs = new AppStngs();
      Exception ex;
      XDocument xdoc = _VALVIZODb.GetAppStngs( out ex );
      // A root with no child elements means nothing was saved yet. The language is then
      // App._NeedLang if it is defined, otherwise the default from the fresh AppStngs.
      if ( !xdoc.Root.HasElements )
      {
        Localization.LanguageId id = App._NeedLang != Localization.LanguageId.Undefined ? App._NeedLang :
                                                                _AppStngs._CurLanguage.Id;
        _AppStngs._CurLanguage = Localization.AppLocalization.SwitchIFaceLanguage(id);
        return false;
      }

      _AppStngs.LoadFromXml( xdoc );
      return true;
    
    }//LoadAppStngs


    /// <summary>
    /// Saves _AppStngs internal structure to the DB
    /// </summary>
    public bool SaveAppStngs(AppStngs.MainWndT a_MainWndStngs)
    {
      XDocument xdoc;

      _AppStngs.MainWnd = a_MainWndStngs;
      // The main window layout is stored into _AppStngs first, so that it is part of the
      // serialized XML.
      _AppStngs.SaveToXml( out xdoc );
      
      Exception ex;
      // The out exception is not inspected; the return value below does not depend on this call.
      _VALVIZODb.SaveAppStngs( xdoc, out ex );

      //Current language saving
      FileInfo fi = new FileInfo(_sLangInfoPath);
      // CreateText overwrites the file, leaving only the current language code in it.
      using (StreamWriter sw = fi.CreateText())
      {
        sw.Write(_AppStngs._CurLanguage.Code);
      }

      return true;
    
    }//SaveAppStngs

    #endregion Major operation modules


    /// <summary>
    /// Callback for data receiving from NetConn
    /// </summary>
    /// <param name="a_Data"></param>
    private void NetConnDataRcvdCbk( object a_Data )
    {
      // The posted object is assumed to be a NetConnMsg; any other type throws an
      // InvalidCastException here.
      NetConn.NetConnMsg m = (NetConn.NetConnMsg)a_Data;

      // Connection --------------------------------------------------
      if ( m._Type == NetConn.NetConnMsgType.Connected ||
        m._Type >= NetConn.NetConnMsgType.ConnectError )
      {
        // The "connection closed" warning appears only when a remote client was connected, no
        // connect attempt is in progress, and no connection message is already showing.
        if ( !_Connection.ConnIsInProcess && _Connection.RCConnected && !_Connection._bConnMessageIsShowing )
          Messages.ShowWarningMsg( "Msg_TelCommsRCConnClosed" );

        // Connected sets the state true; every type from ConnectError upward sets it false.
        _Connection.SetState( (bool)(m._Type == NetConn.NetConnMsgType.Connected) );
        
        if ( m._Type >= NetConn.NetConnMsgType.ConnectError )
          _IRCTSGVM.NtfyNetConnState( false );

        return;
      }
      
      //Protocol messages
      if ( m._Type != NetConn.NetConnMsgType.DataRcvd ) return;

      //Data Receiving (VALVIZO <-> Test System Protocol)
      byte[] data = (byte[])m._Data;

      //Magic word. Standard filter. Other protocol stranger messages filtration
      if ( data == null || data.Length < 3 || data[0] != 0xFF || data[1] != 0xFF ) return;

      //Global errors reporting
      if ( data[2] == (byte)MsgData.CmdErr.NoRCClientGlobal ||
        data[2] == (byte)MsgData.CmdErr.RCClientClosedGlobal )
      {
        // Disconnect runs only after the user dismisses the warning, while the view model is told
        // at once that the connection is down.
        Messages.ShowWarningMsg(
          data[2] == (byte)MsgData.CmdErr.NoRCClientGlobal ? 
          "Msg_TelCommsNoRCConn" : "Msg_TelCommsRCConnClosed", _ => 
          {
            _Connection.Disconnect( false ); 
          });

        _IRCTSGVM.NtfyNetConnState( false );
        return;
      }

      //New standard protocol messages
      switch ( data[2] )
      {
        case (byte)MsgData.Type.VALVIZOSignal:
        {
          // Bytes 3–6 hold the thread id and bytes 7–10 the settings word; BitConverter reads them
          // in host byte order.
          if ( data.Length < 11 ) break;
          UInt32 netThreadId = BitConverter.ToUInt32( data, 3 );
          UInt32 stngsSpec = BitConverter.ToUInt32( data, 7 );
          //App version
          if ( data.Length == 17 )
          {
            UInt32 days = BitConverter.ToUInt32( data, 11 );
            // Example: days = 0x2300 gives (0x2300>>8)&31 = 3 and (0x2300>>13)&127 = 1, so the
            // version is 3.1.build.
            int major = (int)((days >> 8) & 31);
            int minor = (int)((days >> 13) & 127);
            UInt16 build = BitConverter.ToUInt16( data, 15 );
            MPMVersion = new Version( major, minor, build );

          }//if ( data.Length == 17 )

          // The low 16 bits carry the mode and bits 16–23 the gas mode; for example, 0x00050001
          // gives mode 1 and gas mode 5.
          SensorSimStngs.ModeT simStngsMode = new SensorSimStngs.ModeT( (UInt16)(stngsSpec & 0xFFFF) );
          UInt16 modeGase = (UInt16)((stngsSpec >> 16) & 0xFF);
          
          // Asks about ending the simulation only when a remote client newly appears while a
          // simulation is active.
          if ( !_Connection.RCConnected && netThreadId != 0 && simStngsMode.Active > 0 )
          {
            ShowwMsgTermTestSeq();
          }
          // A thread id of zero means no remote client is attached.
          _Connection.RCConnected = netThreadId != 0;
          _IRCTSGVM.ProcessNetConnData( simStngsMode, modeGase );
          break;
        
        }//MsgData.Type.VALVIZOSignal

        case (byte)MsgData.Type.RCPing:
        case (byte)MsgData.Type.ReqExecutionErr:
        {
          // RCPing carries a four-byte error code at offset 7 and so needs 11 bytes;
          // ReqExecutionErr carries a single byte at offset 3 and needs 4.
          if ( data.Length < (data[2] == (byte)MsgData.Type.RCPing ? 11 : 4) ) break;
          UInt32 errCode = data[2] == (byte)MsgData.Type.RCPing ? BitConverter.ToUInt32( data, 7 ) : Convert.ToUInt32( data[3] );
          // Code 20 selects the remote error text. The view model receives the code only after the
          // box is closed.
          Messages.ShowWarningMsg( errCode == 20 ? "Msg_RemoteErr" : "Msg_ReqExecErr",
            _ => { _IRCTSGVM.ProcessNetReqExecErr( errCode ); } );
        
          break;
        
        }//MsgData.Type.ReqExecutionErr

        case (byte)MsgData.Type.SimSignalMode:
        {
          if ( data.Length < 4 ) break;
          //Client connected
          _Connection.RCConnected = true;
          // The high bit of byte 3 is the termination request, and the same bit becomes the Active
          // flag below.
          bool bTermReq = (data[3] & 0x80) > 0;
          if ( bTermReq )
          {
            ShowwMsgTermTestSeq();
          }

          SensorSimStngs.ModeT simStngsMode = new SensorSimStngs.ModeT( 0 );
          simStngsMode.Active = Convert.ToUInt16( bTermReq );
          _IRCTSGVM.ProcessNetConnData( simStngsMode, 0 );
          break;

        }//MsgData.Type.SimMode

        case (byte)MsgData.Type.Gase:
        {
          if ( data.Length < 4 ) break;
          byte gaseInfo = data[3];
          SensorSimStngs.ModeT simStngsMode = new SensorSimStngs.ModeT( 0 );
          // Example: 0x83 gives Active = 1 and gas mode 3.
          simStngsMode.Active = Convert.ToUInt16( (gaseInfo & 0x80) > 0 );
          int modeGase = (gaseInfo & 0x7F);
          _IRCTSGVM.ProcessNetConnData( simStngsMode, modeGase );
          break;

        }//MsgData.Type.Gase

        case (byte)MsgData.Type.Ping:
        {
          if ( data.Length < 4 ) break;
          byte pingCode = data[3];
          if ( pingCode == (byte)MsgData.Ping.MPMConnAccept )
          {
            _Connection.SetState( true );
            _Connection.RCConnected = true;

            SensorSimStngs.ModeT simStngsMode = new SensorSimStngs.ModeT( 0 );
            // data[3] equals the accept code here, so Active comes from the high bit of that code
            // itself.
            simStngsMode.Active = Convert.ToUInt16( (data[3] & 0x80) > 0 );
            _IRCTSGVM.ProcessNetConnData( simStngsMode, 0);
          }
          else if ( pingCode == (byte)MsgData.Ping.MPMConnDeny )
          {
            Messages.ShowWarningMsg("Msg_TelCommsRCConnClosed");
            _Connection.Disconnect(false);
          }
          break;
        }//MsgData.Type.Ping

        // Needs only the three-byte header, since no payload is read.
        case (byte)MsgData.Type.InvalidCert:
        {
          Messages.ShowWarningMsg("Msg_InvalidCert");
          _Connection.Disconnect(false);
          break;
        }//MsgData.Type.InvalidCert
      }//switch ( data[2] )

    }//NetConnDataRcvdCbk

    private void ShowwMsgTermTestSeq()
    {
      // Only Yes sends a message: settings serialized from an empty TestSeqData with the false
      // flag. No and Cancel do nothing.
      Messages.ShowWarningMsg( "Msg_TermSimReq", a_Btns: C1MessageBoxButton.YesNoCancel,
        a_Cbk: r => 
      {
          if ( r == MessageBoxResult.Yes )
          {
            SensorSimStngs sensStngs = new SensorSimStngs( new TestSeqData(), false );
            byte[] msg = sensStngs.Serialize();
            _Connection.SendMsg( msg );
          }
        } );

    }//ShowwMsgTermTestSeq

  }//class VALVIZOMngr

}//namespace VALVIZO
