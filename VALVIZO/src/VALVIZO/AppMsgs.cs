/*
 * Holds the string keys for application messages; each key is its constant's name prefixed with
 * "Msg_", keeping the keys distinct.
 */
namespace VALVIZO
{
  public static class AppMsgs
  {
    public const string PhasorChanged = "Msg_PhasorChanged";
    public const string UserChangedData = "Msg_UserChangedData";
    public const string RCConnectionChanged = "Msg_RCConnectionChanged";
    public const string NetConnDataRcvd = "Msg_NetConnDataRcvd";
    public const string CellEditingEnded = "Msg_CellEditingEnded";
  }
}
