using OBDETO.Data.TCC;

namespace OBDETO.Data
{
  /// <summary>
  /// TCC библиотека
  /// </summary>
  public interface ITccLibrary
  {
    /// <summary>
    /// Имя
    /// </summary>
    string Name { get; }
  }
  /// <summary>
  /// Точка TCC
  /// </summary>
  public interface ITccPoint
  {
    /// <summary>
    /// Ток
    /// </summary>
  double I { get; }
    /// <summary>
    /// Время
    /// </summary>
  double T { get; }
}
}
