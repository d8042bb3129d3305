using CYDENOR.Common;
namespace OBDETO.Data
{
  /// <summary>
  /// Блок команд, поддерживающий логи
  /// ADBRS_OPGW_rev.7_s.6_Tab.6_(Интерфейс_ПО_Ассистент_Мастер)_1
  /// </summary>
  public interface ILogCmdBlock : IDataCmdBlock
  {
    /// <summary>
    /// ignoreDeltaRead asks for a full read instead of only the records added since the last read.
    /// </summary>
    OnCommandEventArgs CreateReadArgs(bool ignoreDeltaRead = false);
    /// <summary>
    /// Arguments for erasing the journal on the controller.
    /// </summary>
    OnCommandEventArgs CreateEraseArgs();
    /// <summary>
    /// Command description used for erasing.
    /// </summary>
    CmdDescrDto CmdErase { get; }
    /// <summary>
    /// Получить или задать, есть ли непрочитанные записи
    /// </summary>
    bool? HasUnreadRecs { get; set; }
    /// <summary>
    /// Получить или задать заполнение журнала
    /// </summary>
    uint? FillingPercent { get; set; }
    /// <summary>
    /// Null when the count is unknown.
    /// </summary>
    int? NewRecordsCount { get; set; }
  }
}
