/*
 * Declares a task that carries a CMConnectionCfg and creates a CMSession.
 */
namespace OBDETO.Data
{
  public interface IConnectTask
  {
    CMSession CreateSession();
    CMConnectionCfg Cfg { get; }
  }
}
