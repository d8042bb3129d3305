namespace OBDETO.Data
{
  /// <summary>
  /// Настройки тарифных расписаний
  /// </summary>
  public interface ICASettings
  {
    /// <summary>
    /// Тарифные расписания
    /// </summary>
    CMCASchedules CASchedules { get; }
    /// <summary>
    /// Есть ли активное расписание
    /// </summary>
    bool HasActiveSchedule { get; }
    /// <summary>
    /// Количество тарифов
    /// </summary>
    int GetTariffCount();
    /// <summary>
    /// Максимальное количество слотов для элемента расписания
    /// </summary>
    int GetMaxSlotCount(eCATariffScheduleItem item);
    /// <summary>
    /// Максимальная длина имени для элемента расписания
    /// </summary>
    int GetMaxNameLength(eCATariffScheduleItem item);
  }
  /// <summary>
  /// Элемент тарифного расписания
  /// </summary>
  public interface ICATariffScheduleItem
  {
    /// <summary>
    /// Identifier of the schedule item.
    /// </summary>
    int Id { get; }
    /// <summary>
    /// Position of the item within its schedule.
    /// </summary>
    int Position { get; }
    string Name { get; }
    /// <summary>
    /// Set when the item holds no data.
    /// </summary>
    bool IsEmpty { get; }
    eCATariffScheduleItem ItemType { get; }
    /// <summary>
    /// Скопировать данные из другого элемента
    /// </summary>
    void AssignFrom(ICATariffScheduleItem other);
  }
}
