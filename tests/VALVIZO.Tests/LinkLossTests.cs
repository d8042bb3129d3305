using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Threading;
using NetConn;
using VALVIZO.BL;
using Xunit;

namespace VALVIZO.Tests
{
  /// <summary>
  /// Job: running a sequence, the link going down. VALVIZOMngr.NetConnDataRcvdCbk treats every
  /// pipe event from ConnectError on as the end of the link and calls Connection.SetState(false).
  /// </summary>
  public class LinkLossTests
  {
    static NetConnMsg Next(BlockingCollection<NetConnMsg> a_Q, Func<NetConnMsgType, bool> a_Want)
    {
      NetConnMsg m;
      while (a_Q.TryTake(out m, 5000))
        if (a_Want(m._Type))
          return m;
      throw new TimeoutException();
    }

    [Fact]
    public void HostClosingThePipe_IsReportedAsLinkLoss_AndSetStateFalseClearsTheLink()
    {
      string name = "VALVIZO_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
      using (var host = new NamedPipeServerStream(name, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
      {
        var q = new BlockingCollection<NetConnMsg>();
        var con = new Connection(new AppStngs.ConnectionStngs(), o => q.Add((NetConnMsg)o)) { PipeNameInUse = name };
        host.WaitForConnectionAsync();
        con.Connect();
        Next(q, t => t == NetConnMsgType.Connected);
        Assert.True(SpinWait.SpinUntil(() => host.IsConnected, 5000));
        con.SetState(true);                     // ConnectReq sent
        byte[] ping = { 0xFF, 0xFF, (byte)MsgData.Type.Ping, (byte)MsgData.Ping.MPMConnAccept };
        host.Write(ping, 0, ping.Length);
        Next(q, t => t == NetConnMsgType.DataRcvd);
        con.SetState(true);                     // accepted: the attempt is over
        con.RCConnected = true;

        host.Disconnect();

        NetConnMsgType type = Next(q, t => t != NetConnMsgType.DataRcvd)._Type;
        Assert.True(type >= NetConnMsgType.ConnectError, type.ToString());
        con.SetState(false);
        Assert.False(con.NetConnected);
        Assert.False(con.RCConnected);
        Assert.False(con.ConnIsInProcess);
      }
    }

    [Fact]
    public void Disconnect_WhileAPipeEventIsStillBeingHandled_ClosesThePipe()
    {
      string name = "VALVIZO_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
      using (var host = new NamedPipeServerStream(name, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
      {
        var q = new BlockingCollection<NetConnMsg>();
        // Mono reports each write as WrDataErr (it has no WaitForPipeDrain); a busy UI thread
        // keeps the worker in that report longer than Disconnect waits for it.
        var con = new Connection(new AppStngs.ConnectionStngs(), o =>
        {
          q.Add((NetConnMsg)o);
          if (((NetConnMsg)o)._Type == NetConnMsgType.WrDataErr)
            Thread.Sleep(3000);
        }) { PipeNameInUse = name };
        host.WaitForConnectionAsync();
        con.Connect();
        Next(q, t => t == NetConnMsgType.Connected);
        con.SendMsg(new byte[1]);
        Next(q, t => t == NetConnMsgType.WrDataErr);
        con.Disconnect(true);

        var buf = new byte[64];
        int n;
        do
        {
          var t = host.ReadAsync(buf, 0, buf.Length);
          Assert.True(t.Wait(6000), "the pipe was left open");
          n = t.Result;
        }
        while (n > 0);
      }
    }
  }
}
