using OBDETO.Data.Nodes;
using CYDENOR.Common;

namespace OBDETO.Data
{
  /// <summary>
  /// Интерфейс к управляющему компоненту
  /// OPGW rev. 8
  /// </summary>
  public interface ICmdControl
  {
    /// <summary>
    /// Вызывается перед отправкой команды и по завершении выполнения команды
    /// </summary>
    event OnCommandHandler OnCommand;
    /// <summary>
    /// Задать оборудование
    /// </summary>
    void SetRecloser(RecloserNode recloser);
    /// <summary>
    /// Вызывается при обновлении данных
    /// </summary>
    void DataChanged();
    /// <summary>
    /// Switches developer mode, which changes what the control shows.
    /// </summary>
    void SetDevMode(bool mode);
    /// <summary>
    /// Build type, which decides the available states and commands.
    /// </summary>
    void SetBuildType(eBuildTypes buildType);
  }
}
