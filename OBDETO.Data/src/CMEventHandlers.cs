namespace OBDETO.Data
{
  /// <summary>
  /// Обработчик получения данных от контроллера
  /// </summary>
  public delegate void CMDataReceiveEventHandler(CMDataReceiveEventArgs e);
  /// <summary>
  /// Обработчик изменения состояния подключения к контроллеру
  /// </summary>
  public delegate void CMOnlineChangedEventHandler(CMOnlineChangedEventArgs e);
}
