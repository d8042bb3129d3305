using CYDENOR.Common;

namespace OBDETO.Data
{
  /// <summary>
  /// Блок команд, поддерживающий данные
  /// ADBRS_OPGW_rev.7_s.6_Tab.6_(Интерфейс_ПО_Ассистент_Мастер)_1
  /// </summary>
  public interface IDataCmdBlock : ICmdBlock
  {
    /// <summary>
    /// Тип данных, связанных с данным компонентом
    /// </summary>
    eWellknownObjects Wko { get; }
    /// <summary>
    /// Получить или задать, прочитаны ли данные
    /// </summary>
    bool DataExists { get; set; }
    /// <summary>
    /// Получить или задать информацию о состоянии данных
    /// </summary>
    string Info { get; set; }
  }
}
