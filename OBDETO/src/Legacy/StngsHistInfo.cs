using System;
using System.Collections.Generic;
using OBDETO.RC5.Enums;
using OBDETO.Data;
using CYDENOR.Common;

namespace OBDETO.Legacy
{
  /// <summary>
  /// Информация о стрых настройках контроллера
  /// </summary>
  internal class StngsHistInfo
  {
    /// <summary>
    /// Created empty by the constructor and never null afterwards unless reassigned, since it is a
    /// public field.
    /// </summary>
    public Dictionary<Int32, Prop> NodeId_x_Prop;
    /// <summary>
    /// Both dictionaries are created here, so callers can add entries at once; Settings is left
    /// null until assigned.
    /// </summary>
    public StngsHistInfo(string key, DateTime time, bool isUploaded)
    {
      Key = key;
      Time = time;
      IsUpload = isUploaded;
      NodeId_x_Prop = new Dictionary<Int32, Prop>();
      // Keys are eWellknownObjects values, so each well-known object type maps to at most one row
      // key.
      Wko_x_Key = new Dictionary<eWellknownObjects, string>();
    }

    /// <summary>
    /// Значение параметра key в таблице History объекта типа Recloser
    /// Этот ключ указывает на значения настроек, которые пока остаются в таблице. Возможно, 
    /// это старые настройки, которые уже не используются. Тем не менее эти настройки нам понадобятся
    /// чего бы то ни было
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Время считывания настроек для контроллера
    /// </summary>
    public DateTime Time { get; set; }

    /// <summary>
    /// Словарь для таблицы CYDENORWellKnownObjects.
    /// Значение ключа указывает на строчку в табличке CYDENORWellKnownObjects, откуда можно вытащить
    /// идентификатор объекта CYDENORModel.Common.WellKnownObject с соответствующим атрибутом Order
    /// </summary>
    public Dictionary<eWellknownObjects, string> Wko_x_Key { get; set; }

    /// <summary>
    /// EN: The settings imported from a legacy data source.
    /// RU: Настройки импортированные из устаревших источников данных.
    /// </summary>
    public OBDETO.Data.ICMSettings Settings { get; set; }

    /// <summary>
    /// Признак того, что настройки были отправлены в контроллер
    /// </summary>
    public bool IsUpload { get; set; }
  }
}
