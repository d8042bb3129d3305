using System;
using System.IO;
using System.Text;

namespace VALVIZO.BL
{
  /// <summary>
  /// Messages of the VALVIZO link to the host over the named pipe. Every frame, either way, starts
  /// with the magic bytes FF FF and a type byte, then the type's payload; numbers are little endian.
  /// From the host (decoded in VALVIZOMngr.NetConnDataRcvdCbk):
  ///  VALVIZOSignal: net thread id (u32, 0 = no RC client), settings spec (u32: low 16 bits the
  ///    simulation mode, bits 16-23 the gas mode), optionally the MPM version word (u32) and build (u16);
  ///  RCPing: u32 at offset 3, error code (u32) at offset 7; ReqExecutionErr: error code (u8);
  ///  SimSignalMode: mode byte (bit 7 = terminate request); Gase: bit 7 active, bits 0-6 gas mode;
  ///  Ping: a Ping code; InvalidCert: no payload; a CmdErr byte in place of the type: global error.
  /// To the host (built here): ConnectReq with the connection settings, SensorSimStngs with the
  /// block SensorSimStngs.Serialize packs, DisconnectReq.
  /// </summary>
  public static class MsgData
  {
    public const byte Magic = 0xFF;
    public const int HeaderSize = 3;

    public enum Type : byte
    {
      VALVIZOSignal = 0x01,
      RCPing = 0x02,
      ReqExecutionErr = 0x03,
      SimSignalMode = 0x04,
      Gase = 0x05,
      Ping = 0x06,
      InvalidCert = 0x07,

      ConnectReq = 0x10,
      SensorSimStngs = 0x11,
      DisconnectReq = 0x12,
    }

    /// <summary>Errors the host reports for every client, in the type byte's place.</summary>
    public enum CmdErr : byte
    {
      NoRCClientGlobal = 0xE0,
      RCClientClosedGlobal = 0xE1,
    }

    /// <summary>The host's answer to a ConnectReq.</summary>
    public enum Ping : byte
    {
      MPMConnAccept = 0x01,
      MPMConnDeny = 0x02,
    }

    /// <summary>FF FF, the type, then the payload (none when null).</summary>
    public static byte[] Pack(Type a_Type, byte[] a_Payload)
    {
      int n = a_Payload == null ? 0 : a_Payload.Length;
      byte[] frame = new byte[HeaderSize + n];
      frame[0] = Magic;
      frame[1] = Magic;
      frame[2] = (byte)a_Type;
      if (n > 0)
        Buffer.BlockCopy(a_Payload, 0, frame, HeaderSize, n);
      return frame;
    }

    /// <summary>
    /// ConnectReq payload: connection type (u8: 0 Local, 1 TDI), RC serial number (u32), port (u16),
    /// then the address and the certificate path, each as a u16 byte count and UTF-8 text.
    /// </summary>
    public static byte[] ConnectReq(AppStngs.ConnectionStngs a_Stngs)
    {
      MemoryStream ms = new MemoryStream();
      ms.WriteByte((byte)a_Stngs.Type);
      byte[] sn = BitConverter.GetBytes(a_Stngs.RCSerNum);
      ms.Write(sn, 0, sn.Length);
      Utils.Write(ms, (ushort)a_Stngs.Port);
      WriteStr(ms, a_Stngs.NetAddr);
      WriteStr(ms, a_Stngs.CertName);
      return Pack(Type.ConnectReq, ms.ToArray());
    }

    static void WriteStr(MemoryStream a_Ms, string a_s)
    {
      byte[] b = Encoding.UTF8.GetBytes(a_s ?? string.Empty);
      Utils.Write(a_Ms, (ushort)b.Length);
      a_Ms.Write(b, 0, b.Length);
    }
  }
}
