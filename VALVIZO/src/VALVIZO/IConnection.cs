
/*
 * Declares the connection contract: settable flags for network, RC and RC-simulation state, a
 * read-only flag for a connection in progress, connect, disconnect, settings change and raw byte
 * sending. The enum below lists command result codes by number.
 */
namespace VALVIZO
{
  public interface IConnection
  {
    bool NetConnected { get; set; }
    bool RCConnected { get; set; }
    /// <summary>
    /// Unlike the other three flags, this one has only a getter, so callers can read it but cannot
    /// set it through the interface.
    /// </summary>
    bool ConnIsInProcess { get; }
    bool RCSimActive { get; set; }
    void Connect();
    /// <summary>
    /// By default a_bForce is false; passing true asks for a forced disconnect.
    /// </summary>
    void Disconnect(bool a_bForce = false);
    void ChangeSettings(AppStngs.ConnectionStngs a_constngs);
    void SendMsg(byte[] a_Data);
  }
  // commands results
  internal enum Сommcmds
  {
    cmdRsltOK = 0x0,
    cmdRsltProcessing = 0x1,
    cmdRsltEmpty = 0x2,
    cmdRsltDuplicate = 0x3,
    cmdRsltUnknownCmd = 0x4,
    cmdRsltUnknownFile = 0x5,
    cmdRsltCommChannelNotFound = 0x6,
    cmdRsltCommChannelClosed = 0x7,
    cmdRsltCommSessionNotFound = 0x8,
    cmdRsltCommSessionClosed = 0x9,
    cmdRsltTimeout = 0xA,
    cmdRsltTerminated = 0xB,
    cmdRsltTerminatedByRing = 0xC,
    cmdRsltError = 0xD,
    cmdRsltError1 = 0xE,
    cmdRsltError2 = 0xF,
    cmdRsltError3 = 0x10,
    cmdRsltPortClosed = 0x11,
    cmdRsltError5 = 0x12,
    cmdRsltError6 = 0x13,
    cmdRsltTerminatedByLocalMode = 0x14,
    cmdRsltTerminatedByNoCond = 0x15,
    cmdRsltError8 = 0x16,
    cmdRsltError9 = 0x17,
    cmdRsltError10 = 0x18,
    cmdRsltError11 = 0x19,
    cmdRsltError12 = 0x1A,
    cmdRsltError13 = 0x1B,
    cmdRsltError14 = 0x1C,
    cmdRsltWrongVersion = 0x1D,
    cmdRsltNoAction = 0x1E,
    /// <summary>
    /// Codes 0x1F to 0x2D have no names, so casting such a number gives an unnamed enum value.
    /// </summary>
    cmdRsltError32 = 0x2E,
    cmdRsltEnd = 0x2F,
  }
}
