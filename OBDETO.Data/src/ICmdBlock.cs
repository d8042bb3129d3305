using System;
using CYDENOR.Common;

namespace OBDETO.Data
{
  /// <summary>
  /// Свойства и методы, необходимые для блока команд в системе управления
  /// </summary>
  public interface ICmdBlock
  {
    /// <summary>
    /// Identifier of the command block.
    /// </summary>
    string Id { get; }
    /// <summary>
    /// Поддерживается ли данной прошивкой
    /// </summary>
    bool SupportedByFw { get; }
    /// <summary>
    /// Получить или задать состояние контроллера данного блока (взаимозависимо с доступностью и наличием данных)
    /// </summary>
    eCmdBlockState BlockState { get; }
    /// <summary>
    /// Задать или получить, доступна ли команда в текущем состоянии реклоузера
    /// </summary>
    bool Enabled { get; }
    /// <summary>
    /// Задать или получить, доступна ли расширенная команда (пример для кнопки "Прочитать:" и опции "Прочитать с пропуском чтения по журналу не обновлялся")
    /// </summary>
    bool ComplexEnabled { get; }
    /// <summary>
    /// Видимость сложной команды (незаменимо для сложных элементов)
    /// </summary>
    bool ComplexVisible { get; }
    /// <summary>
    /// Задать или получить, выполняется ли команда
    /// </summary>
    bool Loading { get; }
    /// <summary>
    /// Название блока команд
    /// </summary>
    string Name { get; }
    /// <summary>
    /// Установить или снять индикатор загрузки/выполнения для данного блока
    /// </summary>
    /// <param name="taskId">Id команды</param>
    /// <param name="taskType">Тип выполняемой задачи</param>
    /// <param name="newValue"></param>
    void SetLoading(Guid taskId, eCMTaskTypes taskType, object newValue = null);
  }
}
