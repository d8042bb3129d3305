using CYDENOR.Common;

namespace OBDETO.Data
{
  /// <summary>
  /// Интерфейс к системному состоянию реклоузера
  /// </summary>
  public interface ICMSysState
  {
    /// <summary>
    /// Получить состояние реклоузера
    /// </summary>
    /// <param name="ds">2 hex симв.</param>
    /// <param name="dp">4 hex симв.</param>
    /// <param name="buildType">Тип сборки интерфейса, по нему могут определятся доступные состояния.</param>
    /// <returns></returns>
    ICMVal GetVal(string ds, string dp, eBuildTypes buildType);
    /// <summary>
    /// Получить состояние реклоузера
    /// </summary>
    /// <param name="ds">2 hex симв.</param>
    /// <param name="dp">4 hex симв.</param>
    /// <param name="buildType">Тип сборки интерфейса, по нему могут определятся доступные состояния.</param>
    /// <returns></returns>
    ICMVal GetVal(int ds, int dp, eBuildTypes buildType = eBuildTypes.Unknown);
  }
}
