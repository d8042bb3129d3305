namespace OBDETO.Data
{
  /// <summary>
  /// Блок команд, поддерживающий настроечные данные
  /// ADBRS_OPGW_rev.7_s.6_Tab.6_(Интерфейс_ПО_Ассистент_Мастер)_1
  /// </summary>
  public interface ISettingsCmdBlock : IDataCmdBlock
  {
    /// <summary>
    /// Arguments for reading settings from the controller.
    /// </summary>
    OnCommandEventArgs CreateReadArgs();
    /// <summary>
    /// Arguments for writing settings to the controller.
    /// </summary>
    OnCommandEventArgs CreateWriteArgs();
  }
}
