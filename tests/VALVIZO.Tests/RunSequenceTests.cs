using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Threading;
using NetConn;
using VALVIZO.BL;
using Xunit;

namespace VALVIZO.Tests
{
  /// <summary>
  /// Job: running a sequence. SensorSimStngs packs the block, Connection sends it over the named
  /// pipe to a host stand-in, and the host's replies come back as received data. (Their decoding in
  /// VALVIZOMngr.NetConnDataRcvdCbk cannot run under Mono: see the 005 notes in the README.)
  /// </summary>
  [Collection("MPMVersion")]
  public class RunSequenceTests
  {
    static TestSeqData Seq(params TestData[] a_Tds)
    {
      var ts = new TestSeqData();
      foreach (var td in a_Tds)
        ts.TestDatas.Add(td);
      ts.SetPrvTD();
      return ts;
    }

    static ushort U16(byte[] a, int i) { return BitConverter.ToUInt16(a, i); }

    [Fact]
    public void SensorSimStngs_PacksModeStepsAndSines()
    {
      VALVIZOMngr.MPMVersion = null;
      var t1 = new TestData();
      t1.SetDfltVals();
      t1._Command = (int)CommandManager.CommandType.Close;
      t1._EndCond = (int)CommandManager.EndConditionType.Trip;
      var t2 = new TestData();
      t2._Freq = 49.5;
      t2._EndCond = (int)CommandManager.EndConditionType.Time;
      t2[TestData.Val.Time] = 1.5;
      TestSeqData ts = Seq(t1, t2);
      ts.SimDrv = true;
      ts.RunTestN = 2;

      byte[] b = new SensorSimStngs(ts).Serialize();

      Assert.Equal(2 + 2 + 2 + 2 * 12 + 20 * 8, b.Length);
      Assert.Equal(new byte[] { 1, 0 }, b.Take(2));
      var varCtrl = new SensorSimStngs.VarCtrlT { Data = U16(b, 2) };
      Assert.Equal(20, varCtrl.NumSines);
      Assert.Equal(2, varCtrl.Unused3);          // first step to run
      var mode = new SensorSimStngs.ModeT(U16(b, 4));
      Assert.Equal(2, mode.NumTests);
      Assert.Equal(1, mode.Active);
      Assert.Equal(1, mode.SimDriver);
      Assert.Equal(1, mode.RunTestN);

      // Step 1: ends on Trip (event 194), command Close; frequency in thousandths, no time.
      Assert.Equal(194, U16(b, 6));
      Assert.Equal(0xFFFF, U16(b, 8));
      Assert.Equal(50000, U16(b, 10));
      Assert.Equal(0, U16(b, 12));
      Assert.Equal(14, new SensorSimStngs.Ctrl2T { Data = U16(b, 16) }.RepeatedCt);
      // Step 2: ends after its time, in hundredths; no event.
      Assert.Equal(65535, U16(b, 18));
      Assert.Equal(49500, U16(b, 22));
      Assert.Equal(150, U16(b, 24));
      // Sines: step 1 Ia on channel 6 (500 A, 0 deg), then Uap on channel 0 in thousandths (6.2 V).
      int s = 6 + 24;
      Assert.Equal(new ushort[] { 6, 500, 0, 0 }, new[] { U16(b, s), U16(b, s + 2), U16(b, s + 4), U16(b, s + 6) });
      Assert.Equal(0, U16(b, s + 4 * 8));
      Assert.Equal(6200, U16(b, s + 4 * 8 + 2));
      // Step 2 inherits Ib from step 1: -120 degrees.
      Assert.Equal(-120, BitConverter.ToInt16(b, s + 11 * 8 + 6));

      // The stop block: inactive, no steps.
      var stop = new SensorSimStngs.ModeT(U16(new SensorSimStngs(new TestSeqData(), false).Serialize(), 4));
      Assert.Equal(0, stop.Active);
      Assert.Equal(0, stop.NumTests);
    }

    [Fact]
    public void SensorSimStngs_NeutralCurrentScalingFollowsFirmwareVersion()
    {
      Func<double, ushort> inMag = mag =>
      {
        var td = new TestData();
        td.SetDfltVals();
        td._In._mag = mag;
        byte[] b = new SensorSimStngs(Seq(td)).Serialize();
        return U16(b, 6 + 12 + 3 * 8 + 2);   // 4th sine: In on channel 9
      };
      try
      {
        VALVIZOMngr.MPMVersion = null;
        Assert.Equal(12, inMag(12.3));
        VALVIZOMngr.MPMVersion = new Version(2, 77, 20);
        Assert.Equal(123, inMag(12.3));
        Assert.Equal(0x85DC, inMag(1500));
        VALVIZOMngr.MPMVersion = new Version(2, 77, 11);
        Assert.Equal(12, inMag(12.3));
        VALVIZOMngr.MPMVersion = new Version(2, 72, 5);
        Assert.Equal(15000, inMag(1500));
      }
      finally
      {
        VALVIZOMngr.MPMVersion = null;
      }
    }

    /// <summary>The host end of the pipe: reads frames, writes replies.</summary>
    sealed class Host : IDisposable
    {
      public readonly string Name = "VALVIZO_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
      public readonly NamedPipeServerStream Pipe;
      public Host() { Pipe = new NamedPipeServerStream(Name, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous); }
      public byte[] Read()
      {
        var buf = new byte[1024];
        var t = Pipe.ReadAsync(buf, 0, buf.Length);
        Assert.True(t.Wait(5000), "host read timed out");
        return buf.Take(t.Result).ToArray();
      }
      public void Dispose() { Pipe.Dispose(); }
    }

    static NetConnMsg Next(BlockingCollection<NetConnMsg> a_Q, NetConnMsgType a_Type)
    {
      NetConnMsg m;
      while (a_Q.TryTake(out m, 5000))
        if (m._Type == a_Type)
          return m;
      throw new TimeoutException("no " + a_Type);
    }

    [Fact]
    public void Connection_SendsConnectRequestAndBlockOverThePipe_AndGetsReplies()
    {
      using (var host = new Host())
      {
        var q = new BlockingCollection<NetConnMsg>();
        var stngs = new AppStngs.ConnectionStngs { Type = AppStngs.ConnectionStngs.ConnectionType.TDI, NetAddr = "127.0.0.1", Port = 8000, RCSerNum = 77 };
        var con = new Connection(stngs, o => q.Add((NetConnMsg)o)) { PipeNameInUse = host.Name };
        var accepted = host.Pipe.WaitForConnectionAsync();

        con.Connect();
        Assert.True(con.ConnIsInProcess);
        Next(q, NetConnMsgType.Connected);
        Assert.True(accepted.Wait(5000));

        // As VALVIZOMngr does on Connected: the settings go to the host.
        con.SetState(true);
        byte[] req = host.Read();
        Assert.Equal(new byte[] { 0xFF, 0xFF, (byte)MsgData.Type.ConnectReq, 1 }, req.Take(4));
        Assert.Equal(77u, BitConverter.ToUInt32(req, 4));
        Assert.Equal(8000, U16(req, 8));
        Assert.Equal("127.0.0.1", System.Text.Encoding.UTF8.GetString(req, 12, U16(req, 10)));

        // The host accepts; the client reports the frame as received data.
        byte[] ping = { 0xFF, 0xFF, (byte)MsgData.Type.Ping, (byte)MsgData.Ping.MPMConnAccept };
        host.Pipe.Write(ping, 0, ping.Length);
        Assert.Equal(ping, (byte[])Next(q, NetConnMsgType.DataRcvd)._Data);
        con.SetState(true);
        Assert.False(con.ConnIsInProcess);

        byte[] block = new SensorSimStngs(new TestSeqData(), false).Serialize();
        con.SendMsg(block);
        byte[] got = host.Read();
        Assert.Equal(new byte[] { 0xFF, 0xFF, (byte)MsgData.Type.SensorSimStngs }.Concat(block), got);


        con.Disconnect(true);
        Assert.False(con.NetConnected);
      }
    }
  }
}
