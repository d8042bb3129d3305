/*
 * Declares a connect, send and disconnect client contract and message kinds numbered from 1, where
 * RdData and ConnectError alias DataRcvd and ConnError.
 */
using System.Net.Sockets;
using System.Runtime.ExceptionServices;

namespace NetConn
{
  public interface INetConnClient
  {
    void Connect();
    void Disconnect();
    bool IsConnected();
    void SendMsg(byte[] a_Data);
  }
  public enum NetConnMsgType { Connected = 1, DataRcvd, WrData, ConnError, RdDataErr, WrDataErr, End, RdData = DataRcvd, ConnectError = ConnError };
}
